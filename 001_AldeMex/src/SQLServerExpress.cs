/*
 * Writes to a SQL Server database through a caller-supplied SqlConnection, which must already be
 * open for ExecuteNonQuery to run. One method inserts a contact row using parameters. The other
 * adds a column to a table after translating a type name. Server errors are not caught and reach
 * the caller as SqlException.
 */
using System;
using System.Data.SqlClient;

class SQLServerExpress
{
    #region Kontakte

    /// <summary>
    /// A null argument is stored as an empty string, not as SQL NULL.
    /// </summary>
    public bool KontaktHinzuSql(System.Data.SqlClient.SqlConnection connection, string Namen, string Adresse, string Telefon, string EMail)
    {
        string strSQL = "INSERT INTO Kontakte (Namen, Adresse, Telefon, EMail) VALUES (@Namen, @Adresse, @Telefon, @EMail)";
        using (var SQLkommando = new SqlCommand(strSQL, connection))
        {
            SQLkommando.Parameters.AddWithValue("@Namen", Namen ?? "");
            SQLkommando.Parameters.AddWithValue("@Adresse", Adresse ?? "");
            SQLkommando.Parameters.AddWithValue("@Telefon", Telefon ?? "");
            SQLkommando.Parameters.AddWithValue("@EMail", EMail ?? "");
            SQLkommando.ExecuteNonQuery();
        }
        // Returns true after a successful insert; a database error surfaces as a
        // SqlException instead.
        return true;
    }
    #endregion

    /// <summary>
    /// Type names match case-insensitively, and DATE and DATETIME both become DATETIME. Names
    /// outside the list pass through upper-cased, so "int" becomes INT. Example: ("Kunden",
    /// "Rabatt", "Double", 0, false) runs ALTER TABLE Kunden ADD Rabatt FLOAT NOT NULL.
    /// </summary>
    public bool FeldHinzufuegenSql(System.Data.SqlClient.SqlConnection connection, string Tabelle, string Feld, string Typ, int Groesse = 0, bool NullErlauben = true)
    {
        string strTyp2 = "";
        string strTyp = Typ.ToUpper();

        if (strTyp == "DATETIME" || strTyp == "DATE") { strTyp2 = "DATETIME"; }
        // Groesse goes only into TEXT columns, so its default of 0 yields VARCHAR(MAX).
        if (strTyp == "TEXT") { strTyp2 = Groesse == 0 ? "VARCHAR(MAX)" : "VARCHAR(" + Groesse.ToString() + ")"; }
        if (strTyp == "BOOLEAN") { strTyp2 = "BIT"; }
        if (strTyp == "LONG") { strTyp2 = "BIGINT"; }
        if (strTyp == "DOUBLE") { strTyp2 = "FLOAT"; }
        if (strTyp == "CURRENCY") { strTyp2 = "MONEY"; }

        // An unknown type is sent as given, so the server decides whether it exists.
        if (strTyp2 == "") { strTyp2 = strTyp; }

        string strSQL = "";
        if (NullErlauben == false)
        {
            strSQL = "ALTER TABLE " + Tabelle + " ADD " + Feld + " " + strTyp2 + " NOT NULL";
        }
        else
        {
            strSQL = "ALTER TABLE " + Tabelle + " ADD " + Feld + " " + strTyp2 + " NULL";
        }

        using (var SQLkommando = new SqlCommand(strSQL, connection))
        {
            SQLkommando.ExecuteNonQuery();
        }


        return true;
    }






}
