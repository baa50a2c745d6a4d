// Stand-in für System.Data.OleDb (Jet 4.0 / Access .mdb): hier gibt es kein Jet, darum arbeiten die
// Typen, die der Code aufruft, mit SQLite über Mono.Data.Sqlite. Eine .mdb-Datei ist hier eine SQLite-Datei
// (Name und Pfad bleiben; schema/<Name>.sql legt sie an). Das Jet-SQL übersetzt JetSql.cs.
// Spaltentypen (wie in Jet-DDL deklariert) und was der Leser liefert:
//   COUNTER / AUTOINCREMENT / INTEGER / LONG / INT -> Int32   (AutoWert: ID INTEGER PRIMARY KEY AUTOINCREMENT)
//   SMALLINT / SHORT -> Int16,  BYTE -> Byte,  CURRENCY / MONEY -> Decimal,  DOUBLE / FLOAT -> Double,
//   SINGLE / REAL -> Single,  BIT / YESNO -> Boolean (gespeichert -1 / 0),
//   DATETIME / DATE -> DateTime (gespeichert als Text 'yyyy-MM-dd HH:mm:ss'; eine Zahl x liest sich als
//   DateTime.FromOADate(x), 0 also als 30.12.1899),  TEXT(n) / VARCHAR(n) / LONGTEXT (Memo) -> String.
//   Texte sind COLLATE NOCASE deklariert: Jet vergleicht ohne Groß-/Kleinschreibung (JetText in JetSql.cs).
// Ausdrücke ohne Typ (COUNT, SUM ...): ganze Zahlen als Int32, sonst wie SQLite sie liefert.
// Die Get...-Methoden wandeln den Wert in den verlangten Typ (Convert); DBNull ergibt InvalidCastException.
// Alle Verbindungen auf dieselbe Datei teilen sich eine SQLite-Verbindung: mehrere offene Leser und
// Schreiben während eines offenen Lesers gehen wie unter Jet. Fehler (fehlende Datei, falsches SQL) -> OleDbException.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Only three members, with the values System.Data.OleDb gives them; the real enum has many
    /// more.
    /// </summary>
    public enum OleDbType { Integer = 3, Date = 7, LongVarWChar = 203 }

    public class OleDbException : System.Data.Common.DbException
    {
        public OleDbException(string meldung, Exception innen = null) : base(meldung, innen) { }
    }

    public class OleDbConnection : IDisposable
    {
        static readonly Dictionary<string, SqliteConnection> Offen = new Dictionary<string, SqliteConnection>();
        static readonly Dictionary<string, int> Zaehler = new Dictionary<string, int>();
        string datei;
        internal SqliteConnection Sqlite;

        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        public string ConnectionString { get; set; }

        public void Open()
        {
            if (Sqlite != null) throw new InvalidOperationException("Die Verbindung ist bereits geöffnet.");
            string pfad = "";
            // Only Data Source is read; Provider and all other keys are ignored, whereas the real
            // class requires a Provider.
            foreach (string teil in (ConnectionString ?? "").Split(';'))
            {
                int gleich = teil.IndexOf('=');
                if (gleich > 0 && teil.Substring(0, gleich).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    pfad = teil.Substring(gleich + 1).Trim();
            }
            string name = pfad.Replace('\\', '/');
            if (name.Length > 1 && name[1] == ':') name = name.Substring(2);
            if (name == "" || !File.Exists(name)) throw new OleDbException("Die Datei '" + pfad + "' wurde nicht gefunden.");
            datei = Path.GetFullPath(name);
            lock (Offen)
            {
                if (!Offen.ContainsKey(datei))
                {
                    JetSql.Registrieren();
                    var verbindung = new SqliteConnection("Data Source=" + datei + ";Version=3");
                    try { verbindung.Open(); }
                    catch (SqliteException e) { throw new OleDbException(e.Message, e); }
                    Offen[datei] = verbindung;
                    Zaehler[datei] = 0;
                }
                Zaehler[datei]++;
                Sqlite = Offen[datei];
            }
        }

        public void Close()
        {
            if (Sqlite == null) return;
            lock (Offen)
            {
                if (--Zaehler[datei] == 0)
                {
                    Offen[datei].Close();
                    Offen.Remove(datei);
                }
            }
            Sqlite = null;
        }

        public void Dispose() { Close(); }
    }

    public class OleDbParameter
    {
        object wert;
        public string ParameterName { get; set; }
        public OleDbType? OleDbType { get; set; }
        public object Value
        {
            get { return wert; }
            set
            {
                wert = value;
                // Converts the value on assignment when a type was set; the real OleDbParameter
                // keeps Value as assigned.
                if (value == null || value is DBNull || OleDbType == null) return;
                if (OleDbType == System.Data.OleDb.OleDbType.Integer) wert = Convert.ToInt32(value);
                else if (OleDbType == System.Data.OleDb.OleDbType.Date) wert = Convert.ToDateTime(value);
                else wert = Convert.ToString(value);
            }
        }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            var p = new OleDbParameter { ParameterName = parameterName, Value = value };
            Add(p);
            return p;
        }

        public OleDbParameter Add(string parameterName, OleDbType oleDbType)
        {
            var p = new OleDbParameter { ParameterName = parameterName, OleDbType = oleDbType };
            Add(p);
            return p;
        }
    }

    public class OleDbCommand : IDisposable
    {
        public OleDbCommand() { }
        public OleDbCommand(string cmdText) { CommandText = cmdText; }
        public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; Connection = connection; }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        SqliteCommand Vorbereiten()
        {
            if (Connection == null || Connection.Sqlite == null)
                throw new InvalidOperationException("Die Verbindung ist nicht geöffnet.");
            int anzahl;
            var befehl = new SqliteCommand(JetSql.Uebersetzen(CommandText ?? "", out anzahl), Connection.Sqlite);
            if (anzahl > Parameters.Count)
                throw new OleDbException("Für mindestens einen erforderlichen Parameter wurde kein Wert angegeben.");
            for (int i = 0; i < anzahl; i++)
                befehl.Parameters.Add(new SqliteParameter("@p" + i, JetSql.Speicherwert(Parameters[i].Value)));
            return befehl;
        }

        public int ExecuteNonQuery()
        {
            try { using (SqliteCommand befehl = Vorbereiten()) return befehl.ExecuteNonQuery(); }
            catch (SqliteException e) { throw new OleDbException(e.Message, e); }
        }

        public OleDbDataReader ExecuteReader()
        {
            try { SqliteCommand befehl = Vorbereiten(); return new OleDbDataReader(befehl, befehl.ExecuteReader()); }
            catch (SqliteException e) { throw new OleDbException(e.Message, e); }
        }

        /// <summary>
        /// Empty: the SqliteCommand is disposed in ExecuteNonQuery or by the reader's Close, while
        /// the real OleDbCommand releases its resources here.
        /// </summary>
        public void Dispose() { }
    }

    public class OleDbDataReader : IDisposable
    {
        readonly SqliteCommand befehl;
        readonly SqliteDataReader leser;
        internal OleDbDataReader(SqliteCommand befehl, SqliteDataReader leser) { this.befehl = befehl; this.leser = leser; }

        public bool HasRows { get { return leser.HasRows; } }
        public int FieldCount { get { return leser.FieldCount; } }

        public bool Read()
        {
            try { return leser.Read(); }
            catch (SqliteException e) { throw new OleDbException(e.Message, e); }
        }

        public void Close() { leser.Close(); befehl.Dispose(); }
        public void Dispose() { Close(); }

        public bool IsDBNull(int i) { return leser.IsDBNull(i); }
        public object this[string name] { get { return GetValue(leser.GetOrdinal(name)); } }
        public object this[int i] { get { return GetValue(i); } }

        /// <summary>Wert im .NET-Typ, den Jet für den deklarierten Spaltentyp liefert</summary>
        public object GetValue(int i)
        {
            if (leser.IsDBNull(i)) return DBNull.Value;
            string typ = (leser.GetDataTypeName(i) ?? "").ToUpperInvariant();
            if (typ.IndexOf('(') >= 0) typ = typ.Substring(0, typ.IndexOf('('));
            switch (typ.Trim())
            {
                case "DATETIME": case "DATE":
                    try { return Convert.ToDateTime(leser.GetValue(i), CultureInfo.InvariantCulture); }
                    catch (FormatException) { return DateTime.FromOADate(leser.GetDouble(i)); }
                case "COUNTER": case "AUTOINCREMENT": case "INTEGER": case "LONG": case "INT": return Convert.ToInt32(leser.GetValue(i));
                case "SMALLINT": case "SHORT": return Convert.ToInt16(leser.GetValue(i));
                case "BYTE": return Convert.ToByte(leser.GetValue(i));
                case "CURRENCY": case "MONEY": return Math.Round(Convert.ToDecimal(leser.GetValue(i)), 4);
                case "DOUBLE": case "FLOAT": return Convert.ToDouble(leser.GetValue(i));
                case "SINGLE": case "REAL": return Convert.ToSingle(leser.GetValue(i));
                case "BIT": case "YESNO": return Convert.ToBoolean(leser.GetValue(i));
                case "": break;
                default: return Convert.ToString(leser.GetValue(i), CultureInfo.InvariantCulture);
            }
            object wert = leser.GetValue(i);
            if (wert is long && (long)wert >= int.MinValue && (long)wert <= int.MaxValue) return (int)(long)wert;
            return wert;
        }

        object Wert(int i)
        {
            object wert = GetValue(i);
            if (wert is DBNull) throw new InvalidCastException("Die angegebene Umwandlung ist ungültig (DBNull).");
            return wert;
        }

        /// <summary>
        /// Each typed getter converts any non-null value with Convert, unlike the real reader,
        /// which throws InvalidCastException when the column's type differs from the one asked for.
        /// </summary>
        public string GetString(int i) { return Convert.ToString(Wert(i)); }
        public short GetInt16(int i) { return Convert.ToInt16(Wert(i)); }
        public int GetInt32(int i) { return Convert.ToInt32(Wert(i)); }
        public decimal GetDecimal(int i) { return Convert.ToDecimal(Wert(i)); }
        public double GetDouble(int i) { return Convert.ToDouble(Wert(i)); }
        public bool GetBoolean(int i) { return Convert.ToBoolean(Wert(i)); }
        public DateTime GetDateTime(int i) { return Convert.ToDateTime(Wert(i)); }
    }
}
