/*
 * Runs a one-time import that starts on a timer after the form opens. It checks that the database
 * file exists, creates the grid columns, downloads the bull list to stier.dat and reads it as
 * tab-separated lines. Each line is classified by its type code and by markers in its name, then
 * looked up in the Stiere table through StierSchonVorhanden. That method updates the name and
 * price of a matching record in place and counts those updates in two shared fields. Lines with no
 * match go into the grid, and the button inserts those grid rows into Stiere.
 */
using System;
using System.IO;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace StierdateiVorarlberg
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Helper objects created once per form and reused by every handler. Several share a type
        /// but are kept as separate instances, one per purpose.
        /// </summary>
        private DaltaLix.DataGridViewFunktionen SpalteHinzu = new DaltaLix.DataGridViewFunktionen();
        private AldaDor.Dateien LoescheDatei = new AldaDor.Dateien();
        private AldaDor.Dateien SucheDatei = new AldaDor.Dateien();
        private TorreMex.Datenbanken HoleSQLBetrag = new TorreMex.Datenbanken();
        private TorreMex.Datenbanken HoleSQLBoolean = new TorreMex.Datenbanken();
        private TorreMex.Datenbanken HoleSQLZeitpunkt = new TorreMex.Datenbanken();
        private TorreMex.Datenbanken LeseBetrag = new TorreMex.Datenbanken();
        private TorreMex.Datenbanken LeseBoolean = new TorreMex.Datenbanken();
        private TorreMex.Datenbanken LeseInt16 = new TorreMex.Datenbanken();
        private TorreMex.Datenbanken LeseInt32 = new TorreMex.Datenbanken();
        private TorreMex.Datenbanken LeseString = new TorreMex.Datenbanken();
        private GalteTor.FTP HoleFTPDatei = new GalteTor.FTP();
        private DalvoVan.StatusZeile ZeigeStatus = new DalvoVan.StatusZeile();
        private LansaRio.Ohrmarken WandleLOMinNormal = new LansaRio.Ohrmarken();
        private ElteVio.ZahlenUmwandeln WandleTextInBetrag = new ElteVio.ZahlenUmwandeln();

        /// <summary>
        /// Incremented inside StierSchonVorhanden after each UPDATE that does not throw, and read
        /// by timer1_Tick after the loop. They are only initialised here and never reset.
        /// </summary>
        private int NameZuKorrigieren = 0;
        private int PreisZuKorrigieren = 0;

        public Form1()
        {
            // Must run first, because the lines below use the form and timer1, which are created
            // there.
            InitializeComponent();

            // Das Fenster an die Stelle positionieren, wo es beim letzen Mal geschlossen wurde.
            DalvoVan.Fenster Pos = new DalvoVan.Fenster();
            Pos.FensterPositionieren(this, -1, -1);

            // Den Fenstertitel festlegen.  
            DalvoVan.Fenster Kopfzeile = new DalvoVan.Fenster();
            this.Text = Kopfzeile.KopfzeileErstellen(Global.ProgrammBezeichnung, Global.VersionsDatum);

            // Enabling the timer instead of importing in the constructor lets the form appear
            // before the long import blocks the UI thread.
            timer1.Interval = 500;
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling on entry makes this a one-shot handler. Without it the import would start
            // again every 500 ms, even while the unknown-type message box below is open and
            // pumping messages.
            timer1.Enabled = false;

            ZeigeStatus.StatusAusgeben(lblStatus, Color.Yellow, "Import der Stierdatei Vorarlberg gestartet.", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false);

            // Dateien
            AldaDor.DateiTyp Datei;

            // Ist die Datenbank Tierarzt.mdb auffindbar?
            Datei = SucheDatei.DateiExistiert(Global.TierarztDBName);
            // After this early return the timer stays off and nothing retries, so the form shows
            // only the status line.
            if (Datei.Existiert == false)
            {
                ZeigeStatus.StatusAusgeben(lblStatus, Color.IndianRed, "Die Datenbank " + Global.TierarztDBName + " wurde nicht gefunden. Import nicht möglich!", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false);
                return;
            }

            // muss zuerst sein
            SpaltenErstellen();

            // Die Stierdatei vom FTP Server holen
            bool FTPOK = PreislisteHolen();
            if (FTPOK == false)
            {
                ZeigeStatus.StatusAusgeben(lblStatus, Color.Red, "Die Preisliste konnte nicht aus dem Internet geladen werden!", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false);
                return;
            }

            // Stierliste holen
            List<string> oData = new List<string>();
            // The relative name resolves against the current directory, which is where
            // PreislisteHolen wrote the file. The whole file is buffered so the line count is
            // known up front and the file can be deleted after processing.
            foreach (string Zeile in System.IO.File.ReadLines("stier.dat", System.Text.Encoding.UTF7))
            {
                oData.Add(Zeile);
            }

            int Anzahl = oData.Count;
            // This return comes before the delete step, so an empty stier.dat stays on disk.
            if (Anzahl == 0)
            {
                ZeigeStatus.StatusAusgeben(lblStatus, Color.Red, "Es konnten keine Stiere eingelesen werden!", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false);
                return;
            }

            // Counts raw lines, including ones without a usable LOM. The number of incomplete
            // lines is appended after the loop.
            lblAlle.Text = Anzahl.ToString() + " Zeilen in der Stierdatei";
            lblAlle.Visible = true;
            lblSchonVorhanden.Visible = true;
            lblAlle.Refresh();
            lblNeu.Visible = true;

            ZeigeStatus.StatusAusgeben(lblStatus, Color.Green, Anzahl.ToString() + " Stiere eingelesen.", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false);

            // Daten holen
            int SpezialGesamt = 0;
            // Category counters. One line can raise both a sex counter and SpermVital, because the
            // name checks run after the type code has been evaluated.
            int MGesext = 0;
            int WGesext = 0;
            int SpermVitalGesamt = 0;
            int SpermMixGesamt = 0;

            // NeuAnzahl also counts new lines without a LOM. VorhandenAnzahl counts matched lines
            // only when their LOM is non-empty.
            int NeuAnzahl = 0;
            int UnvollstaendigeAnzahl = 0;
            int VorhandenAnzahl = 0;

            // Declared outside the loop only for scope. They are reset at the start of every line.
            bool bolMAktuell = false;
            bool bolWAktuell = false;
            bool bolSVAktuell = false;
            bool bolMixAktuell = false;

            ZeigeStatus.StatusAusgeben(lblStatus, Color.Yellow, "Liste wird erstellt....", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false);

            lblMaennlichGesext.Visible = true;
            lblWeiblichGesext.Visible = true;
            lblSpermVital.Visible = true;
            lblMultiSperm.Visible = true;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // One connection is opened for the whole loop and handed to StierSchonVorhanden, so
            // each line costs one query on an already open connection.
            string TierarztDBConnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.TierarztDBName;
            using (OleDbConnection DB = new OleDbConnection(TierarztDBConnection))
            {
                DB.Open();
                for (int i = 0; i < oData.Count; i++)
                {
                    String Status = "";

                    // The reset keeps the previous line's classification from leaking into this
                    // line's grid entry and database lookup.
                    bolSVAktuell = false;
                    bolMixAktuell = false;
                    bolMAktuell = false;
                    bolWAktuell = false;

                    // Fields are taken by position after splitting on tabs: 1 is the LOM, 2 the
                    // name, 3 the price text, 10 the breed and 11 the type code. Index 0 is never
                    // read.
                    string[] Zeile = oData[i].Split('\t');
                    string curLOMText = Zeile[1];
                    // auch wenn das Feld leer ist!
                    string LOM14 = WandleLOMinNormal.LebensnummerISOInNormal(curLOMText);
                    // An empty conversion result only marks the line as incomplete. The line is
                    // still classified, looked up and, if no match is found, listed with "fehlt".
                    if (LOM14.Length == 0)
                    {
                        UnvollstaendigeAnzahl++;
                    }
                    string NameText = Zeile[2];
                    string EURText = Zeile[3];
                    // The decimal is used for the price comparison and update in
                    // StierSchonVorhanden. The grid keeps the original text, which
                    // cmdUebernehmen_Click converts again.
                    decimal curBetrag = WandleTextInBetrag.BetragtextInCurrency(EURText);
                    string einText = Zeile[4];
                    string zweiText = Zeile[5];
                    string dreiText = Zeile[6];
                    string vierText = Zeile[7];
                    string fuenfText = Zeile[8];
                    string sechsText = Zeile[9];
                    string RasseText = Zeile[10];
                    string SpezText = Zeile[11];
                    // The code is trimmed before comparing, and a recognised code sets exactly one
                    // flag. SpezText is replaced with the display text that cmdUebernehmen_Click's
                    // switch maps back to values, for example "SV " becomes "SpermVital", which
                    // later sets bolSVAktuell.
                    if (SpezText.Trim() == "M")
                    {
                        MGesext++;
                        bolMAktuell = true;
                        SpezText = "männlich";
                    }
                    else if (SpezText.Trim() == "W")
                    {
                        WGesext++;
                        bolWAktuell = true;
                        SpezText = "weiblich";
                    }
                    else if (SpezText.Trim() == "SV")
                    {
                        SpermVitalGesamt++;
                        bolSVAktuell = true;
                        SpezText = "SpermVital";
                    }
                    else if (SpezText.Trim() == "SM")
                    {
                        SpermMixGesamt++;
                        bolMixAktuell = true;
                        SpezText = "MultiSperm";
                    }
                    else
                    {
                        // A blank code leaves SpezText blank and all flags false. Any other code
                        // shows one modal box per line, and the line then continues with no flags
                        // set.
                        if (SpezText.Trim() != "")
                        {
                            MessageBox.Show("Unbekannter Typ: " + SpezText + Environment.NewLine + Environment.NewLine + curLOMText + "  " + NameText);
                        }
                    }

                    // gesext im Namen
                    if ((NameText.ToLower().IndexOf("gesext") != -1) || (NameText.ToLower().IndexOf("ges.") != -1))
                    {
                        // A name containing "gesext" or "ges." in any case counts as female-sexed
                        // only when the code set neither sex flag. A line coded M therefore stays
                        // male.
                        if (bolMAktuell == false && bolWAktuell == false)
                        {
                            WGesext++;
                            bolWAktuell = true;
                            SpezText = "weiblich";
                        }
                    }

                    // S-Vital im Namen
                    if ((NameText.ToLower().IndexOf("s-vital") != -1) || (NameText.ToLower().IndexOf("spermvital") != -1))
                    {
                        // The guard counts a SpermVital line once even when both the code and the
                        // name mark it. SpezText is overwritten here even if a sex flag is set, so
                        // the grid then shows only "SpermVital" while the lookup still uses both
                        // flags.
                        if (bolSVAktuell == false)
                        {
                            SpermVitalGesamt++;
                            bolSVAktuell = true;
                            SpezText = "SpermVital";
                        }
                    }

                    // Stier schon vorhanden?
                    short wieStierVorhanden = StierSchonVorhanden(DB, LOM14, bolMAktuell, bolWAktuell, bolSVAktuell, bolMixAktuell, NameText, curBetrag);
                    // StierSchonVorhanden returns 0 when no record with this LOM has the same sex
                    // code and both flags. A record with the same LOM but different flags
                    // therefore still lets the line be listed as new.
                    if (wieStierVorhanden == 0)
                    {
                        // Nein -> Neu
                        NeuAnzahl++;

                        Status = "neu";

                        // In die Liste schreiben
                        short Listenzeile = Convert.ToInt16(dgv1.Rows.Add());
                        // Rows.Add returns the index of the new row. Cell indices 0 to 5 follow
                        // the column order created in SpaltenErstellen.
                        dgv1.Rows[Listenzeile].Cells[0].Value = LOM14;
                        dgv1.Rows[Listenzeile].Cells[1].Value = NameText;
                        dgv1.Rows[Listenzeile].Cells[2].Value = RasseText;
                        dgv1.Rows[Listenzeile].Cells[3].Value = SpezText;
                        dgv1.Rows[Listenzeile].Cells[4].Value = EURText;
                        dgv1.Rows[Listenzeile].Cells[5].Value = Status;
                        // Lines without a LOM are listed for visibility. "fehlt" has 5 characters,
                        // not 14, so cmdUebernehmen_Click skips these rows.
                        if (LOM14.Length == 0)
                        {
                            dgv1.Rows[Listenzeile].Cells[0].Value = "fehlt";
                            dgv1.Rows[Listenzeile].Cells[5].Value = "";
                            dgv1.Rows[Listenzeile].Cells[0].Style.BackColor = Color.IndianRed;
                        }
                    }
                    else if (wieStierVorhanden == 2)
                    {
                        // Existiert längerem, aber jetzt ohne Spezialinfos
                        SpezialGesamt++;

                        // In die Liste schreiben
                        short Listenzeile = Convert.ToInt16(dgv1.Rows.Add());
                        dgv1.Rows[Listenzeile].Cells[0].Value = LOM14;
                        dgv1.Rows[Listenzeile].Cells[1].Value = NameText;
                        dgv1.Rows[Listenzeile].Cells[2].Value = RasseText;
                        dgv1.Rows[Listenzeile].Cells[3].Value = "fehlt";
                        dgv1.Rows[Listenzeile].Cells[3].Style.BackColor = Color.IndianRed;
                        dgv1.Rows[Listenzeile].Cells[4].Value = EURText;
                    }
                    else
                    {
                        // Ja, aber evt. mit anderem Namen -> Namen korrigieren!
                        if (LOM14.Length > 0)
                        {
                            // Name and price were already updated inside StierSchonVorhanden; only
                            // the count is left to do here.
                            VorhandenAnzahl++;
                        }
                    }

                    // The loop runs on the UI thread without pumping messages, so each label is
                    // refreshed explicitly after every line to show progress.
                    lblMaennlichGesext.Text = MGesext.ToString() + " männlich gesext";
                    lblMaennlichGesext.Refresh();
                    lblWeiblichGesext.Text = WGesext.ToString() + " weiblich gesext";
                    lblWeiblichGesext.Refresh();
                    lblSpermVital.Text = SpermVitalGesamt.ToString() + " SpermVital";
                    lblSpermVital.Refresh();
                    lblMultiSperm.Text = SpermMixGesamt.ToString() + " MultiSperm";
                    lblMultiSperm.Refresh();
                    lblSchonVorhanden.Text = VorhandenAnzahl.ToString() + " schon vorhanden";
                    lblSchonVorhanden.Refresh();
                    lblNeu.Text = NeuAnzahl.ToString() + " neu";
                    lblNeu.Refresh();
                }

                DB.Close();
            }

            // Appends the number of lines whose LOM converted to an empty string and highlights
            // the total label.
            if (UnvollstaendigeAnzahl > 0)
            {
                lblAlle.Text = lblAlle.Text + " davon unvollständig: " + UnvollstaendigeAnzahl.ToString();
                lblAlle.BackColor = Color.IndianRed;
                lblAlle.ForeColor = Color.White;
                lblAlle.Refresh();
            }

            // Stierdatei wieder löschen
            bool blOK = LoescheDatei.DateiLoeschen("stier.dat", true, Global.ProgrammKuerzel);

            // Restored only after the file delete, so the wait cursor covers the whole import.
            this.Cursor = System.Windows.Forms.Cursors.Default;

            // The delete result changes only the status message. The grid and the counters are
            // kept either way.
            if (blOK)
            {
                ZeigeStatus.StatusAusgeben(lblStatus, Color.Green, "Stierdatei vollständig ausgewertet und entfernt.", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false);
            }
            else
            {
                ZeigeStatus.StatusAusgeben(lblStatus, Color.OrangeRed, "Stierdatei vollständig ausgewertet, konnte aber nicht gelöscht werden.", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false);
            }

            // Shown only when at least one line was listed as new. Rows without a LOM count here
            // too, although the button skips them.
            if (NeuAnzahl > 0)
            {
                cmdUebernehmen.Visible = true;
                cmdUebernehmen.Enabled = true;
            }

            // These totals come from StierSchonVorhanden and are appended after the "schon
            // vorhanden" text.
            if (NameZuKorrigieren > 0)
            {
                lblSchonVorhanden.Text = lblSchonVorhanden.Text + "  " + NameZuKorrigieren.ToString() + " Namen korrigiert!";
            }

            if (PreisZuKorrigieren > 0)
            {
                lblSchonVorhanden.Text = lblSchonVorhanden.Text + "  " + PreisZuKorrigieren.ToString() + " Preise korrigiert!";
            }

        }

        /// <summary>
        /// Returns true only when the download helper reports the target file as existing. On
        /// false, timer1_Tick shows the error and stops.
        /// </summary>
        private bool PreislisteHolen()
        {
            ZeigeStatus.StatusAusgeben(lblStatus, Color.Yellow, "Stierdatei wird geholt....", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false);

            string appPath = Directory.GetCurrentDirectory();
            // Downloads to stier.dat in the current directory. Success is judged only by the
            // returned Existiert flag.
            // Der Server kann in Kontakt.ini [StierdateiVorarlberg] FTPServer= anders gesetzt werden.
            ElteVio.FunktionenFuerIni INI = new ElteVio.FunktionenFuerIni();
            string FTPServer = INI.INIStringHolen(Global.KontaktINIDateiname, "StierdateiVorarlberg", "FTPServer", "datenquelle.example");
            // The target is an absolute path under the current directory, while timer1_Tick reads
            // the relative "stier.dat". Both refer to the same file as long as the current
            // directory does not change in between.
            AldaDor.DateiTyp Datei = HoleFTPDatei.FTPDateiHolen(appPath + "\\stier.dat", "Datenquellen", "Vorarlberg", "", false, FTPServer);
            if (Datei.Existiert == false)
            {
                return false;
            }
            ZeigeStatus.StatusAusgeben(lblStatus, Color.Green, "Stierdatei wurde abgeholt.", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false);
            return true;
        }

        /// <summary>
        /// Looks up Stiere records with this LOM and compares the sex code and both flags with the
        /// line's classification. The first record that matches all three is treated as the same
        /// bull: its name is updated if it differs ignoring case and surrounding spaces, its price
        /// is updated if it differs, and the method returns -1. If no record matches, it returns 0.
        /// </summary>
        private short StierSchonVorhanden(OleDbConnection DB, string LOM14, bool bolgesextMAktuell, bool bolgesextWAktuell, bool bolSVAktuell, bool bolMixAktuell, string NameAktuell, decimal curPreisAktuell)
        {
            // Rückgabe: -1 = ja, 0 = Neu
            short blTrue = 0;

            // Daten holen
            short gesext = 0;
            // Sex code 0 means none, 1 male and 2 female, the same values cmdUebernehmen_Click
            // writes into gesext. Both flags are never true together, because the name check sets
            // female only when neither is set.
            if (bolgesextMAktuell == true)
            {
                gesext = 1;
            }
            if (bolgesextWAktuell == true)
            {
                gesext = 2;
            }

            // Ist der Stier schon vorhanden?
            string SQL = "SELECT ID, Name, Samenpreis, Verstecken, gesext, SpermVital, SpermMix FROM Stiere" + " WHERE Lebensnummer = ?";
            using (OleDbCommand SQLBefehl = new OleDbCommand(SQL, DB))
            {
                // The LOM is passed as a positional parameter, and null becomes an empty string.
                SQLBefehl.Parameters.AddWithValue("?", LOM14 ?? "");
                using (OleDbDataReader rec = SQLBefehl.ExecuteReader())
                {
                    // Several records can share one LOM. Each is checked in turn until one matches
                    // all three values.
                    while (rec.Read())
                    {
                        int intID = LeseInt32.FeldLesenInt32(rec, 0);
                        string strName = LeseString.FeldLesenString(rec, 1, "");
                        decimal curPreis = LeseBetrag.FeldLesenWaehrung(rec, 2);
                        short ilngesext = LeseInt16.FeldLesenInt16(rec, 4);
                        bool blgesextSVAktuell1 = LeseBoolean.FeldLesenBoolean(rec, 5);
                        bool blgesextMixAktuell1 = LeseBoolean.FeldLesenBoolean(rec, 6);

                        // Example: a line coded SV with no sex marker gives gesext 0, SpermVital
                        // true and SpermMix false. A record with those three values matches, while
                        // one with the same LOM but gesext 2 does not.
                        if ((ilngesext == gesext) && (blgesextSVAktuell1 == bolSVAktuell) && (blgesextMixAktuell1 == bolMixAktuell))
                        {
                            // Stier schon vorhanden
                            blTrue = -1;

                            // Wenn der Name sich geändert hat, diesen korrigieren.
                            if (strName.ToLower().Trim() != NameAktuell.ToLower().Trim())
                            {
                                // The ID goes into the statement as an integer and the trimmed new
                                // name as a parameter. The counter rises only if ExecuteNonQuery
                                // does not throw; on an exception the record keeps its name and
                                // the line still counts as existing.
                                string SQLUpdate = "UPDATE Stiere SET Name = ? WHERE ID = " + intID.ToString();
                                try
                                {
                                    OleDbCommand oleDbCommand1 = new OleDbCommand();
                                    oleDbCommand1 = new OleDbCommand(SQLUpdate, DB);
                                    oleDbCommand1.Parameters.AddWithValue("?", NameAktuell.Trim());
                                    oleDbCommand1.ExecuteNonQuery();
                                    NameZuKorrigieren++;
                                }
                                catch
                                {
                                }
                            }

                            // Wenn der Preis sich geändert hat, auch den Preis korigieren!
                            if (curPreis != curPreisAktuell)
                            {
                                // Compares the decimal read from the record with the parsed price
                                // text. The new amount is written into the statement text through
                                // SQLBetrag, and the counter rises only if the command does not
                                // throw.
                                string SQLUpdate = "UPDATE Stiere SET Samenpreis = " + HoleSQLBetrag.SQLBetrag(curPreisAktuell) + " WHERE ID = " + intID.ToString();
                                try
                                {
                                    OleDbCommand oleDbCommand1 = new OleDbCommand();
                                    oleDbCommand1 = new OleDbCommand(SQLUpdate, DB);
                                    oleDbCommand1.ExecuteNonQuery();
                                    PreisZuKorrigieren++;
                                }
                                catch
                                {
                                }
                            }

                            // Stops after the first matching record, so at most one record per
                            // line is updated.
                            break;
                        }
                    }
                }
            }

            return blTrue;
        }

        /// <summary>
        /// The Columns.Count guard makes repeat calls do nothing. The column order LOM, Name,
        /// Rasse, Spezial, Betrag, Status fixes the cell indices that timer1_Tick and
        /// cmdUebernehmen_Click use. Each call receives the value returned by the previous one.
        /// </summary>
        private void SpaltenErstellen()
        {
            if (dgv1.Columns.Count == 0)
            {
                dgv1.DefaultCellStyle.Font = new Font("Verdana", 11);
                dgv1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                dgv1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                dgv1.ColumnCount = 6;

                // Spaltenüberschrift setzen
                short p = 0;
                // **1** Haupttabelle
                p = SpalteHinzu.DataGridViewSpalteHinzufuegen(dgv1, p, "LOM", 200, DataGridViewContentAlignment.MiddleCenter, "LOM", true, false);
                p = SpalteHinzu.DataGridViewSpalteHinzufuegen(dgv1, p, "Name", 300, DataGridViewContentAlignment.MiddleLeft, "Name", true, false);
                p = SpalteHinzu.DataGridViewSpalteHinzufuegen(dgv1, p, "Rasse", 110, DataGridViewContentAlignment.MiddleLeft, "Rasse", true, false);
                p = SpalteHinzu.DataGridViewSpalteHinzufuegen(dgv1, p, "Spezial", 110, DataGridViewContentAlignment.MiddleLeft, "gesext...", true, false);
                p = SpalteHinzu.DataGridViewSpalteHinzufuegen(dgv1, p, "Betrag", 100, DataGridViewContentAlignment.MiddleRight, "Betrag", true, false);
                p = SpalteHinzu.DataGridViewSpalteHinzufuegen(dgv1, p, "Status", 110, DataGridViewContentAlignment.MiddleCenter, "Status", true, false);
                dgv1.Refresh();
            }
        }

        /// <summary>
        /// Saves the window position, which the constructor restores on the next start.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Position des Fensters speichern
            DalvoVan.Fenster Pos = new DalvoVan.Fenster();
            Pos.FensterpositionSpeichern(this);
        }

        /// <summary>
        /// Inserts every grid row whose LOM has 14 characters as a new Stiere record. The button is
        /// disabled first and is never re-enabled here, so the insert runs once per import.
        /// </summary>
        private void cmdUebernehmen_Click(object sender, EventArgs e)
        {
            cmdUebernehmen.Enabled = false;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            string TierarztDBConnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.TierarztDBName;
            using (OleDbConnection DB = new OleDbConnection(TierarztDBConnection))
            {
                DB.Open();
                for (int i = 0; i < dgv1.Rows.Count; i++)
                {
                    bool blGespeichert = false;
                    bool bolMixAktuell = false;
                    bool bolSVAktuell = false;

                    short gesext = 0;
                    string LOM14 = dgv1.Rows[i].Cells[0].Value.ToString();

                    // Skips "fehlt" rows and any LOM of another length.
                    if (LOM14.Length != 14)
                    {
                        continue;
                    }

                    string Name = dgv1.Rows[i].Cells[1].Value.ToString();
                    string Rasse = dgv1.Rows[i].Cells[2].Value.ToString();
                    string gesextText = dgv1.Rows[i].Cells[3].Value.ToString();
                    string BetragText = dgv1.Rows[i].Cells[4].Value.ToString();
                    decimal curPreis = WandleTextInBetrag.BetragtextInCurrency(BetragText);
                    // Turns the display text back into database values: "männlich" gives gesext 1,
                    // "weiblich" gives 2, and "SpermVital" or "MultiSperm" set their flag with
                    // gesext 0. A blank value leaves gesext 0 and both flags false.
                    switch (gesextText)
                    {
                        case "männlich":
                            gesext = 1;
                            break;
                        case "weiblich":
                            gesext = 2;
                            break;
                        case "SpermVital":
                            bolSVAktuell = true;
                            break;
                        case "MultiSperm":
                            bolMixAktuell = true;
                            break;
                    }
                    try
                    {
                        OleDbCommand DBCommand = new OleDbCommand();
                        // LetzteAenderung gets the insert time, Verstecken is always false and
                        // AufServerKopiert always true. The three parameters must be added in the
                        // order LOM, Name, Rasse to match the three "?" placeholders.
                        DateTime ZeitpunktMail = DateTime.Now;
                        string ZeitpunktMailText = HoleSQLZeitpunkt.SQLDatumUhrzeit(ZeitpunktMail);
                        string curPreisText = HoleSQLBetrag.SQLBetrag(curPreis);
                        string SQLInsert = "INSERT INTO Stiere (Lebensnummer, Name, Rasse, LetzteAenderung, Samenpreis, Verstecken, AufServerKopiert, gesext, SpermVital, SpermMix) VALUES (?, ?, ?, " + ZeitpunktMailText + ", " + curPreisText + ", " + HoleSQLBoolean.SQLBoolean(false) + ", " + HoleSQLBoolean.SQLBoolean(true) + ", " + gesext.ToString() + ", " + HoleSQLBoolean.SQLBoolean(bolSVAktuell) + ", " + HoleSQLBoolean.SQLBoolean(bolMixAktuell) + ")";
                        DBCommand = new OleDbCommand(SQLInsert, DB);
                        DBCommand.Parameters.AddWithValue("?", LOM14);
                        DBCommand.Parameters.AddWithValue("?", Name);
                        DBCommand.Parameters.AddWithValue("?", Rasse);
                        DBCommand.ExecuteNonQuery();
                        blGespeichert = true;

                        ZeigeStatus.StatusAusgeben(lblStatus, System.Drawing.Color.YellowGreen, Name + " angelegt.", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false);
                    }
                    catch
                    {
                    }

                    // The first failed insert ends the loop. Earlier rows stay inserted, later
                    // rows are not attempted and the button stays disabled.
                    if (blGespeichert == false)
                    {
                        ZeigeStatus.StatusAusgeben(lblStatus, Color.Red, Name + " konnte nicht gespeichert werden!", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false);
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        DB.Close();
                        return;
                    }
                }

                DB.Close();
            }

            this.Cursor = System.Windows.Forms.Cursors.Default;
            // Reached only after every eligible row was inserted.
            ZeigeStatus.StatusAusgeben(lblStatus, Color.Green, "Speichern ist abgeschlossen.", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false);
        }
    }
}
