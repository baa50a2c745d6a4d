/*
 * Imports farm contact data from a semicolon-separated export, dropped onto the window, into the
 * Namensliste table of a Jet database opened through OLE DB. Startup places the window, builds the
 * seven grid columns and arms a one-shot timer that checks the database file exists, closing the
 * application if it does not. A dropped file is parsed by DateiAuswerten or DateiAuswertenQGV into
 * grid rows. TabelleFaerben then looks up each LFBIS number and colours known rows light grey and
 * new ones light green. The green colour is the only record of which rows are new: the button
 * handler inserts exactly those rows through DatenEintragen and recolours the grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AldaDor;
using DalvoVan;
using DaltaLix;
using System.Data.OleDb;


namespace TGDO
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Stays 0 until a title line is recognised. DateiAuswerten sets 1 for the contract list
        /// and 2 for the substitution list, and DatenEintragen writes the value into the
        /// Betreuungstierarzt column of each inserted row. The QGV path leaves it unchanged.
        /// </summary>
        private short TGDStatus = 0;
        private DataGridViewFunktionen SpalteHinzu = new DataGridViewFunktionen();
        private Dateien DieDateiExistiert = new Dateien();
        private Protokolle Prot = new Protokolle();
        private StatusZeile ZeigeStatus = new StatusZeile();
        /// <summary>
        /// Keeps AnwendungBeenden from logging and exiting twice.
        /// </summary>
        private bool BeendenAusgefuehrt = false;
        private bool StartVorgang = true;

        public Form1()
        {
            // Must run first, because every later step uses the controls it creates.
            InitializeComponent();

            // Fenster places the window here; FormClosing saves the position again under the
            // program key.
            Fenster WindowApp = new Fenster();
            WindowApp.FensterPositionieren(this, 700, 500);

            Fenster Win = new Fenster();
            this.Text = Win.KopfzeileErstellen("Datenimport: Tiergesundheitsdienst Oberösterreich");

            // The columns must exist before any drop, because both parsers write cells by index 0
            // to 6.
            SpaltenErstellen();
            Prot.ProtokollEintragSchreiben(Global.ProgrammKennung, this.Text + " gestartet.", 0, 10, "");

            // The existence check is deferred to the first tick, 500 ms later. It therefore runs
            // inside the message loop after the form is shown, where the status label is visible
            // and Application.Exit can end the loop.
            timer1.Interval = 500;
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled at once so the check runs only one time.
            timer1.Enabled = false;

            bool Existenz = AlleDateienExistieren();
            if (Existenz == false)
            {
                ZeigeStatus.StatusAusgeben(lblStatus, Color.Red,
                    "Nicht alle Daten sind verfügbar, das Modul wird beendet!", 5, 0, 0, 0,
                    ContentAlignment.MiddleCenter, false);
                // Ends the message loop. This raises FormClosing, so the window position is still
                // saved on this path.
                AnwendungBeenden();
            }
            else
            {
                StartVorgang = false;

                ZeigeStatus.StatusAusgeben(lblStatus, Color.Yellow,
                    "Bitte die Datei vom TGD per Drag & Drop in das Fenster hereinziehen!", -1, 0, 0, 0,
                    ContentAlignment.MiddleCenter, false);

            }
        }
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Fenster WindowApp = new Fenster();
            // Saved under Global.ProgrammKennung, the same key used for log entries.
            WindowApp.FensterpositionSpeichern(this, Global.ProgrammKennung);
        }
        /// <summary>
        /// Only the contact database file is checked. If it is absent, that is logged and the
        /// caller shuts down.
        /// </summary>
        public bool AlleDateienExistieren()
        {
            DateiTyp Datei = new DateiTyp();

            Datei = DieDateiExistiert.DateiExistiert(Global.KontaktDBName);
            if (Datei.Existiert == false)
            {
                Prot.ProtokollEintragSchreiben(Global.ProgrammKennung, Global.KontaktDBName + " fehlt.", 0, 10, "");
                return false;
            }
            return true;
        }
        public void AnwendungBeenden()
        {
            if (BeendenAusgefuehrt == true) { return; }
            BeendenAusgefuehrt = true;

            string Ziel = System.Windows.Forms.Application.ExecutablePath;

            Prot.ProtokollEintragSchreiben(Global.ProgrammKennung, "Anwendung wird beendet: " + Ziel, 0, 10, "");

            // Inside Application.Run this is true, so the normal path is Application.Exit.
            // Environment.Exit with code 1 is used only when there is no message loop.
            if (Application.MessageLoop)
            {
                // WinForms app
                Application.Exit();
            }
            else
            {
                // Console app
                Environment.Exit(1);
            }
        }
        /// <summary>
        /// Offers a copy effect only while the grid is empty. Once rows are loaded, the effect
        /// stays None and the drop is refused, so one window imports one file.
        /// </summary>
        private void dgv1_DragEnter(object sender, DragEventArgs e)
        {
            if (dgv1.Rows.Count > 0) { return; }

            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// The early return makes the call repeatable. Column order is fixed by the call order and
        /// must match the cell indexes used by both parsers and by DatenEintragen.
        /// </summary>
        private void SpaltenErstellen()
        {
            if (dgv1.Columns.Count > 0) { return; }
            dgv1.DefaultCellStyle.Font = new Font("Verdana", 11);
            dgv1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgv1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            dgv1.ColumnCount = 7;

            short ind = 0;
            // Each call receives the index returned by the previous one.
            ind = SpalteHinzu.DataGridViewSpalteHinzufuegen(dgv1, ind, "LFBIS", 100,
                DataGridViewContentAlignment.MiddleCenter, "LFBIS", true, false);
            ind = SpalteHinzu.DataGridViewSpalteHinzufuegen(dgv1, ind, "Tierhalter", 300,
                DataGridViewContentAlignment.MiddleLeft, "Tierhalter", true, false);
            ind = SpalteHinzu.DataGridViewSpalteHinzufuegen(dgv1, ind, "Strasse", 200,
                DataGridViewContentAlignment.MiddleLeft, "Strasse", true, false);
            ind = SpalteHinzu.DataGridViewSpalteHinzufuegen(dgv1, ind, "PLZ", 50,
                DataGridViewContentAlignment.MiddleLeft, "PLZ", true, false);
            ind = SpalteHinzu.DataGridViewSpalteHinzufuegen(dgv1, ind, "Ort", 150,
                DataGridViewContentAlignment.MiddleLeft, "Ort", true, false);
            ind = SpalteHinzu.DataGridViewSpalteHinzufuegen(dgv1, ind, "Telefon", 250,
                DataGridViewContentAlignment.MiddleLeft, "Telefon", true, false);
            ind = SpalteHinzu.DataGridViewSpalteHinzufuegen(dgv1, ind, "E-Mail", 250,
                DataGridViewContentAlignment.MiddleLeft, "E-Mail", true, false);
            dgv1.Refresh();
        }
        private void dgv1_DragDrop(object sender, DragEventArgs e)
        {
            // Same rule as dgv1_DragEnter: rows that are already loaded block a new import.
            if (dgv1.Rows.Count > 0) { return; }

            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);

            // A drop of several files at once is ignored.
            if (files.Length == 1)
            {
                string Dateiname = files[0];
                if (Dateiname.EndsWith(".xls") == true)
                {
                    ZeigeStatus.StatusAusgeben(lblStatus, Color.IndianRed,
                        "Diese Funktion erwartet eine standardmäßige CSV-Datei. Bitte zuerst umwandeln!", -1, 0, 0, 0,
                        ContentAlignment.MiddleCenter, false);
                    return;
                }
                // A path containing qgv.csv anywhere selects the QGV layout; any other name is
                // parsed as a TGD list.
                if (Dateiname.IndexOf("qgv.csv") != -1)
                {
                    DateiAuswertenQGV(Dateiname);
                }
                else
                {
                    DateiAuswerten(Dateiname);
                }
            }
        }
        /// <summary>
        /// Reads the file as Windows-1252 text, line by line. Lines before the column header are
        /// only scanned for one of two title lines, which sets TGDStatus and shows the title. The
        /// header line starting with LFBISNR;Landwirt; switches to data mode, and every later line
        /// becomes a grid row. Whether reading succeeds or fails, TabelleFaerben then compares the
        /// rows with the database.
        /// </summary>
        private void DateiAuswerten(string Dateiname)
        {
            bool EsIstEinFehlerAufgetreten = false;
            bool Protokoll = false;

            try
            {
                ZeigeStatus.StatusAusgeben(lblStatus, Color.Yellow,
                    "Datei wird ausgewertet .....", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false);

                bool StartFlag = false;
                foreach (var line in System.IO.File.ReadLines(Dateiname, Encoding.GetEncoding(1252)))
                {
                    if (Protokoll == false)
                    {
                        string Suchzeile = "Liste aktueller Betreuungsverträge";
                        // Once a title is shown, the label text is no longer empty, so the first
                        // matching title wins and later lines are not tested.
                        if (lblAuswertungsTyp.Text == "")
                        {
                            if (line.StartsWith(Suchzeile) == true)
                            {
                                lblAuswertungsTyp.Text = Suchzeile;
                                lblAuswertungsTyp.Visible = true;
                                lblAuswertungsTyp.Refresh();
                                TGDStatus = 1;
                            }
                        }
                        Suchzeile = "Wen vertrete ich bei welchem Landwirt?";
                        if (lblAuswertungsTyp.Text == "")
                        {
                            if (line.StartsWith(Suchzeile) == true)
                            {
                                lblAuswertungsTyp.Text = Suchzeile;
                                lblAuswertungsTyp.Visible = true;
                                lblAuswertungsTyp.Refresh();
                                TGDStatus = 2;
                            }
                        }
                    }
                    if (StartFlag == true)
                    {
                        string[] words = line.Split(';');

                        // A line with fewer than six fields, including an empty line, marks the
                        // run as failed, but reading continues.
                        if (words.Length >= 6)
                        {
                            Int16 RowPt = Convert.ToInt16(dgv1.Rows.Add());
                            dgv1.Rows[RowPt].Cells[0].Value = words[0];
                            string NameTierhalter = words[1];
                            // Double quotes are removed from the name.
                            NameTierhalter = NameTierhalter.Replace("\"", "");
                            dgv1.Rows[RowPt].Cells[1].Value = NameTierhalter;
                            // Field 2, the vet column of the header, is skipped; fields 3 to 5 go
                            // to Strasse, PLZ and Ort.
                            dgv1.Rows[RowPt].Cells[2].Value = words[3];
                            dgv1.Rows[RowPt].Cells[3].Value = words[4];
                            dgv1.Rows[RowPt].Cells[4].Value = words[5];
                            string Telefon = "";
                            string EMail = "";
                            // Phone and e-mail are filled only for the contract list; for status 2
                            // both cells stay empty.
                            if (TGDStatus == 1)
                            {
                                EMail = words[11];
                                // A value of six characters or fewer after trimming is treated as
                                // absent.
                                if (words[8].Trim().Length > 6)
                                {
                                    Telefon = words[8].Trim();
                                    if (Telefon.StartsWith("0043") == true)
                                    {
                                        Telefon = Telefon.Replace("0043", "+43 ");
                                        // Example: 00437612345678 becomes +43 7612345678 after the
                                        // replace, then +43 7612 345678 after the split at index
                                        // 8, which puts a space after the first four digits.
                                        Telefon = Telefon.Substring(0, 8) + " " + Telefon.Substring(8);
                                    }
                                }
                                // Despite its name, this is a second phone number taken from field
                                // 10. It is appended after a comma, giving for example "+43 7612
                                // 345678, +43 664 1234567".
                                string EMail1 = words[10].Trim();
                                if (EMail1.Length > 6)
                                {
                                    if (Telefon != "")
                                    {
                                        Telefon += ", ";
                                    }
                                    if (EMail1.StartsWith("0043") == true)
                                    {
                                        EMail1 = EMail1.Replace("0043", "+43 ");
                                        // The split here is at index 7, so the space follows the
                                        // first three digits: 00436641234567 gives +43 664
                                        // 1234567.
                                        EMail1 = EMail1.Substring(0, 7) + " " + EMail1.Substring(7);
                                    }
                                    Telefon += EMail1;
                                }
                            }

                            dgv1.Rows[RowPt].Cells[5].Value = Telefon;
                            dgv1.Rows[RowPt].Cells[6].Value = EMail;

                            dgv1.Refresh();
                        }
                        else
                        {
                            ZeigeStatus.StatusAusgeben(lblStatus, Color.IndianRed,
                                "Fehlerhafte Zeile gefunden!", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false);
                            EsIstEinFehlerAufgetreten = true;
                        }
                    }
                    else
                    {
                        // LFBISNR;Landwirt;BetreuerTA;Strasse;Plz;Ort

                        if (line.StartsWith("LFBISNR;Landwirt;") == true)
                        {
                            // The header line itself is not added as a row.
                            StartFlag = true;
                        }
                    }
                }

            }
            catch
            {
                // Any exception, such as an unreadable file, ends the reading; rows added so far
                // stay in the grid.
                EsIstEinFehlerAufgetreten = true;
            }
            if (EsIstEinFehlerAufgetreten == false)
            {
                ZeigeStatus.StatusAusgeben(lblStatus, Color.GreenYellow,
                    "Auflistung ist abgeschlossen, Daten werden verglichen.", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false);
            }
            else
            {
                ZeigeStatus.StatusAusgeben(lblStatus, Color.IndianRed,
                    "Die Auswertung hat nicht funktioniert!", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false);
            }
            // Runs even after an error, so partly read rows are still compared.
            TabelleFaerben();
        }
        /// <summary>
        /// Parses the QGV layout without title or header detection. Every line with at least five
        /// fields becomes a row, and TGDStatus is not touched.
        /// </summary>
        private void DateiAuswertenQGV(string Dateiname)
        {
            bool EsIstEinFehlerAufgetreten = false;

            try
            {
                ZeigeStatus.StatusAusgeben(lblStatus, Color.Yellow,
                    "QGV-Datei wird ausgewertet .....", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false);

                foreach (var line in System.IO.File.ReadLines(Dateiname, Encoding.GetEncoding(1252)))
                {
                    // QInital;RegistNummer;Name;Anschrift;Plz;Ort;Telefon;Fax;Handy;Email
                    string[] words = line.Split(';');

                    if (words.Length >= 5)
                    {
                        Int16 RowPt = Convert.ToInt16(dgv1.Rows.Add());
                        // Table columns are filled from fields 1, 2, 3, 4 and 5 of the layout
                        // named above.
                        dgv1.Rows[RowPt].Cells[0].Value = words[1];
                        string NameTierhalter = words[2];
                        NameTierhalter = NameTierhalter.Replace("\"", "");
                        dgv1.Rows[RowPt].Cells[1].Value = NameTierhalter;
                        dgv1.Rows[RowPt].Cells[2].Value = words[3];
                        dgv1.Rows[RowPt].Cells[3].Value = words[4];
                        dgv1.Rows[RowPt].Cells[4].Value = words[5];
                        string Telefon = "";
                        string EMail = "";

                        EMail = words[9];
                        // Field 6 is the phone, field 8 the mobile number and field 9 the e-mail.
                        // Numbers are formatted the same way as in DateiAuswerten.
                        if (words[6].Trim().Length > 6)
                        {
                            Telefon = words[6].Trim();
                            if (Telefon.StartsWith("0043") == true)
                            {
                                Telefon = Telefon.Replace("0043", "+43 ");
                                Telefon = Telefon.Substring(0, 8) + " " + Telefon.Substring(8);
                            }
                        }
                        string EMail1 = words[8].Trim();
                        if (EMail1.Length > 6)
                        {
                            if (Telefon != "")
                            {
                                Telefon += ", ";
                            }
                            if (EMail1.StartsWith("0043") == true)
                            {
                                EMail1 = EMail1.Replace("0043", "+43 ");
                                EMail1 = EMail1.Substring(0, 7) + " " + EMail1.Substring(7);
                            }
                            Telefon += EMail1;
                        }

                        dgv1.Rows[RowPt].Cells[5].Value = Telefon;
                        dgv1.Rows[RowPt].Cells[6].Value = EMail;

                        dgv1.Refresh();
                    }
                    else
                    {
                        ZeigeStatus.StatusAusgeben(lblStatus, Color.IndianRed,
                            "Fehlerhafte Zeile gefunden!", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false);
                        EsIstEinFehlerAufgetreten = true;
                    }
                }

            }
            catch
            {
                EsIstEinFehlerAufgetreten = true;
            }
            if (EsIstEinFehlerAufgetreten == false)
            {
                ZeigeStatus.StatusAusgeben(lblStatus, Color.GreenYellow,
                    "Auflistung ist abgeschlossen, Daten werden verglichen.", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false);
            }
            else
            {
                ZeigeStatus.StatusAusgeben(lblStatus, Color.IndianRed,
                    "Die Auswertung hat nicht funktioniert!", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false);
            }
            TabelleFaerben();
        }

        /// <summary>
        /// Looks up each grid row's LFBIS number in Namensliste. Any matching record colours the
        /// row light grey; no match colours it light green and counts it as new. A positive count
        /// is shown in lblNeu and enables the import button.
        /// </summary>
        public void TabelleFaerben()
        {
            int ZählerNeueLFs = 0;

            // An empty grid returns before the database is opened.
            if (dgv1.Rows.Count == 0) { return; }

            var connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.KontaktDBName;
            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                connection.Open();

                for (int i = 0; i < dgv1.RowCount; i++)
                {
                    string Betriebsnummer = Convert.ToString(dgv1.Rows[i].Cells[0].Value);

                    // Jet binds ? placeholders by position; the parameter name plays no part in
                    // the matching.
                    string SQLAnweisung1 = "SELECT Namen, EMail FROM Namensliste WHERE Betriebsnummer = ?";
                    OleDbCommand command = new OleDbCommand(SQLAnweisung1, connection);
                    command.Parameters.AddWithValue("@Betriebsnummer", Betriebsnummer);
                    OleDbDataReader reader = command.ExecuteReader();

                    bool EintragGefunden = false;
                    while (reader.Read())
                    {
                        EintragGefunden = true;
                        dgv1.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                    }

                    if (EintragGefunden == false)
                    {
                        dgv1.Rows[i].DefaultCellStyle.BackColor = Color.LightGreen;
                        ZählerNeueLFs++;
                    }
                }
                connection.Close();
            }
            // Mono does not repaint a row when its DefaultCellStyle changes (Windows does)
            dgv1.Refresh();

            // With no new rows, the button keeps its current state and lblNeu is not updated.
            if (ZählerNeueLFs > 0)
            {
                lblNeu.Text = ZählerNeueLFs.ToString();
                lblNeu.Visible = true;
                lblNeu.Refresh();
                cmdUebernehmen.Enabled = true;
            }

            ZeigeStatus.StatusAusgeben(lblStatus, Color.YellowGreen,
                "Vergleichen der Daten ist abgeschlossen.", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false);
        }

        /// <summary>
        /// The button is disabled before inserting, so it cannot be clicked twice. The recolouring
        /// afterwards turns inserted rows grey and enables the button again only if green rows
        /// remain.
        /// </summary>
        private void cmdUebernehmen_Click(object sender, EventArgs e)
        {
            cmdUebernehmen.Enabled = false;
            DatenEintragen();

            TabelleFaerben();
        }
        /// <summary>
        /// Inserts one Namensliste record for every light green row, that is, every row
        /// TabelleFaerben found no match for, over a single open connection.
        /// </summary>
        private void DatenEintragen()
        {
            var connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.KontaktDBName;
            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                connection.Open();
                this.Cursor = Cursors.WaitCursor;

                for (int i = 0; i < dgv1.RowCount; i++)
                {
                    if (dgv1.Rows[i].DefaultCellStyle.BackColor == Color.LightGreen)
                    {
                        string Betriebsnummer = Convert.ToString(dgv1.Rows[i].Cells[0].Value);
                        string Hofname = Convert.ToString(dgv1.Rows[i].Cells[1].Value);
                        // Cells 2, 3 and 4 hold Strasse, PLZ and Ort (see SpaltenErstellen). These
                        // variables therefore carry street, postcode and place under other names,
                        // and HofnameÜU comes out as postcode, place, comma, street.
                        string PLZ = Convert.ToString(dgv1.Rows[i].Cells[2].Value);
                        string Ort = Convert.ToString(dgv1.Rows[i].Cells[3].Value);
                        string Strasse = Convert.ToString(dgv1.Rows[i].Cells[4].Value);
                        string Telefon = Convert.ToString(dgv1.Rows[i].Cells[5].Value);
                        string Email = Convert.ToString(dgv1.Rows[i].Cells[6].Value);
                        string HofnameÜU = Ort + " " + Strasse + ", " + PLZ;

                        Hofname = Hofname.Trim();
                        Hofname = Hofname.Replace("\"", "");
                        // Names and addresses are cut to 120 characters and LFBIS numbers to 15; a
                        // 130-character name keeps its first 120.
                        if (Hofname.Length > 120)
                        {
                            Hofname = Hofname.Substring(0, 120);
                        }
                        HofnameÜU = HofnameÜU.Trim();
                        if (HofnameÜU.Length > 120)
                        {
                            HofnameÜU = HofnameÜU.Substring(0, 120);
                        }
                        Betriebsnummer = Betriebsnummer.Trim();
                        if (Betriebsnummer.Length > 15)
                        {
                            Betriebsnummer = Betriebsnummer.Substring(0, 15);
                        }

                        // The six values are bound by position in this order, so the AddWithValue
                        // calls below must follow the column list.
                        string SQLAnweisung = "INSERT INTO Namensliste (Betriebsnummer, Namen, Adresse, EMail, Betreuungstierarzt , Telefon) " +
                                              "VALUES (?, ?, ?, ?, ?, ?)";

                        OleDbCommand InsertOLEDB = new OleDbCommand();
                        InsertOLEDB = new OleDbCommand(SQLAnweisung, connection);
                        InsertOLEDB.Parameters.AddWithValue("@Betriebsnummer", Betriebsnummer);
                        InsertOLEDB.Parameters.AddWithValue("@Namen", Hofname);
                        InsertOLEDB.Parameters.AddWithValue("@Adresse", HofnameÜU);
                        InsertOLEDB.Parameters.AddWithValue("@EMail", Email);
                        // TGDStatus is the same for every row of one import.
                        InsertOLEDB.Parameters.AddWithValue("@Betreuungstierarzt", TGDStatus);
                        InsertOLEDB.Parameters.AddWithValue("@Telefon", Telefon);
                        InsertOLEDB.ExecuteNonQuery();
                    }
                }

                connection.Close();
                this.Cursor = Cursors.Default;
                ZeigeStatus.StatusAusgeben(lblStatus, Color.Green,
                    "Daten sind eingetragen, Funktion abgeschlossen.", -1, 0, 0, 0, ContentAlignment.MiddleCenter, false);
            }
        }
    }
}
