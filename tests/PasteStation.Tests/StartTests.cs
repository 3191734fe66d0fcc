using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

// The forms, the clipboard and the registry are shared by all tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PasteStation.Tests
{
    public class StartTests
    {
        /// <summary>Runs the start script of the README, as a user starts the program.</summary>
        public static Process StartProgram()
        {
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../start.sh");
            return Process.Start(new ProcessStartInfo("bash", "\"" + script + "\"") { UseShellExecute = false });
        }

        [Fact]
        public void ASecondStartReturnsAtOnceWhileTheFirstRuns()
        {
            Process first = StartProgram(), second = null;
            try
            {
                // The script builds, then becomes the program, named after it.
                for (int i = 0; i < 600 && !first.HasExited && Path.GetFileName(Process.GetProcessById(first.Id).ProcessName) != "PasteStation"; i++)
                    Thread.Sleep(100);
                Thread.Sleep(3000);
                Assert.False(first.HasExited);

                second = StartProgram();
                Assert.True(second.WaitForExit(60000));
                Assert.Equal(0, second.ExitCode);
                Assert.False(first.HasExited);
            }
            finally
            {
                foreach (Process p in new[] { first, second })
                    if (p != null && !p.HasExited)
                        p.Kill();
            }
        }
    }
}
