/*
 * A name, which NameBase gives as the class name by default.
 */
namespace Welvafen
{
	public interface IName
	{
		string Name { get; }
	}
}
