/*
 * Fills the form from two Jet OLE DB databases: the visit row, then the holder row, the
 * veterinarian row, the stored values of the visit, and its detail rows, which ObjektEinfaerben
 * applies one at a time. BetriebsdatenZeigen runs this path in a fixed order, because each later
 * query needs values set by an earlier step, such as BetriebsID from the visit row, LFBIS parsed
 * from lblLFBIS, and GlobaleInterneTierarztnummer. The Abgeschlossen date of the visit decides
 * whether the form stays editable or is locked through AlleEingabenBlockieren. ForumulardatenLaden
 * fills the assessment combo boxes with one shared list of four rating choices and does not touch
 * the databases.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using Bullzip.PdfWriter;

namespace BetriebserhebungsprotokollRinder
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Shows holder, veterinarian and visit data for VisiteID. With the default 0 it loads the
        /// newest 'Rind' visit of the holder selected through GlobalePersonenID. The method stops
        /// without a message when the Kontakt database file or the Tierarzt database file is
        /// missing, or when no holder row is found. In those cases the timer at the end is not
        /// started.
        /// </summary>
        private void BetriebsdatenZeigen(int VisiteID = 0)
        {
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "BetriebsdatenZeigen startet. VisiteID: " + VisiteID.ToString());

            // These stay 0 unless a visit row is found. A NULL column in that row also yields 0.
            int BetriebsID = 0, VisiteJahr = 0, VisitenNr = 0, TierarztID = 0;
            // Jet 4.0 OLE DB on the file named by Global.TierarztDBName. The veterinarian query
            // and the visit queries further down reuse this string.
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.TierarztDBName;
            // Set only when the visit lookup returns a row. It then makes the holder query use
            // BetriebsID and lets the TierarztID from that row override the global veterinarian
            // ID.
            bool DatenImmerNochDa = false;

            // A negative VisiteID skips this lookup, yet the later visit query still selects by
            // that ID because it tests VisiteID != 0.
            if (VisiteID > 0)
            {
                string sql = "SELECT LFBIS, Jahr, Wievielte, TierarztID, Abgeschlossen FROM TgdVisiten WHERE ID = " + VisiteID.ToString();
                using (OleDbConnection connection = new OleDbConnection(connectionString))
                {
                    connection.Open();

                    using (OleDbCommand cmd = new OleDbCommand(sql, connection))
                    {
                        using (OleDbDataReader reader = cmd.ExecuteReader())
                        {
                            // Each row read overwrites the four variables and the button state, so
                            // if several rows came back, the last one would win.
                            while (reader.Read())
                            {
                                if (reader.IsDBNull(0))
                                {
                                    BetriebsID = 0;
                                }
                                else
                                {
                                    BetriebsID = reader.GetInt32(0);
                                }
                                if (reader.IsDBNull(1))
                                {
                                    VisiteJahr = 0;
                                }
                                else
                                {
                                    VisiteJahr = reader.GetInt32(1);
                                }
                                if (reader.IsDBNull(2))
                                {
                                    VisitenNr = 0;
                                }
                                else
                                {
                                    VisitenNr = reader.GetInt32(2);
                                }
                                if (reader.IsDBNull(3))
                                {
                                    TierarztID = 0;
                                }
                                else
                                {
                                    TierarztID = reader.GetInt32(3);
                                }
                                // Abgeschlossen is read as a date through
                                // HoleFeldInhalt.FeldLesenDateTime, which decides what a NULL
                                // becomes.
                                DateTime AlteVisite = HoleFeldInhalt.FeldLesenDateTime(reader, 4);
                                DateTime VorDerVisite = DateTime.Parse("01.07.1993");
                                // A date before the fixed cutoff counts as not yet closed: the
                                // close button is shown and input stays possible. Any later date
                                // hides the button, sets VisiteGeschlossen and calls
                                // AlleEingabenBlockieren.
                                if(AlteVisite < VorDerVisite)
                                {
                                    cmdAbschliessen.Enabled = true;
                                    cmdAbschliessen.Visible = true;
                                    VisiteGeschlossen = false;
                                }
                                else
                                {
                                    cmdAbschliessen.Enabled = false;
                                    cmdAbschliessen.Visible = false;
                                    VisiteGeschlossen = true;
                                    AlleEingabenBlockieren();
                                }
                                DatenImmerNochDa = true;
                            }
                        }
                    }
                    connection.Close();
                }
            }

            bool TierhalterAbrufGelungen = false;
            bool ProtokollZwischeneintrag;
            ProtokollZwischeneintrag = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "BetriebsdatenZeigen beginnt:");

            ProtokollZwischeneintrag = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "VisiteID = " + VisiteID.ToString());

            bool Kontaktdatenbankdatei_gefunden;
            // Without the Kontakt database file, nothing below runs. The empty branch leaves the
            // form unchanged and writes no further log entry.
            Kontaktdatenbankdatei_gefunden = File.Exists(Global.KontaktDBName);
            if (Kontaktdatenbankdatei_gefunden == false)
            {
            }
            else
            {
                string kontaktConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.KontaktDBName;
                string sql = "";
                // Betriebsnummer is compared as text, so BetriebsID is quoted. For example,
                // BetriebsID 1234567 becomes '1234567'.
                if (DatenImmerNochDa)
                {
                    sql = "SELECT Betriebsnummer, Namen FROM Namensliste WHERE Betriebsnummer = '" + BetriebsID.ToString() + "'";
                }
                else
                {
                    // Without a visit row, the holder is looked up by its record ID taken from
                    // GlobalePersonenID. This also happens when a positive VisiteID matched no
                    // row.
                    sql = "SELECT Betriebsnummer, Namen FROM Namensliste WHERE ID = " + GlobalePersonenID.ToString();
                }
                using (OleDbConnection connection = new OleDbConnection(kontaktConnectionString))
                {
                    connection.Open();
                    using (OleDbCommand cmd = new OleDbCommand(sql, connection))
                    {
                        using (OleDbDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // A NULL Betriebsnummer becomes an empty string, and a NULL name
                                // becomes the error text. If several rows match, the last one
                                // stays on the labels.
                                lblLFBIS.Text = HoleFeldInhalt.FeldLesenString(reader, 0, "");
                                lblTierhalter.Text = HoleFeldInhalt.FeldLesenString(reader, 1, "Fehler beim Abruf!");
                                TierhalterAbrufGelungen = true;
                            }
                        }
                    }
                }
                // Returning here leaves the veterinarian labels and visit fields with whatever
                // they held before.
                if (TierhalterAbrufGelungen == false)
                    return;

                // LFBIS is taken from the label text, so the stored Betriebsnummer must be
                // numeric. An empty or non-numeric value makes int.Parse throw FormatException.
                LFBIS = int.Parse(lblLFBIS.Text);

                bool Tierarztdatenbankdatei_gefunden;
                Tierarztdatenbankdatei_gefunden = File.Exists(Global.TierarztDBName);
                if (Tierarztdatenbankdatei_gefunden == false)
                {
                    return;
                }

                sql = "";
                // A positive TierarztID from the visit replaces GlobaleInterneTierarztnummer for
                // this query and for any later use of that member. Both branches then query by the
                // same ID.
                if (DatenImmerNochDa)
                {
                    if(TierarztID > 0)
                    {
                        GlobaleInterneTierarztnummer = TierarztID;
                    }
                    sql = "SELECT TierarztNummer, Name FROM Tieraerzte WHERE ID = " + GlobaleInterneTierarztnummer.ToString();
                }
                else
                {
                    sql = "SELECT TierarztNummer, Name FROM Tieraerzte WHERE ID = " + GlobaleInterneTierarztnummer.ToString();
                }
                // Opens the Tierarzt database again. The veterinarian, visit and detail queries
                // all run on this one connection.
                using (OleDbConnection connection = new OleDbConnection(connectionString))
                {
                    bool ErhebungsAbrufGelungen = false;

                    connection.Open();
                    using (OleDbCommand cmd = new OleDbCommand(sql, connection))
                    {
                        using (OleDbDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // A NULL TierarztNummer shows "0000" with Tag "0". Otherwise Tag
                                // holds the internal ID used in the query, for example "12", not
                                // the displayed veterinarian number.
                                if (reader.IsDBNull(0))
                                {
                                    lblVetNr.Text = "0000";
                                    lblVetNr.Tag = "0";
                                }
                                else
                                {
                                    lblVetNr.Text = reader.GetString(0);
                                    lblVetNr.Tag = GlobaleInterneTierarztnummer.ToString();
                                }
                                if (reader.IsDBNull(1))
                                {
                                    lblTierarztName.Text = "Fehler beim Abruf!";
                                }
                                else
                                {
                                    lblTierarztName.Text = reader.GetString(1);
                                }

                                ErhebungsAbrufGelungen = true;
                            }
                            // When no veterinarian row was read, the connection is closed, the
                            // message is shown and AnwendungBeenden is called.
                            if (ErhebungsAbrufGelungen == false)
                            {
                                connection.Close();
                                System.Windows.Forms.MessageBox.Show("Daten zum Tierarzt konnten nicht ermittelt werden!" + System.Environment.NewLine + System.Environment.NewLine + "Das Programm wird jetzt beendet.", "Fehlende Daten", System.Windows.Forms.MessageBoxButtons.OK);
                                AnwendungBeenden();
                            }

                            string sql2 = "";
                            // With a VisiteID, exactly that visit is loaded. Otherwise all 'Rind'
                            // visits of LFBIS are sorted newest first, for example (2023, 2),
                            // (2023, 1), (2022, 3).
                            if (VisiteID != 0)
                                sql2 = "SELECT ID, Jahr, Wievielte, Datum, TierarztID, Kaelber, Kalbinnen, Kuehe, Mutterkuehe, Masttiere, Abgangsursachen, Anmerkungen FROM TgdVisiten WHERE ID = " + VisiteID.ToString();
                            else
                                sql2 = "SELECT ID, Jahr, Wievielte, Datum, TierarztID, Kaelber, Kalbinnen, Kuehe, Mutterkuehe, Masttiere, Abgangsursachen, Anmerkungen FROM TgdVisiten WHERE LFBIS = " + LFBIS.ToString() + " AND Tierart = 'Rind' ORDER BY Jahr DESC, Wievielte DESC";
                            // This query runs on the same connection while the veterinarian reader
                            // is still open, and the detail query below nests inside it.
                            using (OleDbCommand cmd2 = new OleDbCommand(sql2, connection))
                            {
                                using (OleDbDataReader reader2 = cmd2.ExecuteReader())
                                {
                                    while (reader2.Read())
                                    {
                                        // TgdVisitenID is a member, not a local, so the ID of the
                                        // loaded visit stays available after this method. It is
                                        // read without a NULL check.
                                        TgdVisitenID = reader2.GetInt32(0);

                                        // For this and the following columns, a NULL leaves the
                                        // text box unchanged, so earlier content stays visible.
                                        if (reader2.IsDBNull(1))
                                        {
                                        }
                                        else
                                        {
                                            int Jahr = reader2.GetInt32(1);
                                            txtErhebungJahr.Text = Jahr.ToString();
                                        }
                                        if (reader2.IsDBNull(2))
                                        {
                                        }
                                        else
                                        {
                                            int WievielteVisite = reader2.GetInt32(2);
                                            txtErhebungNr.Text = WievielteVisite.ToString();
                                        }
                                        if (reader2.IsDBNull(3))
                                        {
                                        }
                                        else
                                        {
                                            DateTime AlsDatum = reader2.GetDateTime(3);
                                            DateTime LeerPlatzhalter = new DateTime(2022, 1, 1);
                                            // Dates before the fixed cutoff are not written and
                                            // leave txtDatumDerErhebung unchanged. Later dates
                                            // appear as dd.MM.yyyy, for example 05.03.2023.
                                            if(AlsDatum < LeerPlatzhalter)
                                            {
                                            }
                                            else
                                            {
                                                txtDatumDerErhebung.Text = AlsDatum.ToString("dd.MM.yyyy");
                                            }
                                        }
                                        // Columns 5 to 9 are the counts Kaelber, Kalbinnen, Kuehe,
                                        // Mutterkuehe and Masttiere, each shown as plain integer
                                        // text.
                                        if (reader2.IsDBNull(5))
                                        {
                                        }
                                        else
                                        {
                                            int Kaelber = reader2.GetInt32(5);
                                            txtKaelber.Text = Kaelber.ToString();
                                        }
                                        if (reader2.IsDBNull(6))
                                        {
                                        }
                                        else
                                        {
                                            int Kalbinnen = reader2.GetInt32(6);
                                            txtKalbinnen.Text = Kalbinnen.ToString();
                                        }
                                        if (reader2.IsDBNull(7))
                                        {
                                        }
                                        else
                                        {
                                            int Kuehe = reader2.GetInt32(7);
                                            txtKuehe.Text = Kuehe.ToString();
                                        }
                                        if (reader2.IsDBNull(8))
                                        {
                                        }
                                        else
                                        {
                                            int Mutterkuehe = reader2.GetInt32(8);
                                            txtMutterkuehe.Text = Mutterkuehe.ToString();
                                        }
                                        if (reader2.IsDBNull(9))
                                        {
                                        }
                                        else
                                        {
                                            int Masttiere = reader2.GetInt32(9);
                                            txtMasttiere.Text = Masttiere.ToString();
                                        }
                                        if (reader2.IsDBNull(10))
                                        {
                                        }
                                        else
                                        {
                                            // Abgangsursachen and Anmerkungen are free text and
                                            // are copied unchanged.
                                            string Material = reader2.GetString(10);
                                            txtAbgangsursachen.Text = Material.ToString();
                                        }
                                        if (reader2.IsDBNull(11))
                                        {
                                        }
                                        else
                                        {
                                            string Anmerkung = reader2.GetString(11);
                                            txtAnmerkungen.Text = Anmerkung.ToString();
                                        }

                                        // Detail rows are read only for a positive visit ID.
                                        if (TgdVisitenID > 0)
                                        {
                                            string sql3 = "";
                                            sql3 = "SELECT ID, Objekt, Wert, Inhalt FROM TgdVisitenDetails WHERE VisiteID = " + TgdVisitenID.ToString();
                                            using (OleDbCommand cmd3 = new OleDbCommand(sql3, connection))
                                            {

                                                using (OleDbDataReader reader3 = cmd3.ExecuteReader())
                                                {
                                                    // Each detail row is passed to ObjektEinfaerben in
                                                    // reading order. NULL text columns arrive as "" and
                                                    // a NULL Wert arrives as 0.
                                                    while (reader3.Read())
                                                    {
                                                        int Eintragsnummer;
                                                        string Objekt;
                                                        int Wert;
                                                        string Inhalt;
                                                        if (reader3.IsDBNull(0))
                                                        {
                                                            Eintragsnummer = 0;
                                                        }
                                                        else
                                                        {
                                                            Eintragsnummer = reader3.GetInt32(0);
                                                        }
                                                        if (reader3.IsDBNull(1))
                                                        {
                                                            Objekt = "";
                                                        }
                                                        else
                                                        {
                                                            Objekt = reader3.GetString(1);
                                                        }
                                                        if (reader3.IsDBNull(2))
                                                        {
                                                            Wert = 0;
                                                        }
                                                        else
                                                        {
                                                            Wert = reader3.GetInt32(2);
                                                        }
                                                        if (reader3.IsDBNull(3))
                                                        {
                                                            Inhalt = "";
                                                        }
                                                        else
                                                        {
                                                            Inhalt = reader3.GetString(3);
                                                        }

                                                        ObjektEinfaerben(Objekt, Wert, Inhalt);
                                                    }
                                                }
                                            }
                                        }
                                        // Only the first visit row is used. With the ordered query
                                        // that is the newest visit, in the example above (2023,
                                        // 2).
                                        break;

                                    }
                                }
                            }
                        }
                    }
                    // Runs whenever the holder row and the Tierarzt file were found, even if no
                    // visit row matched.
                    connection.Close();

                    // Lets pending window messages, such as repaints of the filled controls, run
                    // before the log entry and the timer start.
                    Application.DoEvents();

                    // Logs the holder name that is now on lblTierhalter.
                    ProtokollZwischeneintrag = Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "BetriebsdatenZeigen beendet: " + lblTierhalter.Text);
                    // The interval is 60000 ms, so tmrUnwichtigesAusblenden first fires 60 seconds
                    // after loading finishes.
                    tmrUnwichtigesAusblenden.Interval = 60000;
                    tmrUnwichtigesAusblenden.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Fills 25 assessment combo boxes with the same four choices. Items are appended without
        /// clearing, so a second call would list each choice twice.
        /// </summary>
        private void ForumulardatenLaden()
        {
            AuswahlFuellen(cmb11);
            AuswahlFuellen(cmb12);
            AuswahlFuellen(cmb13);
            AuswahlFuellen(cmb14);
            AuswahlFuellen(cmb15);
            AuswahlFuellen(cmb41);
            AuswahlFuellen(cmb42);
            AuswahlFuellen(cmb43);
            AuswahlFuellen(cmb44);
            AuswahlFuellen(cmb45);
            AuswahlFuellen(cmb46);
            AuswahlFuellen(cmb47);
            AuswahlFuellen(cmb621);
            AuswahlFuellen(cmb6211);
            AuswahlFuellen(cmb6212);
            AuswahlFuellen(cmb6213);
            AuswahlFuellen(cmb622);
            AuswahlFuellen(cmb6221);
            AuswahlFuellen(cmb6221k);
            AuswahlFuellen(cmb6221z);
            AuswahlFuellen(cmb6222);
            AuswahlFuellen(cmb6223);
            AuswahlFuellen(cmb6224);
            AuswahlFuellen(cmb6225);
            AuswahlFuellen(cmb6226);
        }
        /// <summary>
        /// The order fixes the indexes: index 0 is X, and indexes 1 to 3 are the ratings 0 to 2.
        /// For a numeric rating, SelectedIndex is therefore the rating plus one, so rating 2 is
        /// index 3.
        /// </summary>
        private void AuswahlFuellen(ComboBox Auswahl)
        {
            Auswahl.Items.Add("X = Keine Beurteilung/Nicht durchgeführt/Nicht vorhanden");
            Auswahl.Items.Add("0 = Keine Mängel");
            Auswahl.Items.Add("1 = Mängel vorhanden, Mängel beim Einzeltier");
            Auswahl.Items.Add("2 = erheblicher Mangel, Bestandsproblem");
        }
    }
}
