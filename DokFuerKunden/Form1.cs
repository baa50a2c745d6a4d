/*
 * Lists the PDF documents in a DokFuerKunden folder under the working directory in a grid, and
 * lets the user open, print, mail, delete or archive them. During listing, entries older than 48
 * hours are moved to the Wartezeiten folder. At startup, a file path given as the first
 * command-line argument shows a panel that counts down, prints that file, then archives it and
 * closes the program. Without an argument, AuflistenTimer fires once and fills the grid through
 * DateienAuflisten and Voreinstellungen. Cell colours carry state: LightGreen marks a cell as
 * switched on, and right-click toggles it. Most refreshes go through Aktualisieren, which can
 * close the program when the folder is empty.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;

using ElteVio;
using AldaDor;
using TorreMex;
using MeldaVo;
using DalvoVan;
using BradaVan;
using DaltaLix;
using EvreTro;
using System.Data.OleDb;

namespace DokFuerKunden
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Program-wide constants, passed to the log and the e-mail storage calls and shown in the
        /// window title.
        /// </summary>
        public static class Global
        {
            public static string ProgrammBezeichnung = "Dokumente für Kunden";
            public static string ProgrammKuerzel     = "D";       //für Protokoll
            /// <summary>
            /// A relative file name, so the Jet database is looked up in the current working
            /// directory, not next to the executable.
            /// </summary>
            public static string KontaktDBName = "Kontakt.mdb";
            /// <summary>
            /// Shown in lblVersion and in the window title, and passed along when an e-mail address
            /// is stored for a person.
            /// </summary>
            public static DateTime VersionsDatum = new DateTime(2024, 3, 23, 9, 51, 29);
        }


        /// <summary>
        /// Shared logger; every entry is written with ProgrammKuerzel as the source tag.
        /// </summary>
        Protokolle Prot = new Protokolle();

        /// <summary>
        /// Both folder paths are fixed once, from the working directory at construction, so a later
        /// change of directory does not move them.
        /// </summary>
        string AktuelleDokumenteOrdner = Directory.GetCurrentDirectory() + @"\DokFuerKunden";
        string WartezeitenOrdner = Directory.GetCurrentDirectory() + @"\Wartezeiten";

        Personen IDausText = new Personen();
        Personen PersonHolen = new Personen();
        AdressenInternet MailOK = new AdressenInternet();
        Verbindung InternetOK = new Verbindung();
        Personen MailSpeichern = new Personen();
        Fenster Zentriere = new Fenster();
        Programme IstOffen = new Programme();
        Dateien LoescheDatei = new Dateien();

        /// <summary>
        /// True only while the constructor runs; txtBetreff_TextChanged checks it so that filling
        /// the text box from settings does not save straight back.
        /// </summary>
        bool StartVorgang = false;

        /// <summary>
        /// Full path of the attachment handed to the mail helper; MailErfolgreichGesendet archives
        /// this path once the helper reports success.
        /// </summary>
        string AnhangDateinameInArbeit = "";

        /// <summary>
        /// Path from the first command-line argument; empty when the program was started without
        /// one.
        /// </summary>
        string UebergebeneDatei = "";
        /// <summary>
        /// Countdown value for trmUebergebeneDateiDrucken; it is decremented once per 200 ms tick,
        /// not once per second.
        /// </summary>
        int RestSekunden = 6;

        Datenbanken HoleFeldInhalt = new Datenbanken();
        Datenbanken SpeichereFeldInhalt = new Datenbanken();

        public Form1()
        {

            // Must be set before InitializeComponent and EinstellungenEinlesen, because setting
            // txtBetreff.Text raises TextChanged.
            StartVorgang = true;

            InitializeComponent();

            // A second instance ends itself here; before Application.Run the message loop is not
            // running, so AnwendungBeenden takes the Environment.Exit path.
            bool ProgrammOffen = IstOffen.ProgrammIstSchonOffen("DokFuerKunden");
            if(ProgrammOffen)
            {
                AnwendungBeenden();
            }
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, Global.ProgrammBezeichnung + " gestartet.", 0, 10);

            lblVersion.Text = "Versionsdatum: " + Global.VersionsDatum.ToString("dd.MM.yy HH:mm");
            Text = Global.ProgrammBezeichnung + "     Version " + Global.VersionsDatum.ToString("dd.MM.yy HH:mm");

            // Columns must exist before any listing, because DateienAuflisten adds rows as
            // four-element string arrays.
            ObjekteAnpassen();
            EinstellungenEinlesen();

            string[] Args = System.Environment.GetCommandLineArgs();
            int argslen = Args.Length;
            // Args[0] is the executable itself, so a passed document is at index 1. In that case
            // the list is not loaded; the countdown panel takes over instead.
            if (argslen >= 2)
            {
                UebergebeneDatei = Args[1];
                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Übergebener Dateiname: " + UebergebeneDatei, 0, 10);
                TastenEinblenden();
            }
            else
            {
                // Listing is deferred to the timer's first tick, one second later, so the
                // constructor returns and the form can appear first.
                AuflistenTimer.Start();

            }

            Umgebung ListeHolen = new Umgebung();
   
            StartVorgang = false;

        }

        /// <summary>
        /// Loads the mail subject and body from user settings, falling back to built-in German
        /// defaults when a stored value is empty. Only the subject is saved back, via
        /// txtBetreff_TextChanged.
        /// </summary>
        public void EinstellungenEinlesen()
        {

            string Betreff = Properties.Settings.Default.Betreff;
            if(Betreff == "")
            {
                Betreff = "Dokumente aus der Tierarztpraxis";
            }
            txtBetreff.Text = Betreff;



            string Nachricht = Properties.Settings.Default.Nachricht;
            if(Nachricht == "")
            {
                string NachrichtNeu = "Die Dokumente befinden sich im Anhang." + Environment.NewLine
                                    + Environment.NewLine
                                    + "Freundliche Grüße" + Environment.NewLine
                                    + "Ihr Tierarzt";
                txtNachricht.Text = NachrichtNeu;
            }
            else
            {
                txtNachricht.Text = Nachricht;
            }
        }

        /// <summary>
        /// One-shot: the timer disables itself before listing, so a slow listing cannot overlap the
        /// next tick.
        /// </summary>
        private void AuflistenTimer_Tick(object sender, EventArgs e)
        {
            AuflistenTimer.Enabled = false;
            DateienAuflisten();
            Voreinstellungen();
        }

        /// <summary>
        /// Sets the initial colours from the E-Mail column. A row without an address gets a green
        /// Drucken cell. A row with an address gets a green E-Mail cell and an OrangeRed Drucken
        /// cell. cmdFertig later prints only rows whose Drucken cell is green.
        /// </summary>
        private void Voreinstellungen()
        {

            int AnzahlZeilen = dataGridView1.Rows.Count;
            for (int i = 0; i < AnzahlZeilen; i++)
            {

                // Value.ToString throws on a null cell; the rows built by DateienAuflisten always
                // hold strings.
                string EMail = dataGridView1[2, i].Value.ToString();
                EMail = EMail.Trim();
                if (EMail.Length == 0)
                {
                    dataGridView1[1, i].Style.BackColor = Color.LightGreen;
                }
                else
                {
                    dataGridView1[2, i].Style.BackColor = Color.LightGreen;
                    dataGridView1[1, i].Style.BackColor = Color.OrangeRed;

                }
            }
        }

        /// <summary>
        /// Recomputes the internet status label and whether cmdArchivieren is enabled, based on all
        /// rows and on which rows have their file-name cell selected.
        /// </summary>
        private void TastenSchalten()
        {

            short Selektiert = 0;
            cmdFertig.Enabled = false;

            bool InternetNoetig = false;
            int AnzahlZeilen = dataGridView1.Rows.Count;
            for (int i = 0; i < AnzahlZeilen; i++)
            {

                // Convert.ToString: Mono raises SelectionChanged while adding a row, before its values are set.
                string EMail = Convert.ToString(dataGridView1[2, i].Value);
                EMail = EMail.Trim();
                string Wartezeiten = Convert.ToString(dataGridView1[3, i].Value);
                Wartezeiten = Wartezeiten.Trim();

                if (EMail.Length > 4 || Wartezeiten.Length == 9)
                {
                    InternetNoetig = true;
                }

                bool Markiert = dataGridView1[0, i].Selected;
                if (Markiert) Selektiert++;
            }

            if(InternetNoetig)
            { 

                // Only called when some row needs it, so lists without addresses skip the
                // connection test.
                bool HatInternet = InternetOK.InternetVerbindungOK();
                if (HatInternet)
                {
                    lblStatusInternet.Text = "Internet vorhanden";
                    lblStatusInternet.BackColor = Color.LightGreen;
                }
                else
                {
                    lblStatusInternet.Text = "Internet nicht vorhanden";
                    lblStatusInternet.BackColor = Color.OrangeRed;

                    // Returning here leaves cmdArchivieren in whatever state it had, so selection
                    // changes do not enable it while internet is needed but missing.
                    return;

                }

            }
            else
            {
                lblStatusInternet.Text = "Kein Internet notwendig";
                lblStatusInternet.BackColor = Color.White;

            }

            // Only cells of column 0 count as selected, so selecting only the other columns of a
            // row keeps archiving disabled.
            if (Selektiert > 0)
            {
                cmdArchivieren.Enabled = true;
            }
            else
            {
                cmdArchivieren.Enabled = false;
            }

        }

        /// <summary>
        /// Rebuilds the grid from the *.PDF files in AktuelleDokumenteOrdner. Files older than 48
        /// hours are moved to WartezeitenOrdner or deleted, and the rest become rows. With an empty
        /// folder and the flag set, it shows a message and ends the program.
        /// </summary>
        private void DateienAuflisten(bool ProgrammBeendenWennListeLeer = false)
        {
            dataGridView1.Rows.Clear();

            Dateien InArchiv = new Dateien();
            Dateien DateiGefunden = new Dateien();
            Dateien NameExtrahieren = new Dateien();

            // Counts first via DateienImOrdner; an empty folder leaves the grid cleared, and
            // TastenSchalten is not called.
            int AnzahlDateien = DateiGefunden.DateienImOrdner(AktuelleDokumenteOrdner, "*.PDF");
            if(AnzahlDateien > 0)
            {
                DirectoryInfo di = new DirectoryInfo(AktuelleDokumenteOrdner);

                var fileEntries = Directory.EnumerateFiles(AktuelleDokumenteOrdner, "*.PDF");
                int Anzahl = 0;
                foreach (string fileName in fileEntries)
                {
                    Anzahl++;

                    string DateinameMitPfad = fileName.ToString();
                    string DateinameOhnePfad = NameExtrahieren.DateinamenExtrahieren(DateinameMitPfad);

                    // The person ID is read from the file name and used to fill the E-Mail column
                    // with what NameHolen returns for argument 34.
                    int PersonenID = IDausText.PersonenIDausTextHolen(DateinameOhnePfad);

                    string OrgName = PersonHolen.NameHolen(PersonenID, 34);

                    string Internet = "";

                    // File names must carry two-digit fields at fixed offsets: year, month and day
                    // at 12, 14 and 16, and hour, minute and second at 19, 21 and 23. A shorter
                    // name or a non-digit there makes Substring or int.Parse throw. The year is
                    // taken as 2000 plus the two digits, so "07" becomes 2007.
                    string DatumDatei = DateinameOhnePfad.Substring(12, 2);
                    int Jahr = int.Parse(DatumDatei) + 2000;
                    string Monat = DateinameOhnePfad.Substring(14, 2);
                    int monat = int.Parse(Monat);
                    string Tag = DateinameOhnePfad.Substring(16, 2);
                    int tag = int.Parse(Tag);

                    string Stunde = DateinameOhnePfad.Substring(19, 2);
                    int stunde = int.Parse(Stunde);
                    string Minute = DateinameOhnePfad.Substring(21, 2);
                    int minute = int.Parse(Minute);
                    string Sekunde = DateinameOhnePfad.Substring(23, 2);
                    int sekunde = int.Parse(Sekunde);

                    DateTime lastModified = new DateTime(Jahr, monat, tag, stunde, minute, sekunde);
                    // The age comes from the time in the file name, not from the file system.
                    // Example: a name stamped 49 hours ago is archived, and one stamped 47 hours
                    // ago is listed.
                    if ((DateTime.Now - lastModified).TotalHours > 48)
                    {
                        //nach Archiv
                        string ArchivierteDatei = WartezeitenOrdner + @"\" + DateinameOhnePfad;


                        bool ExistiertSchonImArchiv = File.Exists(ArchivierteDatei);

                        // When a file of the same name already sits in the Wartezeiten folder, the
                        // current copy is deleted instead of moved.
                        if (ExistiertSchonImArchiv)
                        {
                            bool Geloescht = LoescheDatei.DateiLoeschen(DateinameMitPfad);
                        }
                        else
                        {
                            bool Erfolg = InArchiv.DateiVerschieben(Global.ProgrammKuerzel, DateinameMitPfad, ArchivierteDatei, 10);

                        }
                    }
                    else
                    { 
                        // Column order must match ObjekteAnpassen: Datei, Drucken, EMail,
                        // Postfach. The Drucken and Postfach cells start empty.
                        string[] Sachen = { DateinameOhnePfad, "", OrgName, Internet };
                        dataGridView1.Rows.Add(Sachen);
                    }
                }

                // Runs after all rows are added, so the internet check and button state see the
                // complete list.
                TastenSchalten();

            }
            else
            {
                if (ProgrammBeendenWennListeLeer)
                {
                    // The pauses before and after the message block the UI thread.
                    System.Threading.Thread.Sleep(1000);
                    StatusZeigen("Alle Aufträge erledigt, Programm wird geschlossen.", Color.LightGreen);
                    System.Threading.Thread.Sleep(1000);
                    AnwendungBeenden();
                }
            }
        }

        /// <summary>
        /// Fixes the window size and, only on the first call (no columns yet), defines the four
        /// grid columns at indexes 0 to 3 that the rest of the form addresses by number.
        /// </summary>
        public void ObjekteAnpassen()
        {

            Width = 1100;
            Height = 500;

            if (dataGridView1.Columns.Count == 0)
            { 
                dataGridView1.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 10F);

                dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                dataGridView1.ColumnCount = 4;

                DataGridViewFunktionen Neu = new DataGridViewFunktionen();
                Neu.DataGridViewSpalteHinzufuegen(dataGridView1, 0, "Datei", 500, DataGridViewContentAlignment.MiddleLeft, "Datei", true);
                Neu.DataGridViewSpalteHinzufuegen(dataGridView1, 1, "Drucken", 100, DataGridViewContentAlignment.MiddleCenter, "Drucken", true);
                Neu.DataGridViewSpalteHinzufuegen(dataGridView1, 2, "EMail", 300, DataGridViewContentAlignment.MiddleLeft, "E-Mail", false);
                Neu.DataGridViewSpalteHinzufuegen(dataGridView1, 3, "Postfach", 100, DataGridViewContentAlignment.MiddleCenter, "Postfach", true);

            }
        }

        /// <summary>
        /// Double-click on a header cell (row -1) of the E-Mail column only shows a hint. A
        /// double-click on a data cell acts by column: 0 opens the file, 1 prints and archives it,
        /// and 2 mails it to the address in that row.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int Spalte = e.ColumnIndex;
            int Zeile = e.RowIndex;

            if (Zeile == -1 && Spalte == 2)
            {
                //alles an E-Mail versenden
                StatusZeigen("Doppelklick auf Spalte E-Mail = alles versenden.", Color.White);
            }
            else if (Zeile >= 0)
            {
                string Dateiname = dataGridView1[0, Zeile].Value.ToString();
                string Pfad = AktuelleDokumenteOrdner + @"\" + Dateiname;

                if (Spalte == 0)
                {
                    // Opens the PDF with the shell's default handler for its file type.
                    Process.Start(Pfad);
                }
                else if (Spalte == 1)
                {
                    //Datei drucken
                    bool DruckenClickOK = PDFDokumentDrucken(Pfad);
                    if(DruckenClickOK)
                    {
                        // After a print has been started, the file is archived and the list
                        // reloaded with exit-if-empty. DokumentInsArchiv only moves names
                        // beginning "Wartezeiten_".
                        DokumentInsArchiv(Pfad);
                        Aktualisieren(true);
                    }
                }
                else if (Spalte == 2)
                {
                    //Datei-EMail senden
                    string Adresse = dataGridView1[2, Zeile].Value.ToString();
                    bool VersandClickOK = EinzelnesDokumentVersenden(Pfad, Adresse);
                    if (VersandClickOK == false) return;

                    // Starts polling every 200 ms for the helper's success marker. The file is
                    // archived only when that marker appears.
                    tmrWartenAufEMail.Enabled = true;
                }

            }
        }

        private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Right-click on a data cell toggles its colour between LightGreen and OrangeRed. It also
        /// calls WartezeitenSendenEinstellungSchalten with the document type taken from the name
        /// and the output kind taken from the column. Cells of any other colour are left alone.
        /// </summary>
        private void dataGridView1_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            string Typ = "";

            int Spalte = e.ColumnIndex;

            if (Spalte < 0 || e.RowIndex < 0)
            {
            }
            else
            {
                int Zeile = e.RowIndex;

                if (e.Button == MouseButtons.Right)
                {
                    string Dateiname = dataGridView1[0, Zeile].Value.ToString();
                    string DokumentTyp = TypAusDateinamenHolen(Dateiname);
                    int DatenID = IDausText.PersonenIDausTextHolen(Dateiname);

                    // Only columns 1 and 2 get an output kind; for columns 0 and 3 Typ stays
                    // empty, so the database call changes nothing.
                    switch (Spalte)
                    {
                        case 2:
                            Typ = "EMail";
                            break;
                        case 1:
                            Typ = "DruckA4";
                            break;
                    }

                    // The current colour decides the direction: green means on, so a click
                    // switches off; OrangeRed switches on.
                    if (dataGridView1[Spalte, Zeile].Style.BackColor == Color.LightGreen)
                    {

                        bool EinstellungErfolgreich = WartezeitenSendenEinstellungSchalten(DatenID, DokumentTyp, Typ, false);

                        dataGridView1[Spalte, Zeile].Style.BackColor = Color.OrangeRed;

                    }
                    else if (dataGridView1[Spalte, Zeile].Style.BackColor == Color.OrangeRed)
                    {
                        bool EinstellungErfolgreich = WartezeitenSendenEinstellungSchalten(DatenID, DokumentTyp, Typ, true);

                        dataGridView1[Spalte, Zeile].Style.BackColor = Color.LightGreen;

                    }
                    else
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Reads the WZperEMail flag of the person from the Namensliste table in the Jet database.
        /// When the output kind is "EMail" and the flag differs from EinSchalten, it writes the new
        /// value over the same open connection. Nothing happens when the database file is missing.
        /// </summary>
        bool WartezeitenSendenEinstellungSchalten(int PersonenID, string DokumentTyp, string AusgabeArt, bool EinSchalten)
        {

            //prüfen, ob Einstellungs-DB vorhanden ist
            bool EinstellungsDBExistiert = File.Exists(Global.KontaktDBName);
            if(EinstellungsDBExistiert == false) { return false; }

            //A) Einstellung lesen
            string EinstellungsConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.KontaktDBName;

            // PersonenID is an int, so the concatenated value can only be digits.
            string EinstellungLesenSQL = "SELECT Betriebsnummer, Namen, WZimmerDrucken, WZperEMail FROM Namensliste WHERE ID = " + PersonenID.ToString();

            using (OleDbConnection connection = new OleDbConnection(EinstellungsConnectionString))
            {
                
                bool TreffergefundenInNF = false;
                bool Einstellung = false;
                bool ValueUpdaten = false;

                connection.Open();
                using (OleDbCommand command = new OleDbCommand(EinstellungLesenSQL, connection))
                {
                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Index 3 is WZperEMail in the select list. If several rows matched,
                            // the last one read wins.
                            Einstellung = HoleFeldInhalt.FeldLesenBoolean(reader, 3);

                            TreffergefundenInNF = true;

                        }
                    }
                }

                
                if (TreffergefundenInNF)
                {
                    //Änderung erforderlich?
                    switch (AusgabeArt)
                    {
                        case "EMail":
                            if (Einstellung != EinSchalten)
                            {
                                ValueUpdaten = true;
                            }
                            break;
                    }


                }

                if (ValueUpdaten)
                {
                    //Feldinhalt des Textfeldes muss an die DB übergeben werden
                    bool FeldInhalt = false;

                    // Writes the negation of the stored flag. Since a write only happens when the
                    // stored flag differs from EinSchalten, this equals EinSchalten: stored false
                    // with EinSchalten true writes true.
                    if (Einstellung == false)
                    {
                        FeldInhalt = true;
                    }
                    else
                    {
                        FeldInhalt = false;
                    }



                    // The reader and command are already disposed here, but the connection is
                    // still open, as the save call expects.
                    bool ok = SpeichereFeldInhalt.FeldSpeichernBoolean(connection, "Namensliste", PersonenID, "WZperEMail", FeldInhalt);

                    if (ok == false)
                    {
                        Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Die Änderung konnte nicht gespeichert werden!", 0, 10);
                        MessageBox.Show("Die Änderung konnte nicht gespeichert werden!", "Fehler");
                    }
                }

                connection.Close();

            }

            return false; 
        }

        /// <summary>
        /// Hands one attachment and one recipient to the external mail helper, using the subject
        /// and body from the settings panel. It checks first that TelvoLor.exe exists in the
        /// working directory and that internet is available. Returns true once the hand-over
        /// succeeds, before the mail is actually sent.
        /// </summary>
        private bool EinzelnesDokumentVersenden(string Dateiname, string Adresse)
        {
            bool TelvoLorVorhanden = File.Exists("TelvoLor.exe");
            if (!TelvoLorVorhanden)
            {
                StatusZeigen("Programm zum Senden von Mails nicht gefunden!", Color.OrangeRed);
                return false;
            }

            bool HatInternet = InternetOK.InternetVerbindungOK();
            if (HatInternet)
            {
                lblStatusInternet.Text = "Internet vorhanden";
                lblStatusInternet.BackColor = Color.LightGreen;
            }
            else
            {
                lblStatusInternet.Text = "Internet nicht vorhanden";
                lblStatusInternet.BackColor = Color.OrangeRed;
                return false;
            }

            string Falschteile = "";
            EMailsVersenden VersandAnValroroMail = new EMailsVersenden();
            string[] Empfaenger = { Adresse };
            string[] AnhangPfade = { Dateiname };

            // Set before the hand-over so the poll timer knows which file to archive, and cleared
            // again when the hand-over fails.
            AnhangDateinameInArbeit = Dateiname;

            bool erfolg = VersandAnValroroMail.AnValroroMailUebergeben(Empfaenger, 1, AnhangPfade, 1, txtBetreff.Text, txtNachricht.Text, true, true, false, false);
            if (erfolg == false)
            {
                StatusZeigen(Falschteile, Color.OrangeRed);
                AnhangDateinameInArbeit = "";
                return false;
            }
            else
            {
                StatusZeigen("Nachricht an Mailprogramm übergeben", Color.LightGreen);
                return true;
            }

        }

        /// <summary>
        /// Prints a PDF by starting the reader executable with /p /s /h and the quoted path. It
        /// tries the 32-bit Reader install path first, then the full Acrobat path. It returns false
        /// only when neither executable exists; true means the process was started, not that
        /// printing finished.
        /// </summary>
        private bool PDFDokumentDrucken(String Dateiname)
        {

            string PDFReposname = @"C:\Program Files (x86)\Adobe\Acrobat Reader DC\Reader\AcroRd32.exe";

            bool AdobeReaderX86DCOK = File.Exists(PDFReposname);
            if (AdobeReaderX86DCOK)
            {
                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Der Adobe Reader ist vorhanden.", 0, 10);
                StatusZeigen("Der Adobe Reader ist vorhanden.", Color.WhiteSmoke);

            }
            else
            {
                PDFReposname = @"C:\Program Files\Adobe\Acrobat DC\Acrobat\Acrobat.exe";
                bool NormalDCOK = File.Exists(PDFReposname);
                if (NormalDCOK)
                {
                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Der Adobe Reader ist vorhanden.", 0, 10);
                    StatusZeigen("Der Adobe Reader ist vorhanden.", Color.WhiteSmoke);
                }
                else
                {
                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Der Adobe Reader wurde nicht gefunden!", 0, 10);
                    StatusZeigen("Der Adobe Reader wurde nicht gefunden!", Color.OrangeRed);
                    return false;
                }
            }

            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Process zum Drucken von " + Dateiname + " wird gestartet.", 0, 10);
            Process DruckeArbeit = new Process();

            DruckeArbeit.StartInfo.FileName = PDFReposname;

            DruckeArbeit.StartInfo.Verb = "printto";

            // The path is wrapped in quotes so folder names with spaces reach the reader as one
            // argument.
            DruckeArbeit.StartInfo.Arguments = @"/p /s /h " + "\"" + Dateiname + "\"";


            DruckeArbeit.StartInfo.CreateNoWindow = true;
            DruckeArbeit.StartInfo.RedirectStandardOutput = true;
            DruckeArbeit.StartInfo.UseShellExecute = false;




            DruckeArbeit.Start();

            // Blocks the UI thread for one second after starting the print process.
            Thread.Sleep(1000);
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Process Startvorgang abgeschlossen.", 4, 10);

            return true;


        }
        /// <summary>
        /// Prints every row whose Drucken cell is LightGreen, as set by Voreinstellungen or by
        /// right-click. Nothing is archived and the list is not reloaded.
        /// </summary>
        private void cmdFertig_Click(object sender, EventArgs e)
        {
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Taste Fertig geklickt.", 0, 10);
            int AnzahlZeilen = dataGridView1.Rows.Count;
            for (int i = 0; i < AnzahlZeilen; i++)
            {
                if (dataGridView1[1, i].Style.BackColor == Color.LightGreen)
                {
                    string Dateiname = dataGridView1[0, i].Value.ToString();
                    string Pfad = AktuelleDokumenteOrdner + @"\" + Dateiname;

                    PDFDokumentDrucken(Pfad);

                }

            }

        }

        /// <summary>
        /// Disables its own button while reloading, so repeated clicks cannot start a second
        /// listing in the meantime.
        /// </summary>
        private void cmdAktualisieren_Click(object sender, EventArgs e)
        {
            cmdAktualisieren.Enabled = false;
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Liste wird mit Klick aktualisiert.", 0, 10);

            Aktualisieren();
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Liste wurde mit Klick aktualisiert.", 0, 10);
            cmdAktualisieren.Enabled = true;
        }

        /// <summary>
        /// The single refresh path: list the files, then recolour. With the flag true, an empty
        /// folder ends the program.
        /// </summary>
        private void Aktualisieren(bool ProgrammBeendenWennListeLeer = false)
        {
            cmdAktualisieren.Enabled = false;
            DateienAuflisten(ProgrammBeendenWennListeLeer);
            Voreinstellungen();
            cmdAktualisieren.Enabled = true;
        }

        /// <summary>
        /// Colours the edited cell by the save result. Since ZelleInhaltSpeichern stores only the
        /// E-Mail column, an edit anywhere else returns false and turns the cell OrangeRed.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            bool GanzGespeichert = ZelleInhaltSpeichern(e.RowIndex, e.ColumnIndex);

            int Zeile = e.RowIndex;
            int Spalte = e.ColumnIndex;

            if (GanzGespeichert)
                dataGridView1[Spalte, Zeile].Style.BackColor = Color.LightGreen;
            else
                dataGridView1[Spalte, Zeile].Style.BackColor = Color.OrangeRed;
        }

        /// <summary>
        /// Validates the address typed into the E-Mail column and stores it for the person whose ID
        /// is read from the row's file name. An invalid address returns false without storing
        /// anything.
        /// </summary>
        private bool ZelleInhaltSpeichern(int Zeile, int Spalte)
        {
            bool GanzGespeichert = false;

            if (Spalte == 2)
            {
                //nur ändern, wenn es in der E-Mail-Spalte war
                string Dateiname = dataGridView1[0, Zeile].Value.ToString();
                int PersonenID = IDausText.PersonenIDausTextHolen(Dateiname);
                // OrgName is looked up but not passed on; only the ID and the typed address are
                // stored.
                string OrgName = PersonHolen.NameHolen(PersonenID, 34);

                string EMailAdresse = dataGridView1[2, Zeile].Value.ToString();

                bool AdresseOk = MailOK.MailAdresseOK(EMailAdresse);
                if (AdresseOk == false)
                {
                    return false;
                }
                else
                {
                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "E-Mail-Adresse gespeichert", 0, 10);

                    GanzGespeichert = MailSpeichern.EMailZurPersonSpeichern(Global.ProgrammKuerzel, Global.ProgrammBezeichnung, Global.VersionsDatum, PersonenID, EMailAdresse);
                }
            }

            return GanzGespeichert;


        }

        /// <summary>
        /// Single place that writes the bottom status line; the colour signals success
        /// (LightGreen), neutral (White or WhiteSmoke) or error (OrangeRed).
        /// </summary>
        private void StatusZeigen(string Text, System.Drawing.Color Farbe)
        {
            lblStatus.Text = Text;
            lblStatus.BackColor = Farbe;
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        /// <summary>
        /// The settings panel opens on a double-click or a right-click on the small "..." label.
        /// </summary>
        private void lblEinstellungen_DoubleClick(object sender, EventArgs e)
        {
            EinstellungenOeffnen();
        }

        private void lblEinstellungen_MouseUp(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Right)
            {
                EinstellungenOeffnen();
            }


        }

        /// <summary>
        /// Disables the grid and the list buttons while the settings panel is shown;
        /// EinstellungenRahmenSchliessen enables them again.
        /// </summary>
        private void EinstellungenOeffnen()
        {
            ObjekteAktivieren(false);


            Fenster Zentriere = new Fenster();
            Zentriere.EinstellungenImFensterEinblenden(this, frmEinstellungen);

        }

        private void ObjekteAktivieren(bool aktiv)
        {
            dataGridView1.Enabled = aktiv;
            cmdAktualisieren.Enabled = aktiv;
            cmdArchivieren.Enabled = aktiv;
        }

        /// <summary>
        /// KeyPreview is set on the form, so these keys arrive here whichever control has focus.
        /// Escape closes the settings panel first; otherwise it hides the passed-file panel, but
        /// only while cmdAbbrechen is enabled.
        /// </summary>
        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Process.Start("https://hilfe.example/F1/DokumenteFuerKunden.htm");
            }
            if (e.KeyCode == Keys.Escape)
            {

                if (frmEinstellungen.Visible)
                {
                    EinstellungenRahmenSchliessen();
                }
                else if (panTasten.Visible)
                {
                    if (cmdAbbrechen.Enabled)
                    {
                        TastenAusblenden();
                    }
                }
                else
                {
                }

            }

        }

        private void EinstellungenRahmenSchliessen()
        {
            frmEinstellungen.Visible = false;
            ObjekteAktivieren(true);
        }

        /// <summary>
        /// Sends a test message with Lizenzinhaber.txt from the working directory to a fixed
        /// address, using the current subject and body. The settings panel is closed first.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            EinstellungenRahmenSchliessen();

            button1.Enabled = false;

            EMailsVersenden EinKurzerVersand = new EMailsVersenden();
            string[] Empfaenger = { "testpostfach@mail.example" };
            string[] Dokumente = { "Lizenzinhaber.txt" };


            bool erfolg = EinKurzerVersand.AnValroroMailUebergeben(Empfaenger, 1, Dokumente, 1, txtBetreff.Text, txtNachricht.Text, true, false, false, false);
            if (erfolg == false)
            {
                MessageBox.Show("Die Testnachricht konnte nicht an das Mailprogramm übergeben werden!");
            }


            button1.Enabled = true;
        }

        /// <summary>
        /// Saves the subject to user settings on every change, so each keystroke is persisted.
        /// </summary>
        private void txtBetreff_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang) return;

            Properties.Settings.Default.Betreff = txtBetreff.Text;
            Properties.Settings.Default.Save();

        }

        /// <summary>
        /// Stops all four timers first, so no tick runs while the program shuts down. Inside a
        /// running message loop it uses Application.Exit; otherwise it ends the process with exit
        /// code 1.
        /// </summary>
        public void AnwendungBeenden()
        {
            AuflistenTimer.Enabled = false;
            tmrDokumentInsArchiv.Enabled = false;
            tmrWartenAufEMail.Enabled = false;
            trmUebergebeneDateiDrucken.Enabled = false;

            string Programmname = System.Windows.Forms.Application.ExecutablePath;

            Protokolle Arbeit = new Protokolle();
            bool Geloescht = Arbeit.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Anwendung wird beendet: " + Programmname, 0, 10);

            if (System.Windows.Forms.Application.MessageLoop)
            {
                // WinForms app
                System.Windows.Forms.Application.Exit();
            }
            else
            {
                // Console app
                System.Environment.Exit(1);
            }

        } 

        private void dataGridView1_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
        }

        /// <summary>
        /// Deletes the row's file after a Yes/No confirmation and reloads the list. The reload does
        /// not close the program when the list becomes empty.
        /// </summary>
        private void dataGridView1_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int Zeile = e.RowIndex;
            string Temp1 = dataGridView1[0, Zeile].Value.ToString();

            string Ziel = AktuelleDokumenteOrdner + @"\" + Temp1;

            DialogResult answer = MessageBox.Show("Diese Datei entfernen?", "Datei löschen", MessageBoxButtons.YesNo);
            if (answer == DialogResult.Yes)
            {
                Dateien Arbeit = new Dateien();

                bool Geloescht = Arbeit.DateiLoeschen(Ziel);
                if (Geloescht)
                {
                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Liste wird nach Löschen aktualisiert.", 0, 10);
                    Aktualisieren();
                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Liste wurde nach Löschen aktualisiert.", 0, 10);
                }
            }
        }

        /// <summary>
        /// Polls for the marker file the mail helper writes after sending. The timer is off during
        /// the check and is re-enabled until the file appears, so polling has no time limit.
        /// </summary>
        private void tmrWartenAufEMail_Tick(object sender, EventArgs e)
        {
            tmrWartenAufEMail.Enabled = false;

            bool ExistiertGesendet = File.Exists("ValroroMailGesendet.txt");
            if (ExistiertGesendet)
            {
                MailErfolgreichGesendet();
            }
            else tmrWartenAufEMail.Enabled = true;
        }

        /// <summary>
        /// Removes the marker so the next send does not see a stale success, then archives the file
        /// recorded in AnhangDateinameInArbeit.
        /// </summary>
        private void MailErfolgreichGesendet()
        {

            Dateien Arbeit = new Dateien();

            string TextdateiGesendet = "ValroroMailGesendet.txt";
            bool Geloescht = Arbeit.DateiLoeschen(TextdateiGesendet);
            TextdateiGesendet = "ValroroMailGesendet.txt";
            Geloescht = Arbeit.DateiLoeschen(TextdateiGesendet);


            DokumentInsArchiv(AnhangDateinameInArbeit);

        }

        /// <summary>
        /// Moves a document whose name starts with "Wartezeiten_" into the Wartezeiten folder,
        /// creating that folder if needed, and reloads the list on success. Any other name only
        /// produces an error status.
        /// </summary>
        private void DokumentInsArchiv(string DateinameMitPfad)
        {
            Dateien Arbeit = new Dateien();
            string ZielOrdner = "";
            string AktuellesVerzeichnis = Directory.GetCurrentDirectory();


            string AlterDateiname = Arbeit.DateinamenExtrahieren(DateinameMitPfad);

            if (AlterDateiname.StartsWith("Wartezeiten_"))
            {
                ZielOrdner = AktuellesVerzeichnis + "\\Wartezeiten";

                Ordner Vorhanden = new Ordner();
                bool OrdnerExistiert = Vorhanden.OrdnerExistiert(ZielOrdner);
                if (!OrdnerExistiert)
                {
                    Ordner NeuAnlegen = new Ordner();
                    // A failed folder creation is only shown in the status line; the move below is
                    // still attempted.
                    bool ZielOrdnerAngelegt = NeuAnlegen.OrdnerAnlegen(ZielOrdner);
                    if (ZielOrdnerAngelegt == false)
                    {
                        StatusZeigen("Der Ordner " + ZielOrdner + " konnte nicht angelegt werden!", Color.OrangeRed);
                    }
                }


                string AlteDatei = DateinameMitPfad;
                string NeueDatei = ZielOrdner + @"\" + AlterDateiname;

                Dateien Verschieben = new Dateien();

                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Dokument wird ins Archiv verschoben:", 0, 10);
                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Quelle: " + AlteDatei, 4, 10);
                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Ziel  : " + NeueDatei, 4, 10);

                bool VerschiebenOK = Verschieben.DateiVerschieben(Global.ProgrammKuerzel, DateinameMitPfad, NeueDatei, 10);
                if (VerschiebenOK)
                {
                    StatusZeigen("Wartezeiten-Dokument versendet und archiviert", Color.LightGreen);

                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Liste wird nach Versenden aktualisiert.", 0, 10);
                    // The reload uses no exit-if-empty, so callers such as
                    // MarkierteZeilenArchivieren or tmrDokumentInsArchiv_Tick run their own final
                    // listing.
                    Aktualisieren();
                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Liste wurde nach Versenden aktualisiert.", 0, 10);
                }
                else
                {
                    StatusZeigen("Wartezeiten-Dokument konnte nicht archiviert werden!", Color.OrangeRed);
                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Fehler! Konnte nicht verschoben werden!!!", 4, 10);

                }


            }
            else
            {
                StatusZeigen("Unbekanntes Dokument für Archiv: " + AlterDateiname, Color.OrangeRed);
            }
        }

        private void lblStatus_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Countdown for a passed file. Each 200 ms tick decrements RestSekunden and relabels
        /// cmdDrucken; from 6 it reaches 0 after six ticks, about 1.2 s, and the file is printed.
        /// The timer is turned off during the tick and back on only while counting continues.
        /// </summary>
        private void trmUebergebeneDateiDrucken_Tick(object sender, EventArgs e)
        {
            RestSekunden--;
            cmdDrucken.Text = "Drucken in " + RestSekunden.ToString() + " Sekunden";
            // Refresh forces the new label to be painted right away.
            cmdDrucken.Refresh();

            trmUebergebeneDateiDrucken.Enabled = false;

            bool ExistiertAnhang = File.Exists(UebergebeneDatei);
            if (ExistiertAnhang)
            {
                if (RestSekunden == 0)
                {
                    cmdDrucken.Enabled = false;

                    bool KlappteAlles = PDFDokumentDrucken(UebergebeneDatei);
                    if (KlappteAlles)
                    {
                        // The archive timer was already started in TastenEinblenden; on success
                        // archiving stays scheduled.
                        tmrDokumentInsArchiv.Enabled = true;
                    }
                    else
                    {
                        MessageBox.Show("Das Dokument konnte nicht gedruckt werden, weil wahrscheinlich der Adobe Reader nicht installiert ist.");

                        DialogResult Antwort3 = MessageBox.Show("Soll die Seite zum Herunterladen des Adobe-Reader-Installationsprogramms geöffnet werden?", "Adobe Reader installieren", MessageBoxButtons.YesNo);
                        if (Antwort3 == DialogResult.Yes)
                        {
                            MessageBox.Show("Achtung: Installieren Sie den Adobe Reader von der Seite, die sich jetzt öffnet, aber stellen Sie ihn NICHT als Standard-App zum Öffnen von PDF-Dokumenten ein.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            Process.Start("https://get.adobe.com/de/reader/");
                        }
                    }
                }
                else
                {
                    trmUebergebeneDateiDrucken.Enabled = true;
                }
            }
            else
            {
                // If the passed path does not exist, the countdown stops and the normal folder
                // listing starts instead.
                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "trmUebergebeneDateiDrucken_Tick: Datei existiert nicht: " + UebergebeneDatei, 0, 10);
                AuflistenTimer.Enabled = true;
            }


        }

        private void cmdDrucken_Click(object sender, EventArgs e)
        {
        }

        private void cmdMail_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stops both passed-file timers, so the countdown neither prints nor archives, then falls
        /// back to the normal list.
        /// </summary>
        private void cmdAbbrechen_Click(object sender, EventArgs e)
        {
            trmUebergebeneDateiDrucken.Enabled = false;
            tmrDokumentInsArchiv.Enabled = false;
            TastenAusblenden();
        }

        private void TastenEinblenden()
        {
            // Centres the panel using the outer window size, borders and title bar included.
            panTasten.Left = (this.Size.Width - panTasten.Width) / 2;
            panTasten.Top = (this.Size.Height - panTasten.Height) / 2;
            panTasten.Visible = true;
            lblUebergebeneDatei.Text = UebergebeneDatei;
            // Once the panel is shown, the countdown prints the passed file; tmrDokumentInsArchiv
            // fires after 10 seconds, archives it and closes the program.
            trmUebergebeneDateiDrucken.Enabled = true;
            tmrDokumentInsArchiv.Enabled = true;
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Tasten eingeblendet für UebergebeneDatei " + UebergebeneDatei, 0, 10);
        }

        /// <summary>
        /// Hides the passed-file panel and loads the folder list with exit-if-empty off, so the
        /// program stays open even when no files are waiting.
        /// </summary>
        private void TastenAusblenden()
        {
            panTasten.Visible = false;
            lblUebergebeneDatei.Text = "";

            cmdAktualisieren.Enabled = false;
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Liste wird automatisch aktualisiert.", 0, 10);

            Aktualisieren(false);

            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Liste wurde automatisch aktualisiert.", 0, 10);
            cmdAktualisieren.Enabled = true;
        }
        /// <summary>
        /// Disabled while it runs, so a second click cannot archive the same rows twice.
        /// </summary>
        private void cmdArchivieren_Click(object sender, EventArgs e)
        {
            cmdArchivieren.Enabled = false;

            MarkierteZeilenArchivieren();

            cmdArchivieren.Enabled = true;
        }

        private void MarkierteZeilenArchivieren()
        {
            this.Cursor = Cursors.WaitCursor;

            //alles was selektiert ist (erst merken: DokumentInsArchiv baut die Liste neu auf)
            var Markierte = new System.Collections.Generic.List<string>();
            int AnzahlZeilen = dataGridView1.Rows.Count;
            // Walks from the last row to the first, so files are archived bottom-up.
            for (int i = AnzahlZeilen - 1; i >= 0; i--)
            {

                bool Markiert = dataGridView1[0, i].Selected;
                if (Markiert)
                {
                    string Dateiname = dataGridView1[0, i].Value.ToString();
                    string Pfad = AktuelleDokumenteOrdner + @"\" + Dateiname;

                    Markierte.Add(Pfad);
                }
            }
            foreach (string Pfad in Markierte) DokumentInsArchiv(Pfad);

            // Reloads with exit-if-empty, so archiving the last waiting file closes the program.
            Aktualisieren(true);

            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Returns "Wartezeiten" or "Quittung" when the file name starts with that word (IndexOf
        /// returns 0), otherwise an empty string. "Wartezeiten" is tested first.
        /// </summary>
        private string TypAusDateinamenHolen(string Dateiname)
        {

            int Stelle = Dateiname.IndexOf("Wartezeiten");
            if (Stelle == 0)
            {
                //gefunden
                return "Wartezeiten";
            }
            else
            {
                int Stelle2 = Dateiname.IndexOf("Quittung");
                if (Stelle2 == 0)
                {
                    //gefunden
                    return "Quittung";
                }

            }

            return "";
        }

        /// <summary>
        /// Runs on every selection change, so an internet test may run each time while any row has
        /// an address.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            TastenSchalten();
        }

        /// <summary>
        /// One-shot, ten seconds after the passed-file panel appears: archives the passed file,
        /// lists the folder with exit-if-empty, waits three seconds and ends the program in any
        /// case.
        /// </summary>
        private void tmrDokumentInsArchiv_Tick(object sender, EventArgs e)
        {
            tmrDokumentInsArchiv.Enabled = false;

            DokumentInsArchiv(UebergebeneDatei);
            DateienAuflisten(true);
            Thread.Sleep(3000);
            AnwendungBeenden();

        }
    }
}
