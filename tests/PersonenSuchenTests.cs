/*
 * Tests the person search form in-process. FormMitKontakten writes three contacts into
 * Kontakt.mdb, sets the form's user settings and shows the form. Each test then sets private
 * controls and calls private click handlers through the Formular helper, and Suchen reads the
 * result list back as text rows. Because every test shares Settings.Default, FormMitKontakten sets
 * each value the tests depend on before it creates the form.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Einstellungen = PersonenSuchen.Properties.Settings;

namespace Praxis.Tests
{
    public class PersonenSuchenTests
    {
        static PersonenSuchen.Form1 FormMitKontakten(bool sqlServer = false, bool ersterStart = false)
        {
            string ordner = TestHilfen.DatenOrdner();
            TestHilfen.Datenbank("Kontakt");
            // The autonumber IDs follow the insert order, 1 to 3; the notes test relies on ID 2
            // for the second contact. The third contact has no phone and no e-mail.
            TestHilfen.Sql("Kontakt", "INSERT INTO Namensliste (Namen, Adresse, Telefon, EMail, Betriebsnummer) VALUES "
                + "('Berger Anna', 'Dorfstraße 1, 6900 Bregenz', '05574 1234', 'anna@berger.at', '1111111'), "
                + "('Moser Hans', 'Hauptplatz 2, 6850 Dornbirn', '0664 555', 'hans@moser.at', '2222222'), "
                + "('Bergmann Eva', 'Seeweg 3, 6900 Bregenz', NULL, NULL, '3333333')");
            // The SQL Server case needs a Kontakt.db copy of the same data.
            if (sqlServer) File.Copy("Kontakt.mdb", "Kontakt.db");
            Einstellungen e = Einstellungen.Default;
            e.AccessVerwenden = !sqlServer;
            e.SQLServerVerwenden = sqlServer;
            e.Datenbank = Path.Combine(ordner, "Kontakt.mdb");
            // beim ersten Start ist nichts gewählt: das Programm nimmt Kontakt.mdb des Arbeitsordners
            if (ersterStart) { e.AccessVerwenden = false; e.Datenbank = ""; }
            e.PostfachVerwenden = false;
            e.Postfach = "";
            // Points the mailbox at port 1 of the local host, where no test server runs, until the
            // mailbox test sets its own port.
            e.PostfachServer = "127.0.0.1:1";
            e.SQLServerAdresse = "127.0.0.1";
            e.IntegrierteSicherheit = false;
            e.SQLBenutzer = "";
            e.SQLPasswort = "";
            var form = new PersonenSuchen.Form1();
            // Shown so that the form's load and change events run before the test uses it.
            form.Show();
            return form;
        }

        static string[] Suchen(PersonenSuchen.Form1 form, string text)
        {
            // Setting the text raises the change event before the click handler runs.
            Formular.Feld<TextBox>(form, "txtSuchText").Text = text;
            Formular.Aufruf(form, "cmdSucheStarten_Click", null, EventArgs.Empty);
            // The first subitem is skipped. The rest (name, address, phone and e-mail) are joined
            // with "|", and null columns come out as empty strings.
            return Formular.Feld<ListView>(form, "lvwListe").Items.Cast<ListViewItem>()
                .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text))).ToArray();
        }

        [Fact]
        public void PersonenInAccessSuchen()
        {
            using (var form = FormMitKontakten())
            {
                // A "Betrieb:" prefix searches by farm number.
                Assert.Equal(new[] { "Moser Hans|Hauptplatz 2, 6850 Dornbirn|0664 555|hans@moser.at" }, Suchen(form, "Betrieb: 2222222"));
                // Every space-separated word must match somewhere in the same contact, so the
                // other contact in the same town drops out.
                Assert.Equal(new[] { "Berger Anna|Dorfstraße 1, 6900 Bregenz|05574 1234|anna@berger.at" }, Suchen(form, "anna Bregenz"));
                // With comma-separated terms, every contact that matches both terms is returned.
                Assert.Equal(new[] { "Berger Anna|Dorfstraße 1, 6900 Bregenz|05574 1234|anna@berger.at", "Bergmann Eva|Seeweg 3, 6900 Bregenz||" }, Suchen(form, "Berg, Bregenz"));
                // The name matches but the town does not, so nothing is found.
                Assert.Empty(Suchen(form, "Moser, Bregenz"));
                // Phone numbers are searched as well.
                Assert.Equal(new[] { "Moser Hans|Hauptplatz 2, 6850 Dornbirn|0664 555|hans@moser.at" }, Suchen(form, "0664"));
            }
        }

        [Fact]
        public void PersonenAmSqlServerSuchen()
        {
            using (var form = FormMitKontakten(sqlServer: true))
            {
                // The SQL login is typed into the form's fields before the search. The result must
                // equal that of the Access search.
                Formular.Feld<TextBox>(form, "txtSQLBenutzer").Text = "praxis";
                Formular.Feld<TextBox>(form, "txtSQLPasswort").Text = "geheim";
                Assert.Equal(new[] { "Berger Anna|Dorfstraße 1, 6900 Bregenz|05574 1234|anna@berger.at", "Bergmann Eva|Seeweg 3, 6900 Bregenz||" }, Suchen(form, "Berg, Bregenz"));
            }
        }

        [Fact]
        public void UnterDreiZeichenKeinSuchknopf()
        {
            using (var form = FormMitKontakten())
            {
                var knopf = Formular.Feld<Button>(form, "cmdSucheStarten");
                Formular.Feld<TextBox>(form, "txtSuchText").Text = "Be";
                // Two characters hide the search button, and three show it.
                Assert.False(knopf.Visible);
                Formular.Feld<TextBox>(form, "txtSuchText").Text = "Ber";
                Assert.True(knopf.Visible);
            }
        }

        [Fact]
        public void KopierenUndSucheLeeren()
        {
            using (var form = FormMitKontakten())
            {
                Suchen(form, "Betrieb: 1111111");
                // After a search with one result that has an e-mail address, the e-mail button is
                // enabled.
                Assert.True(Formular.Feld<Button>(form, "cmdEmail").Enabled);
                // The copy handlers act on the contact found above.
                Formular.Aufruf(form, "MenuKopiereMailAdresse_Click", null, EventArgs.Empty);
                Assert.Equal("anna@berger.at", Clipboard.GetText());
                Formular.Aufruf(form, "MenuKopiereTelefon_Click", null, EventArgs.Empty);
                Assert.Equal("05574 1234", Clipboard.GetText());

                // Clearing empties both the search text and the result list.
                Formular.Aufruf(form, "cmdEingabeLoeschen_Click", null, EventArgs.Empty);
                Assert.Equal("", Formular.Feld<TextBox>(form, "txtSuchText").Text);
                Assert.Empty(Formular.Feld<ListView>(form, "lvwListe").Items);
            }
        }

        [Fact]
        public void NotizStartetPersonenNotizen()
        {
            using (var form = FormMitKontakten(ersterStart: true))
            {
                // Stand-in für PersonenNotizen.exe (nicht im Repository): hält seine Argumente fest
                File.WriteAllText("PersonenNotizen.exe", "#!/bin/sh\necho \"$@\" > \"" + Environment.CurrentDirectory + "/notiz.txt\"\n");
                // The file must be executable before the form can start it.
                System.Diagnostics.Process.Start("chmod", "+x PersonenNotizen.exe").WaitForExit();
                Suchen(form, "Betrieb: 2222222");
                Formular.Aufruf(form, "cmdNotizen_Click", null, EventArgs.Empty);
                // Polls up to 50 times 100 ms, 5 seconds in all, for the file.
                for (int i = 0; i < 50 && !File.Exists("notiz.txt"); i++) System.Threading.Thread.Sleep(100);
                // The arguments are the contact ID (2 for the contact found above) and the full
                // path of the database.
                Assert.Equal("2 " + Path.Combine(Environment.CurrentDirectory, "Kontakt.mdb"), File.ReadAllText("notiz.txt").Trim());
            }
        }

        [Fact]
        public void PersonenUeberDasPostfachSuchen()
        {
            using (var form = FormMitKontakten())
            {
                // Both new contacts match "Hub", one by name and one by street.
                TestHilfen.Sql("Kontakt", "INSERT INTO Namensliste (Namen, Adresse, Telefon, EMail) VALUES "
                    + "('Huber Franz', 'Dorf 5, 6900 Bregenz', '0664 111', 'franz@huber.at'), ('Gasser Maria', 'Hubweg 4, 6850 Dornbirn', '0664 222', 'maria@gasser.at')");
                int port;
                // The server script gets the free port in place of {0}, then the mailbox name and
                // key, and the database it answers from.
                using (var server = Formular.Server(out port, "\"" + Path.Combine(TestHilfen.Wurzel, "stubs", "FTP", "postfach.py") + "\" {0} postfach Kontakt.mdb 1234-5678"))
                {
                    try
                    {
                        Einstellungen.Default.PostfachServer = "127.0.0.1:" + port;
                        Formular.Feld<CheckBox>(form, "chkPostfachVerwenden").Checked = true;
                        var postfach = Formular.Feld<TextBox>(form, "txtPostfach");
                        // ein Postfach, das es nicht gibt: die Suche geht gleich an die Datenbank
                        postfach.Text = "9999-9999";
                        // IndianRed marks the unknown mailbox, and the two rows come from the
                        // database.
                        Assert.Equal(System.Drawing.Color.IndianRed, postfach.BackColor);
                        Assert.Equal(2, Suchen(form, "Hub").Length);

                        postfach.Text = "1234-5678";
                        // LightGreen marks a mailbox the server knows.
                        Assert.Equal(System.Drawing.Color.LightGreen, postfach.BackColor);
                        Formular.Aufruf(form, "cmdEingabeLoeschen_Click", null, EventArgs.Empty);
                        // With a known mailbox the search returns at once, with an empty list and
                        // a waiting message.
                        Assert.Empty(Suchen(form, "Hub"));
                        Assert.Equal("Warte auf Antwort im Postfach", Formular.Feld<Label>(form, "lblMeldungen").Text);
                        var liste = Formular.Feld<ListView>(form, "lvwListe");
                        // The answer arrives while the form's message loop runs. The loop ends as
                        // soon as the list has items, or after 60 seconds.
                        PreiseHolenTests.FormLaufenLassen(form, () => liste.Items.Count > 0, 60);
                        // The answer holds the same two contacts, in this order.
                        Assert.Equal(new[] { "Gasser Maria|Hubweg 4, 6850 Dornbirn|0664 222|maria@gasser.at", "Huber Franz|Dorf 5, 6900 Bregenz|0664 111|franz@huber.at" },
                            liste.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text))));
                    }
                    finally { server.Kill(); }
                }
            }
        }

        [Fact]
        public void EinstellungenWerdenGespeichert()
        {
            using (var form = FormMitKontakten())
            {
                Formular.Feld<CheckBox>(form, "chkSQLServer").Checked = true;
                Formular.Feld<TextBox>(form, "txtSQLServer").Text = "server1";
                Formular.Feld<TextBox>(form, "txtSQLBenutzer").Text = "praxis";
                Formular.Feld<CheckBox>(form, "chkIntegrierteSicherheit").Checked = true;
            }
            // Disposing the form has saved the settings. Reload reads the stored values again
            // instead of the values in memory.
            Einstellungen.Default.Reload();
            Assert.True(Einstellungen.Default.SQLServerVerwenden);
            Assert.False(Einstellungen.Default.AccessVerwenden);
            Assert.Equal("server1", Einstellungen.Default.SQLServerAdresse);
            Assert.Equal("praxis", Einstellungen.Default.SQLBenutzer);
            Assert.True(Einstellungen.Default.IntegrierteSicherheit);

            // Zurück zu Access: SQL Server geht aus, Access bleibt an
            using (var form = new PersonenSuchen.Form1())
            {
                // Checking Access clears the SQL Server box, and Reload below shows that this
                // change is saved too.
                Formular.Feld<CheckBox>(form, "chkAccess").Checked = true;
                Assert.False(Formular.Feld<CheckBox>(form, "chkSQLServer").Checked);
                Assert.True(Formular.Feld<CheckBox>(form, "chkAccess").Checked);
            }
            Einstellungen.Default.Reload();
            Assert.True(Einstellungen.Default.AccessVerwenden);
            Assert.False(Einstellungen.Default.SQLServerVerwenden);
        }
    }
}
