/*
 * Builds the stock list in dataGridView1 for the moment typed into txtZeitpunkt. Phase one reads
 * each matching product from the Umsatz database. For each batch it takes the newest count from
 * the Lager database's Inventur table, plus the ArchivLieferungen, Lieferungen and Einkauf
 * quantities booked from that count up to the cutoff, and stores each as one AlleArtikelTyp row
 * through ZeilenFeldErgaenzen. Phase two walks ZeilenFeld, computes stock as InventurMenge plus
 * Einkauf minus Verbrauch and adds rows with non-zero stock to the grid. In Modus "Monat" rows
 * with positive stock are collected instead, ten distinct products are drawn at random and only
 * their rows are shown.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace Inventur {
    public partial class Form1 : Form {
        /// <summary>
        /// Runs entirely on the UI thread; the form stays responsive only through the
        /// Application.DoEvents calls inside the two progress loops. The VAT checkboxes,
        /// chkVersteckteNicht, txtSuchen, GesuchteZulassung, GesuchteCharge and Modus are all read
        /// during the call and steer both the SQL filters and the rows kept. Nothing here catches
        /// exceptions, so a failing query or connection leaves the method with the controls still
        /// disabled and the wait cursor set.
        /// </summary>
        public void InventurAuflisten() {
            // --- Startup: Prepare UI and State ---
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "InventurAuflisten gestartet.");

            // Hide calendar if visible
            if (Kalender.Visible) {
                Kalender.Visible = false;
            }

            // Disable UI controls during process
            this.ObjekteAktivieren(false);

            // Adjust UI for "Month" mode
            if (Modus == "Monat") {
                // Hide search box in month mode
                this.txtSuchen.Visible = false;

                // Update window title for month mode
                this.Text = this.Text + "          10 Medikamente zufällig";

                // Refresh window to show changes
                this.Refresh();
            }

            // --- Data Preparation: Clear and Initialize Arrays ---
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Alle Anzeigen werden gelöscht.");
            this.LoescheAlleAnzeigen();

            // ZeilenFeld is the row buffer that phase one fills and phase two reads. It is cleared
            // so no entry from an earlier run survives; the display loop reads only indices 1 up
            // to ZeilenFeldAnzahl and skips entries whose ZeilenID is not positive.
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Zeilenfeld wird definiert.");
            // Clear line buffer and reset counter
            Array.Clear(this.ZeilenFeld, 0, this.ZeilenFeld.Length);
            // The display loop and the second progress bar both run from 1 up to this value, so it
            // must start from zero before any row is added.
            this.ZeilenFeldAnzahl = 0;

            // Hide Kontroll Protokoll drucken Button initially
            this.KontrProtDrucken.Visible = false;

            // Determine if search filter is active
            string txt123 = this.txtSuchen.Text.Trim();
            // A non-empty search overrides month mode: Modus is cleared, so phase two builds the
            // normal list, and the window title is replaced by a fresh header, so the
            // random-selection suffix appended above does not remain. Example: Modus "Monat" with
            // search "aspi" gives a normal listing of the matching products.
            if (txt123 != "") {
                // Clear "Month" mode if search is active
                this.Modus = "";
                this.Text = ErstelleKopfzeile.KopfzeileErstellen(Global.ProgrammBezeichnung);
            }

            // Setup Stichtag (Cutoff Date)
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Stichtag wird definiert aus: " + this.txtZeitpunkt.Text.Trim());

            // Convert input text to DateTime and then to SQL format
            DateTime DatumUZeit998 = WandleDatumUndZeitInDateTime.DatumUndZeitEingabeInDateTime(this.txtZeitpunkt.Text.Trim());
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Zeitpunkt = " + DatumUZeit998.ToString());

            // DatumZeitSQL is a ready SQL literal pasted straight into every date filter below as
            // the upper bound, either as "<=" or as the end of a BETWEEN, so all four sources are
            // cut at the same moment; DatumUZeit998 is kept as a DateTime for the
            // HoleLetzteInventur lookups.
            string DatumZeitSQL = HoleSQLZeitpunkt.SQLDatumUhrzeit(DatumUZeit998);

            // Setup DataGridView columns
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Spalten werden erstellt.");
            // The columns are created before any rows are added; the string arrays handed to
            // Rows.Add further down fill the cells by position.
            this.SpaltenErstellen();

            // --- Phase 1: Fetch Master Data (Products & Inventory) ---
            // Display "Fetching data" message based on search filter
            if (txt123 == "") {
                // Both branches show the same yellow message; only the text differs, and with a
                // search the term is shown between asterisks.
                GebeMeldungAus.StatusAusgeben(
                    this.lblMeldungen,
                    Color.Yellow,
                    "Rufe alle Medikamente ab ....",
                    -1,
                    0,
                    0,
                    0,
                    ContentAlignment.MiddleCenter);
            } else {
                GebeMeldungAus.StatusAusgeben(
                    this.lblMeldungen,
                    Color.Yellow,
                    "Rufe alle *" + txt123 + "* ab ....",
                    -1,
                    0,
                    0,
                    0,
                    ContentAlignment.MiddleCenter);
            }

            // Two Jet databases are used: the Lager database holds the Inventur table, the Umsatz
            // database holds Produkte, ArchivLieferungen, Lieferungen and Einkauf. verb2 is also
            // reused in month mode, where a further Umsatz connection is opened for each row
            // lacking an expiry date.
            string strVerbindung1 = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.LagerDBName;
            this.Cursor = Cursors.WaitCursor;
            string verb2 = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.UmsatzDBName;

            // Connect to the Umsatz database (products)
            using (OleDbConnection myConnectionUmsatz = new OleDbConnection(verb2)) {
                // The Umsatz connection stays open until after UngueltigeSteuersaetzeFinden; the
                // Lager connection nested inside it is closed when the product loop ends.
                myConnectionUmsatz.Open();

                // Connect to the Lager database
                using (OleDbConnection myConnection = new OleDbConnection(strVerbindung1)) {
                    myConnection.Open();

                    // Build WHERE clause for VAT rates
                    string strWhere = "";
                    // Each checked VAT box adds one equality test, joined by OR. Example: chk10
                    // and chk20 checked, chk13 not, gives "UmsatzSteuer = 10 OR UmsatzSteuer =
                    // 20"; both queries wrap this in parentheses so the OR does not escape the
                    // ProduktTyp <> 1 condition.
                    if (this.chk10.Checked) {
                        strWhere = "UmsatzSteuer = 10";
                    }
                    if (this.chk13.Checked) {
                        if (strWhere != "") {
                            strWhere = strWhere + " OR ";
                        }
                        strWhere = strWhere + "UmsatzSteuer = 13";
                    }
                    if (this.chk20.Checked) {
                        if (strWhere != "") {
                            strWhere = strWhere + " OR ";
                        }
                        strWhere = strWhere + "UmsatzSteuer = 20";
                    }

                    // Count total items for ProgressBar
                    int intAnzahl17 = 0;
                    // Products with ProduktTyp 1 are left out here and in the main query alike.
                    string abfrage18 = "SELECT COUNT(*) AS Anzahl FROM Produkte WHERE ProduktTyp <> 1 AND (" + strWhere + ")";
                    string strSuchWert18 = null;

                    // The count filter must match the filter of the main product query further
                    // down, or the progress bar maximum will not match the number of rows read.
                    // Both choose the approval branch by GesuchteZulassung and GesuchteCharge
                    // both being non-empty.
                    if (txt123 != "") {
                        // The branch order sets precedence: approval number together with a batch
                        // search first, then a "ProduktID:" prefix, whose ID is taken from
                        // lngProduktIDModus and not from the text, otherwise a substring match on
                        // Bezeichnung. Example: search "aspi" binds "%aspi%", matching any name
                        // that contains it.
                        if (this.GesuchteZulassung != "" && this.GesuchteCharge != "") {
                            abfrage18 = abfrage18 + " AND Zulassungsnummer = ?";
                            // A null GesuchteZulassung passes the != "" test above, and ?? then
                            // binds an empty string for it.
                            strSuchWert18 = this.GesuchteZulassung ?? "";
                        } else if (txt123.StartsWith("ProduktID:") == true) {
                            abfrage18 = abfrage18 + " AND ID = " + this.lngProduktIDModus.ToString();
                        } else {
                            abfrage18 = abfrage18 + " AND Bezeichnung LIKE ?";
                            strSuchWert18 = "%" + txt123 + "%";
                        }
                    }

                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "SQL-Abfrage: " + abfrage18);

                    using (OleDbCommand MyCommand83 = new OleDbCommand(abfrage18, myConnectionUmsatz)) {
                        // The search value stays null in the ProduktID branch and without a
                        // search, so no parameter is added. OLE DB binds "?" placeholders by
                        // position, so the name passed to AddWithValue does not matter.
                        if (strSuchWert18 != null) {
                            MyCommand83.Parameters.AddWithValue("?", strSuchWert18);
                        }

                        // COUNT(*) returns a single row; the loop keeps the value of the last row
                        // read, and intAnzahl17 stays 0 if no row comes back.
                        using (OleDbDataReader DataReader27 = MyCommand83.ExecuteReader()) {
                            while (DataReader27.Read()) {
                                intAnzahl17 = LeseLong.FeldLesenInt32(DataReader27, 0);
                            }

                            DataReader27.Close();
                        }
                    }

                    // --- Check for Search Errors ---
                    if (intAnzahl17 == 0) {
                        // On zero matches the method leaves early: it closes both connections
                        // before the using blocks end, shows a red message, re-enables the
                        // controls disabled at the start and restores the cursor, so the form is
                        // usable again without anything being listed.
                        myConnectionUmsatz.Close();
                        myConnection.Close();
                        this.Cursor = Cursors.Default;

                        GebeMeldungAus.StatusAusgeben(
                            this.lblMeldungen,
                            Color.Red,
                            "Keine Artikel gefunden!",
                            2,
                            0,
                            0,
                            0,
                            ContentAlignment.MiddleCenter);

                        this.ObjekteAktivieren(true);
                        this.Cursor = Cursors.Default;

                        return;
                    }

                    // Build Main Product Query
                    string strSQL = "SELECT ID, Bezeichnung, EinkaufsPreisOhneUmsatzsteuer, Verstecken, Einheit, " +
                        "Packungsgroesse, EinkaufsPreisWirklich, Zulassungsnummer, EinheitMeldung, PackungsgroesseMeldung, UmsatzSteuer, Verstecken FROM Produkte WHERE ProduktTyp <> 1 AND (" +
                        strWhere + ")";
                    // The reader below reads by column position: 0 ID, 1 Bezeichnung, 4 Einheit, 5
                    // Packungsgroesse, 7 Zulassungsnummer, 8 EinheitMeldung, 9
                    // PackungsgroesseMeldung, 10 UmsatzSteuer and 11 the second Verstecken.
                    // Reordering or extending the SELECT list shifts these indices.
                    string strSuchWertSQL = null;

                    if (txt123 != "") {
                        if (this.GesuchteZulassung != "" && this.GesuchteCharge != "") {
                            strSQL = strSQL + " AND Zulassungsnummer = ?";
                            strSuchWertSQL = this.GesuchteZulassung ?? "";
                        } else if (txt123.StartsWith("ProduktID:") == true) {
                            strSQL = strSQL + " AND ID = " + this.lngProduktIDModus.ToString();
                        } else {
                            strSQL = strSQL + " AND Bezeichnung LIKE ?";
                            strSuchWertSQL = "%" + txt123 + "%";
                        }
                    }

                    // Products are read in name order, and ZeilenID numbers are handed out in this
                    // reading order, product by product and within a product source by source.
                    strSQL = strSQL + " ORDER BY Bezeichnung";

                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "SQL-Abfrage: " + strSQL);
                    this.Cursor = Cursors.WaitCursor;

                    // Initialize Item Counter for sorting logic
                    int intArtikelNr = 0;

                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, strSQL);

                    // Iterate through all products
                    using (OleDbCommand MyCommand81 = new OleDbCommand(strSQL, myConnectionUmsatz)) {
                        if (strSuchWertSQL != null) {
                            MyCommand81.Parameters.AddWithValue("?", strSuchWertSQL);
                        }

                        using (OleDbDataReader DataReader26 = MyCommand81.ExecuteReader()) {
                            // Product Variables
                            int lngID17 = 0;
                            // These hold the current product's values and are overwritten for each
                            // product that is not skipped; every row built in the four source
                            // blocks copies them. strText20 is the unit, strText21 the name,
                            // strText22 the approval number, strText23 the reporting unit,
                            // dblDouble15 and dblDouble16 the package size and reporting package
                            // size, dblTest9 the factor and strTest10 the VAT text.
                            string strText20 = "";
                            string strText21 = "";
                            string strText22 = "";
                            string strText23 = "";
                            double dblDouble15 = 0;
                            double dblDouble16 = 0;
                            double dblTest9 = 0;
                            string strTest10 = "";

                            // Setup Progress Bar
                            this.progressBar1.Maximum = intAnzahl17;
                            // The maximum comes from the count query, and zaehlerX rises once per
                            // product read, hidden ones included. ProgressBar.Value must not
                            // exceed Maximum or the setter throws, so the count and the main query
                            // have to return the same rows.
                            this.progressBar1.Visible = true;

                            // --- Loop over Products ---
                            int zaehlerX = 0;
                            while (DataReader26.Read()) {
                                zaehlerX++;
                                this.progressBar1.Value = zaehlerX;
                                // DoEvents lets the form repaint and handle queued input during
                                // the long loop; Refresh and Update then force the bar to redraw
                                // at once.
                                Application.DoEvents();
                                this.progressBar1.Refresh();
                                this.progressBar1.Update();

                                // Check Hidden Products filter
                                Int16 intVerstecken1 = LeseShort.FeldLesenInt16(DataReader26, 11);
                                // A product is skipped only when chkVersteckteNicht is checked and
                                // its Verstecken value from column 11 is non-zero; a skipped
                                // product builds no rows but still advances the progress bar.
                                bool booIgnorieren32 = false;
                                if (this.chkVersteckteNicht.Checked && intVerstecken1 != 0) {
                                    booIgnorieren32 = true;
                                }

                                if (booIgnorieren32 == false) {
                                    // Extract Product Attributes
                                    lngID17 = LeseLong.FeldLesenInt32(DataReader26, 0);
                                    strText21 = LeseText.FeldLesenString(DataReader26, 1);

                                    // Display current product name in status text
                                    if (txt123 == "") {
                                        GebeMeldungAus.StatusAusgeben(
                                            this.lblMeldungen,
                                            Color.Yellow,
                                            "Rufe alle Artikel ab ....     " + strText21,
                                            -1,
                                            0,
                                            0,
                                            0,
                                            ContentAlignment.MiddleLeft);
                                    } else {
                                        GebeMeldungAus.StatusAusgeben(
                                            this.lblMeldungen,
                                            Color.Yellow,
                                            "Rufe alle *" + txt123 + "* ab ....     " + strText21,
                                            -1,
                                            0,
                                            0,
                                            0,
                                            ContentAlignment.MiddleLeft);
                                    }

                                    strText20 = LeseText.FeldLesenString(DataReader26, 4);
                                    strText22 = LeseText.FeldLesenString(DataReader26, 7);
                                    dblDouble15 = LeseDouble.FeldLesenDouble(DataReader26, 5);
                                    strText23 = LeseText.FeldLesenString(DataReader26, 8);
                                    // An empty reporting unit is filled in: a unit of "stk" or
                                    // "stk.", in any case and with surrounding spaces trimmed, is
                                    // copied over as it stands, any other unit gives "Stück".
                                    // Example: Einheit "Stk." gives "Stk.", Einheit "ml" gives
                                    // "Stück".
                                    if (strText23.Trim() == "") {
                                        if (strText20.ToLower().Trim() == "stk" || strText20.ToLower().Trim() == "stk.") {
                                            strText23 = strText20;
                                        } else {
                                            strText23 = "Stück";
                                        }
                                    }

                                    dblDouble16 = LeseDouble.FeldLesenDouble(DataReader26, 9);
                                    // The factor is reporting package size divided by package
                                    // size. Example: 100 over 50 gives 2. Being a double division,
                                    // a package size of 0 gives infinity or NaN rather than an
                                    // exception.
                                    dblTest9 = dblDouble16 / dblDouble15;

                                    // The VAT rate is formatted with no decimals and a percent
                                    // sign, so 20 becomes "20%".
                                    strTest10 = LeseBetrag.FeldLesenWaehrung(DataReader26, 10).ToString("0") + "%";

                                    // --- Meldemenge Korrektur (Reporting Quantity Correction) ---
                                    // Automatically repairs invalid unit/quantity pairings for Ml or G.
                                    if (strText20.ToLower().Trim() == strText23.ToLower().Trim()) {
                                        // All three conditions must hold: unit and reporting unit
                                        // equal after trimming and lower-casing, that unit being
                                        // ml or g, and the two sizes differing. Example: Einheit
                                        // "ml", EinheitMeldung "ML", sizes 100 and 10 call
                                        // MeldeMengeKorrigieren with 100 and 10 and log "… von 10
                                        // ML auf 100 ml".
                                        if (strText20.ToLower().Trim() == "ml" ||
                                            strText20.ToLower().Trim() == "g") {
                                            if (dblDouble15 != dblDouble16) {
                                                string protText38 = strText21 +
                                                    ": Meldemenge wird korrigiert von " +
                                                    dblDouble16.ToString() + " " + strText23 +
                                                    " auf " + dblDouble15.ToString() + " " + strText20;

                                                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, protText38);

                                                // MeldeMengeKorrigieren runs on the Umsatz
                                                // connection while the product reader on that
                                                // connection is still open. Its result decides
                                                // between a log entry and a green status message
                                                // plus one more in intMeldemengeAngepasst.
                                                bool booMeldeMenge = this.MeldeMengeKorrigieren(
                                                    myConnectionUmsatz,
                                                    lngID17,
                                                    dblDouble15,
                                                    dblDouble16);

                                                if (booMeldeMenge == false) {
                                                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Meldemenge konnte nicht korrigiert werden!");
                                                } else {
                                                    GebeMeldungAus.StatusAusgeben(
                                                        this.lblMeldungen,
                                                        Color.LightGreen,
                                                        protText38,
                                                        3,
                                                        0,
                                                        0,
                                                        0,
                                                        ContentAlignment.MiddleCenter);

                                                    this.intMeldemengeAngepasst++;
                                                }
                                            }
                                        }
                                    }

                                    // --- Quelle: Inventur ---
                                    // Fetch all inventory batches for this product
                                    string strSQLInventurChargen = "SELECT Charge FROM Inventur WHERE ProduktID = " + lngID17.ToString() +
                                        " AND Datum <= " + DatumZeitSQL +
                                        " GROUP BY Charge";

                                    // GROUP BY Charge yields each batch number that has at least
                                    // one inventory entry at or before the cutoff exactly once.
                                    // This query and the per-batch query below both run on the
                                    // Lager connection.
                                    using (OleDbCommand MyCommand84 = new OleDbCommand(strSQLInventurChargen, myConnection)) {
                                        using (OleDbDataReader DataReader28 = MyCommand84.ExecuteReader()) {
                                            while (DataReader28.Read()) {
                                                string strTextInvC = LeseText.FeldLesenString(DataReader28, 0);
                                                // A batch number that is empty or only spaces is
                                                // logged and skipped; the three delivery and
                                                // purchase blocks below do the same, so no row built
                                                // here has an empty Charge.
                                                if (strTextInvC.Trim() == "") {
                                                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Inventur ohne Chargennummer wird ignoriert: " + strText21);
                                                    continue;
                                                }

                                                // Filter by Batch Number if checked
                                                if (chkInventurOhneChargeIgnorieren.Checked == true && strTextInvC == "") {
                                                    continue;
                                                }

                                                // Fetch last inventory entry details for this batch
                                                string strSQLInventur = "SELECT Datum, Menge, Charge, Ort, Bemerkung, AblaufDatum FROM Inventur WHERE ProduktID = " +
                                                    lngID17.ToString() + " AND Charge = ? AND Datum <= " +
                                                    DatumZeitSQL + " ORDER BY Datum DESC";

                                                // Sorting by Datum descending and leaving the read
                                                // loop after the first row takes only the newest
                                                // inventory entry at or before the cutoff. Example:
                                                // counts of 40 and later 25, both before the cutoff,
                                                // give a row with InventurMenge 25 and the later
                                                // date.
                                                using (OleDbCommand MyCommand85 = new OleDbCommand(strSQLInventur, myConnection)) {
                                                    MyCommand85.Parameters.AddWithValue("?", strTextInvC);

                                                    using (OleDbDataReader DataReader29 = MyCommand85.ExecuteReader()) {
                                                        while (DataReader29.Read()) {
                                                            // An Inventur row carries the counted quantity with
                                                            // Einkauf and Verbrauch set to 0, so its displayed
                                                            // stock equals the count.
                                                            AlleArtikelTyp neuerArtikelStr = new AlleArtikelTyp();

                                                            // Extract Inventory Attributes
                                                            DateTime dat38 = LeseDatum.FeldLesenDateTime(DataReader29, 0);
                                                            if (txt123 == "") {
                                                                GebeMeldungAus.StatusAusgeben(
                                                                    this.lblMeldungen,
                                                                    Color.Yellow,
                                                                    "Rufe alle Artikel ab ....     " + strText21 + "     " + strTextInvC + "  Inventur " + dat38.ToString(),
                                                                    -1,
                                                                    0,
                                                                    0,
                                                                    0,
                                                                    ContentAlignment.MiddleLeft);
                                                            } else {
                                                                GebeMeldungAus.StatusAusgeben(
                                                                    this.lblMeldungen,
                                                                    Color.Yellow,
                                                                    "Rufe alle *" + txt123 + "* ab ....     " + strText21 + "     " + strTextInvC + "  Inventur " + dat38.ToString(),
                                                                    -1,
                                                                    0,
                                                                    0,
                                                                    0,
                                                                    ContentAlignment.MiddleLeft);
                                                            }

                                                            double dblDouble40 = LeseDouble.FeldLesenDouble(DataReader29, 1);
                                                            // Only Inventur rows take their expiry date from the
                                                            // inventory entry itself, column 5.
                                                            DateTime dat39 = LeseDatum.FeldLesenDateTime(DataReader29, 5);

                                                            neuerArtikelStr.ProduktID = lngID17;
                                                            neuerArtikelStr.Packungsgroesse = dblDouble15;
                                                            neuerArtikelStr.PackungsgroesseMeldung = dblDouble16;
                                                            neuerArtikelStr.ProduktName = strText21;
                                                            neuerArtikelStr.Einheit = strText20;
                                                            neuerArtikelStr.EinheitMeldung = strText23;
                                                            neuerArtikelStr.Charge = strTextInvC;
                                                            neuerArtikelStr.AblaufDatum = dat39;
                                                            neuerArtikelStr.InventurMenge = dblDouble40;
                                                            neuerArtikelStr.Einkauf = 0;
                                                            neuerArtikelStr.Verbrauch = 0;
                                                            neuerArtikelStr.Datenquelle = "Inventur";
                                                            neuerArtikelStr.InventurDatum = dat38;
                                                            neuerArtikelStr.Zulassung = strText22;

                                                            // intArtikelNr is shared by all four sources and
                                                            // rises for every row built, including rows the
                                                            // batch filter below then drops, so ZeilenID values
                                                            // start at 1 and can have gaps.
                                                            intArtikelNr++;
                                                            neuerArtikelStr.ZeilenID = intArtikelNr;
                                                            neuerArtikelStr.Faktor = dblTest9;
                                                            neuerArtikelStr.Steuersatz = strTest10;

                                                            // Add to appropriate list based on filter
                                                            if (this.GesuchteCharge != "") {
                                                                // With a batch search, only rows whose Charge equals
                                                                // GesuchteCharge exactly, case included, are kept;
                                                                // an empty GesuchteCharge keeps every row.
                                                                if (neuerArtikelStr.Charge == this.GesuchteCharge) {
                                                                    this.ZeilenFeldErgaenzen(neuerArtikelStr);
                                                                }
                                                            } else {
                                                                this.ZeilenFeldErgaenzen(neuerArtikelStr);
                                                            }

                                                            break; // Process only the latest inventory entry for this batch
                                                        }

                                                        DataReader29.Close();
                                                    }
                                                }
                                            }

                                            DataReader28.Close();
                                        }
                                    }

                                    // --- Quelle: ArchivLieferungen (Archived Deliveries) ---
                                    string strSQLArchiv = "SELECT Charge, SUM(Anzahl) as Menge FROM ArchivLieferungen WHERE ProduktID = " +
                                        lngID17.ToString() + " AND Zeitpunkt <= " + DatumZeitSQL + " GROUP BY Charge";

                                    // The outer query only lists the batches with archived
                                    // deliveries up to the cutoff; its summed Menge is never read.
                                    // For each batch the newest inventory is fetched, then a
                                    // second query sums only the span from that inventory date to
                                    // the cutoff.
                                    using (OleDbCommand MyCommand86 = new OleDbCommand(strSQLArchiv, myConnectionUmsatz)) {
                                        using (OleDbDataReader DataReader30 = MyCommand86.ExecuteReader()) {
                                            while (DataReader30.Read()) {
                                                string strCharge7 = LeseText.FeldLesenString(DataReader30, 0);
                                                if (strCharge7.Trim() == "") {
                                                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "ArchivLieferung ohne Chargennummer wird ignoriert: " + strText21);
                                                    continue;
                                                }

                                                if (txt123 == "") {
                                                    GebeMeldungAus.StatusAusgeben(
                                                        this.lblMeldungen,
                                                        Color.Yellow,
                                                        "Rufe alle Artikel ab ....     " + strText21 + "     " + strCharge7 + "  verrechnet",
                                                        -1,
                                                        0,
                                                        0,
                                                        0,
                                                        ContentAlignment.MiddleLeft);
                                                } else {
                                                    GebeMeldungAus.StatusAusgeben(
                                                        this.lblMeldungen,
                                                        Color.Yellow,
                                                        "Rufe alle *" + txt123 + "* ab ....     " + strText21 + "     " + strCharge7 + "  verrechnet",
                                                        -1,
                                                        0,
                                                        0,
                                                        0,
                                                        ContentAlignment.MiddleLeft);
                                                }

                                                // The batch's newest inventory at or before
                                                // DatumUZeit998 supplies both the lower date bound
                                                // of the sum below and the base quantity of the row.
                                                SyleBex.InventurTyp tstInventur9 = new SyleBex.InventurTyp();
                                                if (this.chkInventurOhneChargeIgnorieren.Checked == true && strCharge7 == "") {
                                                    // Continue
                                                } else {
                                                    // Find the last inventory baseline for this batch
                                                    tstInventur9 = HoleLetzteInventur.LetzteInventurHolen(
                                                        myConnection,
                                                        lngID17,
                                                        strCharge7,
                                                        DatumUZeit998);
                                                }

                                                // A dot is appended to the status line for each
                                                // archived batch as a visible tick; Update and
                                                // Refresh repaint the label at once.
                                                this.lblMeldungen.Text = this.lblMeldungen.Text + ".";
                                                this.lblMeldungen.Update();
                                                this.lblMeldungen.Refresh();

                                                // Fetch archived deliveries since latest inventory
                                                string strSQLArchiv2 = "SELECT Charge, SUM(Anzahl) as Menge FROM ArchivLieferungen WHERE ProduktID = " +
                                                    lngID17.ToString() + " AND Zeitpunkt BETWEEN " + HoleSQLDatum.SQLDatum(tstInventur9.Datum) + " AND " +
                                                    DatumZeitSQL + " AND Charge = ? GROUP BY Charge";

                                                // BETWEEN includes both ends, so deliveries booked
                                                // at the inventory date value itself are counted.
                                                // Example: inventory 30, then archived deliveries of
                                                // 5 and 7 before the cutoff give a row with
                                                // InventurMenge 30 and Verbrauch 12, shown as stock
                                                // 18.
                                                using (OleDbCommand MyCommand87 = new OleDbCommand(strSQLArchiv2, myConnectionUmsatz)) {
                                                    MyCommand87.Parameters.AddWithValue("?", strCharge7);

                                                    using (OleDbDataReader DataReader31 = MyCommand87.ExecuteReader()) {
                                                        while (DataReader31.Read()) {
                                                            // An Archiv row carries the batch's inventory
                                                            // quantity and date and the archived sum as
                                                            // Verbrauch; AblaufDatum is not assigned. One batch
                                                            // can thus yield up to four rows, one per source,
                                                            // each repeating the inventory quantity.
                                                            AlleArtikelTyp neuerArtikelStr = new AlleArtikelTyp();
                                                            neuerArtikelStr.ProduktID = lngID17;
                                                            neuerArtikelStr.Packungsgroesse = dblDouble15;
                                                            neuerArtikelStr.PackungsgroesseMeldung = dblDouble16;
                                                            neuerArtikelStr.ProduktName = strText21;
                                                            neuerArtikelStr.Einheit = strText20;
                                                            neuerArtikelStr.EinheitMeldung = strText23;
                                                            neuerArtikelStr.InventurDatum = tstInventur9.Datum;
                                                            neuerArtikelStr.Charge = strCharge7;
                                                            neuerArtikelStr.InventurMenge = tstInventur9.Menge;
                                                            neuerArtikelStr.Einkauf = 0;
                                                            neuerArtikelStr.Verbrauch = LeseDouble.FeldLesenDouble(DataReader31, 1);
                                                            neuerArtikelStr.Datenquelle = "Archiv";
                                                            neuerArtikelStr.Zulassung = strText22;

                                                            intArtikelNr++;
                                                            neuerArtikelStr.ZeilenID = intArtikelNr;
                                                            neuerArtikelStr.Faktor = dblTest9;
                                                            neuerArtikelStr.Steuersatz = strTest10;

                                                            // Add to appropriate list based on filter
                                                            if (this.GesuchteCharge != "") {
                                                                if (neuerArtikelStr.Charge == this.GesuchteCharge) {
                                                                    this.ZeilenFeldErgaenzen(neuerArtikelStr);
                                                                }
                                                            } else {
                                                                this.ZeilenFeldErgaenzen(neuerArtikelStr);
                                                            }
                                                        }

                                                        DataReader31.Close();
                                                        MyCommand87.Dispose();
                                                    }
                                                }
                                            }

                                            DataReader30.Close();
                                        }
                                    }

                                    // --- Quelle: Lieferungen (Deliveries) ---
                                    string strSQLLagerstand = "SELECT Charge, SUM(Anzahl) as Menge FROM Lieferungen WHERE ProduktID = " +
                                        lngID17.ToString() + " AND Zeitpunkt <= " + DatumZeitSQL + " GROUP BY Charge";

                                    // Same pattern as the archive block, over Lieferungen: batches
                                    // up to the cutoff, then the newest inventory and the sum
                                    // since it, which becomes Verbrauch with Datenquelle
                                    // "Lieferungen"; the status text marks these as unverrechnet.
                                    using (OleDbCommand MyCommand88 = new OleDbCommand(strSQLLagerstand, myConnectionUmsatz)) {
                                        using (OleDbDataReader DataReader32 = MyCommand88.ExecuteReader()) {
                                            while (DataReader32.Read()) {
                                                string strCharge8 = LeseText.FeldLesenString(DataReader32, 0);
                                                if (strCharge8.Trim() == "") {
                                                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Lieferung ohne Chargennummer wird ignoriert: " + strText21);
                                                    continue;
                                                }

                                                SyleBex.InventurTyp tstInventur10 = HoleLetzteInventur.LetzteInventurHolen(
                                                    myConnection,
                                                    lngID17,
                                                    strCharge8,
                                                    DatumUZeit998);

                                                if (txt123 == "") {
                                                    GebeMeldungAus.StatusAusgeben(
                                                        this.lblMeldungen,
                                                        Color.Yellow,
                                                        "Rufe alle Artikel ab ....     " + strText21 + "     " + strCharge8 + "  unverrechnet",
                                                        -1,
                                                        0,
                                                        0,
                                                        0,
                                                        ContentAlignment.MiddleLeft);
                                                } else {
                                                    GebeMeldungAus.StatusAusgeben(
                                                        this.lblMeldungen,
                                                        Color.Yellow,
                                                        "Rufe alle *" + txt123 + "* ab ....     " + strText21 + "     " + strCharge8 + "  unverrechnet",
                                                        -1,
                                                        0,
                                                        0,
                                                        0,
                                                        ContentAlignment.MiddleLeft);
                                                }

                                                string tmpSQLEinkauf6 = "SELECT Charge, SUM(Anzahl) as Menge FROM Lieferungen WHERE ProduktID = " +
                                                    lngID17.ToString() + " AND Zeitpunkt BETWEEN " + HoleSQLDatum.SQLDatum(tstInventur10.Datum) + " AND " +
                                                    DatumZeitSQL + " AND Charge = ? GROUP BY Charge";

                                                using (OleDbCommand MyCommand89 = new OleDbCommand(tmpSQLEinkauf6, myConnectionUmsatz)) {
                                                    MyCommand89.Parameters.AddWithValue("?", strCharge8);

                                                    using (OleDbDataReader DataReader33 = MyCommand89.ExecuteReader()) {
                                                        while (DataReader33.Read()) {
                                                            AlleArtikelTyp neuerArtikelStr = new AlleArtikelTyp();
                                                            neuerArtikelStr.ProduktID = lngID17;
                                                            neuerArtikelStr.Packungsgroesse = dblDouble15;
                                                            neuerArtikelStr.PackungsgroesseMeldung = dblDouble16;
                                                            neuerArtikelStr.ProduktName = strText21;
                                                            neuerArtikelStr.Einheit = strText20;
                                                            neuerArtikelStr.EinheitMeldung = strText23;
                                                            neuerArtikelStr.InventurDatum = tstInventur10.Datum;
                                                            neuerArtikelStr.Charge = strCharge8;
                                                            neuerArtikelStr.InventurMenge = tstInventur10.Menge;
                                                            neuerArtikelStr.Einkauf = 0;
                                                            neuerArtikelStr.Verbrauch = LeseDouble.FeldLesenDouble(DataReader33, 1);
                                                            neuerArtikelStr.Datenquelle = "Lieferungen";
                                                            neuerArtikelStr.Zulassung = strText22;

                                                            intArtikelNr++;
                                                            neuerArtikelStr.ZeilenID = intArtikelNr;
                                                            neuerArtikelStr.Faktor = dblTest9;
                                                            neuerArtikelStr.Steuersatz = strTest10;

                                                            // Add to appropriate list based on filter
                                                            if (this.GesuchteCharge != "") {
                                                                if (neuerArtikelStr.Charge == this.GesuchteCharge) {
                                                                    this.ZeilenFeldErgaenzen(neuerArtikelStr);
                                                                }
                                                            } else {
                                                                this.ZeilenFeldErgaenzen(neuerArtikelStr);
                                                            }
                                                        }

                                                        DataReader33.Close();
                                                    }
                                                }
                                            }

                                            DataReader32.Close();
                                        }
                                    }

                                    // --- Quelle: Einkauf (Purchases) ---
                                    string strSQLEinkauf17 = "SELECT Charge, SUM(Anzahl) as Menge FROM Einkauf WHERE ProduktID = " +
                                        lngID17.ToString() + " AND Datum <= " + DatumZeitSQL + " GROUP BY Charge";

                                    // Purchases filter on Datum instead of Zeitpunkt and land in
                                    // Einkauf rather than Verbrauch, so they add to the displayed
                                    // stock; no status message is shown per batch here.
                                    using (OleDbCommand MyCommand90 = new OleDbCommand(strSQLEinkauf17, myConnectionUmsatz)) {
                                        using (OleDbDataReader DataReader34 = MyCommand90.ExecuteReader()) {
                                            while (DataReader34.Read()) {
                                                string strCharge9 = LeseText.FeldLesenString(DataReader34, 0);
                                                if (strCharge9.Trim() == "") {
                                                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Einkauf ohne Chargennummer wird ignoriert: " + strText21);
                                                    continue;
                                                }

                                                SyleBex.InventurTyp tstInventur11 = HoleLetzteInventur.LetzteInventurHolen(
                                                    myConnection,
                                                    lngID17,
                                                    strCharge9,
                                                    DatumUZeit998);

                                                // Fetch purchases since latest inventory
                                                string strSQLEinkauf18 = "SELECT Charge, SUM(Anzahl) as Menge FROM Einkauf WHERE ProduktID = " +
                                                    lngID17.ToString() + " AND Datum BETWEEN " + HoleSQLDatum.SQLDatum(tstInventur11.Datum) + " AND " +
                                                    DatumZeitSQL + " AND Charge = ? GROUP BY Charge";

                                                using (OleDbCommand MyCommand91 = new OleDbCommand(strSQLEinkauf18, myConnectionUmsatz)) {
                                                    MyCommand91.Parameters.AddWithValue("?", strCharge9);

                                                    using (OleDbDataReader DataReader35 = MyCommand91.ExecuteReader()) {
                                                        while (DataReader35.Read()) {
                                                            AlleArtikelTyp neuerArtikelStr = new AlleArtikelTyp();
                                                            neuerArtikelStr.ProduktID = lngID17;
                                                            neuerArtikelStr.ProduktName = strText21;
                                                            neuerArtikelStr.Packungsgroesse = dblDouble15;
                                                            neuerArtikelStr.PackungsgroesseMeldung = dblDouble16;
                                                            neuerArtikelStr.Einheit = strText20;
                                                            neuerArtikelStr.EinheitMeldung = strText23;
                                                            neuerArtikelStr.Charge = strCharge9;
                                                            // Einkauf rows fetch their expiry date per row from
                                                            // the Umsatz database; the two delivery sources
                                                            // leave it unassigned.
                                                            neuerArtikelStr.AblaufDatum = HoleAblaufDatum.AblaufDatumHolen(
                                                                myConnectionUmsatz,
                                                                lngID17,
                                                                strCharge9);

                                                            neuerArtikelStr.InventurMenge = tstInventur11.Menge;
                                                            neuerArtikelStr.InventurDatum = tstInventur11.Datum;
                                                            neuerArtikelStr.Einkauf = LeseDouble.FeldLesenDouble(DataReader35, 1);
                                                            neuerArtikelStr.Verbrauch = 0;
                                                            neuerArtikelStr.Datenquelle = "Einkauf";
                                                            neuerArtikelStr.Zulassung = strText22;

                                                            intArtikelNr++;
                                                            neuerArtikelStr.ZeilenID = intArtikelNr;
                                                            neuerArtikelStr.Faktor = dblTest9;
                                                            neuerArtikelStr.Steuersatz = strTest10;

                                                            // Add to appropriate list based on filter
                                                            if (this.GesuchteCharge != "") {
                                                                if (neuerArtikelStr.Charge == this.GesuchteCharge) {
                                                                    this.ZeilenFeldErgaenzen(neuerArtikelStr);
                                                                }
                                                            } else {
                                                                this.ZeilenFeldErgaenzen(neuerArtikelStr);
                                                            }
                                                        }

                                                        DataReader35.Close();
                                                    }
                                                }
                                            }

                                            DataReader34.Close();
                                        }
                                    }
                                } // End if not hidden
                            } // End While DataReader26.Read()

                            DataReader26.Close();

                            // Close database connection and hide progress bar
                            myConnection.Close();
                            // The Lager connection is closed here, inside its using block, once
                            // all products are read, and the progress bar is hidden before phase
                            // two sets it up again.
                            this.progressBar1.Visible = false;
                        }
                    }

                    this.Cursor = Cursors.Default;
                }
                // Look for invalid VAT rates
                this.UngueltigeSteuersaetzeFinden(myConnectionUmsatz);

                // Phase two works only on ZeilenFeld; the one later database access, the expiry
                // lookup in month mode, opens its own connection.
                myConnectionUmsatz.Close();

                // This green message is reached only when the count query found at least one
                // product.
                GebeMeldungAus.StatusAusgeben(
                    this.lblMeldungen,
                    Color.Green,
                    "Stammdaten wurden abgerufen.",
                    1,
                    0,
                    0,
                    0,
                    ContentAlignment.MiddleCenter);
            }

            // --- Phase 2: Display Items in DataGridView ---
            this.Cursor = Cursors.WaitCursor;

            // Display filling status
            GebeMeldungAus.StatusAusgeben(
                this.lblMeldungen,
                Color.Yellow,
                "Fülle die Liste mit den Artikeln ...",
                -1,
                0,
                0,
                0,
                ContentAlignment.MiddleLeft);

            // Reset and show progress bar
            this.progressBar1.Maximum = this.ZeilenFeldAnzahl;
            // With ZeilenFeldAnzahl 0 the bar gets a maximum of 0 and the loop below does not run,
            // so the grid stays empty.
            this.progressBar1.Visible = true;

            // Process collected rows in order
            int zaehler26 = 1;
            // ZeilenFeld is read from index 1; index 0 is never read, and the order is the buffer
            // order.
            while (zaehler26 <= this.ZeilenFeldAnzahl) {
                // Update ProgressBar
                this.progressBar1.Value = zaehler26;
                Application.DoEvents();
                this.progressBar1.Refresh();
                this.progressBar1.Update();

                // Only entries with a positive ZeilenID are handled; every row built in phase one
                // has a ZeilenID of at least 1.
                if (this.ZeilenFeld[zaehler26].ZeilenID > 0) {
                    // Format date fields
                    string strDat51 = "";
                    // Dates at or before LeeresDatum print as empty cells; other dates print as
                    // two-digit day, month and year separated by dots.
                    if (this.ZeilenFeld[zaehler26].InventurDatum <= LeeresDatum) {
                        strDat51 = "";
                    } else {
                        strDat51 = this.ZeilenFeld[zaehler26].InventurDatum.ToString("dd.MM.yy");
                    }

                    string strDat52 = "";
                    if (this.ZeilenFeld[zaehler26].AblaufDatum <= LeeresDatum) {
                        strDat52 = "";
                    } else {
                        strDat52 = this.ZeilenFeld[zaehler26].AblaufDatum.ToString("dd.MM.yy");
                    }

                    // --- Format quantities with thousands separators and no decimals ---
                    // Zero values leave the cell empty instead of printing "0".
                    string strText25 = "";
                    string strText26 = "";
                    string strText27 = "";

                    // Format purchases
                    if (this.ZeilenFeld[zaehler26].Einkauf != 0) {
                        // N0 with de-DE rounds to whole numbers and uses dots as thousands
                        // separators: 1234.6 gives "1.235". A zero quantity keeps the cell empty.
                        strText25 = this.ZeilenFeld[zaehler26].Einkauf
                            .ToString("N0", new System.Globalization.CultureInfo("de-DE"));
                    }

                    // Format consumptions
                    if (this.ZeilenFeld[zaehler26].Verbrauch != 0) {
                        strText26 = this.ZeilenFeld[zaehler26].Verbrauch
                            .ToString("N0", new System.Globalization.CultureInfo("de-DE"));
                    }

                    // Format inventory base stock
                    if (this.ZeilenFeld[zaehler26].InventurMenge != 0) {
                        strText27 = this.ZeilenFeld[zaehler26].InventurMenge
                            .ToString("N0", new System.Globalization.CultureInfo("de-DE"));
                    }

                    // Calculate total stock
                    decimal lngGesamt19 = (decimal)this.ZeilenFeld[zaehler26].InventurMenge +
                        (decimal)this.ZeilenFeld[zaehler26].Einkauf - (decimal)this.ZeilenFeld[zaehler26].Verbrauch;

                    // Example: InventurMenge 30, Einkauf 0 and Verbrauch 12 give 18. Each double
                    // is cast to decimal before summing. A zero result leaves the stock cell empty
                    // and counts as a closed batch; the counter rises before the visibility test
                    // below, so rows that end up hidden are counted too.
                    string strText28 = "";
                    if (lngGesamt19 != 0) {
                        strText28 = lngGesamt19.ToString("N0", new System.Globalization.CultureInfo("de-DE"));
                    } else {
                        // Count completed/closed batches
                        this.AbgeschlosseneChargenZaehler++;
                    }

                    // Ignore batches with no inventory, purchases, or consumption
                    if (strDat51 == "" && strText25 == "" && strText26 == "") {
                        // Hide this batch
                    } else {
                        // In month mode rows are not added to the grid here but collected; the
                        // search box and label1 are hidden and repainted again for each row that
                        // reaches this point.
                        if (this.Modus == "Monat") {
                            // Hide search box in month mode
                            this.txtSuchen.Visible = false;
                            this.txtSuchen.Refresh();

                            // Hide label in month mode
                            this.label1.Visible = false;
                            this.label1.Refresh();

                            // Calculate final stock property
                            double dblProperty22 = this.ZeilenFeld[zaehler26].InventurMenge +
                                this.ZeilenFeld[zaehler26].Einkauf - this.ZeilenFeld[zaehler26].Verbrauch;

                            // Only positive stock enters the month list, whereas the normal list
                            // below shows any non-zero stock, negative included. The copy takes
                            // every field except ZeilenID and Datenquelle.
                            if (dblProperty22 > 0) {
                                var stcWerte21 = new AlleArtikelTyp();
                                stcWerte21.Charge = this.ZeilenFeld[zaehler26].Charge;
                                stcWerte21.AblaufDatum = this.ZeilenFeld[zaehler26].AblaufDatum;
                                stcWerte21.Einheit = this.ZeilenFeld[zaehler26].Einheit;
                                stcWerte21.EinheitMeldung = this.ZeilenFeld[zaehler26].EinheitMeldung;
                                stcWerte21.Einkauf = this.ZeilenFeld[zaehler26].Einkauf;
                                stcWerte21.InventurDatum = this.ZeilenFeld[zaehler26].InventurDatum;
                                stcWerte21.InventurMenge = this.ZeilenFeld[zaehler26].InventurMenge;
                                stcWerte21.Packungsgroesse = this.ZeilenFeld[zaehler26].Packungsgroesse;
                                stcWerte21.PackungsgroesseMeldung = this.ZeilenFeld[zaehler26].PackungsgroesseMeldung;
                                stcWerte21.ProduktID = this.ZeilenFeld[zaehler26].ProduktID;
                                stcWerte21.ProduktName = this.ZeilenFeld[zaehler26].ProduktName;
                                stcWerte21.Verbrauch = this.ZeilenFeld[zaehler26].Verbrauch;
                                stcWerte21.Zulassung = this.ZeilenFeld[zaehler26].Zulassung;
                                stcWerte21.Faktor = this.ZeilenFeld[zaehler26].Faktor;
                                stcWerte21.Steuersatz = this.ZeilenFeld[zaehler26].Steuersatz;

                                // Add to month list
                                this.ZeilenFeldMonatAnzahl++;
                                // ZeilenFeldMonat is read from index 1 as well: its count is
                                // raised before storing, so the first entry lands at index 1.
                                this.ZeilenFeldMonat[this.ZeilenFeldMonatAnzahl] = stcWerte21;

                                // Check for duplicate products in month selection
                                bool booGefunden2 = false;
                                // MonatsProduktIDFeld gets each product ID once, found by a linear
                                // search over indices 1 to MonatsProduktIDZaehler; a product with
                                // several batches counts once, and this distinct count decides
                                // below whether ten products can be drawn.
                                if (this.MonatsProduktIDZaehler > 0) {
                                    for (int zaehler27 = 1; zaehler27 <= this.MonatsProduktIDZaehler; zaehler27++) {
                                        if (this.MonatsProduktIDFeld[zaehler27] == stcWerte21.ProduktID) {
                                            booGefunden2 = true;
                                            break;
                                        }
                                    }
                                }

                                // Add new ID if not found
                                if (booGefunden2 == false) {
                                    this.MonatsProduktIDZaehler++;
                                    this.MonatsProduktIDFeld[this.MonatsProduktIDZaehler] = stcWerte21.ProduktID;
                                }
                            }
                        } else {
                            // Add row to UI list
                            if (strText28 != "") {
                                // Cells are filled by position, so this order must follow the
                                // grid's columns: ID, approval number, name, unit, batch, expiry
                                // date, inventory date, inventory quantity, purchases,
                                // consumption, stock, factor, reporting unit and VAT rate. Rows
                                // whose stock is zero are not added.
                                string[] strZeile17 = new string[] {
                                    this.ZeilenFeld[zaehler26].ProduktID.ToString(),
                                    this.ZeilenFeld[zaehler26].Zulassung,
                                    this.ZeilenFeld[zaehler26].ProduktName,
                                    this.ZeilenFeld[zaehler26].Einheit,
                                    this.ZeilenFeld[zaehler26].Charge,
                                    strDat52,
                                    strDat51,
                                    strText27,
                                    strText25,
                                    strText26,
                                    strText28,
                                    this.ZeilenFeld[zaehler26].Faktor.ToString(),
                                    this.ZeilenFeld[zaehler26].EinheitMeldung,
                                    this.ZeilenFeld[zaehler26].Steuersatz
                                };

                                this.dataGridView1.Rows.Add(strZeile17);
                            }
                        }
                    }
                } // End ZeilenID > 0

                zaehler26++;
            }

            // Hide progress bar
            this.progressBar1.Visible = false;

            // Process ProduktID in "Month" view mode
            if (this.Modus == "Monat") {
                // Show Kontroll Protokoll drucken button
                this.KontrProtDrucken.Visible = true;

                // With fewer than ten distinct products the method returns early. It then skips
                // the grid refresh, the statistics and the final log entry.
                if (this.MonatsProduktIDZaehler < 10) {
                    GebeMeldungAus.StatusAusgeben(
                        this.lblMeldungen,
                        Color.Yellow,
                        "Es sind keine 10 Medikamente angelegt!",
                        -1,
                        0,
                        0,
                        0,
                        ContentAlignment.MiddleCenter);

                    this.ObjekteAktivieren(true);
                    this.Cursor = Cursors.Default;
                    return;
                }

                // Determine random article list
                short shtCounter14 = 0;
                // Slots 1 to 10 hold the drawn product IDs and slot 0 is left unused, hence eleven
                // entries.
                int[] intZeilenFeldMonat2 = new int[11];
                do {
                    Random rndRandom6 = new Random();
                    // Next excludes its upper bound, so indices 1 to MonatsProduktIDZaehler are
                    // drawn. A draw that repeats an already chosen ID is dropped and the loop
                    // tries again until ten distinct IDs are stored, which the check above makes
                    // reachable. Example: with 12 distinct products and 9 already chosen, each
                    // draw has 3 in 12 chances to add one.
                    int intRandom1 = rndRandom6.Next(1, this.MonatsProduktIDZaehler + 1);

                    bool booGefunden3 = false;
                    if (shtCounter14 > 0) {
                        for (int zaehler28 = 1; zaehler28 <= shtCounter14; zaehler28++) {
                            if (intZeilenFeldMonat2[zaehler28] == this.MonatsProduktIDFeld[intRandom1]) {
                                booGefunden3 = true;
                                break;
                            }
                        }
                    }

                    if (booGefunden3 == false) {
                        shtCounter14++;
                        intZeilenFeldMonat2[shtCounter14] = this.MonatsProduktIDFeld[intRandom1];
                    }
                } while (shtCounter14 < 10);

                // Populate month view rows
                for (int zaehler29 = 1; zaehler29 <= this.ZeilenFeldMonatAnzahl; zaehler29++) {
                    // A month row is shown when its ProduktID is among the ten drawn, so every
                    // batch of a drawn product that had positive stock appears.
                    bool booAnpassen1 = false;
                    if (this.Modus != "Monat") {
                        booAnpassen1 = true;
                    } else {
                        for (int zaehler30 = 1; zaehler30 <= shtCounter14; zaehler30++) {
                            if (this.ZeilenFeldMonat[zaehler29].ProduktID == intZeilenFeldMonat2[zaehler30]) {
                                booAnpassen1 = true;
                                break;
                            }
                        }
                    }

                    if (booAnpassen1 == true) {
                        // Format dates
                        string strDat49 = "";
                        if (this.ZeilenFeldMonat[zaehler29].InventurDatum <= LeeresDatum) {
                            strDat49 = "";
                        } else {
                            strDat49 = this.ZeilenFeldMonat[zaehler29].InventurDatum.ToString("dd.MM.yy");
                        }

                        string strDat50 = "";
                        if (this.ZeilenFeldMonat[zaehler29].AblaufDatum <= LeeresDatum) {
                            strDat50 = "";
                        } else {
                            strDat50 = this.ZeilenFeldMonat[zaehler29].AblaufDatum.ToString("dd.MM.yy");
                        }

                        // Format quantities with thousands separators and no decimals
                        string strText24 = "";
                        string strText25 = "";
                        string strText26 = "";

                        if (this.ZeilenFeldMonat[zaehler29].Einkauf != 0) {
                            strText24 = this.ZeilenFeldMonat[zaehler29].Einkauf
                                .ToString("N0", new System.Globalization.CultureInfo("de-DE"));
                        }

                        if (this.ZeilenFeldMonat[zaehler29].Verbrauch != 0) {
                            strText25 = this.ZeilenFeldMonat[zaehler29].Verbrauch
                                .ToString("N0", new System.Globalization.CultureInfo("de-DE"));
                        }

                        if (this.ZeilenFeldMonat[zaehler29].InventurMenge != 0) {
                            strText26 = this.ZeilenFeldMonat[zaehler29].InventurMenge
                                .ToString("N0", new System.Globalization.CultureInfo("de-DE"));
                        }

                        decimal lngGesamt20 = (decimal)this.ZeilenFeldMonat[zaehler29].InventurMenge +
                            (decimal)this.ZeilenFeldMonat[zaehler29].Einkauf -
                            (decimal)this.ZeilenFeldMonat[zaehler29].Verbrauch;

                        string strText27 = "";
                        if (lngGesamt20 != 0) {
                            strText27 = lngGesamt20.ToString("N0", new System.Globalization.CultureInfo("de-DE"));
                        } else {
                            this.AbgeschlosseneChargenZaehler++;
                        }

                        // Ensure expiration date is loaded for month list
                        if (strDat50 == "") {
                            // A row without an expiry date gets one looked up over a fresh Umsatz
                            // connection, opened and closed for that row alone.
                            using (OleDbConnection myConnection5 = new OleDbConnection(verb2)) {
                                myConnection5.Open();
                                DateTime datAblaufDatum9 = HoleAblaufDatum.AblaufDatumHolen(
                                    myConnection5,
                                    this.ZeilenFeldMonat[zaehler29].ProduktID,
                                    this.ZeilenFeldMonat[zaehler29].Charge);

                                myConnection5.Close();

                                // Apply formatting only for valid dates (>2010)
                                if (datAblaufDatum9.Year > 2010) {
                                    strDat50 = datAblaufDatum9.ToString("dd.MM.yy");
                                }
                            }
                        }

                        // Month rows use the same cell order as the normal list and are added only
                        // when the stock text is not empty.
                        if (strText27 != "") {
                            string[] strZeile18 = new string[] {
                                this.ZeilenFeldMonat[zaehler29].ProduktID.ToString(),
                                this.ZeilenFeldMonat[zaehler29].Zulassung,
                                this.ZeilenFeldMonat[zaehler29].ProduktName,
                                this.ZeilenFeldMonat[zaehler29].Einheit,
                                this.ZeilenFeldMonat[zaehler29].Charge,
                                strDat50,
                                strDat49,
                                strText26,
                                strText24,
                                strText25,
                                strText27,
                                this.ZeilenFeldMonat[zaehler29].Faktor.ToString(),
                                this.ZeilenFeldMonat[zaehler29].EinheitMeldung,
                                this.ZeilenFeldMonat[zaehler29].Steuersatz
                            };

                            this.dataGridView1.Rows.Add(strZeile18);
                        }
                    }
                }
            }

            // Refresh and color the table
            this.dataGridView1.Refresh();
            this.dataGridView1.Update();

            // The grid is coloured once directly, and then tmrTabelleFaerben is enabled.
            this.TabelleFaerben();
            this.tmrTabelleFaerben.Enabled = true;

            // Show list statistics
            this.StatistikDerListeZeigen();

            // The button for removing closed batches is shown when at least one zero-stock row was
            // counted; this method never hides it when the count is zero.
            if (this.AbgeschlosseneChargenZaehler != 0) {
                this.AlleAbgeschloChargEntf.Visible = true;
            }

            // Reached only when the month-mode early return above is not taken.
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "InventurAuflisten beendet.");
            this.Cursor = Cursors.Default;
        }
    }
}
