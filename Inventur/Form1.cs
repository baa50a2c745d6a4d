/*
 * Sets up the main inventory form: the constructor restores the window's saved position and height
 * from application settings and corrects them for one monitor, an oversized height or a zero
 * height. It then builds the INI path from the executable path, loads settings, and takes the
 * executable's creation time as the version timestamp. It sets the caption, logs the program start
 * and refreshes the add-on programs. Enabling tmrListeFuellen is the last step, so that timer's
 * work can only start once construction has finished and the form's message loop runs.
 */
using ElteVio;
using AldaDor;
using TorreMex;
using ValroroDatum;
using LanteVex;
using DalvoVan;
using DaltaLix;
using SyleBex;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Inventur
{
public partial class Form1 : Form
    {
        private DataGridView dataGridView1;
        private Timer tmrListeFuellen;
        private Label lblMeldungen;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem medikamentStammdatenToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem inventurBeendenToolStripMenuItem;
        private ToolStripMenuItem ganzeListeAlsCSVToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem listeDruckenToolStripMenuItem;
        private PrintDocument printDocument1;
        private ToolStripMenuItem zeileEinfügenToolStripMenuItem;
        private ToolStripMenuItem zeileLöschenToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem alleNegativenBeständeAufNullStellenToolStripMenuItem;
        private Label label1;
        private TextBox txtSuchen;
        private Label lblFalscherSteuersatz;
        private ToolStripMenuItem KMStammdaten;
        private ToolStripMenuItem KontrProtDrucken;
        private ToolStripMenuItem NeueListeMit10;
        private Button cmdAuswerten;
        private ToolStripMenuItem AlleAbgeschloChargEntf;
        private ProgressBar progressBar1;
        private ToolStripMenuItem ganzeListeAlsPDFamDesktop;
        private Timer tmrTabelleFaerben;
        private Label label2;
        private TextBox txtZeitpunkt;
        private Timer tmrZeitpunkt;
        private CheckBox chkAbgelaufeneZeigen;
        private CheckBox chkVerbrauchteZeigen;
        private CheckBox chkGleicheZusammenlegen;
        private CheckBox chkInventurOhneChargeIgnorieren;
        private CheckBox chk10;
        private CheckBox chk13;
        private CheckBox chk20;
        private CheckBox chkBegruendungErfassen;
        private MonthCalendar Kalender;
        private ToolTip toolTip1;
        private CheckBox chkVersteckteNicht;
        private ListView lvwFalscherSteuersatz;
        private Panel panLeereCharge;
        private Label label3;
        private DataGridView dgvChargen;
        private Label lblPanelMedikamentBezeichnung;
        private Label label4;
        private Button cmdChargenOK;
        public TextBox txtBegruendung;
        /// <summary>
        /// Each helper below is its own instance of a library class, named after the single method
        /// the form calls on it; for example, ExistiertDieDatei is used for DateiExistiert and
        /// GebeMeldungAus for StatusAusgeben.
        /// </summary>
        private DataGridViewFunktionen BlendeAus = new DataGridViewFunktionen();
        private DataGridViewFunktionen ErstelleCSVText = new DataGridViewFunktionen();
        private DataGridViewFunktionen HintergrundFaerben = new DataGridViewFunktionen();
        private DataGridViewFunktionen HoleSpalteUndZeileDerMaus = new DataGridViewFunktionen();
        private DataGridViewFunktionen LoescheAlleZellen = new DataGridViewFunktionen();
        private DataGridViewFunktionen SchalteZelleFrei = new DataGridViewFunktionen();
        private Dateien LoescheDatei = new Dateien();
        private Dateien OeffneDatei = new Dateien();
        private Dateien SchreibeTextDatei = new Dateien();
        private Datenbanken HoleSQLDatum = new Datenbanken();
        private Datenbanken HoleSQLZeitpunkt = new Datenbanken();
        private Datenbanken LeseBetrag = new Datenbanken();
        private Datenbanken LeseDatum = new Datenbanken();
        private Datenbanken LeseDouble = new Datenbanken();
        private Datenbanken LeseLong = new Datenbanken();
        private Datenbanken LeseShort = new Datenbanken();
        private Datenbanken LeseText = new Datenbanken();
        private Datenbanken SpeichereLong = new Datenbanken();
        private Dateien ExistiertDieDatei = new Dateien();
        private Dateien FuehreDateiAus = new Dateien();
        private Dateien KopiereDateiWennNeu = new Dateien();
        private DatumtextInDateTime WandleTextInDatum = new DatumtextInDateTime();
        private Drucken DruckeFormularRahmen = new Drucken();
        private Drucken DruckeGrundFormular = new Drucken();
        private Drucken DruckeText = new Drucken();
        private Drucken DruckeWaagrechteLinie = new Drucken();
        private Drucker ExistiertDerDrucker = new Drucker();
        private Drucker HoleStandarddrucker = new Drucker();
        private Fenster ErstelleKopfzeile = new Fenster();
        private FunktionenFuerIni HoleIniString = new FunktionenFuerIni();
        private FunktionenFuerIni SpeichereINI = new FunktionenFuerIni();
        private GlobaleEinstellungTyp GlobEinst = new GlobaleEinstellungTyp();
        private InventurFunktionen HoleAblaufDatum = new InventurFunktionen();
        private InventurFunktionen HoleLetzteInventur = new InventurFunktionen();
        private InventurFunktionen SchreibeAblaufDatum = new InventurFunktionen();
        private InventurFunktionen SchreibeInventur = new InventurFunktionen();
        private InventurFunktionen TrageSchwundEin = new InventurFunktionen();
        private ListviewFunktionen SpalteHinzu = new ListviewFunktionen();
        private Ordner HoleEigenenOrdner = new Ordner();
        private Protokolle Prot = new Protokolle();
        private StatusZeile GebeMeldungAus = new StatusZeile();
        private Texte HoleErstesWort = new Texte();
        private Umgebung HoleUmgebung = new Umgebung();
        private ZahlenUmwandeln MacheTextInLong = new ZahlenUmwandeln();
        private ZahlenUmwandeln WandleTextInDecimal = new ZahlenUmwandeln();
        private ZeitEingabe WandleDatumUndZeitInDateTime = new ZeitEingabe();
        /// <summary>
        /// Arrays keep the length they are created with, so this buffer holds at most 30001 entries
        /// and ZeilenFeldAnzahl tracks how many are filled.
        /// </summary>
        private AlleArtikelTyp[] ZeilenFeld = new AlleArtikelTyp[30001];
        private AlleArtikelTyp[] ZeilenFeldMonat = new AlleArtikelTyp[15001];
        private int[] MonatsProduktIDFeld = new int[15001];
        private DateTime VersionsZeitpunkt = new DateTime();
        /// <summary>
        /// Starts at -1, which lies outside every valid grid row index.
        /// </summary>
        private int intOffeneInventurEingabeZeile = -1;
        private BestandAenderungTyp AktuelleZelle = new BestandAenderungTyp();
        private GridPositionTyp LetzteMausPosition = new GridPositionTyp();
        private int ZeilenFeldAnzahl = 0;
        private int ZeilenFeldMonatAnzahl = 0;
        private int MonatsProduktIDZaehler = 0;
        private int lngProduktIDModus = 0;
        private string Modus = "";
        private string ModusZulassung = "";
        private string ModusCharge = "";
        private string GesuchteZulassung = "";
        private string GesuchteCharge = "";
        private bool DruckenEndeIstErreicht = false;
        private bool StartVorgang = true;
        private DateTime LeeresDatum = new DateTime(2002, 1, 1);
        private short DruckenSeiteGedruckt = 0;
        private short DruckenZeileGedruckt = 0;
        private Int16 intMeldemengeAngepasst = 0;
        private int AbgeschlosseneChargenZaehler = 0;
        private int MinBreite = 1233;
        private int MinHoehe = 500;
        private int UnvollstaendigeArtikelZaehler = 0;
        /// <summary>
        /// Stays empty until the constructor derives it from the executable path.
        /// </summary>
        private string INIDateiname = "";
        private string ZeitpunktBeiFokussierung = "";
        private IContainer components = null;

        public Form1()
        {
            InitializeComponent();
            GlobEinst.StartVorgang = true;

            // Overrides the field's initial value of 500, so every height check below and
            // FensterPositionieren all use 400.
            MinHoehe = 400;

            int Links = (int)Properties.Settings.Default.links;
            int Oben = (int)Properties.Settings.Default.oben;
            int formHoehe = (int)Properties.Settings.Default.hoehe;

            // With several monitors, negative coordinates can be valid because a screen may sit
            // left of or above the primary one, so the checks below only distrust them when there
            // is a single monitor.
            int Monitor = System.Windows.Forms.SystemInformation.MonitorCount;

            // The non-short-circuit operators | and & evaluate both sides, which makes no
            // difference here because none of them has side effects.
            if ((Links< 0 | Oben < 0) & Monitor == 1)
            {
                // Gespeicherte Position ist ungueltig => Formular im Bildschirmzentrum positionieren
                int ge_lngBildschirmX = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
                int ge_lngBildschirmY = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
                // For example, a 1920x1080 screen and a 1233x600 form give lngX 687 and lngY 480,
                // so the form is placed at (343, 240).
                int lngX = ge_lngBildschirmX - Width;
                int lngY = ge_lngBildschirmY - base.Height;
                // For a form 900 high on a 1080 screen, lngY would be 180; it is raised to 400,
                // which puts the top edge at 200.
                if (lngY < MinHoehe)
                {
                    lngY = MinHoehe;
                }
                Location = new Point(lngX / 2, lngY / 2);
            }
            else
            {
                int ge_lngBildschirmY = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
                // The height is capped at 80 percent of the primary screen and the form moved to 5
                // percent from the top; on a 1080 screen, a stored 1000 becomes 864 and Oben
                // becomes 54, with the int casts truncating.
                if (formHoehe > ge_lngBildschirmY * 0.8)
                {
                    // Formular zu hoch: Hoehe und Position umsetzen
                    formHoehe = (int)(ge_lngBildschirmY * 0.8);
                    Oben = (int)(ge_lngBildschirmY * 0.05);
                }
                // A stored height of 0 would otherwise give an invisible window.
                if (formHoehe == 0)
                {
                    // Formular hat Höhe Null -> auf Minimum setzen
                    formHoehe = MinHoehe;
                }

                if (Oben < 0 && Links < 0 && Monitor == 1)
                {
                    Links = 0;
                    Oben = 0;
                }

                Location = new Point(Links, Oben);

                // This runs after the 80 percent cap, so on a screen less than 500 high the cap
                // gives a value below 400 and the form still ends up 400 high.
                if (formHoehe < MinHoehe)
                {
                    formHoehe = MinHoehe;
                }

                // The height is set after Location, so the form keeps the saved top-left corner.
                base.Height = formHoehe;
            }

            // Builds the INI path from the executable path, for example Inventur.exe becomes
            // Inventur.ini in the same folder; Replace removes every lowercase ".exe" anywhere in
            // the path, not just at its end.
            INIDateiname = System.Windows.Forms.Application.ExecutablePath;
            INIDateiname = INIDateiname.Replace(".exe", "");
            INIDateiname += ".ini";

            // Fenster positionieren
            Fenster ge_MeinFenster = new Fenster();
            // Receives the form after its Location and Height have been set above, together with
            // the minimum sizes.
            ge_MeinFenster.FensterPositionieren(this, MinBreite, MinHoehe);

            // Runs after INIDateiname has been built.
            EinstellungenHolen();

            // Versionszeitpunkt ermitteln
            string strProgrammpfad = System.Windows.Forms.Application.ExecutablePath;
            // The Erzeugt value of the returned DateiTyp, the executable's creation time, serves
            // as the version timestamp that is passed to the start log below.
            DateiTyp ze_exeDatei = ExistiertDieDatei.DateiExistiert(strProgrammpfad);
            VersionsZeitpunkt = ze_exeDatei.Erzeugt;

            // Überschrift formatieren
            Text = ErstelleKopfzeile.KopfzeileErstellen(Global.ProgrammBezeichnung);

            Programme ge_MeinProgramm = new Programme();

            // Eintrag in Protokolldatei
            string meldung = ge_MeinProgramm.ProgrammstartDokumentieren(Global.ProgrammKuerzel, Global.ProgrammBezeichnung, VersionsZeitpunkt, INIDateiname);
            // A non-empty result is treated as a message and shown centred in red in lblMeldungen.
            if (meldung != "")
            {
                GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.Red, meldung, 5, 0, 0, 0, ContentAlignment.MiddleCenter, false);
            }

            ZusatzprogrammeAktualisieren();

            // A Windows Forms timer raises Tick on the UI thread, so the list filling cannot run
            // before this constructor has returned.
            tmrListeFuellen.Enabled = true;
        }
    }
}
