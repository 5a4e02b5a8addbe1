/*
 * Checks the Heartbeat lifecycle and the BuiltIn and PlugIn registries. The Singleton, the
 * registries and the redirected Console.Out are process-wide, and every test class touches them.
 * For that reason the assembly attribute runs all tests one at a time.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Welvafen.Tests
{
    public class HeartbeatTests
    {
        [Fact]
        public void StartAndDisposeRunTheTenStagesInOrder()
        {
            TextWriter console = Console.Out;
            var log = new StringWriter();
            Console.SetOut(log);
            try
            {
                // Reading Singleton starts a new heartbeat when none is alive, and Dispose
                // terminates it. All ten stages are therefore written while output goes to log.
                Heartbeat.Singleton.Dispose();
            }
            finally
            {
                Console.SetOut(console);
            }

            var stages = new[] { "PreStart", "BuiltInStart", "PlugInStart", "PreDatabaseStart", "DatabaseStart",
                "PostDatabaseStart", "PostStart", "PlugInTerminate", "BuiltInTerminate", "PostTerminate" };
            // Only lines that start with ConsoleAppStart. are compared, so any other output does
            // not matter. Each stage must appear once, in order, as ConsoleAppStart.Do plus the
            // stage name.
            Assert.Equal(stages.Select(s => "ConsoleAppStart.Do" + s),
                log.ToString().Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("ConsoleAppStart.")));
        }

        interface ITestService : IService { }
        class TestService : ServiceBase, ITestService { }
        class NullTestService : NullService, ITestService { }

        [Fact]
        public void BuiltInCachesOneRealServiceOfEachClassAndNoPlaceholder()
        {
            // After only a placeholder has been added, GetService must still answer with a service
            // whose IsNull is true.
            BuiltIn.Add(new NullTestService());
            Assert.True(BuiltIn.GetService<ITestService, NullTestService>().IsNull);

            var first = new TestService();
            BuiltIn.Add(first);
            // A second TestService of the same class must not replace the first, which Assert.Same
            // checks by reference.
            BuiltIn.Add(new TestService());
            Assert.Same(first, BuiltIn.GetService<ITestService, NullTestService>());
        }

        interface ITestIntegration : IIntegration { }
        class TestIntegration : IntegrationBase, ITestIntegration { }
        class NullTestIntegration : NullIntegration, ITestIntegration { }

        [Fact]
        public void PlugInGivesTheRealIntegrationAddedAfterAPlaceholder()
        {
            // Before any Add, GetIntegration falls back to the NullTestIntegration placeholder.
            Assert.True(PlugIn.GetIntegration<ITestIntegration, NullTestIntegration>().IsNull);

            var real = new TestIntegration();
            // A placeholder comes first and a second real integration last, so the check proves
            // that the first real one added is returned.
            PlugIn.Add(new NullTestIntegration());
            PlugIn.Add(real);
            PlugIn.Add(new TestIntegration());
            Assert.Same(real, PlugIn.GetIntegration<ITestIntegration, NullTestIntegration>());
        }
    }
}
