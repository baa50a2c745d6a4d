/*
 * Holds the form's state fields, its helper instances and its startup path, plus two small types
 * that sit beside the form. At construction the form logs its command line, reads up to three
 * numeric arguments into person, vet and visit IDs, loads form data, restores three checkbox
 * options from the saved user settings and then starts timer1. StartVorgang stays true from the
 * constructor's first statement until timer1's second Tick subscriber runs, so it is cleared after
 * timer1_Tick on each tick. VisitenDaten only carries one visit's counts. PDFErstellen writes PDF
 * printer settings for a target file and sends one blank page to that printer.
 * InitializeComponentPart6 builds the later tabs, the legend strip, the hidden overlay panels and
 * the list view, and adds them to the form.
 */
using System;
using System.IO;
using System.Drawing.Printing;
using System.Windows.Forms;
using BetriebserhebungsprotokollRinder.Properties;

namespace BetriebserhebungsprotokollRinder
{
    /// <summary>
    /// Tierzahlen einer Visite, wie VorigeVisteSuchen sie liest
    /// </summary>
    public class VisitenDaten
    {
        /// <summary>
        /// Plain public fields with no validation, so a new instance holds 0 in every number until
        /// it is filled.
        /// </summary>
        public int ID;
        public int LFBIS;
        public int Wievielte;
        /// <summary>
        /// Left unassigned, this holds DateTime.MinValue.
        /// </summary>
        public DateTime Datum;
        public int Kaelber;
        public int Kalbinnen;
        public int Kuehe;
        public int Mutterkuehe;
        public int Masttiere;
    }

    /// <summary>
    /// Erstellt über den Bullzip-Drucker eine PDF-Testseite im aktuellen Ordner
    /// </summary>
    class PDFErstellen
    {
        /// <summary>
        /// Returns true once Print returns without throwing, and false if creating or printing the
        /// document throws. The output name is appended to the current working directory with a
        /// backslash, so for a directory of D:\Work and Dateiname Test.pdf the target is
        /// D:\Work\Test.pdf.
        /// </summary>
        public bool DokumentErstellen(string Dateiname)
        {
            // The printer settings are filled and persisted before any document exists, so the
            // print job already finds the output path and options in place.
            var settings = new Bullzip.PdfWriter.PdfSettings();
            // The same name is copied onto the PrintDocument below. If no installed printer has
            // this name, Print throws and the method returns false.
            settings.PrinterName = "Bullzip_PDF_Printer";
            // GetCurrentDirectory is read at call time, so it reflects any directory change made
            // earlier in the process. Dateiname is joined as given, so a name that contains a
            // folder puts the file below the current directory.
            settings.SetValue("Output", Directory.GetCurrentDirectory() + "\\" + Dateiname);
            // These three keys are set before WriteSettings, so they are persisted in the same
            // write as the output path.
            settings.SetValue("ShowPDF", "no");
            settings.SetValue("ShowSettings", "never");
            settings.SetValue("ShowSaveAS", "never");
            // This call sits outside the try block, so an exception while persisting the settings
            // reaches the caller instead of producing false.
            settings.WriteSettings(Bullzip.PdfWriter.PdfSettingsFileType.UserDefault);
            try
            {
                // No PrintPage handler is attached, so Print produces a single empty page on the
                // named printer.
                PrintDocument Testseite = new PrintDocument();
                Testseite.PrinterSettings.PrinterName = settings.PrinterName;
                Testseite.Print();
            }
            catch
            {
                // Any exception from creating or printing is swallowed and reported only as false;
                // its details are not kept.
                return false;
            }
            return true;
        }
    }

    public partial class Form1 : Form
    {
        /// <summary>
        /// Nested static class, so its fields are shared by every Form1 instance and other code can
        /// reach them as Form1.Global.
        /// </summary>
        public static class Global
        {
            /// <summary>
            /// Passed as the first argument of ProtokollEintragSchreiben, as in the startup log
            /// entry in the constructor.
            /// </summary>
            public static string ProgrammKuerzel = "X";      //für Protokoll
            /// <summary>
            /// These are bare file names without a folder. They are static fields rather than
            /// constants, so any code may reassign them at run time.
            /// </summary>
            public static string TierarztDBName = "Tierarzt.mdb";
            public static string KontaktDBName = "Kontakt.mdb";
        }

        /// <summary>
        /// True from the constructor's first statement until the end of the first timer1 tick, when
        /// the anonymous Tick handler clears it.
        /// </summary>
        private bool StartVorgang = false;
        /// <summary>
        /// Both flags start false; nothing in this file sets them.
        /// </summary>
        private bool StammdatenUnvollstaendig = false;
        private bool VisiteGeschlossen = false;
        /// <summary>
        /// LFBIS and Wievielte share their names with VisitenDaten fields and start at 0.
        /// </summary>
        private int LFBIS = 0;
        private int Wievielte = 0;
        private int ErhebungJahr = 0;
        /// <summary>
        /// Set from the third command-line argument. It stays 0 when fewer than four entries,
        /// program path included, are present.
        /// </summary>
        private int TgdVisitenID = 0;
        /// <summary>
        /// Set from the first and second command-line arguments respectively; each stays 0 when its
        /// argument is absent.
        /// </summary>
        private int GlobalePersonenID = 0;
        private int GlobaleInterneTierarztnummer = 0;
        /// <summary>
        /// Unassigned DateTime field, so it holds DateTime.MinValue until code sets it.
        /// </summary>
        private DateTime Datum;

        /// <summary>
        /// Helper instances are created by field initializers, which run before the constructor
        /// body, so Prot is ready when the constructor logs the command line.
        /// </summary>
        private AldaDor.Protokolle Prot = new AldaDor.Protokolle();
        /// <summary>
        /// HoleFeldInhalt and HoleSQLDatum are two separate instances of the same Datenbanken type.
        /// </summary>
        private TorreMex.Datenbanken HoleFeldInhalt = new TorreMex.Datenbanken();
        private TorreMex.Datenbanken HoleSQLDatum = new TorreMex.Datenbanken();
        private DaltaLix.ListviewFunktionen SpalteHinzu = new DaltaLix.ListviewFunktionen();
        private DalvoVan.Farben Vordergrund = new DalvoVan.Farben();
        /// <summary>
        /// Its TextInLong result is stored into the int ID fields in the constructor.
        /// </summary>
        private ElteVio.ZahlenUmwandeln TextInLongZahl = new ElteVio.ZahlenUmwandeln();
        /// <summary>
        /// Three separate ValroroDatum helpers, one per type used.
        /// </summary>
        private ValroroDatum.DatumEingabe DatumText = new ValroroDatum.DatumEingabe();
        private ValroroDatum.DatumtextInDateTime DatumWert = new ValroroDatum.DatumtextInDateTime();
        private ValroroDatum.DatumFormatieren SQLDatumString = new ValroroDatum.DatumFormatieren();

        /// <summary>
        /// Aufruf: BetriebserhebungsprotokollRinder.exe PersonenID TierarztID [VisiteID], so wie
        /// NeueVisteOeffnen "0 0 VisiteID" übergibt. timer1 zeigt danach die Visite oder die
        /// Visitenliste des Betriebs; bis dahin speichert kein Eingabefeld.
        /// </summary>
        public Form1()
        {
            // Set before InitializeComponent, so the flag is already true while the controls are
            // built and while the saved settings are pushed into the checkboxes below.
            StartVorgang = true;
            InitializeComponent();

            // GetCommandLineArgs puts the program path at index 0, so the IDs start at index 1.
            // For the arguments 0 0 1234 the array has four entries, all three fields are set, and
            // TgdVisitenID becomes 1234.
            string[] Args = Environment.GetCommandLineArgs();
            // The log line holds the whole array joined by spaces, program path included.
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Programm gestartet: " + string.Join(" ", Args), 0, 10);
            // Each argument is read only if present, so with a single argument only
            // GlobalePersonenID changes and the other two IDs keep their initial 0.
            if (Args.Length > 1) GlobalePersonenID = TextInLongZahl.TextInLong(Args[1]);
            if (Args.Length > 2) GlobaleInterneTierarztnummer = TextInLongZahl.TextInLong(Args[2]);
            if (Args.Length > 3) TgdVisitenID = TextInLongZahl.TextInLong(Args[3]);

            // Runs with the three IDs already set from the command line and before the saved
            // options are restored.
            ForumulardatenLaden();
            // Setting Checked raises CheckedChanged when the value changes, and chkSignotec has
            // such a handler. The other two boxes are wired only to Click, which a programmatic
            // change does not raise.
            chkSignotec.Checked = Settings.Default.Signotec;
            chkKeinZeitstempel.Checked = Settings.Default.KeinZeitstempel;
            chkBeimDruckenZusaetzlichPDF.Checked = Settings.Default.BeimDruckenZusaetzlichPDF;

            // nach timer1_Tick (Visite geladen) wird wieder gespeichert
            timer1.Tick += delegate { StartVorgang = false; };
            // A Windows Forms timer ticks only once the message loop runs, so the first Tick comes
            // after the constructor returns. timer1_Tick was subscribed first, in the designer
            // code, so on each tick it runs before the anonymous handler that clears StartVorgang.
            timer1.Enabled = true;
        }

        /// <summary>
        /// Schließt lbl92Ka ab, legt Abschnitt 9.1, die Seiten 10 bis 12, die Legende, die
        /// Einstellungen, das Warten auf die Unterschrift und die Visitenliste an und fügt alles ins Fenster.
        /// </summary>
        private void InitializeComponentPart6()
        {
            this.lbl92Ka.Size = new System.Drawing.Size(40, 23);
            this.lbl92Ka.TabIndex = 95;
            this.lbl92Ka.Text = "Ka";
            this.lbl92Ka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl92Ka.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl92Ka_MouseDoubleClick);
            // 
            // label148
            // 
            this.label148.AutoSize = true;
            this.label148.Location = new System.Drawing.Point(174, 47);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(216, 16);
            this.label148.TabIndex = 94;
            this.label148.Text = "9.2. Ektoparasiten Behandlung";
            // 
            // lbl91Ma
            // 
            this.lbl91Ma.BackColor = System.Drawing.Color.LightGray;
            this.lbl91Ma.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl91Ma.Location = new System.Drawing.Point(547, 14);
            this.lbl91Ma.Name = "lbl91Ma";
            this.lbl91Ma.Size = new System.Drawing.Size(40, 23);
            this.lbl91Ma.TabIndex = 93;
            this.lbl91Ma.Text = "Ma";
            this.lbl91Ma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl91Ma.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl91Ma_MouseDoubleClick);
            // 
            // lbl91Kü
            // 
            this.lbl91Kü.BackColor = System.Drawing.Color.LightGray;
            this.lbl91Kü.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl91Kü.Location = new System.Drawing.Point(501, 14);
            this.lbl91Kü.Name = "lbl91Kü";
            this.lbl91Kü.Size = new System.Drawing.Size(40, 23);
            this.lbl91Kü.TabIndex = 92;
            this.lbl91Kü.Text = "Kü";
            this.lbl91Kü.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl91Kü.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl91Kü_MouseDoubleClick);
            // 
            // lbl91Klb
            // 
            this.lbl91Klb.BackColor = System.Drawing.Color.LightGray;
            this.lbl91Klb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl91Klb.Location = new System.Drawing.Point(455, 14);
            this.lbl91Klb.Name = "lbl91Klb";
            this.lbl91Klb.Size = new System.Drawing.Size(40, 23);
            this.lbl91Klb.TabIndex = 91;
            this.lbl91Klb.Text = "Klb";
            this.lbl91Klb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl91Klb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl91Klb_MouseDoubleClick);
            // 
            // lbl91Ka
            // 
            this.lbl91Ka.BackColor = System.Drawing.Color.LightGray;
            this.lbl91Ka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl91Ka.Location = new System.Drawing.Point(409, 14);
            this.lbl91Ka.Name = "lbl91Ka";
            this.lbl91Ka.Size = new System.Drawing.Size(40, 23);
            this.lbl91Ka.TabIndex = 90;
            this.lbl91Ka.Text = "Ka";
            this.lbl91Ka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl91Ka.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl91Ka_MouseDoubleClick);
            // 
            // label153
            // 
            this.label153.AutoSize = true;
            this.label153.Location = new System.Drawing.Point(174, 16);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(227, 16);
            this.label153.TabIndex = 89;
            this.label153.Text = "9.1. Behandlung bei Einstallung";
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.chkTupf);
            this.tabPage11.Controls.Add(this.chkFutter);
            this.tabPage11.Controls.Add(this.chkSektio);
            this.tabPage11.Controls.Add(this.chkHaut);
            this.tabPage11.Controls.Add(this.chkHarn);
            this.tabPage11.Controls.Add(this.chkKot);
            this.tabPage11.Controls.Add(this.chkMilch);
            this.tabPage11.Controls.Add(this.chkBlut);
            this.tabPage11.Location = new System.Drawing.Point(4, 67);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Size = new System.Drawing.Size(816, 339);
            this.tabPage11.TabIndex = 10;
            this.tabPage11.Text = "Diagnostische Maßnahmen";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // chkBlut
            // 
            this.chkBlut.AutoSize = true;
            this.chkBlut.Location = new System.Drawing.Point(40, 40);
            this.chkBlut.Name = "chkBlut";
            this.chkBlut.TabIndex = 0;
            this.chkBlut.Text = "Blutproben";
            this.chkBlut.UseVisualStyleBackColor = true;
            this.chkBlut.CheckedChanged += new System.EventHandler(this.chkBlut_CheckedChanged);
            // 
            // chkMilch
            // 
            this.chkMilch.AutoSize = true;
            this.chkMilch.Location = new System.Drawing.Point(230, 40);
            this.chkMilch.Name = "chkMilch";
            this.chkMilch.TabIndex = 1;
            this.chkMilch.Text = "Milchproben";
            this.chkMilch.UseVisualStyleBackColor = true;
            this.chkMilch.CheckedChanged += new System.EventHandler(this.chkMilch_CheckedChanged);
            // 
            // chkKot
            // 
            this.chkKot.AutoSize = true;
            this.chkKot.Location = new System.Drawing.Point(420, 40);
            this.chkKot.Name = "chkKot";
            this.chkKot.TabIndex = 2;
            this.chkKot.Text = "Kotproben";
            this.chkKot.UseVisualStyleBackColor = true;
            this.chkKot.CheckedChanged += new System.EventHandler(this.chkKot_CheckedChanged);
            // 
            // chkHarn
            // 
            this.chkHarn.AutoSize = true;
            this.chkHarn.Location = new System.Drawing.Point(610, 40);
            this.chkHarn.Name = "chkHarn";
            this.chkHarn.TabIndex = 3;
            this.chkHarn.Text = "Harnproben";
            this.chkHarn.UseVisualStyleBackColor = true;
            this.chkHarn.CheckedChanged += new System.EventHandler(this.chkHarn_CheckedChanged);
            // 
            // chkHaut
            // 
            this.chkHaut.AutoSize = true;
            this.chkHaut.Location = new System.Drawing.Point(40, 90);
            this.chkHaut.Name = "chkHaut";
            this.chkHaut.TabIndex = 4;
            this.chkHaut.Text = "Hautgeschabsel";
            this.chkHaut.UseVisualStyleBackColor = true;
            this.chkHaut.CheckedChanged += new System.EventHandler(this.chkHaut_CheckedChanged);
            // 
            // chkSektio
            // 
            this.chkSektio.AutoSize = true;
            this.chkSektio.Location = new System.Drawing.Point(230, 90);
            this.chkSektio.Name = "chkSektio";
            this.chkSektio.TabIndex = 5;
            this.chkSektio.Text = "Sektionen";
            this.chkSektio.UseVisualStyleBackColor = true;
            this.chkSektio.CheckedChanged += new System.EventHandler(this.chkSektio_CheckedChanged);
            // 
            // chkFutter
            // 
            this.chkFutter.AutoSize = true;
            this.chkFutter.Location = new System.Drawing.Point(420, 90);
            this.chkFutter.Name = "chkFutter";
            this.chkFutter.TabIndex = 6;
            this.chkFutter.Text = "Futterproben";
            this.chkFutter.UseVisualStyleBackColor = true;
            this.chkFutter.CheckedChanged += new System.EventHandler(this.chkFutter_CheckedChanged);
            // 
            // chkTupf
            // 
            this.chkTupf.AutoSize = true;
            this.chkTupf.Location = new System.Drawing.Point(610, 90);
            this.chkTupf.Name = "chkTupf";
            this.chkTupf.TabIndex = 7;
            this.chkTupf.Text = "Tupferproben";
            this.chkTupf.UseVisualStyleBackColor = true;
            this.chkTupf.CheckedChanged += new System.EventHandler(this.chkTupf_CheckedChanged);
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.txtAbgangsursachen);
            this.tabPage12.Location = new System.Drawing.Point(4, 67);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Size = new System.Drawing.Size(816, 339);
            this.tabPage12.TabIndex = 11;
            this.tabPage12.Text = "Abgangsursachen";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // txtAbgangsursachen
            // 
            this.txtAbgangsursachen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAbgangsursachen.Multiline = true;
            this.txtAbgangsursachen.Name = "txtAbgangsursachen";
            this.txtAbgangsursachen.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAbgangsursachen.TabIndex = 0;
            this.txtAbgangsursachen.TextChanged += new System.EventHandler(this.txtAbgangsursachen_TextChanged);
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.Add(this.txtAnmerkungen);
            this.tabPage13.Location = new System.Drawing.Point(4, 67);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Size = new System.Drawing.Size(816, 339);
            this.tabPage13.TabIndex = 12;
            this.tabPage13.Text = "Anmerkungen";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // txtAnmerkungen
            // 
            this.txtAnmerkungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAnmerkungen.Multiline = true;
            this.txtAnmerkungen.Name = "txtAnmerkungen";
            this.txtAnmerkungen.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAnmerkungen.TabIndex = 0;
            this.txtAnmerkungen.TextChanged += new System.EventHandler(this.txtAnmerkungen_TextChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Location = new System.Drawing.Point(8, 441);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(824, 36);
            this.panel1.TabIndex = 26;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.LightGray;
            this.label15.Location = new System.Drawing.Point(4, 6);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(150, 23);
            this.label15.Text = "X = Keine Beurteilung";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Lime;
            this.label16.Location = new System.Drawing.Point(158, 6);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(130, 23);
            this.label16.Text = "0 = Keine Mängel";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Yellow;
            this.label17.Location = new System.Drawing.Point(292, 6);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(120, 23);
            this.label17.Text = "1 = Mängel";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.Red;
            this.label18.ForeColor = System.Drawing.Color.White;
            this.label18.Location = new System.Drawing.Point(416, 6);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(170, 23);
            this.label18.Text = "2 = erheblicher Mangel";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(590, 6);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(230, 23);
            this.label19.Text = "Ka Kälber, Klb Kalbinnen, Kü Kühe, Ma Masttiere";
            this.label19.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMeldungen
            // 
            this.lblMeldungen.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMeldungen.Location = new System.Drawing.Point(8, 441);
            this.lblMeldungen.Name = "lblMeldungen";
            this.lblMeldungen.Size = new System.Drawing.Size(824, 36);
            this.lblMeldungen.TabIndex = 27;
            this.lblMeldungen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMeldungen.Visible = false;
            // 
            // lblEinstellungen
            // 
            this.lblEinstellungen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEinstellungen.Location = new System.Drawing.Point(712, 6);
            this.lblEinstellungen.Name = "lblEinstellungen";
            this.lblEinstellungen.Size = new System.Drawing.Size(120, 18);
            this.lblEinstellungen.TabIndex = 28;
            this.lblEinstellungen.Text = "Einstellungen";
            this.lblEinstellungen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEinstellungen.DoubleClick += new System.EventHandler(this.lblEinstellungen_DoubleClick);
            this.lblEinstellungen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblEinstellungen_MouseUp);
            // 
            // frmEinstellungen
            // 
            this.frmEinstellungen.BackColor = System.Drawing.Color.LightYellow;
            this.frmEinstellungen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.frmEinstellungen.Controls.Add(this.label27);
            this.frmEinstellungen.Controls.Add(this.chkSignotec);
            this.frmEinstellungen.Controls.Add(this.chkKeinZeitstempel);
            this.frmEinstellungen.Controls.Add(this.chkBeimDruckenZusaetzlichPDF);
            this.frmEinstellungen.Location = new System.Drawing.Point(472, 0);
            this.frmEinstellungen.Name = "frmEinstellungen";
            this.frmEinstellungen.Size = new System.Drawing.Size(360, 130);
            this.frmEinstellungen.TabIndex = 29;
            this.frmEinstellungen.Visible = false;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(8, 8);
            this.label27.Name = "label27";
            this.label27.Text = "Einstellungen (ESC schließt)";
            // 
            // chkSignotec
            // 
            this.chkSignotec.AutoSize = true;
            this.chkSignotec.Location = new System.Drawing.Point(12, 36);
            this.chkSignotec.Name = "chkSignotec";
            this.chkSignotec.TabIndex = 0;
            this.chkSignotec.Text = "Unterschrift am Signotec-Pad";
            this.chkSignotec.UseVisualStyleBackColor = true;
            this.chkSignotec.Click += new System.EventHandler(this.chkSignotec_Click_1);
            this.chkSignotec.CheckedChanged += new System.EventHandler(this.chkSignotec_CheckedChanged);
            // 
            // chkKeinZeitstempel
            // 
            this.chkKeinZeitstempel.AutoSize = true;
            this.chkKeinZeitstempel.Location = new System.Drawing.Point(12, 66);
            this.chkKeinZeitstempel.Name = "chkKeinZeitstempel";
            this.chkKeinZeitstempel.TabIndex = 1;
            this.chkKeinZeitstempel.Text = "Kein Zeitstempel bei der Unterschrift";
            this.chkKeinZeitstempel.UseVisualStyleBackColor = true;
            this.chkKeinZeitstempel.Click += new System.EventHandler(this.chkKeinZeitstempel_Click);
            // 
            // chkBeimDruckenZusaetzlichPDF
            // 
            this.chkBeimDruckenZusaetzlichPDF.AutoSize = true;
            this.chkBeimDruckenZusaetzlichPDF.Location = new System.Drawing.Point(12, 96);
            this.chkBeimDruckenZusaetzlichPDF.Name = "chkBeimDruckenZusaetzlichPDF";
            this.chkBeimDruckenZusaetzlichPDF.TabIndex = 2;
            this.chkBeimDruckenZusaetzlichPDF.Text = "Beim Drucken zusätzlich ein PDF erstellen";
            this.chkBeimDruckenZusaetzlichPDF.UseVisualStyleBackColor = true;
            this.chkBeimDruckenZusaetzlichPDF.Click += new System.EventHandler(this.chkBeimDruckenZusaetzlichPDF_Click);
            // 
            // frmWartenAufUnterschrift
            // 
            this.frmWartenAufUnterschrift.BackColor = System.Drawing.Color.LightYellow;
            this.frmWartenAufUnterschrift.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.frmWartenAufUnterschrift.Controls.Add(this.label28);
            this.frmWartenAufUnterschrift.Controls.Add(this.cmdNichtMehrWarten);
            this.frmWartenAufUnterschrift.Location = new System.Drawing.Point(231, 161);
            this.frmWartenAufUnterschrift.Name = "frmWartenAufUnterschrift";
            this.frmWartenAufUnterschrift.Size = new System.Drawing.Size(400, 200);
            this.frmWartenAufUnterschrift.TabIndex = 30;
            this.frmWartenAufUnterschrift.Visible = false;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(20, 30);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(360, 60);
            this.label28.Text = "Warten auf die Unterschrift ...";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmdNichtMehrWarten
            // 
            this.cmdNichtMehrWarten.Location = new System.Drawing.Point(110, 120);
            this.cmdNichtMehrWarten.Name = "cmdNichtMehrWarten";
            this.cmdNichtMehrWarten.Size = new System.Drawing.Size(180, 40);
            this.cmdNichtMehrWarten.TabIndex = 0;
            this.cmdNichtMehrWarten.Text = "Nicht mehr warten";
            this.cmdNichtMehrWarten.UseVisualStyleBackColor = true;
            this.cmdNichtMehrWarten.Click += new System.EventHandler(this.cmdNichtMehrWarten_Click);
            // 
            // lvwListe
            // 
            this.lvwListe.HideSelection = false;
            this.lvwListe.Location = new System.Drawing.Point(40, 60);
            this.lvwListe.Name = "lvwListe";
            this.lvwListe.Size = new System.Drawing.Size(760, 300);
            this.lvwListe.TabIndex = 31;
            this.lvwListe.UseCompatibleStateImageBehavior = false;
            this.lvwListe.Visible = false;
            this.lvwListe.DoubleClick += new System.EventHandler(this.lvwListe_DoubleClick);
            this.lvwListe.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvwListe_KeyUp);
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint_1);
            this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint_1);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage_1);
            // 
            // timer1
            // 
            this.timer1.Interval = 100;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tmrUnwichtigesAusblenden
            // 
            this.tmrUnwichtigesAusblenden.Tick += new System.EventHandler(this.tmrUnwichtigesAusblenden_Tick);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(846, 483);
            this.Controls.Add(this.frmWartenAufUnterschrift);
            this.Controls.Add(this.frmEinstellungen);
            this.Controls.Add(this.lvwListe);
            this.Controls.Add(this.lblMeldungen);
            this.Controls.Add(this.lblEinstellungen);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Betriebserhebungsprotokoll Rinder";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            this.tabControl1.ResumeLayout(false);
            this.tabPage0.ResumeLayout(false);
            this.tabPage0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTierarzt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTierhalter)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            this.tabPage12.ResumeLayout(false);
            this.tabPage12.PerformLayout();
            this.tabPage13.ResumeLayout(false);
            this.tabPage13.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.frmWartenAufUnterschrift.ResumeLayout(false);
            this.frmEinstellungen.ResumeLayout(false);
            this.frmEinstellungen.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer tmrWartenAufUnterschrift;
        /// <summary>
        /// tabControl1 hosts tabPage0 to tabPage13, and each page's layout is resumed at the end of
        /// InitializeComponentPart6.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage0;
        private System.Windows.Forms.Button cmdAbschliessen;
        private System.Windows.Forms.Button cmdNaechsteErhebung;
        /// <summary>
        /// Both picture boxes have EndInit called in InitializeComponentPart6, which ends their
        /// batch initialisation before the form's layout resumes.
        /// </summary>
        private System.Windows.Forms.PictureBox picTierarzt;
        private System.Windows.Forms.PictureBox picTierhalter;
        private System.Windows.Forms.Button cmdDokumentErstellen;
        private System.Windows.Forms.TextBox txtErhebungJahr;
        private System.Windows.Forms.TextBox txtMasttiere;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtMutterkuehe;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtKuehe;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtKalbinnen;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtKaelber;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblTierarztName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblTierhalter;
        private System.Windows.Forms.Label lblVetNr;
        private System.Windows.Forms.Label lblLFBIS;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtErhebungNr;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtDatumDerErhebung;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ComboBox cmb15;
        private System.Windows.Forms.ComboBox cmb14;
        private System.Windows.Forms.ComboBox cmb13;
        private System.Windows.Forms.ComboBox cmb12;
        private System.Windows.Forms.ComboBox cmb11;
        private System.Windows.Forms.Label lbl15;
        private System.Windows.Forms.Label lbl14;
        private System.Windows.Forms.Label lbl13;
        private System.Windows.Forms.Label lbl12;
        private System.Windows.Forms.Label lbl11;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// Each section row has four labels with the suffixes Ka, Klb, Kü and Ma, the groups named
        /// in label19's legend. Where InitializeComponentPart6 sets them up, they start LightGray,
        /// the colour the legend gives to X, and each reacts to a double-click.
        /// </summary>
        private System.Windows.Forms.Label lbl24Ma;
        private System.Windows.Forms.Label lbl24Kü;
        private System.Windows.Forms.Label lbl24Klb;
        private System.Windows.Forms.Label lbl24Ka;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label lbl23Ma;
        private System.Windows.Forms.Label lbl23Kü;
        private System.Windows.Forms.Label lbl23Klb;
        private System.Windows.Forms.Label lbl23Ka;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label lbl22Ma;
        private System.Windows.Forms.Label lbl22Kü;
        private System.Windows.Forms.Label lbl22Klb;
        private System.Windows.Forms.Label lbl22Ka;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label lbl21Ma;
        private System.Windows.Forms.Label lbl21Kü;
        private System.Windows.Forms.Label lbl21Klb;
        private System.Windows.Forms.Label lbl21Ka;
        private System.Windows.Forms.Label lbl21Masttiere;
        private System.Windows.Forms.Label lbl21Kühe;
        private System.Windows.Forms.Label lbl21Kalbinnen;
        private System.Windows.Forms.Label lbl21Kälber;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TabPage tabPage3;
        /// <summary>
        /// Text boxes for section 3.14, one per group, with the same four suffixes as the label
        /// rows.
        /// </summary>
        private System.Windows.Forms.TextBox txt314Ma;
        private System.Windows.Forms.TextBox txt314Kü;
        private System.Windows.Forms.TextBox txt314Klb;
        private System.Windows.Forms.TextBox txt314Ka;
        private System.Windows.Forms.TextBox txt313;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label lbl313Ma;
        private System.Windows.Forms.Label lbl313Kü;
        private System.Windows.Forms.Label lbl313Klb;
        private System.Windows.Forms.Label lbl313Ka;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label lbl312Ma;
        private System.Windows.Forms.Label lbl312Kü;
        private System.Windows.Forms.Label lbl312Klb;
        private System.Windows.Forms.Label lbl312Ka;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label lbl311Ma;
        private System.Windows.Forms.Label lbl311Kü;
        private System.Windows.Forms.Label lbl311Klb;
        private System.Windows.Forms.Label lbl311Ka;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label lbl310Ma;
        private System.Windows.Forms.Label lbl310Kü;
        private System.Windows.Forms.Label lbl310Klb;
        private System.Windows.Forms.Label lbl310Ka;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label lbl39Ma;
        private System.Windows.Forms.Label lbl39Kü;
        private System.Windows.Forms.Label lbl39Klb;
        private System.Windows.Forms.Label lbl39Ka;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label lbl38Ma;
        private System.Windows.Forms.Label lbl38Kü;
        private System.Windows.Forms.Label lbl38Klb;
        private System.Windows.Forms.Label lbl38Ka;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label lbl37Ma;
        private System.Windows.Forms.Label lbl37Kü;
        private System.Windows.Forms.Label lbl37Klb;
        private System.Windows.Forms.Label lbl37Ka;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label lbl36Ma;
        private System.Windows.Forms.Label lbl36Kü;
        private System.Windows.Forms.Label lbl36Klb;
        private System.Windows.Forms.Label lbl36Ka;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label lbl35Ma;
        private System.Windows.Forms.Label lbl35Kü;
        private System.Windows.Forms.Label lbl35Klb;
        private System.Windows.Forms.Label lbl35Ka;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label lbl34Ma;
        private System.Windows.Forms.Label lbl34Kü;
        private System.Windows.Forms.Label lbl34Klb;
        private System.Windows.Forms.Label lbl34Ka;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label lbl33Ma;
        private System.Windows.Forms.Label lbl33Kü;
        private System.Windows.Forms.Label lbl33Klb;
        private System.Windows.Forms.Label lbl33Ka;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label lbl32Ma;
        private System.Windows.Forms.Label lbl32Kü;
        private System.Windows.Forms.Label lbl32Klb;
        private System.Windows.Forms.Label lbl32Ka;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label lbl31Ma;
        private System.Windows.Forms.Label lbl31Kü;
        private System.Windows.Forms.Label lbl31Klb;
        private System.Windows.Forms.Label lbl31Ka;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.ComboBox cmb47;
        private System.Windows.Forms.Label lbl47;
        private System.Windows.Forms.ComboBox cmb46;
        private System.Windows.Forms.Label lbl46;
        private System.Windows.Forms.ComboBox cmb45;
        private System.Windows.Forms.ComboBox cmb44;
        private System.Windows.Forms.ComboBox cmb43;
        private System.Windows.Forms.ComboBox cmb42;
        private System.Windows.Forms.ComboBox cmb41;
        private System.Windows.Forms.Label lbl45;
        private System.Windows.Forms.Label lbl44;
        private System.Windows.Forms.Label lbl43;
        private System.Windows.Forms.Label lbl42;
        private System.Windows.Forms.Label lbl41;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TextBox txt56;
        private System.Windows.Forms.Label lbl56Ma;
        private System.Windows.Forms.Label lbl56Kü;
        private System.Windows.Forms.Label lbl56Klb;
        private System.Windows.Forms.Label lbl56Ka;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label lbl55Ma;
        private System.Windows.Forms.Label lbl55Kü;
        private System.Windows.Forms.Label lbl55Klb;
        private System.Windows.Forms.Label lbl55Ka;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label lbl54Ma;
        private System.Windows.Forms.Label lbl54Kü;
        private System.Windows.Forms.Label lbl54Klb;
        private System.Windows.Forms.Label lbl54Ka;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label lbl53Ma;
        private System.Windows.Forms.Label lbl53Kü;
        private System.Windows.Forms.Label lbl53Klb;
        private System.Windows.Forms.Label lbl53Ka;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label lbl52Ma;
        private System.Windows.Forms.Label lbl52Kü;
        private System.Windows.Forms.Label lbl52Klb;
        private System.Windows.Forms.Label lbl52Ka;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label lbl51Ma;
        private System.Windows.Forms.Label lbl51Kü;
        private System.Windows.Forms.Label lbl51Klb;
        private System.Windows.Forms.Label lbl51Ka;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TextBox txt615;
        private System.Windows.Forms.Label lbl615Ma;
        private System.Windows.Forms.Label lbl615Kü;
        private System.Windows.Forms.Label lbl615Klb;
        private System.Windows.Forms.Label lbl615Ka;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label lbl614Ma;
        private System.Windows.Forms.Label lbl614Kü;
        private System.Windows.Forms.Label lbl614Klb;
        private System.Windows.Forms.Label lbl614Ka;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label lbl613Ma;
        private System.Windows.Forms.Label lbl613Kü;
        private System.Windows.Forms.Label lbl613Klb;
        private System.Windows.Forms.Label lbl613Ka;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label lbl612Ma;
        private System.Windows.Forms.Label lbl612Kü;
        private System.Windows.Forms.Label lbl612Klb;
        private System.Windows.Forms.Label lbl612Ka;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label lbl611Ma;
        private System.Windows.Forms.Label lbl611Kü;
        private System.Windows.Forms.Label lbl611Klb;
        private System.Windows.Forms.Label lbl611Ka;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.ComboBox cmb6226;
        private System.Windows.Forms.ComboBox cmb6225;
        private System.Windows.Forms.ComboBox cmb6224;
        private System.Windows.Forms.ComboBox cmb6223;
        private System.Windows.Forms.ComboBox cmb6222;
        private System.Windows.Forms.ComboBox cmb6221z;
        private System.Windows.Forms.ComboBox cmb6221k;
        private System.Windows.Forms.ComboBox cmb6221;
        private System.Windows.Forms.ComboBox cmb622;
        private System.Windows.Forms.ComboBox cmb6213;
        private System.Windows.Forms.ComboBox cmb6212;
        private System.Windows.Forms.ComboBox cmb6211;
        private System.Windows.Forms.ComboBox cmb621;
        private System.Windows.Forms.TextBox txt6226;
        private System.Windows.Forms.TextBox txt6225;
        private System.Windows.Forms.Label lbl6226;
        private System.Windows.Forms.Label lbl6225;
        private System.Windows.Forms.Label lbl6224;
        private System.Windows.Forms.Label lbl6223;
        private System.Windows.Forms.Label lbl6222;
        private System.Windows.Forms.CheckBox chk6221zz;
        private System.Windows.Forms.CheckBox chk6221zu;
        private System.Windows.Forms.CheckBox chk6221kz;
        private System.Windows.Forms.CheckBox chk6221ku;
        private System.Windows.Forms.Label lbl6221z;
        private System.Windows.Forms.Label lbl6221k;
        private System.Windows.Forms.Label lbl6221;
        private System.Windows.Forms.Label lbl622;
        private System.Windows.Forms.Label lbl6213;
        private System.Windows.Forms.Label lbl6212;
        private System.Windows.Forms.Label lbl6211;
        private System.Windows.Forms.Label lbl621;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.Label lbl76Ma;
        private System.Windows.Forms.Label lbl76Kü;
        private System.Windows.Forms.Label lbl76Klb;
        private System.Windows.Forms.Label lbl76Ka;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.TextBox txt77;
        private System.Windows.Forms.Label lbl77Ma;
        private System.Windows.Forms.Label lbl77Kü;
        private System.Windows.Forms.Label lbl77Klb;
        private System.Windows.Forms.Label lbl77Ka;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label lbl75Ma;
        private System.Windows.Forms.Label lbl75Kü;
        private System.Windows.Forms.Label lbl75Klb;
        private System.Windows.Forms.Label lbl75Ka;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label lbl74Ma;
        private System.Windows.Forms.Label lbl74Kü;
        private System.Windows.Forms.Label lbl74Klb;
        private System.Windows.Forms.Label lbl74Ka;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label lbl73Ma;
        private System.Windows.Forms.Label lbl73Kü;
        private System.Windows.Forms.Label lbl73Klb;
        private System.Windows.Forms.Label lbl73Ka;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label lbl72Ma;
        private System.Windows.Forms.Label lbl72Kü;
        private System.Windows.Forms.Label lbl72Klb;
        private System.Windows.Forms.Label lbl72Ka;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label lbl71Ma;
        private System.Windows.Forms.Label lbl71Kü;
        private System.Windows.Forms.Label lbl71Klb;
        private System.Windows.Forms.Label lbl71Ka;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TextBox txt84;
        private System.Windows.Forms.Label lbl84Ma;
        private System.Windows.Forms.Label lbl84Kü;
        private System.Windows.Forms.Label lbl84Klb;
        private System.Windows.Forms.Label lbl84Ka;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label lbl83Ma;
        private System.Windows.Forms.Label lbl83Kü;
        private System.Windows.Forms.Label lbl83Klb;
        private System.Windows.Forms.Label lbl83Ka;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Label lbl82Ma;
        private System.Windows.Forms.Label lbl82Kü;
        private System.Windows.Forms.Label lbl82Klb;
        private System.Windows.Forms.Label lbl82Ka;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.Label lbl81Ma;
        private System.Windows.Forms.Label lbl81Kü;
        private System.Windows.Forms.Label lbl81Klb;
        private System.Windows.Forms.Label lbl81Ka;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.TabPage tabPage10;
        /// <summary>
        /// Section 9.4 repeats the four-label row once per subgroup, marked by the two letters
        /// after 94.
        /// </summary>
        private System.Windows.Forms.TextBox txt94An;
        private System.Windows.Forms.Label lbl94AnMa;
        private System.Windows.Forms.Label lbl94AnKü;
        private System.Windows.Forms.Label lbl94AnKlb;
        private System.Windows.Forms.Label lbl94AnKa;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label lbl94PaMa;
        private System.Windows.Forms.Label lbl94PaKü;
        private System.Windows.Forms.Label lbl94PaKlb;
        private System.Windows.Forms.Label lbl94PaKa;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.Label lbl94BrMa;
        private System.Windows.Forms.Label lbl94BrKü;
        private System.Windows.Forms.Label lbl94BrKlb;
        private System.Windows.Forms.Label lbl94BrKa;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.Label lbl94EcMa;
        private System.Windows.Forms.Label lbl94EcKü;
        private System.Windows.Forms.Label lbl94EcKlb;
        private System.Windows.Forms.Label lbl94EcKa;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.Label lbl94CoMa;
        private System.Windows.Forms.Label lbl94CoKü;
        private System.Windows.Forms.Label lbl94CoKlb;
        private System.Windows.Forms.Label lbl94CoKa;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.Label lbl94RoMa;
        private System.Windows.Forms.Label lbl94RoKü;
        private System.Windows.Forms.Label lbl94RoKlb;
        private System.Windows.Forms.Label lbl94RoKa;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.Label lbl93Ma;
        private System.Windows.Forms.Label lbl93Kü;
        private System.Windows.Forms.Label lbl93Klb;
        private System.Windows.Forms.Label lbl93Ka;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.Label lbl92Ma;
        private System.Windows.Forms.Label lbl92Kü;
        private System.Windows.Forms.Label lbl92Klb;
        private System.Windows.Forms.Label lbl92Ka;
        private System.Windows.Forms.Label label148;
        private System.Windows.Forms.Label lbl91Ma;
        private System.Windows.Forms.Label lbl91Kü;
        private System.Windows.Forms.Label lbl91Klb;
        private System.Windows.Forms.Label lbl91Ka;
        private System.Windows.Forms.Label label153;
        /// <summary>
        /// tabPage11 holds eight checkboxes, each with its own CheckedChanged handler. They are
        /// laid out in two rows, at y = 40 and y = 90, with four boxes at x = 40, 230, 420 and 610.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.CheckBox chkTupf;
        private System.Windows.Forms.CheckBox chkFutter;
        private System.Windows.Forms.CheckBox chkHarn;
        private System.Windows.Forms.CheckBox chkKot;
        private System.Windows.Forms.CheckBox chkSektio;
        private System.Windows.Forms.CheckBox chkHaut;
        private System.Windows.Forms.CheckBox chkMilch;
        private System.Windows.Forms.CheckBox chkBlut;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.Label label155;
        /// <summary>
        /// Docked to fill tabPage12, with vertical scrolling; each edit raises
        /// txtAbgangsursachen_TextChanged. txtAnmerkungen does the same on tabPage13.
        /// </summary>
        private System.Windows.Forms.TextBox txtAbgangsursachen;
        private System.Windows.Forms.TabPage tabPage13;
        private System.Windows.Forms.Label label154;
        private System.Windows.Forms.TextBox txtAnmerkungen;
        /// <summary>
        /// panel1 is the legend strip at (8, 441), 824 by 36. lblMeldungen has exactly the same
        /// bounds, starts hidden and is added to the form before panel1, which puts it in front, so
        /// making it visible covers the legend.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// The legend colours are LightGray for X, Lime for 0, Yellow for 1, and Red with white
        /// text for 2.
        /// </summary>
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Hidden at start and holds a text label and cmdNichtMehrWarten. It is added to the form
        /// first, which places it in front of every other top-level control.
        /// </summary>
        private System.Windows.Forms.Panel frmWartenAufUnterschrift;
        private System.Windows.Forms.Button cmdNichtMehrWarten;
        private System.Windows.Forms.Label label28;
        /// <summary>
        /// Hidden settings panel at (472, 0), added second and so in front of everything except the
        /// waiting panel. Its caption names ESC, and Form1.KeyPreview is true, so Form1_KeyUp
        /// receives keys before the focused control does.
        /// </summary>
        private System.Windows.Forms.Panel frmEinstellungen;
        private System.Windows.Forms.CheckBox chkBeimDruckenZusaetzlichPDF;
        private System.Windows.Forms.CheckBox chkKeinZeitstempel;
        /// <summary>
        /// Has both a Click and a CheckedChanged handler, while the other two option boxes have
        /// Click only. The constructor fills all three from Settings.Default.
        /// </summary>
        private System.Windows.Forms.CheckBox chkSignotec;
        /// <summary>
        /// BeginPrint, PrintPage and EndPrint each get a handler in InitializeComponentPart6.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDocument1;
        /// <summary>
        /// Handles both DoubleClick and MouseUp, and its hand cursor marks it as clickable.
        /// </summary>
        private System.Windows.Forms.Label lblEinstellungen;
        private System.Windows.Forms.Label lblMeldungen;
        /// <summary>
        /// Starts hidden at (40, 60), 760 by 300, with handlers for double-click and KeyUp.
        /// HideSelection false keeps the selected row highlighted when the list loses focus.
        /// </summary>
        private System.Windows.Forms.ListView lvwListe;
        /// <summary>
        /// Interval is 100 ms. Its two Tick subscribers run in order: timer1_Tick, then the
        /// constructor's handler that clears StartVorgang.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Only its Tick handler is set, so Interval keeps the timer default of 100 ms; nothing in
        /// this file enables it.
        /// </summary>
        private System.Windows.Forms.Timer tmrUnwichtigesAusblenden;
    }
}
