/*
 * Invokes FrameworkLoader's private static Main by reflection with a command line. It then checks
 * that StartupProbe.Start received that same array object, not a copy. StartupProbe only records
 * the array it was given, in a static field.
 */
using System.Reflection;
using Com.Torsatra.ServiceManager.CMClient;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    public static class StartupProbe
    {
        public static string[] Received;

        public static void Start(string[] args)
        {
            // Kept by reference, so Assert.Same below can prove the very array handed to Main
            // arrived here.
            Received = args;
        }
    }

    public class LauncherTests
    {
        [Fact]
        public void MainCallsTheConfiguredStartupMethodWithTheCommandLine()
        {
            var main = typeof(FrameworkLoader).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            var args = new[] { "-script", "file.txt" };

            main.Invoke(null, new object[] { args });

            Assert.Same(args, StartupProbe.Received);
        }
    }
}
