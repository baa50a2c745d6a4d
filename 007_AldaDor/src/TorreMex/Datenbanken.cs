using System;
using System.Text;
using System.Data.OleDb;
using System.Data;
using AldaDor;

namespace TorreMex
{
    /// <summary>
    /// Access (Jet) database helpers. Table and field names are concatenated straight into the SQL.
    /// </summary>
    class Datenbanken
    {
        AldaDor.Dateien DateiFinden = new AldaDor.Dateien();
        /// <summary>
        /// Returns false when the field does not exist, and also when the DROP fails.
        /// </summary>
        public bool FeldLoeschen(OleDbConnection DB, string strTabelle, string strFeld)
        {   // Führt den Befehl zum löschen eines Feldes aus

            bool bolOK = FeldExistiert(DB, strTabelle, strFeld);
            if (bolOK == false) { return false; }
            else
            {
                string SQLFeld = "ALTER TABLE " + strTabelle + " DROP COLUMN " + strFeld;
                using (OleDbCommand cmd = new OleDbCommand(SQLFeld, DB))
                {
                    try
                    {
                        cmd.ExecuteNonQuery();
                        bolOK = true;
                    }
                    catch (Exception)
                    {
                        bolOK = false;
                    }
                }
            }
            return bolOK;
        }
        /// <summary>
        /// Note: this returns false when the field already exists. True only means the field was
        /// newly created. Only types 5 (Currency) and 10 (Text with length intLaenge) are handled.
        /// </summary>
        public bool FeldFindenOderAnlegen(OleDbConnection DB, string strTabelle, string strFeld, short intTyp, short intLaenge)
        {   // Sucht ein eventuell schon vorhandenes Feld in der Tabelle der Datenbank, ansonsten wird es angelegt
            // Rückgabe, ob das Feld vorhanden oder angelegt werden konnte

            bool bolOK = FeldExistiert(DB, strTabelle, strFeld);
            if (bolOK == true)
            {   // Das Feld is schon vorhanden, es muss nichts angelegt werden
                return false;
            }
            else
            {   // Feld muss in der Datenbank angelegt werden
                string SQLFeld = "";

                // For any other intTyp, SQLFeld stays empty, ExecuteNonQuery throws, and the
                // result is false.
                switch (intTyp)
                {
                    case 5:  // Currency
                        SQLFeld = "ALTER TABLE " + strTabelle + " ADD COLUMN " + strFeld + " CURRENCY";
                        break;
                    case 10:  // Text
                        SQLFeld = "ALTER TABLE " + strTabelle + " ADD " + strFeld + " VARCHAR(" + intLaenge.ToString() + ")";
                        break;
                }
                using (OleDbCommand cmd = new OleDbCommand(SQLFeld, DB))
                {
                    try
                    {
                        cmd.ExecuteNonQuery();
                        bolOK = true;
                    }
                    catch (Exception)
                    {
                        bolOK = false;
                    }
                }
            }
            return bolOK;
        }
        /// <summary>
        /// A SELECT on a missing column or table raises OleDbException, which is read as "does not
        /// exist". Other exception types are not caught.
        /// </summary>
        public bool FeldExistiert(OleDbConnection DB, string strTabelleName, string strFeldName)
        {   // Prüft, ob ein Feld in eine Tabelle in der Datenbank schon existiert
            string SQL = "SELECT " + strFeldName + " FROM " + strTabelleName;

            try
            {   // Dummy-Zugriffe auf die Datenbank
                OleDbCommand CommandDB = new OleDbCommand(SQL, DB);
                CommandDB.ExecuteReader().Close();
                return true;
            }
            catch (System.Data.OleDb.OleDbException)
            {
                return false;
            }
        }
        /// <summary>
        /// Deletes by the column ID only. Any error gives false.
        /// </summary>
        public bool DatensatzLoeschen(OleDbConnection DB, string strTabelle, int lngID)
        {   // Löschen des Datensatzes mit lngID in der Tabelle strTabelle

            bool bolTest = false;
            try
            {
                OleDbCommand CommandDB = new OleDbCommand();

                string SQL = "DELETE FROM " + strTabelle + " WHERE ID = " + lngID.ToString();
                CommandDB = new OleDbCommand(SQL, DB);
                CommandDB.ExecuteNonQuery();
                bolTest = true;
            }
            catch
            {
                bolTest = false;
            }
            return bolTest;
        }
        /// <summary>
        /// Opens the caller's connection, which stays open. True shows that the file exists and
        /// that Open succeeded.
        /// </summary>
        public bool DatenbankOeffnen(OleDbConnection DB, string Dateiname)
        {   // Öffnet die Datenbank, deren Name mit der Variablen übergeben wird
            // Im Fehlerfall wird False zurückgegeben
            bool RC = false;
            AldaDor.DateiTyp MDB = DateiFinden.DateiExistiert(Dateiname);
            if (MDB.Existiert == false)
            {   // Fehler: Datenbank konnte nicht gefunden werden.
                return false;
            }
            else
            {
                string strDBName = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Dateiname;
                DB.ConnectionString = strDBName;
                {
                    DB.Open();
                    RC = true;
                }
                return RC;
            }
        }
        /// <summary>
        /// Matches on the column strIDFeldName, ID by default. An ID of 0 is refused
        /// and returns false.
        /// </summary>
        public bool FeldInhaltSpeichernLong(string strDatenbankName, string strTabelle, string strFeldname, int lngID, long NeuerWert, string strIDFeldName = "ID")
        {   // Speichert den Wert (ein Long) NeuWert in das gewünschte Feld und den gewünschten Datensatz; wird die ID übergeben
            // kann als Feldname auch z.B. ArtikelID angegeben werden, dann wird nach diesem Feld gesucht
            // Wird gar keine ID an die Funktion übergeben, verweigert sie sich; dann bitte FeldInhaltSpeichernString benutzen
            bool RC = false;
            if (lngID == 0) { return RC; } // Dann bitte FeldInhaltSpeichernString benutzen
            string strDBName = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strDatenbankName;
            try
            {
                using (OleDbConnection conDB = new OleDbConnection(strDBName))
                {
                    conDB.Open();
                    // SQL-Statement, um den gewünschten Datenbankwert zu ändern, Zeile unten
                    string SQL = "UPDATE " + strTabelle + " SET [" + strFeldname + "] = " 
                        + NeuerWert.ToString() + " WHERE " + strIDFeldName + " = " + lngID.ToString();
                    OleDbCommand CommandDB = new OleDbCommand();
                    CommandDB = new OleDbCommand(SQL, conDB);
                    CommandDB.ExecuteNonQuery();
                    conDB.Close();
                }
                RC = true;
            }
            catch { RC = false; }
            return RC;
        }
        /// <summary>
        /// The new value is passed as a positional parameter, and null is stored as an empty
        /// string. The WHERE clause uses strIDFeldName.
        /// </summary>
        public bool FeldInhaltSpeichernString(string strDatenbankName, string strTabelle, string strFeldname, int lngID, string NeuerWert, string strIDFeldName = "ID")
        {   // Speichert den Wert (einen String) NeuWert in das gewünschte Feld und den gewünschten Datensatz; wird die ID übergeben
            // dann werden die Daten in den Datensatz mit dieser ID gespeichert und zurückgeliefert
            bool RC = false;
            string strDBName = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strDatenbankName;
            try
            {
                using (OleDbConnection conDB = new OleDbConnection(strDBName))
                {
                    conDB.Open();
                    string SQL = "UPDATE " + strTabelle + " SET [" + strFeldname + "] = ? WHERE " + strIDFeldName + " = "
                        + lngID.ToString();
                    OleDbCommand CommandDB = new OleDbCommand();
                    CommandDB = new OleDbCommand(SQL, conDB);
                    CommandDB.Parameters.AddWithValue("@Wert", NeuerWert ?? "");
                    CommandDB.ExecuteNonQuery();
                    conDB.Close();
                }
                RC = true;
            }
            catch { RC = false; }
            return RC;
        }
        /// <summary>
        /// Uses the caller's open connection and leaves it open.
        /// </summary>
        public bool FeldInhaltSpeichernOffenLong(OleDbConnection DB, string strTabelle, string strFeldname, int lngID, int NeuerWert, string strIDFeldName = "ID")
        {   // Speichert den Wert (einen Long) NeuWert in das gewünschte Feld und den gewünschten Datensatz; wird die ID übergeben
            // Diese Routine verwendet eine schon geöffnete Datenbank und braucht keine eigene mehr
            bool RC = false;
            try
            {
                OleDbCommand CommandDB = new OleDbCommand();
                DateTime DatumZeit = DateTime.Now;
                string SQL = "UPDATE " + strTabelle + " SET " + strFeldname + " = " + NeuerWert.ToString() + " WHERE " + strIDFeldName + " = "
                    + lngID.ToString();
                CommandDB = new OleDbCommand(SQL, DB);
                CommandDB.ExecuteNonQuery();
                RC = true;
            }
            catch
            {
                RC = false;
            }
            return RC;
        }
        /// <summary>
        /// Returns the literals true or false for use in Jet SQL.
        /// </summary>
        public string SQLBoolean(bool WahrOderFalsch)
        {
            string strDatum = "";
            if (WahrOderFalsch == true) { strDatum = "true"; }
            if (WahrOderFalsch == false) { strDatum = "false"; }
            return strDatum;
        }
        /// <summary>
        /// The format keeps at most two decimals. The comma is replaced so that German-culture
        /// output works in SQL. Example: 1234.5 gives "1234,5", then "1234.5".
        /// </summary>
        public string SQLDouble(double Menge)
        {   // Wandelt einen Double so in einen String um, dass ihn SQL verwenden kann
            string strBetrag = Menge.ToString("####0.##");
            string strBetrag2 = strBetrag.Replace(",", ".");
            int iLaenge = strBetrag2.Length;
            string Test = strBetrag2.Substring(iLaenge - 1, 1);
            if (Test == ".") { strBetrag2 = strBetrag2.Substring(iLaenge - 1); }
            return strBetrag2;
        }
        /// <summary>
        /// Same conversion as SQLDouble, for decimal. Example: 12 gives "12", and 3.456 is shown
        /// with two decimals.
        /// </summary>
        public string SQLBetrag(decimal Betrag)
        {   // Wandelt einen Betrag so in einen String um, dass ihn SQL verwenden kann
            string strBetrag = Betrag.ToString("####0.##");
            string strBetrag2 = strBetrag.Replace(",", ".");
            int iLaenge = strBetrag2.Length;
            string Test = strBetrag2.Substring(iLaenge - 1, 1);
            if (Test == ".") { strBetrag2 = strBetrag2.Substring(iLaenge - 1); }
            return strBetrag2;
        }
        /// <summary>
        /// Jet date literal in US order. Example: 20.12.2024 14:05:09 gives #12/20/2024 14:05:09#.
        /// </summary>
        public string SQLDatumUhrzeit(DateTime Datum)
        {   // Wandelt ein Datum in der Form MM/DD/YYYY hh:mm:ss so um, dass es SQL verwerten kann
            string strDatum = "#" + Datum.ToString("MM") + "/" + Datum.ToString("dd") + "/" + Datum.ToString("yyyy") + " "
                + Datum.ToString("HH") + ":" + Datum.ToString("mm") + ":" + Datum.ToString("ss") + "#";
            return strDatum;
        }
        /// <summary>
        /// Example: 20.12.2024 gives #12/20/2024#. The time of day is dropped.
        /// </summary>
        public string SQLDatum(DateTime Datum)
        {   // Wandelt ein Datum in der Form MM/DD/YYYY so um, dass es SQL verwerten kann
            string strDatum = "#" + Datum.ToString("MM") + "/" + Datum.ToString("dd") + "/" + Datum.ToString("yyyy") + "#";
            return strDatum;
        }
        /// <summary>
        /// NULL reads as 0.
        /// </summary>
        public decimal FeldLesenDecimal(OleDbDataReader reader, short Spalte)
        {   // Liest ein Decimalfeld, auch wenn unzulässige Werte drinstehen
            decimal Wert;
            if (reader.IsDBNull(Spalte) == true) { Wert = 0; }
            else { Wert = reader.GetDecimal(Spalte); }
            return Wert;
        }
        public double FeldLesenDouble(OleDbDataReader reader, short Spalte)
        {   // Liest ein Doublefeld, auch wenn unzulässige Werte drinstehen
            double Wert;
            if (reader.IsDBNull(Spalte) == true) { Wert = 0; }
            else { Wert = reader.GetDouble(Spalte); }
            return Wert;
        }
        public decimal FeldLesenWaehrung(OleDbDataReader reader, short Spalte)
        {   // Liest ein Currencyfeld, auch wenn unzulässige Werte drinstehen
            decimal Wert;
            if (reader.IsDBNull(Spalte) == true) { Wert = 0; }
            else { Wert = reader.GetDecimal(Spalte); }
            return Wert;
        }
        public int FeldLesenInt32(OleDbDataReader reader, short Spalte)
        {   // Liest ein Int32-Feld, auch wenn unzulässige Werte drinstehen
            int Wert;
            if (reader.IsDBNull(Spalte) == true) { Wert = 0; }
            else { Wert = reader.GetInt32(Spalte); }
            return Wert;
        }
        /// <summary>
        /// NULL reads as 0. If the column is not Int16, it is read as Int32 and cast, which can
        /// overflow for large values.
        /// </summary>
        public short FeldLesenInt16(OleDbDataReader reader, short Spalte)
        {   // Liest ein Int16-Feld, auch wenn unzulässige Werte drinstehen
            short Wert;
            if (reader.IsDBNull(Spalte) == true) { Wert = 0; }
            else
            {
                try
                {
                    Wert = reader.GetInt16(Spalte);
                }
                catch
                {   // Feld wurde mal in Int32 geändert
                    Wert = (short)reader.GetInt32(Spalte);
                }
            }
            return Wert;
        }
        /// <summary>
        /// NULL reads as DateTime.MinValue.
        /// </summary>
        public DateTime FeldLesenDateTime(OleDbDataReader reader, int Spalte)
        {   // Liest ein DateTime-Feld, auch wenn unzulässige Werte drinstehen
            DateTime Wert;
            if (reader.IsDBNull(Spalte) == true) { Wert = DateTime.MinValue; }
            else { Wert = reader.GetDateTime(Spalte); }
            return Wert;
        }
        /// <summary>
        /// NULL returns Fehlertext, which is empty by default.
        /// </summary>
        public string FeldLesenString(OleDbDataReader reader, int Spalte, string Fehlertext = "")
        {   // Liest ein String-Feld, auch wenn unzulässige Werte drinstehen
            string Wert;
            if (reader.IsDBNull(Spalte) == true) { Wert = Fehlertext; }
            else { Wert = reader.GetString(Spalte); }
            return Wert;
        }
        /// <summary>
        /// NULL reads as false.
        /// </summary>
        public bool FeldLesenBoolean(OleDbDataReader reader, short Spalte)
        {   // Liest ein Booleanfeld, auch wenn unzulässige Werte drinstehen
            bool Wert;
            if (reader.IsDBNull(Spalte) == true) { Wert = false; }
            else { Wert = reader.GetBoolean(Spalte); }
            return Wert;
        }
    }
}
