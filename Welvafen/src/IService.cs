/*
 * Named service with start and stop hooks, able to flag itself null.
 */
namespace Welvafen
{
	public interface IService : IName,IIsNull
	{
		void Initiate();

		void Terminate();
	}
}
