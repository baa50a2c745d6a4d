/*
 * Holds the shared Formular helpers and the tests for the Vorarlberg bull file. The helpers reach
 * private fields and handlers of the forms by reflection, pump the message loop while a task runs,
 * read single database values, and start local Python servers on a free port. The bull test serves
 * stier.dat from a local FTP server, calls the timer handler to fetch and compare the file, checks
 * the grid of new bulls and then calls the accept handler. A second test covers a missing database
 * and an unreachable server.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Praxis.Tests
{
    // Zugriff auf Felder und Handler der Formulare, Datenbankzeilen und lokale Server für die Tests
    internal static class Formular
    {
        /// <summary>
        /// Finds private and public instance members, so designer fields and event handlers can be
        /// reached.
        /// </summary>
        const BindingFlags Alle = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Feld<T>(object form, string name) { return (T)form.GetType().GetField(name, Alle).GetValue(form); }

        public static object Aufruf(object form, string name, params object[] args) { return form.GetType().GetMethod(name, Alle).Invoke(form, args); }

        public static void Warten(System.Threading.Tasks.Task aufgabe)
        {
            // DoEvents between checks lets code waiting on the UI thread continue, and GetResult
            // afterwards rethrows any exception from the task.
            while (!aufgabe.IsCompleted) { Application.DoEvents(); Thread.Sleep(10); }
            aufgabe.GetAwaiter().GetResult();
        }

        /// <summary>
        /// The scalar is turned into text so asserts compare strings; for example, a COUNT of 6
        /// becomes "6".
        /// </summary>
        public static string Wert(string db, string sql) { return Convert.ToString(TestHilfen.Sql(db, sql)); }

        /// <summary>Startet einen Server (Python aus Debian) auf einem freien Port und wartet, bis er annimmt</summary>
        public static Process Server(out int port, string argumente)
        {
            // Port 0 lets the system pick a free port. The listener is stopped at once so the
            // server can bind that port.
            var l = new TcpListener(System.Net.IPAddress.Loopback, 0); l.Start(); port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            var p = Process.Start(new ProcessStartInfo("/usr/bin/python3", string.Format(argumente, port)) { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            // Up to 100 connection tries, 100 ms apart, which is about ten seconds. If the server
            // never accepts, the process is still returned.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return p; } catch (SocketException) { Thread.Sleep(100); }
            }
            return p;
        }
    }

    public class StierdateiVorarlbergTests
    {
        static string Zeile(string lom, string name, string preis, string rasse, string code)
        {
            // Tab-separated line: a leading 1, tag, name, price, six empty fields, breed and code,
            // ended by \n.
            return "1\t" + lom + "\t" + name + "\t" + preis + "\t\t\t\t\t\t\t" + rasse + "\t" + code + "\n";
        }

        [Fact]
        public void StierdateiAbgleichenUndNeueUebernehmen()
        {
            string ordner = TestHilfen.DatenOrdner();
            TestHilfen.Datenbank("Tierarzt");
            // ALTNAME sits under the tag that the file delivers as NEUNAME, with gesext 1 and
            // price 20. SEPP is stored with gesext 0.
            TestHilfen.Sql("Tierarzt", "INSERT INTO Stiere (Lebensnummer, Name, Rasse, Samenpreis, gesext) VALUES ('AT001234567890', 'ALTNAME', 'FV', 20, 1), ('AT005555555555', 'SEPP', 'FV', 20, 0)");
            string ftp = Path.Combine(ordner, "ftp", "Datenquellen", "Vorarlberg");
            Directory.CreateDirectory(ftp);
            // A leading 040 becomes AT and 276 becomes DE, so 040001234567890 matches
            // AT001234567890 and 276000111222333 becomes DE000111222333. Prices use a decimal
            // comma.
            File.WriteAllText(Path.Combine(ftp, "stier.dat"), Zeile("040001234567890", "NEUNAME", "25,50", "FV", "M")
                + Zeile("040009876543210", "HORST", "18,00", "BS", "W") + Zeile("040005555555555", "SEPP", "20,00", "FV", "M") + Zeile("276000111222333", "DEBULL", "30,00", "HO", "SV"), Encoding.ASCII);
            int port;
            // pyftpdlib serves the relative ftp folder, in which stier.dat lies under
            // Datenquellen/Vorarlberg.
            using (Process server = Formular.Server(out port, "-m pyftpdlib -i 127.0.0.1 -p {0} -d ftp"))
            {
                File.WriteAllText("Kontakt.ini", "[StierdateiVorarlberg]\nFTPServer=127.0.0.1:" + port + "\n");
                try
                {
                    using (var form = new StierdateiVorarlberg.Form1())
                    {
                        // One tick fetches, compares and removes the downloaded stier.dat from the
                        // working folder.
                        Formular.Aufruf(form, "timer1_Tick", null, EventArgs.Empty);
                        Assert.Equal("Stierdatei vollständig ausgewertet und entfernt.", Formular.Feld<Label>(form, "lblStatus").Text);
                        Assert.False(File.Exists("stier.dat"));
                        Assert.Equal("NEUNAME", Formular.Wert("Tierarzt", "SELECT Name FROM Stiere WHERE Lebensnummer = 'AT001234567890'"));
                        Assert.Equal(25.5, Convert.ToDouble(TestHilfen.Sql("Tierarzt", "SELECT Samenpreis FROM Stiere WHERE Lebensnummer = 'AT001234567890'")));
                        var liste = Formular.Feld<DataGridView>(form, "dgv1");
                        // SEPP ist mit anderem Sperma-Typ gespeichert (nicht gesext) und gilt daher als neu
                        Assert.Equal(new object[] { "AT009876543210", "AT005555555555", "DE000111222333" }, liste.Rows.Cast<DataGridViewRow>().Select(z => z.Cells[0].Value));
                        Assert.Equal("neu", liste.Rows[1].Cells[5].Value);

                        Formular.Aufruf(form, "cmdUebernehmen_Click", null, EventArgs.Empty);
                        Assert.Equal("Speichern ist abgeschlossen.", Formular.Feld<Label>(form, "lblStatus").Text);
                    }
                }
                finally { server.Kill(); }
            }
            // Two stored bulls plus three accepted rows give five.
            Assert.Equal("5", Formular.Wert("Tierarzt", "SELECT COUNT(*) FROM Stiere"));
            // Code W is stored as gesext 2.
            Assert.Equal("2", Formular.Wert("Tierarzt", "SELECT gesext FROM Stiere WHERE Lebensnummer = 'AT009876543210'"));
            // Code SV sets SpermVital.
            Assert.True(Convert.ToBoolean(TestHilfen.Sql("Tierarzt", "SELECT SpermVital FROM Stiere WHERE Lebensnummer = 'DE000111222333'")));
        }

        [Fact]
        public void OhneDatenbankOderStierdateiWirdNichtsImportiert()
        {
            TestHilfen.DatenOrdner();
            using (var form = new StierdateiVorarlberg.Form1())
            {
                Formular.Aufruf(form, "timer1_Tick", null, EventArgs.Empty);
                Assert.Equal("Die Datenbank Tierarzt.mdb wurde nicht gefunden. Import nicht möglich!", Formular.Feld<Label>(form, "lblStatus").Text);
            }
            // Kein Server unter der eingestellten Adresse: FTPDateiHolen meldet die Datei als nicht vorhanden
            TestHilfen.Datenbank("Tierarzt");
            File.WriteAllText("Kontakt.ini", "[StierdateiVorarlberg]\nFTPServer=127.0.0.1:1\n");
            using (var form = new StierdateiVorarlberg.Form1())
            {
                Formular.Aufruf(form, "timer1_Tick", null, EventArgs.Empty);
                Assert.Equal("Die Preisliste konnte nicht aus dem Internet geladen werden!", Formular.Feld<Label>(form, "lblStatus").Text);
                // After a failed download the grid stays empty.
                Assert.Equal(0, Formular.Feld<DataGridView>(form, "dgv1").Rows.Count);
            }
        }
    }
}
