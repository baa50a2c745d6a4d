/*
 * Helpers for WinForms ListView controls that write all rows to a semicolon-separated CSV file,
 * count selected rows, add columns sized as a percentage of the list width, and place a TextBox
 * over the selected row for input. The TextBox placement relies on MarkierteZeilenZaehlen to find
 * the single selected row. The export uses the two AldaDor.Dateien fields to check for and delete
 * an existing file.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DaltaLix
{
    class ListviewFunktionen
    {


        AldaDor.Dateien DieDateiExistiert = new AldaDor.Dateien();
        AldaDor.Dateien LoescheEineDatei = new AldaDor.Dateien();


        // Listview in CSV umwandeln...

        public async void GanzeListeAlsCSVErstellen(ListView lvwListe, string strDateinameOhnePfad, bool bolAuchUnsichtbareSpalten = false, bool bolDateinameAnpassbar = false)
        {
            // As an async void method it can hand control back to its caller at the await before
            // the file is written, and the caller has no task to wait on. An empty list, or a list
            // without columns, only shows a message and returns.
            if (lvwListe.Items.Count == 0)
            {
                MessageBox.Show("Die Liste ist leer, CSV kann nicht erstellt werden.");
                return;
            }

            if (lvwListe.Columns.Count == 0)
            {
                MessageBox.Show("Diese Liste hat keine Spalten. CSV kann nicht erstellt werden.");
                return;
            }

            //das : kann in Dateinamen nicht vorkommen 
            strDateinameOhnePfad = strDateinameOhnePfad.Replace(":", " ");
            // ':' and '/' become spaces, and the file is placed in the application's start folder.
            strDateinameOhnePfad = strDateinameOhnePfad.Replace("/", " ");
            string strDateiname = Application.StartupPath + "\\" + strDateinameOhnePfad;


            AldaDor.DateiTyp GesuchteDatei = DieDateiExistiert.DateiExistiert(strDateiname);

            // The old file is deleted before the dialog opens, so a cancelled dialog still leaves
            // it deleted.
            if (GesuchteDatei.Existiert == true)
            {
                LoescheEineDatei.DateiLoeschen(strDateiname);
            }


            // The dialog is prefilled with the full path. OK takes the chosen file, and Cancel
            // ends the method without writing anything.
            if (bolDateinameAnpassbar == true)
            {
                SaveFileDialog SFNeu = new SaveFileDialog
                {
                    //"CSV|*.csv" - Dateien im Verzeichnis, die keine csv sind, sind nicht anklickbar. nur Ordner
                    Filter = "CSV|*.csv",
                    ValidateNames = true,
                    FileName = strDateiname,
                };



                using (SaveFileDialog sfd = SFNeu)
                {
                    // When the dialog is cancelled, no file is written.
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        strDateiname = sfd.FileName;
                    }
                    else
                    {
                        return;
                    }
                }
            }



            // FileMode.Create overwrites an existing file, and Encoding.UTF8 makes the writer put
            // a byte order mark at the start.
            using (StreamWriter sw = new StreamWriter(new FileStream(strDateiname, FileMode.Create), Encoding.UTF8))
            {

                StringBuilder sb = new StringBuilder();
                string Kopfzeile = "";
                for (int i = 0; i < lvwListe.Columns.Count; i++)
                {
                    string SpalteBezeichnung = lvwListe.Columns[i].Text;

                    if (Kopfzeile != "")
                    {
                        Kopfzeile += ";";
                    }
                    Kopfzeile += SpalteBezeichnung;
                }


                sb.AppendLine(Kopfzeile);
                foreach (ListViewItem item in lvwListe.Items)
                {

                    string Datenzeile = "";

                    for (int i = 0; i < lvwListe.Columns.Count; i++)
                    {


                        // Each item needs at least as many subitems as the list has columns,
                        // otherwise SubItems[i] throws.
                        string Daten = item.SubItems[i].Text;

                        if (i > 0)
                        {
                            Datenzeile += ";";
                        }
                        Datenzeile += Daten;



                    }

                    sb.AppendLine(Datenzeile);

                }

                // Every row already ends with a line break, so WriteLineAsync adds one empty line
                // at the end of the file.
                await sw.WriteLineAsync(sb.ToString());
            }



        }

        //Markierungszeilen ermitteln 
        public MarkierteZeilenZaehlenTyp MarkierteZeilenZaehlen(ListView lvw1)
        {

            // A single pass counts the selected items and keeps the index of the last one found.
            // EinzelneZeile holds that index only when exactly one row is selected and is 0
            // otherwise, so check Anzahl to tell row 0 apart from that case. Example: with rows 2
            // and 5 selected the result is Anzahl 2 and EinzelneZeile 0; with only row 4 it is
            // Anzahl 1 and EinzelneZeile 4.
            MarkierteZeilenZaehlenTyp MarkierteZeilenZaehlenErg = new MarkierteZeilenZaehlenTyp();

            if (lvw1.Items.Count == 0)
            {
                MarkierteZeilenZaehlenErg.MarkierungGefunden = false;
                MarkierteZeilenZaehlenErg.EinzelneZeile = 0;
                MarkierteZeilenZaehlenErg.Anzahl = 0;
                return MarkierteZeilenZaehlenErg;
            }

            short sin = 0;
            short Zeile0 = 0;


            //Liste durchlaufen - markierte Zeilen zählen
            for (short i = 0; i < lvw1.Items.Count; i++)
            {
                if (lvw1.Items[i].Selected == true)
                {
                    Zeile0 = i;
                    sin++;
                }
            }

            if (sin == 0)
            {
                MarkierteZeilenZaehlenErg.MarkierungGefunden = false;

                MarkierteZeilenZaehlenErg.EinzelneZeile = 0;
                MarkierteZeilenZaehlenErg.Anzahl = 0;
            }
            else
            {
                MarkierteZeilenZaehlenErg.MarkierungGefunden = true;

                //Anzahl der markierten Zeilen
                MarkierteZeilenZaehlenErg.Anzahl = sin;

                if (sin == 1)
                {
                    //Nummer der einzelnen angeklickten Zeile
                    MarkierteZeilenZaehlenErg.EinzelneZeile = Zeile0;
                }
                else
                {
                    //Bei Mehrfachmarkierungen auf null setzen!
                    MarkierteZeilenZaehlenErg.EinzelneZeile = 0;
                }
            }

            MarkierteZeilenZaehlenErg.Anzahl = sin;

            return MarkierteZeilenZaehlenErg;
        }


        /// <summary>
        /// The width is a percentage of the list width minus a fixed 20 pixels, using integer
        /// division: a 520 pixel list at 25 percent gives (500 * 25) / 100 = 125. The width is set
        /// once and does not follow later resizes.
        /// </summary>
        public void ListViewSpalteHinzufuegen(ListView lvw1, string Bezeichnung, short BreiteInProzent, HorizontalAlignment Ausrichtung)
        {
            ColumnHeader Spalte = new ColumnHeader();

            //Bezeichnung, die das oberste Rechteck anzeigen soll - Z.b. Nummer oder Name
            Spalte.Text = Bezeichnung;

            int intSbars = 20;

            //Breite - ich will, dass sich Breiten skalliert verändern
            // .... = Breitenskalierung bezogen auf die aktuelle Form...also Grund-Breite eingeben!
            Spalte.Width = ((lvw1.Width - intSbars) * BreiteInProzent) / 100;

            //Ausrichtung
            Spalte.TextAlign = Ausrichtung;

            //Und in die Liste reinschreiben...
            lvw1.Columns.Add(Spalte);

        }

        /// <summary>
        /// Shows txt1 over column 4 of the single selected row, focuses it and returns true. With
        /// any other selection count it returns false and leaves txt1 unchanged. The list needs at
        /// least five columns.
        /// </summary>
        public bool TextEingabeAufListviewEinblenden(TextBox txt1, ListView lvw1, short intSubItem, string strTextAnzeige = "", int lngObenKorrektur = 0, int lngLinksKorrektur = 0, string strSprechblase = "", short intMaxLen = 0, short intSchriftgroesse = 0, bool bolItalic = false)
        {
            double sngSprechblase = 0;



            MarkierteZeilenZaehlenTyp MarkierteZeilenZaehlenErg = new MarkierteZeilenZaehlenTyp();


            //Zähle markierte Zeilen des lvw!
            MarkierteZeilenZaehlenErg = MarkierteZeilenZaehlen(lvw1);




            if (MarkierteZeilenZaehlenErg.Anzahl != 1)
            {
                return false;
                //Wenn nicht genau eine Zeile angeklickt ist, dann ist der Aufruf dieser Funktion auch unsinnig.
            }


            //--------------------------------------------------------
            //      Auslesen der X- & Y-Position der markierten Zeile
            //--------------------------------------------------------
            sngSprechblase = (lvw1.Font.Size);
            // Rows are assumed to be 16 pixels high, and the box goes two steps below the selected
            // index, so for row 3 Top is lvw1.Top + 80. Positions come from lvw1's own Top and
            // Left, so they line up only when both controls sit in the same container.
            short SchrittWeite = 16;


            // Eine Zeile weiter unten als die markierte Zeile, so sieht man schon die Eingabebox selektiert. :-)
            txt1.Top = lvw1.Top + (SchrittWeite * (MarkierteZeilenZaehlenErg.EinzelneZeile + 2));


            int intBreiteSpalte0 = lvw1.Columns[0].Width;
            int intBreiteSpalte1 = lvw1.Columns[1].Width;
            int intBreiteSpalte2 = lvw1.Columns[2].Width;
            int intBreiteSpalte3 = lvw1.Columns[3].Width;

            // The box starts at the list's left edge plus the widths of
            // columns 0 to 3.
            txt1.Left = (lvw1.Left + intBreiteSpalte0 + intBreiteSpalte1 + intBreiteSpalte2 + intBreiteSpalte3);


            //spalte4
            txt1.Width = lvw1.Columns[4].Width;


            //Anzeigen...und nach vorne holen
            txt1.Visible = true;
            txt1.Enabled = true;

            if (txt1.Enabled && txt1.Visible)
            {
                txt1.Focus();
            }

            return true;
        }

    }


    /// <summary>
    /// EinzelneZeile is meaningful only when Anzahl is 1.
    /// </summary>
    public class MarkierteZeilenZaehlenTyp
    {
        public bool MarkierungGefunden;
        public short Anzahl;
        public short EinzelneZeile;
    }




}
