using System.Diagnostics;
using Comp;
using Xunit;

namespace Tests
{
    public class CompTypesCsv
    {
        [Fact]
        public void QuotedFieldKeepsSeparatorAndQuote()
        {
            Assert.Equal(new[] { "a", "b;c", "d\"e", "" }, ClassCSV.GetFieldValues("a;\"b;c\";\"d\"\"e\";", ";"));
            Assert.Equal(new[] { "1", "2" }, ClassCSV.GetFieldValues("1,2", ","));
        }

        [Fact]
        public void ScannerStoppedWhileWaitingLeavesTheProcessRunning()
        {
            // Stop while the listener waits for a datagram. The test host ignores exceptions on pool
            // threads, so the scanner runs in a process of its own (Mono's C# shell), as in Comp.
            string run = "System.Console.Write(Comp.ClassScanner.Start()); System.Threading.Thread.Sleep(200);" +
                " Comp.ClassScanner.Stop(); System.Threading.Thread.Sleep(500);";
            ProcessStartInfo start = new ProcessStartInfo("csharp", "-r:\"" + typeof(ClassScanner).Assembly.Location + "\" -e \"" + run + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (Process shell = Process.Start(start))
            {
                string output = shell.StandardOutput.ReadToEnd();
                string error = shell.StandardError.ReadToEnd();
                Assert.True(shell.WaitForExit(30000));
                Assert.Equal("True", output.Trim());
                Assert.True(shell.ExitCode == 0, error);
            }
        }
    }
}
