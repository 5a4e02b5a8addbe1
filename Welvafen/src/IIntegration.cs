/*
 * Named integration with start and stop hooks, able to flag itself null.
 */
namespace Welvafen
{
	public interface IIntegration : IName,IIsNull
	{
		void Initiate();

		void Terminate();
	}
}
