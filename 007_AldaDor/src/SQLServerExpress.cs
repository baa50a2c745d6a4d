/*
 * Two helpers run SQL Server commands on a connection the caller has already opened: one inserts a
 * contact row, the other adds a column after mapping an Access-style type name to a SQL Server
 * type. Neither catches errors, so a failed command throws to the caller, and true only means the
 * command ran.
 */
using System;
using System.Net.Mail;
using System.Data.OleDb;
using System.Data.SqlClient;

class SQLServerExpress
{
    // Kontakt hinzufügen
    public bool KontaktHinzuSql(SqlConnection connection, string Namen, string Adresse, string Telefon, string EMail)
    {
        string insertQuery = "INSERT INTO Kontakte (Namen, Adresse, Telefon, EMail) VALUES (@Namen, @Adresse, @Telefon, @EMail)";
        using (SqlCommand cmd = new System.Data.SqlClient.SqlCommand(insertQuery, connection))
        {
            // Null arguments are stored as empty strings, so this method never writes NULL into
            // these columns.
            cmd.Parameters.AddWithValue("@Namen", Namen ?? "");
            cmd.Parameters.AddWithValue("@Adresse", Adresse ?? "");
            cmd.Parameters.AddWithValue("@Telefon", Telefon ?? "");
            cmd.Parameters.AddWithValue("@EMail", EMail ?? "");
            cmd.ExecuteNonQuery();
        }

        return true;
    }

    public bool FeldHinzufuegenSql(SqlConnection connection, string Tabelle, string Feld, string Typ, int Groesse = 0, bool NullErlauben = true)
    {
        string SqlTyp = "";
        string ColTyp = Typ.ToUpper();

        // The type name is matched after ToUpper, so "text" with Groesse 50 becomes VARCHAR(50),
        // and with Groesse 0 it becomes VARCHAR(MAX).
        if (ColTyp == "DATETIME" | ColTyp == "DATE") { SqlTyp = "DATETIME"; }
        if (ColTyp == "TEXT") { SqlTyp = Groesse == 0 ? "VARCHAR(MAX)" : "VARCHAR(" + Groesse.ToString() + ")"; }
        if (ColTyp == "BOOLEAN") { SqlTyp = "BIT"; }
        if (ColTyp == "LONG") { SqlTyp = "BIGINT"; }
        if (ColTyp == "DOUBLE") { SqlTyp = "FLOAT"; }
        if (ColTyp == "CURRENCY") { SqlTyp = "MONEY"; }
        // Any unmapped name, such as INT, is passed through unchanged in upper case.
        if (SqlTyp == "") { SqlTyp = ColTyp; }

        string SqlFeld = "";
        if (NullErlauben == false)
        {
            SqlFeld = "ALTER TABLE " + Tabelle + " ADD " + Feld + " " + SqlTyp + " NOT NULL";
        }
        else { SqlFeld = "ALTER TABLE " + Tabelle + " ADD " + Feld + " " + SqlTyp + " NULL"; }

        using (SqlCommand cmd = new SqlCommand(SqlFeld, connection))
        {
            cmd.ExecuteNonQuery();
        }

        return true;
    }
}
