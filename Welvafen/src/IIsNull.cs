/*
 * Lets a placeholder service or integration report itself as null.
 */
namespace Welvafen
{
	public interface IIsNull
	{
		bool IsNull { get; }
	}
}
