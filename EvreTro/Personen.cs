/*
 * Reads and writes person records and notes in an Access database through the Jet OLE DB provider.
 * LetztenListeEintragen marks a person as recently used by upserting a timestamp into LetztenListe
 * and refreshing LetzteÄnderung in Namensliste. BemerkungEintragen calls it after updating an
 * existing note, but not after inserting a new one. EMailZurPersonSpeichern stores a changed
 * address in Namensliste and hands an XML-shaped text describing the change to a protocol object.
 * NameHolen returns a PersonTyp filled from a matching Namensliste row, found either by ID or by a
 * business number padded to seven digits. Connections are either passed in by the caller or opened
 * per call from a file name.
 */
using System;
using System.Text;
using System.Data.OleDb;
using System.Windows.Forms;


namespace EvreTro
{
    class Personen
    {
        /// <summary>
        /// Shared helper that turns DateTime values into SQL text and reads integer fields.
        /// BemerkungEintragen declares a local of the same name that hides this field.
        /// </summary>
        private TorreMex.Datenbanken LeseLong = new TorreMex.Datenbanken();

        /// <summary>
        /// Die ID des zuletzte verwendeten Namens in einer Tabelle abspeichern
        /// </summary>
        /// <param name="DB">Geöffnetes DB-Objekt inklusive laufender Transaktion</param>
        /// <param name="lngPersonenID"></param>
        public void LetztenListeEintragen(OleDbConnection DB, int lngPersonenID)
        {
            string strSQLAktuell;
            try
            {
                // A lookup by NamenID decides between UPDATE and INSERT, so this path does not add
                // a second row for an ID that already has one.
                strSQLAktuell = "SELECT [NamenID], [Zeitpunkt] FROM LetztenListe WHERE NamenID = " + lngPersonenID.ToString();
                using (OleDbCommand loeschenBefehl = new OleDbCommand(strSQLAktuell, DB))
                {
                    using (OleDbDataReader MyReader1 = loeschenBefehl.ExecuteReader())
                    {
                        // HasRows alone picks the branch. The reader is still open on the same
                        // connection while the write command runs.
                        if (MyReader1.HasRows)
                        {
                            MyReader1.Read();
                            DateTime datZeitpunkt = DateTime.Now;
                            // The timestamp is spliced into the SQL text through SQLDatumUhrzeit
                            // rather than passed as a parameter.
                            strSQLAktuell = "UPDATE LetztenListe SET Zeitpunkt = " + LeseLong.SQLDatumUhrzeit(datZeitpunkt) + " WHERE NamenID = " + lngPersonenID.ToString();
                            using (OleDbCommand loeschenBefehlloeschenBefehl = new OleDbCommand(strSQLAktuell, DB))
                            {
                                loeschenBefehlloeschenBefehl.ExecuteNonQuery();
                            }
                        }
                        else
                        {
                            DateTime datZeitpunkt = DateTime.Now;
                            strSQLAktuell = "INSERT INTO LetztenListe (NamenID, Zeitpunkt) VALUES (" + lngPersonenID.ToString() + ", " + LeseLong.SQLDatumUhrzeit(datZeitpunkt) + ")";
                            using (OleDbCommand loeschenBefehlloeschenBefehl = new OleDbCommand(strSQLAktuell, DB))
                            {
                                loeschenBefehlloeschenBefehl.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Errors go to the caller unchanged. The caller BemerkungEintragen catches them
                // and returns 0.
                throw;
            }

            // Second step. It only refreshes LetzteÄnderung when a Namensliste row with this ID
            // exists; an unknown ID leaves everything unchanged without an error.
            strSQLAktuell = "SELECT LetzteÄnderung FROM Namensliste WHERE [ID] = " + lngPersonenID.ToString();
            try
            {
                using (OleDbCommand MyCommand = new OleDbCommand(strSQLAktuell, DB))
                {
                    using (OleDbDataReader MyDR1 = MyCommand.ExecuteReader())
                    {
                        if (MyDR1.HasRows)
                        {
                            MyDR1.Read();
                            DateTime datZeitpunkt = DateTime.Now;
                            strSQLAktuell = "UPDATE Namensliste SET LetzteÄnderung = " + LeseLong.SQLDatumUhrzeit(datZeitpunkt) + " WHERE ID = " + lngPersonenID.ToString();
                            using (OleDbCommand loeschenBefehlloeschenBefehl = new OleDbCommand(strSQLAktuell, DB))
                            {
                                loeschenBefehlloeschenBefehl.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region BemerkungEintragen

        /// <summary>
        /// hier wird der Kommentar eingetragen.
        /// </summary>
        /// <param name="lngFremdID"></param> welcher Datensatz
        /// <param name="strNotiz"></param> Inhalt
        /// <param name="intTyp"></param> Forderung - Zahlung
        /// <param name="strKurzbezeichnung"></param>
        /// <param name="intPrivat"></param> darf andere nicht sehen
        /// <param name="strKennung"></param> wer
        /// <param name="lngBemerkungID"></param> "0" neue Bemerkung - ">0" ;auszutauschende ID
        /// <returns></returns>
        public int BemerkungEintragen(int lngPersonenID, DateTime datZeitpunkt, int lngFremdID, string strNotiz, Int16 intTyp, string strKurzbezeichnung,
                    Int16 intPrivat, string strKennung, int lngBemerkungID, int lngTicketNummer, int lngTaetigkeit,
                    DateTime datZeitpunktEnde, bool bolPersonNichtAktualisieren, bool bolBeiAenderungNichtFragen, string KontaktDBName, bool bolAufDieRechnung)
        {
            // Local instance that hides the class field; both are used here only for SQL date
            // literals.
            TorreMex.Datenbanken LeseLong = new TorreMex.Datenbanken();

            string strSQLAktuell = "";

            // Any Zeitpunkt before this cutoff is rejected with 0 before anything is written. For
            // example, default(DateTime), year 1, returns 0.
            DateTime datStart = new DateTime(1962, 11, 15);
            if (datZeitpunkt < datStart) { return 0; }

            // A null strKurzbezeichnung throws here, outside any try, so the caller gets the
            // exception instead of 0.
            strKurzbezeichnung = strKurzbezeichnung.Trim();

            // One timestamp serves as LetzteÄnderung for both the update and the insert.
            DateTime datLetzterAenderung = DateTime.Now;
            // A positive ID rewrites that note; 0 or a negative ID falls through to the insert.
            // The update sets text, person, ticket, activity and billing flag, and resets
            // AufServerKopiert. Privat, Typ, creator and the start and end times keep their stored
            // values.
            if (lngBemerkungID > 0)
            {
                // The two '?' are positional OLE DB placeholders, so the AddWithValue order below
                // (Kurzbezeichnung, then Notizen) must match. The names given to AddWithValue do
                // not bind anything. bolAufDieRechnung is written as the text "True" or "False".
                strSQLAktuell = "UPDATE Bemerkungen SET " +
                                "Kurzbezeichnung = ?, " +
                                "Notizen = ?, " +
                                "LetzteÄnderung = " + LeseLong.SQLDatumUhrzeit(datLetzterAenderung) + ", " +
                                "PersonenID = " + lngPersonenID.ToString() + ", " +
                                "TicketNummer = " + lngTicketNummer.ToString() + ", " +
                                "Taetigkeit = " + lngTaetigkeit.ToString() + ", " +
                                "AufServerKopiert = false, " +
                                "AufDieRechnung = " + bolAufDieRechnung.ToString() + " " +
                                "WHERE ID = " + lngBemerkungID.ToString();
                try
                {
                    // Opens its own connection to the file named by KontaktDBName, independent of
                    // any connection the caller holds.
                    string strV = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + KontaktDBName;
                    using (OleDbConnection VorData = new OleDbConnection(strV))
                    {
                        VorData.Open();
                        OleDbCommand MyCommand = new OleDbCommand();

                        MyCommand = new OleDbCommand(strSQLAktuell, VorData);
                        MyCommand.Parameters.AddWithValue("@Kurzbezeichnung", strKurzbezeichnung);
                        MyCommand.Parameters.AddWithValue("@Notizen", strNotiz ?? "");
                        MyCommand.ExecuteNonQuery();

                        // Marks the person as recently used on the same connection, after the note
                        // update has already been executed. A failure here is caught below and
                        // returns 0 even though the note change was already executed.
                        this.LetztenListeEintragen(VorData, lngPersonenID);
                        VorData.Close();
                        return lngBemerkungID;
                    }
                }
                catch
                {
                    // Any failure while opening, updating or marking the person yields 0.
                    return 0;
                }
            }

            // Three placeholders, in column order Kurzbezeichnung, Notizen and ErstelltVon, are
            // filled in that same order below. Privat, Typ and Taetigkeit go in as numeric
            // literals.
            strSQLAktuell = "INSERT INTO Bemerkungen(" +
                            "Kurzbezeichnung, Notizen, [LetzteÄnderung], Privat, ErstelltVon, PersonenID, Zeitpunkt, Typ, Taetigkeit, ZeitpunktEnde, AufDieRechnung)" +
                            "VALUES(" +
                            "?, ?, " +
                            LeseLong.SQLDatumUhrzeit(datLetzterAenderung) + ", " +
                            intPrivat.ToString() + ", ?, " +
                            lngPersonenID.ToString() + ", " +
                            LeseLong.SQLDatumUhrzeit(datZeitpunkt) + ", " +
                            intTyp.ToString() + ", " +
                            lngTaetigkeit.ToString() + ", " +
                            LeseLong.SQLDatumUhrzeit(datZeitpunktEnde) + ", " +
                            bolAufDieRechnung.ToString() + ")";
            try
            {
                string strV = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + KontaktDBName;
                using (OleDbConnection VorData = new OleDbConnection(strV))
                {
                    VorData.Open();
                    OleDbCommand MyCommand = new OleDbCommand();

                    MyCommand = new OleDbCommand(strSQLAktuell, VorData);
                    MyCommand.Parameters.AddWithValue("@Kurzbezeichnung", strKurzbezeichnung);
                    MyCommand.Parameters.AddWithValue("@Notizen", strNotiz ?? "");
                    MyCommand.Parameters.AddWithValue("@ErstelltVon", strKennung ?? "");
                    MyCommand.ExecuteNonQuery();
                    VorData.Close();
                    // Returns -1 rather than the new row's ID. Callers therefore see a positive ID
                    // for an update, -1 for an insert, and 0 for a rejected or failed call.
                    return -1;
                }
            }
            catch
            {
                return 0;
            }
        }
        #endregion

        #region E-Mail-Adresse Persönliche-Daten-Formular

        /// <summary>
        /// Stores a changed e-mail address and writes an audit entry with the old and new value. It
        /// returns false when the update or audit log fails; a failed read still lets the update run.
        /// </summary>
        public bool EMailZurPersonSpeichern(string Kennung, string Programmbezeichnung, DateTime Versionsdatum, int PersonenID, string Mailadresse)
        {
            AldaDor.Protokolle Protokoll = new AldaDor.Protokolle();
            string AlteMailadresse = "";
            bool Gefunden = false;
            string NamePerson = "";
            string AdressePerson = "";
            bool Gespeichert = true;
            // Uses the fixed file name Kontakt.mdb instead of a database name passed in.
            string strV = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=Kontakt.mdb";
            using (OleDbConnection VorData = new OleDbConnection(strV))
            {
                // Open is outside any try, so a failure to open throws to the caller instead of
                // returning false.
                VorData.Open();
                string strSQLAktuell;
                strSQLAktuell = "SELECT Namen, Adresse, EMail FROM Namensliste WHERE ID = " + PersonenID.ToString();
                using (OleDbCommand MyCommand = new OleDbCommand(strSQLAktuell, VorData))
                {
                    try
                    {
                        using (OleDbDataReader MyDR1 = MyCommand.ExecuteReader())
                        {
                            // The values of the last row read win. Gefunden becomes true when any
                            // row's stored address equals the new one exactly. GetString throws on
                            // a NULL EMail; the empty catch swallows that, leaving the old
                            // address, name and address empty for the log.
                            while (MyDR1.Read())
                            {
                                AlteMailadresse = MyDR1.GetString(2);
                                NamePerson = MyDR1.GetString(0);
                                AdressePerson = MyDR1.GetString(1);
                                if (AlteMailadresse == Mailadresse) { Gefunden = true; }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                // Writes only when the address differs; an unchanged address returns true with
                // nothing written. An ID with no row also lands here: the UPDATE touches nothing,
                // the log is still written, and the result is true.
                if (!Gefunden)
                {
                    try
                    {
                        OleDbCommand MyCommand = new OleDbCommand();
                        strSQLAktuell = "UPDATE Namensliste SET EMail = ? WHERE ID = " + PersonenID.ToString();

                        MyCommand = new OleDbCommand(strSQLAktuell, VorData);
                        MyCommand.Parameters.AddWithValue("@EMail", Mailadresse ?? "");
                        MyCommand.ExecuteNonQuery();
                        // The audit text records program, version time in "dd.MM.yy HH:mm" format,
                        // table, person, field, and old and new value.
                        string strInhalt = "<PersonenStammdaten>" + Environment.NewLine +
                                            "    <Programm>" + Environment.NewLine +
                                            "        <ProgrammBezeichnung>" + Programmbezeichnung + "</ProgrammBezeichnung>" + Environment.NewLine +
                                            "        <VersionsDatum>" + Versionsdatum.ToString("dd.MM.yy HH:mm") + "</VersionsDatum>" + Environment.NewLine +
                                            "    </Programm>" + Environment.NewLine +
                                            "    <Tabelle>Namensliste</Tabelle>" + Environment.NewLine +
                                            "    <Person>" + Environment.NewLine +
                                            "        <ID>" + PersonenID + "</ID>" + Environment.NewLine +
                                            "        <Adresse>" + AdressePerson + "</Adresse>" + Environment.NewLine +
                                            "        <Namen>" + NamePerson + "</Namen>" + Environment.NewLine +
                                            "    </Person>" + Environment.NewLine +
                                            "    <Feld>EMail</Feld>" + Environment.NewLine +
                                            "    <AlterWert>" + AlteMailadresse + "</AlterWert>" + Environment.NewLine +
                                            "    <NeuerWert>" + Mailadresse + "</NeuerWert>" + Environment.NewLine +
                                            "</PersonenStammdaten>";
                        // If this log call throws, the new address is already stored but the
                        // method still returns false.
                        Protokoll.ProtokollEintragSchreiben(Kennung, strInhalt, 0, 10, "");
                    }
                    catch { Gespeichert = false; }
                    // Closes early in this branch; the using block disposes the connection in both
                    // branches.
                    VorData.Close();
                }
            }
            return Gespeichert;
        }


        #endregion

        #region Name holen

        /// <summary>
        /// Returns the integer between the first '[' and the next ']'. For example, "Muster [123]"
        /// gives 123. Null, empty text, or a missing bracket gives 0.
        /// </summary>
        public int PersonenIDausTextHolen(string Zeichenfolge)
        {
            if (Zeichenfolge == null) { return 0; }
            if (Zeichenfolge.Length == 0) { return 0; }
            int Position = Zeichenfolge.IndexOf("[");
            if (Position == -1) { return 0; }
            int PositionEnde = Zeichenfolge.IndexOf("]", Position);
            if (PositionEnde == -1) { return 0; }
            if ((PositionEnde - Position) == 0) { return 0; }
            string Str = Zeichenfolge.Substring(Position + 1, PositionEnde - Position - 1);
            // Empty brackets "[]" leave an empty string here, and Int32.Parse throws
            // FormatException, as it does for any non-numeric content.
            int PersID = Int32.Parse(Str);
            return PersID;
        }

        public EvreTro.PersonTyp NameHolen(OleDbConnection KontaktDB, int PersonenID, string Betriebsnummer = "")
        {
            string strSQLAktuell = "";
            // Trim runs before the null test below, so a null Betriebsnummer throws here.
            string Zeichenfolge = Betriebsnummer.Trim();
            bool MitBetriebsnummer = false;
            bool MitZweiterBetriebsnummer = false;
            // The business number is used only when PersonenID is 0. Any other ID, or an empty
            // number, looks up by ID.
            if (PersonenID == 0 && Betriebsnummer != null && Betriebsnummer.Length > 0)
            {
                // Left-pads the untrimmed input with zeros to seven characters. For example,
                // "4711" becomes "0004711".
                if (Betriebsnummer.Length < 7) { Betriebsnummer = new string('0', 7 - Betriebsnummer.Length) + Betriebsnummer; }
                // Alte Betriebsnummern sollten nicht mehr verwendet werden. Es bringt nichts, wenn mehr als eine Betriebsnummer angegeben wird
                MitBetriebsnummer = true;
                // When padding or trimming changed the text, both forms are searched. For example,
                // "0004711" OR "4711" matches either stored style.
                if (Betriebsnummer != Zeichenfolge)
                {
                    strSQLAktuell = "SELECT ID, Namen, Adresse, EMail FROM Namensliste WHERE Betriebsnummer = ? OR Betriebsnummer = ?";
                    MitZweiterBetriebsnummer = true;
                }
                else
                {
                    strSQLAktuell = "SELECT ID, Namen, Adresse, EMail FROM Namensliste WHERE Betriebsnummer = ?";
                }
            }
            else
            {
                strSQLAktuell = "SELECT ID, Namen, Adresse, EMail FROM Namensliste WHERE ID = " + PersonenID.ToString();
            }
            EvreTro.PersonTyp a1 = new EvreTro.PersonTyp();
            using (var command = new OleDbCommand(strSQLAktuell, KontaktDB))
            {
                // Positional binding: the padded number fills the first '?', the trimmed original
                // the second.
                if (MitBetriebsnummer) { command.Parameters.AddWithValue("@Betriebsnummer", Betriebsnummer); }
                if (MitZweiterBetriebsnummer) { command.Parameters.AddWithValue("@Zeichenfolge", Zeichenfolge); }
                using (var a = command.ExecuteReader())
                {
                    // Fields from the last matching row overwrite earlier ones. With no match, ID
                    // stays 0 and the strings stay null. A NULL Namen or Adresse throws in
                    // GetString; a NULL EMail becomes "".
                    while (a.Read())
                    {
                        a1.ID = LeseLong.FeldLesenInt32(a, 0);
                        a1.Namen = a.GetString(1);
                        a1.Adresse = a.GetString(2);
                        if (a.IsDBNull(3)) { a1.AlleMailAdressen = ""; }
                        else { a1.AlleMailAdressen = a.GetString(3); }
                    }
                    a.Close();
                }
                command.Dispose();
            }
            return a1;
        }

        /// <summary>
        /// Ein Feld einer Person als Text: 1 = Namen, 13 = Adresse, 34 = E-Mail ("" wenn es fehlt)
        /// </summary>
        public string NameHolen(OleDbConnection KontaktDB, int PersonenID, int Feld)
        {
            // Calls the lookup without a business number, so it searches by ID only.
            EvreTro.PersonTyp Person = NameHolen(KontaktDB, PersonenID);
            // Maps the field code to a property. For example, 13 gives Adresse and an unknown code
            // such as 2 gives "".
            string Inhalt = Feld == 1 ? Person.Namen : Feld == 13 ? Person.Adresse : Feld == 34 ? Person.AlleMailAdressen : "";
            // Null fields from an unmatched ID come back as "".
            return Inhalt ?? "";
        }

        /// <summary>
        /// Wie NameHolen(KontaktDB, PersonenID, Feld), die Verbindung zu Kontakt.mdb wird selbst geöffnet
        /// </summary>
        public string NameHolen(int PersonenID, int Feld)
        {
            // The connection is opened per call and disposed when the using block exits, including
            // on return or exception.
            using (OleDbConnection KontaktDB = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=Kontakt.mdb"))
            {
                KontaktDB.Open();
                return NameHolen(KontaktDB, PersonenID, Feld);
            }
        }
        #endregion
    }

    /// <summary>
    /// Plain data holder filled by NameHolen. AlleMailAdressen holds the raw EMail column text, or
    /// "" when that column is NULL.
    /// </summary>
    public class PersonTyp
    {
        public int ID { get; set; }
        public string Namen { get; set; }
        public string Adresse { get; set; }
        public string AlleMailAdressen { get; set; }
    }
}
