using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Welvafen.Data.Sources
{
	/// <summary>
	/// An entity class's table: named as the class, a column for each public read-write property,
	/// keyed by the PrimaryKey column, else by the column named after the class (RoleEntity: RoleID).
	/// </summary>
	public static class Table
	{
		public static List<PropertyInfo> Columns(Type entity)
		{
			return entity.GetProperties().Where(p => p.CanRead && p.CanWrite).ToList();
		}

		public static PropertyInfo Key(Type entity)
		{
			return Columns(entity).FirstOrDefault(p => Flag(p).HasFlag(SpecFlag.PrimaryKey))
				?? entity.GetProperty(Regex.Replace(entity.Name, "Entity$", "") + "ID");
		}

		public static SpecFlag Flag(PropertyInfo column)
		{
			return column.GetCustomAttribute<ColumnSpecAttribute>()?.Flag ?? SpecFlag.None;
		}
	}
}
