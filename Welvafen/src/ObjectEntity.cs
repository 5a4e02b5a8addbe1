using System;
using System.Runtime.Serialization;
using Welvafen.Data.Sources;

namespace Welvafen.Data
{
	/// <summary>
	/// An entity stored in a table of its own through the plugged-in data source.
	/// </summary>
	[DataContract]
	public abstract class ObjectEntity<T> where T : ObjectEntity<T>, new()
	{
		[DataMember]
		public bool Flag { get; set; }

		/// <summary>
		/// The key's value.
		/// </summary>
		public virtual string TitleValue
		{
			get { return Convert.ToString(Table.Key(typeof(T)).GetValue(this)); }
		}

		/// <summary>
		/// The row whose key is the given one; null when there is none.
		/// </summary>
		public static T Get(string key)
		{
			return PlugIn.GetIntegration<IDataSource, NullDataSource>().Get<T>(key);
		}

		public Result Add()
		{
			return PlugIn.GetIntegration<IDataSource, NullDataSource>().Add(this);
		}

		public static Sql<T> Sql()
		{
			return new Sql<T>();
		}
	}
}
