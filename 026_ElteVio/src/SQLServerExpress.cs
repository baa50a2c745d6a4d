using System;

using System.Data.SqlClient;

class SQLServerExpress
{
    /// <summary>
    /// Inserts one row into Kontakte with null arguments stored as empty strings; the result is
    /// true after a successful insert.
    /// </summary>
    public bool KontaktHinzuSql(SqlConnection connection, string Namen, string Adresse, string Telefon, string EMail)
    {
        string Comm = "INSERT INTO Kontakte (Namen, Adresse, Telefon, EMail) VALUES (@Namen, @Adresse, @Telefon, @EMail)";
        using (SqlCommand command = new SqlCommand(Comm, connection))
        {
            command.Parameters.AddWithValue("@Namen", Namen ?? "");
            command.Parameters.AddWithValue("@Adresse", Adresse ?? "");
            command.Parameters.AddWithValue("@Telefon", Telefon ?? "");
            command.Parameters.AddWithValue("@EMail", EMail ?? "");
            command.ExecuteNonQuery();
        }

        return true;
    }

    /// <summary>
    /// Maps Access-style type names (case-insensitive) to SQL Server types and adds the column; any
    /// unlisted name is passed through upper-cased. Returns true after a successful ALTER.
    /// </summary>
    public bool FeldHinzufuegenSql(SqlConnection connection, string Tabelle, string Feld, string Typ, int Groesse = 0, bool NullErlauben = true)
    {
        string Datentyp = "";
        string Suche = Typ.ToUpper();
        if ((Suche == "DATETIME") || (Suche == "DATE"))
        {
            Datentyp = "DATETIME";
        }

        if (Suche == "TEXT")
        {
            // Groesse goes straight into the length; the default of 0 yields VARCHAR(MAX).
            Datentyp = Groesse == 0 ? "VARCHAR(MAX)" : "VARCHAR(" + Groesse + ")";
        }

        if (Suche == "BOOLEAN")
        {
            Datentyp = "BIT";
        }

        if (Suche == "LONG")
        {
            Datentyp = "BIGINT";
        }

        if (Suche == "DOUBLE")
        {
            Datentyp = "FLOAT";
        }

        if (Suche == "CURRENCY")
        {
            Datentyp = "MONEY";
        }

        if (Datentyp == "")
        {
            Datentyp = Suche;
        }

        string Comm = "";
        if (NullErlauben == false)
        {
            // Tabelle, Feld and Typ are concatenated into the statement, not parameterised.
            Comm = "ALTER TABLE " + Tabelle + " ADD " + Feld + " " + Datentyp + " NOT NULL";
        }
        else
        {
            Comm = "ALTER TABLE " + Tabelle + " ADD " + Feld + " " + Datentyp + " NULL";
        }

        using (SqlCommand command = new SqlCommand(Comm, connection))
        {
            command.ExecuteNonQuery();
        }

        return true;
    } 
}
