/*
 * Keeps a static registry of services, at most one per concrete type, with null placeholders
 * skipped. GetService returns the first cached non-null service assignable to T, or a new TNull
 * when none is cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Welvafen
{
	public class BuiltIn
	{
		static KeyedByTypeCollection<IService> _Cache = new KeyedByTypeCollection<IService>();

		#region Methods
		public static void Add(IService service)
		{
			if (service.IsNull)
			{
				return;
			}

			// A later service of an already cached concrete type is ignored, so the first one
			// stays.
			if (!_Cache.Contains(service.GetType()))
			{
				_Cache.Add(service);
			}
		}

		public static T GetService<T, TNull>() 
			where T : IService
			where TNull : class, T, new()
		{
			foreach (T service in _Cache.FindAll<T>())
			{
				if (!service.IsNull)
				{
					return service;
				}
			}

			return new TNull();
		}
		#endregion

		#region Properties
		public static IEnumerator<IService> Services
		{
			get { return _Cache.GetEnumerator(); }
		}
		#endregion
	}
}
