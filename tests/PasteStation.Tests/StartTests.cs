/*
 * Starts the real program as separate processes through the start script and inspects its windows
 * from outside with xdotool, each call capped by a time limit. One test checks that a second start
 * exits with code 0 while the first keeps running; the other opens the options menu with a right
 * click, presses the Exit mnemonic and expects exit code 0 with no output. Both kill any process
 * still running in their finally blocks.
 */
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
        static Process StartProgram(bool redirect = false)
        {
            // Climbs five folders from the test output folder to where start.sh lies.
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../start.sh");
            return Process.Start(new ProcessStartInfo("bash", "\"" + script + "\"") { UseShellExecute = false, RedirectStandardOutput = redirect, RedirectStandardError = redirect });
        }

        static string XDoTool(string arguments)
        {
            // timeout ends xdotool after 60 seconds, so a window search that never matches cannot
            // hang the test.
            Process xdotool = Process.Start(new ProcessStartInfo("timeout", "60 xdotool " + arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            // Output is read to the end before WaitForExit, so a full pipe cannot block xdotool.
            string output = xdotool.StandardOutput.ReadToEnd().Trim();
            xdotool.WaitForExit();
            return output;
        }

        /// <summary>Waits until the started program shows its widget; returns the widget's window.</summary>
        static string Widget(Process program)
        {
            // --sync blocks until a visible window of that process has exactly this title; the
            // search prints its window id.
            return XDoTool("search --sync --onlyvisible --pid " + program.Id + " --name \"^Pastestation Widget$\"");
        }

        [Fact]
        public void ASecondStartReturnsAtOnceWhileTheFirstRuns()
        {
            Process first = StartProgram(), second = null;
            try
            {
                Widget(first);
                // Waits a second after the widget appears, then checks the first process has not
                // exited.
                Thread.Sleep(1000);
                Assert.False(first.HasExited);

                second = StartProgram();
                // The second start must end on its own within 60 seconds.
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

        [Fact]
        public void ExitInTheOptionsMenuEndsTheProgram()
        {
            Process program = StartProgram(true);
            try
            {
                // Both streams are drained while the program runs; their results are read only
                // after it exits.
                var output = program.StandardOutput.ReadToEndAsync();
                var errors = program.StandardError.ReadToEndAsync();
                string widget = Widget(program);
                Thread.Sleep(1000);
                // A right click opens the options menu; x is the mnemonic of E&xit.
                XDoTool("mousemove --window " + widget + " 50 50 click 3");
                Thread.Sleep(500);
                XDoTool("key x");
                Assert.True(program.WaitForExit(10000));
                Assert.Equal(0, program.ExitCode);
                // Neither standard output nor standard error may carry any text.
                Assert.Equal("", output.Result + errors.Result);
            }
            finally
            {
                if (!program.HasExited)
                    program.Kill();
            }
        }
    }
}
