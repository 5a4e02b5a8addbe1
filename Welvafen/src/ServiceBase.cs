/*
 * Base for real services: Initiate and Terminate do nothing unless overridden, and IsNull is
 * false.
 */
namespace Welvafen
{
	public abstract class ServiceBase : NameBase, IService
	{
		#region Core Implementation
		public virtual void Initiate() { }

		public virtual void Terminate() { }

		public virtual bool IsNull
		{
			get { return false; }
		}
		#endregion
	}
}
