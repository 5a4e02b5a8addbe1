using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Welvafen.Data.Sources
{
	/// <summary>
	/// Answers where no vendor is plugged in: no rows, and every Add fails.
	/// </summary>
	public class NullDataSource : NullIntegration, IDataSource
	{
		public void Build(Type entity) { }

		public T Get<T>(string key) where T : new()
		{
			return default(T);
		}

		public Result Add(object entity)
		{
			return new Result { Success = false, Message = "No data source is plugged in." };
		}

		public List<T> Query<T>(Expression<Func<T, bool>> where, LambdaExpression descending) where T : new()
		{
			return new List<T>();
		}
	}
}
