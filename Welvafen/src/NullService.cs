/*
 * Base for placeholder services: IsNull is true, so BuiltIn.Add never caches them.
 */
namespace Welvafen
{
	public abstract class NullService : ServiceBase
	{
		public override bool IsNull
		{
			get { return true; }
		}
	}
}
