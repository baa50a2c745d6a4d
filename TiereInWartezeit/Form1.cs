/*
 * Finds the withdrawal periods of one animal keeper, whose ID is the single command-line argument,
 * by scanning dated protocol text files from the last 100 days and listing the periods still
 * running in a grid. The constructor starts a one-shot timer. Its tick reads the argument and a
 * reference XML file, builds the grid columns and calls ProtokolleAuswerten, which hands each
 * existing file to EinzelnesProtokollAuswerten. That method walks the nested tags of each file,
 * computes meat and milk periods through BerechneWartezeit and KaskadenWartezeitHolen, and updates
 * shared counters, the grid and the keeper label. Context menu items export the grid as CSV to the
 * clipboard or to a file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.IO;
using System.Diagnostics;
using DaltaLix;
using DalvoVan;
using AldaDor;
using System.Collections.Generic;
using AldeMex;
using ValroroDatum;
using DorviTro;
using System.Linq;


namespace TiereInWartezeit
{
    public class Form1 : Form
    {
        DataGridViewFunktionen ErstelleCSVText = new DataGridViewFunktionen();

        /// <summary>
        /// Each field is its own instance of a helper class, named after the one call made on it,
        /// so several fields share a class, as the four below do.
        /// </summary>
        Dateien LeseTextdatei = new Dateien();
        Dateien LoescheDatei = new Dateien();
        Dateien OeffneDatei = new Dateien();
        Dateien SchreibeTextDatei = new Dateien();

        DatumtextInDateTime TextZuDatum = new DatumtextInDateTime();

        Fenster ZentriereFenster = new Fenster();



        Ordner EigenenOrdnerErmitteln = new Ordner();
        Ordner ExistiertOrdner = new Ordner();
        Ordner HoleEigenenOrdner = new Ordner();

        Protokolle Prot = new Protokolle();

        StatusZeile GebeMeldungAus = new StatusZeile();

        XMLRoutinen HoleTagInhalt = new XMLRoutinen();
        XMLRoutinen SchneideXMLaus = new XMLRoutinen();

        ZahlenRunden RundeAuf = new ZahlenRunden();

        ZahlenUmwandeln DezimalZahlUmwandeln = new ZahlenUmwandeln();
        ZahlenUmwandeln HoleZahlAusText = new ZahlenUmwandeln();
        ZahlenUmwandeln HoleBooleanAusText = new ZahlenUmwandeln();

        bool StartVorgang = false;
        /// <summary>
        /// Captured once when the form is built; the 100-day window and every expired or active
        /// comparison use this same instant, including its time of day.
        /// </summary>
        DateTime Heute = DateTime.Now;

        /// <summary>
        /// Running totals over all files scanned; each medicament not marked Abgegeben adds one to
        /// either counter for meat and one for milk, and ProtokolleAuswerten turns them into the
        /// summary text.
        /// </summary>
        short AbgelaufenZaehler = 0;
        short NochAktivZaehler = 0;


        /// <summary>
        /// Set from the command line in timer1_Tick and compared exactly with the ID inside each
        /// treatment's Kunde tag.
        /// </summary>
        string strPersonenID = "";


        // Variablen 

        string EigenerOrdner = "";
        /// <summary>
        /// Whole text of the reference XML file, read in timer1_Tick before any protocol is
        /// scanned, because KaskadenWartezeitHolen searches it for approval numbers.
        /// </summary>
        string strAgesdateiInhalt = "";




        /// ///////////////// Anfang Hauptprogramm


        public Form1()
        {
            InitializeComponent();

            StartVorgang = true;

            Fenster Fenst = new Fenster();
            Text = Fenst.KopfzeileErstellen(Global.ProgrammBezeichnung, Global.VersionsDatum);

            // Base folder for the reference XML file and the UR subfolders searched in
            // ProtokolleAuswerten.
            EigenerOrdner = EigenenOrdnerErmitteln.OrdnerDerAnwendung();

            timer1.Interval = 500;
            timer1.Enabled = true;   // Timer aktivieren, damit Programm gestartet wird, aber erst wenn alle Einstellungen abgearbeitet sind.
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            ZentriereFenster.CenterForm(this, false);
        }


        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so the tick runs only once; otherwise the scan would repeat every 500
            // ms.
            timer1.Enabled = false;

            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, Text + " gestartet.", 0, 10);

            GebeMeldungAus.StatusAusgeben(lblStatus, System.Drawing.Color.Green, this.Text + " gestartet.", 1, 0, 0, 0);

            StartVorgang = false;


            // Kommandozeile auswerten
            string[] args = Environment.GetCommandLineArgs();
            // GetCommandLineArgs puts the program path at index 0, so a length of 2 means exactly
            // one argument, the keeper ID; with none or several, the method stops after the status
            // message and no scan happens.
            int anzParams = args.Length;
            if (anzParams == 2)
            {
                strPersonenID = args[1];
            }
            else
            {
                GebeMeldungAus.StatusAusgeben(lblStatus, System.Drawing.Color.IndianRed, "Kein Tierhalter übergeben!", -1, 0, 0, 0);
                return;
            }

            // Has to happen before ProtokolleAuswerten, since cascade periods are looked up in
            // this text.
            strAgesdateiInhalt = LeseTextdatei.TextDateiEinlesen(EigenerOrdner + "\\AntibiotikaMengenstromanalyseASP.xml", false);

            // Columns must exist before EinzelnesProtokollAuswerten adds rows.
            SpaltenErstellen();

            ProtokolleAuswerten(strPersonenID);
        }





        private void SpaltenErstellen()
        {
            // Builds columns only on an empty grid, so a second call leaves the layout unchanged.
            if (dataGridView1.Columns.Count == 0)
            {
                dataGridView1.DefaultCellStyle.Font = new Font("Verdana", 11);
                dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

                // Each DataGridViewSpalteHinzufuegen call returns the counter that is passed into
                // the next one; the call order sets the column order, which has to match the order
                // of the string arrays added as rows in EinzelnesProtokollAuswerten.
                short Zaehler = 0;
                dataGridView1.ColumnCount = 10;         // Anzahl Spalten angeben


                DataGridViewFunktionen ListenAktionen = new DataGridViewFunktionen();

                // Spalte, Zellbreite, ZellAbstand links, TextausrichtungInZelle, Überschrift, LetzteSpalte

                Zaehler = ListenAktionen.DataGridViewSpalteHinzufuegen(dataGridView1, Zaehler, "Behandlungsnummer", 0, DataGridViewContentAlignment.MiddleCenter, "Behandlungsnummer", false);   // Zusatzanzeige
                Zaehler = ListenAktionen.DataGridViewSpalteHinzufuegen(dataGridView1, Zaehler, "Behandlung", 90, DataGridViewContentAlignment.MiddleCenter, "Behandlung", false);
                Zaehler = ListenAktionen.DataGridViewSpalteHinzufuegen(dataGridView1, Zaehler, "Tierart", 100, DataGridViewContentAlignment.MiddleLeft, "Tierart", false);
                Zaehler = ListenAktionen.DataGridViewSpalteHinzufuegen(dataGridView1, Zaehler, "Lebensnummer", 130, DataGridViewContentAlignment.MiddleCenter, "Lebensnummer", false);
                Zaehler = ListenAktionen.DataGridViewSpalteHinzufuegen(dataGridView1, Zaehler, "Name", 100, DataGridViewContentAlignment.MiddleLeft, "Name", false);
                Zaehler = ListenAktionen.DataGridViewSpalteHinzufuegen(dataGridView1, Zaehler, "Milch/Fleisch", 100, DataGridViewContentAlignment.MiddleCenter, "Milch/Fleisch", false);   
                Zaehler = ListenAktionen.DataGridViewSpalteHinzufuegen(dataGridView1, Zaehler, "Tage", 60, DataGridViewContentAlignment.MiddleCenter, "Tage", false);                   
                Zaehler = ListenAktionen.DataGridViewSpalteHinzufuegen(dataGridView1, Zaehler, "endet am", 90, DataGridViewContentAlignment.MiddleCenter, "endet am", false);
                Zaehler = ListenAktionen.DataGridViewSpalteHinzufuegen(dataGridView1, Zaehler, "Medikament", 250, DataGridViewContentAlignment.MiddleLeft, "Medikament", false);
            }
        }


        public void ProtokolleAuswerten(string strPersonenID)
        {
            // Walks back from today (Nr 0) to 99 days ago; each date gives a file name of
            // two-digit year, month and day joined by underscores, plus .txt.
            for (int Nr = 0; Nr < 100; Nr++) 
            {
                // Prüfdatum ermitteln
                DateTime Pruefdatum = Heute;
                Pruefdatum  = Pruefdatum.AddDays(-Nr);
                System.Globalization.CultureInfo CI = new System.Globalization.CultureInfo("de-DE");
                string strPruefdatumProt = Pruefdatum.ToString("yy_MM_dd", CI) + ".txt";
                // This name has no folder, so it is resolved against the current working
                // directory, not EigenerOrdner.
                bool Existiert = File.Exists(strPruefdatumProt);
                if(Existiert == true)
                {
                    EinzelnesProtokollAuswerten(strPruefdatumProt);
                }
                // Then the file for the same date is looked up in every direct subfolder of UR, so
                // one date can feed several files into the counters.
                Existiert = ExistiertOrdner.OrdnerExistiert(EigenerOrdner + "\\UR");
                if(Existiert == true)
                {
                    DirectoryInfo dir = new DirectoryInfo(EigenerOrdner + "\\UR");
                    DirectoryInfo[] direcs = dir.GetDirectories();
                    foreach (DirectoryInfo d in direcs)
                    {
                        string Name = d.Name;
                        strPruefdatumProt = EigenerOrdner + "\\UR\\" + Name + "\\" + Pruefdatum.ToString("yy_MM_dd") + ".txt";
                        if (File.Exists(strPruefdatumProt) == true)
                        {
                            EinzelnesProtokollAuswerten(strPruefdatumProt);
                        }
                    }
                }

            } // Datum ermitteln



            // Zusammenzählen
            string strErg = "";
            // Singular or plural wording is picked by count, e.g. 1 active and 3 expired give "1
            // noch aktive Wartezeit!  3 bereits abgelaufene Wartezeiten erkannt."
            if (NochAktivZaehler == 1)
            {
                strErg = NochAktivZaehler.ToString() + " noch aktive Wartezeit!  ";
            }
            else
            {
                strErg = NochAktivZaehler.ToString() + " noch aktive Wartezeiten!  ";
            }
            if (AbgelaufenZaehler == 1)
            {
                strErg = strErg + AbgelaufenZaehler.ToString() + " bereits abgelaufene Wartezeit erkannt.";
            }
            else
            {
                strErg = strErg + AbgelaufenZaehler.ToString() + " bereits abgelaufene Wartezeiten erkannt.";
            }

            lblErgebnis.Text  = strErg;

            // Red highlight only when at least one period is still running; otherwise the designer
            // colours stay.
            if (NochAktivZaehler > 0)
            {
                lblErgebnis.BackColor = Color.IndianRed;
                lblErgebnis.ForeColor = Color.White;
            }

            lblErgebnis.Visible  = true;

            GebeMeldungAus.StatusAusgeben(lblStatus, System.Drawing.Color.Green, "Durchsuchen der Protokolle abgeschlossen.", -1, 0, 0, 0);     // nur für die letzte auch die Ursprungsfarbe setzen
        }




        private void KopierenAlsCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds CSV text from the current grid content and replaces the clipboard text with
            // it.
            string strErg = ErstelleCSVText.CSVTextErstellen(dataGridView1);
            Clipboard.SetText(strErg);

            GebeMeldungAus.StatusAusgeben(lblStatus, System.Drawing.Color.Orange, "Tabelle wurde als Text kopiert.", -1, 0, 0, 0);     // nur für die letzte auch die Ursprungsfarbe setzen
        }


        private void BeendenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AnwendungBeenden();
        }


        // Programm beenden
        public void AnwendungBeenden()
        {
            string ExeName = Application.ExecutablePath;


            // Application.Exit closes the forms and lets Application.Run in Main return; without a
            // message loop the process is ended directly with exit code 1.
            if (Application.MessageLoop)
            {
                // WinForms-Meldungsschleife wird ausgeführt
                Application.Exit();
            }
            else
            {
                // Konsolenanwendung
                Environment.Exit(1);
            }

        }

        private void CSValsDateiToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Fixed file name in the application folder; any older file is deleted before the new
            // text is written, then the file is opened.
            string DateiName = HoleEigenenOrdner.OrdnerDerAnwendung() + "\\TiereInWartezeit.csv";
            LoescheDatei.DateiLoeschen(DateiName);
            string strErg = ErstelleCSVText.CSVTextErstellen(dataGridView1);      
            SchreibeTextDatei.TextDateiSchreiben(DateiName, strErg);

            GebeMeldungAus.StatusAusgeben(lblStatus, System.Drawing.Color.Orange, DateiName + " wurde erstellt und geöffnet.", -1, 0, 0, 0);     // nur für die letzte auch die Ursprungsfarbe setzen

            // CSV-Datei öffnen           
            OeffneDatei.DateiAusfuehren(DateiName);
        }


        // Hilfe aufrufen
        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so the form receives F1 even while the
            // grid has focus.
            if (e.KeyCode == Keys.F1)
            {
                Process.Start(Global.K_Homepage);
            }
        }



        /// <summary>
        /// Consumes the file text tag by tag: each pass cuts the next Wartezeitenzettel element off
        /// strGesamt, and inside it Behandlung and then Medikament elements are cut out the same
        /// way.
        /// </summary>
        public void EinzelnesProtokollAuswerten(string Dateiname)
        {
            string strGesamt = File.ReadAllText(Dateiname);


            bool Ende = false;
            do                              // <Wartezeitenzettel>
            {
                // TagInhaltAusschneiden gives the element content in Tag and the text after it in
                // Rest; an empty Tag ends this loop.
                TagInhaltAusschneidenTyp WzListeWandentnahme = SchneideXMLaus.TagInhaltAusschneiden(strGesamt, "Wartezeitenzettel", false);
                strGesamt = WzListeWandentnahme.Rest;
                string Text1 = WzListeWandentnahme.Tag;
                if (Text1 == "")
                {
                    Ende = true;
                }
                else
                {
                    bool Ende2 = false;
                    do                          // <Behandlung>
                    {
                        TagInhaltAusschneidenTyp WzListeTier = SchneideXMLaus.TagInhaltAusschneiden(Text1, "Behandlung", false);
                        string KwzListeTier = WzListeTier.Tag;
                        // Kunde is read before the empty check; for the empty final Tag the result
                        // is simply not used.
                        string kundeWzListeTier = HoleTagInhalt.TagInhaltIrgendwoHolen(KwzListeTier, "Kunde", false, false);
                        Text1 = WzListeTier.Rest;

                        if (KwzListeTier == "")
                        {
                            Ende2 = true;
                        }
                        else
                        {
                            // Durchsuchen
                            string IDWzListeTier = HoleTagInhalt.TagInhaltIrgendwoHolen(kundeWzListeTier, "ID", false, false);
                            // Treatments of other keepers are skipped as a whole, including all
                            // their medicaments.
                            if (strPersonenID == IDWzListeTier)
                            {
                                string strBehandlungsdatum = HoleTagInhalt.TagInhaltIrgendwoHolen(KwzListeTier, "BehandlungsDatum", false, false);
                                DateTime BehandlungsDatum = TextZuDatum.TagMonatJahrInDateTime(strBehandlungsdatum);
                                string BehandlungsNummer = HoleTagInhalt.TagInhaltIrgendwoHolen(KwzListeTier, "BehandlungsNummer", false, false);

                                string Name = HoleTagInhalt.TagInhaltIrgendwoHolen(kundeWzListeTier, "Name", false, false);
                                string Adresse = HoleTagInhalt.TagInhaltIrgendwoHolen(kundeWzListeTier, "Adresse", false, false);

                                string strBio = HoleTagInhalt.TagInhaltIrgendwoHolen(kundeWzListeTier, "Bio", false, false);
                                Boolean IstBio = false;
                                // Only the exact text True marks an organic keeper; the medicament
                                // flags below go through TextInBoolean instead.
                                if (strBio == "True")
                                {
                                    IstBio = true;
                                }


                                string strPat = HoleTagInhalt.TagInhaltIrgendwoHolen(KwzListeTier, "Patient", false, false);
                                string Tierart = HoleTagInhalt.TagInhaltIrgendwoHolen(strPat, "Tierart", false, false);
                                string Lebensnummer = HoleTagInhalt.TagInhaltIrgendwoHolen(strPat, "Nummer", false, false);
                                string PName = HoleTagInhalt.TagInhaltIrgendwoHolen(strPat, "Name", false, false);

                                // Only the first matching treatment sets the keeper line; later
                                // ones leave it as it is.
                                if (lblTierhalter.Visible == false)
                                {
                                    lblTierhalter.Text = Name + ", " + Adresse;
                                    lblTierhalter.Visible = true;
                                }


                                bool Ende3 = false;
                                do
                                {
                                    TagInhaltAusschneidenTyp WzListeMed = SchneideXMLaus.TagInhaltAusschneiden(KwzListeTier, "Medikament", false);
                                    string KwzListeMed = WzListeMed.Tag;
                                    // This consumes KwzListeTier, so every value taken from the
                                    // treatment itself, such as date and patient, has to be read
                                    // above this loop.
                                    KwzListeTier = WzListeMed.Rest;

                                    if (WzListeMed.Tag == "")
                                    {
                                        Ende3 = true;
                                    }
                                    else
                                    {
                                        string strAbgabeStatus = HoleTagInhalt.TagInhaltIrgendwoHolen(KwzListeMed, "AbgabeStatus", false, false);
                                        // Medicaments with status Abgegeben are left out of both
                                        // counters and the grid.
                                        if (strAbgabeStatus != "Abgegeben")
                                        {

                                            string strZulassung = HoleTagInhalt.TagInhaltIrgendwoHolen(KwzListeMed, "Zulassung", false, false);
                                            bool WZBeiBioNichtVerdoppeln = HoleBooleanAusText.TextInBoolean(HoleTagInhalt.TagInhaltIrgendwoHolen(KwzListeMed, "WZBeiBioNichtVerdoppeln", false, false));
                                            bool Kaskadenregelung = HoleBooleanAusText.TextInBoolean(HoleTagInhalt.TagInhaltIrgendwoHolen(KwzListeMed, "Kaskadenregelung", false, false));

                                            string strEss = HoleTagInhalt.TagInhaltIrgendwoHolen(KwzListeMed, "WZFleischTage", false, false);
                                            // Meat period in days from WZFleischTage, adjusted by
                                            // the cascade and organic rules; the end date adds it
                                            // to the treatment date.
                                            int WZFleischNormalTage = BerechneWartezeit(HoleZahlAusText.TextInLong(strEss), IstBio, WZBeiBioNichtVerdoppeln, Kaskadenregelung, strZulassung, "Fleisch");
                                            DateTime WZFleischBis = BehandlungsDatum.AddDays(WZFleischNormalTage);

                                            string strMil = HoleTagInhalt.TagInhaltIrgendwoHolen(KwzListeMed, "WZMilchTage", false, false);
                                            int WzMilchTage = BerechneWartezeit(HoleZahlAusText.TextInLong(strMil), IstBio, WZBeiBioNichtVerdoppeln, Kaskadenregelung, strZulassung, "Milch");
                                            DateTime WzMilchBis = BehandlungsDatum.AddDays(WzMilchTage);

                                            string Name2 = HoleTagInhalt.TagInhaltIrgendwoHolen(KwzListeMed, "Bezeichnung", false, false);

                                            // Nur noch aktive Summieren
                                            if (BehandlungsDatum.AddDays(WZFleischNormalTage) < Heute)
                                            {
                                                AbgelaufenZaehler++;
                                            }
                                            else
                                            {
                                                NochAktivZaehler++;
                                                // Values follow the column order from
                                                // SpaltenErstellen; the Behandlung column receives
                                                // the treatment date.
                                                string[] Druck1 = { BehandlungsNummer, BehandlungsDatum.ToString("dd.MM.yy"), Tierart, Lebensnummer, PName, "Fleisch", WZFleischNormalTage.ToString(), WZFleischBis.ToString("dd.MM.yy"), Name2 };
                                                dataGridView1.Rows.Add(Druck1);
                                            }

                                            if (BehandlungsDatum.AddDays(WzMilchTage) < Heute)
                                            {
                                                AbgelaufenZaehler++;
                                            }
                                            else
                                            {
                                                NochAktivZaehler++;
                                                string[] Druck2 = { BehandlungsNummer, BehandlungsDatum.ToString("dd.MM.yy"), Tierart, Lebensnummer, PName, "Milch", WzMilchTage.ToString(), WzMilchBis.ToString("dd.MM.yy"), Name2 };
                                                dataGridView1.Rows.Add(Druck2);
                                            }
                                        }
                                    }
                                }
                                while (Ende3 == false);
                            }
                        }
                    }
                    while (Ende2 == false);
                }
            }
            while (Ende == false);



        } // protokollauswerten



        // Anzahl Tage ev. verdoppeln/verlängern und in Tage umrechnen, IstBio mitgeben, ob Wartezeit verdoppelt werden soll, falls biologischer Tierhalter
        public int BerechneWartezeit(int TageNormal, bool IstBio, bool BeiBioNichtVerdoppeln, bool Kaskade, string Zulassung, string Erzeugnis)
        {
            // Works in decimal so the factor 1.5 keeps its fraction until the final cast. Example:
            // 10 days with cascade and no reference entry become 15, and 30 for an organic keeper
            // without the exemption flag.
            decimal TageVerdoppelt = TageNormal;

            if (Kaskade == true)                                // Kaskadenregelung
            {
                // -1 means the approval number is not in the reference text, and the given days
                // are then raised by half; otherwise the reference value replaces them only when
                // it is longer, so a reference result of 0 keeps them.
                short TageKaskade = KaskadenWartezeitHolen(Zulassung, Erzeugnis);
                if (TageKaskade == -1)
                {
                    TageVerdoppelt = TageVerdoppelt * 1.5M;
                }
                else
                {
                    if (TageKaskade > TageVerdoppelt)
                    {
                        TageVerdoppelt = TageKaskade;
                    }
                }
            }


            if(IstBio == true && BeiBioNichtVerdoppeln == false)                                         // Bio-Tierhalter
            {
                // Zero days become 2 for organic keepers, since doubling would leave 0.
                if (TageVerdoppelt == 0)
                {
                    TageVerdoppelt = 2;
                }
                else
                {
                    TageVerdoppelt = TageVerdoppelt * 2;
                }
            }


            // The cast drops any fraction, e.g. 7 days with the cascade fallback give 10.5 and
            // return 10.
            short Erg = (short)TageVerdoppelt;
            return Erg;                                     // Ergebnis als short-Zahl
        }



        /// <summary>
        /// Returns -1 when the approval number is not found, otherwise the longest withdrawal
        /// period listed for the requested product type, multiplied by 1.5 and rounded; the result
        /// is 0 when no period is listed for that type.
        /// </summary>
        public short KaskadenWartezeitHolen(string strZulassung, string Erzeugnis)
        {
            short Erg = 0;

            string Suchtext = "";
            // Any value other than Milch is treated as meat and searched under edible tissue.
            if (Erzeugnis == "Milch")
            {
                Suchtext = "<tissue>Milch</tissue>";
            }
            else
            {
                Suchtext = "<tissue>Essbare Gewebe</tissue>";
            }


            int Pos = strAgesdateiInhalt.IndexOf("<auth_nr>" + strZulassung + "</auth_nr>");
            if (Pos < 0)
            {
                return -1;
            }

            // Starts 17 characters before the match but never below 0, and spans at most 50000
            // characters or up to the end of the text; the first med_prod content within it is
            // searched.
            int Start = Math.Max(0, Pos - 17);
            string ZwErg = strAgesdateiInhalt.Substring(Start, Math.Min(50000, strAgesdateiInhalt.Length - Start));

            ZwErg = HoleTagInhalt.TagInhaltIrgendwoHolen(ZwErg, "med_prod", false, false);

            int PosAnf = 0;
            decimal dWg = 0;
            do
            {
                PosAnf = ZwErg.IndexOf(Suchtext, PosAnf);
                if (PosAnf < 0) break;
                // 19 is the length of <withdrawal_period>, so the substring is exactly the text
                // between the opening and closing tag.
                PosAnf = ZwErg.IndexOf("<withdrawal_period>", PosAnf);
                int PosEnd = ZwErg.IndexOf("</withdrawal_period>", PosAnf);
                string strWg = ZwErg.Substring(PosAnf + 19, PosEnd - (PosAnf + 19));
                // Dots become commas before the text is converted to a number.
                strWg = strWg.Replace(".", ",");
                decimal dWg1 = DezimalZahlUmwandeln.BetragtextInCurrency(strWg);
                // Keeps the largest value over all matching tissue entries; the next search
                // resumes from the last tag found.
                if(dWg < dWg1)
                {
                    dWg = dWg1;
                }

            } while (PosAnf > 0);

            if(Erzeugnis == "Milch")
            {
                dWg = dWg / 24;       // Fleisch ist in Tage hinterlegt, Milch in Stunden
            }

            // Example: 60 hours of milk give 2.5 days, times 1.5 is 3.75, rounded to 4. Math.Round
            // sends exact halves to the even number, so 2.5 would become 2.
            dWg = dWg * 1.5M;

            dWg = Math.Round(dWg);

            Erg = (short)dWg;
            return Erg;
        }




        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        //*****************************************************************
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components such as the timer are released only on explicit
            // disposal.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Creates the controls and wires the Tick, Click, Load and KeyUp handlers used above; all
		/// three labels start hidden.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblTierhalter = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.KopierenAlsCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CSValsDateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.BeendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblErgebnis = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStatus.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.lblStatus.Location = new System.Drawing.Point(11, 413);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(973, 28);
            this.lblStatus.TabIndex = 25;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStatus.Visible = false;
            // 
            // lblTierhalter
            // 
            this.lblTierhalter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTierhalter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblTierhalter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTierhalter.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.lblTierhalter.Location = new System.Drawing.Point(11, 9);
            this.lblTierhalter.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTierhalter.Name = "lblTierhalter";
            this.lblTierhalter.Size = new System.Drawing.Size(973, 28);
            this.lblTierhalter.TabIndex = 26;
            this.lblTierhalter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTierhalter.Visible = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView1.Location = new System.Drawing.Point(11, 78);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 62;
            this.dataGridView1.RowTemplate.Height = 28;
            this.dataGridView1.Size = new System.Drawing.Size(973, 323);
            this.dataGridView1.TabIndex = 27;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.contextMenuStrip1.Font = new System.Drawing.Font("Verdana", 11F);
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.KopierenAlsCSVToolStripMenuItem,
            this.CSValsDateiToolStripMenuItem,
            this.toolStripSeparator1,
            this.BeendenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(202, 76);
            // 
            // KopierenAlsCSVToolStripMenuItem
            // 
            this.KopierenAlsCSVToolStripMenuItem.Name = "KopierenAlsCSVToolStripMenuItem";
            this.KopierenAlsCSVToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.KopierenAlsCSVToolStripMenuItem.Text = "Kopieren als CSV";
            this.KopierenAlsCSVToolStripMenuItem.Click += new System.EventHandler(this.KopierenAlsCSVToolStripMenuItem_Click);
            // 
            // CSValsDateiToolStripMenuItem
            // 
            this.CSValsDateiToolStripMenuItem.Name = "CSValsDateiToolStripMenuItem";
            this.CSValsDateiToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.CSValsDateiToolStripMenuItem.Text = "CSV als Datei";
            this.CSValsDateiToolStripMenuItem.Click += new System.EventHandler(this.CSValsDateiToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(198, 6);
            // 
            // BeendenToolStripMenuItem
            // 
            this.BeendenToolStripMenuItem.Name = "BeendenToolStripMenuItem";
            this.BeendenToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.BeendenToolStripMenuItem.Text = "Beenden";
            this.BeendenToolStripMenuItem.Click += new System.EventHandler(this.BeendenToolStripMenuItem_Click);
            // 
            // lblErgebnis
            // 
            this.lblErgebnis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblErgebnis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblErgebnis.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblErgebnis.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.lblErgebnis.Location = new System.Drawing.Point(11, 37);
            this.lblErgebnis.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblErgebnis.Name = "lblErgebnis";
            this.lblErgebnis.Size = new System.Drawing.Size(973, 28);
            this.lblErgebnis.TabIndex = 28;
            this.lblErgebnis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblErgebnis.Visible = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(995, 450);
            this.Controls.Add(this.lblErgebnis);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.lblTierhalter);
            this.Controls.Add(this.lblStatus);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Controls created in InitializeComponent; the grid carries the context menu with the CSV
		/// and exit items.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblTierhalter;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label lblErgebnis;

        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem KopierenAlsCSVToolStripMenuItem;

        private ToolStripMenuItem CSValsDateiToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem BeendenToolStripMenuItem;
    }
}
