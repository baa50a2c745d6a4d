/*
 * Fetches laboratory reports from a REST service and lists, stores, opens or prints them in a
 * WinForms window. Start-up runs from a one-shot timer. It loads and checks the saved credentials,
 * builds the grid columns, requests a bearer token, and downloads the report list into the grid,
 * where each row's owner is looked up in a local Jet OLE DB contact database. Clicking a row's
 * status cell downloads that report as a JSON file into a Befunde folder beside the application.
 * Once a report is stored, the click opens a matching PDF or prints the JSON through the PrintPage
 * handler. The token, the raw list JSON and the report to print are kept in fields shared between
 * these steps, and JSON is read by plain string searches rather than a parser.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Security.Principal;
using System.Windows.Forms;
using System.Net.Http;
using System.Text;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Threading;
using System.Threading.Tasks;

namespace Laboklin
{
    public partial class Form1 : Form
    {
        // Variablen zu anderen Klassen laden
        AldaDor.Dateien LeseTextDatei = new AldaDor.Dateien();
        /// <summary>
        /// Separate instances of AldaDor.Dateien and LanteVex.Drucken are kept per task, and each
        /// of these fields is called for one kind of operation, as its name says.
        /// </summary>
        AldaDor.Dateien OeffneDatei = new AldaDor.Dateien();
        AldaDor.Dateien SchreibeTextdatei = new AldaDor.Dateien();
        TorreMex.Datenbanken OeffneDatenbank = new TorreMex.Datenbanken();
        LanteVex.Drucken DruckeAdresse = new LanteVex.Drucken();
        LanteVex.Drucken DruckeFormularRahmen = new LanteVex.Drucken();
        LanteVex.Drucken DruckeText = new LanteVex.Drucken();
        DalvoVan.Fenster ZentriereFenster = new DalvoVan.Fenster();
        AldaDor.Ordner HoleEigenenOrdner = new AldaDor.Ordner();
        /// <summary>
        /// Writes every log entry in this form. Each call passes the program abbreviation from
        /// Global, a text, and the fixed values 0 and 10.
        /// </summary>
        AldaDor.Protokolle Prot = new AldaDor.Protokolle();
        /// <summary>
        /// Shows messages in lblStatus. Each call passes the label, a colour, the text, a numeric
        /// argument (1, 3 or -1 in the calls here) and an alignment.
        /// </summary>
        DalvoVan.StatusZeile ZeigeStatus = new DalvoVan.StatusZeile();
        DalvoVan.UmgebungFensterNotwendig SchreibeTextInZwischenablage = new DalvoVan.UmgebungFensterNotwendig();


        /// <summary>
        /// Program-wide constants. The name and abbreviation feed the title bar and the log
        /// entries. KontaktDBName is used as a relative Jet data source, so it resolves against the
        /// current working directory.
        /// </summary>
        public static class Global
        {
            public static string ProgrammBezeichnung = "Laboklin";
            public static string ProgrammKuerzel = "L";
            public static string KontaktDBName = "Kontakt.mdb";
            public static string TierarztDBName = "Tierarzt.mdb";
            /// <summary>
            /// Version timestamp, shown in the title bar formatted as dd.MM.yy HH:mm.
            /// </summary>
            public static DateTime VersionsDatum = new DateTime(2025, 09, 30, 14, 11, 18);
        }

        /// <summary>
        /// Body of the token request. JsonConvert serializes the lower-case property names
        /// unchanged, so they become the JSON keys of an OAuth 2.0 password grant. Renaming a
        /// property changes what the server receives.
        /// </summary>
        public class Anmeldedaten
        {
            public string grant_type { get; set; }
            public string client_id { get; set; }
            public string client_secret { get; set; }
            public string username { get; set; }
            public string password { get; set; }
            public string scope { get; set; }
        }

        // Variablen Global
        bool BeendenAusgefuehrt = false;
        /// <summary>
        /// True from the constructor until timer1_Tick has loaded the settings. While it is set,
        /// the TextChanged handlers do not write the text boxes back to the settings, so filling
        /// them in does not trigger a save.
        /// </summary>
        bool StartVorgang = false;

        // Einstellungen
        bool TestModus = true;

        // Variablen für den Druck
        int lngPersonenIDzumDrucken = 0;

        // Variablen für Laboklin
        string Adresse = "https://rest.laboklin.com/v1/";
        /// <summary>
        /// Raw JSON of the report list. BefundeZeigen sets it and BefundeInDieListeEintragen parses
        /// it.
        /// </summary>
        string AlleBefundeOnline = "";
        /// <summary>
        /// JSON of the single report to print. BefundAlsPDFZeigen fills it from disk and
        /// printDocument1_PrintPage reads it.
        /// </summary>
        string BefundInhaltZumDrucken = "";

        /// <summary>
        /// Client credentials that are sent in the token request together with the user name and
        /// password.
        /// </summary>
        string ClientID = "YOUR_CLIENT_ID";
        string ClientSecret = "YOUR_CLIENT_SECRET";
        string Benutzername = "";
        string Passwort = "";
        /// <summary>
        /// Access token from the last successful login. BefundeZeigen and BefundAbholen send it as
        /// a Bearer header, and it stays empty until VerbindungHerstellen succeeds.
        /// </summary>
        string MeinToken = "";

        /// <summary>
        /// Only prepares the form. The real start-up waits for timer1, which ticks 500 ms later
        /// once the message loop runs and the window is shown.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            StartVorgang = true;
            this.Text = Global.ProgrammBezeichnung + "             Version: " + Global.VersionsDatum.ToString("dd.MM.yy HH:mm");
            this.timer1.Interval = 500;
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// The timer is switched off first so that it cannot tick again while the exit is in
        /// progress.
        /// </summary>
        private void tmrBeenden_Tick(object sender, EventArgs e)
        {
            tmrBeenden.Enabled = false;
            AnwendungBeenden();
        }

        /// <summary>
        /// BeendenAusgefuehrt guards this method, so a second call returns at once and the exit is
        /// logged only once. Inside a running message loop it calls Application.Exit; otherwise it
        /// ends the process with exit code 1.
        /// </summary>
        public void AnwendungBeenden()
        // schließt die Anwendung
        {
            if (BeendenAusgefuehrt)
                return;
            BeendenAusgefuehrt = true;
            // die Anwendung schliessen
            string Programmname = Application.ExecutablePath;
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Anwendung wird beendet: " + Programmname, 0, 10);
            if (Application.MessageLoop)
            {
                // WinForms app
                Application.Exit();
            }
            else
            {
                // Console app
                System.Environment.Exit(1);
            }
        }

        /// <summary>
        /// Start-up sequence, run once. It centres the window, logs and loads the credentials. If
        /// they are incomplete it opens the settings panel; otherwise it builds the columns and
        /// logs in.
        /// </summary>
        private async void timer1_Tick(object sender, EventArgs e)
        
        {
            // Disabled first so that the interval cannot start the sequence again while it awaits
            // the login.
            timer1.Enabled = false;
            this.ZentriereFenster.CenterForm(this, false);

            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, this.Text + " gestartet.", 0, 10);
            
            ZeigeStatus.StatusAusgeben(lblStatus, Color.Green, this.Text + " gestartet.", 1, 0, 0, 0, ContentAlignment.MiddleCenter);

            EinstellungenLaden();

            // Cleared only after EinstellungenLaden has filled the text boxes, so those
            // assignments are not saved back.
            StartVorgang = false;

            // Incomplete credentials stop start-up here. The user enters them in the panel and
            // restarts, as the panel's label asks.
            if (!EinstellungenVollstaendig())
            {
                this.EinstellungenOeffnen();
                return;
            }

            // The columns must exist before VerbindungHerstellen fills rows, because
            // BefundeInDieListeEintragen writes to column index 6.
            SpaltenErstellen();

            await VerbindungHerstellen();
        }

        /// <summary>
        /// Logs in and then loads the report list. The login posts the credentials as JSON, cuts
        /// the access token out of the reply text and stores it in MeinToken. On a non-success
        /// status or an exception it reports the error and returns before any list request is made.
        /// </summary>
        public async Task VerbindungHerstellen()
        {
            // The server address comes from the application settings and replaces the field's
            // initial value.
            Adresse = Laboklin.Properties.Settings.Default.Serveradresse;

            string ProtText = "Verbindung wird hergestellt ...";
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, ProtText, 0, 10);
            
            ZeigeStatus.StatusAusgeben(lblStatus, Color.Yellow, ProtText, 1, 0, 0, 0, ContentAlignment.MiddleCenter);

            // In test mode the token path is appended to the base address; otherwise the POST goes
            // to the configured address itself.
            if(TestModus)
            {
                // Testmodus

                Adresse = Laboklin.Properties.Settings.Default.Serveradresse + "oauth/token";

                ClientID = "YOUR_CLIENT_ID";
                ClientSecret = "YOUR_CLIENT_SECRET";
                Benutzername = "TEST_USERNAME";
                Passwort = "TEST_PASSWORD";
            }

            HttpClient httpClient = new HttpClient();

            // These lines run after the test-mode block, so the user name and password that are
            // sent are always the trimmed text box contents.
            Benutzername = txtBenutzername.Text.Trim();
            Passwort = txtPasswort.Text.Trim();

            // Passwort string eingeben
            Anmeldedaten Anmeldung = new Anmeldedaten
            {
                grant_type = "password",
                client_id = ClientID,
                client_secret = ClientSecret,
                username = Benutzername,
                password = Passwort,
                scope = "*"
            };

            // Hole JSON String
            string jsonData = JsonConvert.SerializeObject(Anmeldung);
            // The body is sent as application/json in UTF-8, not as form fields.
            StringContent content = new StringContent(jsonData, Encoding.UTF8, "application/json");

            string BekommenerToken = "";

            try
            {
                ProtText = "Verbinde zu Laboklin ...";
                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, ProtText, 0, 10);
            
                ZeigeStatus.StatusAusgeben(lblStatus, Color.Yellow, ProtText, 1, 0, 0, 0, ContentAlignment.MiddleCenter);

                // Sende eigentliche Anfrage
                var response = await httpClient.PostAsync(Adresse, content);

                string ErfolgreicheAntwort = "";

                // Überprüfe ob alles funktioniert hat
                if (response.IsSuccessStatusCode)
                {
                    ErfolgreicheAntwort = await response.Content.ReadAsStringAsync();
                    ProtText = "Anmeldung bei Laboklin erfolgreich.";
                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, ProtText, 0, 10);
            
                    ZeigeStatus.StatusAusgeben(lblStatus, Color.Green, ProtText, -1, 0, 0, 0, ContentAlignment.MiddleCenter);

                    // The token is cut from the raw reply text. IndexOf finds the key, and +15
                    // skips its 12 letters plus quote, colon and quote. The end lies 3 characters
                    // before refresh_token, which drops quote, comma and quote. For
                    // {"access_token":"abc","refresh_token"... the value starts at 17 and
                    // refresh_token at 23, giving length 23-17-3 = 3, which is "abc". This needs
                    // compact JSON with access_token listed before refresh_token.
                    int TokenAnfang = ErfolgreicheAntwort.IndexOf("access_token", 0);
                    TokenAnfang += 15;

                    int TokenEnde = ErfolgreicheAntwort.IndexOf("refresh_token", TokenAnfang);

                    BekommenerToken = ErfolgreicheAntwort.Substring(TokenAnfang, TokenEnde - TokenAnfang-3);

                    MeinToken = BekommenerToken;

                }
                else
                {
                    ProtText = "Anmeldung bei Laboklin fehlgeschlagen!";
                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, ProtText, 0, 10);
                    // Logs the whole response object, whose ToString includes the status code and
                    // headers.
                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Antwort: " + response.ToString(), 0, 10);
                    
                    ZeigeStatus.StatusAusgeben(lblStatus, Color.Red, ProtText, 1, 0, 0, 0, ContentAlignment.MiddleCenter);
                    
                    // The same text is put on the clipboard and shown. The method then returns, so
                    // no list is requested without a token.
                    SchreibeTextInZwischenablage.TextInZwischenablageSchreiben(response.ToString());
                    MessageBox.Show(response.ToString(), "Response wurde in Zwischenablage kopiert.");
                    return;
                }
            }
            catch (System.Exception ex)
            {
                // Network failures and a token that cannot be cut out (Substring throws) both end
                // here and leave the grid unfilled.
                ProtText = "Ausnahme: " + ex.Message;
                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, ProtText, 0, 10);
                
                ZeigeStatus.StatusAusgeben(lblStatus, Color.Red, ProtText, 1, 0, 0, 0, ContentAlignment.MiddleCenter);

                return;
            }

            // BefundeZeigen returns false only for a non-success status of the list request. An
            // empty but successful list still counts as true.
            if(!BefundeZeigen())
            {
                ProtText = "Keine Befunde bei Laboklin vorhanden!";
                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, ProtText, 0, 10);
                
                ZeigeStatus.StatusAusgeben(lblStatus, Color.Yellow, ProtText, -1, 0, 0, 0, ContentAlignment.MiddleCenter);
            }
            else
            {
                ProtText = "Befunde bei Laboklin wurden abgerufen.";
                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, ProtText, 0, 10);
                
                ZeigeStatus.StatusAusgeben(lblStatus, Color.Green, ProtText, -1, 0, 0, 0, ContentAlignment.MiddleCenter);
            }
        }

        /// <summary>
        /// Downloads one report as JSON with the stored bearer token, shows it in txtBefund and
        /// saves it into the Befunde folder. Returns true only when the request succeeds and the
        /// file is written.
        /// </summary>
        private bool BefundAbholen(string BefundNummer,int lngPersonenID,string Besitzer)
        {
            string ProtText = "Befund " + BefundNummer + " wird abgerufen.";
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, ProtText, 0, 10);
            ZeigeStatus.StatusAusgeben(lblStatus, Color.Yellow, ProtText, -1, 0, 0, 0, ContentAlignment.MiddleCenter);
            // Pauses the UI thread for a second. The request itself also waits on .Result, so the
            // window does not respond until it completes.
            Thread.Sleep(1000);

            string BefundAdresse = Laboklin.Properties.Settings.Default.Serveradresse + "reports/" + BefundNummer + "?format=json";

            HttpClient client = new HttpClient { BaseAddress = new Uri(BefundAdresse) };
            client.DefaultRequestHeaders.Add("accept", "application/json");
            client.DefaultRequestHeaders.Add("Authorization", "Bearer " + MeinToken);

            // Jetzt wird der JSON von der Webadresse geholt
            HttpResponseMessage response = client.GetAsync(BefundAdresse).Result;
            // The body is read before the status check, so it is available for the clipboard on
            // failure.
            string ErfolgreicheAntwort = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();

            if (response.IsSuccessStatusCode)
            {
                string InhaltBefund = ErfolgreicheAntwort.ToString();
                txtBefund.Text = InhaltBefund;
                txtBefund.Refresh();

                // The name embeds the person ID in brackets, the owner text and the number. For
                // example, report 123 with person 45 ends in "[45] <owner> Befund 123.json". An ID
                // of 0 marks a report saved without a matched owner.
                string BefundDateiName = "Laboklin [" + lngPersonenID + "] " + Besitzer + " Befund " + BefundNummer + ".json";
                string PDFname = "Laboklin [" + lngPersonenID + "] " + Besitzer + " Befund " + BefundNummer + ".pdf";
                // Files go to a Befunde subfolder of the folder that OrdnerDerAnwendung returns.
                // BefundSchonGespeichert and BefundAlsPDFZeigen look in the same place.
                string Ordner = HoleEigenenOrdner.OrdnerDerAnwendung();
                Ordner += "\\Befunde";
                string DateiMitPfad = Ordner + "\\" + BefundDateiName;

                bool DateiGespeichert = SchreibeTextdatei.TextDateiSchreiben(DateiMitPfad, InhaltBefund, false, false, "");
                if(DateiGespeichert)
                {
                    ProtText = "Befund " + BefundNummer + " wurde gespeichert.";
                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, ProtText, 0, 10);
                    ZeigeStatus.StatusAusgeben(lblStatus, Color.LightGreen, ProtText, -1, 0, 0, 0, ContentAlignment.MiddleCenter);
                }
                else
                {
                    ProtText = "Befund " + BefundNummer + " konnte nicht gespeichert werden!";
                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, ProtText, 0, 10);
                    ZeigeStatus.StatusAusgeben(lblStatus, Color.Red, ProtText, -1, 0, 0, 0, ContentAlignment.MiddleCenter);

                    return false;
                }

                return true;
            }
            else
            {
                // On a failed request the response body is copied to the clipboard and nothing is
                // saved.
                SchreibeTextInZwischenablage.TextInZwischenablageSchreiben(ErfolgreicheAntwort.ToString());
                return false;
            }

        }
        /// <summary>
        /// Requests the list of all reports with the bearer token, synchronously on the UI thread
        /// after a one-second pause. On success it keeps the raw JSON in AlleBefundeOnline and
        /// rebuilds the grid from it.
        /// </summary>
        private bool BefundeZeigen()
        {
            // Abholen der Befunde
            Thread.Sleep(1000);

            string BefundAdresse = Laboklin.Properties.Settings.Default.Serveradresse + "reports";

            HttpClient client = new HttpClient { BaseAddress = new Uri(BefundAdresse) };
            client.DefaultRequestHeaders.Add("accept", "application/json");
            client.DefaultRequestHeaders.Add("Authorization", "Bearer " + MeinToken);

            // Jetzt wird der JSON von der Webadresse geholt
            HttpResponseMessage response = client.GetAsync(BefundAdresse).Result;
            string ErfolgreicheAntwort = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            Console.WriteLine(response);
            if (response.IsSuccessStatusCode)
            {
                AlleBefundeOnline = ErfolgreicheAntwort.ToString();
                BefundeInDieListeEintragen();
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// A double-click on the "..." label opens the credentials panel.
        /// </summary>
        private void lblEinstellungen_DoubleClick(object sender, EventArgs e)
        {
            EinstellungenOeffnen();
        }

        /// <summary>
        /// A right-click on the same label also opens the panel.
        /// </summary>
        private void lblEinstellungen_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                EinstellungenOeffnen();
            }
        }
        /// <summary>
        /// Moves the panel from its designer position to the top of the window and shows it over
        /// the grid. Update repaints at once, and Escape in Form1_KeyUp hides the panel again.
        /// </summary>
        public void EinstellungenOeffnen()
        {
            ObjekteAktivieren(false);
            panEinstellungen.Left = 163;
            panEinstellungen.Top = 55;
            panEinstellungen.Visible = true;
            this.Update();
        }
        public void ObjekteAktivieren(bool aktiv)
        {
        }

        /// <summary>
        /// Reloads the saved credentials into the text boxes and fields, and warns when both are
        /// empty. It accepts them only if the user name and the password each have at least 5
        /// characters. A 4-character user name, for example, returns false, and start-up opens the
        /// settings panel instead.
        /// </summary>
        private bool EinstellungenVollstaendig()
        {
            txtBenutzername.Text = Laboklin.Properties.Settings.Default.Benutzername;
            Benutzername = txtBenutzername.Text;
            txtPasswort.Text = Laboklin.Properties.Settings.Default.Passwort;
            Passwort = txtPasswort.Text;

            // Only the warning depends on both being empty; the length checks below reject the
            // empty case anyway.
            if(txtBenutzername.Text=="" && txtPasswort.Text == "")
            {
                string ProtText = "Keine Zugangsdaten zu Laboklin gespeichert, bitte eingeben!";
                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, ProtText, 0, 10);
                ZeigeStatus.StatusAusgeben(lblStatus, Color.Yellow, ProtText, 3, 0, 0, 0, ContentAlignment.MiddleCenter);
            }

            if (Benutzername.Length < 5)
            {
                return false;
            }
            else if (Passwort.Length < 5)
            {
                return false;
            }

            return true;
        }

        private void chkTestmodus_CheckedChanged(object sender, EventArgs e)
        {
            Laboklin.Properties.Settings.Default.Testmodus = true;
            Laboklin.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// KeyPreview is set on the form, so these keys arrive here even when a child control has
        /// focus. Escape hides the settings panel, and F1 starts the help address through
        /// Process.Start.
        /// </summary>
        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.panEinstellungen.Visible = false;
                ObjekteAktivieren(true);
            }

            if (e.KeyCode == Keys.F1)
            {
                Process.Start("https://www.help.example/F1/Praxis/LaborGeraetAuftrag.htm");
            }
        }
        /// <summary>
        /// Rebuilds the grid from AlleBefundeOnline without a JSON parser. It then looks up each
        /// owner in the contact database and sets the status cell (column 6) to one of the texts
        /// that dgvBefunde_CellClick acts on.
        /// </summary>
        public void BefundeInDieListeEintragen()
        {
            string BefundNummer = "";
            string BefundText = AlleBefundeOnline;

            dgvBefunde.Rows.Clear();
            ZeigeStatus.StatusAusgeben(lblStatus, Color.Yellow, "Befunde werden in die Liste eingetragen ...", -1, 0, 0, 0, ContentAlignment.MiddleCenter);

            int StartPosition = 0;
            while (true)
            {
                // ================================
                // reportNo
                // ================================
                int reportNo = BefundText.IndexOf("reportNo", StartPosition);
                if (reportNo == -1)
                    break;

                int Trennung = BefundText.IndexOf("}", reportNo);
                string Einzelbefund = BefundText.Substring(reportNo, (Trennung - reportNo) + 1);

                // Values are split on commas and read by position, so there must be at least nine
                // pieces. The fields must come in the order reportNo, receiveDate, reportDate,
                // petOwner, breed, species, reportType, uploadDate, uploadTime, with no comma
                // inside a value. Each Replace chain removes the key, every colon and every quote,
                // so "petOwner":"A B" becomes A B.
                string[] EinzelWerteDesBefundes = Einzelbefund.Split(new char[] { ',' });

                BefundNummer = EinzelWerteDesBefundes[0].Replace("reportNo", "").Replace(":", "").Replace("\"", "").Trim();
                string receiveDate = EinzelWerteDesBefundes[1].Replace("receiveDate", "").Replace(":", "").Replace("\"", "").Trim();
                string reportDate = EinzelWerteDesBefundes[2].Replace("reportDate", "").Replace(":", "").Replace("\"", "").Trim();
                string petOwner = EinzelWerteDesBefundes[3].Replace("petOwner", "").Replace(":", "").Replace("\"", "").Trim();
                string breed = EinzelWerteDesBefundes[4].Replace("breed", "").Replace(":", "").Replace("\"", "").Trim();
                string species = EinzelWerteDesBefundes[5].Replace("species", "").Replace(":", "").Replace("\"", "").Trim();
                string reportType = EinzelWerteDesBefundes[6].Replace("reportType", "").Replace(":", "").Replace("\"", "").Trim();
                string uploadDate = EinzelWerteDesBefundes[7].Replace("uploadDate", "").Replace(":", "").Replace("\"", "").Trim();
                string uploadTime = EinzelWerteDesBefundes[8].Replace("uploadTime", "").Replace(":", "").Replace("\"", "").Trim();

                // The order matches the columns made in SpaltenErstellen: number, species, owner,
                // receive date, type, report date. Breed and upload date and time are read but not
                // shown.
                string[] Zeile = { BefundNummer, species, petOwner, receiveDate, reportType, reportDate };

                // Hier wird die Liste der Befunde aufgebaut.
                dgvBefunde.Rows.Add(Zeile);

                StartPosition = Trennung + 1;
            }

            dgvBefunde.Refresh();

            ZeigeStatus.StatusAusgeben(lblStatus, Color.Yellow, "Status der Befunde ermitteln ...", -1, 0, 0, 0, ContentAlignment.MiddleCenter);
            // One Jet connection is opened and used for the owner lookup of all rows.
            if (dgvBefunde.Rows.Count > 0)
            {
                // Öffne die Datenbank
                string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Form1.Global.KontaktDBName;
                using (OleDbConnection conn = new OleDbConnection(ConnectionString))
                {
                    conn.Open();
                    
                    // Hier wird der Tierhalter in der Namensliste gesucht.
                    for (int ZeileBefund = 0; ZeileBefund < dgvBefunde.Rows.Count; ZeileBefund++)
                    {
                        string PetOwner = (string)dgvBefunde[2, ZeileBefund].Value;
                        // The owner text is split on spaces. The first part is the first name and
                        // the second, if present, the last name; further parts are ignored.
                        string[] PersonenWerte = PetOwner.Split(new char[] { ' ' });
                        string Vorname = PersonenWerte[0].Trim();
                        string Nachname = "";
                        if (PersonenWerte.Length > 1)
                        {
                            Nachname = PersonenWerte[1].Trim();
                        }
                        string Namenssuchsatz = "";
                        // With a last name longer than 2 characters, both names must appear as
                        // separate words inside the Namen field. For example, first name A and
                        // last name Bcd give the patterns "%A %" and "% Bcd%". Otherwise Namen
                        // must equal the first part exactly, because that pattern has no
                        // wildcards.
                        if (Nachname.Length > 2)
                        {
                            Namenssuchsatz = "SELECT ID FROM Namensliste WHERE Namen LIKE ? AND Namen LIKE ?";
                        }
                        else
                        {
                            Namenssuchsatz = "SELECT ID FROM Namensliste WHERE Namen LIKE ?";
                        }

                        BefundNummer = (string)dgvBefunde[0, ZeileBefund].Value;
                        short Treffer = 0;
                        int lngPersonenID = 0;
                        // OLE DB binds ? placeholders by position, so the parameters must be added
                        // in the order of the placeholders; their names are ignored.
                        using (OleDbCommand Abfrage = new OleDbCommand(Namenssuchsatz, conn))
                        {
                            if (Nachname.Length > 2)
                            {
                                Abfrage.Parameters.AddWithValue("@Vorname", "%" + Vorname + " %");
                                Abfrage.Parameters.AddWithValue("@Nachname", "% " + Nachname + "%");
                            }
                            else
                            {
                                Abfrage.Parameters.AddWithValue("@Vorname", Vorname);
                            }

                            using (OleDbDataReader reader = Abfrage.ExecuteReader())
                            {
                                // Only the first matching row is read. Treffer is therefore 0 or
                                // 1, and several matching contacts count as one hit with the first
                                // ID.
                                if (reader.Read())
                                {
                                    lngPersonenID = Convert.ToInt32(reader["ID"]);
                                    Treffer++;
                                }
                            }
                        }

                        // A matched owner leaves its ID in the status cell's Tag, which
                        // dgvBefunde_CellClick reads. Without a match, Tag stays null.
                        if (Treffer == 1)
                        {
                            // The saved state comes first. If any file for the number exists, the
                            // cell shows Heruntergeladen, and a click on it later opens or prints
                            // the report.
                            bool BefundGespeichert = BefundSchonGespeichert(BefundNummer);
                            if (BefundGespeichert)
                            {
                                dgvBefunde[6, ZeileBefund].Style.ForeColor = Color.Black;
                                dgvBefunde[6, ZeileBefund].Style.BackColor = Color.LightGreen;
                                dgvBefunde[6, ZeileBefund].Style.Font = new Font(dgvBefunde.Font, FontStyle.Underline);
                                dgvBefunde[6, ZeileBefund].Value = "Heruntergeladen";
                                dgvBefunde[6, ZeileBefund].ToolTipText = "Der Befund wurde bereits gespeichert.";
                                dgvBefunde[6, ZeileBefund].Tag = lngPersonenID;
                            }
                            else
                            {
                                dgvBefunde[6, ZeileBefund].Style.ForeColor = Color.Black;
                                dgvBefunde[6, ZeileBefund].Style.BackColor = Color.LightGreen;
                                dgvBefunde[6, ZeileBefund].Style.Font = new Font(dgvBefunde.Font, FontStyle.Underline);
                                dgvBefunde[6, ZeileBefund].ToolTipText = "Besitzer gefunden.";
                                dgvBefunde[6, ZeileBefund].Value = "Herunterladen";
                                dgvBefunde[6, ZeileBefund].Tag = lngPersonenID;
                            }
                        }
                        else
                        {
                            bool BefundGespeichert = BefundSchonGespeichert(BefundNummer);
                            if (BefundGespeichert)
                            {
                                dgvBefunde[6, ZeileBefund].Style.ForeColor = Color.Black;
                                dgvBefunde[6, ZeileBefund].Style.BackColor = Color.LightGreen;
                                dgvBefunde[6, ZeileBefund].Style.Font = new Font(dgvBefunde.Font, FontStyle.Underline);
                                dgvBefunde[6, ZeileBefund].Value = "Heruntergeladen";
                                dgvBefunde[6, ZeileBefund].ToolTipText = "Der Befund wurde bereits gespeichert.";
                            }
                            else
                            {
                                // Reports that are unmatched and unsaved get blue link-style text,
                                // and a click downloads them with person ID 0.
                                dgvBefunde[6, ZeileBefund].Value = "Herunterladen ohne Besitzer";
                                dgvBefunde[6, ZeileBefund].Style.ForeColor = Color.Blue;
                                dgvBefunde[6, ZeileBefund].Style.Font = new Font(dgvBefunde.Font, FontStyle.Underline);
                                dgvBefunde[6, ZeileBefund].ToolTipText = "Klicken um den Tierhalter zu suchen.";
                            }
                        }
                    }
                    conn.Close();
                }
                ZeigeStatus.StatusAusgeben(lblStatus, Color.LightGreen, "Aufbau der Liste ist abgeschlossen.", -1, 0, 0, 0, ContentAlignment.MiddleCenter);
            }
        }

        /// <summary>
        /// Saves the user name to the application settings on every change, except while
        /// StartVorgang is set. The new value takes effect at the next start, as the panel label
        /// says.
        /// </summary>
        private void txtBenutzername_TextChanged(object sender, EventArgs e)
        {
            if(StartVorgang)
            {
                return;
            }

            Laboklin.Properties.Settings.Default.Benutzername = txtBenutzername.Text;
            Laboklin.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Works the same way as for the user name; the password is stored in the settings as
        /// typed.
        /// </summary>
        private void txtPasswort_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang)
            {
                return;
            }

            Laboklin.Properties.Settings.Default.Passwort = txtPasswort.Text;
            Laboklin.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Runs while StartVorgang is still true, so these assignments are not written back.
        /// </summary>
        private void EinstellungenLaden()
        {
            txtBenutzername.Text = Laboklin.Properties.Settings.Default.Benutzername;
            txtPasswort.Text = Laboklin.Properties.Settings.Default.Passwort;
        }

        /// <summary>
        /// Builds the seven grid columns once and leaves a grid that already has columns as it is.
        /// Each helper call gets the column number the previous call returned, so the call order
        /// fixes the indexes used elsewhere: 0 is the number, 2 the owner, 6 the status.
        /// </summary>
        private void SpaltenErstellen()
        {
            if (dgvBefunde.Columns.Count == 0)
            {
                this.dgvBefunde.DefaultCellStyle.Font = new Font("Verdana", 11);

                this.dgvBefunde.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                this.dgvBefunde.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

                dgvBefunde.ColumnCount = 7;

                short SpaltenNummer = 0;

                DaltaLix.DataGridViewFunktionen DGVFunktionen = new DaltaLix.DataGridViewFunktionen();
                SpaltenNummer = DGVFunktionen.DataGridViewSpalteHinzufuegen(dgvBefunde, SpaltenNummer, "BefundNr", 0, DataGridViewContentAlignment.MiddleCenter, "BefundNr", true);
                SpaltenNummer = DGVFunktionen.DataGridViewSpalteHinzufuegen(dgvBefunde, SpaltenNummer, "Tierart", 100, DataGridViewContentAlignment.MiddleLeft, "Tierart", true);
                SpaltenNummer = DGVFunktionen.DataGridViewSpalteHinzufuegen(dgvBefunde, SpaltenNummer, "Tierhalter", 220, DataGridViewContentAlignment.MiddleLeft, "Tierhalter", true);
                SpaltenNummer = DGVFunktionen.DataGridViewSpalteHinzufuegen(dgvBefunde, SpaltenNummer, "Eingang", 120, DataGridViewContentAlignment.MiddleCenter, "Eingang", true);
                SpaltenNummer = DGVFunktionen.DataGridViewSpalteHinzufuegen(dgvBefunde, SpaltenNummer, "Typ", 120, DataGridViewContentAlignment.MiddleCenter, "Typ", true);
                SpaltenNummer = DGVFunktionen.DataGridViewSpalteHinzufuegen(dgvBefunde, SpaltenNummer, "Befund", 120, DataGridViewContentAlignment.MiddleCenter, "Ergebnis", true);
                SpaltenNummer = DGVFunktionen.DataGridViewSpalteHinzufuegen(dgvBefunde, SpaltenNummer, "Status", 230, DataGridViewContentAlignment.MiddleLeft, "Status", true);
            }
        }

        /// <summary>
        /// Acts on the clicked cell's text. Herunterladen ohne Besitzer downloads with person ID 0,
        /// Herunterladen downloads with the ID from the status Tag, and Heruntergeladen opens or
        /// prints. After a download the cell switches to Heruntergeladen with the ID in Tag, or to
        /// Fehler.
        /// </summary>
        private void dgvBefunde_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            string BefundNummer = (string)dgvBefunde[0, e.RowIndex].Value;
            int lngPersonenID = 0;
            // Rows without a matched owner have no Tag and are treated as person 0.
            if (dgvBefunde[6, e.RowIndex].Tag == null)
            {
                lngPersonenID = 0;
            }
            else
            {
                lngPersonenID = (int)dgvBefunde[6, e.RowIndex].Tag;
            }
            string Besitzer = (string)dgvBefunde[2, e.RowIndex].Value;
            // bClicked is read once, before any branch changes the cell. A successful download
            // therefore does not fall through into the Heruntergeladen branch during the same
            // click.
            string bClicked = (string)dgvBefunde[e.ColumnIndex, e.RowIndex].Value;

            if (bClicked == "Herunterladen ohne Besitzer")
            {
                lngPersonenID = 0;
                bool Abgeholt = BefundAbholen(BefundNummer,lngPersonenID,Besitzer);

                if (Abgeholt)
                {
                    dgvBefunde[e.ColumnIndex, e.RowIndex].Style.ForeColor = Color.Black;
                    dgvBefunde[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.LightGreen;
                    dgvBefunde[e.ColumnIndex, e.RowIndex].Style.Font = new Font(dgvBefunde.Font, FontStyle.Regular);
                    dgvBefunde[e.ColumnIndex, e.RowIndex].ToolTipText = "Befund wurde heruntergeladen.";
                    dgvBefunde[e.ColumnIndex, e.RowIndex].Value = "Heruntergeladen";
                    dgvBefunde[e.ColumnIndex, e.RowIndex].Tag = lngPersonenID;
                }
                else
                {
                    dgvBefunde[e.ColumnIndex, e.RowIndex].Style.ForeColor = Color.Red;
                    dgvBefunde[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Yellow;
                    dgvBefunde[e.ColumnIndex, e.RowIndex].Style.Font = new Font(dgvBefunde.Font, FontStyle.Underline);
                    dgvBefunde[e.ColumnIndex, e.RowIndex].ToolTipText = "Fehler beim Herunterladen.";
                    dgvBefunde[e.ColumnIndex, e.RowIndex].Value = "Fehler";
                }
            }
            if(bClicked == "Herunterladen")
            {
                bool Abgeholt = BefundAbholen(BefundNummer,lngPersonenID,Besitzer);
                
                if(Abgeholt)
                {
                    dgvBefunde[e.ColumnIndex, e.RowIndex].Style.ForeColor = Color.Black;
                    dgvBefunde[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.LightGreen;
                    dgvBefunde[e.ColumnIndex, e.RowIndex].Style.Font = new Font(dgvBefunde.Font, FontStyle.Regular);
                    dgvBefunde[e.ColumnIndex, e.RowIndex].ToolTipText = "Befund wurde heruntergeladen.";
                    dgvBefunde[e.ColumnIndex, e.RowIndex].Value = "Heruntergeladen";
                    dgvBefunde[e.ColumnIndex, e.RowIndex].Tag = lngPersonenID;
                }
                else
                {
                    dgvBefunde[e.ColumnIndex, e.RowIndex].Style.ForeColor = Color.Red;
                    dgvBefunde[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Yellow;
                    dgvBefunde[e.ColumnIndex, e.RowIndex].Style.Font = new Font(dgvBefunde.Font, FontStyle.Underline);
                    dgvBefunde[e.ColumnIndex, e.RowIndex].ToolTipText = "Fehler beim Herunterladen.";
                    dgvBefunde[e.ColumnIndex, e.RowIndex].Value = "Fehler";
                }
            }
            // Also reached for rows that were marked as saved while the list was built.
            if(bClicked== "Heruntergeladen")
            {
                BefundAlsPDFZeigen(BefundNummer,lngPersonenID,Besitzer);
            }
        }

        /// <summary>
        /// A report counts as saved when any file in the Befunde folder has the number anywhere in
        /// its name, whatever its extension or person ID.
        /// </summary>
        private bool BefundSchonGespeichert(string BefundNummer)
        {
            string OrdnerBefunde = HoleEigenenOrdner.OrdnerDerAnwendung();
            OrdnerBefunde += "\\Befunde";
            string Suchname = "*" + BefundNummer + "*";
            string[] AlleDateien = Directory.GetFiles(OrdnerBefunde, Suchname);

            if (AlleDateien.Length > 0)
                return true;

            return false;
        }

        /// <summary>
        /// First tries the PDF with the exact name built from person ID, owner and number, and
        /// opens it through DateiAusfuehren. Otherwise it reads the first file whose name contains
        /// the number, normally the saved JSON, and prints it.
        /// </summary>
        private void BefundAlsPDFZeigen(string BefundNummer, int lngPersonenID, string Besitzer)
        {
            string OrdnerBefunde = HoleEigenenOrdner.OrdnerDerAnwendung();
            OrdnerBefunde += "\\Befunde";

            // wie die ganze Datei heisst
            string PDFname = "Laboklin [" + lngPersonenID + "] " + Besitzer + " Befund " + BefundNummer + ".pdf";
            string PDFdateimitPfad = OrdnerBefunde + "\\" + PDFname;
            if(File.Exists(PDFdateimitPfad))
            {
                OeffneDatei.DateiAusfuehren(PDFdateimitPfad, "");
            }
            else
            {
                // Suche den Suchbegriff oder die Datei.
                string Suchname = "*" + BefundNummer + "*";
                string[] AlleDateien = Directory.GetFiles(OrdnerBefunde, Suchname);
                if(AlleDateien.Length>0)
                {
                    string DateiJson = AlleDateien[0].Trim();
                    
                    // The content goes into a field because the print handler receives only
                    // PrintPageEventArgs.
                    BefundInhaltZumDrucken = LeseTextDatei.TextDateiEinlesen(DateiJson,false);
                    BefundDrucken(BefundNummer,lngPersonenID,Besitzer);
                }
            }
        }

        /// <summary>
        /// Stores the person ID for printDocument1_PrintPage and starts printing; Print raises
        /// PrintPage for the page before it returns.
        /// </summary>
        private void BefundDrucken(string BefundNummer, int lngPersonenID, string Besitzer)
        {
            lngPersonenIDzumDrucken = lngPersonenID;
            printDocument1.Print();
        }

        /// <summary>
        /// Draws one page in millimetres. It prints a form frame, then either the owner's address
        /// from the contact database or the owner text from the report. Next come a header with
        /// number, type, dates and species, and one line per result object. AktuelleZeile is the
        /// vertical position in mm and grows by the value each TextDrucken call returns.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            DateTime AktuellesDatum = DateTime.Now;
            
            string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Form1.Global.KontaktDBName;
            using (OleDbConnection conn = new OleDbConnection(ConnectionString))
            {
                conn.Open();
                
                // Druck Formularrahmen
                DruckeFormularRahmen.FormularRahmenDrucken(printDocument1, e, conn, "Rechnung", 1, "oben", false);
                
                // The header text starts 55 mm down the page.
                double AktuelleZeile = 55;
                // die Kopfzeilen drucken
                DruckeText.TextDrucken(printDocument1, e, 20, AktuelleZeile, "Tierhalter:", 0, 8, false, true, 170);

                // Hole die Adresse
                if(lngPersonenIDzumDrucken>0)
                {
                    // AdresseDrucken returns the position below the address block, and that
                    // position replaces AktuelleZeile.
                    AktuelleZeile = DruckeAdresse.AdresseDrucken(printDocument1, e, conn, lngPersonenIDzumDrucken, 20, 60, 10);
                }
                else
                {
                    // Without a contact, the owner text is printed at a fixed spot, 50 mm across
                    // and 55 mm down, beside the Tierhalter label, and AktuelleZeile stays at 55.
                    string EigentuemerOhneKontakt = WertAusBefundHolen(BefundInhaltZumDrucken, "petOwner");
                    DruckeText.TextDrucken(printDocument1, e, 50, 55, EigentuemerOhneKontakt, 0, 10, false, false, 170);
                }
                
                AktuelleZeile += 20;
                //reportNo

                string reportNo = WertAusBefundHolen(BefundInhaltZumDrucken, "reportNo");
                // The number is printed without advancing, so the type lands on the same row 90 mm
                // across. Only the second call's return value moves the position down.
                DruckeText.TextDrucken(printDocument1, e, 20, AktuelleZeile, "Befund Nr. " + reportNo, 0, 9, true, false, 170);
                string reportType = WertAusBefundHolen(BefundInhaltZumDrucken, "reportType");
                AktuelleZeile += DruckeText.TextDrucken(printDocument1, e, 90, AktuelleZeile, reportType, 0, 9, true, false, 100);

                string ReceiveDate = WertAusBefundHolen(BefundInhaltZumDrucken, "receiveDate");
                DruckeText.TextDrucken(printDocument1, e, 20, AktuelleZeile, "Eingangsdatum: " + ReceiveDate, 0, 9, true, false, 170);
                string reportDate = WertAusBefundHolen(BefundInhaltZumDrucken, "reportDate");
                AktuelleZeile += DruckeText.TextDrucken(printDocument1, e, 90, AktuelleZeile, "Berichtsdatum: " + reportDate, 0, 9, true, false, 100);

                string species = WertAusBefundHolen(BefundInhaltZumDrucken, "species");
                if(species!= "")
                {
                    AktuelleZeile += DruckeText.TextDrucken(printDocument1, e, 20, AktuelleZeile, "Tierart: " + species, 0, 9, true, false, 170);
                }
                AktuelleZeile += 10;

                // The results are taken as the text between the first "[" and the last "]". The
                // length includes the closing bracket: for x[ab] the brackets are at 1 and 4, and
                // Substring(2, 3) gives ab].
                int ErsteKlammer = BefundInhaltZumDrucken.IndexOf("[");
                int LetzteKlammer = BefundInhaltZumDrucken.LastIndexOf("]");

                string BefundAlsAnker = BefundInhaltZumDrucken.Substring(ErsteKlammer+1, LetzteKlammer-ErsteKlammer );

                // JSON escapes for three special characters and for slashes are turned back into
                // literal text, because the report is not passed through a JSON parser.
                BefundAlsAnker = BefundAlsAnker.Replace("\\u00e4", "ä");
                BefundAlsAnker = BefundAlsAnker.Replace("\\u00df", "ß");
                BefundAlsAnker = BefundAlsAnker.Replace("\\u00b5", "µ");
                BefundAlsAnker = BefundAlsAnker.Replace("\\/", "/");

                // Consumes the result objects one by one. The text between the first "{" and the
                // next "}" is one result, and removing it together with its braces lets the next
                // search find the following one. The loop ends when no complete brace pair is
                // left.
                while (true)
                {
                    int ErsteAecigeKlammer = BefundAlsAnker.IndexOf("{");
                    if (ErsteAecigeKlammer == -1)
                    {
                        break;
                    }
                    int ZweiteAecigeKlammer = BefundAlsAnker.IndexOf("}", ErsteAecigeKlammer);
                    if (ZweiteAecigeKlammer == -1)
                    {
                        break;
                    }
                    string Einzelbefund = BefundAlsAnker.Substring(ErsteAecigeKlammer+1, (ZweiteAecigeKlammer - ErsteAecigeKlammer)-1);

                    // Jetzt muss die Klammer herausgetrennt werden
                    BefundAlsAnker = BefundAlsAnker.Remove(ErsteAecigeKlammer, (ZweiteAecigeKlammer - ErsteAecigeKlammer) + 1);

                    string name = WertAusBefundHolen(Einzelbefund, "name");
                    string message = WertAusBefundHolen(Einzelbefund, "message");
                    string material = WertAusBefundHolen(Einzelbefund, "material");
                    string value = WertAusBefundHolen(Einzelbefund, "value");
                    string valueUnit = WertAusBefundHolen(Einzelbefund, "valueUnit");
                    string valueNorm = WertAusBefundHolen(Einzelbefund, "valueNorm");

                    // Builds a line such as "name: value unit (Norm: range)". Each part is added
                    // only when found, so a result with only a name and a message prints "name:
                    // message".
                    string Druckzeile = name;
                    if(message!="")
                    {
                        Druckzeile += ": " + message;
                    }
                    if (material != "")
                    {
                        Druckzeile += ": " + material;
                    }
                    if (value != "")
                    {
                        Druckzeile += ": " + value;
                    }
                    if (valueUnit != "")
                    {
                        Druckzeile += " " +valueUnit;
                    }
                    if (valueNorm != "")
                    {
                        Druckzeile += " (Norm: " + valueNorm + ")";
                    }
                    // Results whose name is Vet are not printed.
                    if(name != "Vet")
                    {
                        // Die Veterinärdaten werden nicht gedruckt.
                        AktuelleZeile += DruckeText.TextDrucken(printDocument1, e, 40, AktuelleZeile, Druckzeile, 0, 9, false, false, 150);
                    }
                }

                conn.Close();
            }
        }

        /// <summary>
        /// Reads a value by text search. It takes the text from the first occurrence of Suchbegriff
        /// up to the next comma, then removes the key, all colons and all quotes, and trims. For
        /// "species":"dog", the slice is species":"dog" and the result is dog. Returns an empty
        /// string when the key is absent.
        /// </summary>
        private string WertAusBefundHolen(string Inhalt, string Suchbegriff)
        {
            int StelleGefunden = Inhalt.IndexOf(Suchbegriff);
            if (StelleGefunden == -1)
            {
                return "";
            }
            // Without a following comma, the slice ends before the last character, which for a
            // brace-stripped object is the closing quote of its last value.
            int Komma = Inhalt.IndexOf(",", StelleGefunden);
            if (Komma == -1)
            {
                Komma = Inhalt.Length - 1;
            }
            string RohDaten = Inhalt.Substring(StelleGefunden, Komma - StelleGefunden);
            string Ergebnis = RohDaten.Replace(Suchbegriff, "").Replace(":", "").Replace("\"", "").Trim();

            return Ergebnis;
        }
    }
}
