/*
 * Shows one treatment record and its line items. Half a second after construction, a timer calls
 * AuftragUebernehmen, which checks both database files, reads a table name and ID from the command
 * line or falls back to a fixed pair, and passes them to DatenZeigen. DatenZeigen reads the header
 * row from the revenue database, fills the labels and hands the still open connection to
 * ListeFuellen, which builds the grid columns once and adds one row per matching line item. Name
 * and address are then read from a second database over a separate connection. AnwendungBeenden
 * guards itself with BeendenAusgefuehrt, so it logs and exits at most once.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace Nachkontrolle
{
  public partial class Form1 : Form
  {
    // *********************************************************************************************
    // *********************************************************************************************
    // Import der Routinen, um prüfen zu können ob die Datei vorhanden ist
    AldaDor.Dateien DieDateiExistiert = new AldaDor.Dateien();
    // *********************************************************************************************
    // *********************************************************************************************
    // Import der Routinen, um Datenbankinhalte zu lesen
    TorreMex.Datenbanken HoleSQLDatum = new TorreMex.Datenbanken();
    /// <summary>
    /// One instance of the same reader type per field kind; the methods below pick the instance by
    /// the value read, e.g. LeseLong for every Int32 field.
    /// </summary>
    TorreMex.Datenbanken LeseBetrag = new TorreMex.Datenbanken();
    TorreMex.Datenbanken LeseDatum = new TorreMex.Datenbanken();
    TorreMex.Datenbanken LeseDouble = new TorreMex.Datenbanken();
    TorreMex.Datenbanken LeseShort = new TorreMex.Datenbanken();
    TorreMex.Datenbanken LeseLong = new TorreMex.Datenbanken();
    TorreMex.Datenbanken LeseText = new TorreMex.Datenbanken();
    // *********************************************************************************************
    // *********************************************************************************************
    // Import der Routinen um Personen- und Produktdaten zu lesen
    EvreTro.Personen HolePerson = new EvreTro.Personen();
    /// <summary>
    /// ListeFuellen calls this once per grid row, over the revenue connection.
    /// </summary>
    SyleBex.Produkte HoleProdukt = new SyleBex.Produkte();
    // *********************************************************************************************
    // *********************************************************************************************
    // Import für Schreiben eines protokolls.
    AldaDor.Protokolle Prot = new AldaDor.Protokolle();
    /// <summary>
    /// lblStatus starts invisible in the designer; StatusAusgeben receives it as the target for
    /// every error message.
    /// </summary>
    DalvoVan.StatusZeile ZeigeStatus = new DalvoVan.StatusZeile();
    // *********************************************************************************************
    // Import der Routinen zum Umwandeln von Zahlen
    ElteVio.ZahlenUmwandeln WandleTextInGanzeZahl = new ElteVio.ZahlenUmwandeln();
    // *********************************************************************************************

    bool BeendenAusgefuehrt = false;

    //*********************************************
    //--------------------------------------------------------------
    public Form1()
    {
      InitializeComponent();
      DalvoVan.Fenster DasFenster = new DalvoVan.Fenster();
      // Counterpart of FensterpositionSpeichern in Form1_FormClosing.
      DasFenster.FensterPositionieren(this, 850, 400);
      DalvoVan.Fenster DieKopfzeile = new DalvoVan.Fenster();
      this.Text = DieKopfzeile.KopfzeileErstellen("Kontrolle und Nachbearbeitung", Global.VersionsDatum);
      // Logs the caption just built into this.Text.
      Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, this.Text + " gestartet.", 0, 10, "");
      // Loading is deferred to the first tick, 500 ms later, so the constructor returns and the
      // form can be shown before the database work starts.
      timer1.Interval = 500;
      timer1.Enabled = true;
    }

    bool StartVorgang = true;
    //--------------------------------------------------------------
    private void timer1_Tick(object sender, EventArgs e)
    {
      // Disabling first makes the tick fire once; otherwise AuftragUebernehmen would rerun every
      // 500 ms.
      timer1.Enabled = false;
      StartVorgang = false;
      AuftragUebernehmen();
    }
    //--------------------------------------------------------------
    public void AuftragUebernehmen()
    {
      bool Existiert = AlleDateienExistieren();
      if (Existiert == false)
      {
        ZeigeStatus.StatusAusgeben(lblStatus, System.Drawing.Color.Red, "Nicht alle Daten sind verfügbar!", 5, 0, 0, 0, System.Drawing.ContentAlignment.MiddleCenter, false);
        AnwendungBeenden();
      }

      // GetCommandLineArgs puts the executable path at index 0, so a table and an ID need a length
      // of at least 3.
      string[] Uebergabewerte = Environment.GetCommandLineArgs();

      int Anzahl = Uebergabewerte.Length;
      // The count includes the executable path, so a call with table and ID logs 3.
      Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Anzahl der Argumente: " + Anzahl.ToString(), 4, 10, "");

      // Wenn nicht Tabelle und ID übergeben wurden, die Testid verwenden
      if (Anzahl < 3)
      {
        // With fewer than two arguments, a fixed table and ID are shown.
        DatenZeigen("ArchivLieferungen", "11288");
      }
      else
      {
        // Argument 1 is used as a table name and argument 2 as the row ID; DatenZeigen checks both
        // before any query.
        string Datenbank = Uebergabewerte[1];
        string Transaktion = Uebergabewerte[2];
        Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Tabelle: " + Datenbank + ", ID: " + Transaktion, 4, 10, "");
        DatenZeigen(Datenbank, Transaktion);
      }
    }
    //--------------------------------------------------------------
    private void Form1_FormClosing(object sender, FormClosingEventArgs e)
    {
      DalvoVan.Fenster DasFenster = new DalvoVan.Fenster();
      // Saves the position that the constructor restored through FensterPositionieren.
      DasFenster.FensterpositionSpeichern(this);
    }
    //-----------------------------------------------
    public void AnwendungBeenden()
    {
      // Repeated calls return here, so the exit log entry and the exit request happen once.
      if (BeendenAusgefuehrt == true)
      {
        return;
      }
      BeendenAusgefuehrt = true;

      string Aktuell = Application.ExecutablePath;
      Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Anwendung wird beendet: " + Aktuell, 0, 10, "");

      // MessageLoop is true while Application.Run drives this thread; without a loop the process
      // ends directly with exit code 1.
      if (Application.MessageLoop)
      {
        // WinForms app
        Application.Exit();
      }
      else
      {
        // Console app
        Environment.Exit(1);
      }
    }
    //-----------------------------------------------
    public bool AlleDateienExistieren()
    {
      //Nun wird geprüft, ob die erwartete Datei zur Verfügung steht
      AldaDor.DateiTyp DatBuchungslog = DieDateiExistiert.DateiExistiert(Global.UmsatzDBName);
      // The first missing file is logged and ends the check; the second file is then not tested.
      if (DatBuchungslog.Existiert == false)
      {
        Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, Global.UmsatzDBName + " fehlt.", 0, 10, "");
        return false;
      }

      DatBuchungslog = DieDateiExistiert.DateiExistiert(Global.KontaktDBName);
      if (DatBuchungslog.Existiert == false)
      {
        Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, Global.KontaktDBName + " fehlt.", 0, 10, "");
        return false;
      }

      return true;
    }
    //----------------------------------------------------------------
    private bool TabellennameGueltig(string Tabelle)
    {
      // Without this test an empty name would pass, because the loop below never runs on zero
      // characters.
      if (string.IsNullOrEmpty(Tabelle))
      {
        return false;
      }
      foreach (char Zeichen in Tabelle)
      {
        // Only letters, digits and underscores are allowed, e.g. "ArchivLieferungen" passes and
        // "Archiv Lieferungen" fails on the space.
        if (!char.IsLetterOrDigit(Zeichen) && Zeichen != '_')
        {
          return false;
        }
      }
      return true;
    }
    //----------------------------------------------------------------
    private void DatenZeigen(string Tabelle, string strID)
    {
      Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "DatenZeigen wird geöffnet: " + Tabelle + "  " + strID, 4, 10, "");

      // If the conversion yields 0, the method returns with no labels filled and no status shown.
      int IDZahl = WandleTextInGanzeZahl.TextInLong(strID);
      if (IDZahl == 0)
      {
        return;
      }

      // The table name is concatenated into both SQL statements, so it must pass
      // TabellennameGueltig first.
      if (!TabellennameGueltig(Tabelle))
      {
        return;
      }

      string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.UmsatzDBName;
      // The ID is inserted as the formatted integer IDZahl, not as the raw argument text.
      string sqlExpression = "SELECT Zeitpunkt, PersonenID, Behandlungsnummer FROM " + Tabelle + " WHERE ID = " + IDZahl.ToString();

      try
      {
        // These defaults stay if no row matches: DateTime.MinValue, PersonenID 0 and
        // Behandlungsnummer 0 are then still passed to ListeFuellen and NameHolen.
        DateTime DatNachkontrolle = new DateTime();
        int PersonenID = 0;
        int Behandlungsnummer = 0;
        using (System.Data.OleDb.OleDbConnection connection = new OleDbConnection(ConnectionString))
        {
          connection.Open();
          using (OleDbCommand command = new OleDbCommand(sqlExpression, connection))
          {
            using (System.Data.OleDb.OleDbDataReader reader = command.ExecuteReader())
            {
              // Only the first row is used; the break stops after it.
              while (reader.Read())
              {
                DatNachkontrolle = LeseDatum.FeldLesenDateTime(reader, 0);
                lblDatum.Text = DatNachkontrolle.ToString("dd.MM.yyyy");
                lblWochentag.Text = DatNachkontrolle.ToString("dddd");
                PersonenID = LeseLong.FeldLesenInt32(reader, 1);
                lblKundennummer.Text = PersonenID.ToString();

                Behandlungsnummer = LeseLong.FeldLesenInt32(reader, 2);
                lblBehandlungsnummer.Text = Behandlungsnummer.ToString();
                break;
              }
            }
          }
          // Runs on the same open connection before Close, using the three header values as filter
          // keys.
          ListeFuellen(connection, Tabelle, DatNachkontrolle, PersonenID, Behandlungsnummer);
          connection.Close();
        }

        // Nach geschlossener Verbindung werden nun die Kontaktdaten geholt
        ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.KontaktDBName;
        // A second connection is needed because names and addresses live in the contact database.
        using (System.Data.OleDb.OleDbConnection connection2 = new OleDbConnection(ConnectionString))
        {
          connection2.Open();
          // The same call fills the name label with argument 1 and the address label with argument
          // 13.
          string PersonenName = HolePerson.NameHolen(connection2, PersonenID, 1);
          lblNamen.Text = PersonenName;
          string PersonenAdresse = HolePerson.NameHolen(connection2, PersonenID, 13);
          lblAdresse.Text = PersonenAdresse;
          connection2.Close();
        }
      }
      catch
      {
        // Any exception from either database, including a failed Open, ends here; labels filled
        // before the failure keep their values.
        ZeigeStatus.StatusAusgeben(lblStatus, System.Drawing.Color.IndianRed, "Daten sind unvollständig, weil Abfragefehler!", -1, 0, 0, 0, System.Drawing.ContentAlignment.MiddleCenter, false);
      }
    }
    //--------------------------------------------------------------
    private void SpaltenErstellen()
    {
      // wenn dgv1.Columns.Count > 0 dann bedeutet das, dass die Spalten schon erstellt sind
      // und ein neuer Aufbau wird verhindert.

      if (dgv1.Columns.Count > 0)
      { return; }

      // Runs only on the first call, because the guard above returns once columns exist.
      dgv1.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 11);
      dgv1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
      dgv1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
      // Sets seven columns before the helper calls below.
      dgv1.ColumnCount = 7;

      short ColumnIndex = 0;
      DaltaLix.DataGridViewFunktionen SpaltenErstellen = new DaltaLix.DataGridViewFunktionen();
      // Each call takes ColumnIndex and its return value is passed to the next call, so the order
      // of these lines is the grid's column order.
      ColumnIndex = SpaltenErstellen.DataGridViewSpalteHinzufuegen(dgv1, ColumnIndex, "ID", 0, DataGridViewContentAlignment.MiddleCenter, "ID", true, false);
      ColumnIndex = SpaltenErstellen.DataGridViewSpalteHinzufuegen(dgv1, ColumnIndex, "Menge", 60, DataGridViewContentAlignment.MiddleRight, "Menge", true, false);
      ColumnIndex = SpaltenErstellen.DataGridViewSpalteHinzufuegen(dgv1, ColumnIndex, "Einheit", 90, DataGridViewContentAlignment.MiddleLeft, "Einheit", true, false);
      ColumnIndex = SpaltenErstellen.DataGridViewSpalteHinzufuegen(dgv1, ColumnIndex, "Bezeichnung", 360, DataGridViewContentAlignment.MiddleLeft, "Bezeichnung", true, false);
      ColumnIndex = SpaltenErstellen.DataGridViewSpalteHinzufuegen(dgv1, ColumnIndex, "Charge", 150, DataGridViewContentAlignment.MiddleLeft, "Charge", true, false);
      ColumnIndex = SpaltenErstellen.DataGridViewSpalteHinzufuegen(dgv1, ColumnIndex, "Preis", 80, DataGridViewContentAlignment.MiddleRight, "Preis", true, false);
      ColumnIndex = SpaltenErstellen.DataGridViewSpalteHinzufuegen(dgv1, ColumnIndex, "A", 40, DataGridViewContentAlignment.MiddleCenter, "A", true, false);
    }
    //--------------------------------------------------------------
    private void ListeFuellen(System.Data.OleDb.OleDbConnection DB, string Tabelle, DateTime Datum, int PersonenID, int Behandlungsnummer)
    {
      // Die Spalten werden erstellt und für Anzeige vorbereitet.
      SpaltenErstellen();

      // Line items are matched by the header's Zeitpunkt, PersonenID and Behandlungsnummer, not by
      // the ID passed in; SQLDatumUhrzeit supplies the date literal, and ORDER BY ID keeps grid
      // rows in ID order.
      string sqlExpression = "SELECT ID, Anzahl, Preis, Charge, ProduktID, Angewandtes " + "FROM " + Tabelle + " WHERE Zeitpunkt = " + HoleSQLDatum.SQLDatumUhrzeit(Datum) + " AND PersonenID = " + PersonenID.ToString() + " AND Behandlungsnummer = " + Behandlungsnummer.ToString() + " ORDER BY ID";

      using (System.Data.OleDb.OleDbCommand command = new OleDbCommand(sqlExpression, DB))
      {
        using (System.Data.OleDb.OleDbDataReader reader = command.ExecuteReader())
        {
          while (reader.Read())
          {
            int ID = LeseLong.FeldLesenInt32(reader, 0);
            // Anzahl is read as double and cast to decimal; Menge and Preis are later shown with
            // ToString in the current culture.
            decimal Menge = (decimal)LeseDouble.FeldLesenDouble(reader, 1);
            decimal Preis = LeseBetrag.FeldLesenWaehrung(reader, 2);
            string Charge = LeseText.FeldLesenString(reader, 3, "");
            int ProduktID = LeseLong.FeldLesenInt32(reader, 4);
            short Abrechnung = LeseShort.FeldLesenInt16(reader, 5);

            string Angewandt = "";
            // Any nonzero Angewandtes value marks the row with "A"; 0 leaves that column empty.
            if (Abrechnung != 0)
            {
              Angewandt = "A";
            }

            // One product lookup per row, on the same connection while this reader is still open.
            SyleBex.ProduktTyp DasProdukt = HoleProdukt.ProduktHolen(DB, ProduktID);
            string Bezeichnung = DasProdukt.Bezeichnung;
            string Einheit = DasProdukt.Einheit;

            // The array order must match the column order from SpaltenErstellen: ID, Menge,
            // Einheit, Bezeichnung, Charge, Preis, A.
            string[] row = new string[] { ID.ToString(), Menge.ToString(), Einheit, Bezeichnung, Charge, Preis.ToString(), Angewandt };
            // Rows are only appended, never cleared, so a second call would add to the existing
            // list.
            dgv1.Rows.Add(row);

          }
        }
      }
    }
    //--------------------------------------------------------------
  }
}
