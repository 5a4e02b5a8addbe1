namespace Welvafen
{
	public abstract class NameBase : IName
	{
		/// <summary>
		/// The class name, unless a subclass gives another.
		/// </summary>
		public virtual string Name
		{
			get { return GetType().Name; }
		}
	}
}
