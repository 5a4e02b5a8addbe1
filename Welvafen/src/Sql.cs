/*
 * Collects a where predicate and a descending sort key for an entity query, then passes both
 * unchanged to the plugged-in data source when Query runs. A repeated call replaces the earlier
 * value rather than combining with it.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Welvafen.Data.Sources;

namespace Welvafen.Data
{
	/// <summary>
	/// A query that the data source translates, run by Query.
	/// </summary>
	public class Sql<T> where T : ObjectEntity<T>, new()
	{
		Expression<Func<T, bool>> _Where;
		LambdaExpression _Descending;

		public Sql<T> Where(Expression<Func<T, bool>> predicate)
		{
			_Where = predicate;
			return this;
		}

		public Sql<T> Descending<TKey>(Expression<Func<T, TKey>> key)
		{
			_Descending = key;
			return this;
		}

		public List<T> Query()
		{
			return PlugIn.GetIntegration<IDataSource, NullDataSource>().Query(_Where, _Descending);
		}
	}
}
