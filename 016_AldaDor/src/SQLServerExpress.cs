using System;
using System.Data.SqlClient;

class SQLServerExpress
{
    /// <summary>
    /// Inserts one contact row through named parameters; a null argument is stored as an empty
    /// string, not as NULL. Returns true after a successful insert.
    /// </summary>
    public bool KontaktHinzuSql(SqlConnection connection, string Namen, string Adresse, string Telefon, string EMail)
    {
        string sqlcommand = "INSERT INTO Kontakte (Namen, Adresse, Telefon, EMail) VALUES (@Namen, @Adresse, @Telefon, @EMail)";
        using (SqlCommand Command = new SqlCommand(sqlcommand, connection))
        {
            Command.Parameters.AddWithValue("@Namen", Namen ?? "");
            Command.Parameters.AddWithValue("@Adresse", Adresse ?? "");
            Command.Parameters.AddWithValue("@Telefon", Telefon ?? "");
            Command.Parameters.AddWithValue("@EMail", EMail ?? "");
            Command.ExecuteNonQuery();
        }
        return true;
    }

    /// <summary>
    /// Maps a type name, compared in upper case, to a SQL Server column type; a name not in the
    /// list passes through unchanged as the column type.
    /// </summary>
    public bool FeldHinzufuegenSql(SqlConnection connection, string Tabelle, string Feld, string Typ, int Groesse = 0, bool NullErlauben = true)
    {
        string SQLServerTyp = "";
        string TypGross = Typ.ToUpper();
        switch (TypGross)
        {
            case "DATETIME":
                {
                    SQLServerTyp = "DATETIME";
                    break;
                }

            case "DATE":
                {
                    SQLServerTyp = "DATETIME";
                    break;
                }

            case "TEXT":
                {
                    // Groesse goes straight into the length; a size of 0 or less yields
                    // VARCHAR(MAX).
                    SQLServerTyp = "VARCHAR(" + (Groesse > 0 ? Groesse.ToString() : "MAX") + ")";
                    break;
                }

            case "BOOLEAN":
                {
                    SQLServerTyp = "BIT";
                    break;
                }

            case "LONG":
                {
                    SQLServerTyp = "BIGINT";
                    break;
                }

            case "DOUBLE":
                {
                    SQLServerTyp = "FLOAT";
                    break;
                }

            case "CURRENCY":
                {
                    SQLServerTyp = "MONEY";
                    break;
                }
        }

        if (SQLServerTyp == "")
            SQLServerTyp = TypGross;
        string sqlcommand;
        if (NullErlauben == false)
            sqlcommand = "ALTER TABLE " + Tabelle + " ADD " + Feld + " " + SQLServerTyp + " NOT NULL";
        else
            sqlcommand = "ALTER TABLE " + Tabelle + " ADD " + Feld + " " + SQLServerTyp + " NULL";

        using (SqlCommand Befehl = new SqlCommand(sqlcommand, connection))
        {
            Befehl.ExecuteNonQuery();
        }
        // Returns true after a successful ALTER; a failure surfaces as an exception from
        // ExecuteNonQuery.
        return true;
    }
}
