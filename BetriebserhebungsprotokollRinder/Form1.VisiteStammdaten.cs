/*
 * Stores a four-level colour rating per item and the master data of one cattle visit in a Jet
 * database. Combo boxes take their colour from the selected index, and labels step through a
 * colour cycle on double-click. The colour is then turned into a number from 0 to 3 and written to
 * TgdVisitenDetails under the visit ID and a text key. Every save first calls VisiteStammdatenOK,
 * which checks the inputs, finds the TgdVisiten row and, after the user confirms, inserts it; a
 * result of 0 stops the save. The count and date boxes write single TgdVisiten columns through
 * VisiteStammdatenSpeichern. Leaving the year or visit-number box runs NachNeuerVisiteFragen,
 * which can create a visit, copy the previous visit's counts and end the application.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;


namespace BetriebserhebungsprotokollRinder
{
    public partial class Form1 : Form
    {



        /// <summary>
        /// Colours the combo and its label first and only then saves, because
        /// BewertungAendernAuswahl reads the number from the BackColor that AuswahlEinfaerben has
        /// just set.
        /// </summary>
        private void cmb11_SelectedIndexChanged(object sender, EventArgs e)           //  A  nzahl der          T  iere pro    B  udel
        {
            AuswahlEinfaerben(cmb11, lbl11);
            BewertungAendernAuswahl(cmb11, "11");
        }



        /// <summary>   Combobox einfärben, je nach Auswahl  </summary> 
        private void AuswahlEinfaerben (ComboBox Auswahl, Label LabelAuswahl)
        {
            // Index 0 to 3 maps to white, lime, yellow or red. Any other index, such as -1 when
            // nothing is selected, leaves the combo colours as they were, and the label still
            // copies whatever the combo shows.
            if (Auswahl.SelectedIndex == 0)
            {
                Auswahl.BackColor = Color.White;
                Auswahl.ForeColor = Color.Black;
            }
            if (Auswahl.SelectedIndex == 1)
            {
                Auswahl.BackColor = Color.Lime;
                Auswahl.ForeColor = Color.Black;
            }
            if (Auswahl.SelectedIndex == 2)
            {
                Auswahl.BackColor = Color.Yellow;
                Auswahl.ForeColor = Color.Black;
            }
            if (Auswahl.SelectedIndex == 3)
            {
                Auswahl.BackColor = Color.Red;
                Auswahl.ForeColor = Color.White;
            }
            // The label beside the combo mirrors its background, so both show the same rating.
            LabelAuswahl.BackColor = Auswahl.BackColor;
        }



        /// <summary>
        /// Same pattern as cmb11; the string argument becomes the Objekt key of the detail row,
        /// here "12".
        /// </summary>
        private void cmb12_SelectedIndexChanged(object sender, EventArgs e)           //  A  nz. v    I en m Mo       T e     B  udel
        {
            AuswahlEinfaerben(cmb12, lbl12);
            BewertungAendernAuswahl(cmb12, "12");
        }

        private void cmb13_SelectedIndexChanged(object sender, EventArgs e)           //  A  nz. v    I en m Mo       T iere  B  udel
        {
            AuswahlEinfaerben(cmb13, lbl13);
            BewertungAendernAuswahl(cmb13, "13");
        }

        private void cmb14_SelectedIndexChanged(object sender, EventArgs e)           //  K  onsequenzen  t  r  a  g e n d        B  udelung
        {
            AuswahlEinfaerben(cmb14, lbl14);
            BewertungAendernAuswahl(cmb14, "14");
        }

        private void cmb15_SelectedIndexChanged(object sender, EventArgs e)           //  K  o  n  s        Ä  n    d  e    r    u    n    g    e    n
        {
            AuswahlEinfaerben(cmb15, lbl15);
            BewertungAendernAuswahl(cmb15, "15");
        }




        /// <summary>
        /// Double-click advances the label one step in the colour cycle and stores the result under
        /// key "31Ka". Unlike the combo path, this path checks VisiteGeschlossen and has no
        /// StartVorgang check.
        /// </summary>
        private void lbl31Ka_MouseDoubleClick(object sender, MouseEventArgs e)        //  T  r  a  g e n d  ->  K o n s e q u e n z e n  g  e  e  q  n  e  t      Ka
        {
            BewertungAendern(lbl31Ka, "31Ka");
        }


        /// <summary>
        /// Turns a combo's colour into the stored number: Lime 1, Yellow 2, Red 3, any other colour
        /// (White for index 0) 0. For example, index 2 gives Yellow, which is saved as 2.
        /// </summary>
        private void BewertungAendernAuswahl(ComboBox cmbBox, string Objekt)
        {
            // While StartVorgang is set, selection changes are not written back and cannot trigger
            // the visit-creation dialog in VisiteStammdatenOK.
            if (StartVorgang) return;
            // This call can itself show the dialog and insert a new visit. A return of 0 means an
            // input check failed, the user declined, or the database file is absent.
            int VisiteID = VisiteStammdatenOK(false);
            if ( VisiteID == 0)
            {
                // Sends the user to the master-data tab so the missing visit fields can be filled
                // in.
                tabControl1.SelectedTab = tabPage0;
                MeldungAusgeben(Color.Yellow, "Zuerst die Stammdaten der Visite ausfüllen!");
            }
            else
            {
                int NeuerWert = 0;
                // The value comes from the colour, not from SelectedIndex. The comparison uses
                // Color equality, which also compares the colour's name, so the combo must have
                // been coloured with the same named Color values.
                if (cmbBox.BackColor == Color.Lime)
                {
                    NeuerWert = 1;
                }
                if (cmbBox.BackColor == Color.Yellow)
                {
                    NeuerWert = 2;
                }
                if (cmbBox.BackColor == Color.Red)
                {
                    NeuerWert = 3;
                }
                // Inserts or updates the detail row for this visit ID and key with the number
                // worked out above.
                bool erfolgreich = WertSpeichern(VisiteID, Objekt, NeuerWert);
                if (erfolgreich) return;
                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Die Eingabe konnte nicht gespeichert werden!", 0);
                MessageBox.Show("Die Eingabe konnte nicht gespeichert werden!", "Fehler", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Label version of the rating save. The colour is cycled before it is read, so each
        /// double-click moves one step: LightGray→Lime (1)→Yellow (2)→Red (3)→LightGray (0).
        /// </summary>
        private void BewertungAendern(Label lblLabel, string Objekt)
        {


            // A closed visit is rejected before any database access or colour change, so the label
            // keeps its colour.
            if (VisiteGeschlossen)
            {
                MeldungAusgeben(Color.IndianRed, "Die Visite ist abgeschlossen. Änderungen sind nicht mehr möglich!");
                return;
            }
            int VisiteID = VisiteStammdatenOK(false);
            if (VisiteID == 0)
            {
                tabControl1.SelectedTab = tabPage0;
                MeldungAusgeben(Color.Yellow, "Zuerst die Stammdaten der Visite ausfüllen!");
            }
            else
            {
                // A label in a colour outside the four-step cycle is left unchanged by
                // BoxFarbeAendern and is saved as 0.
                BoxFarbeAendern(lblLabel);
                int NeuerWert = 0;
                if (lblLabel.BackColor == Color.Lime)
                {
                    NeuerWert = 1;
                }
                if (lblLabel.BackColor ==  Color.Yellow)
                {
                    NeuerWert = 2;
                }
                if (lblLabel.BackColor == Color.Red)
                {
                    NeuerWert = 3;
                }
                bool erfolgreich = WertSpeichern(VisiteID, Objekt, NeuerWert);
                if (erfolgreich) return;
                Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Die Eingabe konnte nicht gespeichert werden!", 0);
                MessageBox.Show("Die Eingabe konnte nicht gespeichert werden!", "Fehler", MessageBoxButtons.OK);
            }
        }






        /// <summary>
        /// Insert-or-update of one rating. It first selects the detail row matching VisiteID and
        /// Objekt on one open connection. If a row is found, it updates Wert by ID; otherwise it
        /// inserts a new row. Exceptions from the write are caught, logged through Prot and shown
        /// in a message box. Exceptions from opening the connection or from the select are not
        /// caught here and go to the caller.
        /// </summary>
        public bool WertSpeichern(int VisiteID, string Objekt, int Wert)
        {
            string SQLObjekt = Objekt.ToString();



            string SQLDbConnectionString2 = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.TierarztDBName;
            // OLE DB binds parameters by position through "?", so the name "@Objekt" given below
            // has no effect; only the order of the Add calls matters.
            string sqlquery = "SELECT ID, Wert FROM TgdVisitenDetails WHERE VisiteID = " + VisiteID.ToString() + " AND Objekt = ?";


            using (var con = new OleDbConnection(SQLDbConnectionString2))
            {
                con.Open();
                int ID = 0;
                using (var command = new OleDbCommand(sqlquery, con))
                {
                    command.Parameters.AddWithValue("@Objekt", Objekt);
                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        // If several rows match, the last one read wins. If none match, ID stays 0
                        // and the else branch inserts.
                        while (reader.Read())
                        {
                            ID = reader.GetInt32(0);
                        }
                    }
                }

                if (ID > 0)
                {
                    // updaten
                    try
                    {
                        OleDbCommand select = new OleDbCommand();

                        // Wert and ID are ints, so the concatenation produces plain numeric
                        // literals such as "SET Wert = 2 WHERE ID = 57".
                        string aktuell = "UPDATE TgdVisitenDetails SET Wert = " + Wert.ToString() + " WHERE ID = " + ID.ToString();
                        select = new OleDbCommand(aktuell, con);

                        select.ExecuteNonQuery();
                        // Reached only when ExecuteNonQuery did not throw, so the marking on the
                        // same connection follows a completed write.
                        AufServerKopiertKennzeichnen(con);
                    }
                    catch
                    {
                        Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Die Änderung konnte nicht gespeichert werden!", 0);
                        MessageBox.Show("Die Änderung konnte nicht gespeichert werden!", "Fehler");
                    }
                }
                else
                {
                    // neuanlegen
                    try
                    {
                        OleDbCommand select = new OleDbCommand();

                        // VisiteID and Wert go into the text as numbers, while Objekt is bound as
                        // the single positional parameter.
                        string aktuell = "INSERT INTO TgdVisitenDetails (VisiteID, Objekt, Wert) VALUES (" + VisiteID.ToString() + ", ?, " + Wert.ToString() + ")";
                        select = new OleDbCommand(aktuell, con);
                        select.Parameters.AddWithValue("@Objekt", Objekt);

                        select.ExecuteNonQuery();
                        AufServerKopiertKennzeichnen(con);
                    }
                    catch
                    {
                        Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Die Eingabe konnte nicht gespeichert werden!", 0);
                        MessageBox.Show("Die Eingabe konnte nicht gespeichert werden!", "Fehler");
                    }
                }
                con.Close();
            }


            return true;
        }

        /// <summary>
        /// Returns the ID of the visit identified by LFBIS, 'Rind', year and visit number. It
        /// returns 0 if any input check fails, if the database file is missing, or if no visit exists
        /// and none is created. After a new visit is created, its ID is looked up again. With
        /// NichtsAnlegen true it only looks the visit up.
        /// </summary>
        public int VisiteStammdatenOK(bool NichtsAnlegen = false)
        {
            // kommt eine positive Zahl zurück ist alles OK, sonst nicht, 0 = Prüfung in die VisitenStammdaten Eingaben ist nicht erfoderlich


            int VisiteID = 0;
            // Records whether an insert happened, so the form refresh below runs only after the
            // connection has been disposed.
            bool NeueVisiteAngelegt = false;

            //*** Tierhalter festlegen
            if (lblLFBIS.Text == "") return 0;
            // int.Parse throws FormatException on non-numeric text. The exception is not caught in
            // this method and reaches the caller.
            LFBIS = int.Parse(lblLFBIS.Text);


            //***  Wievielte Visite
            if (txtErhebungNr.Text == "")
            {
                // An empty visit number is written back into the box as "1", so the user sees the
                // default that was used.
                txtErhebungNr.Text = "1";
            }
            Wievielte = int.Parse(txtErhebungNr.Text);
            // Only visit numbers 1 to 4 are accepted; "0" or "5" returns 0 and no visit is looked
            // up.
            if (Wievielte > 4)
            {
                return 0;
            }
            if (Wievielte < 1)
            {
                return 0;
            }


            //*** Erhebungsjahr 2022 - aktuelles Jahr
            if (txtErhebungJahr.Text == "")
            {
                // An empty year is filled with the current four-digit year.
                txtErhebungJahr.Text = DateTime.Now.ToString("yyyy");
            }
            ErhebungJahr = int.Parse(txtErhebungJahr.Text);
            // The accepted years run from 2022 to the current year; any later year returns 0.
            if (ErhebungJahr < 2022)
            {
                return 0;
            }

            if (ErhebungJahr > DateTime.Now.Year)
            {
                return 0;
            }


            // The internal vet number must not be 0; it is stored as TierarztID when a visit is
            // inserted.
            if (GlobaleInterneTierarztnummer == 0)
            {
                return 0;
            }



            //txtDatumDerErhebung Datum in richtigem Textformat
            DateTime dtDatum = DatumWert.TagMonatJahrInDateTime(txtDatumDerErhebung.Text);
            // The date's year must match the survey year. For example, a date in 2023 with year
            // 2024 in the box returns 0.
            if (dtDatum.Year != ErhebungJahr)
            {
                return 0;
            }


            //*** Daten in Variablen
            Datum = dtDatum;

            //*** Existiert die Datenbank/Tabelle?
            bool Exists = System.IO.File.Exists(Global.TierarztDBName);
            // A missing database file returns 0 without any prompt.
            if (!Exists) return 0;

            // Datenbankverbindung öffnen
            string SQLDbConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.TierarztDBName;
            // A visit is identified by LFBIS, the fixed Tierart 'Rind', the year and the visit
            // number. All of these are ints, so they are written into the SQL text as numbers.
            string sqlquery = "SELECT ID FROM TgdVisiten WHERE LFBIS = " + LFBIS.ToString() + " AND Tierart = 'Rind' AND Jahr = " + ErhebungJahr.ToString() + " AND Wievielte = " + Wievielte.ToString();
            using (var conLoad = new OleDbConnection(SQLDbConnectionString))
            {
                conLoad.Open();
                using (var command = new OleDbCommand(sqlquery, conLoad))
                using (OleDbDataReader reader = command.ExecuteReader())
                {
                    // If several rows match, the ID of the last one read is kept.
                    while (reader.Read())
                    {
                        VisiteID = reader.GetInt32(0);
                    }
                }
                // With NichtsAnlegen true, the method only looks the visit up: no dialog and no
                // insert. NachNeuerVisiteFragen uses this mode to compare IDs.
                if (!NichtsAnlegen)
                {
                    // Daten Speichern, wenn Visite unbekannt
                    if (VisiteID == 0)
                    {
                        // Button2 (No) is the default, so pressing Enter declines. Any answer
                        // other than Yes returns 0 without writing.
                        DialogResult dialog = MessageBox.Show("Mit diesen jetzt sichbaren Daten eine neue Visite beginnen?", "Anlegen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (dialog != DialogResult.Yes)
                        {
                            conLoad.Close();
                            return 0;
                        }

                        try
                        {
                            OleDbCommand select = new OleDbCommand();

                            string NeueDatensaetze = HoleSQLDatum.SQLDatum(dtDatum);
                            // Strips the text " 00.00.00" from the literal built by
                            // HoleSQLDatum.SQLDatum before it goes into the INSERT.
                            NeueDatensaetze = NeueDatensaetze.Replace(" 00.00.00", "");
                            // Only the identifying columns, the date and TierarztID are set here.
                            // Animal counts are written later, column by column, through
                            // VisiteStammdatenSpeichern.
                            string aktuell = "INSERT INTO TgdVisiten (LFBIS, Tierart, Jahr, Wievielte, Datum, TierarztID) VALUES (" + LFBIS.ToString() + ", 'Rind', " + ErhebungJahr.ToString() + ", " + Wievielte.ToString() + ", " + NeueDatensaetze + ", " + GlobaleInterneTierarztnummer.ToString() + ")";
                            select = new OleDbCommand(aktuell, conLoad);

                            select.ExecuteNonQuery();
                            // Runs the same SELECT again to read the new row's ID, since
                            // ExecuteNonQuery returns only the number of affected rows.
                            using (var commandNeu = new OleDbCommand(sqlquery, conLoad))
                            using (OleDbDataReader readerNeu = commandNeu.ExecuteReader())
                            {
                                while (readerNeu.Read())
                                {
                                    VisiteID = readerNeu.GetInt32(0);
                                }
                            }
                            // If the insert or the re-read throws, the catch logs and reports it,
                            // NeueVisiteAngelegt stays false and the refresh below is skipped.
                            AufServerKopiertKennzeichnen(conLoad);
                            NeueVisiteAngelegt = true;
                        }
                        catch
                        {
                            Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Die Eingabe konnte nicht gespeichert werden!", 0);
                            MessageBox.Show("Die neue Visite konnte nicht gespeichert werden!", "Fehler");
                        }

                    }
                }
                conLoad.Close();
            }

            // BetriebsdatenZeigen(0) runs only after a successful insert, outside the connection's
            // using block.
            if (NeueVisiteAngelegt)
            {
                BetriebsdatenZeigen(0);
            }

            // Returns the positive visit ID, or 0 when nothing was found or created.
            return VisiteID;
        }





        /// <summary>
        /// Moves a label one step through LightGray→Lime→Yellow→Red→LightGray. White text is used
        /// only on Red; the other colours use black. A null label, or a colour outside the cycle,
        /// changes nothing. Color equality also compares names, so a colour with the same ARGB
        /// value built by FromArgb would not match.
        /// </summary>
        private void BoxFarbeAendern(Label lblLabel)
        {
            if (lblLabel == null) return;
            Color aktuell = lblLabel.BackColor;

            if (aktuell == Color.LightGray)
            {
                lblLabel.BackColor = Color.Lime;
                lblLabel.ForeColor = Color.Black;
                return;
            }
            if (aktuell == Color.Lime)
            {
                lblLabel.BackColor = Color.Yellow;
                lblLabel.ForeColor = Color.Black;
                return;
            }
            if (aktuell == Color.Yellow)
            {
                lblLabel.BackColor = Color.Red;
                lblLabel.ForeColor = Color.White;
                return;
            }
            if (aktuell == Color.Red)
            {
                lblLabel.BackColor = Color.LightGray;
                lblLabel.ForeColor = Color.Black;
                return;
            }
        }


        private void txtDatumDerErhebung_Leave(object sender, EventArgs e)  //  D a t u m
        {
        }

        /// <summary>
        /// Every key release passes the whole text through DatumText.DatumEingabeKeyUp and writes
        /// the result back into the box.
        /// </summary>
        private void txtDatumDerErhebung_KeyUp(object sender, KeyEventArgs e)
        {
            txtDatumDerErhebung.Text = DatumText.DatumEingabeKeyUp(txtDatumDerErhebung.Text);
        }

        private void lbl31Ka_Click(object sender, EventArgs e)
        {
        }

        private void txtErhebungNr_TextChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Writes one column of the current visit row. It first gets the visit ID, which can prompt
        /// for and create a visit, and stops on 0. For example, ("Kuehe", "12") runs "UPDATE
        /// TgdVisiten SET Kuehe = ? WHERE ID = n" with the int 12 bound.
        /// </summary>
        private void VisiteStammdatenSpeichern(string Feldname, string Wert)
        {
            int VisiteID = VisiteStammdatenOK(false);
            if (VisiteID == 0) return;

            //Daten in Datenbank schreiben:



            //***** Existiert die Datenbank?
            bool Exists = System.IO.File.Exists(Global.TierarztDBName);
            if (!Exists) return;

            string DbConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.TierarztDBName;
            using (var conChange = new OleDbConnection(DbConnectionString))
            {
                conChange.Open();
                try
                {
                    OleDbCommand selectChange = new OleDbCommand();

                    string aktuell = "";
                    // These three columns are bound as text. Datum is written into the SQL as a
                    // ready-made literal, and every other column is parsed as an int.
                    bool TextFeld = Feldname == "Abgangsursachen" || Feldname == "Anmerkungen" || Feldname == "PDFDateiname";
                    bool DatumFeld = Feldname == "Datum";
                    if (DatumFeld)
                    {
                        // Wert must already be a SQL date literal here;
                        // txtDatumDerErhebung_Leave_1 builds it with SQLDatumString.SQLDatum.
                        aktuell = "UPDATE TgdVisiten SET Datum = " + Wert + " WHERE ID = " + VisiteID.ToString();
                    }
                    else
                    {
                        // The column name is concatenated into the SQL because an OLE DB "?"
                        // parameter can stand only for a value, not for a column name.
                        aktuell = "UPDATE TgdVisiten SET " + Feldname + " = ? WHERE ID = " + VisiteID.ToString();
                    }
                    selectChange = new OleDbCommand(aktuell, conChange);
                    if (TextFeld)
                    {
                        // A null value is stored as an empty string.
                        selectChange.Parameters.AddWithValue("@Wert", Wert ?? "");
                    }
                    else if (!DatumFeld)
                    {
                        // Non-numeric input such as "12a" makes int.Parse throw inside the try.
                        // The catch logs and reports it, and nothing is written.
                        selectChange.Parameters.AddWithValue("@Wert", int.Parse(Wert));
                    }

                    selectChange.ExecuteNonQuery();
                    // Runs only after the update succeeded, on the same open connection.
                    AufServerKopiertKennzeichnen(conChange);



                }
                catch
                {
                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Die Änderung konnte nicht gespeichert werden!", 0);
                    MessageBox.Show("Die Änderung konnte nicht gespeichert werden!", "Fehler");
                }
                conChange.Close();
            }
        }
        private void txtErhebungJahr_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each text change saves the count at once. An empty box is stored as 0, so clearing the
        /// field writes 0 rather than leaving the old value.
        /// </summary>
        private void txtKaelber_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang) return;
            string Wert;
            if (txtKaelber.Text == "")
            {
                Wert = "0";
            }
            else
            {
                Wert = txtKaelber.Text;
            }
            VisiteStammdatenSpeichern("Kaelber", Wert);
        }

        private void tabPage0_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same pattern as the calves box, for column Kalbinnen.
        /// </summary>
        private void txtKalbinnen_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang) return;
            string Wert;
            if (txtKalbinnen.Text == "")
            {
                Wert = "0";
            }
            else
            {
                Wert = txtKalbinnen.Text;
            }
            VisiteStammdatenSpeichern("Kalbinnen", Wert);
        }

        private void txtKuehe_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang) return;
            string Wert;
            if (txtKuehe.Text == "")
            {
                Wert = "0";
            }
            else
            {
                Wert = txtKuehe.Text;
            }
            VisiteStammdatenSpeichern("Kuehe", Wert);
        }

        private void txtMutterkuehe_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang) return;
            string Wert;
            if (txtMutterkuehe.Text == "")
            {
                Wert = "0";
            }
            else
            {
                Wert = txtMutterkuehe.Text;
            }
            VisiteStammdatenSpeichern("Mutterkuehe", Wert);
        }

        private void txtMasttiere_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang) return;
            string Wert;
            if (txtMasttiere.Text == "")
            {
                Wert = "0";
            }
            else
            {
                Wert = txtMasttiere.Text;
            }
            VisiteStammdatenSpeichern("Masttiere", Wert);
        }


        /// <summary>
        /// Normalises the typed date and stops if DatumText.DatumOK rejects it. Otherwise it
        /// converts the text to a DateTime and then to a SQL date literal, which is written into
        /// the Datum column.
        /// </summary>
        private void txtDatumDerErhebung_Leave_1(object sender, EventArgs e)
        {
            txtDatumDerErhebung.Text = DatumText.TextInDatumText(txtDatumDerErhebung.Text, true);
            bool erfolgreich = DatumText.DatumOK(txtDatumDerErhebung.Text);
            if (!erfolgreich) return;

            DateTime DatumDerErhebung = DatumWert.TagMonatJahrInDateTime(txtDatumDerErhebung.Text);
            string Wert = SQLDatumString.SQLDatum(DatumDerErhebung);
            VisiteStammdatenSpeichern("Datum", Wert);         
        }
        /// <summary>
        /// Compares the visit found for the current inputs (lookup only) with the loaded
        /// TgdVisitenID. If they differ, it asks whether to create a new visit. No just refreshes
        /// the form. Yes reads the previous visit's counts, creates or finds the new visit, reloads
        /// the form, copies the counts in and ends the application.
        /// </summary>
        private void NachNeuerVisiteFragen()
        {

            int aktuelleVisiteID = TgdVisitenID;
            int idieVisite = VisiteStammdatenOK(true);
            // Equal IDs, including both being 0 when no visit exists and none is loaded, end the
            // method without a prompt.
            if (idieVisite == aktuelleVisiteID) return;


            DialogResult dialog = MessageBox.Show("Mit diesen Daten eine neue Visite anlegen?", "Anlegen?", MessageBoxButtons.YesNo);
            if (dialog == DialogResult.No)
            {
                BetriebsdatenZeigen(0);
                return;
            }
            else
            {
                // The previous visit is read before the new one is created, using the same year
                // and a visit number one lower.
                VisitenDaten meineVisite = VorigeVisteSuchen();
                // Eingabewerte übernehmen        

                int VisiteID = meineVisite.ID;
                // Called with NichtsAnlegen false, so VisiteStammdatenOK shows its own
                // confirmation dialog before inserting; the user confirms twice.
                int VisiteID2 =  VisiteStammdatenOK();


                ForumulardatenLaden();      // Bewertungsfarben alles neu
                BetriebsdatenZeigen(0);      // Register aktualisieren


                // Setting Text fires the TextChanged handlers. Unless StartVorgang is set, they
                // save each copied count to the visit through VisiteStammdatenSpeichern.
                txtKaelber.Text = meineVisite.Kaelber.ToString();
                txtKalbinnen.Text = meineVisite.Kalbinnen.ToString();
                txtKuehe.Text = meineVisite.Kuehe.ToString();
                txtMutterkuehe.Text = meineVisite.Mutterkuehe.ToString();
                txtMasttiere.Text = meineVisite.Masttiere.ToString();

                MeldungAusgeben(Color.Yellow, "Tierzahlen wurden übernommen");



                MeldungAusgeben(Color.Yellow, "Bitte dieses Fenster neu starten!");
                // After the messages the application exits, so the form has to be opened again to
                // work on the new visit.
                AnwendungBeenden();
            }

        }

        /// <summary>
        /// Stops the three timers, writes a shutdown entry through a new AldaDor.Protokolle
        /// instance, then calls Application.Exit while a message loop is running and
        /// Environment.Exit(1) otherwise.
        /// </summary>
        public void AnwendungBeenden()
        {
            timer1.Enabled = false;
            tmrUnwichtigesAusblenden.Enabled = false;
            tmrWartenAufUnterschrift.Enabled = false;
            string Programmname = Application.ExecutablePath;



            AldaDor.Protokolle oWoProtokoll = new AldaDor.Protokolle();
            bool protokolliert = oWoProtokoll.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Anwendung wird beendet: " + Programmname, 0, 10);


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
        }
        /// <summary>
        /// Reads ID, date and the five counts of the visit with the same LFBIS and year and the
        /// next-lower visit number. On early exits or when no row matches, it returns a
        /// VisitenDaten with ID 0, zero counts and a fixed default date.
        /// </summary>
        private VisitenDaten VorigeVisteSuchen()
        {
            int ID = 0;
            DateTime Datum = new DateTime(1962, 11, 15);
            int Kaelber = 0;
            int Kalbinnen = 0;
            int Kuehe = 0;
            int Mutterkuehe = 0;
            int Masttiere = 0;
            VisitenDaten meineVisite = new VisitenDaten();

            if (lblLFBIS.Text == "") return meineVisite;
            LFBIS = int.Parse(lblLFBIS.Text);

            if (txtErhebungJahr.Text == "")
            {
                // An empty year is written back into the box as "0". The query then looks for year
                // 0, which VisiteStammdatenOK never inserts because it requires 2022 or later.
                txtErhebungJahr.Text = "0";
            }
            ErhebungJahr = int.Parse(txtErhebungJahr.Text);

            if (txtErhebungNr.Text == "")
            {                
                return meineVisite;
            }
            int Wievielte = int.Parse(txtErhebungNr.Text);
            // Visit number 3 looks up row 2. Visit number 1 looks up 0, which VisiteStammdatenOK
            // never inserts because it accepts only 1 to 4.
            Wievielte--;


            // Existiert die Datenbank?
            bool Exists = System.IO.File.Exists(Global.TierarztDBName);
            if (!Exists) return meineVisite;

            // Datenbankverbindung öffnen
            string SQLDbConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.TierarztDBName;
            string sqlquery = "SELECT ID, Datum, Kaelber, Kalbinnen, Kuehe, Mutterkuehe, Masttiere FROM TgdVisiten WHERE LFBIS = " + LFBIS.ToString() + " AND Tierart = 'Rind' AND Jahr = " + ErhebungJahr.ToString() + " AND Wievielte = " + Wievielte.ToString();
            using (var conLoad = new OleDbConnection(SQLDbConnectionString))
            {
                conLoad.Open();
                using (var command = new OleDbCommand(sqlquery, conLoad))
                using (OleDbDataReader reader = command.ExecuteReader())
                {
                    // GetInt32 and GetDateTime throw on DBNull, so all five counts and the date
                    // must be filled in the matched row. If several rows match, the last one wins.
                    while (reader.Read())
                    {
                        ID = reader.GetInt32(0);
                        Datum = reader.GetDateTime(1);
                        Kaelber = reader.GetInt32(2);
                        Kalbinnen = reader.GetInt32(3);
                        Kuehe = reader.GetInt32(4);
                        Mutterkuehe = reader.GetInt32(5);
                        Masttiere = reader.GetInt32(6);
                    }
                }
            }
            // Wievielte holds the decremented, previous visit number, not the number in the text
            // box.
            meineVisite.Wievielte = Wievielte;
            meineVisite.LFBIS = LFBIS;
            meineVisite.Datum = Datum;
            meineVisite.ID = ID;
            meineVisite.Kaelber = Kaelber;
            meineVisite.Kalbinnen = Kalbinnen;
            meineVisite.Kuehe = Kuehe;
            meineVisite.Mutterkuehe = Mutterkuehe;
            meineVisite.Masttiere = Masttiere;
            return meineVisite;
        }

        /// <summary>
        /// Leaving the visit-number or year box checks whether the entered data point to a
        /// different visit; leaving the date box does not.
        /// </summary>
        private void txtErhebungNr_Leave(object sender, EventArgs e)
        {
            NachNeuerVisiteFragen();
        }

        private void txtErhebungJahr_Leave(object sender, EventArgs e)
        {
            NachNeuerVisiteFragen();
        }

        private void txtDatumDerErhebung_KeyUp_1(object sender, KeyEventArgs e)
        {
            txtDatumDerErhebung.Text = DatumText.DatumEingabeKeyUp(txtDatumDerErhebung.Text);
        }

        /// <summary>
        /// The remaining double-click handlers follow the same pattern: the key is the row number
        /// followed by the same suffix as the label name, such as "31Klb" or "310Kü".
        /// </summary>
        private void lbl31Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl31Klb, "31Klb");
        }

        private void lbl31Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl31Kü, "31Kü");
        }

        private void lbl31Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl31Ma, "31Ma");
        }

        private void lbl32Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl32Ka, "32Ka");
        }

        private void lbl32Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl32Klb, "32Klb");
        }

        private void lbl32Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl32Kü, "32Kü");
        }

        private void lbl32Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl32Ma, "32Ma");
        }

        private void lbl33Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl33Ka, "33Ka");
        }

        private void lbl33Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl33Klb, "33Klb");
        }

        private void lbl33Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl33Kü, "33Kü");
        }

        private void lbl33Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl33Ma, "33Ma");
        }

        private void lbl34Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl34Ka, "34Ka");
        }

        private void lbl34Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl34Klb, "34Klb");
        }

        private void lbl34Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl34Kü, "34Kü");
        }

        private void lbl34Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl34Ma, "34Ma");
        }

        private void lbl35Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl35Ka, "35Ka");
        }

        private void lbl35Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl35Klb, "35Klb");
        }

        private void lbl35Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl35Kü, "35Kü");
        }

        private void lbl35Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl35Ma, "35Ma");
        }

        private void lbl36Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl36Ka, "36Ka");
        }

        private void lbl36Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl36Klb, "36Klb");
        }

        private void lbl36Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl36Kü, "36Kü");
        }

        private void lbl36Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl36Ma, "36Ma");
        }

        private void lbl37Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl37Ka, "37Ka");
        }

        private void lbl37Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl37Klb, "37Klb");
        }

        private void lbl37Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl37Kü, "37Kü");
        }

        private void lbl37Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl37Ma, "37Ma");
        }

        private void lbl38Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl38Ka, "38Ka");
        }

        private void lbl38Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl38Klb, "38Klb");
        }

        private void lbl38Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl38Kü, "38Kü");
        }

        private void lbl38Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl38Ma, "38Ma");
        }

        private void lbl39Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl39Ka, "39Ka");
        }

        private void lbl39Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl39Klb, "39Klb");
        }

        private void lbl39Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl39Kü, "39Kü");
        }

        private void lbl39Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl39Ma, "39Ma");
        }

        private void lbl310Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl310Ka, "310Ka");
        }

        private void lbl310Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl310Klb, "310Klb");
        }

        private void lbl310Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl310Kü, "310Kü");
        }
    }
}
