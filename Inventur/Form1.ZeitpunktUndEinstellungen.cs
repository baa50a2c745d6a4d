/*
 * Backs the inventory form's batch grid and its option controls. Handlers remove rows with a zero
 * total, or expired rows and rows whose total is at most zero, mark duplicate batches, and merge
 * duplicates by summing their quantity columns. Each grid column is addressed by a fixed index.
 * Two timers drive the view: tmrTabelleFaerben recolours the grid once after scrolling or row
 * removal, and tmrZeitpunkt shows the current time. A turquoise txtZeitpunkt marks a user-entered
 * time point, so that colour works as a mode flag read by several methods. Checkbox changes are
 * written as "1"/"0" to the INI file under the form's Name and are read back in
 * EinstellungenHolen.
 */
namespace Inventur;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Linq;
using ElteVio;
using DaltaLix;
using DalvoVan;
using AldaDor;

using static System.Windows.Forms.DataGridView;
using Label = System.Windows.Forms.Label;


public partial class Form1
{

  /// <summary>
  /// Removes every row whose column 10 converts to exactly zero; rows with a positive or negative
  /// value stay. The option controls and the grid are disabled for the whole loop and enabled again
  /// afterwards.
  /// </summary>
  private void AlleAbgeschloChargEntf_Click(object sender, EventArgs e)
  {

    // An empty grid only gets a red message, so the progress bar is never shown.
    if (this.dataGridView1.RowCount == 0)
    {
      GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.IndianRed, "Keine Zeilen zum Entfernen vorhanden!", 2);
      return;
    }


    // The count is taken once before any removal, so the loop start does not depend on rows
    // removed inside it.
    int GesamtZeilen = this.dataGridView1.RowCount;

    GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.Yellow, "Entferne alle Zeilen, die keine Menge im Bestand haben.", -1);
    this.progressBar1.Maximum = GesamtZeilen;
    this.progressBar1.Visible = true;
    dataGridView1.Enabled = false;
    ObjekteAktivieren(false);
    // Running from the last row to the first means RemoveAt(y) shifts only rows that were already
    // visited, so no row is skipped.
    for (int y = GesamtZeilen - 1; y >= 0; y--)
    {

      // The bar counts down from GesamtZeilen - 1 to 0, which stays inside Maximum = GesamtZeilen.
      this.progressBar1.Value = y;
      // DoEvents lets the bar repaint during the long loop. The grid and option controls were
      // disabled just before, so they take no input meanwhile.
      Application.DoEvents();
      this.progressBar1.Refresh();
      this.progressBar1.Update();

      // The cell text is turned into a number by BetragtextInCurrency, the same conversion the
      // merge uses for its quantity columns.
      string Menge5 = (string)dataGridView1[10, y].Value;
      decimal MengeDecimal = WandleTextInDecimal.BetragtextInCurrency(Menge5);

      if (MengeDecimal == 0)
      {
        dataGridView1.Rows.RemoveAt(y);

      }



    }
    this.progressBar1.Visible = false;
    ObjekteAktivieren(true);
    dataGridView1.Enabled = true;
    // Row removal leaves the colouring out of date, so the one-shot recolour timer is started
    // again.
    tmrTabelleFaerben.Enabled = true;

  } // Ende von AlleAbgeschloChargEntf_Click


  private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
  {


  } // Ende von contextMenuStrip1_Opening


  /// <summary>
  /// Prints the whole list through GanzeListeDrucken, passing a fixed printer name and true,
  /// between a yellow start message and a green end message.
  /// </summary>
  private void ganzeListeAlsPDFamDesktop_Click(object sender, EventArgs e)
  {

    GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.Yellow, "Die Liste wird als PDF auf den Desktop gelegt.", -1);
    GanzeListeDrucken("Bullzip_PDF_Printer", true);
    GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.Green, "Die Liste wurde als PDF auf den Desktop gelegt.", 2);


  } // Ende von ganzeListeAlsPDFamDesktop_Click


  /// <summary>
  /// Switching the timer off and on restarts its interval, so recolouring runs only after scrolling
  /// has paused for one full interval.
  /// </summary>
  private void dataGridView1_Scroll(object sender, ScrollEventArgs e)
  {
    this.tmrTabelleFaerben.Enabled = false;
    this.tmrTabelleFaerben.Enabled = true;
  }


  /// <summary>
  /// The handler switches its own timer off first, so each start of tmrTabelleFaerben leads to
  /// exactly one TabelleFaerben call.
  /// </summary>
  private void tmrTabelleFaerben_Tick(object sender, EventArgs e)
  {
    // Färben der Tabellenfelder abhängig von den Bildlaufleisten.
    tmrTabelleFaerben.Enabled = false;
    TabelleFaerben();



  } // Ende von tmrTabelleFaerben_Tick


  #region Zeitpunktsteuerung

  /// <summary>
  /// While txtZeitpunkt is turquoise the user is editing a time point, and the tick leaves its text
  /// untouched; otherwise it shows the live clock.
  /// </summary>
  private void tmrZeitpunkt_Tick(object sender, EventArgs e)
  {

    if (txtZeitpunkt.BackColor == System.Drawing.Color.Turquoise)
    {

    }
    else
      AktuellenZeitpunktZeigen();
  } // Ende von tmrZeitpunkt_Tick


  private void AktuellenZeitpunktZeigen()
  {
    DateTime JetztZeit = DateTime.Now;
    // The pattern gives 17 characters (8 for the date, a space, 8 for the time), which is the
    // length txtZeitpunkt_TextChanged requires.
    this.txtZeitpunkt.Text = JetztZeit.ToString("dd.MM.yy HH:mm:ss");

  } // Ende von AktuellenZeitpunktZeigen


  /// <summary>
  /// Toggles between live clock and manual time point, using the turquoise back colour as the
  /// current mode. Entering manual mode does not stop tmrZeitpunkt; the tick simply skips while the
  /// box is turquoise.
  /// </summary>
  private void txtZeitpunkt_MouseDoubleClick(object sender, MouseEventArgs e)
  {
    if (txtZeitpunkt.BackColor != System.Drawing.Color.Turquoise)
    {
      label2.ForeColor = Color.Turquoise;
      label2.Enabled = false;
      txtZeitpunkt.BackColor = System.Drawing.Color.Turquoise;
      txtZeitpunkt.ForeColor = Color.White;
      txtZeitpunkt.Enabled = true;
    }
    else
    {
      label2.ForeColor = Color.Black;
      label2.Enabled = true;
      txtZeitpunkt.BackColor = System.Drawing.Color.White;
      txtZeitpunkt.ForeColor = Color.Black;
      // The box is disabled before AktuellenZeitpunktZeigen writes the clock text, so
      // txtZeitpunkt_TextChanged returns early and does not clear results or re-validate.
      txtZeitpunkt.Enabled = false;
      AuswertungLeeren();
      AktuellenZeitpunktZeigen();
      this.tmrZeitpunkt.Enabled = true;
    }

  } // Ende von txtZeitpunkt_MouseDoubleClick


  /// <summary>
  /// Same toggle as on the text box, but entering manual mode also opens the calendar through
  /// KalenderEinblenden.
  /// </summary>
  private void label2_MouseDoubleClick(object sender, MouseEventArgs e)
  {
    DateTime JetztZeit = DateTime.Now;

    if (txtZeitpunkt.BackColor != System.Drawing.Color.Turquoise)
    {

      label2.ForeColor = Color.Turquoise;
      label2.Enabled = false;
      txtZeitpunkt.BackColor = System.Drawing.Color.Turquoise;
      txtZeitpunkt.Enabled = true;
      KalenderEinblenden();
    }
    else
    {
      label2.ForeColor = Color.Black;
      // The text box is still enabled here, so when this text differs from the old one,
      // txtZeitpunkt_TextChanged validates it and enables cmdAuswerten before the box is disabled
      // below.
      this.txtZeitpunkt.Text = JetztZeit.ToString("dd.MM.yy HH:mm:ss");
      txtZeitpunkt.BackColor = System.Drawing.Color.White;
      txtZeitpunkt.Enabled = false;

      LoescheAlleAnzeigen();
      this.tmrZeitpunkt.Enabled = true;
    }

  } // Ende von label2_MouseDoubleClick



  #endregion Zeitpunkt

  /// <summary>
  /// Einträge in der Spalte ZulassungsNr werden gezählt.
  /// </summary>
  public int ZulassungsnummernZaehlen(DataGridView dataGridView1)
  {


    // An empty grid returns 0 before any status message is shown.
    if (dataGridView1.Rows.Count == 0)
      return 0;

    int Zaehler = 0;
    string AlteZul = "";
    GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.LightSkyBlue, "Zähle Zulassungsnummern...", -1);

    // Counts runs of equal values in column 1, not distinct values. A value is counted when it
    // differs from the row above and is not empty. Example: "A","A","","B","A" gives A (1), skip,
    // skip, B (2), A (3) = 3.
    for (int y = 0; y < dataGridView1.Rows.Count; y++)
    {
      string Zulassung = (string)dataGridView1[1, y].Value;

      if (Zulassung != AlteZul)
      {
        if (Zulassung != "")
          Zaehler++;
      }

      AlteZul = Zulassung;
    }
    return Zaehler;
  } // Ende von ZulassungsnummernZaehlen



  /// <summary>
  /// new bool() is false, so this returns whenever the box is disabled, for example while the clock
  /// writes into it.
  /// </summary>
  private void txtZeitpunkt_TextChanged(object sender, EventArgs e)
  {

    if (new bool().Equals(txtZeitpunkt.Enabled))
      return;

    // Any edit first clears the results and disables cmdAuswerten; the button is enabled again
    // only if the checks below pass.
    AuswertungLeeren();
    cmdAuswerten.Enabled = false;
    string komplett = this.txtZeitpunkt.Text;

    // Only text of exactly 17 characters, as produced by "dd.MM.yy HH:mm:ss", is accepted.
    if (komplett.Length != 17)
    {
      GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.IndianRed, "Das Format für den Zeitpunkt ist nicht korrekt. Korrektes Format: dd.mm.yy hh:mm:ss", -1);
      return;
    }

    // Finds the two dots, the first space, and the two colons after that space. IndexOf returns -1
    // when a separator is missing, which fails the check below.
    int TaPos = komplett.IndexOf(".");
    int MoPos = komplett.IndexOf(".", TaPos + 1);
    int LeerPos = komplett.IndexOf(" ");
    int DoPos = komplett.IndexOf(":", LeerPos + 1);
    int FaPos = komplett.IndexOf(":", DoPos + 1);

    // Each separator must have at least one character before it. For "dd.MM.yy HH:mm:ss" the
    // positions 2, 5, 8, 11, 14 pass. Digits and value ranges are not checked here.
    if (TaPos < 1 || MoPos < TaPos + 2 || LeerPos < MoPos + 2 || DoPos < LeerPos + 2 || FaPos < DoPos + 2)
    {
      GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.IndianRed, "Das Format für den Zeitpunkt ist nicht korrekt. Korrektes Format: dd.mm.yy hh:mm:ss", -1);
      return;
    }
    GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.GreenYellow, "Das Format für Datum und Uhrzeit passt.", -1);
    cmdAuswerten.Enabled = true;

  } // Ende von txtZeitpunkt_TextChanged


  private void txtZeitpunkt_Enter(object sender, EventArgs e)
  {

    // Keeps the text as it was when focus arrived, in ZeitpunktBeiFokussierung.
    ZeitpunktBeiFokussierung = this.txtZeitpunkt.Text;

  } // Ende von txtZeitpunkt_Enter

  /// <summary>
  /// Aktualisiert die Zusatzprogramme auf Aktualität.
  /// </summary>
  public void ZusatzprogrammeAktualisieren()
  {
    // The copies run only when ProgrammierOberflaeche returns true; otherwise the method returns
    // without any message.
    Umgebung Programmierung = new();

    bool ProgOberFlaeche = Programmierung.ProgrammierOberflaeche();

    if (!ProgOberFlaeche)
      return;

    string OrdnerStammdaten = HoleEigenenOrdner.OrdnerDerAnwendung();
    GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.Orange, "Starte Aktualisierung der Zusatzprogramme.", -1);
    // Copies from a fixed build path into the application folder. The second copy is attempted
    // only if the first one reports success, and each failure ends the method with a dark-red
    // message.
    bool erg = KopiereDateiWennNeu.DateikopierenWennNeu
      (@"c:\vs\Praxisverwaltung\ProduktStammdaten\bin\Debug\ProduktStammdaten.exe",
      OrdnerStammdaten + @"\ProduktStammdaten.exe");
    if (erg == false)
    {
      GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.DarkRed, "Die Datei ProduktStammdaten.exe konnte nicht aktualisiert werden!", 2);
      return;
    }

    erg = KopiereDateiWennNeu.DateikopierenWennNeu
      (@"c:\vs\Praxisverwaltung\Nachkontrolle\bin\Debug\Nachkontrolle.exe",
      OrdnerStammdaten + @"\Nachkontrolle.exe");
    if (erg == false)
    {
      GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.DarkRed, "Die Datei Nachkontrolle.exe konnte nicht aktualisiert werden!", 2);
      return;
    }

    GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.Green, "Zusatzprogramme aktualisiert.", 2);



  } // Ende von ZusatzprogrammeAktualisieren


  private void AuswertungLeeren()
  {
    LoescheAlleAnzeigen();
  } // Ende von AuswertungLeeren


  private void chkVerbrauchteZeigen_CheckedChanged(object sender, EventArgs e)
  {

    // While the start flag is set, settings are being applied in code, so nothing is cleared or
    // written back.
    if (GlobEinst.StartVorgang)
      return;  // Vorgegeben vom Starten des Programmes oder vom Einlesen der Einstellungen.

    LoescheAlleAnzeigen();

    string Name = this.Name;
    string Inhalt = "";
    if (chkVerbrauchteZeigen.Checked)
      Inhalt = "1";
    else
      Inhalt = "0";

    // Stored under the form's Name as section; EinstellungenHolen treats only the value 1 as
    // checked.
    SpeichereINI.INISpeichern(INIDateiname, Name, "VerbrauchteZeigen", Inhalt, false, 0, false, Global.ProgrammKuerzel);


  } // Ende von chkVerbrauchteZeigen_CheckedChanged


  private void GleicheChargenFinden()
  {


    // The start is logged before the empty-grid check, so an empty grid logs no end entry.
    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "GleicheChargenFinden beginnt.", 0, 10);
    if (dataGridView1.Rows.Count == 0)
      return;
    GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.Yellow, "Suche gleiche Chargen in der Liste...", -1);
    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Suche gleiche Chargen in der Liste...", 0, 10);




    // No rows are removed here, so y only moves forward by one per row.
    int y = 0;
    while (y < dataGridView1.Rows.Count)
    {
      string ChargNr1 = (string)dataGridView1[4, y].Value;
      string Zul1 = (string)dataGridView1[1, y].Value;
      string Anbrechen = (string)dataGridView1[11, y].Value;
      string Prozent = (string)dataGridView1[13, y].Value;

      // This check runs before the empty-batch skip, so rows without a batch number are coloured
      // too. Column 11 must trim to "0" and column 13 must be exactly "10%".
      if (Anbrechen.Trim() == "0" && Prozent == "10%")
      {
        // Reagenzien mit 10% Trocknungsverlust können mit 0E abgeschlossen werden!! Siehe LGL-Schreiben.
        // Damit diese aber in der Liste ausgewiesen werden, werden diese Zeilen rot eingefärbt.
        HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 2, y, System.Drawing.Color.IndianRed, true);


      }

      if (ChargNr1 == "")
      {
        y++;
        continue;
      }

      // Each pair of rows is compared once (z > y), so a batch that appears three times colours
      // all three cells.
      for (int z = y + 1; z < dataGridView1.Rows.Count; z++)
      {
        string ChargNr2 = (string)dataGridView1[4, z].Value;
        string Zul2 = (string)dataGridView1[1, z].Value;
        // A match needs both the batch (column 4) and column 1 to be equal; in that case both
        // column 4 cells turn violet.
        if (ChargNr1 == ChargNr2 && Zul1 == Zul2)
        {
          HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 4, y, System.Drawing.Color.Violet, true);
          HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 4, z, System.Drawing.Color.Violet, true);
        } // Falls die Chargennummern gleich sind.

      } // z Ende: suche nach gleiche Chargennummern	  

      y++;
    } // y Ende: gehe durch die Tabelle.



    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "GleicheChargenFinden beendet.", 0, 10);
  } // Ende von GleicheChargenFinden


  private void chkGleicheZusammenlegen_CheckedChanged(object sender, EventArgs e)
  {

    if (GlobEinst.StartVorgang)
      return;  // Vorgegeben vom Starten des Programmes oder vom Einlesen der Einstellungen.

    LoescheAlleAnzeigen();

    string Name = this.Name;
    string Inhalt = "";
    if (chkGleicheZusammenlegen.Checked)
      Inhalt = "1";
    else
      Inhalt = "0";

    SpeichereINI.INISpeichern(INIDateiname, Name, "GleicheZusammenlegen", Inhalt, false, 0, false, Global.ProgrammKuerzel);


  } // Ende von chkGleicheZusammenlegen_CheckedChanged


  private void chkAbgelaufeneZeigen_CheckedChanged(object sender, EventArgs e)
  {

    if (GlobEinst.StartVorgang)
      return;  // Vorgegeben vom Starten des Programmes oder vom Einlesen der Einstellungen.

    LoescheAlleAnzeigen();

    string Name = this.Name;
    string Inhalt = "";
    if (chkAbgelaufeneZeigen.Checked)
      Inhalt = "1";
    else
      Inhalt = "0";

    SpeichereINI.INISpeichern(INIDateiname, Name, "AbgelaufeneZeigen", Inhalt, false, 0, false, Global.ProgrammKuerzel);

  } // Ende von chkAbgelaufeneZeigen_CheckedChanged


  /// <summary>
  /// Applies the stored options to the controls. Only a stored 1 checks a box, and a missing key
  /// falls back to the default passed in. The CheckedChanged handlers return early while their
  /// start flag is set; otherwise each assignment here would clear the displays and write the value
  /// back.
  /// </summary>
  private void EinstellungenHolen()
  {


    string Name = this.Name;
    FunktionenFuerIni EinIni = new();

    int j = EinIni.INIZahlHolen(INIDateiname, Name, "AbgelaufeneZeigen", 0);
    if (j == 1)
      chkAbgelaufeneZeigen.Checked = true;
    else
      chkAbgelaufeneZeigen.Checked = false;

    j = EinIni.INIZahlHolen(INIDateiname, Name, "VerbrauchteZeigen", 0);
    if (j == 1)
      chkVerbrauchteZeigen.Checked = true;
    else
      chkVerbrauchteZeigen.Checked = false;


    j = EinIni.INIZahlHolen(INIDateiname, Name, "GleicheZusammenlegen", 0);
    if (j == 1)
      chkGleicheZusammenlegen.Checked = true;
    else
      chkGleicheZusammenlegen.Checked = false;

    j = EinIni.INIZahlHolen(INIDateiname, Name, "VersteckteNicht", 0);
    if (j == 1)
      chkVersteckteNicht.Checked = true;
    else
      chkVersteckteNicht.Checked = false;


    j = EinIni.INIZahlHolen(INIDateiname, Name, "InventurOhneChargeIgnorieren", 0);
    if (j == 1)
      chkInventurOhneChargeIgnorieren.Checked = true;
    else
      chkInventurOhneChargeIgnorieren.Checked = false;

    // chk10 and BegruendungErfassen default to 1, so they start checked when no value is stored;
    // all other boxes start unchecked.
    j = EinIni.INIZahlHolen(INIDateiname, Name, "chk10", 1);
    if (j == 1)
      chk10.Checked = true;
    else
      chk10.Checked = false;


    j = EinIni.INIZahlHolen(INIDateiname, Name, "chk13", 0);
    if (j == 1)
      chk13.Checked = true;
    else
      chk13.Checked = false;

    j = EinIni.INIZahlHolen(INIDateiname, Name, "chk20", 0);
    if (j == 1)
      chk20.Checked = true;
    else
      chk20.Checked = false;

    j = EinIni.INIZahlHolen(INIDateiname, Name, "BegruendungErfassen", 1);
    if (j == 1)
      chkBegruendungErfassen.Checked = true;
    else
      chkBegruendungErfassen.Checked = false;

    string IniSt = HoleIniString.INIStringHolen(INIDateiname, Name, "txtSuchen", "").Trim();

    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Vorheriger Suchtext: " + IniSt, 0, 10);

    if (IniSt.StartsWith("ProduktID:"))
      IniSt = "";  // Nicht den alten Text in die Suchbox packen.

    if (IniSt.StartsWith("Zulassung:"))
      IniSt = "";  // Nicht den alten Text in die Suchbox packen.



    this.txtSuchen.Text = IniSt;

    // A stored time point puts the form into manual time mode, with the clock timer stopped so it
    // keeps the stored text.
    string IniStZeitpunkt = HoleIniString.INIStringHolen(INIDateiname, Name, "txtZeitpunkt", "").Trim();

    if (IniStZeitpunkt != "")
    {
      this.label2.ForeColor = Color.Turquoise;
      // The box is disabled while its text is set, so txtZeitpunkt_TextChanged returns early;
      // cmdAuswerten is not changed here.
      this.txtZeitpunkt.Enabled = false;
      this.txtZeitpunkt.Text = IniStZeitpunkt;
      this.txtZeitpunkt.BackColor = System.Drawing.Color.Turquoise;
      this.txtZeitpunkt.Enabled = true;
      this.tmrZeitpunkt.Enabled = false;
    }


  } // Ende von EinstellungenHolen


  /// <summary>
  /// Merges rows with the same batch and the same key into one row, summing columns 7–9 and
  /// recomputing column 10. The merge respects unit conversions between Stk and Pkg. The
  /// merged-away row's column 0 value is appended to column 14 of the kept row.
  /// </summary>
  private void GleicheChargenZusammenlegen()
  {

    if (chkGleicheZusammenlegen.Checked == false)
      return;

    if (dataGridView1.Rows.Count == 0)
      return;

    GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.Yellow, "Lege gleiche Chargen zusammen...", -1);

    // The whole scan repeats three times over the current rows; each pass sees the grid as earlier
    // passes left it.
    for (int j = 0; j < 3; j++)
    {
      int i = 0;
      while (i < dataGridView1.Rows.Count)
      {

        string ChargNr = (string)dataGridView1[4, i].Value; // Standard ChargenNr
        string Zul1 = (string)dataGridView1[1, i].Value;  // Standard Zulassung

        string Zulassung = (string)dataGridView1[13, i].Value;
        // When column 1 is blank and column 13 is not "10%", the first space-separated word of the
        // description in column 2 serves as the comparison key instead.
        if (Zul1.Trim() == "" && Zulassung != "10%")
        {
          string Bezeichnung = (string)dataGridView1[2, i].Value;
          string[] Teile1 = Bezeichnung.Split(' ');

          if (Teile1.Length != 0)
          {
            Zul1 = Teile1[0];
          }
        }

        // Rows without a batch number are never merged and are not used as a base row.
        if (ChargNr == "")
        {
          i++;
          continue;
        }
        // Only later rows are compared, so each pair is looked at from its upper row.
        for (int z = i + 1; z < dataGridView1.Rows.Count; z++)
        {
          string ChargNr1 = (string)dataGridView1[4, z].Value; // Vergleichs-ChargenNr
          string Zul2 = (string)dataGridView1[1, z].Value; // Vergleichs-Zulassung
          Zulassung = (string)dataGridView1[13, z].Value;
          if (Zul2.Trim() == "" && Zulassung != "10%")
          {
            string Bezeichnung = (string)dataGridView1[2, z].Value;
            string[] Teile1 = Bezeichnung.Split(' ');

            if (Teile1.Length != 0)
            {
              Zul2 = Teile1[0];
            }
          }

          // Keys are derived the same way for both rows, so the later checks work on the same kind
          // of value.
          if (ChargNr == ChargNr1 && Zul1 == Zul2) // Gleiche Charge gefunden!
          {
            string Zulass1 = (string)dataGridView1[1, i].Value;
            string ProzAn1 = (string)dataGridView1[13, i].Value;
            if (Zulass1.Trim() == "" && ProzAn1 != "10%")
            {
              string Bezeichnung = (string)dataGridView1[2, i].Value;
              string[] Teile1 = Bezeichnung.Split(' ');

              if (Teile1.Length != 0)
              {
                Zulass1 = Teile1[0];
              }
            }



            string Mengeinheit = (string)dataGridView1[3, i].Value;
            // Dots are removed from the units before comparison, so "Stk." and "Stk" count as the
            // same unit.
            Mengeinheit = Mengeinheit.Replace(".", "");
            string BestandText = (string)dataGridView1[7, i].Value;
            string AngebrochenText = (string)dataGridView1[8, i].Value;
            string VerbrauchtText = (string)dataGridView1[9, i].Value;
            string MengeUmrechnung = (string)dataGridView1[12, i].Value;
            string Anbrechen = (string)dataGridView1[11, i].Value;

            string Zul = (string)dataGridView1[1, z].Value;
            string ProzAn = (string)dataGridView1[13, z].Value;
            if (Zul.Trim() == "" && ProzAn != "10%")
            {
              string Bezeichnung = (string)dataGridView1[2, z].Value;
              string[] Teile1 = Bezeichnung.Split(' ');

              if (Teile1.Length != 0)
              {
                Zul = Teile1[0];
              }
            }


            string Einheit1 = (string)dataGridView1[3, z].Value;
            Einheit1 = Einheit1.Replace(".", "");
            string BestandText1 = (string)dataGridView1[7, z].Value;
            string AngebrochenText1 = (string)dataGridView1[8, z].Value;
            string VerbrauchtText1 = (string)dataGridView1[9, z].Value;
            string MengeUmrechnung1 = (string)dataGridView1[12, z].Value;
            string Anbrechen1 = (string)dataGridView1[11, z].Value;


            // Chargen mit gleicher Nummer gefunden!
            // Umrechnung der Werte in z1.

            if (Zulass1.Trim() == "" || Zul.Trim() == "")
              continue; // Ignoriert solche Einträge.          

            if (Zulass1 != Zul)
              continue; // Zulassung muss auch gleich sein.


            if (chkGleicheZusammenlegen.Checked == false)
              continue; // Keinen Datensatz entfernen, wenn die CheckBox nicht aktiv ist.


            // Equal units, compared trimmed and case-insensitive, merge with a factor of 1.
            // Example: stock 5/3, opened 1/0 and consumed 2/1 give 8, 1, 3 and a total of 8 + 1 -
            // 3 = 6, written as "6".
            if (Mengeinheit.ToLower().Trim() == Einheit1.ToLower().Trim()) // Einheit ist die gleiche.
            {

              decimal MengeUmrechnungDE = 1;



              decimal BestandName = WandleTextInDecimal.BetragtextInCurrency(BestandText);
              decimal VerbrauchtName = WandleTextInDecimal.BetragtextInCurrency(VerbrauchtText);
              decimal AngebrochenName = WandleTextInDecimal.BetragtextInCurrency(AngebrochenText);

              decimal MengeUmrechnung1DE = 1;

              decimal Angebrochen1Name = WandleTextInDecimal.BetragtextInCurrency(AngebrochenText1);

              decimal Verbraucht1Name = WandleTextInDecimal.BetragtextInCurrency(VerbrauchtText1);

              decimal Bestand1Name = WandleTextInDecimal.BetragtextInCurrency(BestandText1);

              decimal BestandNameNeu = BestandName + (Bestand1Name * MengeUmrechnung1DE);

              decimal AngebrochenNeu = AngebrochenName + (Angebrochen1Name * MengeUmrechnung1DE);

              decimal VerbrauchtNeu = VerbrauchtName + (Verbraucht1Name * MengeUmrechnung1DE);

              decimal GesamtMengeNeu = BestandNameNeu + AngebrochenNeu - VerbrauchtNeu;


              // Column 7 (stock) of row i gets the summed stock, as in the Stk/Pkg branches. The
              // total in column 10 uses the same summed stock.
              dataGridView1[7, i].Value = BestandNameNeu.ToString("0.##");
              // "0.##" shows at most two decimals and drops trailing zeros, so 6.00 becomes "6".
              dataGridView1[8, i].Value = AngebrochenNeu.ToString("0.##");
              dataGridView1[9, i].Value = VerbrauchtNeu.ToString("0.##");
              dataGridView1[10, i].Value = GesamtMengeNeu.ToString("0.##");

              HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 4, i, System.Drawing.Color.DarkViolet, true);

              // Nummer/n auflisten.
              dataGridView1[14, i].Value = dataGridView1[14, i].Value + " " + dataGridView1[0, z].Value.ToString();
              dataGridView1.Rows.RemoveAt(z);

              // After RemoveAt(z), the continue moves on to z + 1, while row i stays the base row
              // and keeps its merged values.
              continue;
            } // Ende der Mengeinheiten sind gleich.


            // Unlike the equal-unit case, this comparison is exact and case-sensitive. Row i (Stk)
            // is kept and row z (Pkg) is folded into it.
            if (Mengeinheit == "Stk" && Einheit1 == "Pkg") // Stk -> Pkg umrechnen.
            {
              decimal Mengenfaktor = WandleTextInDecimal.BetragtextInCurrency(Anbrechen);

              decimal BestandName = WandleTextInDecimal.BetragtextInCurrency(BestandText);
              decimal VerbrauchtName = WandleTextInDecimal.BetragtextInCurrency(VerbrauchtText);
              decimal AngebrochenName = WandleTextInDecimal.BetragtextInCurrency(AngebrochenText);
              decimal MengeUmrechnung1DE = WandleTextInDecimal.BetragtextInCurrency(Anbrechen1);
              decimal Angebrochen1Name = WandleTextInDecimal.BetragtextInCurrency(AngebrochenText1);
              decimal Verbraucht1Name = WandleTextInDecimal.BetragtextInCurrency(VerbrauchtText1);
              decimal Bestand1Name = WandleTextInDecimal.BetragtextInCurrency(BestandText1);

              // Row i's column 11 must convert to 1; otherwise the pair is left alone. Row z's
              // quantities are multiplied by its own column 11. Example: stock 4 (Stk) plus 2 × 10
              // (Pkg) gives 24.
              if (Mengenfaktor != 1) continue;

              decimal BestandNameNeu1 = BestandName + (Bestand1Name * MengeUmrechnung1DE);
              decimal AngebrochenNeu1 = AngebrochenName + (Angebrochen1Name * MengeUmrechnung1DE);
              decimal VerbrauchtNeu1 = VerbrauchtName + (Verbraucht1Name * MengeUmrechnung1DE);
              decimal GesamtMengeNeu1 = BestandNameNeu1 + AngebrochenNeu1 - VerbrauchtNeu1;
              dataGridView1[7, i].Value = BestandNameNeu1.ToString("0.##");
              dataGridView1[8, i].Value = AngebrochenNeu1.ToString("0.##");
              dataGridView1[9, i].Value = VerbrauchtNeu1.ToString("0.##");
              dataGridView1[10, i].Value = GesamtMengeNeu1.ToString("0.##");

              HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 4, i, System.Drawing.Color.DarkViolet, true);

              // Nummer/n auflisten.
              dataGridView1[14, i].Value = dataGridView1[14, i].Value + " " + dataGridView1[0, z].Value.ToString();
              dataGridView1.Rows.RemoveAt(z);
              continue;
            } // Ende der Umrechnung Stk → Pkg.

            // This mirrors the case above: the Pkg row (i) is converted into the Stk row (z), z is
            // kept and i is removed. After RemoveAt(i), index i already points to the next row,
            // so the z loop is left and that row is examined next.
            if (Mengeinheit == "Pkg" && Einheit1 == "Stk") // Pkg -> Stk umrechnen.
            {
              // Row z's column 11 must convert to 1. Row i's quantities are scaled by row i's
              // column 11: Stk stock 4 plus Pkg stock 2 × 10 gives 24 in row z.
              decimal Mengenfaktor = WandleTextInDecimal.BetragtextInCurrency(Anbrechen1);

              decimal BestandName = WandleTextInDecimal.BetragtextInCurrency(BestandText1);
              decimal VerbrauchtName = WandleTextInDecimal.BetragtextInCurrency(VerbrauchtText1);
              decimal AngebrochenName = WandleTextInDecimal.BetragtextInCurrency(AngebrochenText1);
              decimal MengeUmrechnung1DE = WandleTextInDecimal.BetragtextInCurrency(Anbrechen);
              decimal Angebrochen1Name = WandleTextInDecimal.BetragtextInCurrency(AngebrochenText);
              decimal Verbraucht1Name = WandleTextInDecimal.BetragtextInCurrency(VerbrauchtText);
              decimal Bestand1Name = WandleTextInDecimal.BetragtextInCurrency(BestandText);

              if (Mengenfaktor != 1) continue;

              decimal BestandNameNeu1 = BestandName + (Bestand1Name * MengeUmrechnung1DE);
              decimal AngebrochenNeu1 = AngebrochenName + (Angebrochen1Name * MengeUmrechnung1DE);

              decimal VerbrauchtNeu1 = VerbrauchtName + (Verbraucht1Name * MengeUmrechnung1DE);
              decimal GesamtMengeNeu1 = BestandNameNeu1 + AngebrochenNeu1 - VerbrauchtNeu1;
              dataGridView1[7, z].Value = BestandNameNeu1.ToString("0.##");
              dataGridView1[8, z].Value = AngebrochenNeu1.ToString("0.##");
              dataGridView1[9, z].Value = VerbrauchtNeu1.ToString("0.##");
              dataGridView1[10, z].Value = GesamtMengeNeu1.ToString("0.##");

              HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, 4, z, System.Drawing.Color.DarkViolet, true);

              // Nummer/n auflisten.
              dataGridView1[14, z].Value = dataGridView1[14, z].Value + " " + dataGridView1[0, i].Value.ToString();
              dataGridView1.Rows.RemoveAt(i);
              i--;
              break;
            } // Ende der Umrechnung Pkg → Stk.

          } // = Ende: suche nach gleiche Chargennummern.
        } // Ende: Schleife z: von i+1 weg.

        i++;
      } // Ende Schleife i: gehe durch alle Datensätze durch.
    } // Ende der Schleifenwiederholung.
  } // Ende von GleicheChargenZusammenlegen

  /// <summary>
  /// Runs the merge directly; the merge itself returns at once while chkGleicheZusammenlegen is
  /// unchecked.
  /// </summary>
  private void button1_Click(object sender, EventArgs e)
  {

    GleicheChargenZusammenlegen();

  } // Ende von button1_Click



  private void EinstellungenAusfuehren()
  {
    // When both show options are checked there is nothing to hide, and the method returns without
    // a message and without touching the controls.
    if ((chkAbgelaufeneZeigen.Checked == true) && (chkVerbrauchteZeigen.Checked == true))
      return;


    int Zaehler = 0;

    ObjekteAktivieren(false);
    // Runs backwards so that RemoveAt(i) does not shift rows that are still to be visited.
    for (int i = dataGridView1.Rows.Count - 1; i >= 0; i--)
    {

      string Ablaufdatum = (string)dataGridView1[5, i].Value;
      DateTime AblaufDt = DateTime.MinValue;

      // An empty column 5 keeps DateTime.MinValue and is never treated as expired. A non-empty
      // value that DateTime.Parse cannot read throws a FormatException.
      if (Ablaufdatum.Trim() != "")
        AblaufDt = DateTime.Parse(Ablaufdatum);

      string GesMenge = (string)dataGridView1[10, i].Value;
      decimal GesMenge1;
      GesMenge1 = WandleTextInDecimal.BetragtextInCurrency(GesMenge);

      if (chkAbgelaufeneZeigen.Checked == false)
      {// Wenn die Abgelaufenen Chargen ausgespart bleiben sollen.
        // A date-only value parses to midnight, so an expiry date equal to today already counts as
        // expired once the day has begun.
        if (Ablaufdatum.Trim() != "" && AblaufDt < DateTime.Now)
        { // Ablaufdatum ist klein als die aktuelle Zeit.
          dataGridView1.Rows.RemoveAt(i);
          // The continue after each removal means a row that is both expired and used up is
          // removed and counted once.
          Zaehler++;
          continue;
        }
      }

      if (chkVerbrauchteZeigen.Checked == false)
      {// Wenn die Verbrauchten(abgeschlossenen) Chargen ausgespart bleiben sollen.
        // Zero and negative totals in column 10 both count as used up.
        if (GesMenge1 <= 0)
        {
          dataGridView1.Rows.RemoveAt(i);
          Zaehler++;
          continue;
        }
      }


    } // Ende von der Schleifenwiederholung.

    string Text5 = "";

    // Was wurde ausgeblendet?
    if ((chkAbgelaufeneZeigen.Checked == false) && (chkVerbrauchteZeigen.Checked == false))
      Text5 = "abgelaufene und verbrauchte Chargen";
    if ((chkAbgelaufeneZeigen.Checked == true) && (chkVerbrauchteZeigen.Checked == false))
      Text5 = "verbrauchte Chargen";
    if ((chkAbgelaufeneZeigen.Checked == false) && (chkVerbrauchteZeigen.Checked == true))
      Text5 = "abgelaufene Chargen";

    GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.LightSkyBlue, Zaehler + " " + Text5 + " entfernt.", -1);


    ObjekteAktivieren(true);



  } // Ende von EinstellungenAusfuehren


  private void Form1_Load(object sender, EventArgs e)
  {

  } // Ende von Form1_Load


  private void chkInventurOhneChargeIgnorieren_CheckedChanged(object sender, EventArgs e)
  {
    if (GlobEinst.StartVorgang)
      return;  // Vorgegeben vom Starten des Programmes oder vom Einlesen der Einstellungen.

    LoescheAlleAnzeigen();


    string Name = this.Name;
    string Inhalt = "";
    if (chkInventurOhneChargeIgnorieren.Checked)
      Inhalt = "1";
    else
      Inhalt = "0";

    SpeichereINI.INISpeichern(INIDateiname, Name, "InventurOhneChargeIgnorieren", Inhalt, false, 0, false, Global.ProgrammKuerzel);

  } // Ende von chkInventurOhneChargeIgnorieren_CheckedChanged


  /// <summary>
  /// Switches the option controls, cmdAuswerten and the grid on or off together, for use around
  /// long grid operations.
  /// </summary>
  public void ObjekteAktivieren(bool aktiv)
  {
    this.chk10.Enabled = aktiv;
    this.chk13.Enabled = aktiv;
    this.chk20.Enabled = aktiv;
    this.chkAbgelaufeneZeigen.Enabled = aktiv;
    this.chkBegruendungErfassen.Enabled = aktiv;
    this.chkGleicheZusammenlegen.Enabled = aktiv;
    this.chkInventurOhneChargeIgnorieren.Enabled = aktiv;
    this.chkVerbrauchteZeigen.Enabled = aktiv;
    this.chkVersteckteNicht.Enabled = aktiv;
    this.cmdAuswerten.Enabled = aktiv;
    this.dataGridView1.Enabled = aktiv;


    // While the search box holds a "ProduktID:" or "Zulassung:" filter it stays disabled, even
    // when aktiv is true.
    if ((this.txtSuchen.Text.Contains("ProduktID:") == true) || (this.txtSuchen.Text.Contains("Zulassung:") == true))
      this.txtSuchen.Enabled = false;
    else
      this.txtSuchen.Enabled = aktiv;



    if (aktiv == false)
      this.txtZeitpunkt.Enabled = false;
    else
    {
      // On re-enabling, txtZeitpunkt becomes editable only in manual time mode, which is marked by
      // label2's turquoise fore colour.
      if (this.label2.ForeColor == Color.Turquoise)
        this.txtZeitpunkt.Enabled = true;
      else
        this.txtZeitpunkt.Enabled = false;
    }


  } // Ende von ObjekteAktivieren


  private void chk10_CheckedChanged(object sender, EventArgs e)
  {
    // These handlers check this form's StartVorgang rather than GlobEinst.StartVorgang. After
    // saving, they call AuswertenTasteSchalten.
    if (StartVorgang)
      return;  // Vorgegeben vom Starten des Programmes oder vom Einlesen der Einstellungen.

    LoescheAlleAnzeigen();

    string Name = this.Name;
    string Inhalt = "";
    if (chk10.Checked)
      Inhalt = "1";
    else
      Inhalt = "0";

    SpeichereINI.INISpeichern(INIDateiname, Name, "chk10", Inhalt, false, 0, false, Global.ProgrammKuerzel);

    AuswertenTasteSchalten();


  } // Ende von chk10_CheckedChanged


  private void chk13_CheckedChanged(object sender, EventArgs e)
  {
    if (StartVorgang)
      return;  // Vorgegeben vom Starten des Programmes oder vom Einlesen der Einstellungen.

    LoescheAlleAnzeigen();


    string Name = this.Name;
    string Inhalt = "";
    if (chk13.Checked)
      Inhalt = "1";
    else
      Inhalt = "0";

    SpeichereINI.INISpeichern(INIDateiname, Name, "chk13", Inhalt, false, 0, false, Global.ProgrammKuerzel);

    AuswertenTasteSchalten();


  } // Ende von chk13_CheckedChanged


  private void chk20_CheckedChanged(object sender, EventArgs e)
  {
    if (StartVorgang)
      return;  // Vorgegeben vom Starten des Programmes oder vom Einlesen der Einstellungen.

    LoescheAlleAnzeigen();

    string Name = this.Name;
    string Inhalt = "";
    if (chk20.Checked)
      Inhalt = "1";
    else
      Inhalt = "0";

    SpeichereINI.INISpeichern(INIDateiname, Name, "chk20", Inhalt, false, 0, false, Global.ProgrammKuerzel);

    AuswertenTasteSchalten();

  } // Ende von chk20_CheckedChanged


  /// <summary>
  /// Unlike the other option handlers, this one saves the value without clearing the displays
  /// first.
  /// </summary>
  private void chkBegruendungErfassen_CheckedChanged(object sender, EventArgs e)
  {
    if (StartVorgang)
      return;  // Vorgegeben vom Starten des Programmes oder vom Einlesen der Einstellungen.


    string Name = this.Name;
    string Inhalt = "";
    if (chkBegruendungErfassen.Checked)
      Inhalt = "1";
    else
      Inhalt = "0";

    SpeichereINI.INISpeichern(INIDateiname, Name, "BegruendungErfassen", Inhalt, false, 0, false, Global.ProgrammKuerzel);

  } // Ende von chkBegruendungErfassen_CheckedChanged


} // Ende von class
