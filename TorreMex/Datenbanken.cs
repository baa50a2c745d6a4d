using AldaDor;
using System;
using System.Data.OleDb;
using System.Text;

namespace TorreMex
{
    /// <summary>
    /// Helpers for an Access file over Jet OLE DB. Table and field names go straight into the SQL
    /// text, so callers must pass plain identifiers.
    /// </summary>
    class Datenbanken
    {
        private Dateien DateiFinden = new Dateien();

        /// <summary>
        /// Löscht ein Tabellenfeld
        /// Rückgabe wahr wenn erfolgreich und falsch wenn nicht erfolgreich
        /// </summary>
        /// <param name="DB">Datenbank</param>
        /// <param name="strTabelle">Tabelle aus der das Feld gelöscht werden soll</param>
        /// <param name="strFeld">Feld das gelöscht werden soll</param>
        /// <returns>Rückgabe wahr wenn erfolgreich und falsch wenn nicht erfolgreich</returns>
        public bool FeldLoeschen(OleDbConnection DB, string strTabelle, string strFeld)
        {
            // Checking first lets a missing column return false without trying the ALTER.
            bool bolRueckgabe = FeldExistiert(DB, strTabelle, strFeld);

            if (bolRueckgabe == false)
            { return false; }

            // DDL statements take no parameters, so the names are put into the text directly.
            string strSQL = "ALTER TABLE " + strTabelle + " DROP COLUMN " + strFeld;

            using (OleDbCommand befehl = new OleDbCommand(strSQL, DB))
            {
                // Any failure of the drop is reported as false instead of being thrown.
                try
                {
                    befehl.ExecuteNonQuery();
                    bolRueckgabe = true;
                }
                catch (Exception)
                {
                    bolRueckgabe = false;
                }
            }

            return bolRueckgabe;
        }

        /// <summary>
        /// Legt ein Feld an wenn dieses noch nicht vorhanden ist.
        /// </summary>
        /// <param name="DB">Datenbank</param>
        /// <param name="strTabelle">Tabelle in der ein Feld angelegt werden soll</param>
        /// <param name="strFeld">Feld das angelegt werden soll</param>
        /// <param name="intTyp">Typ: 5=Currency, 10=VARCHAR</param>
        /// <param name="intLaenge">Länge des Feldes</param>
        /// <returns>Rückgabe wahr wenn erfolgreich und falsch wenn nicht erfolgreich angelegt</returns>
        public bool FeldFindenOderAnlegen(OleDbConnection DB, string strTabelle, string strFeld, short intTyp, short intLaenge)
        {
            // An existing column also returns false, so false does not tell "already there" apart
            // from "creation failed".
            bool bolRueckgabe = FeldExistiert(DB, strTabelle, strFeld);

            if (bolRueckgabe == true)
            { return false; }

            string strSQL = "";

            // Only types 5 and 10 build a statement. Any other value leaves strSQL empty,
            // execution then fails, and the method returns false.
            switch (intTyp)
            {
                case 5:
                    strSQL = "ALTER TABLE " + strTabelle + " ADD COLUMN " + strFeld + " CURRENCY";
                    break;
                case 10:
                    // Example: strFeld "Name" and intLaenge 50 give "ALTER TABLE t ADD Name
                    // VARCHAR(50)".
                    strSQL = "ALTER TABLE " + strTabelle + " ADD " + strFeld + " VARCHAR(" + intLaenge.ToString() + ")";
                    break;
            }

            using (OleDbCommand befehl = new OleDbCommand(strSQL, DB))
            {
                try
                {
                    befehl.ExecuteNonQuery();
                    bolRueckgabe = true;
                }
                catch (Exception)
                {
                    bolRueckgabe = false;
                }
            }

            return bolRueckgabe;

        }

        /// <summary>
        /// Prüft ob in der übergebenen Tabelle das gesuchte Feld vorhanden ist
        /// </summary>
        /// <param name="DB">Datenbank</param>
        /// <param name="strTabelleName">Tabelle die geprüft werden soll</param>
        /// <param name="strFeldName">Feld das auf vorhanden geprüft werden soll</param>
        /// <returns>Rückgabe wahr wenn vorhanden und falsch wenn nicht vorhanden</returns>
        public bool FeldExistiert(OleDbConnection DB, string strTabelleName, string strFeldName)
        {
            // The query runs only to see whether Jet accepts the column name. An unknown column
            // raises OleDbException.
            string strSQL = "SELECT " + strFeldName + " FROM " + strTabelleName;

            try
            {
                OleDbCommand befehl = new OleDbCommand(strSQL, DB);
                OleDbDataReader reader = befehl.ExecuteReader();
                // The reader is closed at once so the connection can run the next command.
                reader.Close();
                return true;
            }
            catch (OleDbException)
            {
                // Only OleDbException counts as "not present". Other exceptions, such as one from
                // a closed connection, propagate to the caller.
                return false;
            }
        }

        /// <summary>
        /// Löscht einen Datensatz
        /// Rückgabe wahr wenn erfolgreich und falsch wenn nicht erfolgreich
        /// </summary>
        /// <param name="DB">Datenbank</param>
        /// <param name="strTabelle">Tabelle auf die der Löschbefehl angewendet wird</param>
        /// <param name="lngID">ID des Datensatz der gelöscht werden soll</param>
        /// <returns>Rückgabe wahr wenn erfolgreich und falsch wenn nicht erfolgreich</returns>
        public bool DatensatzLoeschen(OleDbConnection DB, string strTabelle, int lngID)
        {
            bool bolRueckgabe = false;

            try
            {
                OleDbCommand myCommand = new OleDbCommand();

                // Deletes every row with this ID. An ID that matches no row still returns true,
                // because zero affected rows is not an error.
                string strSQL = "DELETE FROM " + strTabelle + " WHERE ID = " + lngID.ToString();

                myCommand = new OleDbCommand(strSQL, DB);

                myCommand.ExecuteNonQuery();

                bolRueckgabe = true;
            }
            catch
            {
                bolRueckgabe = false;
            }

            return bolRueckgabe;
        }

        /// <summary>
        /// Öffnet eine Datenbank
        /// </summary>
        /// <param name="DB">Datenbank</param>
        /// <param name="Dateiname">Name der Datei mit dem kompletten Pfad</param>
        /// <returns>Rückgabe wahr wenn erfolgreich und falsch wenn nicht erfolgreich</returns>
        public bool DatenbankOeffnen(OleDbConnection DB, string Dateiname)
        {
            bool bolRueckgabe = false;

            // A missing file returns false before the provider is asked to open it.
            DateiTyp MeineDatei = DateiFinden.DateiExistiert(Dateiname);

            if (MeineDatei.Existiert == false)
            {
                return false;
            }



            string connectionString =
               "Provider=Microsoft.Jet.OLEDB.4.0;" +
               "Data Source=" + Dateiname;

            // The caller's connection object receives the connection string and is opened, so it
            // stays open for later use.
            DB.ConnectionString = connectionString;
            {
                DB.Open();

                bolRueckgabe = true;
            }

            return bolRueckgabe;
        }
        
        /// <summary>
        /// Inhalt eines Feldes speichern
        /// </summary>
        /// <param name="strDatenbankName">Name der Datenbank</param>
        /// <param name="strTabelle">Name der Tabelle</param>
        /// <param name="strFeldname">Name des Feldes das den neuen Wert erhalten soll</param>
        /// <param name="lngID">ID des Datensatzes in dem das Feld aktualisiert wird</param>
        /// <param name="NeuerWert">Neuer Wert des Feldes</param>
        /// <param name="strIDFeldName">Bezeichnung des ID Feldes, default = ID</param>
        /// <returns>Rückgabe wahr wenn erfolgreich und falsch wenn nicht erfolgreich</returns>
        public bool FeldInhaltSpeichernLong(string strDatenbankName, string strTabelle, string strFeldname, int lngID, Int64 NeuerWert, string strIDFeldName = "ID")
        {
            bool bolRueckgabe = false;
            
            // ID 0 is treated as no record and returns false without touching the database.
            if (lngID == 0)
            { return bolRueckgabe; }

            // Each call opens its own connection from the file name, so no open connection is
            // needed.
            string connectionString =
                "Provider=Microsoft.Jet.OLEDB.4.0;" +
                "Data Source=" + strDatenbankName;

            try
            {
                using (OleDbConnection myConnection = new OleDbConnection(connectionString))
                {

                    myConnection.Open();
                    // Only the field name is bracketed, which allows spaces or reserved words
                    // there. Example: "UPDATE Artikel SET [Menge] = 5 WHERE ID = 12".
                    string strSQL = "UPDATE " + strTabelle + " SET [" + strFeldname + "] = " + NeuerWert.ToString() + " WHERE " + strIDFeldName + " = " + lngID.ToString();

                    OleDbCommand myCommand = new OleDbCommand();

                    myCommand = new OleDbCommand(strSQL, myConnection);

                    myCommand.ExecuteNonQuery();

                    myConnection.Close();
                } // using
                // True is set only after the using block, so an exception while opening or
                // executing yields false.
                bolRueckgabe = true;
            }
            catch
            {
                bolRueckgabe = false;
            }

            return bolRueckgabe;

        } // bool FeldInhaltSpeichernLong

        /// <summary>
        /// Inhalt eines Feldes speichern
        /// </summary>
        /// <param name="strDatenbankName">Name der Datenbank</param>
        /// <param name="strTabelle">Name der Tabelle</param>
        /// <param name="strFeldname">Name des Feldes das den neuen Wert erhalten soll</param>
        /// <param name="lngID">ID des Datensatzes in dem das Feld aktualisiert wird</param>
        /// <param name="NeuerWert">Neuer Wert des Feldes</param>
        /// <param name="strIDFeldName">Bezeichnung des ID Feldes, default = ID</param>
        /// <returns>Rückgabe wahr wenn erfolgreich und falsch wenn nicht erfolgreich</returns>
        public bool FeldInhaltSpeichernString(string strDatenbankName, string strTabelle, string strFeldname, int lngID, string NeuerWert, string strIDFeldName = "ID")
        {
            // Unlike the Long variant, ID 0 is not rejected here.
            bool bolRueckgabe = false;

            string connectionString =
                "Provider=Microsoft.Jet.OLEDB.4.0;" +
                "Data Source=" + strDatenbankName;

            try
            {
                using (OleDbConnection myConnection = new OleDbConnection(connectionString))
                {
                
                    myConnection.Open();
                    // The value is passed as a positional ? parameter. OleDb binds by order and
                    // ignores the name "@NeuerWert".
                    string strSQL = "UPDATE " + strTabelle + " SET [" + strFeldname + "] = ? WHERE " + strIDFeldName + " = " + lngID.ToString();

                    OleDbCommand myCommand = new OleDbCommand();

                    myCommand = new OleDbCommand(strSQL, myConnection);
                    // A null value is stored as an empty string, not as NULL.
                    myCommand.Parameters.AddWithValue("@NeuerWert", NeuerWert ?? "");

                    myCommand.ExecuteNonQuery();

                    myConnection.Close();
                } // using
                bolRueckgabe = true;
            }
            catch
            {
                bolRueckgabe = false;
            }

            return bolRueckgabe;
        }
        
        /// <summary>
        /// Inhalt eines Feldes speichern
        /// Datenbank liegt bereits geoffnen vor
        /// </summary>
        /// <param name="DB">Datenbank</param>
        /// <param name="strTabelle">Name der Tabelle</param>
        /// <param name="strFeldname">Name des Feldes das den neuen Wert erhalten soll</param>
        /// <param name="lngID">ID des Datensatzes in dem das Feld aktualisiert wird</param>
        /// <param name="NeuerWert">Neuer Wert des Feldes</param>
        /// <param name="strIDFeldName">Bezeichnung des ID Feldes, default = ID</param>
        /// <returns>Rückgabe wahr wenn erfolgreich und falsch wenn nicht erfolgreich</returns>
        public bool FeldInhaltSpeichernOffenLong(OleDbConnection DB, string strTabelle, string strFeldname, int lngID, int NeuerWert, string strIDFeldName = "ID")
        {
            bool bolRueckgabe = false;

            try
            {
                OleDbCommand myCommand = new OleDbCommand();

                // The field name is not bracketed here, unlike in the variants that open their own
                // connection.
                string strSQL = "UPDATE " + strTabelle + " SET " + strFeldname + " = " + NeuerWert.ToString() + " WHERE " + strIDFeldName + " = " + lngID.ToString();

                myCommand = new OleDbCommand(strSQL, DB);

                myCommand.ExecuteNonQuery();

                bolRueckgabe = true;
            }
            catch
            {
                bolRueckgabe = false;
            }

            return bolRueckgabe;
        }
        
        /// <summary>
        /// Übersetzt einen Wert in den SQL Wert true oder false
        /// </summary>
        /// <param name="WahrOderFalsch">Wert der übersetzt werden soll</param>
        /// <returns>SQL Wert, wenn true dann true, wenn false dann false</returns>
        public string SQLBoolean(bool WahrOderFalsch)
        {            
            // Jet SQL accepts the literals true and false.
            if (WahrOderFalsch == true)
            {
                return "true";
            }
            else
            {
                return "false";
            }
        }

        /// <summary>
        /// Übersetzt einen Wert in den SQL Wert double
        /// </summary>
        /// <param name="Menge">Wert der übersetzt werden soll</param>
        /// <returns>Wert als String statt wie im Original als double mit gleichem Inhalt</returns>
        public string SQLDouble(double Menge)
        {
            // Keeps at most two decimals, rounded, and adds no group separator. Under a comma
            // culture 3.456 becomes "3,46", then "3.46" after the replace. A whole number gives no
            // separator: 5.0 becomes "5".
            string strMenge = Menge.ToString("####0.##");
            // Turning a comma into a dot makes the result independent of a comma-decimal culture.
            string strMengeFuerSQL = strMenge.Replace(",", ".");
            int intMengeLaenger = strMengeFuerSQL.Length;
            string intMengeLetztesZeichen = strMengeFuerSQL.Substring(intMengeLaenger - 1, 1);
            if (intMengeLetztesZeichen == ".")
            {
                strMengeFuerSQL = strMengeFuerSQL.Substring(intMengeLaenger - 1);
            }
            return strMengeFuerSQL;
        }

        /// <summary>
        /// Übersetzt einen Wert in den SQL Wert decimal
        /// </summary>
        /// <param name="Betrag">Wert der übersetzt werden soll</param>
        /// <returns>Wert als String statt wie im Original als decimal mit gleichem Inhalt</returns>
        public string SQLBetrag(decimal Betrag)
        {
            // Same formatting as SQLDouble, for decimal amounts: 12.5m becomes "12.5".
            string strBetrag = Betrag.ToString("####0.##");
            string strBetragFuerSQL = strBetrag.Replace(",", ".");
            int intBetragLaenger = strBetragFuerSQL.Length;
            string intBetragLetztesZeichen = strBetragFuerSQL.Substring(intBetragLaenger - 1, 1);
            if (intBetragLetztesZeichen == ".")
            {
                strBetragFuerSQL = strBetragFuerSQL.Substring(intBetragLaenger - 1);
            }
            return strBetragFuerSQL;
        }
                
        /// <summary>
        /// Umwandlung eines Datum inclusive Uhrzeit in den SQL Format
        /// </summary>
        /// <param name="Datum">Datum das umgewandelt werden soll</param>
        /// <returns>SQL Wert des Datum inclusive Uhrzeit</returns>
        public string SQLDatumUhrzeit(DateTime Datum)
        {
            // Jet date literals are enclosed in # and read month first. The separators are
            // concatenated literally, so the culture's date separator is not used. The 3rd of
            // February at 14:05:09 gives "#02/03/<year> 14:05:09#".
            string strRueckgabe = "#" + Datum.ToString("MM") + "/" + Datum.ToString("dd") + "/" + Datum.ToString("yyyy") + " " +
            Datum.ToString("HH") + ":" + Datum.ToString("mm") + ":" + Datum.ToString("ss") + "#";
            return strRueckgabe;
        }

        /// <summary>
        /// Umwandlung eines Datum in den SQL Format
        /// </summary>
        /// <param name="Datum">Datum das umgewandelt werden soll</param>
        /// <returns>SQL Wert des Datum</returns>
        public string SQLDatum(DateTime Datum)
        {
            // Same month-first literal without the time part.
            string strRueckgabe = "#" + Datum.ToString("MM") + "/" + Datum.ToString("dd") + "/" + Datum.ToString("yyyy") + "#";
            return strRueckgabe;
        }

        /// <summary>
        /// Liest einen Wert eines bestimmten Feldes in einem vordefinierten Datensatz als decimal aus
        /// </summary>
        /// <param name="reader">OleDbDataReader, bereits auf einen bestimmten Datensatz eingestellt</param>
        /// <param name="Spalte">Spaltennummer die gelese werden soll, beginnt bei null</param>
        /// <returns>Wert des Feldes als decimal</returns>
        public decimal FeldLesenDecimal(OleDbDataReader reader, Int16 Spalte)
        {
            decimal decRueckgabe;

            // NULL yields 0, so a missing value and a real 0 cannot be told apart.
            if (reader.IsDBNull(Spalte))
            {
                decRueckgabe = 0;
            }
            else
            {
                // GetDecimal expects a decimal or currency column. Other provider types throw.
                decRueckgabe = reader.GetDecimal(Spalte);
            }

            return decRueckgabe;
        }

        /// <summary>
        /// Liest einen Wert eines bestimmten Feldes in einem vordefinierten Datensatz als double aus
        /// </summary>
        /// <param name="reader">OleDbDataReader, bereits auf einen bestimmten Datensatz eingestellt</param>
        /// <param name="Spalte">Spaltennummer die gelese werden soll, beginnt bei null</param>
        /// <returns>Wert des Feldes als double</returns>
        public double FeldLesenDouble(OleDbDataReader reader, Int16 Spalte)
        {
            double dblRueckgabe;

            if (reader.IsDBNull(Spalte))
            {
                dblRueckgabe = 0;
            }
            else
            {
                dblRueckgabe = reader.GetDouble(Spalte);
            }

            return dblRueckgabe;
        }

        /// <summary>
        /// Liest einen Wert eines bestimmten Feldes in einem vordefinierten Datensatz als Währung aus
        /// </summary>
        /// <param name="reader">OleDbDataReader, bereits auf einen bestimmten Datensatz eingestellt</param>
        /// <param name="Spalte">Spaltennummer die gelese werden soll, beginnt bei null</param>
        /// <returns>Wert des Feldes als Währung (decimal)</returns>
        public decimal FeldLesenWaehrung(OleDbDataReader reader, Int16 Spalte)
        {
            decimal decRueckgabe;

            if (reader.IsDBNull(Spalte))
            {
                decRueckgabe = 0;
            }
            else
            {
                decRueckgabe = reader.GetDecimal(Spalte);
            }

            return decRueckgabe;
        }

        /// <summary>
        /// Liest einen Wert eines bestimmten Feldes in einem vordefinierten Datensatz als Int32 aus
        /// </summary>
        /// <param name="reader">OleDbDataReader, bereits auf einen bestimmten Datensatz eingestellt</param>
        /// <param name="Spalte">Spaltennummer die gelese werden soll, beginnt bei null</param>
        /// <returns>Wert des Feldes als Int32</returns>
        public int FeldLesenInt32(OleDbDataReader reader, Int16 Spalte)
        {
            int intRueckgabe;

            if (reader.IsDBNull(Spalte))
            {
                intRueckgabe = 0;
            }
            else
            {
                intRueckgabe = reader.GetInt32(Spalte);
            }

            return intRueckgabe;
        }

        /// <summary>
        /// Liest einen Wert eines bestimmten Feldes in einem vordefinierten Datensatz als Int16 aus
        /// </summary>
        /// <param name="reader">OleDbDataReader, bereits auf einen bestimmten Datensatz eingestellt</param>
        /// <param name="Spalte">Spaltennummer die gelese werden soll, beginnt bei null</param>
        /// <returns>Wert des Feldes als Int16</returns>
        public Int16 FeldLesenInt16(OleDbDataReader reader, Int16 Spalte)
        {
            Int16 intRueckgabe;

            if (reader.IsDBNull(Spalte))
            {
                intRueckgabe = 0;
            }
            else
            {
                // Tries Int16 first. If the column holds Int32, GetInt16 throws and the Int32
                // value is cast instead; values outside the Int16 range wrap under the default
                // unchecked context.
                try
                {
                    intRueckgabe = reader.GetInt16(Spalte);
                }
                catch
                {
                    intRueckgabe = (Int16)reader.GetInt32(Spalte);
                }
            }

            return intRueckgabe;
        }

        /// <summary>
        /// Liest einen Wert eines bestimmten Feldes in einem vordefinierten Datensatz als DateTime aus
        /// </summary>
        /// <param name="reader">OleDbDataReader, bereits auf einen bestimmten Datensatz eingestellt</param>
        /// <param name="Spalte">Spaltennummer die gelese werden soll, beginnt bei null</param>
        /// <returns>Wert des Feldes als DateTime</returns>
        public DateTime FeldLesenDateTime(OleDbDataReader reader, Int32 Spalte)
        {
            DateTime dteRueckgabe;

            if (reader.IsDBNull(Spalte))
            {
                // NULL gives DateTime.MinValue, which callers can test for.
                dteRueckgabe = DateTime.MinValue;
            }
            else
            {
                dteRueckgabe = reader.GetDateTime(Spalte);
            }

            return dteRueckgabe;
        }

        /// <summary>
        /// Liest einen Wert eines bestimmten Feldes in einem vordefinierten Datensatz als String aus
        /// </summary>
        /// <param name="reader">OleDbDataReader, bereits auf einen bestimmten Datensatz eingestellt</param>
        /// <param name="Spalte">Spaltennummer die gelese werden soll, beginnt bei null</param>
        /// <param name="Fehlertext">Text der geliefert wird wenn im Datensatz ein leeres Feld verwendet wird</param>
        /// <returns>Wert des Feldes als String</returns>
        public string FeldLesenString(OleDbDataReader reader, Int32 Spalte, string Fehlertext = "")
        {
            string strRueckgabe;

            if (reader.IsDBNull(Spalte))
            {
                // NULL returns Fehlertext, which is empty by default.
                strRueckgabe = Fehlertext;
            }
            else
            {
                strRueckgabe = reader.GetString(Spalte);
            }

            return strRueckgabe;
        }

        /// <summary>
        /// Liest einen Wert eines bestimmten Feldes in einem vordefinierten Datensatz als Boolean aus
        /// </summary>
        /// <param name="reader">OleDbDataReader, bereits auf einen bestimmten Datensatz eingestellt</param>
        /// <param name="Spalte">Spaltennummer die gelese werden soll, beginnt bei null</param>
        /// <returns>Wert des Feldes als Boolean</returns>
        public bool FeldLesenBoolean(OleDbDataReader reader, Int16 Spalte)
        {
            bool bolRueckgabe;

            if (reader.IsDBNull(Spalte))
            {
                // NULL is read as false.
                bolRueckgabe = false;
            }
            else
            {
                bolRueckgabe = reader.GetBoolean(Spalte);
            }

            return bolRueckgabe;
        }

        //Diese Function speichert einen Boolean Wert.
        public Boolean FeldSpeichernBoolean(OleDbConnection DB, string Tabelle, int ID, string Feld, Boolean NeuerWert)
        {
            try
            {
                OleDbCommand command = new OleDbCommand();

                // bool.ToString gives True or False, which Access SQL reads as boolean literals.
                // The table must have a numeric ID column.
                string strUpdate = "UPDATE " + Tabelle + " SET " + Feld + " = " + NeuerWert.ToString() + " WHERE ID = " + ID.ToString();
                command = new OleDbCommand(strUpdate, DB);
                command.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }

            return true;
        }

    }
}
