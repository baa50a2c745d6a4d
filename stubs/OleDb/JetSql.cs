// Stand-in: übersetzt das Jet-SQL (Access), das der Code schreibt, in SQLite-SQL für stubs/OleDb.
// Regeln (nur was der Code braucht):
//   #MM/dd/yyyy#, #MM/dd/yyyy HH:mm:ss#, #MM/dd/yyyy HH.mm.ss#  -> 'yyyy-MM-dd HH:mm:ss' (Datum als ISO-Text)
//   true / false                                                -> -1 / 0 (Ja/Nein wie Jet)
//   ? und @Name (außerhalb von Texten)                          -> @p0, @p1 ... nach Stellung
//   "Text"                                                      -> 'Text' (Jet-Textliteral)
//   [Tabelle.Spalte]                                            -> [Tabelle].[Spalte]
// [Namen] mit Umlauten oder '-', UNION, GROUP BY, BETWEEN, MAX/SUM/COUNT versteht SQLite selbst.
// Texte vergleicht Jet ohne Groß-/Kleinschreibung, auch bei Umlauten, und ordnet sie nach der Sprache:
// darum ersetzt JetLike das LIKE von SQLite (% und _) und JetText die Sortierfolge NOCASE der Textspalten.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    [SqliteFunction(Name = "like", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal class JetLike : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] is DBNull || args[1] is DBNull) return DBNull.Value;
            string muster = "^" + Regex.Escape(Convert.ToString(args[0], CultureInfo.InvariantCulture)).Replace("%", ".*").Replace("_", ".") + "$";
            return Regex.IsMatch(Convert.ToString(args[1], CultureInfo.InvariantCulture), muster, RegexOptions.IgnoreCase | RegexOptions.Singleline) ? 1 : 0;
        }
    }

    [SqliteFunction(Name = "NOCASE", FuncType = FunctionType.Collation)]
    internal class JetText : SqliteFunction
    {
        public override int Compare(string x, string y) { return string.Compare(x, y, StringComparison.CurrentCultureIgnoreCase); }
    }

    internal static class JetSql
    {
        static bool registriert;

        /// <summary>Meldet JetLike und JetText bei Mono.Data.Sqlite an (gilt für jede danach geöffnete Verbindung)</summary>
        internal static void Registrieren()
        {
            if (registriert) return;
            SqliteFunction.RegisterFunction(typeof(JetLike));
            SqliteFunction.RegisterFunction(typeof(JetText));
            registriert = true;
        }

        internal const string DatumFormat = "yyyy-MM-dd HH:mm:ss";
        static readonly string[] DatumFormate = { "M/d/yyyy", "M/d/yyyy H:m:s", "M/d/yyyy H.m.s", "M/d/yyyy H:m", "yyyy-M-d", "yyyy-M-d H:m:s" };

        /// <summary>Übersetzt Jet-SQL; anzahl = Zahl der Platzhalter</summary>
        internal static string Uebersetzen(string sql, out int anzahl)
        {
            var aus = new StringBuilder();
            anzahl = 0;
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'' || c == '"')
                {
                    int ende = i + 1;
                    var text = new StringBuilder();
                    while (ende < sql.Length)
                    {
                        if (sql[ende] == c && ende + 1 < sql.Length && sql[ende + 1] == c) { text.Append(c); ende += 2; continue; }
                        if (sql[ende] == c) break;
                        text.Append(sql[ende]);
                        ende++;
                    }
                    aus.Append('\'').Append(text.ToString().Replace("'", "''")).Append('\'');
                    i = ende + 1;
                }
                else if (c == '[')
                {
                    int ende = sql.IndexOf(']', i);
                    if (ende < 0) throw new OleDbException("Syntaxfehler im Namen: " + sql.Substring(i));
                    aus.Append('[').Append(sql.Substring(i + 1, ende - i - 1).Replace(".", "].[")).Append(']');
                    i = ende + 1;
                }
                else if (c == '#')
                {
                    int ende = sql.IndexOf('#', i + 1);
                    DateTime datum;
                    if (ende < 0 || !DateTime.TryParseExact(sql.Substring(i + 1, ende - i - 1).Trim(), DatumFormate, CultureInfo.InvariantCulture, DateTimeStyles.None, out datum))
                        throw new OleDbException("Syntaxfehler in Datum in Abfrageausdruck: " + sql.Substring(i));
                    aus.Append('\'').Append(datum.ToString(DatumFormat, CultureInfo.InvariantCulture)).Append('\'');
                    i = ende + 1;
                }
                else if (c == '?' || (c == '@' && i + 1 < sql.Length && (char.IsLetterOrDigit(sql[i + 1]) || sql[i + 1] == '_')))
                {
                    i++;
                    if (c == '@') while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_')) i++;
                    aus.Append("@p").Append(anzahl++);
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    int ende = i;
                    while (ende < sql.Length && (char.IsLetterOrDigit(sql[ende]) || sql[ende] == '_')) ende++;
                    string wort = sql.Substring(i, ende - i);
                    if (wort.Equals("true", StringComparison.OrdinalIgnoreCase)) aus.Append("-1");
                    else if (wort.Equals("false", StringComparison.OrdinalIgnoreCase)) aus.Append("0");
                    else aus.Append(wort);
                    i = ende;
                }
                else { aus.Append(c); i++; }
            }
            return aus.ToString();
        }

        /// <summary>Wert eines Parameters so, wie Jet ihn speichert (Datum als ISO-Text, Ja = -1)</summary>
        internal static object Speicherwert(object wert)
        {
            if (wert == null || wert is DBNull) return DBNull.Value;
            if (wert is bool) return (bool)wert ? -1 : 0;
            if (wert is DateTime) return ((DateTime)wert).ToString(DatumFormat, CultureInfo.InvariantCulture);
            if (wert is decimal) return (double)(decimal)wert;
            if (wert is Enum) return Convert.ToInt32(wert);
            return wert;
        }
    }
}
