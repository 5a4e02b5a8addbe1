/*
 * Holds Heartbeat.Singleton until a key is pressed; the using block then disposes it, even if
 * ReadKey throws.
 */
using System;
using Welvafen.Logging;

namespace Welvafen.Labs.ConsoleApp
{
    class Program
    {
        static void Main(string[] args)
        {
            using (Heartbeat.Singleton)
            {
                Console.Write("Press any key to exit.");
                Console.ReadKey();
            }
        }
    }
}
