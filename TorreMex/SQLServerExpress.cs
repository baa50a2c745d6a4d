/*
 * Runs single SQL Server commands on a connection the caller has already opened. One inserts a
 * contact row through parameters. The other adds a column to a named table, translating Jet-style
 * type names into SQL Server types. Both return true on success and otherwise let the exception
 * from ExecuteNonQuery propagate.
 */
namespace TorreMex
{
    using System.Data.SqlClient;

    internal class SQLServerExpress
    {
        /// <summary>
        /// Fügt einen Datensatz in eine Tabelle an.
        /// </summary>
        /// <param name="connection">The connection.</param>
        /// <returns>Immer <c>true</c>.</returns>
        public bool KontaktHinzuSql(SqlConnection connection, string Namen, string Adresse, string Telefon, string EMail)
        {
            string strSQL = "INSERT INTO Kontakte (Namen, Adresse, Telefon, EMail) VALUES (@Namen, @Adresse, @Telefon, @EMail)";
            using (SqlCommand command = new SqlCommand(strSQL, connection))
            {
                // Null arguments are stored as empty strings rather than as database NULL.
                command.Parameters.AddWithValue("@Namen", (object)Namen ?? "");
                command.Parameters.AddWithValue("@Adresse", (object)Adresse ?? "");
                command.Parameters.AddWithValue("@Telefon", (object)Telefon ?? "");
                command.Parameters.AddWithValue("@EMail", (object)EMail ?? "");
                command.ExecuteNonQuery();
            }
            // Always returns true; errors come only as exceptions from ExecuteNonQuery.
            return true;
        }
        /// <summary>
        /// Fügt einen Feld in eine Tabelle ein.
        /// </summary>
        /// <param name="connection">The connection.</param>
        /// <returns>Immer <c>true</c>.</returns>
        public bool FeldHinzufuegenSql(SqlConnection connection, string Tabelle, string Feld, string Typ, int Groesse = 0, bool NullErlauben = true)
        {
            string Formatierung = "";
            // Upper-casing makes the match case-insensitive, e.g. "text" with Groesse 50 becomes
            // VARCHAR(50) and with Groesse 0 VARCHAR(MAX); DATE is widened to DATETIME.
            string TypFormat = Typ.ToUpper();
            switch (TypFormat)
            {
                case "DATETIME":
                case "DATE":
                    Formatierung = "DATETIME";
                    break;
                case "TEXT":
                    Formatierung = Groesse == 0 ? "VARCHAR(MAX)" : "VARCHAR(" + Groesse.ToString() + ")";
                    break;
                case "BOOLEAN":
                    Formatierung = "BIT";
                    break;
                case "LONG":
                    Formatierung = "BIGINT";
                    break;
                case "DOUBLE":
                    Formatierung = "FLOAT";
                    break;
                case "CURRENCY":
                    Formatierung = "MONEY";
                    break;
                default:
                    break;
            }
            // Unmapped type names pass through upper-cased, e.g. "int" becomes "INT", so any type
            // SQL Server itself accepts still works.
            if (Formatierung == "")
            {
                Formatierung = TypFormat;
            }
            string strSQL = "";
            // SQL Server rejects adding a NOT NULL column without a default to a table that
            // already holds rows, so NullErlauben = false suits only empty tables.
            if (!NullErlauben)
            {
                strSQL = "ALTER TABLE " + Tabelle + " ADD " + Feld + " " + Formatierung + " NOT NULL";
            }
            else
            {
                strSQL = "ALTER TABLE " + Tabelle + " ADD " + Feld + " " + Formatierung + " NULL";
            }
            // Table and column names go into the statement exactly as given, so names needing
            // brackets must arrive already bracketed.
            using (SqlCommand command = new SqlCommand(strSQL, connection))
            {
                command.ExecuteNonQuery();
            }
            return true;
        }
    }
}
