/*
 * Searches a contact table named Namensliste from free text typed into txtSuchText and lists the
 * hits in lvwListe with the columns ID, Name, Adresse, Telefon and EMail, from which an e-mail can
 * be started, a notes program launched or a value copied. The constructor restores the connection
 * choices from Properties.Settings while StartVorgang is true, so the change handlers skip their
 * saving until loading is finished. A search goes cmdSucheStarten_Click → SucheAusfuehren, which
 * either hands the text to a remote mailbox and polls for the answer with tmrPostfachAntwort, or
 * builds a parameterised query for an Access file or SQL Server and fills the list itself. Every
 * later edit in the settings panel is saved back to Properties.Settings or the INI file right
 * away.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Net.Mail;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Diagnostics;

using DalvoVan;    //für die Funktion EinstellungenImFensterEinblenden
using ElteVio;
using BradaVan;   //für das Laden der FTP-Einstellungen für das Versenden von Postfach-Anforderungen
using DaltaLix;     //für die Spaltenbreitenberechnung
using AldaDor;

namespace PersonenSuchen
{
    /// <summary>
    /// The form holds all state itself; the list's column order (ID 0, Name 1, Adresse 2, Telefon
    /// 3, EMail 4) is relied on by every handler that reads SubItems[3] or SubItems[4].
    /// </summary>
    public class Form1 : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSuchText;
        private System.Windows.Forms.Button cmdSucheStarten;
        private System.Windows.Forms.ListView lvwListe;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblEinstellungen;
        /// <summary>
        /// Settings panel; it starts hidden, is shown through EinstellungenOeffnen and hidden again
        /// with Escape in Form1_KeyUp.
        /// </summary>
        private System.Windows.Forms.Panel frmEinstellungen;
        private System.Windows.Forms.TextBox txtDatenbank;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkSQLServer;
        private System.Windows.Forms.TextBox txtSQLServer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkAccess;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSQLPasswort;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtSQLBenutzer;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkIntegrierteSicherheit;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.Button cmdEmail;
        private System.Windows.Forms.Button cmdNotizen;
        private System.Windows.Forms.TextBox txtPostfach;
        private System.Windows.Forms.CheckBox chkPostfachVerwenden;
        /// <summary>
        /// Polls the mailbox for an answer after a request was uploaded; it switches itself off on
        /// each tick and on again only while no answer has arrived.
        /// </summary>
        private System.Windows.Forms.Timer tmrPostfachAntwort;
        private System.Windows.Forms.Label lblMeldungen;
        /// <summary>
        /// Delays the existence check of the typed database path until typing has paused for two
        /// seconds.
        /// </summary>
        private System.Windows.Forms.Timer tmrDatenbankEingabe;
        /// <summary>
        /// In-place edit box placed over the list by EingabeZeileEinblenden; while it is visible,
        /// Escape hides it before anything else.
        /// </summary>
        private System.Windows.Forms.TextBox txtEingabe;
        private System.Windows.Forms.ToolStripMenuItem MenuKopiereMailAdresse;
        private System.Windows.Forms.ToolStripMenuItem MenuKopiereTelefon;
        private System.Windows.Forms.Button cmdEingabeLoeschen;
        private System.Windows.Forms.ToolStripMenuItem eMailSchreibenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem notizSchreibenToolStripMenuItem;
        private System.Windows.Forms.CheckBox chkNachFunktionsaufrufSchliessen;

        /// <summary>
        /// Helper objects from the referenced namespaces, created once with the form and reused by
        /// the handlers; some pairs share a type but are kept under separate names for separate
        /// calls.
        /// </summary>
        private AldaDor.Dateien ExistiertDieDatei = new AldaDor.Dateien();
        private AldaDor.Dateien neueDatei = new AldaDor.Dateien();
        private DalvoVan.Eingabezeilen SetzeFokus = new DalvoVan.Eingabezeilen();
        private DalvoVan.Fenster Zentriere = new DalvoVan.Fenster();
        private ElteVio.FunktionenFuerIni HoleIniString = new ElteVio.FunktionenFuerIni();
        private ElteVio.FunktionenFuerIni SpeichereINI = new ElteVio.FunktionenFuerIni();
        private DaltaLix.ListviewFunktionen SpalteHinzu = new DaltaLix.ListviewFunktionen();
        private AldaDor.Ordner MeinOrdner = new AldaDor.Ordner();
        private AldaDor.Protokolle Prot = new AldaDor.Protokolle();
        private DalvoVan.StatusZeile GebeMeldungAus = new DalvoVan.StatusZeile();
        private ElteVio.Umgebung IstProgRechner = new ElteVio.Umgebung();
        private DalvoVan.UmgebungFensterNotwendig SchreibeInZwischenablage = new DalvoVan.UmgebungFensterNotwendig();
        private BradaVan.Verbindung ErreichePostfach = new BradaVan.Verbindung();
        private ElteVio.ZahlenUmwandeln WandleEinsInTrue = new ElteVio.ZahlenUmwandeln();

        /// <summary>
        /// True only while the constructor fills the controls, so TextChanged and CheckedChanged
        /// handlers return at once instead of writing the just-loaded values back or starting
        /// timers.
        /// </summary>
        private bool StartVorgang = false;
        /// <summary>
        /// Creation time of the running executable file, used as the version stamp in the title and
        /// in lblVersion.
        /// </summary>
        private DateTime VersionsZeitpunkt = new DateTime();
        /// <summary>
        /// Passed to FensterPositionieren in Form1_Load; Form1_Resize compares against
        /// Global.MinBreite instead of this field.
        /// </summary>
        private int MinBreite = 1000;
        private int MinHoehe = 500;
        /// <summary>
        /// Built in the constructor from the executable path with ".exe" removed and ".ini" added,
        /// e.g. a program PersonenSuchen.exe gives PersonenSuchen.ini in the same folder; Replace
        /// removes every ".exe" in the path, not only the ending.
        /// </summary>
        private string INIDateiname = "";
        /// <summary>
        /// Access file path set by SucheAusfuehren before an Access query and handed to the notes
        /// program as second argument; it stays empty until an Access search has run.
        /// </summary>
        private string KontaktDBName = "";
        /// <summary>
        /// Container for the timers, tooltip and context menu, and for the hide timers created by
        /// StatusAusgabe, so they are disposed with the form in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// StartVorgang must be set before InitializeComponent and every control assignment below,
        /// and cleared only at the very end, otherwise the handlers would save half-loaded values.
        /// </summary>
        public Form1()
        {
            StartVorgang = true;
            InitializeComponent();
            this.Size = new System.Drawing.Size(946, 407);
            Zentriere.CenterForm(this, false);

            // Probes the INI candidates in turn; each later check runs only while nothing was
            // found so far, and if none exists an empty Kontakt.ini is created in the working
            // directory.
            string INI = "Kontakt.ini";
            bool INIVorhanden = File.Exists(INI);
            if (INIVorhanden == true)
            {
                INIVorhanden = true;
            }

            if (INIVorhanden == false)
            {
                INI = "c:\\Valroro\\xKontakt.ini";
                INIVorhanden = File.Exists(INI);
            }

            if (INIVorhanden == false)
            {
                INI = "Kontakt.ini";
                INIVorhanden = File.Exists(INI);
            }

            if (INIVorhanden == false)
            {
                neueDatei.TextDateiAnlegen("Kontakt.ini");
            }

            // die zuletzt gewählten Einstellungen nachladen
            if (Properties.Settings.Default.SQLServerVerwenden == true)  {chkSQLServer.Checked = true;}
            // Boxes are only ever switched on here, never off, since they start unchecked; because
            // the CheckedChanged handlers return during start-up, the mutual exclusion of Access
            // and SQL Server is not applied, so both can come up checked if both settings are
            // true.
            if (Properties.Settings.Default.AccessVerwenden == true) {chkAccess.Checked = true;}
            txtSQLServer.Text = Properties.Settings.Default.SQLServerAdresse;
            if (Properties.Settings.Default.IntegrierteSicherheit == true) {chkIntegrierteSicherheit.Checked = true;}
            txtSQLBenutzer.Text = Properties.Settings.Default.SQLBenutzer;
            txtSQLPasswort.Text = Properties.Settings.Default.SQLPasswort;            
            txtDatenbank.Text = Properties.Settings.Default.Datenbank;
            if (Properties.Settings.Default.PostfachVerwenden == true) {chkPostfachVerwenden.Checked = true;}
            txtPostfach.Text = Properties.Settings.Default.Postfach;

            // Runs the mailbox existence check against the configured server at start-up, whether
            // or not the mailbox option is checked.
            PostfachHintergrundFaerben();

            // Each active source is appended to the window title, e.g. "Personen suchen" followed
            // by "SQLServer: " and the server address.
            if (chkSQLServer.Checked == true)
            {
                this.Text = this.Text + "               SQLServer: " + txtSQLServer.Text;
            }

            if (chkAccess.Checked == true)
            {
                this.Text = this.Text + "               Datenbank: " + txtDatenbank.Text;
            }

            if (chkPostfachVerwenden.Checked == true)
            {
                this.Text = this.Text + "               Postfach: " + txtPostfach.Text;
            }

            // The version stamp is the creation time of the executable file as reported by
            // DateiExistiert, formatted as two-digit day, month and year plus hours and minutes.
            string Programm = System.Windows.Forms.Application.ExecutablePath;
            AldaDor.DateiTyp Ausgabe = ExistiertDieDatei.DateiExistiert(Programm);
            VersionsZeitpunkt = Ausgabe.Erzeugt;
            lblVersion.Text = "Versionsdatum: " + VersionsZeitpunkt.ToString("dd.MM.yy HH:mm");
            this.Text = this.Text + "          Versionsdatum: " + VersionsZeitpunkt.ToString("dd.MM.yy HH:mm");


            // zusätzlich die INI-Datei ermitteln, diese muss auch in den Einstellungen verändert werden
            INIDateiname = System.Windows.Forms.Application.ExecutablePath;
            // Turns the executable path into the INI path described at the INIDateiname field.
            INIDateiname = INIDateiname.Replace(".exe", "");
            INIDateiname += ".ini";
            Programme Prog = new Programme();
            // A non-empty return value is a message from ProgrammstartDokumentieren, which is then
            // shown in red on lblMeldungen.
            string Rueckgabe = Prog.ProgrammstartDokumentieren(Global.ProgrammKuerzel, Global.ProgrammBezeichnung, VersionsZeitpunkt, INIDateiname);
            
            if (Rueckgabe != "")
            {
                // hier wurde bereits eine Meldung im Vorher-Log gespeichert
                GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.Red, Rueckgabe, 5, 0, 0, 0, ContentAlignment.MiddleCenter, false);
            }

            // Auto-detection for a first start: with no source chosen and no path set, a
            // Kontakt.mdb in the current directory is selected; the settings are written directly
            // because chkAccess's handler does not save while StartVorgang is true.
            if (chkAccess.Checked == false && chkSQLServer.Checked == false)
            {
                if (txtDatenbank.Text == "")
                {
                    string AktuellesVerzeichnis = Directory.GetCurrentDirectory();
                    string KontaktMDB = Path.Combine(AktuellesVerzeichnis, "Kontakt.mdb");
                    bool MDBVorhanden = File.Exists(KontaktMDB);

                    if (MDBVorhanden == true)
                    {
                        txtDatenbank.Text = KontaktMDB;
                        chkAccess.Checked = true;
                        Properties.Settings.Default.Datenbank = KontaktMDB;
                        Properties.Settings.Default.AccessVerwenden = true;
                        Properties.Settings.Default.Save();
                    }
                }
            }

            SituationAnpassen();
            // NachFunktionsaufrufSchliessen
            string NachFunktionsaufrufSchliessen = HoleIniString.INIStringHolen(INIDateiname, "Funktionen", "NachFunktionsaufrufSchliessen", "0");
            NachFunktionsaufrufSchliessen = NachFunktionsaufrufSchliessen.Trim();
            if (NachFunktionsaufrufSchliessen == "1") {chkNachFunktionsaufrufSchliessen.Checked = true;}



            // From here on every control change is saved by its handler.
            this.StartVorgang = false;
            
        }



        /// <summary>
        /// Runs when the search box gets the focus, so typing replaces the previous search text.
        /// </summary>
        private void txtSuchText_Enter(object sender, System.EventArgs e)
        {
            // den Text im Eingabefeld markieren
            SetzeFokus.TextzeileInvertieren(txtSuchText);
        }

        /// <summary>
        /// Runs after the constructor has set a fixed size and centred the form; the helper then
        /// positions it using the 1000×500 minimum from the fields.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            DalvoVan.Fenster FensterMax = new DalvoVan.Fenster();
            FensterMax.FensterPositionieren(this, MinBreite, MinHoehe);
        }


        /// <summary>
        /// Any edit throws away the current hits and disables Notes and E-Mail, since they would no
        /// longer match the text; the search button appears only from three characters, e.g. "Mei"
        /// shows it and "Me" hides it.
        /// </summary>
        private void txtSuchText_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang == true)
            {
                return;
            }

            lvwListe.Clear();
            cmdNotizen.Enabled = false;
            cmdEmail.Enabled = false;

            if (txtSuchText.TextLength < 3)
            {
                cmdSucheStarten.Enabled = false;
                cmdSucheStarten.Visible = false;
            }
            else
            {
                cmdSucheStarten.Enabled = true;
                cmdSucheStarten.Visible = true;
            }

            // The clear button is enabled as soon as the text holds anything other than spaces.
            if (txtSuchText.Text.Trim() == "")
            {
                cmdEingabeLoeschen.Enabled = false;
            }
            else
            {
                cmdEingabeLoeschen.Enabled = true;
            }


        }

        /// <summary>
        /// Disables the main controls first so the list cannot be used while the panel is shown;
        /// Escape in Form1_KeyUp reverses both.
        /// </summary>
        private void EinstellungenOeffnen()
        {
            ObjekteAktivieren(false);
            DalvoVan.Fenster Einstellungen = new DalvoVan.Fenster();
            Einstellungen.EinstellungenImFensterEinblenden(this, frmEinstellungen);
        }

        /// <summary>
        /// Switches the search box, search button, clear button, settings label and list together;
        /// cmdEmail and cmdNotizen are left untouched and follow the list selection instead.
        /// </summary>
        private void ObjekteAktivieren(bool aktiv)
        {
            cmdEingabeLoeschen.Enabled = aktiv;
            cmdSucheStarten.Enabled = aktiv;
            lblEinstellungen.Enabled = aktiv;
            lvwListe.Enabled = aktiv;
            txtSuchText.Enabled = aktiv;
        }

        /// <summary>
        /// The search runs synchronously on the UI thread; the finally restores cursor and controls
        /// even when SucheAusfuehren rethrows an Access error, and moves the focus to the list only
        /// when there are hits.
        /// </summary>
        private async void cmdSucheStarten_Click(object sender, EventArgs e)
        {
            ObjekteAktivieren(false);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                SucheAusfuehren();
            }
            finally
            {
                this.Cursor = Cursors.Default;
                ObjekteAktivieren(true);
                if (lvwListe.Items.Count > 0)
                {
                    lvwListe.Focus();
                }
            }
        }

        private string SQLParameter(List<string> Parameterwerte, string Wert)
        {
            Parameterwerte.Add(Wert);
            return "@p" + (Parameterwerte.Count - 1).ToString();
        }

        /// <summary>
        /// ListView.Clear removes the columns as well as the items, so the five columns are added
        /// anew on each call, with the same shares 25/35/20/20 that Form1_Resize uses and 0 for ID.
        /// </summary>
        private void ListeVorbereiten()
        {
            lvwListe.View = System.Windows.Forms.View.Details;
            lvwListe.Clear();
            if (lvwListe.Columns.Count < 3)
            {
                SpalteHinzu.ListViewSpalteHinzufuegen(lvwListe, "ID", 0, System.Windows.Forms.HorizontalAlignment.Center);
                SpalteHinzu.ListViewSpalteHinzufuegen(lvwListe, "Name", 25, System.Windows.Forms.HorizontalAlignment.Left);
                SpalteHinzu.ListViewSpalteHinzufuegen(lvwListe, "Adresse", 35, System.Windows.Forms.HorizontalAlignment.Left);
                SpalteHinzu.ListViewSpalteHinzufuegen(lvwListe, "Telefon", 20, System.Windows.Forms.HorizontalAlignment.Left);
                SpalteHinzu.ListViewSpalteHinzufuegen(lvwListe, "EMail", 20, System.Windows.Forms.HorizontalAlignment.Left);
            }

            lvwListe.FullRowSelect = true;
        }

        /// <summary>
        /// Chooses the data path (mailbox, Access or SQL Server), builds one of four queries from
        /// the search text and fills lvwListe; each query selects ID, Namen, Adresse, EMail,
        /// Telefon in that order.
        /// </summary>
        private void SucheAusfuehren()
        {           
            string ConnectionString, SQLAbfrage; 
            bool SQLServerEinstellungen, DatenbankEinstellungen;
            int trennstelle;
            List<string> Parameterwerte = new List<string>();

            // The mailbox path takes precedence: if the mailbox exists, the request is uploaded,
            // the poll timer started and the method returns without any database query; if the
            // mailbox does not exist, the search falls through to the database settings.
            if (chkPostfachVerwenden.Checked == true)
            {
                // prüfen , ob das Postfach tatsächlich existiert
                bool PostfachVorhanden = ErreichePostfach.PostfachExistiert(txtPostfach.Text, "", false, 0, false, Properties.Settings.Default.PostfachServer);
                if (PostfachVorhanden == true)
                {
                    // die Suchanforderung im Postfach legen

                    bool Vorgang = SchickeSucheInsPostfach();

                    if (Vorgang == true)
                    {
                        // Anforderung mit dem Timer wieder aus dem Postfach holen
                        tmrPostfachAntwort.Interval = 5000;
                        tmrPostfachAntwort.Enabled = true;

                        StatusAusgabe("Warte auf Antwort im Postfach", 5);
                    }

                    return;
                }
            }

            ConnectionString = "";
            SQLAbfrage = "";
            SQLServerEinstellungen = false;
            DatenbankEinstellungen = false;
            // SQL Server wins when checked; otherwise Access is used only for a path longer than
            // five characters ending in "mdb", a case-sensitive test, so "Kontakt.MDB" is not
            // taken; with neither, no query runs and only the empty list is prepared.
            if (chkSQLServer.Checked == true)
            {
                SQLServerEinstellungen = true;
            }
            else
            {
                if (txtDatenbank.Text.Length > 5)
                {
                    DatenbankEinstellungen = txtDatenbank.Text.EndsWith("mdb");
                }
            }

            // A missing Access file ends the search before the list is prepared or any query is
            // built.
            if (DatenbankEinstellungen == true)
            {
                bool MDBDateiFaehig = false;

                KontaktDBName = txtDatenbank.Text;

                // 1. Versuch: die angegebene Datei
                MDBDateiFaehig = File.Exists(KontaktDBName);
                if (MDBDateiFaehig == true) { MDBDateiFaehig = true; }
                else 
                { 
                    // 2. Versuch: die angegebene Datei erneut prüfen
                    KontaktDBName = txtDatenbank.Text;    
                    MDBDateiFaehig = File.Exists(KontaktDBName); 
                }
                if (MDBDateiFaehig == false) { return; }                   

                {
                    this.Cursor = Cursors.WaitCursor;
                }
            }  

            if (DatenbankEinstellungen == true)
            {
                ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + KontaktDBName;
            }

            // The database name is fixed to Kontakt; integrated security or the user name and
            // password from the panel select the login.
            if (SQLServerEinstellungen == true)
            {
                if (chkIntegrierteSicherheit.Checked == true)
                {
                    ConnectionString = "Server=" + txtSQLServer.Text + ";Database=Kontakt;Trusted_Connection=True";
                }
                else
                {
                    ConnectionString = "Server=" + txtSQLServer.Text + ";Database=Kontakt;User Id=" + txtSQLBenutzer.Text + ";Password=" + txtSQLPasswort.Text;
                }
            }

            // The search for a comma starts at index 1, so a comma as first character does not
            // count as separator, e.g. ",Bonn" is treated as text without comma.
            trennstelle = txtSuchText.Text.IndexOf(",", 1);

            if (trennstelle == -1)
            {
                // noch kein Trennzeichen zwischen Vor- und Nachname
                string IDZeile = txtSuchText.Text;

                // "Betrieb:" anywhere in the text switches to an exact match on Betriebsnummer,
                // e.g. "Betrieb: 4711" gives @p0 = "4711".
                if (IDZeile.IndexOf("Betrieb:", 0) != -1)
                {
                    IDZeile = IDZeile.Replace("Betrieb:", "");
                    IDZeile = IDZeile.Trim();
                    SQLAbfrage = "SELECT ID, Namen, Adresse, EMail, Telefon FROM Namensliste WHERE Betriebsnummer = " + SQLParameter(Parameterwerte, IDZeile) + " ORDER BY Namen";
                }
                else
                {
                    // With a space, the text splits at the first space and each part must occur in
                    // any of the four columns, e.g. "Meier Bonn" gives @p0–@p3 = "%Meier%" and
                    // @p4–@p7 = "%Bonn%"; the rest after the first space stays one pattern, so
                    // "Anna Maria Koch" searches "%Maria Koch%".
                    string Einzelworte = txtSuchText.Text.Trim();
                    var erstesLeerzeichen = Einzelworte.IndexOf(" ");
                    if (erstesLeerzeichen > 0)
                    {
                        var erstesWort = Einzelworte.Substring(0, erstesLeerzeichen).Trim();
                        var zweitesWort = Einzelworte.Substring(erstesLeerzeichen + 1).Trim();
                        string Muster1 = "%" + erstesWort + "%";
                        string Muster2 = "%" + zweitesWort + "%";

                        SQLAbfrage = "SELECT ID, Namen, Adresse, EMail, Telefon FROM Namensliste "
                                    + "WHERE (Namen LIKE " + SQLParameter(Parameterwerte, Muster1) + " OR Adresse LIKE " + SQLParameter(Parameterwerte, Muster1) + " OR Telefon LIKE " + SQLParameter(Parameterwerte, Muster1) + " OR EMail LIKE " + SQLParameter(Parameterwerte, Muster1) + ") "
                                    + "AND (Namen LIKE " + SQLParameter(Parameterwerte, Muster2) + " OR Adresse LIKE " + SQLParameter(Parameterwerte, Muster2) + " OR Telefon LIKE " + SQLParameter(Parameterwerte, Muster2) + " OR EMail LIKE " + SQLParameter(Parameterwerte, Muster2) + ") "
                                    + "ORDER BY Namen";
                    }
                    else
                    {
                        // A single word is matched as typed in any of the four columns, using four
                        // parameters @p0–@p3 with the same pattern.
                        string Muster = "%" + txtSuchText.Text + "%";
                        SQLAbfrage = "SELECT ID, Namen, Adresse, EMail, Telefon FROM Namensliste WHERE Namen LIKE " + SQLParameter(Parameterwerte, Muster) + " "
                                    + "OR Adresse LIKE " + SQLParameter(Parameterwerte, Muster) + " OR Telefon LIKE " + SQLParameter(Parameterwerte, Muster) + " OR EMail LIKE " + SQLParameter(Parameterwerte, Muster) + " ORDER BY Namen";
                    }
                }
            }

            // With a comma, the part before it must be in Namen and the part after it in Adresse,
            // e.g. "Meier, Bonn" gives Namen LIKE "%Meier%" AND Adresse LIKE "%Bonn%"; only the
            // first comma splits, later ones stay in the address part.
            if (trennstelle > 0) 
            {
                // EintragAnzeigen, die Zeilentrennung KANN nur zwischen zwei Worten auftreten
                string Teil1 = txtSuchText.Text.Substring(0, trennstelle);
                Teil1 = Teil1.Trim(); // auch den Namen

                string Teil2 = txtSuchText.Text.Substring(trennstelle + 1, txtSuchText.TextLength - trennstelle - 1);
                Teil2 = Teil2.Trim(); 

                SQLAbfrage = "SELECT ID, Namen, Adresse, EMail, Telefon FROM Namensliste WHERE Namen LIKE " + SQLParameter(Parameterwerte, "%" + Teil1 + "%") + " AND Adresse LIKE " + SQLParameter(Parameterwerte, "%" + Teil2 + "%") + " ORDER BY Namen";
            }

            ListeVorbereiten();
            string ID;

            // Columns come back as ID 0, Namen 1, Adresse 2, EMail 3, Telefon 4 but are added as
            // Name, Adresse, Telefon, EMail to match the list's column order; ID is read through
            // GetValue, so any column type works here.
            if (DatenbankEinstellungen == true)
            {
                try
                {
                    using (OleDbConnection connection =
                        new OleDbConnection(ConnectionString))
                    {
                    
                        connection.Open(); 
                        OleDbCommand command =
                            new OleDbCommand(SQLAbfrage, connection);
                        for (int i = 0; i < Parameterwerte.Count; i++)
                        {
                            command.Parameters.AddWithValue("@p" + i.ToString(), Parameterwerte[i]);
                        }
                        OleDbDataReader reader = command.ExecuteReader();
                        while (reader.Read())     
                        {
                            ID = reader.GetValue(0).ToString();
                            var item = new ListViewItem(ID.ToString());
                            // Unlike the other columns, Namen is read without a null check, so it
                            // must not be NULL in the Access table.
                            string NameDerPerson = reader.GetString(1);
                            item.SubItems.Add(NameDerPerson);

                            if (reader.IsDBNull(2))
                            {
                                item.SubItems.Add("");
                            }
                            else
                            {
                                string AdresseDerPerson = reader.GetString(2);
                                item.SubItems.Add(AdresseDerPerson);
                            }

                            if (reader.IsDBNull(4))
                            {
                                item.SubItems.Add("");
                            }
                            else
                            {
                                var Telefon = reader.GetString(4);
                                item.SubItems.Add(Telefon);
                            }

                            if (reader.IsDBNull(3))
                            {
                                item.SubItems.Add("");
                            }
                            else
                            {
                                var EMail = reader.GetString(3);
                                item.SubItems.Add(EMail);
                            }                            

                            lvwListe.Items.Add(item);
                        }
                        reader.Close();
                    }
                }
                catch (Exception exc)
                {
                    // The error is shown and then rethrown, so cmdSucheStarten_Click's finally
                    // still restores cursor and controls.
                    StatusAusgabe("Fehler beim Zugriff auf die Access-Datenbank!", 5);
                    throw;
                }
            }

            // Any error while opening or reading shows a message and opens the settings panel;
            // rows read before the error stay in the list.
            if (SQLServerEinstellungen == true)
            {
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {               
                    this.Cursor = Cursors.WaitCursor;
                    try
                    {
                        connection.Open(); // hier gibt es bei den Einstellungen manchmal einen Fehler...
                        int IDNummer = 0;
                        using (SqlCommand command = new SqlCommand(SQLAbfrage, connection))
                        {
                            for (int i = 0; i < Parameterwerte.Count; i++)
                            {
                                command.Parameters.AddWithValue("@p" + i.ToString(), Parameterwerte[i]);
                            }
                            using (SqlDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // GetInt32 requires the ID column to be an int in SQL Server,
                                    // unlike the Access path.
                                    IDNummer = reader.GetInt32(0);
                                    var item = new ListViewItem(IDNummer.ToString());

                                    if (reader.IsDBNull(1))
                                    {
                                        item.SubItems.Add("");
                                    }
                                    else
                                    {;
                                        string NameDerPerson = reader.GetString(1);
                                        item.SubItems.Add(NameDerPerson);
                                    }

                                    if (reader.IsDBNull(2))
                                    {
                                        item.SubItems.Add("");
                                    }
                                    else
                                    {
                                        var AdresseDerPerson = reader.GetString(2);
                                        item.SubItems.Add(AdresseDerPerson);
                                    }

                                    if (reader.IsDBNull(4))
                                    {
                                        item.SubItems.Add("");
                                    }
                                    else
                                    {
                                        var Telefon = reader.GetString(4);
                                        item.SubItems.Add(Telefon);
                                    }

                                    if (reader.IsDBNull(3))
                                    {
                                        item.SubItems.Add("");
                                    }
                                    else
                                    {
                                        var EMail = reader.GetString(3);
                                        item.SubItems.Add(EMail);
                                    }

                                    lvwListe.Items.Add(item);
                                }
                                reader.Close();
                            }
                        }
                        connection.Close();
                    }
                    catch
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show("Es konnte keine Verbindung zum SQL-Server hergestellt werden!", "Keine Verbindung", MessageBoxButtons.OK);
                        EinstellungenOeffnen();
                    }

                    this.Cursor = Cursors.Default;
                }            
            }

            // Exactly one hit is selected automatically, which raises ItemSelectionChanged and so
            // enables Notes and, with an address, E-Mail.
            int AnzahlErgebnisse = lvwListe.Items.Count;
            if (AnzahlErgebnisse == 1)
            {
                lvwListe.Items[0].Selected = true;
                ObjekteAktivieren(true);
            }

            this.Cursor = Cursors.Default;
        }

        private void lvwListe_MouseHover(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Shows the tooltip when the mouse enters the list; lvwListe_MouseLeave hides it again.
        /// </summary>
        private void lvwListe_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.Show("Mit Doppelklick das E-Mail-Programm öffnen", lvwListe);
        }

        private void lblEinstellungen_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Opens the settings panel on a double-click on the "..." label;
        /// lblEinstellungen_MouseDoubleClick is wired as well, so one double-click calls
        /// EinstellungenOeffnen through both.
        /// </summary>
        private void lblEinstellungen_DoubleClick(object sender, EventArgs e)
        {
            EinstellungenOeffnen();
        }

        /// <summary>
        /// A right-button release on the label also opens the settings.
        /// </summary>
        private void lblEinstellungen_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                EinstellungenOeffnen();
            }
        }

        /// <summary>
        /// KeyPreview is set, so these keys arrive here from every child control; Escape first
        /// closes an open in-place edit and only otherwise hides the settings panel and re-enables
        /// the main controls.
        /// </summary>
        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (txtEingabe.Visible == true)
                {
                    EingabeZeileAusblenden();
                    return;
                }

                frmEinstellungen.Visible = false;
                ObjekteAktivieren(true);
            }

            if (e.KeyCode == Keys.F1)
            {
                // F1 opens the help page from Global.K_Homepage through the shell.
                Process.Start(Global.K_Homepage);
            }
        }

        private void lblEinstellungen_MouseClick(object sender, MouseEventArgs e)
        {
           
        }

        private void lblEinstellungen_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            EinstellungenOeffnen();
        }

        /// <summary>
        /// A left double-click on a row opens the in-place edit box; the right button does nothing
        /// here.
        /// </summary>
        private void lvwListe_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    EingabeZeileEinblenden();
                    break;

                case MouseButtons.Right:
                    break;
            }
        }

        private void lvwListe_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.Hide(lvwListe);
        }

        /// <summary>
        /// Each keystroke restarts the two-second timer, so e.g. ten quick keystrokes lead to a
        /// single check in tmrDatenbankEingabe_Tick.
        /// </summary>
        private void txtDatenbank_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang == true)
            {
                return;
            }


            tmrDatenbankEingabe.Enabled = false;
            tmrDatenbankEingabe.Interval = 2000;
            tmrDatenbankEingabe.Enabled = true;
        }

        /// <summary>
        /// Saves the choice; turning SQL Server on while Access is checked unchecks Access, which
        /// runs chkAccess_CheckedChanged with false and saves that, and reloads server, user and
        /// password from the settings.
        /// </summary>
        private void chkSQLServer_CheckedChanged(object sender, EventArgs e)
        {
            if (StartVorgang == true)
            {
                return;
            }

            bool Auswahl = chkSQLServer.Checked;
            Properties.Settings.Default.SQLServerVerwenden = Auswahl;
            Properties.Settings.Default.Save();

            if (Auswahl == true && chkAccess.Checked == true)
            {
                chkAccess.Checked = false;                
                // EineEinstellungLaden
                txtSQLServer.Text = Properties.Settings.Default.SQLServerAdresse;                
                txtSQLBenutzer.Text = Properties.Settings.Default.SQLBenutzer;
                txtSQLPasswort.Text = Properties.Settings.Default.SQLPasswort;
            }     
        }

        /// <summary>
        /// Turning Access on unchecks SQL Server through its handler, which then saves false, and
        /// reloads the path; setting the path also restarts the debounce timer, and a missing file
        /// turns the box pink and opens the settings.
        /// </summary>
        private void chkAccess_CheckedChanged(object sender, EventArgs e)
        {
            if (StartVorgang == true)
            {
                return;
            }

            bool Auswahl = chkAccess.Checked;
            Properties.Settings.Default.AccessVerwenden = Auswahl;
            Properties.Settings.Default.Save();

            if (chkAccess.Checked == true)
            {
                chkSQLServer.Checked = false;
                // EinstellungLaden
                {
                    txtDatenbank.Text = Properties.Settings.Default.Datenbank;
                    if (File.Exists(txtDatenbank.Text) == true)
                    {
                        txtDatenbank.BackColor = Color.LightGreen;
                    }
                    else
                    {
                        txtDatenbank.BackColor = Color.LightPink;
                        EinstellungenOeffnen();
                    }
                }
            }
        }

        /// <summary>
        /// Saves the server address on every keystroke.
        /// </summary>
        private void txtSQLServer_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang == true)
            {
                return;
            }

            Properties.Settings.Default.SQLServerAdresse = txtSQLServer.Text;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Enter, Down and F2 start the search only when the button is enabled, i.e. from three
        /// characters; any other key empties the list, and F4 also clears the search text.
        /// </summary>
        private void txtSuchText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down || e.KeyCode == Keys.F2)
            {
                if (cmdSucheStarten.Enabled == true)
                {
                    cmdSucheStarten.PerformClick();
                }
            }
            else
            {
                if (e.KeyCode == Keys.F4)
                {
                    txtSuchText.Text = "";
                    txtSuchText.Focus();
                }
                lvwListe.Items.Clear();
            }
        }

        /// <summary>
        /// Marks the Enter character as handled, since Enter is already handled as a key in
        /// txtSuchText_KeyDown.
        /// </summary>
        private void txtSuchText_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Saves the user name on every keystroke.
        /// </summary>
        private void txtSQLBenutzer_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang == true)
            {
                return;
            }

            Properties.Settings.Default.SQLBenutzer = txtSQLBenutzer.Text;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Saves the password on every keystroke.
        /// </summary>
        private void txtSQLPasswort_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang == true)
            {
                return;
            }

            Properties.Settings.Default.SQLPasswort = txtSQLPasswort.Text;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Saves the integrated-security choice.
        /// </summary>
        private void chkIntegrierteSicherheit_CheckedChanged(object sender, EventArgs e)
        {
            if (StartVorgang == true)
            {
                return;
            }

            bool Auswahl = chkIntegrierteSicherheit.Checked;
            Properties.Settings.Default.IntegrierteSicherheit = Auswahl;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Before the context menu shows, the copy items and the E-Mail button are enabled only
        /// when the selected row's Telefon (SubItems[3]) or EMail (SubItems[4]) is not blank after
        /// trimming.
        /// </summary>
        private void lvwListe_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                // rechte Maustaste ist nicht gedrück
                return;
            }

            if (lvwListe.SelectedItems.Count == 0)
            {
                return;
            }

            string Telefonnr = lvwListe.SelectedItems[0].SubItems[3].Text;
            string Mailadresse = lvwListe.SelectedItems[0].SubItems[4].Text;

            if (Telefonnr.Trim() == "")
            {
                MenuKopiereTelefon.Enabled = false;
            }
            else
            {
                MenuKopiereTelefon.Enabled = true;
            }

            if (Mailadresse.Trim() == "")
            {
                MenuKopiereMailAdresse.Enabled = false;
                cmdEmail.Enabled = false;
            }
            else
            {
                MenuKopiereMailAdresse.Enabled = true;
                cmdEmail.Enabled = true;
            }
        }

        /// <summary>
        /// Used when nothing is selected, so neither button acts on a stale row.
        /// </summary>
        private void AlleOptionenAbwaehlen()
        {
            cmdEmail.Enabled = false;
            cmdNotizen.Enabled = false;
            
        }

        /// <summary>
        /// E-Mail is enabled for any non-empty address, without trimming unlike lvwListe_MouseUp;
        /// Notes is enabled for every selected row.
        /// </summary>
        private void OptionenNachAuswahlSchalten()
        {
            // hier wird eine Zeile der Liste gewählt
            cmdEmail.Enabled = false;

            string Telefonnr = lvwListe.SelectedItems[0].SubItems[3].Text;
            string Mailadresse = lvwListe.SelectedItems[0].SubItems[4].Text;

            if (Mailadresse.Length > 0)
            {
                cmdEmail.Enabled = true;
            }

            cmdNotizen.Enabled = true;
        }

        /// <summary>
        /// The event fires for deselection as well as selection, so the selected count decides;
        /// with several rows selected the buttons stay as they were.
        /// </summary>
        private void lvwListe_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (lvwListe.SelectedItems.Count == 0)
            {
                AlleOptionenAbwaehlen();
                return;
            }

            if (lvwListe.SelectedItems.Count == 1)
            {
                OptionenNachAuswahlSchalten();
                return;
            }

            // im Moment sollte nur ein Feld wählbar sein
        }

        private void cmdEmail_Click(object sender, EventArgs e)
        {
            // soll das Mailprogramm aufrufen mit der ausgewählten Mailadresse

            if (lvwListe.Items.Count == 0)
            {
                return;
            }

            string Mailadresse = lvwListe.SelectedItems[0].SubItems[4].Text;

            var Aktion = "mailto:";
            var Empfaenger = Mailadresse;
            var Inhalt = "";
            var Anhang = "";

            var uri = string.Format("{0}{1}?subject={2}&body={3}",
                Aktion,
                Empfaenger,
                Inhalt,
                Anhang
                );
                

            Process.Start(uri);
        }

        /// <summary>
        /// Starts the notes program with the row's ID and KontaktDBName as arguments, e.g. "42 "
        /// followed by the Access path; after a SQL Server search KontaktDBName may be empty, so
        /// only the ID and a space are passed.
        /// </summary>
        private void cmdNotizen_Click(object sender, EventArgs e)
        {
            cmdNotizen.Enabled = false;

            if (lvwListe.Items.Count == 0)
            {
                return;
            }

            string Aktion = lvwListe.SelectedItems[0].SubItems[0].Text;
            string Datenliste = Aktion;

            // jetzt muss im Programmpfad nachgesehen werden und zwar im selben wie Personensuchen
            string OrdnerMitProgramm = MeinOrdner.OrdnerDerAnwendung();
            string PersonenNotizenProg = "";

            // ProgrammierOberflaeche picks between a fixed development path and
            // PersonenNotizen.exe in the application folder; if the chosen file does not exist,
            // nothing is started and no message appears.
            bool ProgRechner = IstProgRechner.ProgrammierOberflaeche();
            if (ProgRechner == true)
            {
                PersonenNotizenProg = "C:\\vs\\PersonenNotizen\\bin\\Debug\\PersonenNotizen.exe";
            }
            else
            {
                PersonenNotizenProg = OrdnerMitProgramm + "\\PersonenNotizen.exe";
            }
                        
            bool ProgrammVorhanden = File.Exists(PersonenNotizenProg);

            if (ProgrammVorhanden == true)
            {
                Datenliste = Datenliste + " " + KontaktDBName;

                Process P1 = new Process();
                P1.StartInfo.FileName = PersonenNotizenProg;
                P1.StartInfo.Arguments = Datenliste;
                P1.StartInfo.UseShellExecute = false;
                P1.StartInfo.RedirectStandardOutput = true;           
                P1.Start();                           
            }

            cmdNotizen.Enabled = true;

            // With the option set, the application exits after the attempt, whether or not the
            // notes program was found.
            if (chkNachFunktionsaufrufSchliessen.Checked == true)
            {
                AnwendungBeenden();
            }
        }

        /// <summary>
        /// In a running message loop Application.Exit closes the forms, so Form1_FormClosing still
        /// saves the window position; without a message loop the process ends with exit code 1.
        /// </summary>
        public void AnwendungBeenden()
        {
            string ProgrammName = System.Windows.Forms.Application.ExecutablePath;

            // das gesamte aktuelle Programm beenden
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

        private void SituationAnpassen()
        {
            if (txtDatenbank.Text != "")
            {
                string MDB = txtDatenbank.Text;
                bool DateiVorhanden = File.Exists(MDB);
                if (DateiVorhanden == true) { return; }
            }


            if (txtSQLServer.Text != "")
            {
                string SQLServer = txtSQLServer.Text;
                bool SQLServerVorhanden = File.Exists(SQLServer);
                if (SQLServerVorhanden == true) { return; }
            }
        }



        /// <summary>
        /// Saves the mailbox name only when it is empty or has at least nine characters, which with
        /// MaxLength 9 means exactly nine, e.g. five characters are not saved but clearing the box
        /// is; then it recolours the box.
        /// </summary>
        private void txtPostfach_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang == true)
            {
                return;
            }

            if (txtPostfach.Text.Length > 0)
            {
                if (txtPostfach.Text.Length < 9)
                {
                    return;
                }
            }

            Properties.Settings.Default.Postfach = txtPostfach.Text;
            Properties.Settings.Default.Save();

            PostfachHintergrundFaerben();
        }

        /// <summary>
        /// Saves whether the mailbox is used.
        /// </summary>
        private void chkPostfachVerwenden_CheckedChanged(object sender, EventArgs e)
        {
            if (StartVorgang == true)
            {
                return;
            }

            bool Auswahl = chkPostfachVerwenden.Checked;
            Properties.Settings.Default.PostfachVerwenden = Auswahl;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Asks the configured server on each call whether the mailbox exists and colours the box
        /// green or red accordingly.
        /// </summary>
        private void PostfachHintergrundFaerben()
        {
            bool PostfachVorhanden = ErreichePostfach.PostfachExistiert(txtPostfach.Text, "", false, 0, false, Properties.Settings.Default.PostfachServer);

            if (PostfachVorhanden == true)
            {
                txtPostfach.BackColor = Color.LightGreen;
            }
            else
            {
                txtPostfach.BackColor = Color.IndianRed;
            }
        }

        /// <summary>
        /// Overwrites any earlier request file before uploading it; the returned value is the
        /// upload helper's result.
        /// </summary>
        private bool SchickeSucheInsPostfach()
        {
            // die Suche als Textdatei (UTF-8) im Arbeitsordner anlegen, sie wird unter ihrem Namen ins Postfach geladen
            File.WriteAllText("Suchanfrage.txt", txtSuchText.Text);
            return ErreichePostfach.DateiInsPostfachLaden(txtPostfach.Text, "Suchanfrage.txt", false, 0, false, Properties.Settings.Default.PostfachServer);
        }

        /// <summary>
        /// The timer is stopped before fetching so a slow fetch cannot overlap the next tick; it is
        /// restarted only when no answer was found, so polling continues every five seconds until a
        /// non-empty answer arrives.
        /// </summary>
        private void tmrPostfachAntwort_Tick(object sender, EventArgs e)
        {
            tmrPostfachAntwort.Enabled = false;

            // im Fernen Postfach eine Antwort holen
            var GanzeAntwort = PostfachAntwortHolen();

            if (GanzeAntwort != "")
            {
                PostfachAntwortAuswerten(GanzeAntwort);
            }
            else
            {
                tmrPostfachAntwort.Enabled = true;
            }
        }

        /// <summary>
        /// An empty string means no answer yet and keeps the timer polling.
        /// </summary>
        private string PostfachAntwortHolen()
        {
            string Ausgabe = AusDemPostfachHolen();
            if (Ausgabe == "")
            {
                // das Postfach hat noch keine Nachricht erhalten
                return "";
            }

            return Ausgabe;
        }

        private string AusDemPostfachHolen()
        {
            // das Postfach entfernt die Antwort, sobald sie abgeholt ist
            return ErreichePostfach.DateiAusDemPostfachHolen(txtPostfach.Text, "Suchantwort.txt", Properties.Settings.Default.PostfachServer);
        }

        private void PostfachAntwortAuswerten(string GanzeAntwort)
        {
            // eine Zeile je Person: ID;Name;Adresse;Telefon;EMail, in der Reihenfolge der Spalten
            ListeVorbereiten();
            foreach (string Zeile in GanzeAntwort.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                lvwListe.Items.Add(new ListViewItem(Zeile.Split(';')));
            }

            if (lvwListe.Items.Count == 1) { lvwListe.Items[0].Selected = true; }
        }

        /// <summary>
        /// Each call gets its own one-shot timer in components, so it is also disposed with the
        /// form if it has not fired; the interval is seconds times 1000, e.g. 5 gives 5000 ms, so
        /// Sekunden must be above 0, and an earlier timer can hide a newer message.
        /// </summary>
        private void StatusAusgabe(string Text, short Sekunden)
        {
            // die Meldung bleibt stehen, bis ein Timer sie nach den Sekunden ausblendet; ein Warten im Fenster
            // (Sleep) ließe sie unter Mono gar nicht erscheinen, das Fenster zeichnet erst danach.
            // Mono zeichnet den Text des Labels mit Rahmen und AutoSize nur mit GDI+ (sonst bleibt es leer)
            lblMeldungen.UseCompatibleTextRendering = true;
            GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.Yellow, Text, -1, 0, 0, 0, ContentAlignment.MiddleCenter, false);
            Timer Ausblenden = new Timer(components);
            Ausblenden.Interval = Sekunden * 1000;
            Ausblenden.Tick += (sender, e) => { Ausblenden.Dispose(); lblMeldungen.Visible = false; };
            Ausblenden.Start();
        }

        /// <summary>
        /// Acts as a one-shot check: only an existing file is saved as database path and turns the
        /// box green, otherwise the box turns pink and the setting is kept.
        /// </summary>
        private void tmrDatenbankEingabe_Tick(object sender, EventArgs e)
        {
            tmrDatenbankEingabe.Enabled = false;

            if (File.Exists(txtDatenbank.Text) == true)
            {
                txtDatenbank.BackColor = Color.LightGreen;
                Properties.Settings.Default.Datenbank = txtDatenbank.Text;
                Properties.Settings.Default.Save();
            }
            else
            {
                txtDatenbank.BackColor = Color.LightPink;
            }
        }

        /// <summary>
        /// Disables list, search and action buttons while the edit box is shown; the helper places
        /// txtEingabe over the list starting at column 2.
        /// </summary>
        private void EingabeZeileEinblenden()
        {
            lvwListe.Enabled = false;
            txtSuchText.Enabled = false;
            cmdEingabeLoeschen.Enabled = true;
            cmdEmail.Enabled = false;
            cmdNotizen.Enabled = false;
            cmdSucheStarten.Enabled = false;

            ListviewFunktionen InplaceEingabe = new ListviewFunktionen();
            short AbPosition = 2;
            InplaceEingabe.TextEingabeAufListviewEinblenden(txtEingabe, lvwListe, AbPosition, "", 0, 0, "", 0, 0, false);
        }

        /// <summary>
        /// Reverses EingabeZeileEinblenden, enabling E-Mail and Notes again regardless of the
        /// current selection.
        /// </summary>
        private void EingabeZeileAusblenden()
        {
            cmdEingabeLoeschen.Visible = false;
            cmdEingabeLoeschen.Enabled = false;
            txtEingabe.Visible = false;
            txtEingabe.Enabled = false;

            cmdSucheStarten.Enabled = true;
            cmdNotizen.Enabled = true;
            cmdEmail.Enabled = true;

            txtSuchText.Enabled = true;
            lvwListe.Enabled = true;
        }

        /// <summary>
        /// Stores the window position when the form closes, also when closing goes through
        /// AnwendungBeenden.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Fenster SpeicherFormular = new Fenster();
            SpeicherFormular.FensterpositionSpeichern(this, " ");
        }

        /// <summary>
        /// The list width is the form width minus 3.5 × twice the list's left edge, e.g. Left 4
        /// gives 28, so a width of 946 makes the list 918; the columns then share 918 − 20 = 898 in
        /// integer steps as 224, 314, 179 and 179.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            if (this.Width >= Global.MinBreite)
            {
                decimal Abstand = (decimal)3.5;
                Abstand *= lvwListe.Left * 2;
                int Mitte = (int)Abstand;
                lvwListe.Width = this.Width - Mitte;

                // The indexes up to 4 rely on ListeVorbereiten always adding all five columns.
                if (lvwListe.Columns.Count > 2)
                {
                    var MehraufTelUndMail = 20;
                    lvwListe.Columns[1].Width = (lvwListe.Width - MehraufTelUndMail) * 25 / 100;
                    lvwListe.Columns[2].Width = (lvwListe.Width - MehraufTelUndMail) * 35 / 100;
                    lvwListe.Columns[3].Width = (lvwListe.Width - MehraufTelUndMail) * 20 / 100;
                    lvwListe.Columns[4].Width = (lvwListe.Width - MehraufTelUndMail) * 20 / 100;
                }
            }
        }

        private void txtEingabe_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Return is handled here.
            if (e.KeyCode != Keys.Return)
            {
                return;
            }

            int Mitte = txtEingabe.Left + (txtEingabe.Width / 2);
        }

        private void lvwListe_KeyUp(object sender, KeyEventArgs e)
        {
            if (lvwListe.SelectedItems.Count == 0)
                return;
        }

        /// <summary>
        /// Copies the selected row's EMail column to the clipboard.
        /// </summary>
        private void MenuKopiereMailAdresse_Click(object sender, EventArgs e)
        {
            if (lvwListe.SelectedItems.Count == 0)
            {
                return;
            }

            string Inhalt = lvwListe.SelectedItems[0].SubItems[4].Text;
            SchreibeInZwischenablage.TextInZwischenablageSchreiben(Inhalt);
        }

        /// <summary>
        /// Copies the selected row's Telefon column to the clipboard.
        /// </summary>
        private void MenuKopiereTelefon_Click(object sender, EventArgs e)
        {
            if (lvwListe.SelectedItems.Count == 0)
            {
                return;
            }

            string Inhalt = lvwListe.SelectedItems[0].SubItems[3].Text;
            SchreibeInZwischenablage.TextInZwischenablageSchreiben(Inhalt);
        }

        /// <summary>
        /// Clearing the text raises txtSuchText_TextChanged, which also empties the list and hides
        /// the search button.
        /// </summary>
        private void cmdEingabeLoeschen_Click(object sender, EventArgs e)
        {
            txtSuchText.Text = "";
            txtSuchText.Focus();
        }

        /// <summary>
        /// The menu item forwards to the button only when it is enabled, so the menu follows the
        /// same rules as the button.
        /// </summary>
        private void eMailSchreibenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cmdEmail.Enabled == true)
            {
                cmdEmail.PerformClick(); // Eine eMail schreiben
            }
        }

        /// <summary>
        /// Like the e-mail item, this forwards to cmdNotizen only while it is enabled.
        /// </summary>
        private void notizSchreibenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cmdNotizen.Enabled == true)
            {
                cmdNotizen.PerformClick(); // Notiz schreiben
            }
        }

        /// <summary>
        /// Writes "1" or "0" under the same section and key that the constructor reads at start-up.
        /// </summary>
        private void chkNachFunktionsaufrufSchliessen_CheckedChanged(object sender, EventArgs e)
        {
            int Einstellung = 0;

            if (StartVorgang == true)
            {
                return;
            }

            if (chkNachFunktionsaufrufSchliessen.Checked == true) { Einstellung = 1; }

            SpeichereINI.INISpeichern(INIDateiname, "Funktionen", "NachFunktionsaufrufSchliessen", Einstellung.ToString(), false, 0, false, Global.ProgrammKuerzel);
        }

        /// <summary>
        /// Disposes components and with it the timers, tooltip and menu registered there.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, sets KeyPreview, hides the settings panel and the in-place edit
        /// box, limits txtPostfach to nine characters and wires every event handler of the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.label1 = new System.Windows.Forms.Label();
            this.txtSuchText = new System.Windows.Forms.TextBox();
            this.cmdSucheStarten = new System.Windows.Forms.Button();
            this.lvwListe = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.notizSchreibenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eMailSchreibenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuKopiereMailAdresse = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuKopiereTelefon = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblEinstellungen = new System.Windows.Forms.Label();
            this.frmEinstellungen = new System.Windows.Forms.Panel();
            this.chkNachFunktionsaufrufSchliessen = new System.Windows.Forms.CheckBox();
            this.txtPostfach = new System.Windows.Forms.TextBox();
            this.chkPostfachVerwenden = new System.Windows.Forms.CheckBox();
            this.chkIntegrierteSicherheit = new System.Windows.Forms.CheckBox();
            this.txtSQLPasswort = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSQLBenutzer = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.txtSQLServer = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkAccess = new System.Windows.Forms.CheckBox();
            this.chkSQLServer = new System.Windows.Forms.CheckBox();
            this.txtDatenbank = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmdEmail = new System.Windows.Forms.Button();
            this.cmdNotizen = new System.Windows.Forms.Button();
            this.tmrPostfachAntwort = new System.Windows.Forms.Timer(this.components);
            this.lblMeldungen = new System.Windows.Forms.Label();
            this.tmrDatenbankEingabe = new System.Windows.Forms.Timer(this.components);
            this.txtEingabe = new System.Windows.Forms.TextBox();
            this.cmdEingabeLoeschen = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.frmEinstellungen.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(12, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Suche &nach:";
            // 
            // txtSuchText
            // 
            this.txtSuchText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSuchText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSuchText.Location = new System.Drawing.Point(110, 12);
            this.txtSuchText.Name = "txtSuchText";
            this.txtSuchText.Size = new System.Drawing.Size(629, 27);
            this.txtSuchText.TabIndex = 1;
            this.txtSuchText.TextChanged += new System.EventHandler(this.txtSuchText_TextChanged);
            this.txtSuchText.Enter += new System.EventHandler(this.txtSuchText_Enter);
            this.txtSuchText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSuchText_KeyDown);
            this.txtSuchText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSuchText_KeyPress);
            // 
            // cmdSucheStarten
            // 
            this.cmdSucheStarten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSucheStarten.Enabled = false;
            this.cmdSucheStarten.Image = global::PersonenSuchen.Properties.Resources._636I243;
            this.cmdSucheStarten.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdSucheStarten.Location = new System.Drawing.Point(785, 27);
            this.cmdSucheStarten.Name = "cmdSucheStarten";
            this.cmdSucheStarten.Size = new System.Drawing.Size(138, 62);
            this.cmdSucheStarten.TabIndex = 2;
            this.cmdSucheStarten.Text = "&Suche starten";
            this.cmdSucheStarten.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdSucheStarten.UseVisualStyleBackColor = true;
            this.cmdSucheStarten.Visible = false;
            this.cmdSucheStarten.Click += new System.EventHandler(this.cmdSucheStarten_Click);
            // 
            // lvwListe
            // 
            this.lvwListe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvwListe.ContextMenuStrip = this.contextMenuStrip1;
            this.lvwListe.HideSelection = false;
            this.lvwListe.Location = new System.Drawing.Point(4, 105);
            this.lvwListe.Name = "lvwListe";
            this.lvwListe.Size = new System.Drawing.Size(919, 325);
            this.lvwListe.TabIndex = 3;
            this.lvwListe.UseCompatibleStateImageBehavior = false;
            this.lvwListe.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvwListe_ItemSelectionChanged);
            this.lvwListe.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvwListe_KeyUp);
            this.lvwListe.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvwListe_MouseDoubleClick);
            this.lvwListe.MouseEnter += new System.EventHandler(this.lvwListe_MouseEnter);
            this.lvwListe.MouseLeave += new System.EventHandler(this.lvwListe_MouseLeave);
            this.lvwListe.MouseHover += new System.EventHandler(this.lvwListe_MouseHover);
            this.lvwListe.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvwListe_MouseUp);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.notizSchreibenToolStripMenuItem,
            this.eMailSchreibenToolStripMenuItem,
            this.toolStripSeparator1,
            this.MenuKopiereMailAdresse,
            this.MenuKopiereTelefon});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(209, 98);
            // 
            // notizSchreibenToolStripMenuItem
            // 
            this.notizSchreibenToolStripMenuItem.Name = "notizSchreibenToolStripMenuItem";
            this.notizSchreibenToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.notizSchreibenToolStripMenuItem.Text = "Notiz schreiben";
            this.notizSchreibenToolStripMenuItem.Click += new System.EventHandler(this.notizSchreibenToolStripMenuItem_Click);
            // 
            // eMailSchreibenToolStripMenuItem
            // 
            this.eMailSchreibenToolStripMenuItem.Name = "eMailSchreibenToolStripMenuItem";
            this.eMailSchreibenToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.eMailSchreibenToolStripMenuItem.Text = "E-Mail schreiben";
            this.eMailSchreibenToolStripMenuItem.Click += new System.EventHandler(this.eMailSchreibenToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(205, 6);
            // 
            // MenuKopiereMailAdresse
            // 
            this.MenuKopiereMailAdresse.Name = "MenuKopiereMailAdresse";
            this.MenuKopiereMailAdresse.Size = new System.Drawing.Size(208, 22);
            this.MenuKopiereMailAdresse.Text = "E-Mail-Adresse kopieren";
            this.MenuKopiereMailAdresse.Click += new System.EventHandler(this.MenuKopiereMailAdresse_Click);
            // 
            // MenuKopiereTelefon
            // 
            this.MenuKopiereTelefon.Name = "MenuKopiereTelefon";
            this.MenuKopiereTelefon.Size = new System.Drawing.Size(208, 22);
            this.MenuKopiereTelefon.Text = "Telefonnummer kopieren";
            this.MenuKopiereTelefon.Click += new System.EventHandler(this.MenuKopiereTelefon_Click);
            // 
            // lblEinstellungen
            // 
            this.lblEinstellungen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEinstellungen.AutoSize = true;
            this.lblEinstellungen.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEinstellungen.ForeColor = System.Drawing.Color.White;
            this.lblEinstellungen.Location = new System.Drawing.Point(887, -11);
            this.lblEinstellungen.Name = "lblEinstellungen";
            this.lblEinstellungen.Size = new System.Drawing.Size(36, 25);
            this.lblEinstellungen.TabIndex = 5;
            this.lblEinstellungen.Text = "...";
            this.lblEinstellungen.Click += new System.EventHandler(this.lblEinstellungen_Click);
            this.lblEinstellungen.DoubleClick += new System.EventHandler(this.lblEinstellungen_DoubleClick);
            this.lblEinstellungen.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblEinstellungen_MouseClick);
            this.lblEinstellungen.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblEinstellungen_MouseDoubleClick);
            this.lblEinstellungen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblEinstellungen_MouseUp);
            // 
            // frmEinstellungen
            // 
            this.frmEinstellungen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.frmEinstellungen.Controls.Add(this.chkNachFunktionsaufrufSchliessen);
            this.frmEinstellungen.Controls.Add(this.txtPostfach);
            this.frmEinstellungen.Controls.Add(this.chkPostfachVerwenden);
            this.frmEinstellungen.Controls.Add(this.chkIntegrierteSicherheit);
            this.frmEinstellungen.Controls.Add(this.txtSQLPasswort);
            this.frmEinstellungen.Controls.Add(this.label6);
            this.frmEinstellungen.Controls.Add(this.txtSQLBenutzer);
            this.frmEinstellungen.Controls.Add(this.label5);
            this.frmEinstellungen.Controls.Add(this.label4);
            this.frmEinstellungen.Controls.Add(this.lblVersion);
            this.frmEinstellungen.Controls.Add(this.txtSQLServer);
            this.frmEinstellungen.Controls.Add(this.label3);
            this.frmEinstellungen.Controls.Add(this.chkAccess);
            this.frmEinstellungen.Controls.Add(this.chkSQLServer);
            this.frmEinstellungen.Controls.Add(this.txtDatenbank);
            this.frmEinstellungen.Controls.Add(this.label2);
            this.frmEinstellungen.Location = new System.Drawing.Point(465, 105);
            this.frmEinstellungen.Name = "frmEinstellungen";
            this.frmEinstellungen.Size = new System.Drawing.Size(453, 284);
            this.frmEinstellungen.TabIndex = 6;
            this.frmEinstellungen.Visible = false;
            // 
            // chkNachFunktionsaufrufSchliessen
            // 
            this.chkNachFunktionsaufrufSchliessen.AutoSize = true;
            this.chkNachFunktionsaufrufSchliessen.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkNachFunktionsaufrufSchliessen.Location = new System.Drawing.Point(17, 203);
            this.chkNachFunktionsaufrufSchliessen.Name = "chkNachFunktionsaufrufSchliessen";
            this.chkNachFunktionsaufrufSchliessen.Size = new System.Drawing.Size(333, 22);
            this.chkNachFunktionsaufrufSchliessen.TabIndex = 13;
            this.chkNachFunktionsaufrufSchliessen.Text = "Nach dem Aufruf einer Funktion schließen";
            this.chkNachFunktionsaufrufSchliessen.UseVisualStyleBackColor = true;
            this.chkNachFunktionsaufrufSchliessen.CheckedChanged += new System.EventHandler(this.chkNachFunktionsaufrufSchliessen_CheckedChanged);
            // 
            // txtPostfach
            // 
            this.txtPostfach.Location = new System.Drawing.Point(200, 12);
            this.txtPostfach.MaxLength = 9;
            this.txtPostfach.Name = "txtPostfach";
            this.txtPostfach.Size = new System.Drawing.Size(102, 23);
            this.txtPostfach.TabIndex = 12;
            this.txtPostfach.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPostfach.TextChanged += new System.EventHandler(this.txtPostfach_TextChanged);
            // 
            // chkPostfachVerwenden
            // 
            this.chkPostfachVerwenden.AutoSize = true;
            this.chkPostfachVerwenden.Location = new System.Drawing.Point(17, 12);
            this.chkPostfachVerwenden.Name = "chkPostfachVerwenden";
            this.chkPostfachVerwenden.Size = new System.Drawing.Size(161, 20);
            this.chkPostfachVerwenden.TabIndex = 11;
            this.chkPostfachVerwenden.Text = "Postfach verwenden";
            this.chkPostfachVerwenden.UseVisualStyleBackColor = true;
            this.chkPostfachVerwenden.CheckedChanged += new System.EventHandler(this.chkPostfachVerwenden_CheckedChanged);
            // 
            // chkIntegrierteSicherheit
            // 
            this.chkIntegrierteSicherheit.AutoSize = true;
            this.chkIntegrierteSicherheit.Location = new System.Drawing.Point(17, 148);
            this.chkIntegrierteSicherheit.Name = "chkIntegrierteSicherheit";
            this.chkIntegrierteSicherheit.Size = new System.Drawing.Size(336, 20);
            this.chkIntegrierteSicherheit.TabIndex = 6;
            this.chkIntegrierteSicherheit.Text = "Integrierte Sicherheit von Windows verwenden";
            this.chkIntegrierteSicherheit.UseVisualStyleBackColor = true;
            this.chkIntegrierteSicherheit.CheckedChanged += new System.EventHandler(this.chkIntegrierteSicherheit_CheckedChanged);
            // 
            // txtSQLPasswort
            // 
            this.txtSQLPasswort.Location = new System.Drawing.Point(330, 174);
            this.txtSQLPasswort.Name = "txtSQLPasswort";
            this.txtSQLPasswort.Size = new System.Drawing.Size(106, 23);
            this.txtSQLPasswort.TabIndex = 10;
            this.txtSQLPasswort.TextChanged += new System.EventHandler(this.txtSQLPasswort_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(250, 177);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 16);
            this.label6.TabIndex = 9;
            this.label6.Text = "Passwort:";
            // 
            // txtSQLBenutzer
            // 
            this.txtSQLBenutzer.Location = new System.Drawing.Point(135, 174);
            this.txtSQLBenutzer.Name = "txtSQLBenutzer";
            this.txtSQLBenutzer.Size = new System.Drawing.Size(109, 23);
            this.txtSQLBenutzer.TabIndex = 8;
            this.txtSQLBenutzer.TextChanged += new System.EventHandler(this.txtSQLBenutzer_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(14, 177);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(106, 16);
            this.label5.TabIndex = 7;
            this.label5.Text = "Benutzername:";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label4.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(-3, 233);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(456, 22);
            this.label4.TabIndex = 8;
            this.label4.Text = "Programmiert von hersteller.example";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblVersion.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.Black;
            this.lblVersion.Location = new System.Drawing.Point(0, 255);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(453, 20);
            this.lblVersion.TabIndex = 7;
            this.lblVersion.Text = "lblVersion";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSQLServer
            // 
            this.txtSQLServer.Location = new System.Drawing.Point(135, 119);
            this.txtSQLServer.Name = "txtSQLServer";
            this.txtSQLServer.Size = new System.Drawing.Size(301, 23);
            this.txtSQLServer.TabIndex = 5;
            this.txtSQLServer.TextChanged += new System.EventHandler(this.txtSQLServer_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(14, 122);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Server-Adresse:";
            // 
            // chkAccess
            // 
            this.chkAccess.AutoSize = true;
            this.chkAccess.Location = new System.Drawing.Point(17, 38);
            this.chkAccess.Name = "chkAccess";
            this.chkAccess.Size = new System.Drawing.Size(227, 20);
            this.chkAccess.TabIndex = 0;
            this.chkAccess.Text = "Access-Datenbank verwenden";
            this.chkAccess.UseVisualStyleBackColor = true;
            this.chkAccess.CheckedChanged += new System.EventHandler(this.chkAccess_CheckedChanged);
            // 
            // chkSQLServer
            // 
            this.chkSQLServer.AutoSize = true;
            this.chkSQLServer.Location = new System.Drawing.Point(17, 93);
            this.chkSQLServer.Name = "chkSQLServer";
            this.chkSQLServer.Size = new System.Drawing.Size(178, 20);
            this.chkSQLServer.TabIndex = 3;
            this.chkSQLServer.Text = "SQL-Server verwenden";
            this.chkSQLServer.UseVisualStyleBackColor = true;
            this.chkSQLServer.CheckedChanged += new System.EventHandler(this.chkSQLServer_CheckedChanged);
            // 
            // txtDatenbank
            // 
            this.txtDatenbank.Location = new System.Drawing.Point(103, 64);
            this.txtDatenbank.Name = "txtDatenbank";
            this.txtDatenbank.Size = new System.Drawing.Size(333, 23);
            this.txtDatenbank.TabIndex = 2;
            this.txtDatenbank.TextChanged += new System.EventHandler(this.txtDatenbank_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(14, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Datenbank:";
            // 
            // cmdEmail
            // 
            this.cmdEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEmail.Enabled = false;
            this.cmdEmail.Image = ((System.Drawing.Image)(resources.GetObject("cmdEmail.Image")));
            this.cmdEmail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdEmail.Location = new System.Drawing.Point(631, 45);
            this.cmdEmail.Name = "cmdEmail";
            this.cmdEmail.Size = new System.Drawing.Size(143, 52);
            this.cmdEmail.TabIndex = 7;
            this.cmdEmail.Text = "sende E-&Mail";
            this.cmdEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdEmail.UseVisualStyleBackColor = true;
            this.cmdEmail.Click += new System.EventHandler(this.cmdEmail_Click);
            // 
            // cmdNotizen
            // 
            this.cmdNotizen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNotizen.Enabled = false;
            this.cmdNotizen.Image = ((System.Drawing.Image)(resources.GetObject("cmdNotizen.Image")));
            this.cmdNotizen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdNotizen.Location = new System.Drawing.Point(482, 45);
            this.cmdNotizen.Name = "cmdNotizen";
            this.cmdNotizen.Size = new System.Drawing.Size(143, 52);
            this.cmdNotizen.TabIndex = 8;
            this.cmdNotizen.Text = "schrei&be Notiz";
            this.cmdNotizen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdNotizen.UseVisualStyleBackColor = true;
            this.cmdNotizen.Click += new System.EventHandler(this.cmdNotizen_Click);
            // 
            // tmrPostfachAntwort
            // 
            this.tmrPostfachAntwort.Tick += new System.EventHandler(this.tmrPostfachAntwort_Tick);
            // 
            // lblMeldungen
            // 
            this.lblMeldungen.AutoSize = true;
            this.lblMeldungen.BackColor = System.Drawing.Color.White;
            this.lblMeldungen.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMeldungen.Location = new System.Drawing.Point(4, 79);
            this.lblMeldungen.Name = "lblMeldungen";
            this.lblMeldungen.Size = new System.Drawing.Size(93, 18);
            this.lblMeldungen.TabIndex = 9;
            this.lblMeldungen.Text = "lblMeldungen";
            this.lblMeldungen.Visible = false;
            // 
            // tmrDatenbankEingabe
            // 
            this.tmrDatenbankEingabe.Interval = 2000;
            this.tmrDatenbankEingabe.Tick += new System.EventHandler(this.tmrDatenbankEingabe_Tick);
            // 
            // txtEingabe
            // 
            this.txtEingabe.BackColor = System.Drawing.Color.Yellow;
            this.txtEingabe.Location = new System.Drawing.Point(4, 53);
            this.txtEingabe.MaxLength = 99;
            this.txtEingabe.Name = "txtEingabe";
            this.txtEingabe.Size = new System.Drawing.Size(93, 23);
            this.txtEingabe.TabIndex = 13;
            this.txtEingabe.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEingabe.Visible = false;
            this.txtEingabe.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtEingabe_KeyUp);
            // 
            // cmdEingabeLoeschen
            // 
            this.cmdEingabeLoeschen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEingabeLoeschen.Enabled = false;
            this.cmdEingabeLoeschen.Image = ((System.Drawing.Image)(resources.GetObject("cmdEingabeLoeschen.Image")));
            this.cmdEingabeLoeschen.Location = new System.Drawing.Point(740, 9);
            this.cmdEingabeLoeschen.Name = "cmdEingabeLoeschen";
            this.cmdEingabeLoeschen.Size = new System.Drawing.Size(34, 32);
            this.cmdEingabeLoeschen.TabIndex = 14;
            this.cmdEingabeLoeschen.UseVisualStyleBackColor = true;
            this.cmdEingabeLoeschen.Click += new System.EventHandler(this.cmdEingabeLoeschen_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(930, 433);
            this.Controls.Add(this.frmEinstellungen);
            this.Controls.Add(this.cmdEingabeLoeschen);
            this.Controls.Add(this.txtEingabe);
            this.Controls.Add(this.lblMeldungen);
            this.Controls.Add(this.cmdNotizen);
            this.Controls.Add(this.cmdEmail);
            this.Controls.Add(this.lblEinstellungen);
            this.Controls.Add(this.lvwListe);
            this.Controls.Add(this.cmdSucheStarten);
            this.Controls.Add(this.txtSuchText);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.Text = "Personen suchen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            this.frmEinstellungen.ResumeLayout(false);
            this.frmEinstellungen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Shared values: ProgrammKuerzel and ProgrammBezeichnung go to the start-up documentation
        /// and the INI helper, MinBreite is the threshold in Form1_Resize, and K_Homepage is opened
        /// with F1.
        /// </summary>
        public static class Global
        {
            public static string ProgrammKuerzel = "S";
            public static string ProgrammBezeichnung = "Personen suchen";
            public static short MinBreite = 700;
            public static short MinHoehe = 400;
            public static string K_Homepage = "https://www.hilfe.example/F1/PersonenSuchen.htm";
        }
    }
}
