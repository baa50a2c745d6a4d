using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using CalveNix;

namespace TorreMex
{
    class SQLServerExpress
    {
        //Diese Function fügt der Kontaktverwaltung einen Kontakt hinzu.
        public Boolean KontaktHinzuSql(SqlConnection connection, string Namen, string Adresse, string Telefon, string EMail)
        {
            string commandText = "INSERT INTO Kontakte (Namen, Adresse, Telefon, EMail) VALUES (@Namen, @Adresse, @Telefon, @EMail)";

            // The connection must already be open. Any SQL error leaves this method as an
            // exception.
            using (SqlCommand command = new SqlCommand(commandText, connection))
            {
                // A null argument is stored as an empty string, so the Kontakte columns never
                // receive DBNull from this method.
                command.Parameters.AddWithValue("@Namen", Namen ?? "");
                command.Parameters.AddWithValue("@Adresse", Adresse ?? "");
                command.Parameters.AddWithValue("@Telefon", Telefon ?? "");
                command.Parameters.AddWithValue("@EMail", EMail ?? "");
                command.ExecuteNonQuery();
            }
            return true;
        }



        //DIESE Function fügt in eine bestehende Datenbank ein neues Feld hinzu.
        public Boolean FeldHinzufuegenSql(SqlConnection connection, string Tabelle, string Feld, string Typ, int Groesse = 0, Boolean NullErlauben = true)
        {
            //Parameter Groesse, NullErlauben sind wahlfrei!!!!!

            //Das Feld Typ kann diese Werte enthalten: DATETIME, TEXT, INTEGER, BOOLEAN, LONG, CURRENCY, DOUBLE

            //Ein logischer Wert (BOOLEAN) hat in einer Microsoft SQL-Datenbank den Datentyp BIT.

            //Groesse bestimmt man bei Text-Feldern, die sind vom Typ "VARCHAR" 
            //Der Wert wird in der Spaltenbezeichnung angegeben, zum Beispiel bei einer Breite von 20: VARCHAR(20). 

            //NullErlauben
            //NullErlauben bedeutet, wenn Ja (true), dass Null in einem Feld stehen kann bzw. darf
            //Wird der Parameter NullErlauben nicht angegeben, wird Null erlaubt. Im SQL wird dann das Wort "NULL" am Ende des Befehls angehaengt.

            string strFeld = "";
            // The type name is compared in upper case, so "text" and "Text" map the same way as
            // "TEXT".
            string strTypAcc = Typ.ToUpper();

            if (strTypAcc == "DATETIME" || strTypAcc == "DATE")
            {
                strFeld = "DATETIME";
            }
            if (strTypAcc == "TEXT")
            {
                // Groesse only matters for TEXT. With the default 0 the result is VARCHAR(MAX).
                strFeld = Groesse == 0 ? "VARCHAR(MAX)" : "VARCHAR(" + Groesse.ToString() + ")";
            }
            if (strTypAcc == "BOOLEAN")
            {
                strFeld = "BIT";
            }
            if (strTypAcc == "LONG")
            {
                strFeld = "BIGINT";
            }
            if (strTypAcc == "DOUBLE")
            {
                strFeld = "FLOAT";
            }
            if (strTypAcc == "CURRENCY")
            {
                strFeld = "MONEY";
            }

            // Any type not in the list above, such as INTEGER, is passed to SQL Server exactly as
            // given after upper-casing.
            if (strFeld == "")
            {
                strFeld = strTypAcc;
            }

            string strSql = "";

            //Sql bauen mit oder ohne Nullwerte
            if (!NullErlauben)
            {
                // Table, field and type are put straight into the statement text, so they must be
                // valid SQL Server names and types. SQL Server only accepts NOT NULL on an
                // existing table with rows if a default is also given, so this branch needs an
                // empty table.
                strSql = "ALTER TABLE " + Tabelle + " ADD " + Feld + " " + strFeld + " NOT NULL";
            }
            else
            {
                strSql = "ALTER TABLE " + Tabelle + " ADD " + Feld + " " + strFeld + " NULL";
            }

            using (SqlCommand command = new SqlCommand(strSql, connection))
            {
                command.ExecuteNonQuery();
            }

            return true;
        }
    }



    class Datenbanken
    {
        //DiESE Function wandelt einen DateTime in einen Datums-String mit Uhrzeit im US-Format fuer SQL um.
        //Function gibt Datums String zurueck.
        //Muss auch unbedingt verwendet werden, bei allen Datums Selects mit OLEDB und Access.
        public string SQLDatumUhrzeit(DateTime Zeitpunkt)
        {
            // Each part is formatted on its own and the slashes and colons are literal, so the
            // current culture cannot change the separators. Example: 5 March 2021 14:07:09 gives
            // #03/05/2021 14:07:09#, the Access date literal with month first.
            string strDatum = "#" + Zeitpunkt.ToString("MM") + "/" + Zeitpunkt.ToString("dd") + "/" + Zeitpunkt.ToString("yyyy") + " " + Zeitpunkt.ToString("HH") + ":" + Zeitpunkt.ToString("mm") + ":" + Zeitpunkt.ToString("ss") + "#";
            return strDatum;
        }



        //DiESE Function wandelt einen DateTime in einen Datums-String im US-Format fuer SQL um.
        //Function gibt einen Datums-String zurueck.
        //Muss auch unbedingt verwendet werden, bei allen Datums Selects mit OLEDB und Access.
        public string SQLDatum(DateTime Datum)
        {
            // Same month-first Access literal as above, without the time. Example: 5 March 2021
            // gives #03/05/2021#.
            string strDatum = "#" + Datum.ToString("MM") + "/" + Datum.ToString("dd") + "/" + Datum.ToString("yyyy") + "#";
            return strDatum;
        }



        //Diese Function liest aus einem Datensatz einen Integer-Wert.
        //Wenn der Wert null sein sollte, wird 0 rueckgegeben.
        public int FeldLesenInt32(OleDbDataReader reader, short Spalte)
        {
            int wert;

            if (reader.IsDBNull(Spalte))
            {
                wert = 0;
            }
            else
            {
                // GetInt32 requires a 32-bit column. An Access long-integer field fits, other
                // numeric types throw.
                wert = reader.GetInt32(Spalte);
            }

            return wert;
        }



        //Diese Function liest aus einem Datensatz einen DateTime-Wert.
        //Wenn der Wert null sein sollte, wird der 15. November 1962 rueckgegeben.
        public DateTime FeldLesenDateTime(OleDbDataReader reader, int Spalte)
        {
            DateTime wert;

            if (reader.IsDBNull(Spalte))
            {
                // The fixed date stands in for DBNull. Callers can only tell a missing value by
                // comparing against this date.
                wert = new DateTime(1962, 11, 15);
            }
            else
            {
                // A direct cast, so the column must really hold a date. Any other type throws
                // InvalidCastException.
                wert = (DateTime)reader.GetValue(Spalte);
            }

            return wert;
        }



        //Diese Function liest aus einem Datensatz einen String.
        //Wenn der Wert null sein sollte, wird der Fehlertext rueckgegeben.
        public string FeldLesenString(OleDbDataReader reader, int Spalte, string Fehlertext = "")
        {
            string wert;

            if (reader.IsDBNull(Spalte))
            {
                wert = Fehlertext;
            }
            else
            {
                // GetString requires a text column. Numbers stored in the column throw instead of
                // being converted.
                wert = reader.GetString(Spalte);
            }

            return wert;
        }



        //DIESE Function liest aus einem Datensatz einen Wert, der Boolean heisst (true or false).
        //Wenn der Wert null sein sollte, wird false rueckgegeben.
        public Boolean FeldLesenBoolean(OleDbDataReader reader, short Spalte)
        {
            //Da Felder in diesem Programmsystem alle null sein koennen,
            //muss False auch angenommen werden, wenn es null ist.

            Boolean wert;

            if (reader.IsDBNull(Spalte))
            {
                wert = false;
            }
            else
            {
                wert = reader.GetBoolean(Spalte);
            }

            return wert;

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
