/*
 * Sends queued e-mails, saved as MailDat_*.xml files in the SpaeterSenden subfolder of the working
 * folder, and then closes itself. The constructor sets up the window and starts timer1. Its single
 * tick counts the queued files and checks the internet connection. Only if both succeed does it
 * send the files one at a time, deleting each one after a successful send. Sending stops at the
 * first file that fails to send or cannot be deleted, and that file stays in the folder. Whatever
 * the outcome, tmrBeenden ends the application three seconds later, and the last status message
 * stays on screen until then.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElteVio;
using System.IO;
using System.Net.Mail;
using System.Net;

namespace EMailSpaeterSenden
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Fixed program identifiers, used in the constructor for the window title and for logging
        /// the program start.
        /// </summary>
        public static class Global
        {
            public static string ProgrammKuerzel = "X";
            public static string ProgrammBezeichnung = "EMail später senden";
            public static string K_Homepage = @"https://www.software-anbieter.example/F1/EMailSpaeterSenden.htm";
        }
        AldaDor.Dateien ExistiertDieDatei = new AldaDor.Dateien();
        AldaDor.Dateien HoleDieErsteDatei = new AldaDor.Dateien();
        AldaDor.Dateien LeseTextDatei = new AldaDor.Dateien();
        AldaDor.Dateien WievieleDateienImOrdner = new AldaDor.Dateien();
        DalvoVan.Fenster ErstelleKopfzeile = new DalvoVan.Fenster();
        AldaDor.Ordner ExistiertDerOrdner = new AldaDor.Ordner();
        BradaVan.Verbindung InternetOK = new BradaVan.Verbindung();
        DalvoVan.StatusZeile ZeigeStatus = new DalvoVan.StatusZeile();
        ElteVio.Texte EntschluessleText = new ElteVio.Texte();
        AldeMex.XMLRoutinen HoleXMLInhaltIrgendwo = new AldeMex.XMLRoutinen();
        DateTime VersionsZeitpunkt = new DateTime();
        int MinBreite = 600;
        int MinHoehe = 200;
        /// <summary>
        /// Path of the INI file, derived in the constructor and passed to the start logging.
        /// </summary>
        string INIDateiname = "";
        public Form1()
        {
            InitializeComponent();
            INIDateiname = Application.ExecutablePath;
            // Example: C:\Prog\EMailSpaeterSenden.exe becomes C:\Prog\EMailSpaeterSenden, and the
            // next line makes it C:\Prog\EMailSpaeterSenden.ini.
            INIDateiname = INIDateiname.Replace(".exe", "");
            INIDateiname = INIDateiname + ".ini";
            DalvoVan.Fenster Pos = new DalvoVan.Fenster();
            Pos.FensterPositionieren(this, MinBreite, MinHoehe);
            string VersionsDatei = Application.ExecutablePath;
            // The creation time of the executable file serves as the version timestamp given to
            // ProgrammstartDokumentieren.
            AldaDor.DateiTyp Datei1 = ExistiertDieDatei.DateiExistiert(VersionsDatei);
            VersionsZeitpunkt = Datei1.Erzeugt;
            this.Text = ErstelleKopfzeile.KopfzeileErstellen(Global.ProgrammBezeichnung);
            ElteVio.Programme Start = new ElteVio.Programme();
            string StartErgebnis = Start.ProgrammstartDokumentieren(Global.ProgrammKuerzel, Global.ProgrammBezeichnung, VersionsZeitpunkt, INIDateiname);
            // Timer ticks are handled by the message loop, so the mail work starts only after
            // Application.Run has shown the form.
            timer1.Enabled = true;
        }
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            DalvoVan.Fenster Pos = new DalvoVan.Fenster();
            // Stores the window position when the form closes, the counterpart to
            // FensterPositionieren in the constructor.
            Pos.FensterpositionSpeichern(this, " ");
        }
        private void tmrBeenden_Tick(object sender, EventArgs e)
        {
            // Disabled first so the shutdown runs only once.
            tmrBeenden.Enabled = false;
            AnwendungBeenden();
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled at once so the queue is processed only once per run, even though the timer
            // interval is only 200 ms.
            timer1.Enabled = false;
            // Queued mails are read from the subfolder SpaeterSenden of the working folder, where TelvoLor stores them.
            string WörterbuchPfad = Directory.GetCurrentDirectory() + "\\SpaeterSenden\\";
            // The internet check runs only when at least one queued file exists, and sending runs
            // only when both checks pass.
            bool Ok = VorbereiteteEMailsSindVorhanden(WörterbuchPfad);
            if (Ok) {  
                Ok = InternetVerbindungPruefen();
                if (Ok)
                {
                    VorbereiteteMailsSenden(WörterbuchPfad);
                }
            }
            // Armed on every path, including when nothing was found or sent, so the program always
            // ends about 3000 ms after its work.
            tmrBeenden.Interval = 3000;
            tmrBeenden.Enabled = true;
        }
        public bool VorbereiteteEMailsSindVorhanden(string Pfad)
        {
            // Must match the pattern in VorbereiteteMailsSenden, or the count would not reflect
            // the files that actually get sent.
            string Suchmuster = "MailDat_*.xml";
            int AnzahlDateien = WievieleDateienImOrdner.DateienImOrdner(Pfad, Suchmuster);
            if (AnzahlDateien > 0)
            {
                ZeigeStatus.StatusAusgeben(lblStatus, Color.YellowGreen, "Es wurden " + AnzahlDateien.ToString() + " vorbereitete E-Mails gefunden.", 1);
                return true;
            }
            else
            {
                ZeigeStatus.StatusAusgeben(lblStatus, Color.Orange, "Es wurden keine vorbereiteten E-Mails gefunden.", -1);
                return false;
            }
        }
        public bool InternetVerbindungPruefen()
        {
            // Shows a red or green status for the result and returns the same true/false value.
            bool Ok = InternetOK.InternetVerbindungOK();
            if (Ok == false)
            {
                ZeigeStatus.StatusAusgeben(lblStatus, Color.IndianRed, "Keine Internetverbindung. Es können keine E-Mails gesendet werden.", -1);
                return false;
            }
            else
            {
                ZeigeStatus.StatusAusgeben(lblStatus, Color.YellowGreen, "Internet-Verbindung vorhanden. Es können E-Mails gesendet werden.", -1);
                return true;
            }
        }
        public void AnwendungBeenden()
        {
            string Befehl = Application.ExecutablePath;
            // When a message loop is running, Application.Exit ends Application.Run in Main;
            // otherwise the process is ended directly.
            if (Application.MessageLoop)
            {
                Application.Exit();
            }
            else
            {
                Environment.Exit(1);
            }
        }
        private void VorbereiteteMailsSenden(string PfadMitDateien)
        {
            string Suchmuster = "MailDat_*.xml";
            AldaDor.DateiTyp EineDatei = new AldaDor.DateiTyp();
            do
            {
                // Each pass fetches the current first matching file instead of walking a list,
                // which works because a sent file is deleted before the next pass. Example: with
                // files A, B and C, the passes send A, B and C in turn, and a fourth pass finds no
                // file and leaves the loop.
                EineDatei = HoleDieErsteDatei.ErsteDateiHolen(PfadMitDateien, Suchmuster);
                if (EineDatei.Existiert == false) { break; }
                bool Ok = VersendeGespeicherteEMail(EineDatei.DateinameMitPfad);
                if (Ok == false)
                {
                    ZeigeStatus.StatusAusgeben(lblStatus, Color.IndianRed, "Konnte nicht versendet werden: " + EineDatei.DateinameOhnePfad, -1);
                    // Without this break, the unsent file would stay first and be fetched again on
                    // every pass. The file and all later ones remain queued.
                    break;
                }
                try
                {
                    // Deleting the sent file is what moves the loop on to the next file.
                    File.Delete(EineDatei.DateinameMitPfad);
                }
                catch
                {
                    ZeigeStatus.StatusAusgeben(lblStatus, Color.IndianRed, "Konnte die Datei nicht löschen: " + EineDatei.DateinameOhnePfad, -1);
                    break;
                }
            } while (EineDatei.DateinameMitPfad != "");
        }
        /// <summary>
        /// Builds one MailMessage from the tags of a queued file and sends it over SMTP. It returns
        /// true only after Send completes. Any exception from reading the file, building an
        /// address, converting the port or sending makes the result false.
        /// </summary>
        private bool VersendeGespeicherteEMail(string DateinameMitPfad)
        {
            try
            {
                string Inhalt = LeseTextDatei.TextDateiEinlesen(DateinameMitPfad, true);

                MailMessage MailEinzelEmpfaenger = new MailMessage();
                MailEinzelEmpfaenger.IsBodyHtml = false;
                MailEinzelEmpfaenger.BodyEncoding = System.Text.Encoding.UTF8;
                MailEinzelEmpfaenger.Subject = HoleXMLInhaltIrgendwo.TagInhaltIrgendwoHolen(Inhalt, "Betreff", false);
                MailEinzelEmpfaenger.Body = HoleXMLInhaltIrgendwo.TagInhaltIrgendwoHolen(Inhalt, "Nachricht", false);

                string MeinName = HoleXMLInhaltIrgendwo.TagInhaltIrgendwoHolen(Inhalt, "MeinName", false);
                string MeineEMail = HoleXMLInhaltIrgendwo.TagInhaltIrgendwoHolen(Inhalt, "MeineEMail", false);
                // An empty or malformed MeineEMail makes MailAddress throw, so the mail counts as
                // not sent.
                MailEinzelEmpfaenger.From = new MailAddress(MeineEMail, MeinName);
                MailEinzelEmpfaenger.Sender = MailEinzelEmpfaenger.From;  // Gleicher Absender...

                string Empfaenger = HoleXMLInhaltIrgendwo.TagInhaltIrgendwoHolen(Inhalt, "Empfaenger", false);
                // MailAddressCollection.Add also accepts several comma-separated addresses in this
                // one tag.
                MailEinzelEmpfaenger.To.Add(Empfaenger);

                SmtpClient ClientSmtpOhneRueckfrage = new SmtpClient(HoleXMLInhaltIrgendwo.TagInhaltIrgendwoHolen(Inhalt, "SMTP", false));
                string PortAlsText = HoleXMLInhaltIrgendwo.TagInhaltIrgendwoHolen(Inhalt, "Port", false);
                // An empty port defaults to 587. Non-numeric text makes Convert.ToInt32 throw, so
                // the mail counts as not sent.
                if (PortAlsText == "") { PortAlsText = "587"; }
                ClientSmtpOhneRueckfrage.Port = Convert.ToInt32(PortAlsText);

                string Text1 = HoleXMLInhaltIrgendwo.TagInhaltIrgendwoHolen(Inhalt, "Passwort", false);
                // The file holds the password encrypted. An empty result after decryption stops
                // the send before any connection is made.
                string Passwort = EntschluessleText.Entschluesseln(Text1, "<SCHLUESSEL-PLATZHALTER>");
                if (Passwort == "") { return false; }

                ClientSmtpOhneRueckfrage.Credentials = new System.Net.NetworkCredential(HoleXMLInhaltIrgendwo.TagInhaltIrgendwoHolen(Inhalt, "Benutzername", false), Passwort);

                string VerschluesseltAlsText = HoleXMLInhaltIrgendwo.TagInhaltIrgendwoHolen(Inhalt, "Verschluesseln", false);
                // SSL is on unless the tag is exactly "false". Example: "False" fails the exact
                // comparison, becomes "true", and SSL is enabled.
                if (VerschluesseltAlsText =="") { VerschluesseltAlsText = "true"; }
                if (VerschluesseltAlsText != "true" && VerschluesseltAlsText != "false") { VerschluesseltAlsText = "true"; }
                if (VerschluesseltAlsText.ToLower().Trim() == "true")
                {
                    ClientSmtpOhneRueckfrage.EnableSsl = true;
                }
                else
                {
                    ClientSmtpOhneRueckfrage.EnableSsl = false;
                }

                string Anhang1 = HoleXMLInhaltIrgendwo.TagInhaltIrgendwoHolen(Inhalt, "Anhang1", false);
                // The attachments Anhang1 to Anhang3 are file paths. A path that cannot be
                // attached only produces a status message, and the mail is still sent without it.
                if (Anhang1 != "")
                {
                    try
                    {
                        MailEinzelEmpfaenger.Attachments.Add(new Attachment(Anhang1));
                    }
                    catch
                    {
                        ZeigeStatus.StatusAusgeben(lblStatus, Color.IndianRed, "Konnte Anhang nicht hinzufügen: " + Anhang1, -1);
                    }
                }
                string Anhang2 = HoleXMLInhaltIrgendwo.TagInhaltIrgendwoHolen(Inhalt, "Anhang2", false);
                if (Anhang2 != "")
                {
                    try
                    {
                        MailEinzelEmpfaenger.Attachments.Add(new Attachment(Anhang2));
                    }
                    catch
                    {
                        ZeigeStatus.StatusAusgeben(lblStatus, Color.IndianRed, "Konnte Anhang nicht hinzufügen: " + Anhang2, -1);
                    }
                }
                string Anhang3 = HoleXMLInhaltIrgendwo.TagInhaltIrgendwoHolen(Inhalt, "Anhang3", false);
                if (Anhang3 != "")
                {
                    try
                    {
                        MailEinzelEmpfaenger.Attachments.Add(new Attachment(Anhang3));
                    }
                    catch
                    {
                        ZeigeStatus.StatusAusgeben(lblStatus, Color.IndianRed, "Konnte Anhang nicht hinzufügen: " + Anhang3, -1);
                    }
                }
                // Send blocks until the server accepts the message or throws. Only after it
                // returns is success reported.
                ClientSmtpOhneRueckfrage.Send(MailEinzelEmpfaenger);
                ZeigeStatus.StatusAusgeben(lblStatus, Color.YellowGreen, "Erfolgreich versendet an " + Empfaenger, 2);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
