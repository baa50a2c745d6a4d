/*
 * Runs the remote-access program twice, first with no module file in the data folder, then with a
 * program linked under the module's file name, and checks the reported message each time.
 */
using System.IO;
using Xunit;

namespace Praxis.Tests
{
    public class FernzugriffAnfordernTests
    {
        [Fact]
        public void StartetDasKundenmodulAusDemArbeitsordner()
        {
            string ordner = TestHilfen.DatenOrdner();
            string ausgabe = TestHilfen.ExeStarten("FernzugriffAnfordern", "\n");
            Assert.Contains("TeamViewerQS existiert nicht!", ausgabe);

            // Stand-in for the quick-support module: any program under that name
            string modul = Path.Combine(ordner, "TeamViewerQS.exe");
            // A symbolic link to /bin/true gives a program that exits at once.
            System.Diagnostics.Process.Start("ln", "-s /bin/true " + modul).WaitForExit();
            ausgabe = TestHilfen.ExeStarten("FernzugriffAnfordern", "");
            Assert.Contains("TeamViewer Kundenmodul wurde gestartet.", ausgabe);
        }
    }
}
