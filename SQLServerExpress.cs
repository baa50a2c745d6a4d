/*
 * Runs SQL Server commands on an open connection that the caller supplies. One method inserts a
 * contact row using named parameters. The other maps a type keyword to a SQL Server column type
 * and adds that column with ALTER TABLE.
 */
using System;
using System.Data.SqlClient;

internal class SQLServerExpress
{
	/// <summary>
	/// Null fields are stored as empty strings rather than NULL. Returns true after a successful
	/// insert; a failure surfaces as an exception.
	/// </summary>
	public bool KontaktHinzuSql(SqlConnection connection, string Namen, string Adresse, string Telefon, string EMail)
	{
		string text = "INSERT INTO Kontakte (Namen, Adresse, Telefon, EMail) VALUES (@Namen, @Adresse, @Telefon, @EMail)";
		using (SqlCommand sqlCommand = new SqlCommand(text, connection))
		{
			sqlCommand.Parameters.AddWithValue("@Namen", Namen ?? "");
			sqlCommand.Parameters.AddWithValue("@Adresse", Adresse ?? "");
			sqlCommand.Parameters.AddWithValue("@Telefon", Telefon ?? "");
			sqlCommand.Parameters.AddWithValue("@EMail", EMail ?? "");
			sqlCommand.ExecuteNonQuery();
		}
		return true;
	}

	public bool FeldHinzufuegenSql(SqlConnection connection, string Tabelle, string Feld, string Typ, int Groesse = 0, bool NullErlauben = true)
	{
		string text = "";
		// Upper-casing makes the keyword match regardless of case, so "Text" and "text" both reach
		// the TEXT branch.
		string text2 = Typ.ToUpper();
		if (text2 == "DATETIME" || text2 == "DATE")
		{
			text = "DATETIME";
		}
		if (text2 == "TEXT")
		{
			// With the default Groesse of 0 this produces VARCHAR(MAX).
			text = Groesse == 0 ? "VARCHAR(MAX)" : "VARCHAR(" + Groesse.ToString() + ")";
		}
		if (text2 == "BOOLEAN")
		{
			text = "BIT";
		}
		if (text2 == "LONG")
		{
			text = "BIGINT";
		}
		if (text2 == "DOUBLE")
		{
			text = "FLOAT";
		}
		if (text2 == "CURRENCY")
		{
			text = "MONEY";
		}
		// A keyword not mapped above passes through as typed, upper-cased, so "int" becomes INT.
		if (text == "")
		{
			text = text2;
		}
		string text3 = "";
		if (!NullErlauben)
		{
			// Table, field and type are spliced into the statement text because DDL identifiers
			// cannot be passed as parameters.
			text3 = "ALTER TABLE " + Tabelle + " ADD " + Feld + " " + text + " NOT NULL";
		}
		else
		{
			text3 = "ALTER TABLE " + Tabelle + " ADD " + Feld + " " + text + " NULL";
		}
		using (SqlCommand sqlCommand = new SqlCommand(text3, connection))
		{
			sqlCommand.ExecuteNonQuery();
		}
		return true;
	}
}
