/*
 * Keeps several inventory screen features on the main form: it flags products whose tax rate is
 * not 10, 13 or 20 percent, sets the inventory date from a calendar, and enters new batches for
 * the product row whose index is held in intOffeneInventurEingabeZeile. That index must point to a
 * valid row of dataGridView1 before any batch method runs, and both successful save paths reset it
 * to -1. Batches are entered either as a single row taken straight from dataGridView1 or as
 * several rows in dgvChargen on panLeereCharge. Every save goes through
 * SchreibeInventur.InventurSchreiben and is followed by InventurAuflisten and TabelleFaerben to
 * refresh and recolour the grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Drawing.Text;
using System.Data.SqlClient;
using Font = System.Drawing.Font;

namespace Inventur
{
	public partial class Form1: Form
	{
      /// <summary>
      /// Builds the path of ProduktStammdaten.exe in the application's own folder and hands it,
      /// together with the product ID, to FuehreDateiAus.DateiAusfuehren.
      /// </summary>
      private void ProduktStammdatenOeffnen(string strProduktID)
		{
         string strOrdner = HoleEigenenOrdner.OrdnerDerAnwendung();
         string strDatei = strOrdner + "\\" + "ProduktStammdaten.exe";
         FuehreDateiAus.DateiAusfuehren(strDatei, strProduktID, "");
      }
		/// <summary>
		/// Writes the picked day as dd.MM.yy at the front of txtZeitpunkt and keeps any time part
		/// that follows it.
		/// </summary>
		private void Kalender_DateSelected(object sender, DateRangeEventArgs e)
		{
			DateTime SelectionStart = Kalender.SelectionStart;
			string txt = txtZeitpunkt.Text.Trim();
			// Only text longer than 10 characters keeps its tail from index 8. For example,
			// "05.03.24 14:30" with 12.03 picked becomes "12.03.24 14:30", while "05.03.24" alone
			// becomes just "12.03.24".
			if (txt.Length > 10)
			{
				txt = txt.Substring(8); // die zeit wird beibehalten, solang ersichtlich
			}
			else
			{ txt = ""; }
			txtZeitpunkt.Text = SelectionStart.ToString("dd.MM.yy") + txt;
		}
		/// <summary>
		/// Returns at once while GlobEinst.StartVorgang is set, so that setting the checkbox during
		/// startup neither clears the displays nor rewrites the INI file.
		/// </summary>
		private void chkVersteckteNicht_CheckedChanged(object sender, EventArgs e)
		{
         if (GlobEinst.StartVorgang) { return; }

         LoescheAlleAnzeigen();
         string Ausgangsname = Name;
         string Wert = "";
         if (chkVersteckteNicht.Checked)
         { Wert = "1"; }
         else
         { Wert = "0"; }

         // The choice is stored as "1" or "0" under key VersteckteNicht, in a section named after
         // the form's Name.
         SpeichereINI.INISpeichern(INIDateiname, Ausgangsname, "VersteckteNicht", Wert, false, 0, false, "");
      }
      /// <summary>
      /// cmdAuswerten is enabled only while at least one of the 10, 13 or 20 percent checkboxes is
      /// ticked.
      /// </summary>
      private void AuswertenTasteSchalten()
      {
         cmdAuswerten.Enabled = false;
         if ((chk13.Checked == false) && (chk10.Checked == false) && (chk20.Checked == false)) { return; }

         cmdAuswerten.Enabled = true;
      }
      /// <summary>
      /// Presets the calendar from the date parsed out of txtZeitpunkt, then shows it.
      /// </summary>
      private void KalenderEinblenden()
		{
			DateTime NeuesDatum = System.DateTime.Today;
			DateTime DatumInhalt = WandleDatumUndZeitInDateTime.DatumUndZeitEingabeInDateTime(txtZeitpunkt.Text.Trim());
			if (DatumInhalt > NeuesDatum)
			{ Kalender.SelectionStart = NeuesDatum; }
			else
			{ Kalender.SelectionStart = DatumInhalt; }
			Kalender.SelectionStart = DatumInhalt;
			// Days earlier than one year before now cannot be picked, and only a single day can be
			// selected.
			Kalender.MinDate = System.DateTime.Now.AddYears(-1);
			Kalender.MaxSelectionCount = 1;
			Kalender.SelectionEnd = DatumInhalt;
			Kalender.Visible = true;
			Kalender.Show();
		}
		/// <summary>
		/// Double-clicking the warning label opens the list of products with invalid tax rates.
		/// </summary>
		private void lblFalscherSteuersatz_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			ListeFalscherSteuersatzEinblenden();
		}
		/// <summary>
		/// Disables every filter, the search box, the grid and the evaluate button, so that the
		/// list brought to the front can be used on its own. ListeFalscherSteuersatzAusblenden
		/// undoes each of these steps.
		/// </summary>
		private void ListeFalscherSteuersatzEinblenden()
		{
			//----------------------------------------
			// objekte ausblenden
			//
			chk10.Enabled = false;
			chk13.Enabled = false;
			chk20.Enabled = false;
			chkAbgelaufeneZeigen.Enabled = false;
			chkBegruendungErfassen.Enabled = false;
			chkGleicheZusammenlegen.Enabled = false;
			chkInventurOhneChargeIgnorieren.Enabled = false;
			chkVerbrauchteZeigen.Enabled = false;
			chkVersteckteNicht.Enabled = false;
         cmdAuswerten.Enabled = false;
			dataGridView1.Enabled = false;
			txtSuchen.Enabled = false;
			lvwFalscherSteuersatz.BringToFront();
			lvwFalscherSteuersatz.Visible = true;
		}
		/// <summary>
		/// Hides the list and re-enables the controls. cmdAuswerten is switched on directly here,
		/// without going through AuswertenTasteSchalten.
		/// </summary>
		private void ListeFalscherSteuersatzAusblenden()
		{
			lvwFalscherSteuersatz.Visible = false;
			txtSuchen.Enabled = true;
			dataGridView1.Enabled = true;
			chk10.Enabled = true;
			chk13.Enabled = true;
			chk20.Enabled = true;
			chkAbgelaufeneZeigen.Enabled = true;
			chkBegruendungErfassen.Enabled = true;
			chkGleicheZusammenlegen.Enabled = true;
			chkInventurOhneChargeIgnorieren.Enabled = true;
			chkVerbrauchteZeigen.Enabled = true;
			chkVersteckteNicht.Enabled = true;
         cmdAuswerten.Enabled = true;
		}
		public string EinheitMeldungAusAGESholen(string Zulassung)
		{
			string Rueckgabe = "";

			return Rueckgabe;
		}
		/// <summary>
		/// Reads every product with ProduktTyp other than 1 through the open connection DB and
		/// lists each one whose UmsatzSteuer is none of 10, 13 or 20. Results are ordered by
		/// Bezeichnung and can be narrowed by the search box text.
		/// </summary>
		private void UngueltigeSteuersaetzeFinden(OleDbConnection DB)
		{
			lvwFalscherSteuersatz.Items.Clear();
			string Suchbegriff = txtSuchen.Text.Trim();
			Int16 SuchErgebnis = 0;

		   // OleDb binds parameters by position, so the "?" name is ignored and the LIKE
		   // placeholder must stay the only one in the query.
		   string Query = "SELECT ID, UmsatzSteuer, Bezeichnung FROM Produkte WHERE ProduktTyp <> 1";
			if (Suchbegriff != "")
			{ Query = Query + " AND Bezeichnung LIKE ?"; }
			Query += " ORDER BY Bezeichnung ASC";
			using (OleDbCommand cmd = new OleDbCommand(Query, DB))
			{
				if (Suchbegriff != "")
				{ cmd.Parameters.AddWithValue("?", "%" + Suchbegriff + "%"); }
				using (OleDbDataReader reader = cmd.ExecuteReader())
				{
					while (reader.Read()) // Einträge durchsuchen
					{
                  int ID = reader.GetInt32(0);
                  decimal UmsatzSteuer = LeseBetrag.FeldLesenWaehrung(reader,1);

						string Bezeichnung = reader.GetString(2);

						// A rate of 0, or any other value such as 7, counts as invalid, and the
						// product is added to the list.
						if ((UmsatzSteuer != 10) && (UmsatzSteuer != 13) && (UmsatzSteuer != 20))
						{
							SuchErgebnis += 1;

							MediOhneSteuerZurListe(ID, UmsatzSteuer, Bezeichnung);
						}
					}
				}
			}
			// The label is changed only when at least one hit exists. With no hits, its previous
			// text and visibility stay as they were.
			if (SuchErgebnis > 0)
			{
				// Chooses the singular message for exactly one hit and the plural message with the
				// count for more.
				if (SuchErgebnis == 1)
				{ lblFalscherSteuersatz.Text = "Achtung! Es ist ein Datensatz mit ungültigem Steuersatz vorhanden."; }
				else
				{ lblFalscherSteuersatz.Text = "Achtung! Es sind " + SuchErgebnis.ToString() + " Datensätze mit ungültigem Steuersatz vorhanden."; }
				lblFalscherSteuersatz.Visible = true;
			}
		}
		/// <summary>
		/// Enter opens the master data of the selected product. The guard above prevents indexing
		/// into an empty selection.
		/// </summary>
		private void lvwFalscherSteuersatz_KeyUp(object sender, KeyEventArgs e)
		{
			if (lvwFalscherSteuersatz.SelectedItems.Count == 0) { return; }

			//---------------------------------------------
			// Return = Suche auf diesem Produkt starten
			//
			if (e.KeyCode == Keys.Enter)
			{
				// Subitem 0 holds the product ID as text, written by MediOhneSteuerZurListe.
				String ProduktID = lvwFalscherSteuersatz.SelectedItems[0].SubItems[0].Text;
				ProduktStammdatenOeffnen(ProduktID);
			}
		}
		private void lvwFalscherSteuersatz_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Only the left button opens the master data; a right double-click does nothing.
			switch (e.Button)
			{
				case MouseButtons.Left:

					String ProduktID = lvwFalscherSteuersatz.SelectedItems[0].SubItems[0].Text;
					ProduktStammdatenOeffnen(ProduktID);
					break;

				case MouseButtons.Right:
					break;
			}
		}
		/// <summary>
		/// Creates the columns on the first item only, because LegeSpaltenFuerFalschenSteuersatzAn
		/// also clears the items and would otherwise drop rows that were already added.
		/// </summary>
		private void MediOhneSteuerZurListe(int ProduktID, decimal UmsatzSteuer, string Bezeichnung)
		{
			//----------------------------------------------------------------
			// spalten angelegen oder aktualisieren
			//
			if (lvwFalscherSteuersatz.Columns.Count == 0)
			{ LegeSpaltenFuerFalschenSteuersatzAn(); }
			//------------------------
			// Zuteilung
			//
			ListViewItem lvItem = new ListViewItem(ProduktID.ToString());
			// Format "0.##" drops trailing zeros. For example, 7.50 is shown as 7,5% or 7.5%
			// depending on the culture, and 0 as 0%.
			lvItem.SubItems.Add(UmsatzSteuer.ToString("0.##") + "%");
			lvItem.SubItems.Add(Bezeichnung);

			lvwFalscherSteuersatz.Items.Add(lvItem);
		}
		/// <summary>
		/// Switches the list to detail view with whole-row selection and builds three columns:
		/// ProduktID, Steuersatz and Bezeichnung.
		/// </summary>
		private void LegeSpaltenFuerFalschenSteuersatzAn()
		{
			lvwFalscherSteuersatz.View = View.Details;
			lvwFalscherSteuersatz.Items.Clear();
			lvwFalscherSteuersatz.FullRowSelect = true;
			lvwFalscherSteuersatz.Columns.Clear();

			SpalteHinzu.ListViewSpalteHinzufuegen(lvwFalscherSteuersatz, "ProduktID", 15, HorizontalAlignment.Center);
			SpalteHinzu.ListViewSpalteHinzufuegen(lvwFalscherSteuersatz, "Steuersatz", 15, HorizontalAlignment.Center);
			SpalteHinzu.ListViewSpalteHinzufuegen(lvwFalscherSteuersatz, "Bezeichnung", 70, HorizontalAlignment.Left);
		}
      /// <summary>
      /// Colours an expiry-date cell. An empty cell turns orange, a date before the date in
      /// txtZeitpunkt turns SaddleBrown, a date within the next 30 days turns ForestGreen, and
      /// anything later turns LightGreen.
      /// </summary>
      private void AblaufDatumFaerben(int Spalte, int Zeile)
		{
			string strDatum = (string)dataGridView1[Spalte, Zeile].Value;
			if (strDatum == "")
			{
				HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, Spalte, Zeile, Color.Orange, true);
			}
			else
			{
				DateTime AblaufDatum = WandleTextInDatum.TagMonatJahrInDateTime(strDatum);
				// The reference date is the chosen inventory date in txtZeitpunkt, not today.
				DateTime AktuellesDatumGenauigkeitTag = WandleDatumUndZeitInDateTime.DatumUndZeitEingabeInDateTime(txtZeitpunkt.Text);

            if (AblaufDatum < AktuellesDatumGenauigkeitTag)
				{ HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, Spalte, Zeile, Color.SaddleBrown, true); }
				else
				{
					// For example, with an inventory date of 01.03.24 the limit is 31.03.24: an
					// expiry on 20.03.24 is ForestGreen, while one on 15.04.24 is LightGreen.
					DateTime DatumPlus30 = AktuellesDatumGenauigkeitTag.AddDays(30);
					if (AblaufDatum < DatumPlus30)
					{ HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, Spalte, Zeile, Color.ForestGreen, true); }
					else
					{ HintergrundFaerben.ZelleHintergrundfarbeFestlegen(dataGridView1, Spalte, Zeile, Color.LightGreen, true); }
				}
			}
		}
      /// <summary>
      /// Discards the batch rows typed so far, hides the panel, re-enables the form controls and
      /// reports the cancellation.
      /// </summary>
      public void BrecheDirekteEingabeInventurAb()
      {
         dgvChargen.Rows.Clear();
         panLeereCharge.Visible = false;

         ObjekteAktivieren(true);
         GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.IndianRed, "Die Eingabe der neuen Charge wurde abgebrochen.");
      }
      /// <summary>
      /// Saves the single new batch typed directly into the open row of dataGridView1. It reads
      /// column 0 as the product ID, 1 as Ziel, 2 as Lagerort, 4 as batch number, 5 as expiry date
      /// and 10 as quantity.
      /// </summary>
      public void EinfacheEingabeNeueChargeAbschliessen()
      {
         //--------------------------------------------------------------------
         // angezeigte Daten holen und in der Datenbank abspeichern
         //
         string Ziel                   = (string)dataGridView1[1,intOffeneInventurEingabeZeile].Value;
         string Lagerort               = (string)dataGridView1[2,intOffeneInventurEingabeZeile].Value;

         DateTime Zeitpunkt            = WandleDatumUndZeitInDateTime.DatumUndZeitEingabeInDateTime(txtZeitpunkt.Text.Trim());

         string Dummy                  = (string)dataGridView1[0,intOffeneInventurEingabeZeile].Value;
         int ProduktID                 = MacheTextInLong.TextInLong(Dummy);

         string Charge                 = (string)dataGridView1[4,intOffeneInventurEingabeZeile].Value;
         // A blank batch number stops the save with a message, and the row stays open for
         // correction.
         if (Charge.Trim() == "")
         { 
            GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.IndianRed, "Die Daten konnten nicht gespeichert werden, die Chargennummer fehlt!"); 
            return; 
         }
         string strMenge               = (string)dataGridView1[10,intOffeneInventurEingabeZeile].Value;
         decimal Menge                 = WandleTextInDecimal.BetragtextInCurrency(strMenge);
         string strAblaufDatum         = (string)dataGridView1[5,intOffeneInventurEingabeZeile].Value;
         DateTime AblaufDatum          = WandleTextInDatum.TagMonatJahrInDateTime(strAblaufDatum);

         // The comparison includes the current time of day. If the parsed expiry carries no time,
         // an expiry of today is already before now and is rejected.
         if (AblaufDatum < DateTime.Now)
         {
             
			GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.IndianRed, "Die Daten konnten nicht gespeichert werden, das Ablaufdatum ist in der Vergangenheit!"); return; 
         }

         const string Bemerkung = "";
         // The record is written with location "Lager" and an empty remark.
         bool Ausgeben = SchreibeInventur.InventurSchreiben(Global.LagerDBName,Global.ProgrammKuerzel,ProduktID,Zeitpunkt,Menge,Charge,AblaufDatum,"Lager",Bemerkung,Ziel,Lagerort);
         // Only on success is the open row released and the grid reloaded and recoloured. On
         // failure the entry stays open so it can be retried.
         if (Ausgeben)
         {
            ObjekteAktivieren(true);
            intOffeneInventurEingabeZeile = -1;

				GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.Green, "Die Eingabe der neuen Charge wurde abgeschlossen.");

            InventurAuflisten();
            TabelleFaerben();
         }
         else
         { 
				GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.IndianRed, "Die Daten konnten nicht gespeichert werden!"); }
      }
      /// <summary>
      /// Positions panLeereCharge over the open row of dataGridView1 and shows it.
      /// </summary>
      private void PanelAufDataGridViewEinblenden(DataGridView dgv1, Panel pan1)
      {
         // Vertical position is the grid top, plus the header height, plus the row index times the
         // template row height. For example, 100 + 25 + 4 × 22 = 213.
         int DatagridTop = dataGridView1.Top + dataGridView1.ColumnHeadersHeight + intOffeneInventurEingabeZeile * dataGridView1.RowTemplate.Height;
         //-------------------------------------------------------------------------------------------------
         // Ausgabe immer innerhalb des Programms vornehmen
         //
         if ((DatagridTop + panLeereCharge.Height) > dataGridView1.Bottom)
         { DatagridTop = dataGridView1.Bottom - panLeereCharge.Height; }
         //------------------------------------------------------------
         // Panel platzieren und einblenden
         //
         panLeereCharge.Left = dataGridView1.Left + dataGridView1.Columns[0].Width + dataGridView1.Columns[1].Width + dataGridView1.Columns[2].Width + dataGridView1.Columns[3].Width; 
         panLeereCharge.Top = DatagridTop;
         panLeereCharge.Enabled = true;
         panLeereCharge.Visible = true;
         panLeereCharge.BringToFront();
      }
      /// <summary>
      /// Checks a cell of dgvChargen after editing and then re-evaluates whether the batches can be
      /// saved.
      /// </summary>
      private void dgvChargen_CellEndEdit(object sender, DataGridViewCellEventArgs e)
      {
         DateTime aktuellesDatum = DateTime.Now;
         aktuellesDatum = aktuellesDatum.AddYears(-1);

         // ZeileAngeklickt receives the column index and SpalteAngeklickt the row index; the code
         // below uses them consistently in that sense.
         int ZeileAngeklickt = e.ColumnIndex;
         int SpalteAngeklickt = e.RowIndex;

         //--------------------------
         // Mengen-Spalte
         //
         if (ZeileAngeklickt == 0)
         {
            //--------------------------------------------
            // 0 wird unterdrückt
            //
            string Zeileninhalt = (string)dgvChargen[ZeileAngeklickt, SpalteAngeklickt].Value;
            Zeileninhalt = Zeileninhalt.Trim();
            // A quantity of exactly "0" is cleared, so the row can count as empty in the
            // completeness check.
            if (Zeileninhalt == "0")
            { dgvChargen[ZeileAngeklickt, SpalteAngeklickt].Value = ""; }
         }
         //--------------------------------
         // Verfalldaten-Spalte
         //
         if (ZeileAngeklickt == 3)
         {
            //---------------------------------------------------------------------
            // formatiert die Eingabe des Datums unter Berücksichtigung verschiedener Eingaben.
            //
            DateTime Ablaufdatum = WandleTextInDatum.TagMonatJahrInDateTime((string)dgvChargen[ZeileAngeklickt, SpalteAngeklickt].Value);
            // Expiry dates older than one year before now are rejected and the cell is cleared.
            // Accepted dates are rewritten as dd.MM.yy.
            if (Ablaufdatum < aktuellesDatum)
            {
					GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.IndianRed, "Das Ablaufdatum der Charge darf nicht älter als ein Jahr sein!");

               dgvChargen[ZeileAngeklickt, SpalteAngeklickt].Value = "";
            }
            else
            { dgvChargen[ZeileAngeklickt, SpalteAngeklickt].Value = Ablaufdatum.ToString("dd.MM.yy"); }
         }
         ChargenSpeichernTasteSchalten();
      }
      /// <summary>
      /// Writes every row of dgvChargen as an inventory record for the open product.
      /// </summary>
      private void cmdChargenOK_Click(object sender, EventArgs e)
      {
         // The button is disabled first and is switched back on only through
         // ChargenSpeichernTasteSchalten, so a second click cannot write the rows twice.
         cmdChargenOK.Enabled = false;
         //---------------------------------------------------------------------------
         // Inventurdatensatz ohne Charge wird als Begründung genutzt
         //
         bool InventurBegruendungGespeichert = false;
         //-------------------------------------------------------------------------
         // eine Zeile mit Bewegungen soll geschrieben werden
         //
         string Dummy           = (string)dataGridView1[0,intOffeneInventurEingabeZeile].Value;
         int ProduktID          = MacheTextInLong.TextInLong(Dummy);
         string Ziel            = (string)dataGridView1[1,intOffeneInventurEingabeZeile].Value;
         string Lagerort        = (string)dataGridView1[2,intOffeneInventurEingabeZeile].Value;

         DateTime Zeitpunkt     = WandleDatumUndZeitInDateTime.DatumUndZeitEingabeInDateTime(txtZeitpunkt.Text.Trim());

         bool FehlerImBericht = false;
         for (int id = 0; id < dgvChargen.Rows.Count; id++)
         { 
            //------------------------------------------
            // Inhalte der einzelnen Chargenzeilen holen
				//
            string strMenge      = (string)dgvChargen[0,id].Value;
            string Charge        = (string)dgvChargen[2,id].Value;
            string strAblauf     = (string)dgvChargen[3,id].Value;
            
            //-------------------------------------
            // Werte in Variabel umwandeln
            //
            decimal Menge     = WandleTextInDecimal.BetragtextInCurrency(strMenge);
            DateTime Ablauf   = WandleTextInDatum.TagMonatJahrInDateTime(strAblauf);
            bool InventurGeschafft = false;
            string Bemerkung = txtBegruendung.Text.Trim();
            //---------------------------------
            // Begründung ist eingegeben worden
            //
            if (Menge == 0 && Charge.Trim() == "" && strAblauf.Trim() == "")
            {
            //-------------------------------------------------------------------------
            // zweiter Leerdatensatz wird als Begründung für die Inventurbeschreibung geschrieben
            //
               if (InventurBegruendungGespeichert == false)
               {
                  InventurGeschafft = SchreibeInventur.InventurSchreiben(Global.LagerDBName,Global.ProgrammKuerzel,ProduktID,Zeitpunkt,Menge,Charge,Ablauf,"Lager",Bemerkung,Ziel,Lagerort); 
                  InventurBegruendungGespeichert = true;
               }
               else { InventurGeschafft=true; }
            }
            //--------------------------------------------------------
            // Das Speichern muss ohne Begründung durchgeführt werden
            //
            else
            { InventurGeschafft = SchreibeInventur.InventurSchreiben(Global.LagerDBName,Global.ProgrammKuerzel,ProduktID,Zeitpunkt,Menge,Charge,Ablauf,"Lager","",Ziel,Lagerort); }
            // One failed row marks the whole run as failed. Rows that were already written are not
            // undone here.
            if (InventurGeschafft == false) 
            { FehlerImBericht = true; }
         }
         // On success the panel is closed, the open row is released and the grid is reloaded. On
         // failure the panel stays open with its rows.
         if (FehlerImBericht == false)
         {
            dgvChargen.Rows.Clear();
            panLeereCharge.Visible = false;
            ObjekteAktivieren(true);
            intOffeneInventurEingabeZeile = -1;
            GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.Green, "Die Eingabe der neuen Chargen wurde abgeschlossen.");
            InventurAuflisten();
            TabelleFaerben();
         }
         else
         { GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.IndianRed, "Die Daten konnten nicht gespeichert werden!"); }
      }
      private void dgvChargen_CellContentClick(object sender, DataGridViewCellEventArgs e)
      {
      }
      /// <summary>
      /// Fills dgvChargen with every dataGridView1 row whose column-0 ID text equals that of the
      /// open row. Each row holds the quantity, the column-3 value, the batch number and the expiry
      /// date.
      /// </summary>
      private void ChargenAuflisten()
      {
         //--------------------------------
         // Tabelle Inhalt säubern
         //
         dgvChargen.Rows.Clear();

         //------------------------------------------------------------------------------------ 
         // erstens Zeilen in der Inventur in der ChargenTabelle einzeln eintragen
         //
         string Dummy = (string)dataGridView1[0,intOffeneInventurEingabeZeile].Value;
         int ProduktID = MacheTextInLong.TextInLong(Dummy);
         string Ziel = "";
         string[] dgvZeile;

         //---------------------------
         // benötigte Zeilen eintragen
         //
         for (int id = 0; id < dataGridView1.Rows.Count; id++)
         {
            string ID = (string)dataGridView1[0,id].Value;
            // IDs are compared as exact text, so an ID with different spacing or leading zeros
            // does not match.
            if (ID == Dummy)
            {
               string Charge        = (string)dataGridView1[4,id].Value;
               string Ablaufdatum   = (string)dataGridView1[5,id].Value;
               Ziel                 = (string)dataGridView1[3,id].Value;

               string strMenge      = (string)dataGridView1[10,id].Value;
               decimal Menge        = WandleTextInDecimal.BetragtextInCurrency(strMenge);

               dgvZeile             = new string[] { strMenge,Ziel,Charge,Ablaufdatum};
               dgvChargen.Rows.Add(dgvZeile);
            }
         }
         //--------------------------------------------------------------------------
         //so wird die Eingabe erleichtert: letzte Zeile enthält leere Zeile zum Ausfüllen
         // diese Zeilen können sofort gespeichert werden
         //
         dgvZeile = new string[] {"",Ziel,"",""};
         dgvChargen.Rows.Add(dgvZeile);
      }
      /// <summary>
      /// Enables cmdChargenOK only when every row of dgvChargen is acceptable, and makes sure one
      /// blank row exists.
      /// </summary>
      private void ChargenSpeichernTasteSchalten()
      {
         bool GanzeZeileLeer                = false;
         bool BelegterInhaltUnvollstaendig  = false;
         cmdChargenOK.Enabled            = false;

         for (int id = 0; id < dgvChargen.Rows.Count; id++)
         {
            bool ReihenFolge = false;

            string strZwischeninhalt = (string)dgvChargen[0,id].Value;
            string Charge       = (string)dgvChargen[2,id].Value;
            string Ablaufdatum  = (string)dgvChargen[3,id].Value;

            // A row is acceptable when its quantity is exactly "", when all three fields are
            // blank, or when all three are filled. For example, "5" with a batch number but no
            // expiry is incomplete. A row with an empty quantity passes whatever its batch and
            // expiry hold.
            if (strZwischeninhalt == "") { ReihenFolge = true; }

            if (strZwischeninhalt.Trim() == "" && Charge.Trim() == "" && Ablaufdatum.Trim() == "") 
            { 
               GanzeZeileLeer = true; 
               ReihenFolge = true; 
            }
            if (strZwischeninhalt.Trim() != "" && Charge.Trim() != "" && Ablaufdatum.Trim() != "")    { ReihenFolge = true; }
            if (ReihenFolge == false)                                                              { BelegterInhaltUnvollstaendig = true; }
         }
         if (BelegterInhaltUnvollstaendig)
         { GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.IndianRed, "Unvollständige Zeilen gefunden. Bitte vervollständigen oder leeren!"); }
         else
         {
				GebeMeldungAus.StatusAusgeben(lblMeldungen, Color.Green, "Alle eingegebenen Zeilen sind vollständig.");

            cmdChargenOK.Enabled = true;
         }
         //------------------------------------------------------------------
         // eine zusätzliche Zeile für eine Begründung wird angelegt - wenn notwendig
         //
         if (GanzeZeileLeer == false)
         {
            // The value taken is column 3 of the open row, and it goes into the second cell,
            // matching what ChargenAuflisten puts there.
            string Ablaufdatum = (string)dataGridView1[3,intOffeneInventurEingabeZeile].Value;
            string[] dgvZeile = new string[] {"",Ablaufdatum,"",""};
            dgvChargen.Rows.Add(dgvZeile);
         }
      }
      /// <summary>
      /// Releases the designer's component container when called with disposing true, then lets the
      /// base form dispose its own resources.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
   }
}
