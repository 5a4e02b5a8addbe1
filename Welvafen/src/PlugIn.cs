using System;
using System.Collections.Generic;
using System.Linq;

namespace Welvafen
{
	public class PlugIn
	{
		static KeyedByTypeCollection<IIntegration> _Cache
			= new KeyedByTypeCollection<IIntegration>();

		#region Methods
		/// <summary>
		/// Like BuiltIn.Add, this never caches null placeholders.
		/// </summary>
		public static void Add(IIntegration integration)
		{
			if (integration.IsNull)
			{
				return;
			}

			if (!_Cache.Contains(integration.GetType()))
			{
				_Cache.Add(integration);
			}
		}

		/// <summary>
		/// Returns the first cached entry assignable to T; a new TNull only when none matches.
		/// </summary>
		public static T GetIntegration<T, TNull>()
			where T : IIntegration
			where TNull : class, T, new()
		{
			T integration = _Cache.Find<T>();
			if (integration != null)
			{
				return integration;
			}

			return new TNull();
		}
		#endregion

		#region Properties
		/// <summary>
		/// Enumerator over the live cache, so adding while enumerating invalidates it.
		/// </summary>
		public static IEnumerator<IIntegration> Integrations
		{
			get { return _Cache.GetEnumerator(); }
		}
		#endregion
	}
}
