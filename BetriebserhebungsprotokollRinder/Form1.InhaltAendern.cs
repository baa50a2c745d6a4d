/*
 * Event handlers of the form write each edited field of a visit into the TgdVisitenDetails table
 * of a Jet/Access database. Each field is keyed by a short string such as "311Ka" or "6221k".
 * Double-clicked labels go to BewertungAendern. Combo boxes are recoloured by AuswahlEinfaerben
 * and then passed to BewertungAendernAuswahl. Text boxes and check boxes are skipped while
 * StartVorgang is true; otherwise they go through ZahlAendern, HakenAendern or InhaltAendern.
 * These first get the current visit ID from VisiteStammdatenOK and refuse to save while it is 0.
 * InhaltSpeichern stores a text value: it updates the row for that visit and key if one exists,
 * else inserts one, and then calls AufServerKopiertKennzeichnen on the same connection.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace BetriebserhebungsprotokollRinder
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Every label handler in this file follows one pattern: it passes its own label and a key
        /// equal to the label's name without the "lbl" prefix, e.g. lbl310Ma gives "310Ma". A new
        /// field keeps to this pattern and must also be subscribed to the label's MouseDoubleClick
        /// event, or double-clicking it does nothing.
        /// </summary>
        private void lbl310Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl310Ma, "310Ma");
        }
        /// <summary>
        /// Item 311 has one label per suffix Ka, Klb, Kü and Ma, and each label gets its own key;
        /// the items below repeat this four-way split.
        /// </summary>
        private void lbl311Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl311Ka, "311Ka");
        }

        private void lbl311Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl311Klb, "311Klb");
        }

        private void lbl311Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl311Kü, "311Kü");
        }

        private void lbl311Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl311Ma, "311Ma");
        }

        private void lbl312Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl312Ka, "312Ka");
        }

        private void lbl312Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl312Klb, "312Klb");
        }

        private void lbl312Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl312Kü, "312Kü");
        }

        private void lbl312Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl312Ma, "312Ma");
        }

        private void lbl313Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl313Ka, "313Ka");
        }

        private void lbl313Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl313Klb, "313Klb");
        }

        private void lbl313Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl313Kü, "313Kü");
        }

        private void lbl313Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl313Ma, "313Ma");
        }
        /// <summary>
        /// Stores a whole number typed into a text box under the key Objekt via WertSpeichern. It
        /// fetches the visit ID before looking at the text, so it runs even when the text is then
        /// rejected.
        /// </summary>
        private void ZahlAendern(TextBox txtTextBox, string Objekt)
        {
            // The visit ID is read again on every change rather than cached, so a visit created
            // meanwhile is picked up at once; 0 is the only value treated as "no visit".
            int VisiteID = this.VisiteStammdatenOK(false);
            int Inhalt = 0;

            // An empty box is saved as 0, so clearing the field and typing "0" store the same
            // value.
            if (txtTextBox.Text == "")
            {
                Inhalt = 0;
            }
            else if (!int.TryParse(txtTextBox.Text, out Inhalt))
            {
                // Text that int.TryParse rejects, such as "3x", "1.5" or a number beyond the int
                // range, ends the method here with no message and no write, so the value stored
                // before stays in the database.
                return;
            }

            // Without a visit nothing is saved: the form jumps to tabPage0 and shows a yellow
            // notice. The edited value stays only in the control.
            if (VisiteID == 0)
            {
                tabControl1.SelectedTab = this.tabPage0;
                MeldungAusgeben(Color.Yellow, "Zuerst die Stammdaten der Visite ausfüllen!");
            }
            else
            {
                // A false result from WertSpeichern is both written to the protocol through
                // Prot.ProtokollEintragSchreiben and shown in a message box; the control keeps the
                // value the user entered.
                bool ergebnis = WertSpeichern(VisiteID, Objekt, Inhalt);
                if (ergebnis == false)
                {
                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Die Eingabe konnte nicht gespeichert werden!", 0, 10);
                    MessageBox.Show("Die Eingabe konnte nicht gespeichert werden!", "Fehler");
                }
            }
        }

        /// <summary>
        /// Stores a check box as a number: checked gives 1, unchecked keeps the initial 0. It then
        /// follows the same visit check and save path as ZahlAendern.
        /// </summary>
        private void HakenAendern(CheckBox chk1, string Objekt)
        {
            int VisiteID = this.VisiteStammdatenOK(false);
            int Inhalt = 0;

            if (chk1.Checked == true)
            {
                Inhalt = 1;
            }

            if (VisiteID == 0)
            {
                tabControl1.SelectedTab = this.tabPage0;
                MeldungAusgeben(Color.Yellow, "Zuerst die Stammdaten der Visite ausfüllen!");
            }
            else
            {
                bool ergebnis = WertSpeichern(VisiteID, Objekt, Inhalt);
                if (ergebnis == false)
                {
                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Die Eingabe konnte nicht gespeichert werden!", 0, 10);
                    MessageBox.Show("Die Eingabe konnte nicht gespeichert werden!", "Fehler");
                }
            }
        }

        /// <summary>
        /// Stores the raw text of a box, empty string included, through InhaltSpeichern. Because
        /// TextChanged fires on each change of Text, typing "abc" calls this three times and writes
        /// "a", "ab" and "abc" in turn.
        /// </summary>
        private void InhaltAendern(TextBox txtTextBox, string Objekt)
        {
            int VisiteID = this.VisiteStammdatenOK(false);
            string Inhalt = txtTextBox.Text;

            // A missing visit is handled as in ZahlAendern: switch to tabPage0, show a yellow
            // notice, write nothing.
            if (VisiteID == 0)
            {
                tabControl1.SelectedTab = this.tabPage0;
                MeldungAusgeben(Color.Yellow, "Zuerst die Stammdaten der Visite ausfüllen!");
            }
            else
            {
                // InhaltSpeichern catches failures of its own write commands itself, so this
                // branch only runs if it returns false.
                bool ergebnis = InhaltSpeichern(VisiteID, Objekt, Inhalt);
                if (ergebnis == false)
                {
                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Die Eingabe konnte nicht gespeichert werden!", 0, 10);
                    MessageBox.Show("Die Eingabe konnte nicht gespeichert werden!", "Fehler");
                }
            }
        }

        /// <summary>
        /// Upserts one text value: it looks for the row with this VisiteID and Objekt, updates its
        /// Inhalt if found, or inserts a new row if not. A new connection to Global.TierarztDBName
        /// is opened on every call and disposed at the end of the using block. Errors from opening
        /// the connection or from the lookup are not caught here and reach the caller.
        /// </summary>
        public bool InhaltSpeichern(int VisiteID, string Objekt, string Inhalt)
        {
            string conString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.TierarztDBName;
            using (OleDbConnection con = new OleDbConnection(conString))
            {
                con.Open();

                // OLE DB binds parameters by position to the ? marks. The names given to
                // AddWithValue are not matched, so the parameters must be added in the same order
                // as the marks appear.
                string query = "SELECT ID, Inhalt FROM TgdVisitenDetails WHERE VisiteID = ? AND Objekt = ?";

                int iID = 0;
                using (OleDbCommand command = new OleDbCommand(query, con))
                {
                    command.Parameters.AddWithValue("@VisiteID", VisiteID);
                    // A null key is sent as an empty string, so a null Objekt reads and writes the
                    // row keyed "".
                    command.Parameters.AddWithValue("@Objekt", Objekt ?? "");
                    using (OleDbDataReader rdr = command.ExecuteReader())
                    {
                        // If several rows match, the loop keeps the ID of the last one read, and
                        // only that row is updated. If none match, iID stays 0 and the insert
                        // branch runs. GetInt32 requires the ID column to hold a 32-bit integer.
                        while (rdr.Read())
                        {
                            iID = rdr.GetInt32(0);
                        }
                    }
                }
                // Branch choice rests on iID > 0, so a row whose ID were 0 or negative would be
                // treated as absent and a second row inserted.
                if (iID > 0)      //Update
                {     
                    try
                    {
                        OleDbCommand OleDBupdatecommand = new OleDbCommand();
                        string OleDbupdatestring = "UPDATE TgdVisitenDetails SET Inhalt = ? WHERE ID = ?";
                        OleDBupdatecommand = new OleDbCommand(OleDbupdatestring, con);
                        // Parameter order here is Inhalt then ID, matching the two ? marks in the
                        // UPDATE text; null content is stored as an empty string.
                        OleDBupdatecommand.Parameters.AddWithValue("@Inhalt", Inhalt ?? "");
                        OleDBupdatecommand.Parameters.AddWithValue("@ID", iID);
                        OleDBupdatecommand.ExecuteNonQuery();
                        // AufServerKopiertKennzeichnen receives the still-open connection and is
                        // inside the try, so an exception from it is caught just like a failed
                        // update.
                        this.AufServerKopiertKennzeichnen(con);
                    }
                    catch
                    {
                        // A failed update only shows a dark red message on the form; unlike the
                        // insert branch it writes no protocol entry and shows no message box.
                        MeldungAusgeben(Color.DarkRed, "Die Änderung konnte nicht gespeichert werden!");
                    }
                }
                else
                {
                    try
                    {
                        OleDbCommand OleDBinsertcommand = new OleDbCommand();
                        // The insert supplies VisiteID, Objekt and Inhalt but no ID, so the ID
                        // that the next call's lookup finds comes from the database.
                        string OleDbUpdatestring = "INSERT INTO TgdVisitenDetails (VisiteID, Objekt, Inhalt) VALUES (?, ?, ?)";
                        OleDBinsertcommand = new OleDbCommand(OleDbUpdatestring, con);
                        OleDBinsertcommand.Parameters.AddWithValue("@VisiteID", VisiteID);
                        OleDBinsertcommand.Parameters.AddWithValue("@Objekt", Objekt ?? "");
                        OleDBinsertcommand.Parameters.AddWithValue("@Inhalt", Inhalt ?? "");
                        OleDBinsertcommand.ExecuteNonQuery();
                        // As after the update, AufServerKopiertKennzeichnen runs only when
                        // ExecuteNonQuery returned without throwing.
                        this.AufServerKopiertKennzeichnen(con);
                    }
                    catch
                    {
                        // A failed insert is logged and shown in a message box, as ZahlAendern and
                        // HakenAendern do for a false result.
                        Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Die Eingabe konnte nicht gespeichert werden!", 0, 10);
                        MessageBox.Show("Die Eingabe konnte nicht gespeichert werden!", "Fehler");
                    }
                }
                // Closing here happens before the using block disposes the connection.
                con.Close();
            }
            return true;
        }

        /// <summary>
        /// Section 2 labels follow the same pattern: key 21 to 24 plus the suffix Ka, Klb, Kü or
        /// Ma.
        /// </summary>
        private void lbl21Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl21Ka, "21Ka");
        }

        private void lbl21Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl21Klb, "21Klb");
        }

        private void lbl21Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl21Kü, "21Kü");
        }

        private void lbl21Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl21Ma, "21Ma");
        }

        private void lbl22Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl22Ka, "22Ka");
        }

        private void lbl22Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl22Klb, "22Klb");
        }

        private void lbl22Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl22Kü, "22Kü");
        }

        private void lbl22Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl22Ma, "22Ma");
        }

        private void lbl23Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl23Ka, "23Ka");
        }

        private void lbl23Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl23Klb, "23Klb");
        }

        private void lbl23Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl23Kü, "23Kü");
        }

        private void lbl23Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl23Ma, "23Ma");
        }

        private void lbl24Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl24Ka, "24Ka");
        }

        private void lbl24Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl24Klb, "24Klb");
        }

        private void lbl24Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl24Kü, "24Kü");
        }

        private void lbl24Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl24Ma, "24Ma");
        }
        /// <summary>
        /// Each combo handler first calls AuswahlEinfaerben with the combo and its matching label,
        /// then BewertungAendernAuswahl with the key, e.g. cmb41 with lbl41 and "41". Unlike the
        /// text and check box handlers these have no StartVorgang check, so selection changes made
        /// while the flag is true still reach BewertungAendernAuswahl.
        /// </summary>
        private void cmb41_SelectedIndexChanged(object sender, EventArgs e)
        {
            AuswahlEinfaerben(cmb41, lbl41);
            BewertungAendernAuswahl(cmb41, "41");
        }
        private void cmb42_SelectedIndexChanged(object sender, EventArgs e)
        {
            AuswahlEinfaerben(cmb42, lbl42);
            BewertungAendernAuswahl(cmb42, "42");
        }
        private void cmb43_SelectedIndexChanged(object sender, EventArgs e)
        {
            AuswahlEinfaerben(cmb43, lbl43);
            BewertungAendernAuswahl(cmb43, "43");
        }
        private void cmb44_SelectedIndexChanged(object sender, EventArgs e)
        {
            AuswahlEinfaerben(cmb44, lbl44);
            BewertungAendernAuswahl(cmb44, "44");
        }
        private void cmb45_SelectedIndexChanged(object sender, EventArgs e)
        {
            AuswahlEinfaerben(cmb45, lbl45);
            BewertungAendernAuswahl(cmb45, "45");
        }
        private void cmb46_SelectedIndexChanged(object sender, EventArgs e)
        {
            AuswahlEinfaerben(cmb46, lbl46);
            BewertungAendernAuswahl(cmb46, "46");
        }
        private void cmb47_SelectedIndexChanged(object sender, EventArgs e)
        {
            AuswahlEinfaerben(cmb47, lbl47);
            BewertungAendernAuswahl(cmb47, "47");
        }
        /// <summary>
        /// Section 5 labels, keys 51 to 56 with the four suffixes, all go to BewertungAendern.
        /// </summary>
        private void lbl51Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl51Ka, "51Ka");
        }

        private void lbl51Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl51Klb, "51Klb");
        }

        private void lbl51Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl51Kü, "51Kü");
        }

        private void lbl51Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl51Ma, "51Ma");
        }

        private void lbl52Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl52Ka, "52Ka");
        }

        private void lbl52Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl52Klb, "52Klb");
        }

        private void lbl52Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl52Kü, "52Kü");
        }

        private void lbl52Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl52Ma, "52Ma");
        }

        private void lbl53Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl53Ka, "53Ka");
        }

        private void lbl53Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl53Klb, "53Klb");
        }

        private void lbl53Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl53Kü, "53Kü");
        }

        private void lbl53Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl53Ma, "53Ma");
        }

        private void lbl54Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl54Ka, "54Ka");
        }

        private void lbl54Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl54Klb, "54Klb");
        }

        private void lbl54Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl54Kü, "54Kü");
        }

        private void lbl54Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl54Ma, "54Ma");
        }

        private void lbl55Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl55Ka, "55Ka");
        }

        private void lbl55Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl55Klb, "55Klb");
        }

        private void lbl55Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl55Kü, "55Kü");
        }

        private void lbl55Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl55Ma, "55Ma");
        }

        private void lbl56Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl56Ka, "56Ka");
        }

        private void lbl56Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl56Klb, "56Klb");
        }

        private void lbl56Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl56Kü, "56Kü");
        }

        private void lbl56Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl56Ma, "56Ma");
        }

        /// <summary>
        /// Items 611 to 615 use three-digit item numbers but the same four suffixes and the same
        /// call.
        /// </summary>
        private void lbl611Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl611Ka, "611Ka");
        }

        private void lbl611Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl611Klb, "611Klb");
        }

        private void lbl611Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl611Kü, "611Kü");
        }

        private void lbl611Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl611Ma, "611Ma");
        }

        private void lbl612Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl612Ka, "612Ka");
        }

        private void lbl612Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl612Klb, "612Klb");
        }

        private void lbl612Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl612Kü, "612Kü");
        }

        private void lbl612Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl612Ma, "612Ma");
        }

        private void lbl613Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl613Ka, "613Ka");
        }

        private void lbl613Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl613Klb, "613Klb");
        }

        private void lbl613Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl613Kü, "613Kü");
        }

        private void lbl613Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl613Ma, "613Ma");
        }

        private void lbl614Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl614Ka, "614Ka");
        }

        private void lbl614Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl614Klb, "614Klb");
        }

        private void lbl614Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl614Kü, "614Kü");
        }

        private void lbl614Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl614Ma, "614Ma");
        }

        private void lbl615Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl615Ka, "615Ka");
        }

        private void lbl615Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl615Klb, "615Klb");
        }

        private void lbl615Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl615Kü, "615Kü");
        }

        private void lbl615Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl615Ma, "615Ma");
        }
        /// <summary>
        /// The 62x combos follow the cmb41 pattern, including keys with a letter suffix such as
        /// "6221k" and "6221z"; the key string is passed exactly as written.
        /// </summary>
        private void cmb621_SelectedIndexChanged(object sender, EventArgs e)
        {
            AuswahlEinfaerben(cmb621, lbl621);
            BewertungAendernAuswahl(cmb621, "621");
        }
        private void cmb6211_SelectedIndexChanged(object sender, EventArgs e)
        {
            AuswahlEinfaerben(cmb6211, lbl6211);
            BewertungAendernAuswahl(cmb6211, "6211");
        }
        private void cmb6212_SelectedIndexChanged(object sender, EventArgs e)
        {
            AuswahlEinfaerben(cmb6212, lbl6212);
            BewertungAendernAuswahl(cmb6212, "6212");
        }
        private void cmb6213_SelectedIndexChanged(object sender, EventArgs e)
        {
            AuswahlEinfaerben(cmb6213, lbl6213);
            BewertungAendernAuswahl(cmb6213, "6213");
        }
        private void cmb622_SelectedIndexChanged(object sender, EventArgs e)
        {
            AuswahlEinfaerben(cmb622, lbl622);
            BewertungAendernAuswahl(cmb622, "622");
        }
        private void cmb6221_SelectedIndexChanged(object sender, EventArgs e)
        {
            AuswahlEinfaerben(cmb6221, lbl6221);
            BewertungAendernAuswahl(cmb6221, "6221");
        }
        private void cmb6221k_SelectedIndexChanged(object sender, EventArgs e)
        {
            AuswahlEinfaerben(cmb6221k, lbl6221k);
            BewertungAendernAuswahl(cmb6221k, "6221k");
        }
        private void cmb6221z_SelectedIndexChanged(object sender, EventArgs e)
        {
            AuswahlEinfaerben(cmb6221z, lbl6221z);
            BewertungAendernAuswahl(cmb6221z, "6221z");
        }
        private void cmb6222_SelectedIndexChanged(object sender, EventArgs e)
        {
            AuswahlEinfaerben(cmb6222, lbl6222);
            BewertungAendernAuswahl(cmb6222, "6222");
        }
        private void cmb6223_SelectedIndexChanged(object sender, EventArgs e)
        {
            AuswahlEinfaerben(cmb6223, lbl6223);
            BewertungAendernAuswahl(cmb6223, "6223");
        }
        private void cmb6224_SelectedIndexChanged(object sender, EventArgs e)
        {
            AuswahlEinfaerben(cmb6224, lbl6224);
            BewertungAendernAuswahl(cmb6224, "6224");
        }
        private void cmb6225_SelectedIndexChanged(object sender, EventArgs e)
        {
            AuswahlEinfaerben(cmb6225, lbl6225);
            BewertungAendernAuswahl(cmb6225, "6225");
        }
        private void cmb6226_SelectedIndexChanged(object sender, EventArgs e)
        {
            AuswahlEinfaerben(cmb6226, lbl6226);
            BewertungAendernAuswahl(cmb6226, "6226");
        }
        /// <summary>
        /// While StartVorgang is true the change is dropped; otherwise the whole text is saved
        /// under "6225" through InhaltAendern. The same key "6225" is also passed by
        /// cmb6225_SelectedIndexChanged to BewertungAendernAuswahl.
        /// </summary>
        private void txt6225_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang == true)
            { }
            else
                InhaltAendern(txt6225, "6225");
        }
        /// <summary>
        /// The free text of item 313 is stored under the bare key "313", separate from the suffixed
        /// keys of the lbl313 labels.
        /// </summary>
        private void txt313_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang == true)
            { }
            else
                InhaltAendern(txt313, "313");
        }
        /// <summary>
        /// The counts for item 314 go through ZahlAendern, so only whole numbers are saved and an
        /// empty box counts as 0; each of the four suffix boxes has its own key.
        /// </summary>
        private void txt314Ka_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang == true) { }
            else { this.ZahlAendern(txt314Ka, "314Ka"); }
        }
        private void txt314Klb_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang == true) { }
            else { this.ZahlAendern(txt314Klb, "314Klb"); }
        }
        private void txt314Kü_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang == true) { }
            else { this.ZahlAendern(txt314Kü, "314Kü"); }
        }
        private void txt314Ma_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang == true) { }
            else { this.ZahlAendern(txt314Ma, "314Ma"); }
        }
        /// <summary>
        /// Free text for item 56 uses the bare key "56", unlike the lbl56 labels, which add a
        /// suffix.
        /// </summary>
        private void txt56_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang == true)
            { }
            else
                InhaltAendern(txt56, "56");
        }
        /// <summary>
        /// Free text for item 615 is saved under "615" on each change while StartVorgang is false.
        /// </summary>
        private void txt615_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang == true)
            { }
            else
                InhaltAendern(txt615, "615");
        }
        /// <summary>
        /// Saved under "6226", the same key that cmb6226_SelectedIndexChanged passes to
        /// BewertungAendernAuswahl.
        /// </summary>
        private void txt6226_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang == true)
            { }
            else
                InhaltAendern(txt6226, "6226");
        }
        /// <summary>
        /// Saves this box first, then unchecks its partner chk6221kz, so at most one of the pair
        /// ends up checked. Example: with kz checked, checking ku saves 1 for "6221ku"; clearing kz
        /// raises its own CheckedChanged, which saves 0 for "6221kz" and, since kz is now
        /// unchecked, changes nothing more. While StartVorgang is true neither the save nor the
        /// exclusion happens.
        /// </summary>
        private void chk6221ku_CheckedChanged(object sender, EventArgs e)
        {
            if (StartVorgang == true) { }
            else
            {
                HakenAendern(chk6221ku, "6221ku");
                if (chk6221ku.Checked == true)
                    chk6221kz.Checked = false;
            }
        }

        /// <summary>
        /// Mirror of chk6221ku_CheckedChanged: saving "6221kz" and then clearing chk6221ku, whose
        /// handler in turn saves 0 for "6221ku".
        /// </summary>
        private void chk6221kz_CheckedChanged(object sender, EventArgs e)
        {
            if (StartVorgang == true) { }
            else
            {
                HakenAendern(chk6221kz, "6221kz");
                if (chk6221kz.Checked == true)
                    chk6221ku.Checked = false;
            }
        }

        /// <summary>
        /// The "zu"/"zz" pair works like the "ku"/"kz" pair: this box is saved, then chk6221zz is
        /// cleared and its handler saves 0.
        /// </summary>
        private void chk6221zu_CheckedChanged(object sender, EventArgs e)
        {
            if (StartVorgang == true) { }
            else
            {
                HakenAendern(chk6221zu, "6221zu");
                if (chk6221zu.Checked == true)
                    chk6221zz.Checked = false;
            }
        }

        /// <summary>
        /// Unchecking this box saves 0 and leaves chk6221zu as it is; only checking it clears the
        /// partner.
        /// </summary>
        private void chk6221zz_CheckedChanged(object sender, EventArgs e)
        {
            if (StartVorgang == true) { }
            else
            {
                HakenAendern(chk6221zz, "6221zz");
                if (chk6221zz.Checked == true)
                    chk6221zu.Checked = false;
            }
        }
        /// <summary>
        /// Free text for item 77 is saved under the bare key "77" on each change while StartVorgang
        /// is false.
        /// </summary>
        private void txt77_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang == true) { }
            else { this.InhaltAendern(txt77, "77"); }
        }
        /// <summary>
        /// Section 7 labels, keys 71 to 77 with the four suffixes, follow the same BewertungAendern
        /// pattern.
        /// </summary>
        private void lbl71Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl71Ka, "71Ka");
        }

        private void lbl71Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl71Klb, "71Klb");
        }

        private void lbl71Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl71Kü, "71Kü");
        }

        private void lbl71Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl71Ma, "71Ma");
        }

        private void lbl72Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl72Ka, "72Ka");
        }

        private void lbl72Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl72Klb, "72Klb");
        }

        private void lbl72Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl72Kü, "72Kü");
        }

        private void lbl72Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl72Ma, "72Ma");
        }

        private void lbl73Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl73Ka, "73Ka");
        }

        private void lbl73Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl73Klb, "73Klb");
        }

        private void lbl73Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl73Kü, "73Kü");
        }

        private void lbl73Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl73Ma, "73Ma");
        }

        private void lbl74Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl74Ka, "74Ka");
        }

        private void lbl74Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl74Klb, "74Klb");
        }

        private void lbl74Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl74Kü, "74Kü");
        }

        private void lbl74Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl74Ma, "74Ma");
        }

        private void lbl75Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl75Ka, "75Ka");
        }

        private void lbl75Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl75Klb, "75Klb");
        }

        private void lbl75Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl75Kü, "75Kü");
        }

        private void lbl75Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl75Ma, "75Ma");
        }

        private void lbl76Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl76Ka, "76Ka");
        }

        private void lbl76Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl76Klb, "76Klb");
        }

        private void lbl76Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl76Kü, "76Kü");
        }

        private void lbl76Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl76Ma, "76Ma");
        }

        private void lbl77Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl77Ka, "77Ka");
        }

        private void lbl77Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl77Klb, "77Klb");
        }

        private void lbl77Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl77Kü, "77Kü");
        }

        private void lbl77Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl77Ma, "77Ma");
        }
        /// <summary>
        /// Free text for item 84 is saved under "84" through InhaltAendern, with the same
        /// StartVorgang guard as the other text boxes.
        /// </summary>
        private void txt84_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang == true) { }
            else { this.InhaltAendern(txt84, "84"); }
        }

        /// <summary>
        /// Section 8 labels follow the same pattern, e.g. lbl81Ka gives "81Ka".
        /// </summary>
        private void lbl81Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl81Ka, "81Ka");
        }

        private void lbl81Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl81Klb, "81Klb");
        }

        private void lbl81Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl81Kü, "81Kü");
        }

        private void lbl81Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl81Ma, "81Ma");
        }

        private void lbl82Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl82Ka, "82Ka");
        }

        private void lbl82Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl82Klb, "82Klb");
        }

        private void lbl82Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl82Kü, "82Kü");
        }

        private void lbl82Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl82Ma, "82Ma");
        }

        /// <summary>
        /// Item 83 uses the same pattern: the label lbl83Ka is passed with the key "83Ka".
        /// </summary>
        private void lbl83Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl83Ka, "83Ka");
        }
    }
}
