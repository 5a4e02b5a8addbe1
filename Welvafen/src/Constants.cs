namespace Welvafen.Data
{
	public class Constants
	{
		/// <summary>
		/// No vendor; each vendor's Constants hides it with its own name.
		/// </summary>
		public const string Vender = "None";
	}
}
