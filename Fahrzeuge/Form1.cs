/*
 * Shows the vehicle entries of a Jet/Access accounting database in an editable three-column grid
 * and writes cell edits straight back to it. The constructor first builds the columns. It then
 * loads each row of ZweigBezeichnungen with Ebene 2 and KFZ true and appends a grey placeholder
 * row. When an edit ends, ZelleInhaltSpeichern reads the row's ID cell: an empty or zero ID
 * inserts a new record and writes its ID back into the row, while any other ID updates the name or
 * the active flag after a yes/no question. The edited cell then turns green on success or red
 * otherwise.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DaltaLix;
using TorreMex;
using DalvoVan;
using AldaDor;

namespace Fahrzeuge
{
    /// <summary>
    /// stellt im DataGridView die Fahrzeuge dar
    /// </summary>
    public partial class Form1 : Form
    {
        #region  ---------------- Variable

        /// <summary>
        /// Program-wide constants. BuchhaltDBName is a relative path, so both the existence check
        /// and the Jet connection resolve it against the current working directory.
        /// </summary>
        public static class Global
        {
            public static string ProgrammBezeichnung = "Fahrzeuge";

            /// <summary>
            /// Passed as the first argument when a failed save is logged through Prot.
            /// </summary>
            public static string ProgrammKuerzel = "X";
            public static string BuchhaltDBName = @"Buchhalt.mdb";

            public static DateTime VersionsDatum = new DateTime(2024,05,27,09,13,05);
        }
        
            private bool StartVorgang;

        #endregion
        #region  ---------------- Klassendefinition

        private DataGridViewFunktionen LegeFarbeFest = new DataGridViewFunktionen();
        private DataGridViewFunktionen LegeTextFest = new DataGridViewFunktionen();
        /// <summary>
        /// LeseID, LeseInt16 and LeseString are separate instances of the same class, each used to
        /// read one field type from a data reader.
        /// </summary>
        private Datenbanken LeseID = new Datenbanken();
        private Datenbanken LeseInt16 = new Datenbanken();
        private Datenbanken LeseString = new Datenbanken();
        private Fenster ZentriereFenster = new Fenster();
        private StatusZeile ZeigeStatus = new StatusZeile();
        private Protokolle Prot = new Protokolle();

        #endregion
        #region  ---------------- Ereignisse ---------------------------------

        public Form1()
        {
            // InitializeComponent has to run first so that dataGridView1 and lblStatus exist
            // before they are configured and filled.
            InitializeComponent();

            StartVorgang = true;

            MaximizeBox = false;
            MinimizeBox = false;

            Text = Global.ProgrammBezeichnung + @"                Versionsdatum: " + Global.VersionsDatum.ToString(@"dd.MM.yy HH:mm");

            Cursor = Cursors.WaitCursor;
            // The columns must exist before FahrzeugeAuflisten runs, because each Rows.Add there
            // passes three values, one per column.
            TabelleErzeugen();
            Cursor = Cursors.Default;

            FahrzeugeAuflisten();

            ZentriereFenster.CenterForm(this, true);

            StartVorgang = false;

            ZeigeStatus.StatusAusgeben(lblStatus, Color.LightGray, "Text in der Zelle ändern und mit Eingabetaste speichern.", -1, -1, 0, 0);

        }

        /// <summary>
        /// alle Fahrzeuge aus der Datenbank holen und im DataGridView zeigen
        /// </summary>
        private void FahrzeugeAuflisten()
        {
            // Without the database file the method returns before adding the placeholder, so the
            // grid stays without rows.
            bool Vorhanden = File.Exists(Global.BuchhaltDBName);
            if (Vorhanden == false)
            {
                MessageBox.Show(@"Die Buchhaltung-Datenbank existiert hier nicht!");
                return;
            }

            string ConnX = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.BuchhaltDBName;
            // Only level-2 entries flagged KFZ are listed as vehicles. Ordering by ID keeps the
            // grid order the same from run to run.
            string SqlString = @"SELECT ID, Wortlaut, Aktuell FROM ZweigBezeichnungen WHERE Ebene = 2 AND KFZ = true ORDER BY ID";

            using (OleDbConnection connX = new OleDbConnection(ConnX))
            {
                connX.Open();
                using (OleDbCommand comX = new OleDbCommand(SqlString, connX))
                {
                    try
                    {
                        using (OleDbDataReader dr = comX.ExecuteReader())
                        {
                            while (dr.Read() == true)
                            {
                                // Reader columns 0 to 2 follow the SELECT order ID, Wortlaut,
                                // Aktuell. The ID goes into the grid as text, and
                                // ZelleInhaltSpeichern parses it back.
                                int ID = LeseID.FeldLesenInt32(dr, 0);
                                string Wortlaut = LeseString.FeldLesenString(dr, 1, "");
                                Int16 Aktuell = LeseInt16.FeldLesenInt16(dr, 2);

                                string[] werte = new string[]{ ID.ToString(), Wortlaut, Aktuell.ToString()};
                                dataGridView1.Rows.Add(werte);
                            }
                        }

                    }
                    catch (Exception fehler)
                    {
                        // A read failure is shown as a grid row with ID 0. ZelleInhaltSpeichern
                        // treats ID 0 like an empty ID, so editing that row takes the new-vehicle
                        // path.
                        string Text = fehler.Message;

                        string[] darstellung = new string[]{ 0.ToString(), Text, ""};
                        dataGridView1.Rows.Add(darstellung);
                        dataGridView1[1, 0].Style.BackColor = Color.OrangeRed;
                    }

                }

                connX.Close();
            }

            // The placeholder's ID cell is empty, so editing its text takes the insert path in
            // ZelleInhaltSpeichern.
            string[] Zeile = new string[]{ "", @"[Hier zusätzliches Fahrzeug eintragen]", ""};
            this.dataGridView1.Rows.Add(Zeile);

            // RowCount minus one is the placeholder row. For example, with three vehicles loaded
            // rc is 4, so row index 3 in column 1 is greyed.
            int rc = dataGridView1.RowCount;
            LegeFarbeFest.ZelleHintergrundfarbeFestlegen(dataGridView1, 1, rc - 1, Color.LightGray);
        }

        /// <summary>
        /// Tabelle einmalig einrichten
        /// </summary>
        private void TabelleErzeugen()
        {
            dataGridView1.DefaultCellStyle.Font = new Font(@"Verdana", 11);
            dataGridView1.ColumnCount = 3;
            dataGridView1.AllowUserToDeleteRows = true; // Zeilenverwaltung

            DataGridViewFunktionen DGV = new DataGridViewFunktionen();
            // Column 0 holds the record ID that every save reads, column 1 the name (Wortlaut),
            // and column 2 the Aktuell flag under the header "Typ".
            DGV.DataGridViewSpalteHinzufuegen(dataGridView1, 0, @"ID", 0, DataGridViewContentAlignment.MiddleLeft, "", false);
            DGV.DataGridViewSpalteHinzufuegen(dataGridView1, 1, @"Bezeichnung", 400, DataGridViewContentAlignment.MiddleLeft, "Bezeichnung", false);
            DGV.DataGridViewSpalteHinzufuegen(dataGridView1, 2, @"Typ", 80, DataGridViewContentAlignment.MiddleCenter, "aktiv", false);

        }


        #endregion

        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int Zeile = e.RowIndex;
            // Header clicks report row -1, which would make the cell indexer below throw.
            if (Zeile < 0) return;

            int Spalte = e.ColumnIndex;

            // Clears the green, red or grey marker from the clicked cell.
            dataGridView1[Spalte, Zeile].Style.BackColor = Color.White;
            LegeFarbeFest.ZelleHintergrundfarbeFestlegen(dataGridView1, Spalte, Zeile, Color.White);
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The colour is set only after the save returns, so it reflects the outcome: green for
            // a stored change, red for a declined dialog, rejected input or a failed command.
            bool ok = ZelleInhaltSpeichern(e.RowIndex, e.ColumnIndex);

            int Zeile = e.RowIndex;
            int Spalte = e.ColumnIndex;

            if (ok == true)
            {
                dataGridView1[Spalte, Zeile].Style.BackColor = Color.LightGreen;
            }
            else
            {
                dataGridView1[Spalte, Zeile].Style.BackColor = Color.OrangeRed;
            }
        }

        /// <summary>
        /// Wert in Datenbank eintragen
        /// </summary>
        private bool ZelleInhaltSpeichern(int Zeile0, int Spalte0)
        {
            // ID auslesen

            bool OK = false;

            int ID = 0;

            // An empty ID cell leaves ID at 0, which marks a row not yet in the database. Text
            // that is not a number makes Convert.ToInt32 throw.
            string zID = dataGridView1[0, Zeile0].Value.ToString();
            zID = zID.Trim();
            if (zID.Length > 0)
            {
                ID = Convert.ToInt32(zID);
            }
            
            // neuer Wert in der Zelle
            string WertZelle = dataGridView1[Spalte0, Zeile0].Value.ToString();
            WertZelle = WertZelle.Trim();

            // An edit in any column of such a row creates a vehicle, and the new name is taken
            // from the edited cell, whichever column that is.
            if (ID == 0)
            {
                // es ist ein neues Fahrzeug zu erstellen
                string ZWiederholung = @"Das neue Fahrzeug " + WertZelle + @" hinzufügen?";
                DialogResult Antwort = MessageBox.Show(ZWiederholung, @"Fahrzeug anlegen", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Antwort == DialogResult.Yes)
                {
                    Cursor = Cursors.WaitCursor;

                    string ConnX = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.BuchhaltDBName;
                    using (OleDbConnection connX = new OleDbConnection(ConnX))
                    {
                        connX.Open();

                        OleDbCommand COMX = new OleDbCommand();
                        // OleDb binds the single ? placeholder by position, so the parameter name
                        // does not matter. The record gets Aktuell 1, Ebene 2 and KFZ True, which
                        // matches the filter in FahrzeugeAuflisten, so it shows up in the next
                        // listing.
                        string x = @"INSERT INTO ZweigBezeichnungen (Wortlaut, Aktuell, Ebene, KFZ) VALUES ( ?, " + 1.ToString() + @", 2, " + true.ToString() + ")";
                        COMX = new OleDbCommand(x, connX);
                        COMX.Parameters.AddWithValue("@Wortlaut", WertZelle);
                        COMX.ExecuteNonQuery();

                        // The row takes the new ID, so a later edit of it changes this vehicle.
                        COMX = new OleDbCommand(@"SELECT MAX(ID) FROM ZweigBezeichnungen", connX);
                        using (OleDbDataReader dr = COMX.ExecuteReader())
                        {
                            if (dr.Read() == true) dataGridView1[0, Zeile0].Value = LeseID.FeldLesenInt32(dr, 0).ToString();
                        }

                        connX.Close();
                        OK = true;
                    }

                    Cursor = Cursors.Default;
                }

                // A declined dialog returns false, and the cell turns red.
                return OK;
            }

            // bestehender Wert dargestellt

            string Frage = "";
            string ZKopf = "";

            string SQLX = "";
            string ParameterWert = null;

            switch (Spalte0)
            {
                case 1: // Wortlaut
                    Frage = "Das Fahrzeug auf " + WertZelle + " umbenennen?";
                    ZKopf = @"Bezeichnung ändern";

                    SQLX = @"UPDATE ZweigBezeichnungen SET Wortlaut = ? WHERE ID = " + ID.ToString(); 
                    ParameterWert = WertZelle;
                    break;

                case 2: // Aktiv
                    Int16 x;
                    // Text that cannot be parsed becomes -1 and falls into the rejection branch.
                    // For example, "2" or "ja" is refused without a dialog, while " 1" passes
                    // because WertZelle was already trimmed.
                    if (!Int16.TryParse(WertZelle, out x)) x = -1;
                    if (x == 0 || x == 1)
                    {

                    }
                    else
                    {
                        ZeigeStatus.StatusAusgeben(lblStatus, Color.Yellow, "In der Spalte 'aktiv' ist nur 0 oder 1 möglich!", 3, 0, 0, 0);
                        return false;
                    }

                    ZKopf = @"Status ändern";
                    Frage = "Den Wert für aktiv auf " + WertZelle + " ändern?";
                    // ParameterWert stays null for this column, so the checked value text goes
                    // into the statement itself.
                    SQLX = @"UPDATE ZweigBezeichnungen SET Aktuell = " + WertZelle + " WHERE ID = " + ID.ToString(); 

                    break;
            }

            // A declined question leaves OK false, so the cell turns red even though the grid
            // still shows the new text.
            DialogResult mb = MessageBox.Show(Frage, ZKopf, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (mb == DialogResult.Yes)
            {
                string ConnX = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.BuchhaltDBName;
                using (OleDbConnection connX = new OleDbConnection(ConnX))
                {
                    connX.Open();
                    try
                    {
                        OleDbCommand COM = new OleDbCommand();
                        COM = new OleDbCommand( SQLX, connX);
                        // Only the rename carries a parameter, because the Aktuell update already
                        // holds its value in the SQL text.
                        if (ParameterWert != null) COM.Parameters.AddWithValue("@Wortlaut", ParameterWert);
                        COM.ExecuteNonQuery();
                        OK = true;

                        ZeigeStatus.StatusAusgeben(lblStatus, Color.LightGreen, "Änderung war erfolgreich.", 3, 0, 0, 0);
                    }
                    catch
                    {
                        // A failed command is logged under the program's short code and reported
                        // in the status line, and OK stays false.
                        Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Die Änderung konnte nicht gespeichert werden!", 0, 10);
                        ZeigeStatus.StatusAusgeben(lblStatus, Color.IndianRed, "Die Änderung konnte nicht gespeichert werden!", 3, 0, 0, 0);
                    }

                    connX.Close();
                }
            }

            return OK;
        }

    }
}
