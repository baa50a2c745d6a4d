using System;
using System.Data.SqlClient;

using System.Windows.Forms;

using AldaDor;
using TorreMex;

class SQLServerExpress
{
    /// <summary>
    /// Inserts one contact row; a null argument is stored as an empty string, not as DB NULL.
    /// Returns true after a successful insert. A failing insert surfaces as an SqlException instead.
    /// </summary>
    public bool KontaktHinzuSql(SqlConnection connection, string Namen, string Adresse, string Telefon, string EMail)
    {
        string Sqlbef = "INSERT INTO Kontakte (Namen, Adresse, Telefon, EMail) VALUES (@Namen, @Adresse, @Telefon, @EMail)";

        using (SqlCommand commandA = new SqlCommand(Sqlbef, connection))
        {
            commandA.Parameters.AddWithValue("@Namen", Namen ?? "");
            commandA.Parameters.AddWithValue("@Adresse", Adresse ?? "");
            commandA.Parameters.AddWithValue("@Telefon", Telefon ?? "");
            commandA.Parameters.AddWithValue("@EMail", EMail ?? "");
            commandA.ExecuteNonQuery();
        }

        return true;
    }

    /// <summary>
    /// Adds one column. Access-style type names become SQL Server types: DATETIME/DATE to DATETIME,
    /// TEXT to VARCHAR(Groesse), BOOLEAN to BIT, LONG to BIGINT, DOUBLE to FLOAT, CURRENCY to
    /// MONEY. Example: ("Kunden", "Ort", "text", 50, false) gives "ALTER TABLE Kunden ADD Ort
    /// VARCHAR(50) NOT NULL". Returns true after a successful ALTER.
    /// </summary>
    public bool FeldHinzufuegenSql(SqlConnection connection, string Tabelle, string Feld, string Typ, int Groesse = 0, bool NullErlauben = true)
    {
        string strTyp = "";
        string strTypGross = Typ.ToUpper();

        if (strTypGross == "DATETIME" || strTypGross == "DATE")
        {
            strTyp = "DATETIME";
        }

        if (strTypGross == "TEXT")
        {
            // Groesse goes in exactly as passed; the default of 0 yields VARCHAR(MAX).
            strTyp = Groesse == 0 ? "VARCHAR(MAX)" : "VARCHAR(" + Groesse.ToString() + ")";
        }

        if (strTypGross == "BOOLEAN")
        {
            strTyp = "BIT";
        }

        if (strTypGross == "LONG")
        {
            strTyp = "BIGINT";
        }

        if (strTypGross == "DOUBLE")
        {
            strTyp = "FLOAT";
        }

        if (strTypGross == "CURRENCY")
        {
            strTyp = "MONEY";
        }

        // Any other type name passes through upper-cased, e.g. "int" becomes "INT".
        if (strTyp == "")
        {
            strTyp = strTypGross;
        }

        string Sqlbef = "";

        if (!NullErlauben)
        {
            // Table, column and type are concatenated into the statement, not parameterised, so
            // they must be plain identifiers.
            Sqlbef = "ALTER TABLE " + Tabelle + " ADD " + Feld + " " + strTyp + " NOT NULL";
        }
        else
        {
            Sqlbef = "ALTER TABLE " + Tabelle + " ADD " + Feld + " " + strTyp + " NULL";
        }

        using (SqlCommand commandB = new SqlCommand(Sqlbef, connection))
        {
            commandB.ExecuteNonQuery();
        }

        return true;
    }
}
