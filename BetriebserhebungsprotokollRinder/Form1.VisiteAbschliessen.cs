/*
 * Handles the visit workflow on the form: choosing a visit from the list view, copying detail rows
 * from one visit to another, counting cattle visits per LFBIS, repairing visit dates that lie
 * before 2000, and closing a visit. Pressing Enter in lvwListe calls ListeAuswerten, which reads
 * the ID of the selected row, swaps the list for the panel and tab control, and calls
 * BetriebsdatenZeigen. Closing runs through cmdAbschliessen_Click, which checks the master data
 * with VisiteStammdatenOK, writes a timestamp, sets the shared VisiteGeschlossen flag and then
 * calls AlleEingabenBlockieren. Every database method here opens its own Jet OLE DB connection to
 * Global.TierarztDBName and closes it before returning.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace BetriebserhebungsprotokollRinder
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Needs exactly one selected row; any other count, zero included, shows the message and
        /// calls AnwendungBeenden.
        /// </summary>
        private void ListeAuswerten()
        {
            // Stays 0 unless a selected row is found, so the view switch below is skipped in that
            // case.
            int TiereID = 0;
            int MarkierteZeilen = lvwListe.SelectedItems.Count;
            if (MarkierteZeilen != 1)
            {
                MeldungAusgeben(Color.DarkRed, "Es ist mehr als eine Zeile markiert! Programm wird beendet.");
                AnwendungBeenden();
            }

            // Takes the first selected item in list order and reads its first column as the ID,
            // for example text "42" gives TiereID 42. Non-numeric text makes Convert.ToInt32 throw
            // FormatException.
            for (int i = 0; i < lvwListe.Items.Count; i++)
            {
                bool ItemIsSelected = lvwListe.Items[i].Selected;
                if (ItemIsSelected)
                {
                    string OPEintragString = lvwListe.Items[i].SubItems[0].Text;
                    TiereID = Convert.ToInt32(OPEintragString);
                    break;
                }
            }

            // Only a positive ID switches from the list to the detail view and shows the button
            // for the next survey.
            if (TiereID > 0)
            {
                lvwListe.Visible = false;
                panel1.Visible = true;
                tabControl1.Visible = true;
                BetriebsdatenZeigen(TiereID);
                cmdNaechsteErhebung.Enabled = true;
                cmdNaechsteErhebung.Visible = true;


            }
        }



        /// <summary>
        /// The list is disabled before evaluation, so further key presses no longer reach the list
        /// while the chosen visit is being loaded.
        /// </summary>
        private void lvwListe_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                lvwListe.Enabled = false;
                ListeAuswerten();
            }
        }


        /// <summary>
        /// Reads every detail row of the template visit and inserts a copy under the new visit ID.
        /// The inserts use the same connection while the reader is still open.
        /// </summary>
        private void VisitenDetailsKopieren(int VorlageVisiteID, int NeueVisiteID)
        {

            MeldungAusgeben(Color.Yellow, "Details werden kopiert ...");

            string Verbindung = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.TierarztDBName;

            string SQLQuery = "SELECT Objekt, Wert, Inhalt FROM TgdVisitenDetails WHERE VisiteID = " + VorlageVisiteID.ToString();

            using (var conn = new OleDbConnection(Verbindung))
            {
                conn.Open();
                using (OleDbCommand oleDbCommand = new OleDbCommand(SQLQuery, conn))
                {
                    using (OleDbDataReader reader = oleDbCommand.ExecuteReader())
                    {

                        while (reader.Read())
                        {
                            string Objekt = HoleFeldInhalt.FeldLesenString(reader, 0, "");
                            int    Wert = HoleFeldInhalt.FeldLesenInt32(reader, 1);
                            string Inhalt = HoleFeldInhalt.FeldLesenString(reader, 2, "");

                            try
                            {
                                OleDbCommand CMD = new OleDbCommand();
                                // Both visit IDs and Wert are integers concatenated into the SQL
                                // text. Objekt and Inhalt go through the two ? placeholders.
                                string strSQL = "INSERT INTO TgdVisitenDetails ( VisiteID, Objekt, Wert, Inhalt) VALUES (" + NeueVisiteID.ToString() + ", ?, " + Wert.ToString() + ", ?)";
                                CMD = new OleDbCommand(strSQL, conn);
                                // OLE DB binds ? placeholders by position, not by name, so these
                                // two AddWithValue calls must stay in the same order as the
                                // placeholders.
                                CMD.Parameters.AddWithValue("@Objekt", Objekt);
                                CMD.Parameters.AddWithValue("@Inhalt", Inhalt);
                                CMD.ExecuteNonQuery();
                            }
                            catch
                            {
                                string strFehler = "Die Visite konnte nicht vollständig kopiert werden!";
                                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, strFehler, 0, 10);
                                MessageBox.Show(strFehler, "Fehler");
                                // Stops at the first failed insert, so rows copied before it
                                // remain. The green completion message is still shown afterwards.
                                break;
                            }

                        }
                    }
                }
                conn.Close();
            }
           
            MeldungAusgeben(Color.Green, "Kopieren ist fertig.");

        }



        /// <summary>
        /// Disables itself first so each enabling gives exactly one tick. A non-zero TgdVisitenID
        /// reloads that visit; otherwise the visit list for GlobalePersonenID is shown.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "timer1 erreicht.", 0, 10);

            if(TgdVisitenID != 0 )
            {
                BetriebsdatenZeigen(TgdVisitenID);
            }
            else
            {
                VisitenListeZeigen(GlobalePersonenID);
            }

        }

        /// <summary>
        /// One-shot timer: switches itself off and then hides and disables cmdNaechsteErhebung.
        /// </summary>
        private void tmrUnwichtigesAusblenden_Tick(object sender, EventArgs e)
        {
            tmrUnwichtigesAusblenden.Enabled = false;
            cmdNaechsteErhebung.Enabled = false;
            cmdNaechsteErhebung.Visible = false;
        }

        private void txtErhebungNr_Enter(object sender, EventArgs e)
        {
            // Trim makes a field holding only spaces count as empty, so it is also preset to "1".
            string TxtNrBOn = txtErhebungNr.Text.Trim();
            if (TxtNrBOn == "")
            {
                txtErhebungNr.Text = "1";
            }

        }


        /// <summary>
        /// Counts rows in TgdVisiten with the given LFBIS and Tierart 'Rind', and returns 0 when
        /// none match.
        /// </summary>
        private short VisitenZaehlen(string LFBIS)
        {
            short ZaehlerGesamt = 0;

            string Verbindung = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.TierarztDBName;

            string SQLQuery = "SELECT ID FROM TgdVisiten WHERE LFBIS = ? AND Tierart = 'Rind'";

            using (var conn = new OleDbConnection(Verbindung))
            {
                conn.Open();
                using (OleDbCommand oleDbCommand = new OleDbCommand(SQLQuery, conn))
                {
                    long LFBISZahl;
                    // A value that parses as long is bound as a number, for example "1234567"
                    // becomes 1234567L. Anything else is bound as the string itself, and null is
                    // bound as "".
                    object LFBISWert = long.TryParse(LFBIS, out LFBISZahl) ? (object)LFBISZahl : (object)(LFBIS ?? "");
                    oleDbCommand.Parameters.AddWithValue("@LFBIS", LFBISWert);

                    using (OleDbDataReader reader = oleDbCommand.ExecuteReader())
                    {

                        while (reader.Read())
                        {
                            int lnID = HoleFeldInhalt.FeldLesenInt32(reader, 0);

                            ZaehlerGesamt++;
                        }
                    }
                }
                conn.Close();
            }

            return ZaehlerGesamt;
        }


        private void txtDatumDerErhebung_Enter(object sender, EventArgs e)
        {

            // Unlike txtErhebungNr, there is no Trim here, so only a truly empty field is preset
            // to today's date in dd.MM.yyyy form.
            if (txtDatumDerErhebung.Text == "")
            {
                txtDatumDerErhebung.Text = DateTime.Now.ToString("dd.MM.yyyy");
            }

        }


        /// <summary>
        /// Finds visits dated before 1 January 2000 and replaces the date with one derived from
        /// Jahr and Wievielte. The updates run over the same connection while the reader is open.
        /// </summary>
        private void FehlendesDatumKorrigieren()
        {
            {
                bool FehlerFundenB = false;
                short FehlerDatenzaehlerINT = 0;

                string Verbindung = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.TierarztDBName;

                using (var conn = new OleDbConnection(Verbindung))
                {
                    conn.Open();

                    DateTime Datum2000 = new DateTime(2000, 1, 1);

                    string SQLQuery = "SELECT ID, Jahr, Wievielte, Datum FROM TgdVisiten WHERE Datum < " + HoleSQLDatum.SQLDatum(Datum2000);

                    using (OleDbCommand oleDbCommand = new OleDbCommand(SQLQuery, conn))
                    {
                        using (OleDbDataReader reader = oleDbCommand.ExecuteReader())
                        {

                            while (reader.Read())
                            {
                                // Set for every row read, including rows skipped later, so the log
                                // entry can report a count of 0.
                                FehlerFundenB = true;

                                int VisiteID = 0;
                                int JahrINT = 0;
                                int WievielteINT = 0;

                                // Null columns leave the value at 0.
                                if (!reader.IsDBNull(0)) { VisiteID = reader.GetInt32(0); }
                                if (!reader.IsDBNull(1)) { JahrINT = reader.GetInt32(1); }
                                if (!reader.IsDBNull(2)) { WievielteINT = reader.GetInt32(2); }
                                // Without a year no replacement date can be built, so the row is
                                // left unchanged.
                                if (JahrINT == 0) { continue; }

                                DateTime DatumNeu;
                                DatumNeu = new DateTime();

                                // Wievielte 1 gives 31 May of Jahr; any other value, including 0
                                // from a null column, gives 30 November. For example, Jahr 2015
                                // with Wievielte 2 becomes 30.11.2015.
                                if (WievielteINT == 1)
                                {
                                    DatumNeu = new DateTime(JahrINT, 5, 31);
                                }
                                else
                                {
                                    DatumNeu = new DateTime(JahrINT, 11, 30);
                                }

                                try
                                {
                                    OleDbCommand CMD = new OleDbCommand();
                                    string strSQL = "UPDATE TgdVisiten SET Datum = " + HoleSQLDatum.SQLDatum(DatumNeu) + " WHERE ID = " + VisiteID.ToString();
                                    CMD = new OleDbCommand(strSQL, conn);
                                    CMD.ExecuteNonQuery();
                                    // Counts only updates that succeed, because a failed update
                                    // jumps to the empty catch and skips this increment.
                                    FehlerDatenzaehlerINT++;
                                }
                                catch
                                {

                                }

                            }
                        }

                    }
                    conn.Close();


                    if (FehlerFundenB)
                    {
                        Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, FehlerDatenzaehlerINT.ToString() + " alte Fehler behoben: Protokoll Rinder ohne Datum.", 0, 10);
                    }

                }

            }
        }

        private void cmdAbschliessen_Click(object sender, EventArgs e)
        {

            // Disabled at once so a second click cannot start another close while this one runs.
            cmdAbschliessen.Enabled = false;

            int VisiteID = VisiteStammdatenOK(false);
            if (VisiteID == 0)
            {
                return;
            }

            string Verbindung = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.TierarztDBName;

            using (OleDbConnection conn = new OleDbConnection(Verbindung))
            {

                conn.Open();
                DateTime Jetzt = DateTime.Now;
                // Uses the date-and-time form, so Abgeschlossen records the moment of closing and
                // not just the day.
                string JetztDT = SQLDatumString.SQLDatumUndUhrzeit(Jetzt);

                string Speichern = "UPDATE TgdVisiten SET Abgeschlossen = " + JetztDT + " WHERE ID = " + VisiteID.ToString() + "";
                try
                {
                    OleDbCommand oleDbCommand3 = new OleDbCommand();
                    oleDbCommand3 = new OleDbCommand(Speichern, conn);
                    oleDbCommand3.ExecuteNonQuery();
                }
                catch
                {
                    string strFehler = "Die Visite konnte nicht abgeschlossen werden!";
                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, strFehler, 0, 10);
                    MessageBox.Show(strFehler, "Fehler");
                    conn.Close();
                    cmdAbschliessen.Enabled = true;
                    return;
                }

                conn.Close();

                // These run only after a successful update: the button disappears,
                // VisiteGeschlossen is set and the input controls are locked.
                cmdAbschliessen.Visible = false;
                VisiteGeschlossen = true;
                AlleEingabenBlockieren();
            }

        }


        /// <summary>
        /// Disables the survey's check boxes, combo boxes and text boxes, plus cmdNaechsteErhebung.
        /// Nothing in this method enables them again.
        /// </summary>
        private void AlleEingabenBlockieren()
        {
            chk6221ku.Enabled = false;
            chk6221kz.Enabled = false;
            chk6221zu.Enabled = false;
            chk6221zz.Enabled = false;
            chkBlut.Enabled = false;
            chkFutter.Enabled = false;
            chkHarn.Enabled = false;
            chkHaut.Enabled = false;
            chkKot.Enabled = false;
            chkMilch.Enabled = false;
            chkSektio.Enabled = false;
            chkTupf.Enabled = false;
            cmdNaechsteErhebung.Enabled = false;
            cmb11.Enabled = false;
            cmb12.Enabled = false;
            cmb13.Enabled = false;
            cmb14.Enabled = false;
            cmb15.Enabled = false;
            cmb41.Enabled = false;
            cmb42.Enabled = false;
            cmb43.Enabled = false;
            cmb44.Enabled = false;
            cmb45.Enabled = false;
            cmb46.Enabled = false;
            cmb47.Enabled = false;
            cmb621.Enabled = false;
            cmb6211.Enabled = false;
            cmb6212.Enabled = false;
            cmb6213.Enabled = false;
            cmb622.Enabled = false;
            cmb6221.Enabled = false;
            cmb6222.Enabled = false;
            cmb6223.Enabled = false;
            txt313.Enabled = false;
            txt314Ka.Enabled = false;
            txt314Klb.Enabled = false;
            txt314Kü.Enabled = false;
            txt314Ma.Enabled = false;
            txt56.Enabled = false;
            txt615.Enabled = false;
            txt6225.Enabled = false;
            txt6226.Enabled = false;
            txt77.Enabled = false;
            txt84.Enabled = false;
            txt94An.Enabled = false;
            txtAbgangsursachen.Enabled = false;
            txtAnmerkungen.Enabled = false;
            txtDatumDerErhebung.Enabled = false;
            txtErhebungJahr.Enabled = false;
            txtErhebungNr.Enabled = false;
            txtKaelber.Enabled = false;
            txtKalbinnen.Enabled = false;
            txtKuehe.Enabled = false;
            txtMasttiere.Enabled = false;
            txtMutterkuehe.Enabled = false;


        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; base.Dispose runs in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
