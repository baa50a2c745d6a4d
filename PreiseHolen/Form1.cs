/*
 * Fetches a price list into RichterErweitert.txt next to the program, falling back to an FTP
 * download when the web service delivers too little. The constructor only shows the window and
 * starts timer1. timer1 either runs TesteRichterZugang, when the program folder path contains
 * "\vs\", or checks the stored credentials and then starts timer2 or opens the settings panel.
 * timer2 calls RichterPreislisteHolen, which pages through the web service and, for the fallback,
 * runs backgroundWorker1 while pumping messages, so DoWork and RunWorkerCompleted finish inside
 * that call. Gesucht and HerunterladenFertig are the state shared between these steps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Diagnostics;

using AldaDor;
using CalveNix;
using DalvoVan;
using WelriVel;
using DaltaLix;
using System.Threading;

namespace PreiseHolen
{
    public partial class Form1 : Form
    {
        #region globale-Variablen
        bool AbrufenIstFertig = false;
        /// <summary>
        /// True from the constructor until timer1 has loaded the settings; while it is true,
        /// txtRichterPasswort_TextChanged ignores changes, so filling the box from the stored value
        /// does not encode and save it again.
        /// </summary>
        bool StartVorgang = false;
        /// <summary>
        /// Set by DoWork after a full download and by RunWorkerCompleted in every case, and DoWork
        /// returns at once when it is set, so the FTP download runs at most once per program run.
        /// </summary>
        bool HerunterladenFertig = false;
        DateTime DateiDatumVorher;
        /// <summary>
        /// Both values are megabytes from ConvertBytesToMegabytes; DoWork compares them to end its
        /// copy loop.
        /// </summary>
        double filesizedownloaded = 0, filesize = 0;

        string gEigenerOrdner = "";
        string gRichterBenutzername = "", gRichterPasswort = "";
        string strINIDateiname = "";
        string strInhaltRichter = "";
        /// <summary>
        /// File name shared by timer2, RichterPreislisteHolen, DoWork and RunWorkerCompleted. It is
        /// used as the remote name on the FTP server and as a relative local path, which resolves
        /// against the current working directory rather than gEigenerOrdner.
        /// </summary>
        string Gesucht;
        /// <summary>
        /// Set by RichterDateiImInternetGefunden to the first directory entry containing
        /// "RichterErweitert"; it stays "" when no entry matches.
        /// </summary>
        string strRichterPreislisteImInternet = "";

        /// <summary>
        /// EncodeString output serves both as the stored password in the settings and as the value
        /// after "Basic " in the Authorization header; DecodeString reverses the stored form.
        /// </summary>
        Codieren Verschluesselung = new Codieren();
        Dateien KopiereDatei = new Dateien();
        Dateien LoescheDatei = new Dateien();
        Protokolle Prot = new Protokolle();
        StatusZeile MeldeZeile = new StatusZeile();
        FunktionenFuerIni HoleIniWert = new FunktionenFuerIni();
        ListviewFunktionen SpalteHinzu = new ListviewFunktionen();
        #endregion

        /// <summary>
        /// Heavy work is left to timer1, whose 500 ms tick only fires once the message loop runs,
        /// so the window is shown and painted before any file or network access.
        /// </summary>
        public Form1()
        {
            StartVorgang = true;
            InitializeComponent();

            Fenster WandleStr = new Fenster();
            txtRichterPasswort.PasswordChar = '*';
            this.Text = WandleStr.KopfzeileErstellen(Global.ProgrammBezeichnung, Global.VersionsDatum);
            this.Show();
            this.Refresh();

            Ordner SucheOrdner = new Ordner();
            gEigenerOrdner = SucheOrdner.OrdnerDerAnwendung();
            // Kontakt.ini must sit in the program folder; EinstellungenVollstaendig treats a
            // missing file as incomplete settings.
            strINIDateiname = gEigenerOrdner + "\\Kontakt.ini";


            timer1.Interval = 500;
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes the tick run once only.
            timer1.Enabled = false;
            // ueberprüfen, ob die Datei im Entwicklerordner gestartet wird
            int iTes = gEigenerOrdner.IndexOf("\\vs\\");
            // A program folder path containing "\vs\" selects the test branch, which fetches pages
            // directly and skips the credential check and timer2.
            if (iTes > 0)
            {
                TesteRichterZugang();
                MeldeZeile.StatusAusgeben(lblStatus, Color.Yellow, "Richter-Zugang getestet.", 2, 0, 0);
            }
            else
            {
                MeldeZeile.StatusAusgeben(lblStatus, Color.Yellow, Global.ProgrammBezeichnung + " gestartet.", 2, 0, 0);
                bool vollständig = EinstellungenVollstaendig();
                // Cleared only after the settings are loaded, so the text box assignment in
                // EinstellungenVollstaendig does not trigger a save.
                StartVorgang = false;
                if (!vollständig)
                {
                    EinstellungenOeffnen();
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    // timer2 fires once, 3 seconds later, and starts the fetch.
                    timer2.Interval = 3000;
                    timer2.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Returns false when Kontakt.ini is missing, when no user name is found in the settings or
        /// the INI file, or when the stored password decodes to an empty string. A user name found
        /// only in the INI file is copied into the settings, so later starts read it from there.
        /// </summary>
        private bool EinstellungenVollstaendig()
        {
            Dateien findet = new Dateien();
            DateiTyp ergINI = findet.DateiExistiert(strINIDateiname);
            // The null check guards against DateiExistiert returning no result at all, which is
            // treated like a missing file.
            if (ergINI == null) return false;
            if (!ergINI.Existiert) return false;

            
            gRichterBenutzername = Properties.Settings.Default.RichterBenutzername;
            if (gRichterBenutzername == "")
            {
                gRichterBenutzername = HoleIniWert.INIStringHolen(strINIDateiname, "RichterPreisliste", "Benutzername", "");
                Properties.Settings.Default.RichterBenutzername = gRichterBenutzername;
                Properties.Settings.Default.Save();
            }
            
            if (gRichterBenutzername == "") return false;

            // Richter-Password
            gRichterPasswort = Properties.Settings.Default.RichterPasswort;
            gRichterPasswort = Verschluesselung.DecodeString(gRichterPasswort);
            // An empty decoded password shows the notice and returns false, which makes timer1
            // open the settings panel for new input.
            if (gRichterPasswort == "")
            {
                MessageBox.Show("Für die neue Anwendung wurde die Verschlüsselung des Richter-Passworts (es wird verschlüsselt auf diesem Gerät gespeichert) verbessert. Daher bitte neu eingeben.", "Richter-Passwort", MessageBoxButtons.OK);
                return false;
            }

            txtRichterBenutzername.Text = gRichterBenutzername;
            txtRichterPasswort.Text = gRichterPasswort;

            return true;
        }

        /// <summary>
        /// Stops timer2 so that a pending automatic fetch cannot start while the panel is open.
        /// </summary>
        public void EinstellungenOeffnen()
        {
            timer2.Enabled = false;
            lblEinstellungen.Visible = false;
            ObjekteAktivieren(false);

            // Places the panel 20 pixels from the form's right edge: with Width 1083 and the
            // panel's 507, Left becomes 1083 - 507 - 20 = 556.
            panEinstellungen.Left = this.Width - panEinstellungen.Width - 20;
            panEinstellungen.Top = 0;
            panEinstellungen.Visible = true;
            
            txtRichterBenutzername.Text = gRichterBenutzername;
            txtRichterPasswort.Text = gRichterPasswort;
        }

        private void ObjekteAktivieren(bool aktiv)
        {
            // nichts zum deaktivieren ...
        }

        /// <summary>
        /// Each keystroke from the fourth character on trims, encodes and saves the password. The
        /// length is checked before Trim, so " ab " passes the check and "ab" is stored.
        /// </summary>
        private void txtRichterPasswort_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang) return;
            gRichterPasswort = txtRichterPasswort.Text;
            int iLaengePasswort = gRichterPasswort.Length;
            if (iLaengePasswort < 4) return;

            // eventuelle Leerzeichen entfernen
            gRichterPasswort = gRichterPasswort.Trim();

            gRichterPasswort = Verschluesselung.EncodeString(gRichterPasswort);
            Properties.Settings.Default.RichterPasswort = gRichterPasswort;
            Properties.Settings.Default.Save();
        }

        private void lblEinstellungen_DoubleClick(object sender, EventArgs e)
        {
            // das INI-Menü mit den wichtigen Einstellungen öffnen
            EinstellungenOeffnen();
        }

        private void lblEinstellungen_MouseUp(object sender, MouseEventArgs e)
        {
            // A right click opens the panel as well as a double click.
            if (e.Button == MouseButtons.Right)
                EinstellungenOeffnen();
        }

        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape and F1 arrive here even while a text box
            // has the focus.
            if (e.KeyCode == Keys.Escape)
            {
                EinstellungenAusblenden();
            }
            if (e.KeyCode == Keys.F1)
            {
                // Opens the help page with the system's default handler for the address.
                System.Diagnostics.Process.Start("https://www.hilfeseite.example/F1/Praxis/PreiseHolen.htm");
            }
        }

        /// <summary>
        /// timer2 is not restarted here, so entered credentials take effect on the next start, when
        /// timer1 checks the settings again.
        /// </summary>
        private void EinstellungenAusblenden()
        {
            panEinstellungen.Visible = false;
            lblEinstellungen.Visible = true;
            ObjekteAktivieren(true);
        }

        /// <summary>
        /// Returns true on every path, so timer2 always continues with its date and size check.
        /// geaendert here marks that the web service gave too little text and the FTP fallback is
        /// used.
        /// </summary>
        public bool RichterPreislisteHolen(DateTime DatumDerBestehendenPreisliste)
        {
            bool geaendert = false;
            // The combined "user:password" text is encoded once and sent unchanged with every page
            // request.
            string strAnmeldeinfo = gRichterBenutzername + ":" + gRichterPasswort;
            strAnmeldeinfo = Verschluesselung.EncodeString(strAnmeldeinfo);

            MeldeZeile.StatusAusgeben(lblStatus, Color.Yellow, "Neue Preisliste wird gesucht ...", 3, 0, 0);

            // nur bis zum Limit den Ablauf fortsetzen
            string strText = "";
            // Requests up to 100 pages of 1000 articles each, with the startkeys value fixed at
            // "0000" and only the page index changing.
            for (int iSeite = 0; iSeite < 100; iSeite++)
            {
                string strStartkeys = "0000";
                string strRestparameter = "";
                strRestparameter = "&ps=1000&page=" + iSeite.ToString();
                strStartkeys = Properties.Settings.Default.RichterAdresse + "/elord/getArtikel&startkeys=" + strStartkeys + strRestparameter;

                string result = "";
                try
                {
                    // WebRequest throws on network or HTTP errors; the message goes to the status
                    // line and result stays "", which ends the loop below.
                    result = WebRequest(strStartkeys, strAnmeldeinfo);
                }
                catch (Exception ex)
                {
                    string strEx = ex.Message;
                    MeldeZeile.StatusAusgeben(lblStatus, Color.Red, strEx, 2, 0, 0);
                }
                result = result.Trim();
                int iLaenge = result.Length;
                // A trimmed page shorter than 10,000 characters is the last one: it is appended and
                // ends the list. A failed request leaves result at "", so an error also ends the
                // loop here.
                if (iLaenge < 10000)
                {
                    if (iLaenge > 0) strText = strText + result + Environment.NewLine;
                    break; // nichts mehr zu loaden
                }

                // Counts whole pages only: after page index 2 the status shows 3000 even though
                // the exact count of articles is unknown.
                int iArtikelanzahl = (iSeite + 1) * 1000;
                MeldeZeile.StatusAusgeben(lblStatus, Color.Yellow, iArtikelanzahl.ToString() + " Artikel abgeholt.", 3, 0, 0);

                strText = strText + result + Environment.NewLine;
            }
            int iLaengeGes = strText.Length;
            // Under 10,000 characters in total means no full page came through; a single short
            // page or an error both land here.
            if (iLaengeGes < 10000)
            {
                MeldeZeile.StatusAusgeben(lblStatus, Color.Yellow, "Richter-Preisliste konnte nicht bei Richter abgerufen werden!", 1, 0, 0);
                geaendert = true;
            }

            // eventuell steht im Internet eine andere Datei in dem Verzeichnis zur Verfügung,
            // dann wird diese heruntergeladen
            if (geaendert)
            {
                // Gesucht takes the listing name found on the FTP server, or "" when nothing was
                // found.
                bool dateiImInternetGefunden = RichterDateiImInternetGefunden();
                Gesucht = strRichterPreislisteImInternet;

                backgroundWorker1.WorkerReportsProgress = true;
                backgroundWorker1.WorkerSupportsCancellation = true;
                // The worker is started only when idle, and the loop pumps messages until it
                // finishes. RunWorkerCompleted is raised on the UI thread inside this loop, so it
                // can call AnwendungBeenden before this method returns.
                if (!backgroundWorker1.IsBusy)
                {
                    backgroundWorker1.RunWorkerAsync();
                    while (backgroundWorker1.IsBusy)
                    {
                        Application.DoEvents();
                    }
                }
                
            }

            
            string strZielRichter = gEigenerOrdner + "\\RichterErweitert.txt";

            DateiTyp ErgZiel = new DateiTyp();
            Dateien ZielDatei = new Dateien();
            ErgZiel = ZielDatei.DateiExistiert(strZielRichter);
            // An existing file is only logged and reported here; writing happens below.
            if (ErgZiel.Existiert)
            {
                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, strZielRichter + " existiert bereits!", 0, 10);
                MeldeZeile.StatusAusgeben(lblStatus, Color.Yellow, "Alte Preisliste wird entfernt ...", 3, 0, 0);

            }

            // After the FTP fallback the list from the internet stays; the failed web text is not written.
            if (!geaendert)
            {
                Dateien SchreibeDatei = new Dateien();
                bool geschrieben = SchreibeDatei.TextDateiSchreiben(strZielRichter, strText);
                MeldeZeile.StatusAusgeben(lblStatus, Color.Yellow, "Neue Preisliste wurde geschrieben.", 3, 0, 0);
            }

            return true;
        }

        /// <summary>
        /// The credentials arrive already encoded and are placed after "Basic " unchanged.
        /// DownloadString throws a WebException on HTTP errors, which the caller catches.
        /// </summary>
        public string WebRequest(string url, string CodierteAnmeldedaten)
        {
            WebClient client = new WebClient();
            string credentials = CodierteAnmeldedaten;
            client.Headers[HttpRequestHeader.Authorization] = "Basic " + credentials;
            string result = client.DownloadString(url);
            return result;
        }



        /// <summary>
        /// Reads two INI flags into locals, resets lvwListe to a detail view and adds its six
        /// columns. ListView.Clear removes columns as well as items, so the count check always
        /// finds zero columns and they are rebuilt each time. Returns true on every path.
        /// </summary>
        public bool RichterTabelleErweitertAbgleichen(string strRichterDateiname, bool bolImmerEinlesen = false, bool bolProblemeMelden = false)
        {
            bool geaendert = false;
            string strRabattWarnungAbschalten = HoleIniWert.INIStringHolen(strINIDateiname, "Programm", "TGDRabattWarnungAbschalten", "0");
            // Any INI value other than "0" sets the local flag.
            if (strRabattWarnungAbschalten != "0")
            {
                geaendert = true;
            }

            bool bolRichter2004NiedrigerNichtUebernehmen = false;
            int iRichter2004NiedrigerNichtUebernehmen = HoleIniWert.INIZahlHolen(strINIDateiname, "Programm", "NiedrigereRichterPreiseNiemals", 0);
            if (iRichter2004NiedrigerNichtUebernehmen != 0)
            {
                bolRichter2004NiedrigerNichtUebernehmen = true;
            }

            //Tabelle wird neu aufgebaut
            lvwListe.View = View.Details;
            lvwListe.Clear();
            if (lvwListe.Columns.Count < 3)
            {
                // ID and ProduktID get width 0, so they stay hidden in the list.
                SpalteHinzu.ListViewSpalteHinzufuegen(lvwListe, "ID", 0, HorizontalAlignment.Center);
                SpalteHinzu.ListViewSpalteHinzufuegen(lvwListe, "ProduktID", 0, HorizontalAlignment.Center);
                SpalteHinzu.ListViewSpalteHinzufuegen(lvwListe, "Bezeichnung", 50, HorizontalAlignment.Left);
                SpalteHinzu.ListViewSpalteHinzufuegen(lvwListe, "Hinweis", 30, HorizontalAlignment.Left);
                SpalteHinzu.ListViewSpalteHinzufuegen(lvwListe, "bisher", 10, HorizontalAlignment.Right);
                SpalteHinzu.ListViewSpalteHinzufuegen(lvwListe, "neu", 10, HorizontalAlignment.Right);

            }
            lvwListe.FullRowSelect = true;

            return true;
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // One-shot: the fetch runs once per start.
            timer2.Enabled = false;

            // bestehende Preisliste suchen

            string strZielRichter = gEigenerOrdner + "\\RichterErweitert.txt";

            // Stays DateTime.MinValue when no file exists, which the age check below rejects.
            DateTime dtDatumRichterAlt;
            dtDatumRichterAlt = new DateTime();
            int iDateigroesseRichterAlt = 0;
            DateiTyp ErgZiel = new DateiTyp();
            Dateien ZielDatei = new Dateien();
            ErgZiel = ZielDatei.DateiExistiert(strZielRichter);
            if (ErgZiel.Existiert)
            {
                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, strZielRichter + " existiert bereits!", 0, 10);
                dtDatumRichterAlt = ErgZiel.LetztesSchreiben;
                MeldeZeile.StatusAusgeben(lblStatus, Color.Yellow, "Alte Preisliste von " + dtDatumRichterAlt.ToString() + " gefunden.", 3, 0, 0);

            }

            Gesucht = "RichterErweitert.txt";
            // FileInfo does not throw for a missing file, and the relative name resolves against
            // the working directory.
            FileInfo info = new FileInfo(Gesucht);
            DateiDatumVorher = info.LastWriteTime;

            bool geändert = RichterPreislisteHolen(dtDatumRichterAlt);
            if (!geändert)
            {
            }
            else
            {
                // The file is read again after the fetch to get its new date and size.
                ErgZiel = ZielDatei.DateiExistiert(strZielRichter);
                if (ErgZiel.Existiert)
                {
                    dtDatumRichterAlt = ErgZiel.LetztesSchreiben;
                    iDateigroesseRichterAlt = ErgZiel.Groesse;
                }

                DateTime dtNeuAb = DateTime.Now;
                dtNeuAb = dtNeuAb.AddMonths(-2);
                // The cutoff is two calendar months back: a file written 70 days ago is rejected,
                // one written 30 days ago passes, and the table and INI values are left alone.
                if (dtDatumRichterAlt < dtNeuAb)
                {
                    MeldeZeile.StatusAusgeben(lblStatus, Color.IndianRed, "Preisliste zu alt.", 3, 0, 0);
                    MessageBox.Show("Die Richter-Datei ist älter als zwei Monate und wird daher nicht verwendet!", "Preisliste zu alt", MessageBoxButtons.OK);
                }
                else
                {

                    bool bolRichterTabelleErheben = RichterTabelleErweitertAbgleichen(strZielRichter);
                    if (bolRichterTabelleErheben)
                    {
                        FunktionenFuerIni SchreibeIni = new FunktionenFuerIni();
                        // Date and size of the accepted file are written to the RichterPreisliste
                        // section of Kontakt.ini.
                        SchreibeIni.INISpeichern(strINIDateiname, "RichterPreisliste", "LetztesDatum", dtDatumRichterAlt.ToString("dd.MM.yyyy HH:mm:ss"));
                        SchreibeIni.INISpeichern(strINIDateiname, "RichterPreisliste", "LetzteGroesse", iDateigroesseRichterAlt.ToString());
                    }
                }
            }

        }

        //Download-Teil!

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread inside RichterPreislisteHolen's DoEvents loop; setting the
            // flag makes any later DoWork call return at once.
            HerunterladenFertig = true;
            double Prozente = 100;
            progressBar1.Invoke(new Action(() => progressBar1.Value = int.Parse(Math.Truncate(Prozente).ToString())));
            MeldeZeile.StatusAusgeben(lblStatus, Color.LightGreen, "Herunterladen der Datei ist abgeschlossen.", 2, 0, 0);

            // When Gesucht is "", File.Exists returns false and only the failure message is shown.
            bool blnDateiNeuGefunden = File.Exists(Gesucht);
            if (blnDateiNeuGefunden)
            {
                //prüfen, ob die Datei eine sinnvolle Größe hat


                System.IO.FileInfo info = new System.IO.FileInfo(Gesucht);
                int ansize = (int)info.Length;
                // Files under 1000 bytes count as empty and are deleted, so no partial download is
                // kept under that name.
                if (ansize < 1000)
                {
                    MeldeZeile.StatusAusgeben(lblStatus, Color.Yellow, "Heruntergeladene Datei ist leer!", 2, 0, 0);
                    Dateien loeschen = new Dateien();
                    loeschen.DateiLoeschen(Gesucht);

                    System.Windows.Forms.Application.DoEvents();
                    MeldeZeile.StatusAusgeben(lblStatus, Color.Yellow, "Die leere Datei wurde gelöscht.", 2, 0, 0);
                }
                else
                {
                    DateTime ExistsDate = info.LastWriteTime;
                    MeldeZeile.StatusAusgeben(lblStatus, Color.Yellow, "Datum der Preisliste: " + ExistsDate.ToString(), 2, 0, 0);


                    // Datei wird richtig gesetzt
                    KopiereDatei.DateiKopieren(Gesucht, "RichterErweitert.txt", false, true, "");

                    MeldeZeile.StatusAusgeben(lblStatus, Color.Green, "Dieses Programm war erfolgreich und wird beendet.", 4, 0, 0);
                    // Reached only after a copy of at least 1000 bytes, which ends the program.
                    AnwendungBeenden();
                }
            }
            else
            {
                MeldeZeile.StatusAusgeben(lblStatus, Color.DarkRed, Gesucht + " wurde nicht geladen!", 2, 0, 0);
            }
        }
        /// <summary>
        /// Runs on a worker thread: it first asks the server for the file size, then copies the
        /// download in 1024-byte blocks into a local file named Gesucht. Any exception ends the
        /// work after a 2-second pause, and RunWorkerCompleted then judges whatever file exists
        /// locally.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            if (HerunterladenFertig)
                return;

            try
            {
                string userName = "<FTP_BENUTZER>";
                string passWord = "<FTP_PASSWORT>";
                string server = Properties.Settings.Default.FTPServer;
                string folder = "Datenquellen/Richter/";
                string remoteFileName = Gesucht;

                string requestFileDownload = "ftp://" + server + "/" + folder + remoteFileName;

                // Get File Size
                FtpWebRequest sizeRequest = (FtpWebRequest)System.Net.WebRequest.Create(new Uri(requestFileDownload));
                sizeRequest.Credentials = new NetworkCredential(userName, passWord);
                // Proxy null makes the size request bypass any configured proxy.
                sizeRequest.Proxy = null;
                sizeRequest.Method = WebRequestMethods.Ftp.GetFileSize;
                FtpWebResponse sizeResponse = (FtpWebResponse)sizeRequest.GetResponse();
                long size = sizeResponse.ContentLength;
                sizeResponse.Close();
                filesize = ConvertBytesToMegabytes(size);
                // /Get File Size

                FtpWebRequest requestFileDownloaded = (FtpWebRequest)System.Net.WebRequest.Create(requestFileDownload);
                requestFileDownloaded.Credentials = new NetworkCredential(userName, passWord);
                requestFileDownloaded.UsePassive = true;
                requestFileDownloaded.KeepAlive = true;
                requestFileDownloaded.Method = WebRequestMethods.Ftp.GetFileSize;
                requestFileDownloaded.Method = WebRequestMethods.Ftp.DownloadFile;

                FtpWebResponse response = (FtpWebResponse)requestFileDownloaded.GetResponse();
                Stream responseStream = response.GetResponseStream();

                // FileMode.Create replaces an existing local file of that name.
                FileStream fs = new FileStream(Gesucht, FileMode.Create);
                int ByteSize = 1024;
                byte[] buffer;
                buffer = new byte[ByteSize];

                // The first block is read before the loop; each pass writes the block held in the
                // buffer and then reads the next.
                var read = responseStream.Read(buffer, 0, ByteSize);
                while (filesizedownloaded < filesize)
                {

                    fs.Write(buffer, 0, read);
                    read = responseStream.Read(buffer, 0, ByteSize);

                    filesizedownloaded = ConvertBytesToMegabytes(fs.Length);
                    // The percentage is raised by 10 percent and capped at 100: 4.5 of 10 MB gives
                    // 45, then 49.5, shown as 49.
                    double Prozente = (filesizedownloaded * 100 / filesize);

                    Prozente = Prozente * 1.1;
                    if (Prozente > 100) Prozente = 100;

                    // From the worker thread the progress bar must be set through Invoke; the else
                    // branch covers a call on the UI thread.
                    if (progressBar1.InvokeRequired)
                    {
                        progressBar1.Invoke(new Action(() => progressBar1.Value = int.Parse(Math.Truncate(Prozente).ToString())));
                    }
                    else
                    {
                        progressBar1.Value = int.Parse(Math.Truncate(Prozente).ToString());
                    }
                }

                responseStream.Flush();
                responseStream.Dispose();
                responseStream.Close();

                fs.Flush();
                fs.Dispose();
                fs.Close();

                requestFileDownloaded = null;
                response = null;

                HerunterladenFertig = true;



            }
            catch
            {
                Thread.Sleep(2000);
            }

        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Divides by 1024 twice in float arithmetic: 1,572,864 bytes give 1.5.
        /// </summary>
        private static double ConvertBytesToMegabytes(long bytes)
        {
            double ret = (bytes / 1024f) / 1024f;
            return ret;
        }


        /// <summary>
        /// Lists the names in the FTP folder and stops at the first one containing
        /// "RichterErweitert", storing it in strRichterPreislisteImInternet. An empty line ends the
        /// listing; errors are shown in a message box and leave the result false.
        /// </summary>
        public bool RichterDateiImInternetGefunden()
        {
            // Sucht im FTP-Verzeichnis nach einer Datei, deren Name RichterErweitert enthält
            // wird keine gefunden, muss die Preislisteschon frisch vom Richter kommen ...
            bool gefunden = false;
            try
            {
                FtpWebRequest ftpRequestA = (FtpWebRequest)System.Net.WebRequest.Create("ftp://" + Properties.Settings.Default.FTPServer + "/Datenquellen/Richter/");

                ftpRequestA.Credentials = new NetworkCredential("<FTP_BENUTZER>", "<FTP_PASSWORT>");
                ftpRequestA.Method = WebRequestMethods.Ftp.ListDirectory;
                FtpWebResponse ftpStreamMeta = (FtpWebResponse)ftpRequestA.GetResponse();
                StreamReader SR = new StreamReader(ftpStreamMeta.GetResponseStream());
                List<string> files = new List<string>();

                //Get names from downloaded stream
                String line = SR.ReadLine();
                while (!string.IsNullOrEmpty(line))
                {
                    files.Add(line);

                    if (line.Contains("RichterErweitert"))
                    {
                        strRichterPreislisteImInternet = line;
                        MeldeZeile.StatusAusgeben(lblStatus, Color.Green, line + " gefunden.", 1, 0, 0);
                        gefunden = true;
                        break;
                    }

                    line = SR.ReadLine();
                }
                SR.Close();




            }
            catch (Exception ex)
            {

                string strEx = ex.Message;
                System.Windows.Forms.MessageBox.Show(strEx);
            }

            return gefunden;
        }

        /// <summary>
        /// Logs the program path, then uses Application.Exit while a message loop runs and
        /// Environment.Exit(1) otherwise.
        /// </summary>
        public void AnwendungBeenden()
        {
            string strKASSE_Pfad = Application.ExecutablePath;

            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Anwendung wird beendet: " + strKASSE_Pfad, 0, 10);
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
        /// Deletes the old file and then requests pages 0 to 39, each appended to the file by
        /// HoleRichterPreisliste. The returned Task is not awaited, so all 40 requests start
        /// without waiting, pages are appended as each finishes, and the final status line can
        /// appear before they are done.
        /// </summary>
        public void TesteRichterZugang()
        {
            string baseUrl = "https://r4u.richter-pharma.at";
            string mandant = "elord";
            string username = "<RICHTER_BENUTZER>";
            string password = "<RICHTER_PASSWORT>";

            string gesamt = username + ":" + password;
            string encoded = Verschluesselung.EncodeString(gesamt);

            MeldeZeile.StatusAusgeben(lblStatus, Color.Yellow, "Neue Preisliste von Richter-Pharma wird geholt ...", -1, 0, 0);

            // alte Datei löschen
            string strZielRichter = gEigenerOrdner + "\\RichterErweitert.txt";
            bool geloescht = LoescheDatei.DateiLoeschen(strZielRichter, true, Global.ProgrammKuerzel);


            int iGesamtArtikel = 0, iZweiterSchluessel = 0;

            // es werden maximal 40 Seiten zu loaden versucht ...
            for (int j = 0; j < 40; j++)
            {
                MeldeZeile.StatusAusgeben(lblStatus, Color.Yellow, "Richter-Preisliste Seite " + (j+1).ToString() + " geholt ...", 1, 0, 0);

                HoleRichterPreisliste(encoded, j);
            }


            MeldeZeile.StatusAusgeben(lblStatus, Color.GreenYellow, "Neue Preisliste von Richter-Pharma wurde geholt.", -1, 0, 0);
        }

        /// <summary>
        /// Static, so it builds the target path from Application.StartupPath instead of
        /// gEigenerOrdner. Each page is appended with two line breaks after it, and a failed
        /// download ends up in the returned Task.
        /// </summary>
        private static async Task HoleRichterPreisliste(string credentials, int intSeite)
        {
            string gEigenerOrdner = Application.StartupPath;
            string Dateiname = gEigenerOrdner + "\\RichterErweitert.txt";


            WebClient client = new WebClient();
            client.Headers[HttpRequestHeader.Authorization] = "Basic " + credentials;
            string strStartkeys = "0000";
            string strRestparameter = "";
            strRestparameter = "&ps=1000&page=" + intSeite.ToString();
            string result = await client.DownloadStringTaskAsync(Properties.Settings.Default.RichterAdresse + "/elord/getArtikel&startkeys=" + strStartkeys + strRestparameter);
            string GanzerText = result + Environment.NewLine + Environment.NewLine;
            client.Dispose();




            // Seite wird an die Datei angehängt
            Dateien SchreibeDatei = new Dateien();
            bool geschrieben = SchreibeDatei.TextDateiSchreiben(Dateiname, GanzerText, true);

        }

        /// <summary>
        /// Returns the length in bytes; FileInfo.Length throws FileNotFoundException when the file
        /// does not exist.
        /// </summary>
        private static long GetFileSize(string filePath)
        {
            FileInfo fi = new FileInfo(filePath);
            return fi.Length;
        }

    }
}
