namespace Welvafen
{
	/// <summary>
	/// Integration counterpart of ServiceBase, with empty startup and shutdown hooks.
	/// </summary>
	public abstract class IntegrationBase : NameBase, IIntegration
	{
		#region Core Implementation
		public virtual void Initiate() { }

		public virtual void Terminate() { }

		/// <summary>
		/// This is an abstract implementation of the IIsNull interface. 
		/// It is overriden in the NullIntegration implementation class.
		/// </summary>
		public virtual bool IsNull
		{
			get { return false; }
		}
		#endregion
	}
}
