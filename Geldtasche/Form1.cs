/*
 * Works out and records the cash held in a cash box. When the form opens, a one-shot timer sets up
 * the list. It then finds the newest <Kassastand> block in the daily yy_MM_dd.txt files in the
 * application folder and adds the later "Bar" receipts to get the current balance, which is kept
 * in gAktuellerKassastand. Double-clicking a row, or pressing Enter on it, passes that row's
 * second-column text to BenutzerAktionAuswerten. That opens the input panel, lists withdrawals,
 * reloads the list or opens help. The panel's heading text decides which save path runs, and every
 * save passes a tag block to Prot.ProtokollEintragSchreiben.
 */
using System;
using System.Windows.Forms;
using ElteVio;
using CalveNix;
using AldaDor;
using DalvoVan;
using DaltaLix;
using AldeMex;

namespace Geldtasche
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// True from the constructor until the first timer tick. While it is true,
        /// SpeichernTastePruefen returns at once, so text changes before the list is loaded leave
        /// the save button as it is.
        /// </summary>
        private bool StartVorgang;    // verhindert die erste Aktion
        private Farben         Vordergrund = new Farben();  // Farbverwaltung
        private Protokolle Prot = new Protokolle();
        private ListviewFunktionen SpalteHinzu = new ListviewFunktionen();
        private Dateien LeseTextDatei = new Dateien();
        private Umwandeln HoleZeitpunkt = new Umwandeln();
        private Umwandeln HoleBetrag = new Umwandeln();
        /// <summary>
        /// Prefix for every daily file path; a backslash and the file name are appended to it.
        /// </summary>
        private string gEigenerOrdner = "";
        private Dateien DieDateiExistiert = new Dateien();
        private XMLRoutinen HoleTag = new XMLRoutinen();
        /// <summary>
        /// The GezaehltVon of the newest count found; "Geld entnehmen?" puts it into the name
        /// field.
        /// </summary>
        private string gLetzterKassaInhaber = "";
        /// <summary>
        /// LetztenKassastandHolen sets this to the counted amount, and timer1_Tick then adds the
        /// later cash receipts. txtBetrag_TextChanged subtracts a withdrawal from it to show the
        /// remainder.
        /// </summary>
        private decimal gAktuellerKassastand = 0;
        private Eingabezeilen ErlaubeNurZahlen = new Eingabezeilen();
        /// <summary>
        /// Reset to false at the start of each LetztenKassastandHolen call; when it is true,
        /// timer1_Tick offers no action rows besides "Anlegen?".
        /// </summary>
        private Boolean ErsterStart = false;     //hier wird das Programm erstmalig gestartet => alle Daten sind neu zu erfassen

        public Form1()
        {
            // Set before InitializeComponent, so any handler wired there already sees the start
            // phase.
            StartVorgang = true;

            this.InitializeComponent();

            Fenster DasFenster = new Fenster();
            this.Text = DasFenster.KopfzeileErstellen(Global.ProgrammBezeichnung, Global.VersionsDatum);
            this.Show();
            this.Refresh();

            Ordner DieserOrdner = new Ordner();
            gEigenerOrdner = DieserOrdner.OrdnerDerAnwendung();

            //Listview formatieren
            lvwListe.BackColor = System.Drawing.Color.Black;
            lvwListe.ForeColor = System.Drawing.Color.SpringGreen;

            //Die Liste wird verzögert über den Timer geladen
            timer1.Interval = 500;
            // timer1_Tick turns itself off first, so each enable triggers exactly one load, about
            // half a second after the window is drawn.
            timer1.Enabled = true;
        }

        // Verhalten der Tasten
        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so these keys reach the form whichever control
            // has focus. With the panel hidden, Escape exits the program. With the panel shown, it
            // offers to save a pending entry, then closes the panel and reloads the list.
            if (e.KeyCode == Keys.Escape)    // hier wird die Escape Taste eingelesen
            {
                //Prüfen, ob der Eintrag-Panel angezeigt wird. Wenn dieser ausgeblendet ist, handelt es sich um die Anwendung
                if (!panel1.Visible)
                {
                    AnwendungBeenden();
                }
                else
                {
                    //Wird gerade eine Zeitpunkt/Betrag-Eingabe verarbeitet? dann...
                    if (cmdSpeichernKassastand.Visible == true)
                    {
                        //Eingabe wird noch nicht gespeichert

                        string Nachricht = "Die Eingabe ist noch nicht gespeichert. Soll Sie jetzt gespeichert werden?";
                        // The prompt appears only while the save button is visible, which
                        // SpeichernTastePruefen allows only when all fields pass its checks.
                        DialogResult dr = MessageBox.Show(Nachricht, "Speichern?", MessageBoxButtons.YesNo);

                        if (dr == DialogResult.Yes)
                        {
                            // A "Yes" answer saves only if the button is also enabled; otherwise
                            // the failure is logged and shown to the user.
                            if ((cmdSpeichernKassastand.Visible == true) & (cmdSpeichernKassastand.Enabled == true))
                            {
                                KassaStandSpeichernAufruf();
                            }
                            else
                            {
                                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Speichern konnte nicht durchgeführt werden.");
                                MessageBox.Show("Speichern konnte nicht durchgeführt werden!", "Nicht möglich");
                            }


                        }
                        else
                        {
                            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Eingabe Speichern wurde abgelehnt.");
                        }
                    }

                    panel1.Visible = false;
                    lvwListe.Enabled = true;
                    lvwListe.Visible = true;

                    //Nach einem Vollbild/Normalbild Wechsel wird das lvw_Liste aktualisiert.
                    timer1.Interval = 100;
                    // Re-enabling the timer reruns timer1_Tick 100 ms later, which clears the list
                    // and rebuilds it from the files.
                    timer1.Enabled = true;
                }


            }
            //Hilfe
            if (e.KeyCode == Keys.F1)
                HilfeSeiteOeffnen();
            //Speichern
            if (e.KeyCode == Keys.F5)
            {
                // Same guard as the button itself, so F5 cannot save input that
                // SpeichernTastePruefen has rejected.
                if (cmdSpeichernKassastand.Visible == true & cmdSpeichernKassastand.Enabled == true)
                {
                    KassaStandSpeichernAufruf();
                }

            }
        } // ende von Form1_KeyUp

        #region EinstellungenZeigen
        private void lblEinstellungen_DoubleClick(object sender, EventArgs e) //  Einstellungen anzeigen
        {
            EinstellungenImFensterEinblenden();
        } // ende von lblEinstellungen_DoubleClick

        private void lblEinstellungen_MouseUp(object sender, MouseEventArgs e)
        {
            EinstellungenImFensterEinblenden();
        }        

        #endregion
        #region EinstellungFarben

        private void EinstellungenImFensterEinblenden()
        {
            ObjekteAktivieren(false);
            
        }
        #endregion


        #region lvwListe
        private void ObjekteAktivieren(bool aktiv)
        {
        } // ende von ObjekteAktivieren

        /// <summary>
        /// Walks backwards one day at a time, from today through 365 days ago. It stops at the
        /// newest existing daily file that has at least one &lt;Kassastand&gt; block, adds three
        /// display rows and returns the values found. As side effects it sets gAktuellerKassastand
        /// and gLetzterKassaInhaber. If no count is found, or the one found is more than a year
        /// old, it adds the "Anlegen?" row and sets ErsterStart.
        /// </summary>
        private GeldBestand LetztenKassastandHolen()
        {
            GeldBestand ErgebnisGeldBestand = new GeldBestand();
            DateTime Heute = DateTime.Now;
            Boolean KassastandGefunden = false;

            ErsterStart = false;

            //Es wird bis zu 365 Tage zurück gerechnet. Besteht also kein Rechnungsverzeichnis, dann ist die Anwendung neu gestartet worden.
            for (int Zaehler = 0; Zaehler < 366; Zaehler++)
            {
                DateTime DieseMinusTages = Heute.AddDays(Zaehler * -1);

                // The file name is the two-digit year, month and day joined by underscores, plus
                // ".txt".
                string DieseMinusTagesText = DieseMinusTages.ToString("yy_MM_dd") + ".txt";

                string DatumsText = DieseMinusTagesText;

                string EinzelneDatei = gEigenerOrdner + @"\" + DatumsText;

                DateiTyp TaxameterDatei = DieDateiExistiert.DateiExistiert(EinzelneDatei);

                if (TaxameterDatei.Existiert)
                {
                    //Die angegebene Taxameter-Datei konnte gefunden werden...
                    string InhaltEinzelndatei = LeseTextDatei.TextDateiEinlesen(EinzelneDatei, true);
                    Boolean EndeGefunden = false;

                    //  Nach dem Kassastand-Abschnitt suchen

                    int Wert1 = 0;
                    // Each pass resumes one character after the previous match, and each match
                    // overwrites the result fields, so the last block in a file is the one
                    // returned.
                    do
                    {
                        Wert1 = InhaltEinzelndatei.IndexOf("<Kassastand>", Wert1 + 1);

                        if (Wert1 == -1)
                        {
                            EndeGefunden = true;
                            break;
                        }

                        // The tag lookups get the text from this match onward, so they read this
                        // block rather than an earlier one.
                        string RechnungText = InhaltEinzelndatei.Substring(Wert1);

                        string KassastandText = HoleTag.TagInhaltIrgendwoHolen(RechnungText, "Kassastand");

                        string ZeitpunktText = HoleTag.TagInhaltIrgendwoHolen(KassastandText, "Zeitpunkt");
                        ErgebnisGeldBestand.Zeitpunkt = HoleZeitpunkt.DatumUndUhrzeitInDateTime(ZeitpunktText);

                        string BetragText = HoleTag.TagInhaltIrgendwoHolen(KassastandText, "Betrag");
                        ErgebnisGeldBestand.Betrag = HoleBetrag.BetragTextInDecimal(BetragText);
                        gAktuellerKassastand = ErgebnisGeldBestand.Betrag;

                        string BemerkungText = HoleTag.TagInhaltIrgendwoHolen(KassastandText, "Bemerkung");
                        ErgebnisGeldBestand.Bemerkung = BemerkungText;

                        ErgebnisGeldBestand.GezaehltVon = HoleTag.TagInhaltIrgendwoHolen(KassastandText, "GezaehltVon");
                        gLetzterKassaInhaber = ErgebnisGeldBestand.GezaehltVon;

                        KassastandGefunden = true;

                    } while (!(EndeGefunden));          // ende von do
                    
                    if (KassastandGefunden)
                    {
                        // Adds a blank spacer row, the counter's name, then the weekday, date,
                        // time and the amount in currency format.
                        ZeileHinzu();
                        ZeileHinzu("Kassastand", ErgebnisGeldBestand.GezaehltVon);
                        ZeileHinzu(ErgebnisGeldBestand.Zeitpunkt.ToString("ddd dd.MM.yy HH:mm"), ErgebnisGeldBestand.Betrag.ToString("C"));
                    }
                }

                if (KassastandGefunden)
                {
                    // Older days are not read once a count has been found.
                    break;
                }
            } // ende von For

            //Wenn der letzte Kassastand 1 Jahr alt ist, dann gehen wir davon aus, daß die Anwendung neu angelegt wird.
            DateTime Jahreszeit = DateTime.Now;
            Jahreszeit = Jahreszeit.AddYears(-1);

            // If nothing is found, Zeitpunkt keeps DateTime's default, the earliest possible
            // value, so this test also covers the empty case.
            if (ErgebnisGeldBestand.Zeitpunkt < Jahreszeit)
            {
                ZeileHinzu("Kein Kassastand gefunden!", "Anlegen?");

                ErsterStart = true;     //Wir haben einen Punkt erreicht, an dem wir sagen können, das ist die erste Anwendung
            }
            return ErgebnisGeldBestand;
        } // Ende von LetztenKassastandHolen

        /// <summary>
        /// Runs the full load in a fixed order. It stops the timer, clears and sets up the list,
        /// ends the start phase, and shows the help row. It then reads the last count, adds the
        /// cash receipts since then, logs the balance and, unless this is a first start, adds the
        /// action rows.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            ListeDefinieren();

            Cursor = Cursors.Default;

            // Lets pending paint messages run before the file scans below block the UI thread.
            Application.DoEvents();

            StartVorgang = false;

            ZeileHinzu("Hilfe mit F1-Taste.", "Öffnen?", 500);

            GeldBestand DerLetzteKassastand = LetztenKassastandHolen();

            // Only the receipts after the count are returned, and the counted amount is added
            // here. For example, a count of 200,00 followed by receipts of 35,50 and 14,50 gives
            // 250,00.
            decimal Bareinnahmen = BareinnahmenHolen(DerLetzteKassastand.Zeitpunkt, DerLetzteKassastand.Betrag);

            gAktuellerKassastand = DerLetzteKassastand.Betrag + Bareinnahmen;

            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Aktueller Kassastand: " + gAktuellerKassastand.ToString("C"), 0);

            if (ErsterStart == false)
            {
                ZeileHinzu();
                ZeileHinzu("", "Liste aktualisieren?");
                ZeileHinzu();
                ZeileHinzu("", "Geld entnehmen?");
                ZeileHinzu("", "Kassa ändern?");
                ZeileHinzu("", "Entnahmen zeigen?");
            }
        } // ende von timer1_Tick

        /// <summary>
        /// Walks forward one day at a time, from the date of the last count (time removed) up to
        /// today, for at most 366 days. In each existing daily file it visits every
        /// &lt;Rechnungsdaten&gt; block. A block counts only if its time is later than the count
        /// and its Typ is "Bar". Betrag is a running balance used only for the display rows;
        /// Rueckgabe is the sum returned.
        /// </summary>
        private decimal BareinnahmenHolen(DateTime LetzterStandZeitpunkt, decimal LetzterStandBetrag)
        {
            decimal Rueckgabe = 0;
            decimal Betrag = 0;
            Umwandeln Wandlung = new Umwandeln();

            //Die Suche beginnt am Tag des letzten Kassastands:
            DateTime Vortag = Wandlung.DatumOhneZeit(LetzterStandZeitpunkt);
            DateTime ausHeute = DateTime.Today;

            Betrag = LetzterStandBetrag;

            for (int Zaehler = 0; Zaehler < 366; Zaehler++)
            {
                DateTime DieseMinusTages = Vortag.AddDays(Zaehler);

                if (DieseMinusTages > ausHeute)
                    break;

                string DieseMinusTagesText = DieseMinusTages.ToString("yy_MM_dd") + ".txt";

                string DatumsText = DieseMinusTagesText;

                string EinzelneDatei = gEigenerOrdner + @"\" + DatumsText;

                DateiTyp TaxameterDatei = DieDateiExistiert.DateiExistiert(EinzelneDatei);

                if (TaxameterDatei.Existiert)
                {
                    //Die angegebene Taxameter-Datei konnte gefunden werden...
                    string InhaltEinzelndatei = LeseTextDatei.TextDateiEinlesen(EinzelneDatei, true);
                    // Every <Rechnungsdaten> block of each file is read.
                    int Wert1 = -1;

                    // Starting from -1 makes the first search begin at index 0, and each later
                    // search resumes one character past the previous match.
                    while ((Wert1 = InhaltEinzelndatei.IndexOf("<Rechnungsdaten>", Wert1 + 1)) != -1)
                    {
                    string TagEinschliessenText = InhaltEinzelndatei.Substring(Wert1);

                    string RechnungsdatenText = HoleTag.TagInhaltIrgendwoHolen(TagEinschliessenText, "Rechnungsdaten");

                    string ZahlungsartText = HoleTag.TagInhaltIrgendwoHolen(RechnungsdatenText, "Typ");

                    string ZeitpunktText = HoleTag.TagInhaltIrgendwoHolen(RechnungsdatenText, "Zeitpunkt");
                    DateTime Zeitpunkt = HoleZeitpunkt.DatumUndUhrzeitInDateTime(ZeitpunktText);

                    decimal DieseBareinnahmen = 0;

                    // Strictly later: a receipt stamped at exactly the count's time is not added.
                    if (Zeitpunkt > LetzterStandZeitpunkt)
                    {
                        // An exact, case-sensitive match; receipts with any other Typ are skipped.
                        if (ZahlungsartText == "Bar")
                        {
                            string BetragText = HoleTag.TagInhaltIrgendwoHolen(RechnungsdatenText, "Betrag");
                            DieseBareinnahmen = HoleBetrag.BetragTextInDecimal(BetragText);

                            // Each receipt adds two rows, its amount after a 250 ms pause and then
                            // the running balance with its time.
                            ZeileHinzu("Einnahme:", DieseBareinnahmen.ToString("C"), 250);

                            Betrag = Betrag + DieseBareinnahmen;

                            Rueckgabe = Rueckgabe + DieseBareinnahmen;

                            ZeileHinzu("Stand " + Zeitpunkt.ToString("dd.MM.yy HH:mm:ss"), Betrag.ToString("C"));
                        }


                    }
                    }
                }
            }



            return Rueckgabe;
        } // ende von BareinnahmenHolen

        /// <summary>
        /// ListView.Clear removes the columns as well as the items, so the count check below finds
        /// none and the two columns are added again on every call. The second column holds the
        /// texts that the selection handlers act on.
        /// </summary>
        private void ListeDefinieren()
        {
            //Einstellung der Anzeige
            lvwListe.View = View.Details;

            lvwListe.FullRowSelect = true;
            lvwListe.Clear();

            lvwListe.FullRowSelect = true;
            lvwListe.GridLines = false; //Netz im Dokument ausblenden
            lvwListe.HeaderStyle = ColumnHeaderStyle.None; // Spaltenüberschrift ausblenden

            if (lvwListe.Columns.Count < 2)
            {
                SpalteHinzu.ListViewSpalteHinzufuegen(lvwListe, "Beschreibung", 55, HorizontalAlignment.Left);
                SpalteHinzu.ListViewSpalteHinzufuegen(lvwListe, "Wert", 45, HorizontalAlignment.Right);
            }
        } // ende von ListeDefinieren

        /// <summary>
        /// With the default " " values the row is a blank spacer. Refresh repaints after each row,
        /// and a positive pause blocks the UI thread so that the rows appear one at a time.
        /// </summary>
        private void ZeileHinzu(string Beschreibung = " ", string Wert = " ", int MillisekundenPause = 0)
        {
            ListViewItem neueZeile = new ListViewItem(Beschreibung);
            neueZeile.SubItems.Add(Wert);
            lvwListe.Items.Add(neueZeile);

            Refresh();

            if (MillisekundenPause > 0)
            {
                System.Threading.Thread.Sleep(MillisekundenPause);
            }
        } // ende von ZeileHinzu

        private void lvwListe_DoubleClick(object sender, EventArgs e)
        {
        } // ende von lvwListe_DoubleClick

        private void lvwListe_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Acts on the second-column text of the first selected row.
            int ZeilenIndex = lvwListe.SelectedItems[0].Index;
            string GeklicktText = lvwListe.Items[ZeilenIndex].SubItems[1].Text;

            BenutzerAktionAuswerten(GeklicktText);
        } // ende von lvwListe_MouseDoubleClick

        /// <summary>
        /// Hides the list and shows the input panel. The heading becomes the key that
        /// txtBetrag_TextChanged and KassaStandSpeichernAufruf switch on, so it must match their
        /// case labels exactly; any other heading leaves the EingabeVon label as it is.
        /// </summary>
        private void KassastandEingabeOeffnen(string KassaBezeichnung, string Ueberschrift)
        {
            lvwListe.Visible = false;

            EingabeUeberschrift.Text = Ueberschrift;

            switch (Ueberschrift)
            {
                case "Kassastand erfassen":
                    EingabeVon.Text = "Gezählt von:";
                    break;

                case "Geld entnehmen":
                    EingabeVon.Text = "Entnommen von:";
                    break;
            }

            panel1.Visible = true;

            // Written in the same dd.MM.yyyy HH:mm:ss form that the save path parses back; at 19
            // characters it passes the length check in SpeichernTastePruefen.
            txtZeitpunkt.Text = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");

            txtGezaehltVon.Text = KassaBezeichnung;

            if (txtGezaehltVon.Text == "")
            {
                txtGezaehltVon.TabStop = true;
            }

            txtBetrag.Focus();

        } // ende von KassastandEingabeOeffnen

        private void cmdSpeichernKassastand_Click(object sender, EventArgs e)
        {
            KassaStandSpeichernAufruf();
        }        

        /// <summary>
        /// Builds a &lt;Kassastand&gt; block using the tag names that LetztenKassastandHolen reads
        /// back. The amount is written in current-culture currency format, the name comes from
        /// txtGezaehltVon, and the Bemerkung line is left out when it is empty. Returns true on
        /// every path.
        /// </summary>
        private bool KassastandSpeichern(DateTime Zeitpunkt, decimal Betrag, string Bemerkung, string EingetragenVon)
        {
            string EinrueckenText = "    ";

            string AufrufText = "<Kassastand>" + Environment.NewLine;

            AufrufText = AufrufText + EinrueckenText + "<Zeitpunkt>" + Zeitpunkt.ToString("dd.MM.yyyy HH:mm:ss") + "</Zeitpunkt>" + Environment.NewLine;

            AufrufText = AufrufText + EinrueckenText + "<Betrag>" + Betrag.ToString("C") + "</Betrag>" + Environment.NewLine;

            AufrufText = AufrufText + EinrueckenText + "<GezaehltVon>" + txtGezaehltVon.Text + "</GezaehltVon>" + Environment.NewLine;

            if (Bemerkung != "")
            {
                AufrufText = AufrufText + EinrueckenText + "<Bemerkung>" + Bemerkung + "</Bemerkung>" + Environment.NewLine;
            }

            AufrufText = AufrufText + "</Kassastand>" + Environment.NewLine;

            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, AufrufText);

            return true;
        } // ende von KassastandSpeichern

        /// <summary>
        /// First hides and disables the save button; each check that fails returns early. The
        /// button is shown and enabled again only when all checks pass, so Visible and Enabled
        /// always change together here.
        /// </summary>
        private void SpeichernTastePruefen()  //Hier prüfen wir, ob der Text der einzelnen Eingabfelder nicht leer ist.
        {
            if (StartVorgang)
            {
                return;
            }

            cmdSpeichernKassastand.Enabled = false;
            cmdSpeichernKassastand.Visible = false;

            //Zeitpunkt Länge prüfen
            string ZeitpunktText = txtZeitpunkt.Text;
            ZeitpunktText = ZeitpunktText.Trim();

            int Laenge1 = ZeitpunktText.Length;

            if (Laenge1 < 15)     //Minimum gemäß: 30.03.2020 17:48:15
            {
                return;
            }

            //Betrag Länge prüfen
            string BetragText = txtBetrag.Text;
            BetragText = BetragText.Trim();

            int Laenge2 = BetragText.Length;

            if (Laenge2 < 1)
            {
                return;
            }

            //Gezählt von
            string GezaehltVonText = txtGezaehltVon.Text.Trim();

            int Laenge3 = GezaehltVonText.Length;

            if (Laenge3 < 1)
            {
                return;
            }

            // The label becomes visible only on the withdrawal path. For example, with a balance
            // of 250,00, an entry of 300 gives -50,00, and the button stays hidden.
            if (lblRestbetrag.Visible)
            {
                string RestbetragText = lblRestbetrag.Text;

                // Parsed as currency: BetragTextInDecimal drops the minus sign.
                decimal Rest = decimal.Parse(RestbetragText, System.Globalization.NumberStyles.Currency);

                if (Rest < 0)
                {
                    return;
                }

            }

            cmdSpeichernKassastand.Visible = true;
            cmdSpeichernKassastand.Enabled = true;
        } // ende von SpeichernTastePruefen

        /// <summary>
        /// txtZeitpunkt is disabled in the designer, so its text changes only from code.
        /// </summary>
        private void txtZeitpunkt_TextChanged(object sender, EventArgs e)
        {
            SpeichernTastePruefen();
        } // ende von txtZeitpunkt_TextChanged

        /// <summary>
        /// For withdrawals, shows the balance minus the entry, for example 250,00 - 40 = 210,00. It
        /// runs before SpeichernTastePruefen so that the check sees the updated remainder.
        /// </summary>
        private void txtBetrag_TextChanged(object sender, EventArgs e)
        {
            switch (EingabeUeberschrift.Text)
            {
                case "Geld entnehmen":

                    decimal AktuellerWert = HoleBetrag.BetragTextInDecimal(txtBetrag.Text);
                    decimal NeuerWert = gAktuellerKassastand - AktuellerWert;

                    lblRestbetrag.Visible = true;
                    lblRestbetrag.Text = NeuerWert.ToString("C");
                    break;

            }

            SpeichernTastePruefen();
        } // ende von txtBetrag_TextChanged

        private void txtGezaehltVon_TextChanged(object sender, EventArgs e)
        {
            SpeichernTastePruefen();
        } // ende von txtGezaehltVon_TextChanged

        #endregion

        #region Anwendung

        private void HilfeSeiteOeffnen()
        {
            System.Diagnostics.Process.Start(Global.HilfeSeite);
        } // ende von HilfeSeiteOeffnen

        /// <summary>
        /// Parses the time and amount from the text boxes and saves according to the panel heading.
        /// A heading matching neither case saves nothing. Afterwards LetztenKassastandHolen runs
        /// again and appends rows for the newest count it finds, without clearing the list or
        /// adding receipts as timer1_Tick does.
        /// </summary>
        public void KassaStandSpeichernAufruf()
        {
            DateTime Zeitpunkt = HoleZeitpunkt.DatumUndUhrzeitInDateTime(txtZeitpunkt.Text);

            decimal Betrag = HoleBetrag.BetragTextInDecimal(txtBetrag.Text);

            switch (EingabeUeberschrift.Text)
            {
                case "Kassastand erfassen":

                    KassastandSpeichern(Zeitpunkt, Betrag, txtBemerkung.Text, txtGezaehltVon.Text);
                    panel1.Visible = false;
                    ZeileHinzu("Kassastand gespeichert:", Betrag.ToString("C"), 500);
                    break;

                case "Geld entnehmen":

                    EntnahmeSpeichern(Zeitpunkt, Betrag, txtBemerkung.Text, txtGezaehltVon.Text);
                    panel1.Visible = false;
                    ZeileHinzu("Entnahme gespeichert:", Betrag.ToString("C"), 500);
                    break;
            }

            lvwListe.Visible = true;
            LetztenKassastandHolen();
        } // ende von KassaStandSpeichernAufruf

        /// <summary>
        /// Writes a &lt;BargeldEntnahme&gt; block with the amount taken out. It then writes a
        /// &lt;Kassastand&gt; block holding the remainder shown in lblRestbetrag, so the new
        /// balance is recorded as a count. For example, a balance of 250,00 with 40,00 taken out
        /// writes 40,00 and then 210,00.
        /// </summary>
        private bool EntnahmeSpeichern(DateTime Zeitpunkt, decimal Betrag, string Bemerkung, string EingetragenVon)
        {
            string EinrueckenText = "    ";

            string AufrufText = "<BargeldEntnahme>" + Environment.NewLine;

            AufrufText = AufrufText + EinrueckenText + "<Zeitpunkt>" + Zeitpunkt.ToString("dd.MM.yyyy HH:mm:ss") + "</Zeitpunkt>" + Environment.NewLine;

            AufrufText = AufrufText + EinrueckenText + "<Betrag>" + Betrag.ToString("C") + "</Betrag>" + Environment.NewLine;

            AufrufText = AufrufText + EinrueckenText + "<GezaehltVon>" + txtGezaehltVon.Text + "</GezaehltVon>" + Environment.NewLine;

            if (Bemerkung != "")
            {
                AufrufText = AufrufText + EinrueckenText + "<Bemerkung>" + Bemerkung + "</Bemerkung>" + Environment.NewLine;
            }

            AufrufText = AufrufText + "</BargeldEntnahme>" + Environment.NewLine;

            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, AufrufText);

            decimal AktuellerKassastand = HoleBetrag.BetragTextInDecimal(lblRestbetrag.Text);

            bool GeldBestandGespeichert = KassastandSpeichern(Zeitpunkt, AktuellerKassastand , txtBemerkung.Text, txtGezaehltVon.Text);


            return true;
        } // ende von EntnahmeSpeichern

        /// <summary>
        /// Appends to the current list without clearing it. Days are scanned from today back
        /// through 91 days ago, newest first, and within a file the blocks are listed in file
        /// order. Each withdrawal adds a spacer row, its time with the name, and the amount exactly
        /// as stored.
        /// </summary>
        private void EntnahmenAuflisten()
        {
            ZeileHinzu("Letzte Entnahmen:", "");
            DateTime Heute = DateTime.Now;

            for (int Zaehler = 0; Zaehler < 92; Zaehler++)		        //Über 3 Monate zurückgerechnet 
            {
                DateTime DieseMinusTages = Heute.AddDays(Zaehler * -1);

                string DieseMinusTagesText = DieseMinusTages.ToString("yy_MM_dd") + ".txt";

                string DatumsText = DieseMinusTagesText;

                string EinzelneDatei = gEigenerOrdner + @"\" + DatumsText;

                DateiTyp TaxameterDatei = DieDateiExistiert.DateiExistiert(EinzelneDatei);

                if (TaxameterDatei.Existiert)
                {
                    //Die angegebene Taxameter-Datei konnte gefunden werden...
                    string InhaltEinzelndatei = LeseTextDatei.TextDateiEinlesen(EinzelneDatei, true);

                    // Files without any withdrawal block are skipped before the block loop runs.
                    int Wert1 = InhaltEinzelndatei.IndexOf("<BargeldEntnahme>");

                    if (Wert1 == -1)
                        continue;

                    Boolean ForEndeGefunden = false;

                    Wert1 = 0;
                    do
                    {
                        // Each pass resumes one character after the previous match.
                        Wert1 = InhaltEinzelndatei.IndexOf("<BargeldEntnahme>", Wert1 + 1);

                        if (Wert1 <= 0)
                        {
                            ForEndeGefunden = true;
                            break;

                        }

                        string RechnungsText = InhaltEinzelndatei.Substring(Wert1);

                        string TagEinschliessenText = HoleTag.TagInhaltIrgendwoHolen(RechnungsText, "BargeldEntnahme");

                        string ZeitpunktText = HoleTag.TagInhaltIrgendwoHolen(TagEinschliessenText, "Zeitpunkt");
                        DateTime Zeitpunkt = HoleZeitpunkt.DatumUndUhrzeitInDateTime(ZeitpunktText);

                        string BetragText = HoleTag.TagInhaltIrgendwoHolen(TagEinschliessenText, "Betrag");

                        string GezaehltVonText = HoleTag.TagInhaltIrgendwoHolen(TagEinschliessenText, "GezaehltVon");

                        ZeileHinzu();
                        ZeileHinzu(Zeitpunkt.ToString("ddd dd.MM.yy HH:mm"), GezaehltVonText);
                        ZeileHinzu("", BetragText);

                    } while (!(ForEndeGefunden)); // ende von do
                }

            }

        } // ende von EntnahmenAuflisten

        /// <summary>
        /// Logs the executable path first. Application.Exit is used while a message loop runs on
        /// this thread; otherwise the process exits with code 1.
        /// </summary>
        public void AnwendungBeenden()
        {
            string ExePfad = Application.ExecutablePath;

            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Anwendung wird beendet: " + ExePfad);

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
        } // ende von AnwendungBeenden

        /// <summary>
        /// Only the Enter key is handled, and only while the list is visible.
        /// </summary>
        private void lvwListe_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
            {
                return;
            }

            if (lvwListe.Visible == true)
            {
                ListviewFunktionen PruefeMarkierung = new ListviewFunktionen();

                //Prüfung soll keine Textzeilen zählen
                MarkierteZeilenZaehlenTyp Markierung = PruefeMarkierung.MarkierteZeilenZaehlen(lvwListe);

                // Prüfung, ob nur eine Zeile makiert ist.
                if (Markierung.Anzahl == 1)
                {
                    // EinzelneZeile is the 0-based index of the single marked row.
                    int DieseZeile = Markierung.EinzelneZeile;
                    // Second column, the "Wert" column in which the action texts are placed.
                    int WertSpalte = 1;

                    // Text, not ToString(): Mono's ListViewSubItem.ToString() does not carry the text.
                    string GeklicktText = lvwListe.Items[DieseZeile].SubItems[WertSpalte].Text;

                    BenutzerAktionAuswerten(GeklicktText);
                }
            }
        } // ende von lvwListe_KeyUp

        /// <summary>
        /// Removes braces and any "ListViewSubItem:" prefix, so text in the
        /// ListViewSubItem.ToString() form reduces to the bare text. It is then compared exactly
        /// with the action texts added by timer1_Tick and LetztenKassastandHolen. Amounts, names
        /// and blank rows match none of them and do nothing.
        /// </summary>
        private void BenutzerAktionAuswerten(string GeklicktText)
        {
            GeklicktText = GeklicktText.Replace("{", "");
            GeklicktText = GeklicktText.Replace("}", "");
            GeklicktText = GeklicktText.Replace("ListViewSubItem:", "");
            GeklicktText = GeklicktText.Trim();

            if (GeklicktText == "Anlegen?")
            {
                KassastandEingabeOeffnen("", "Kassastand erfassen");
            }

            if (GeklicktText == "Öffnen?")
            {
                HilfeSeiteOeffnen();
            }

            if (GeklicktText == "Geld entnehmen?")
            {
                // A withdrawal starts with the name of the last counter already filled in.
                KassastandEingabeOeffnen(gLetzterKassaInhaber, "Geld entnehmen");
            }

            if (GeklicktText == "Liste aktualisieren?")
            {
                //Nach einem Vollbild/Normalbild Wechsel wird das lvw_Liste aktualisiert.
                timer1.Interval = 100;
                // Triggers the same full rebuild as the first load.
                timer1.Enabled = true;
            }

            if (GeklicktText == "Entnahmen zeigen?")
            {
                EntnahmenAuflisten();
            }

            if (GeklicktText == "Kassa ändern?")
            {
                KassastandEingabeOeffnen("", "Kassastand erfassen");
            }
        } // ende von BenutzerAktionAuswerten

        #endregion

        /// <summary>
        /// Check_NumericKey decides whether the key is allowed. Replacing a rejected key with '\0'
        /// keeps that character out of the amount field, which the designer also limits to 9
        /// characters.
        /// </summary>
        private void txtBetrag_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool KeineAnderenKeys = ErlaubeNurZahlen.Check_NumericKey(e, true, false);

            if (!KeineAnderenKeys)
            {
                e.KeyChar = '\0';
            }
        } // ende von txtBetrag_KeyPress
    } // ende von class Form1
} // ende von namespace
