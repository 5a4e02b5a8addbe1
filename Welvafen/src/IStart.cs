using System;

namespace Welvafen
{
	/// <summary>
	/// Heartbeat calls these handlers in the order they are declared, with itself as sender.
	/// </summary>
	public interface IStart
	{
		void DoPreStart(object sender, EventArgs e);

		void DoBuiltInStart(object sender, EventArgs e);

		void DoPlugInStart(object sender, EventArgs e);

		void DoPreDatabaseStart(object sender, EventArgs e);

		void DoDatabaseStart(object sender, EventArgs e);

		void DoPostDatabaseStart(object sender, EventArgs e);

		void DoPostStart(object sender, EventArgs e);

		void DoPlugInTerminate(object sender, EventArgs e);

		void DoBuiltInTerminate(object sender, EventArgs e);

		void DoPostTerminate(object sender, EventArgs e);
	}
}
