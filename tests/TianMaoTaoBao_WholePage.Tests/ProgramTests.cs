/*
 * Checks the program from outside. One test starts it under Mono, expects it to end by itself and
 * checks the settings it leaves. The other closes the window and expects another process of the
 * program's name to end.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace TianMaoTaoBao_WholePage.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void StartWritesTheSettingsAndEndsAtExpiry()
        {
            string dir = Driver.NewDir();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TianMaoTaoBao_WholePage.exe");
            // The same arguments as Driver.TenArgs except the eighth, 6 instead of 100000. The
            // process must still be running after 2 s and must end within 60 s.
            using (Process program = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" a 1 0 31536000 \"\" \"\" \"\" 6 0 \"\"") { WorkingDirectory = dir, UseShellExecute = false }))
            {
                Assert.False(program.WaitForExit(2000));
                Assert.True(program.WaitForExit(60000));
            }
            // The settings file must hold exactly these lines in this order, as INIhelp builds a
            // new file.
            Assert.Equal(new[] { "[Config]", "SendUrl=0", "yearVip=1", "version=1.0.3" }, File.ReadAllLines(Path.Combine(dir, "Config.ini")));
        }

        [Fact]
        public void ClosingTheWindowEndsEveryProcessOfTheProgram()
        {
            // Under Mono only the program itself goes by its own name, so the other instance here
            // is a process of that name: a copy of sleep.
            string other = Path.Combine(Driver.NewDir(), "TianMaoTaoBao_WholePage");
            File.Copy("/bin/sleep", other);
            using (Process program = Process.Start(other, "60"))
            {
                new Driver().Dispose();
                // sleep would run for 60 s, so ending within 10 s means closing the window ended
                // it.
                Assert.True(program.WaitForExit(10000));
            }
        }
    }
}
