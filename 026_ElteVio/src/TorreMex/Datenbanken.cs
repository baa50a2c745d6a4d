/*
 * Collects OleDb helpers for Jet databases: opening a connection from a file name, checking for
 * and adding columns, deleting rows, updating one field by ID, formatting values as SQL literals,
 * and reading typed columns with NULL mapped to a default. Most methods work on a connection the
 * caller has opened, while FeldInhaltSpeichernLong and FeldInhaltSpeichernString open and close
 * their own from a file name. FeldFindenOderAnlegen relies on FeldExistiert, and the Dateien field
 * is used by DatenbankOeffnen to check the file first.
 */
using System.Data.OleDb;
using AldaDor;
using System;

namespace TorreMex
{
    internal class Datenbanken
    {
        private Dateien DateiFinden = new Dateien();

        /// <summary>
        /// Only type code 10 is handled, adding a VARCHAR column of intLaenge characters; any other
        /// code leaves the table unchanged. Table and field names are placed into the statement as
        /// they are.
        /// </summary>
        public void FeldFindenOderAnlegen(OleDbConnection DB, string strTabelle, string strFeld, short intTyp, short intLaenge)
        {
            bool bolFeldDa = FeldExistiert(DB, strTabelle, strFeld);
            if (bolFeldDa == true)
            {
                return;
            }
            else
            {
                string strBefehl = "";
                switch (intTyp)
                {
                    case 10: // Text
                        strBefehl = "ALTER TABLE " + strTabelle + " ADD " + strFeld + " VARCHAR(" + intLaenge.ToString() + ")";
                        break;
                    default:
                        break;
                }
                if (strBefehl == "")
                {
                    return;
                }

                using (OleDbCommand myAccessCommand = new OleDbCommand(strBefehl, DB))

                {
                    myAccessCommand.ExecuteNonQuery();
                }
            }
        }

        public bool FeldExistiert(OleDbConnection DB, string strTabelleName, string strFeldName)
        {
            // Existence is probed by selecting the column: a missing table or column raises
            // OleDbException, which maps to false; any other exception reaches the caller.
            string strSqlBefehl = "SELECT " + strFeldName + " FROM " + strTabelleName;
            try
            {
                OleDbCommand command = new OleDbCommand(strSqlBefehl, DB);
                OleDbDataReader reader = command.ExecuteReader();
                return true;
            }
            catch (OleDbException)
            {
                return false;
            }
        }

        /// <summary>
        /// True means the DELETE ran, including when no row had that ID; any exception gives false.
        /// </summary>
        public bool DatensatzLoeschen(OleDbConnection DB, string strTabelle, int lngID)
        {
            bool DatensaetzeLoeschen = false;
            try
            {
                OleDbCommand myAccessCommand = new OleDbCommand();
                string strBefehl = "DELETE FROM " + strTabelle + " WHERE ID = " + lngID.ToString();
                myAccessCommand = new OleDbCommand(strBefehl, DB);
                myAccessCommand.ExecuteNonQuery();
                DatensaetzeLoeschen = true;
            }
            catch
            {
                DatensaetzeLoeschen = false;
            }
            return DatensaetzeLoeschen;
        }

        /// <summary>
        /// Returns false when the file does not exist. The caller's connection is opened and stays
        /// open.
        /// </summary>
        public bool DatenbankOeffnen(OleDbConnection DB, string Dateiname)
        {
            bool DatenbankOeffnen = false;
            DateiTyp Datei = DateiFinden.DateiExistiert(Dateiname);
            if (Datei.Existiert == false)
            {
                return DatenbankOeffnen;
            }
            else
            {
                // Jet 4.0 provider string; an exception from Open is not caught and reaches the
                // caller.
                string strConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Dateiname;
                DB.ConnectionString = strConnectionString;
                {
                    DB.Open();
                    DatenbankOeffnen = true;
                }
            }

            return DatenbankOeffnen;
        }




        /// <summary>
        /// ID 0 is never updated. The WHERE clause uses strIDFeldName.
        /// </summary>
        public bool FeldInhaltSpeichernLong(string strDatenbankName, string strTabelle, string strFeldname,
int lngID, long NeuerWert, string strIDFeldName = "ID")
        {
            bool bolGespeichert = default;
            bolGespeichert = false;
            if (lngID == 0)
                return bolGespeichert;

            string strConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strDatenbankName;
            try
            {
                using (OleDbConnection MyAccessConn = new OleDbConnection(strConnectionString))
                {
                    MyAccessConn.Open();
                    // NeuerWert goes in as a number literal; only the field name is bracketed, so
                    // the table and ID-column names must be plain identifiers.
                    string strBefehl = "UPDATE " + strTabelle + " SET [" + strFeldname + "] = " + NeuerWert.ToString() + " WHERE " + strIDFeldName + " = " + lngID.ToString();

                    OleDbCommand myAccessCommand = new OleDbCommand();
                    myAccessCommand = new OleDbCommand(strBefehl, MyAccessConn);
                    myAccessCommand.ExecuteNonQuery();
                    MyAccessConn.Close();
                }
                bolGespeichert = true;
            }
            catch
            {
                bolGespeichert = false;
            }

            return bolGespeichert;
        }


        public bool FeldInhaltSpeichernString(string strDatenbankName, string strTabelle, string strFeldname,
    int lngID, string NeuerWert, string strIDFeldName = "ID")
        {
            bool bolGespeichert = default;
            bolGespeichert = false;
            string strConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strDatenbankName;
            try
            {
                // The using block closes the connection also when ExecuteNonQuery throws, and the
                // catch then returns false.
                using (OleDbConnection MyAccessConn = new OleDbConnection(strConnectionString))
                {
                    MyAccessConn.Open();
                    string strBefehl = "UPDATE " + strTabelle + " SET [" + strFeldname + "] = ? WHERE " + strIDFeldName + " = " + lngID.ToString() + "";
                    OleDbCommand myAccessCommand = new OleDbCommand();
                    myAccessCommand = new OleDbCommand(strBefehl, MyAccessConn);
                    // The value is bound by position to the ? placeholder; null is stored as an
                    // empty string.
                    myAccessCommand.Parameters.AddWithValue("@Wert", NeuerWert ?? "");
                    myAccessCommand.ExecuteNonQuery();
                    MyAccessConn.Close();
                }
                bolGespeichert = true;
            }
            catch
            {
                bolGespeichert = false;
            }

            return bolGespeichert;
        }


        /// <summary>
        /// Runs on the caller's open connection; unlike the two methods above, the field name is
        /// not bracketed.
        /// </summary>
        public bool FeldInhaltSpeichernOffenLong(OleDbConnection DB, string strTabelle, string strFeldname,
int lngID, int NeuerWert, string strIDFeldName = "ID")
        {
            bool bolGespeichert = default;
            bolGespeichert = false;
            try
            {
                OleDbCommand myAccessCommand = new OleDbCommand();

                string strBefehl = "UPDATE " + strTabelle + " SET " + strFeldname + " = " + NeuerWert.ToString() + " WHERE " + strIDFeldName + " = " + lngID.ToString();

                myAccessCommand = new OleDbCommand(strBefehl, DB);
                myAccessCommand.ExecuteNonQuery();
                bolGespeichert = true;
            }
            catch
            {
                bolGespeichert = false;
            }

            return bolGespeichert;
        }


        /// <summary>
        /// Returns the lower-case words for building SQL text.
        /// </summary>
        public string SQLBoolean(bool WahrOderFalsch)
        {
            if (WahrOderFalsch == true)
            {
                return "true";
            }
            else
            {
                return "false";
            }
        }

        public string SQLDouble(Double Menge)
        {
            // The format gives at most two decimals, rounded, with no trailing zeros and no group
            // separators; replacing the comma makes the decimal mark a point under a comma
            // culture. Example: 3.456 gives "3,46" there and then "3.46".
            string strDouble = Menge.ToString("####0.##");
            string SQLDouble = strDouble.Replace(",", ".");

            var Anz = SQLDouble.Length;
            string Letztes = SQLDouble.Substring(Anz - 1, 1);
            if (Letztes == ".")
            {
                SQLDouble = SQLDouble.Substring(Anz - 1);
            }


            return SQLDouble;
        }



        public string SQLBetrag(decimal Betrag)
        {
            // Same conversion as SQLDouble for decimal amounts. Example: 1500.50m gives "1500.5".
            string strBetrag = Betrag.ToString("####0.##");
            string SQLBeitrag = strBetrag.Replace(",", ".");

            var Anz = SQLBeitrag.Length;
            string Letztes = SQLBeitrag.Substring(Anz - 1, 1);
            if (Letztes == ".")
            {
                SQLBeitrag = SQLBeitrag.Substring(Anz - 1);
            }

            return SQLBeitrag;
        }


        public string SQLDatumUhrzeit(DateTime Datum)
        {
            // The slashes and colons are concatenated as plain text, not format characters, so the
            // literal keeps month/day/year order with a 24-hour time whatever the culture.
            string strDatum = "#" +
                   Datum.ToString("MM") + "/" +
                   Datum.ToString("dd") + "/" +
                   Datum.ToString("yyyy") + " " +
                   Datum.ToString("HH") + ":" +
                   Datum.ToString("mm") + ":" +
                   Datum.ToString("ss") + "#";
            return strDatum;
        }


        public string SQLDatum(DateTime Datum)
        {
            // Date-only form of the same literal, in month/day/year order.
            string strDatum = "#" +
                   Datum.ToString("MM") + "/" +
                   Datum.ToString("dd") + "/" +
                   Datum.ToString("yyyy") + "#";
            return strDatum;
        }


        /// <summary>
        /// The FeldLesen helpers map NULL to a default (0, DateTime.MinValue, Fehlertext or false)
        /// and otherwise call the typed getter, which throws when the column holds another type.
        /// </summary>
        public double FeldLesenDouble(OleDbDataReader reader, short Spalte)
        {
            if (reader.IsDBNull(Spalte))
            {
                return 0;
            }
            else
            {
                return reader.GetDouble(Spalte);
            }
        }

        public decimal FeldLesenWaehrung(OleDbDataReader reader, short Spalte)
        {
            if (reader.IsDBNull(Spalte))
            {
                return 0;
            }
            else
            {
                return reader.GetDecimal(Spalte);
            }
        }


        public int FeldLesenInt32(OleDbDataReader reader, short Spalte)
        {
            if (reader.IsDBNull(Spalte))
            {
                return 0;
            }
            else
            {
                return reader.GetInt32(Spalte);
            }
        }

        public short FeldLesenInt16(OleDbDataReader reader, short Spalte)
        {
            if (reader.IsDBNull(Spalte))
            {
                return 0;
            }
            else            
            {
                // GetInt16 is tried first; if it throws, the column is read as Int32 and cast to
                // short.
                try
                { return reader.GetInt16(Spalte); }
                catch
                {
                    return (short)reader.GetInt32(Spalte);
                }
            }
        }

        public DateTime FeldLesenDateTime(OleDbDataReader reader, int Spalte)
        {
            if (reader.IsDBNull(Spalte))
            {
                return DateTime.MinValue;
            }
            else
            {
                return reader.GetDateTime(Spalte);
            }
        }

        /// <summary>
        /// Fehlertext is what a NULL column returns; it defaults to an empty string.
        /// </summary>
        public string FeldLesenString(OleDbDataReader reader, int Spalte, string Fehlertext = "")
        {
            if (reader.IsDBNull(Spalte))
            {
                return Fehlertext;
            }
            else
            {
                return reader.GetString(Spalte);
            }
        }

        public bool FeldLesenBoolean(OleDbDataReader reader, short Spalte)
        {
            if (reader.IsDBNull(Spalte))
            {
                return false;
            }
            else
            {
                return reader.GetBoolean(Spalte);
            }
        }
    }
}
// .END
