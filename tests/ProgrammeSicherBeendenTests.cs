/*
 * Runs the ProgrammeSicherBeenden executable as a separate process and checks its printed output,
 * once without an argument and once with the name of a running process it should end.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Praxis.Tests
{
    public class ProgrammeSicherBeendenTests
    {
        [Fact]
        public void OhneArgumentMeldetEsDasFehlendeArgument()
        {
            string ausgabe = TestHilfen.ExeStarten("ProgrammeSicherBeenden", "");
            Assert.Contains("kein Argument", ausgabe);
        }

        [Fact]
        public void BeendetDenGenanntenProzess()
        {
            string ordner = TestHilfen.DatenOrdner();
            string schlaf = Path.Combine(ordner, "Geld4");
            // The copied sleep binary runs under the name Geld4, which is the process name handed
            // to the program.
            File.Copy("/bin/sleep", schlaf);
            Process.Start("chmod", "+x " + schlaf).WaitForExit();
            Process p = Process.Start(schlaf, "60");
            // The short pause lets the process start before the program looks for it by name.
            System.Threading.Thread.Sleep(300);
            string ausgabe = TestHilfen.ExeStarten("ProgrammeSicherBeenden", "", "Geld4");
            Assert.True(p.WaitForExit(5000));
            Assert.Contains("1 Prozess wurde beendet.", ausgabe);
        }
    }
}
