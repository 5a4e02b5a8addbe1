using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Welvafen.Applications
{
	/// <summary>
	/// The program's classes: the public concrete classes of each assembly in the program's folder
	/// that uses Welvafen, so a library that the program never names is found too.
	/// </summary>
	public static class Application
	{
		static readonly List<Type> _Types = Directory.GetFiles(AppContext.BaseDirectory, "*.dll")
			.Select(Load)
			.Where(a => a != null && (a == typeof(Application).Assembly
				|| a.GetReferencedAssemblies().Any(n => n.Name == typeof(Application).Assembly.GetName().Name)))
			.SelectMany(a => a.GetExportedTypes())
			.Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters)
			.ToList();

		public static IEnumerable<Type> Types
		{
			get { return _Types; }
		}

		/// <summary>
		/// A new instance of each class assignable to T that has a parameterless constructor.
		/// </summary>
		public static List<T> Create<T>()
		{
			return _Types.Where(t => typeof(T).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
				.Select(t => (T)Activator.CreateInstance(t)).ToList();
		}

		/// <summary>
		/// By name where the runtime knows the assembly, else from its file; null for a native file.
		/// </summary>
		static Assembly Load(string path)
		{
			try { return Assembly.Load(AssemblyName.GetAssemblyName(path)); }
			catch (FileNotFoundException) { return Assembly.LoadFrom(path); }
			catch (BadImageFormatException) { return null; }
		}
	}
}
