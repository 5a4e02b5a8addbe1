using System;

namespace Welvafen.Labs.IronMan6.ConsoleApp
{
    class Program
    {
        static void Main(string[] args)
        {
            // Heartbeat.Singleton is disposed when this block exits.
            using (Heartbeat.Singleton)
            {
                Console.Write("press any key to exit.");
                // Blocks until a key arrives, keeping the block open.
                Console.ReadKey();
            }
        }
    }
}
