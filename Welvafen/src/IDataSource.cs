using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Welvafen.Data.Sources
{
	/// <summary>
	/// A database vendor, plugged in as an integration; entities reach it through PlugIn.
	/// </summary>
	public interface IDataSource : IIntegration
	{
		/// <summary>
		/// Creates the entity's table where it is missing.
		/// </summary>
		void Build(Type entity);

		T Get<T>(string key) where T : new();

		Result Add(object entity);

		/// <summary>
		/// The rows that match where (all when null), ordered by descending's member when given.
		/// </summary>
		List<T> Query<T>(Expression<Func<T, bool>> where, LambdaExpression descending) where T : new();
	}
}
