/*
 * Column options that combine as bits, e.g. NotAllowNull | Unique is 5.
 */
using System;

namespace Welvafen.Data
{
	[Flags]
	public enum SpecFlag
	{
		None = 0,
		NotAllowNull = 1,
		PrimaryKey = 2,
		Unique = 4
	}
}
