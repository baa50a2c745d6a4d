// Stand-in für System.Data.SqlClient (SQL Server): hier gibt es keinen SQL Server. "Server=...;Database=X"
// öffnet die SQLite-Datei X.db im Arbeitsordner (anlegen: sqlite3 X.db < schema/X.sql; Server, Benutzer und
// Kennwort werden nicht geprüft). Die Befehle gehen, wie der Code sie schreibt, an SQLite (Mono.Data.Sqlite);
// @Namen werden nach Namen gebunden wie beim SQL Server; Texte vergleicht er wie Jet ohne Groß-/Kleinschreibung
// (JetLike/JetText aus stubs/OleDb/JetSql.cs). Nur die Member, die der Code aufruft.
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlException : System.Data.Common.DbException
    {
        /// <summary>
        /// SqlClient's SqlException has no public constructor; this stub's can be called directly.
        /// </summary>
        public SqlException(string meldung, Exception innen = null) : base(meldung, innen) { }
    }

    public class SqlConnection : IDisposable
    {
        internal SqliteConnection Sqlite;
        public SqlConnection(string connectionString) { ConnectionString = connectionString; }
        public string ConnectionString { get; set; }

        public void Open()
        {
            string datenbank = "";
            foreach (string teil in ConnectionString.Split(';'))
            {
                int gleich = teil.IndexOf('=');
                string name = gleich > 0 ? teil.Substring(0, gleich).Trim() : "";
                if (name.Equals("Database", StringComparison.OrdinalIgnoreCase) || name.Equals("Initial Catalog", StringComparison.OrdinalIgnoreCase))
                    datenbank = teil.Substring(gleich + 1).Trim();
            }
            if (datenbank == "" || !File.Exists(datenbank + ".db"))
                throw new SqlException("Die Datenbank '" + datenbank + "' kann nicht geöffnet werden.");
            System.Data.OleDb.JetSql.Registrieren();
            Sqlite = new SqliteConnection("Data Source=" + Path.GetFullPath(datenbank + ".db") + ";Version=3");
            Sqlite.Open();
        }

        public void Close()
        {
            if (Sqlite != null) Sqlite.Close();
            Sqlite = null;
        }

        public void Dispose() { Close(); }
    }

    public class SqlParameterCollection
    {
        internal readonly SqliteCommand Befehl = new SqliteCommand();
        /// <summary>
        /// Null becomes DBNull and nothing is returned; SqlClient returns the SqlParameter and
        /// treats a null value as a parameter that was not supplied.
        /// </summary>
        public void AddWithValue(string parameterName, object value) { Befehl.Parameters.Add(new SqliteParameter(parameterName, value ?? DBNull.Value)); }
    }

    public class SqlCommand : IDisposable
    {
        public SqlCommand(string cmdText, SqlConnection connection)
        {
            Parameters.Befehl.CommandText = cmdText;
            Connection = connection;
        }

        public SqlConnection Connection { get; set; }
        public SqlParameterCollection Parameters { get; } = new SqlParameterCollection();

        SqliteCommand Vorbereiten()
        {
            if (Connection == null || Connection.Sqlite == null) throw new InvalidOperationException("Die Verbindung ist nicht geöffnet.");
            Parameters.Befehl.Connection = Connection.Sqlite;
            return Parameters.Befehl;
        }

        public int ExecuteNonQuery()
        {
            try { return Vorbereiten().ExecuteNonQuery(); }
            catch (SqliteException e) { throw new SqlException(e.Message, e); }
        }

        public SqlDataReader ExecuteReader()
        {
            try { return new SqlDataReader(Vorbereiten().ExecuteReader()); }
            catch (SqliteException e) { throw new SqlException(e.Message, e); }
        }

        public void Dispose() { Parameters.Befehl.Dispose(); }
    }

    public class SqlDataReader : IDisposable
    {
        readonly SqliteDataReader leser;
        internal SqlDataReader(SqliteDataReader leser) { this.leser = leser; }

        public bool Read() { return leser.Read(); }
        public bool IsDBNull(int i) { return leser.IsDBNull(i); }
        /// <summary>
        /// Accepts any value Convert.ToInt32 can convert; SqlClient's GetInt32 throws
        /// InvalidCastException unless the column is int.
        /// </summary>
        public int GetInt32(int i) { return Convert.ToInt32(leser.GetValue(i)); }
        public string GetString(int i) { return (string)leser.GetValue(i); }
        public void Close() { leser.Close(); }
        public void Dispose() { leser.Close(); }
    }
}
