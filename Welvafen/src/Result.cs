/*
 * Outcome of a data operation: success, or the failure message.
 */
using Welvafen.Logging;

namespace Welvafen.Data
{
	public class Result
	{
		public bool Success { get; set; }

		public string Message { get; set; }

		public Any ToAny()
		{
			return new Any(this);
		}
	}
}
