/*
 * Marker attribute for entity classes; it carries no data.
 */
using System;

namespace Welvafen.Data
{
	[AttributeUsage(AttributeTargets.Class)]
	public class EntitySpecAttribute : Attribute
	{
	}
}
