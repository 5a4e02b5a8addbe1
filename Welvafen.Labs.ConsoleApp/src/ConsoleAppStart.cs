/*
 * Implements IStart with ten handlers, each of which only writes its own class and method name
 * through Logger.Message, so the log shows which handlers ran and in what sequence. The handlers
 * share no state and do no other work, so any of them can be called alone or repeatedly.
 */
using System;
using Welvafen.Logging;

namespace Welvafen.Labs.ConsoleApp
{
    public class ConsoleAppStart : IStart
    {
        #region IStart implementation

        /// <summary>
        /// Uses the event-handler shape (object sender, EventArgs e) but never reads either
        /// argument, so null for both is accepted.
        /// </summary>
        public void DoPreStart(object sender, EventArgs e)
        {
            Logger.Message("ConsoleAppStart.DoPreStart");
        }

        public void DoBuiltInStart(object sender, EventArgs e)
        {
            Logger.Message("ConsoleAppStart.DoBuiltInStart");
        }

        public void DoPlugInStart(object sender, EventArgs e)
        {
            Logger.Message("ConsoleAppStart.DoPlugInStart");
        }

        public void DoPreDatabaseStart(object sender, EventArgs e)
        {
            Logger.Message("ConsoleAppStart.DoPreDatabaseStart");
        }

        public void DoDatabaseStart(object sender, EventArgs e)
        {
            Logger.Message("ConsoleAppStart.DoDatabaseStart");
        }

        public void DoPostDatabaseStart(object sender, EventArgs e)
        {
            Logger.Message("ConsoleAppStart.DoPostDatabaseStart");
        }

        public void DoPostStart(object sender, EventArgs e)
        {
            Logger.Message("ConsoleAppStart.DoPostStart");
        }

        /// <summary>
        /// The text each handler logs is a literal, so renaming a method leaves its log line
        /// unchanged until the string is edited too.
        /// </summary>
        public void DoPlugInTerminate(object sender, EventArgs e)
        {
            Logger.Message("ConsoleAppStart.DoPlugInTerminate");
        }

        public void DoBuiltInTerminate(object sender, EventArgs e)
        {
            Logger.Message("ConsoleAppStart.DoBuiltInTerminate");
        }

        public void DoPostTerminate(object sender, EventArgs e)
        {
            Logger.Message("ConsoleAppStart.DoPostTerminate");
        }

        #endregion
    }
}
