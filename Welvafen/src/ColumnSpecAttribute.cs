/*
 * Per-property flags that Table and Build read for the key, NOT NULL and UNIQUE.
 */
using System;

namespace Welvafen.Data
{
	[AttributeUsage(AttributeTargets.Property)]
	public class ColumnSpecAttribute : Attribute
	{
		public ColumnSpecAttribute(SpecFlag flag = SpecFlag.None)
		{
			Flag = flag;
		}

		public SpecFlag Flag { get; }
	}
}
