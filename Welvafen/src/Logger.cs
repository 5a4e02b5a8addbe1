/*
 * Writes messages and errors to the console; error details print as Any's Name=Value pairs.
 */
using System;
using Welvafen.Logging;

namespace Welvafen
{
	public static class Logger
	{
		public static void Message(string message)
		{
			Console.WriteLine(message);
		}

		public static void Error(string title, string message, Any details)
		{
			Console.WriteLine("[Error] " + title + ": " + message + " (" + details + ")");
		}
	}
}
