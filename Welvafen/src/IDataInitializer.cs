/*
 * Contract for an object whose data setup runs through one Initiate call.
 */
namespace Welvafen {
	public interface IDataInitializer {
		void Initiate();
	}
}
