using System;
using System.Collections.Generic;
using System.Linq;
using Welvafen.Applications;
using Welvafen.Data;
using Welvafen.Data.Sources;

namespace Welvafen
{
	/// <summary>
	/// Starts the framework on first use of Singleton and shuts it down on Dispose. A start stage
	/// does its own work before the IStart handlers of its name, a terminate stage after them.
	/// </summary>
	public class Heartbeat : IDisposable
	{
		static Heartbeat _Singleton;

		readonly List<IStart> _Starts = Application.Create<IStart>();

		#region Methods
		void Start()
		{
			Raise(s => s.DoPreStart);

			Application.Create<IService>().ForEach(BuiltIn.Add);
			foreach (IService service in Each(BuiltIn.Services))
			{
				service.Initiate();
			}
			Raise(s => s.DoBuiltInStart);

			Application.Create<IIntegration>().ForEach(PlugIn.Add);
			foreach (IIntegration integration in Each(PlugIn.Integrations))
			{
				integration.Initiate();
			}
			Raise(s => s.DoPlugInStart);

			Raise(s => s.DoPreDatabaseStart);

			IDataSource source = PlugIn.GetIntegration<IDataSource, NullDataSource>();
			foreach (Type entity in Application.Types.Where(IsEntity))
			{
				source.Build(entity);
			}
			Application.Create<IDataInitializer>().ForEach(i => i.Initiate());
			Raise(s => s.DoDatabaseStart);
			Raise(s => s.DoPostDatabaseStart);
			Raise(s => s.DoPostStart);
		}

		public void Dispose()
		{
			Raise(s => s.DoPlugInTerminate);
			foreach (IIntegration integration in Each(PlugIn.Integrations))
			{
				integration.Terminate();
			}

			Raise(s => s.DoBuiltInTerminate);
			foreach (IService service in Each(BuiltIn.Services))
			{
				service.Terminate();
			}

			Raise(s => s.DoPostTerminate);
			_Singleton = null;
		}

		void Raise(Func<IStart, EventHandler> stage)
		{
			foreach (IStart start in _Starts)
			{
				stage(start)(this, EventArgs.Empty);
			}
		}

		static bool IsEntity(Type type)
		{
			for (Type b = type.BaseType; b != null; b = b.BaseType)
			{
				if (b.IsGenericType && b.GetGenericTypeDefinition() == typeof(ObjectEntity<>))
				{
					return true;
				}
			}
			return false;
		}

		static IEnumerable<T> Each<T>(IEnumerator<T> items)
		{
			while (items.MoveNext())
			{
				yield return items.Current;
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// The one heartbeat, created and started on first use; a new one after Dispose.
		/// </summary>
		public static Heartbeat Singleton
		{
			get
			{
				if (_Singleton == null)
				{
					_Singleton = new Heartbeat();
					_Singleton.Start();
				}
				return _Singleton;
			}
		}
		#endregion
	}
}
