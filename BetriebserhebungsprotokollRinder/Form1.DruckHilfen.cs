/*
 * Draws the printed survey form onto each page's Graphics and fills its answer cells from the
 * TgdVisitenDetails rows of one visit. Low-level helpers draw lines, rectangles, filled areas and
 * text. Row and heading helpers build on them to lay out a left and a right half-page column at
 * fixed x offsets. The same helpers measure text to right-align labels, shrink fonts and wrap long
 * text. The rest handles function keys, runs the print or PDF output once a date has been entered,
 * and resets a visit's server-copy flag.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Printing;

namespace BetriebserhebungsprotokollRinder
{
    public partial class Form1 : Form
    {
        private void printDocument1_BeginPrint_1(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        private void printDocument1_EndPrint_1(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The document button is re-enabled only when the job ran to the end; a cancelled job
            // leaves the button as it was.
            if (!e.Cancel)
            {
                cmdDokumentErstellen.Enabled = true;
            }
        }

        private void LinieZeichnen(PrintPageEventArgs e, int x1, int y1, int x2, int y2)
        {
            // Each call creates its own one-unit black pen; coordinates are in the page's current
            // units.
            e.Graphics.DrawLine(new Pen(System.Drawing.Brushes.Black), new Point(x1, y1), new Point(x2, y2));
        }

        /// <summary>
        /// Takes a top-left corner plus width and height, unlike RechteckZeichnen2, which takes two
        /// corners.
        /// </summary>
        private void RechteckZeichnen(PrintPageEventArgs e, int links, int oben, int breit, int hoch)
        {
            e.Graphics.DrawRectangle(new Pen(System.Drawing.Brushes.Black), new Rectangle(links, oben, breit, hoch));
        }

        private void RechteckZeichnen2(PrintPageEventArgs e, int links, int oben, int rechts, int unten)
        {
            // Converts the right and bottom edges to a size, e.g. links 10 and rechts 50 give a
            // width of 40.
            int NeueBreite = rechts - links;
            int NeueHoehe = unten - oben;
            e.Graphics.DrawRectangle(new Pen(System.Drawing.Brushes.Black), new Rectangle(links, oben, NeueBreite, NeueHoehe));
        }

        private void RechteckFuellen(PrintPageEventArgs e, int links, int oben, int breit, int hoch, System.Drawing.Color Hintergrundfarbe)
        {
            // Fills without an outline; callers draw any border lines separately.
            SolidBrush myBrush = new SolidBrush(Hintergrundfarbe);
            e.Graphics.FillRectangle(myBrush, links, oben, breit, hoch);
        }

        private void RechteckFuellen2(PrintPageEventArgs e, int links, int oben, int rechts, int unten, System.Drawing.Color Hintergrundfarbe)
        {
            // Same edge-to-size conversion as RechteckZeichnen2, so the filled area ends exactly
            // at rechts and unten.
            int NeueBreite = rechts - links;
            int NeueHoehe = unten - oben;
            SolidBrush myBrush = new SolidBrush(Hintergrundfarbe);
            e.Graphics.FillRectangle(myBrush, links, oben, NeueBreite, NeueHoehe);
        }

        private void TextDrucken(PrintPageEventArgs e, string Text, int links, int oben, string Schriftart, Boolean fett, Boolean kursiv, int Groesse)
        {
            // On a printer page libgdiplus (Mono) takes the point of DrawString in points, whatever PageUnit says;
            // a translation is converted, so the text is drawn at the origin of one.
            System.Drawing.Drawing2D.Matrix Lage = e.Graphics.Transform;
            // The position is zeroed after the translation so the DrawString point below is the
            // origin of the moved coordinate system.
            e.Graphics.TranslateTransform(links, oben); links = 0; oben = 0;
            // Exactly one of the four bold/italic combinations matches, so each call draws the
            // text once.
            if ((fett == false) & (kursiv == false))
            {
                e.Graphics.DrawString(Text, new Font(Schriftart, Groesse), System.Drawing.Brushes.Black, new Point(links, oben));
            }
            if ((fett == true) & (kursiv == false))
            {
                e.Graphics.DrawString(Text, new Font(Schriftart, Groesse, FontStyle.Bold), System.Drawing.Brushes.Black, new Point(links, oben));
            }
            if ((fett == false) & (kursiv == true))
            {
                e.Graphics.DrawString(Text, new Font(Schriftart, Groesse, FontStyle.Italic), System.Drawing.Brushes.Black, new Point(links, oben));
            }
            if ((fett == true) & (kursiv == true))
            {
                e.Graphics.DrawString(Text, new Font(Schriftart, Groesse, FontStyle.Bold | FontStyle.Italic), System.Drawing.Brushes.Black, new Point(links, oben));
            }
            // Restoring the saved matrix keeps the translation from shifting anything drawn after
            // this call.
            e.Graphics.Transform = Lage;
        }
        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) //Key-Code für ESC ist "27"
            {
                // Escape closes the settings panel only if it is showing, and then re-enables the
                // other controls through ObjekteAktivieren.
                if (frmEinstellungen.Visible == true)
                {
                    frmEinstellungen.Visible = false;
                    ObjekteAktivieren(true);
                }
            }
            if (e.KeyCode == Keys.F1) //Key-Code für F1 ist "112"
            {
                // Opens the help page in the system's default handler for the address.
                System.Diagnostics.Process.Start(@"https://www.hilfeseiten.example/F1/Praxis/Betriebserhebungsprotokoll.htm");
            }
            if (e.KeyCode == Keys.F3) //Key-Code für F3 ist "114", 
            {
                if (cmdDokumentErstellen.Enabled == true)
                {
                    cmdDokumentErstellen.Click -= new EventHandler(cmdDokumentErstellen_Click);
                }
            }
        }
        private void tabControl1_KeyUp(object sender, KeyEventArgs e)
        {
            // On the tab control, F3 starts output only when the document button is both enabled
            // and visible, so the key cannot print while the button itself is unavailable.
            if (e.KeyCode == Keys.F3) //Key-Code für F3 ist "114", 
            {
                if (cmdDokumentErstellen.Enabled == true)
                {
                    if (cmdDokumentErstellen.Visible == true)
                    {
                        SeiteDrucken();
                    }
                }
            }
        }

        private void SeiteDrucken()
        {

            // A valid survey date is required before any output; without one the user gets a
            // yellow message, the date box gets focus, and nothing is printed or exported.
            var DatumOK = DatumText.DatumOK(txtDatumDerErhebung.Text);

            if (DatumOK == false)
            {
                MeldungAusgeben(System.Drawing.Color.Yellow, "Das Datum fehlt noch!");
                txtDatumDerErhebung.Focus();
                return;
            }
            // With this box checked only a PDF is made and no print dialog appears.
            if (chkSignotec.Checked == true)
            {
                DokumentAlsPDFerstellen();
            }
            else
            {
                PrintDialog Drucken = new PrintDialog();
                Drucken.Document = printDocument1;
                // The document prints only when the dialog is confirmed; the page layout itself
                // comes from printDocument1's event handlers.
                if (Drucken.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    printDocument1.Print();
                }
                // The extra PDF is made whatever the print dialog returned, so cancelling the
                // dialog still produces it.
                if (chkBeimDruckenZusaetzlichPDF.Checked == true)
                {
                    DokumentAlsPDFerstellen();
                }
            }
        }

        private void BereichUeberschrift(PrintPageEventArgs e, string Text, int links, int oben)
        {
            // A section heading is a 342-unit-wide band 15 units tall: a top line, a light gray
            // fill inset by one unit, a bold 8-point title and a bottom line at oben + 15.
            int intBreite = 342;
            LinieZeichnen(e, links, oben, links + intBreite, oben);
            RechteckFuellen2(e, links + 1, oben + 1, links + intBreite - 1, oben + 14, System.Drawing.Color.LightGray);
            TextDrucken(e, Text, links + 1, oben + 1, "Arial", true, false, 8);
            LinieZeichnen(e, links, oben + 15, links + intBreite, oben + 15);
        }

        private void BereichUeberschriftZusatzEinfach(PrintPageEventArgs e, int links, int oben)
        {
            // Splits the heading band at links + 291 and puts the value legend in the narrow part
            // to the right. This matches the value cell that ZeileDruckenX012 draws from offset
            // 290 to 342.
            LinieZeichnen(e, links + 291, oben, links + 291, oben + 15);
            TextDrucken(e, "X/0/1/2", links + 290 + 8, oben + 2, "Verdana", false, false, 6);
        }

        private void BereichUeberschriftZusatzVierSpalten(PrintPageEventArgs e, int links, int oben)
        {
            // Four columns 26 units wide start at offset 239, with dividers at 239, 265, 291 and
            // 317, each spanning the 15-unit heading.
            LinieZeichnen(e, links + 239, oben, links + 239, oben + 15);
            LinieZeichnen(e, links + 239 + 26, oben, links + 239 + 26, oben + 15);
            LinieZeichnen(e, links + 239 + 52, oben, links + 239 + 52, oben + 15);
            LinieZeichnen(e, links + 239 + 78, oben, links + 239 + 78, oben + 15);
            // Subtracting the measured width right-aligns the legend so it ends at the first
            // divider.
            var Break = TextBreiteErmitteln(new Font("Verdana", 6, FontStyle.Regular), "(X/0/1/2)");
            TextDrucken(e, "(X/0/1/2)", links + 239 - Break, oben + 2, "Verdana", false, false, 6);
            TextDrucken(e, "Ka", links + 239 + 4, oben + 1, "Arial", true, false, 8);
            TextDrucken(e, "Klb", links + 239 + 26 + 3, oben + 1, "Arial", true, false, 8);
            TextDrucken(e, "Kü", links + 239 + 52 + 4, oben + 1, "Arial", true, false, 8);
            TextDrucken(e, "Ma", links + 239 + 78 + 4, oben + 1, "Arial", true, false, 8);
        }

        private void ZeileDruckenX012(PrintPageEventArgs e, string Text, Boolean rechts, int oben, OleDbConnection TierarztDB, int VisiteID, string Objekt, Boolean KeinStrichUnten = false, int VerlaengerungNachUnten = 0)
        {
            // The left half-page column starts at x 76; the right one is 353 units further, at
            // 429.
            var links = 76;
            if (rechts == true)
            {
                links = links + 353;
            }
            // The divider in front of the value cell starts one unit above the row so it meets the
            // line above, and VerlaengerungNachUnten lets it run down past this row.
            LinieZeichnen(e, links + 290, oben - 1, links + 290, oben + 14 + VerlaengerungNachUnten);
            if (KeinStrichUnten == false)
            {
                // KeinStrichUnten leaves the cell open at the bottom, so it can merge with the
                // next row.
                LinieZeichnen(e, links + 290, oben + 14, links + 342, oben + 14);
            }
            TextDrucken(e, Text, links, oben, "Arial", false, false, 8);
            // With an empty Objekt only the label and lines are drawn and no database read is
            // done.
            if (Objekt == "")
            {
                return;
            }
            // VisiteID is an int, so it is joined into the text; Objekt goes through the
            // positional ? placeholder. OleDb binds by position, and the parameter name is not
            // used for matching.
            string strDB = @"SELECT Wert, Inhalt FROM TgdVisitenDetails WHERE VisiteID = "
                            + VisiteID.ToString() + " AND Objekt = ?";
            using (OleDbCommand cmd = new OleDbCommand(strDB, TierarztDB))
            {
                cmd.Parameters.AddWithValue("@Objekt", Objekt ?? "");
                using (OleDbDataReader reader = cmd.ExecuteReader())
                {
                    // -1 marks that no row was found, which is told apart after the loop.
                    int intWert = -1;

                    while (reader.Read())
                    {
                        if (reader.IsDBNull(0)) { intWert = 0; }
                        else
                        {
                            intWert = reader.GetInt32(0); // ist der Inhalt der ersten Spalte
                        }

                        // Stored codes map to printed marks: NULL or 0 prints X, 1 prints 0, 2
                        // prints a bold 1 and 3 prints a bold 2. Any other value prints nothing,
                        // and every row found is printed at the same spot.
                        if (intWert == 0)
                        {
                            TextDrucken(e, "X", links + 310, oben, "Arial", false, false, 8);
                        }
                        if (intWert == 1)
                        {
                            TextDrucken(e, "0", links + 310, oben, "Arial", false, false, 8);
                        }
                        if (intWert == 2)
                        {
                            TextDrucken(e, "1", links + 310, oben, "Arial", true, false, 8);
                        }
                        if (intWert == 3)
                        {
                            TextDrucken(e, "2", links + 310, oben, "Arial", true, false, 8);
                        }
                    }
                    // With no stored row the cell still shows X, the same as a NULL value.
                    if (intWert == -1)
                    {
                        TextDrucken(e, "X", links + 310, oben, "Arial", false, false, 8);
                    }
                }
            }
        }
        private void ZeileDruckenX012VierSpalten(PrintPageEventArgs e, string Text, Boolean rechts, int oben, OleDbConnection TierarztDB, int VisiteID, string Objekt, Boolean KeinStrichUnten = false, Boolean TextNichtDrucken = false, int StrichNachUntenVerlaengern = 0, Boolean EchtenWertSchreiben = false, int StrichNachObenVerlaengern = 0)
        {
            var links = 76;
            int intSpalte = 0;
            // Objekt must have at least three characters, because Substring is called with Length
            // - 3 and a negative start throws. The name's ending picks the value column: Ka 246,
            // Klb 272, Kü 298, Ma 323. Any other ending leaves the column at 0, the left edge of
            // the half page.
            if (Objekt.Substring(Objekt.Length - 2, 2) == "Ka")
            {
                intSpalte = 246;
            }
            if (Objekt.Substring(Objekt.Length - 3, 3) == "Klb")
            {
                intSpalte = 272;
            }
            if (Objekt.Substring(Objekt.Length - 2, 2) == "Kü")
            {
                intSpalte = 298;
            }
            if (Objekt.Substring(Objekt.Length - 2, 2) == "Ma")
            {
                intSpalte = 323;
            }

            if (rechts == true)
            {
                links = links + 353;
            }
            // Only the call for the Ka column draws the four dividers at 238, 264, 290 and 316;
            // calls for Klb, Kü and Ma draw no dividers. The dividers are lengthened upward and
            // downward by the two extension parameters.
            if (Objekt.Substring(Objekt.Length - 2, 2) == "Ka")
            {
                LinieZeichnen(e, links + 238, oben - StrichNachObenVerlaengern, links + 238, oben + 14 + StrichNachUntenVerlaengern);
                LinieZeichnen(e, links + 238 + 26, oben - StrichNachObenVerlaengern, links + 238 + 26, oben + 14 + StrichNachUntenVerlaengern);
                LinieZeichnen(e, links + 238 + 52, oben - StrichNachObenVerlaengern, links + 238 + 52, oben + 14 + StrichNachUntenVerlaengern);
                LinieZeichnen(e, links + 238 + 78, oben - StrichNachObenVerlaengern, links + 238 + 78, oben + 14 + StrichNachUntenVerlaengern);
            }
            if (KeinStrichUnten == false)
            {
                // The bottom line runs across all four columns, from 238 to 341, and sits lower by
                // the downward extension.
                LinieZeichnen(e, links + 238, oben + 14 + StrichNachUntenVerlaengern, links + 342 - 1, oben + 14 + StrichNachUntenVerlaengern);
            }
            // TextNichtDrucken lets the Klb, Kü and Ma calls for the same row skip reprinting the
            // label that the Ka call already drew.
            if (TextNichtDrucken == false)
            {
                TextDrucken(e, Text, links, oben, "Arial", false, false, 8);
            }

            if (Objekt == "")
            {
                return;
            }
            string strDB = @"SELECT Wert, Inhalt FROM TgdVisitenDetails WHERE VisiteID = "
                            + VisiteID.ToString() + " AND Objekt = ?";
            using (OleDbCommand cmd = new OleDbCommand(strDB, TierarztDB))
            {
                cmd.Parameters.AddWithValue("@Objekt", Objekt);
                using (OleDbDataReader reader = cmd.ExecuteReader())
                {
                    int intWert = -1;

                    while (reader.Read())
                    {
                        if (reader.IsDBNull(0)) { intWert = 0; }
                        else
                        {
                            intWert = reader.GetInt32(0); // ist der Inhalt der ersten Spalte
                        }

                        // EchtenWertSchreiben prints the stored number itself in bold 9 point
                        // instead of a code mark. Wider numbers are moved left by 4 units per
                        // extra digit, e.g. 125 in the Ka column is drawn at 246 - 8 = 238.
                        if (EchtenWertSchreiben == true)
                        {
                            // Anpassungswert für schönere Formatierung bei 2 und 3 oder 3-stelligen Zahlen:
                            if(intWert > 9)
                            {
                                intSpalte = intSpalte - 4;
                            }
                            if (intWert > 99)
                            {
                                intSpalte = intSpalte - 4;
                            }
                            TextDrucken(e, intWert.ToString(), links + intSpalte, oben, "Arial", true, false, 9);
                        }
                        else
                        {
                            // Uses the same code-to-mark mapping as ZeileDruckenX012: NULL or 0
                            // prints X, 1 prints 0, 2 prints 1 and 3 prints 2.
                            if (intWert == 0)
                            {
                                TextDrucken(e, "X", links + intSpalte, oben, "Arial", false, false, 8);
                            }
                            if (intWert == 1)
                            {
                                TextDrucken(e, "0", links + intSpalte, oben, "Arial", false, false, 8);
                            }
                            if (intWert == 2)
                            {
                                TextDrucken(e, "1", links + intSpalte, oben, "Arial", true, false, 8);
                            }
                            if (intWert == 3)
                            {
                                TextDrucken(e, "2", links + intSpalte, oben, "Arial", true, false, 8);
                            }
                        }
                    }
                    // With no row, a code cell shows X, while a number cell stays blank.
                    if (intWert == -1)
                    {
                        if (EchtenWertSchreiben == true) { }
                        else
                        {
                            TextDrucken(e, "X", links + intSpalte, oben, "Arial", false, false, 8);
                        }
                    }
                }
            }
        }

        private int TextBreiteErmitteln(Font Schriftart, string Text)
        {
            // TextRenderer measures with GDI in device pixels, including its default padding, so
            // callers should treat the result as an approximate width.
            int width = TextRenderer.MeasureText(Text, Schriftart).Width;
            return width;
        }

        private Size TextBreiteErmitteln2(string Text, string Schriftart, Boolean fett, Boolean kursiv, int Groesse)
        {
            // One of the four style branches always matches, so the empty size is always replaced.
            Size retVal = Size.Empty;

            Font font;
            if ((fett == true) & (kursiv == true))
            {
                font = new Font(new FontFamily(Schriftart), Groesse, FontStyle.Bold | FontStyle.Italic);
                retVal = TextRenderer.MeasureText(Text, font);
            }
            if ((fett == true) & (kursiv == false))
            {
                font = new Font(new FontFamily(Schriftart), Groesse, FontStyle.Bold);
                retVal = TextRenderer.MeasureText(Text, font);
            }
            if ((fett == false) & (kursiv == true))
            {
                font = new Font(new FontFamily(Schriftart), Groesse, FontStyle.Italic);
                retVal = TextRenderer.MeasureText(Text, font);
            }
            if ((fett == false) & (kursiv == false))
            {
                font = new Font(new FontFamily(Schriftart), Groesse);
                retVal = TextRenderer.MeasureText(Text, font);
            }

            return retVal;
        }

        private void KastenDrucken(PrintPageEventArgs e, int links, int oben, OleDbConnection TierarztDB, int VisiteID, string Objekt, string TextRechtsVomKasten = "")
        {
            // Draws a 12 by 12 checkbox, with any label starting 3 units to its right.
            RechteckZeichnen(e, links, oben, 12, 12);

            if (TextRechtsVomKasten != "")
            {
                TextDrucken(e, TextRechtsVomKasten, links + 12 + 3, oben, "Arial", false, false, 8);
            }

            if (Objekt == "")
            {
                return;
            }
            string strDB = @"SELECT Wert, Inhalt FROM TgdVisitenDetails WHERE VisiteID = "
                            + VisiteID.ToString() + " AND Objekt = ?";
            using (OleDbCommand cmd = new OleDbCommand(strDB, TierarztDB))
            {
                cmd.Parameters.AddWithValue("@Objekt", Objekt ?? "");
                using (OleDbDataReader reader = cmd.ExecuteReader())
                {
                    int intWert = -1;

                    // Only the last row read counts, because each pass overwrites intWert.
                    while (reader.Read())
                    {
                        if (reader.IsDBNull(0)) { intWert = 0; }
                        else
                        {
                            intWert = reader.GetInt32(0); // ist der Inhalt der ersten Spalte
                        }
                    }

                    // A stored 1 crosses the box with both diagonals; 0, NULL, any other value or
                    // no row leave it empty.
                    if (intWert == 1)
                    {
                        LinieZeichnen(e, links, oben, links + 12, oben + 12);
                        LinieZeichnen(e, links + 12, oben, links, oben + 12);
                    }
                }
            }
        }

        private int OptimaleTextGroesseErmitteln(string Schriftart, Boolean fett, Boolean kursiv, int SchriftMaximal, int BreiteMaximal, string GanzerText)
        {
            // The starting width is always replaced in the first pass, since exactly one style
            // branch runs.
            int BreiteText = BreiteMaximal;

            // The increment here cancels the decrement at the top of the loop, so the first width
            // measured is at SchriftMaximal itself. Example: for a maximum width of 100 that
            // measures 120 at size 10, 108 at 9 and 96 at 8, the result is 8.
            SchriftMaximal++;
            do
            {
                SchriftMaximal--; // in der ersten Schleife wird SchriftMaximal nun genau dem eingegebenen Wert entsprechen.

                if ((fett == true) & (kursiv == true))
                {
                    BreiteText = TextBreiteErmitteln(new Font(Schriftart, SchriftMaximal, FontStyle.Bold | FontStyle.Italic), GanzerText);
                }
                if ((fett == true) & (kursiv == false))
                {
                    BreiteText = TextBreiteErmitteln(new Font(Schriftart, SchriftMaximal, FontStyle.Bold), GanzerText);
                }
                if ((fett == false) & (kursiv == true))
                {
                    BreiteText = TextBreiteErmitteln(new Font(Schriftart, SchriftMaximal, FontStyle.Italic), GanzerText);
                }
                if ((fett == false) & (kursiv == false))
                {
                    BreiteText = TextBreiteErmitteln(new Font(Schriftart, SchriftMaximal), GanzerText);
                }
            } while (BreiteText > BreiteMaximal);

            return SchriftMaximal;
        }

        /// <summary>
        /// Returns the height used, not the line count: the number of lines times the tallest
        /// measured line height. Each line break in strText starts a new piece that is wrapped
        /// on its own. StringZeilen is 1-based, with slot 0 unused, so at most 99
        /// lines fit before the index overflows.
        /// </summary>
        private int TextDruckenMehrzeilig(PrintPageEventArgs e, int intLinks, int intOben, string strText, int intAusrichtung, int intSize, int intMaxBreite, Boolean bolFett = false, Boolean bolKursiv = false, int lngFarbe = 0, Boolean bolUnterstrichen = false, Boolean bolNichtDrucken = false)
        {
            // Lines are stored from index 1 upward; intZeilen is both the count and the index of
            // the last stored line.
            string[] StringZeilen = new string[100];
            int intZeilen = 0;
            int intLaengeAktuell = 0;
            int intLeerzeichen = 0;
            string StrTestZeile;
            int lngBreiteText;
            int intPositionVorZeilenumbruch;
            string StrZwischenergebnis = "";
            string strTemp;
            // Holds a font family name; the same family is used to measure and draw the text.
            string strAktuellerText = "Arial";
            // One height is used for every line, the tallest piece measured so far, so all lines
            // are evenly spaced.
            int intAktZeilenhoehe = 0;

            do
            {
                // Each line break starts a new piece. A line break at position 0 is not treated
                // as a split, so the rest, break included, is measured as one piece.
                if (StrZwischenergebnis == "")
                {
                    // A new piece is split off only when the previous one is used up. A non-empty
                    // StrZwischenergebnis at this point holds words left over from wrapping.
                    intPositionVorZeilenumbruch = strText.IndexOf(Environment.NewLine);
                    if (intPositionVorZeilenumbruch > 0)
                    {
                        StrZwischenergebnis = strText.Substring(0, intPositionVorZeilenumbruch);
                        strText = strText.Substring(intPositionVorZeilenumbruch + Environment.NewLine.Length);
                    }
                    else
                    {
                        StrZwischenergebnis = strText;
                        strText = "";
                    }
                }

                // Measures the whole piece first; a piece that is strictly narrower than
                // intMaxBreite becomes one line without wrapping.
                Size TempoGroesse = TextBreiteErmitteln2(StrZwischenergebnis, strAktuellerText, bolFett, bolKursiv, intSize);
                lngBreiteText = TempoGroesse.Width;
                if (intAktZeilenhoehe < TempoGroesse.Height)
                {
                    intAktZeilenhoehe = TempoGroesse.Height;
                }

                if (lngBreiteText < intMaxBreite)
                {
                    intZeilen++;
                    StringZeilen[intZeilen] = StrZwischenergebnis;
                    StrZwischenergebnis = "";
                }
                else
                {
                    strTemp = "";

                    do
                    {
                        // Otherwise words are taken from the front of the piece one at a time,
                        // each ending at the next space, or at the end of the text when no space
                        // is left.
                        intLeerzeichen = StrZwischenergebnis.IndexOf(" ", 0);

                        if (intLeerzeichen == -1)
                        {
                            StrTestZeile = StrZwischenergebnis.Trim();
                        }
                        else
                        {
                            StrTestZeile = StrZwischenergebnis.Substring(0, intLeerzeichen);
                            StrTestZeile = StrTestZeile.Trim();
                        }

                        // Measures the line built so far plus the next word, to decide whether
                        // that word still fits.
                        Size TempoGroesse2 = TextBreiteErmitteln2(strTemp + " " + StrTestZeile, "Arial", true, true, 8);
                        int BreiteText2 = TempoGroesse2.Width;
                        // If the first word alone is wider than intMaxBreite, it is still taken
                        // and printed alone on its line.
                        if (BreiteText2 > intMaxBreite && strTemp != "")

                        {
                            // Leaving here keeps the unused words in StrZwischenergebnis. The
                            // outer loop then measures them again as the next piece without
                            // reading a new line from strText.
                            break;
                        }

                        strTemp = strTemp + " " + StrTestZeile;
                        strTemp = strTemp.Trim();
                        if (intLeerzeichen == -1)
                        {
                            StrZwischenergebnis = "";
                        }
                        else
                        {
                            // Cuts off the word just taken; trimming drops the space and any extra
                            // blanks, so repeated spaces do not create empty words.
                            StrZwischenergebnis = StrZwischenergebnis.Substring(intLeerzeichen, StrZwischenergebnis.Length - intLeerzeichen);
                            StrZwischenergebnis = StrZwischenergebnis.Trim();
                        }
                    } while (StrZwischenergebnis != "");

                    intZeilen++;
                    StringZeilen[intZeilen] = strTemp;
                    strTemp = "";
                }
            } while (StrZwischenergebnis != "" || strText != "");


            int lngOldPosY = intOben;

            if (intZeilen > 0)
            {
                for (int i = 1; i < intZeilen + 1; i++)
                {
                    int lngPosX = 0;
                    int TextBreiteT = 0;
                    int tAlignment, tPosX, tPosY;
                    string tStr;
                    switch (intAusrichtung)
                    {
                        case 0:
                            lngPosX = intLinks;
                            break;
                        case 1:
                            Size TempoGroesse4 = TextBreiteErmitteln2(StringZeilen[i], "Arial", true, true, 8);
                            TextBreiteT = TempoGroesse4.Width;
                            lngPosX = intLinks + intMaxBreite - TextBreiteT;
                            break;
                        case 2:
                            Size TempoGroesse3 = TextBreiteErmitteln2(StringZeilen[i], "Arial", true, true, 8);
                            TextBreiteT = TempoGroesse3.Width;
                            lngPosX = intLinks + (intMaxBreite - TextBreiteT) / 2;
                            break;
                    }
                    tAlignment = lngPosX;
                    tPosX = lngPosX;
                    tPosY = lngOldPosY;
                    tStr = StringZeilen[i];

                    // Drawn at the origin of a translation (see TextDrucken)
                    e.Graphics.TranslateTransform(tAlignment, lngOldPosY);
                    if ((bolFett == true) & (bolKursiv == true))
                    {
                        e.Graphics.DrawString(tStr, new Font(new FontFamily(strAktuellerText), intSize, FontStyle.Bold | FontStyle.Italic), System.Drawing.Brushes.Black, new PointF(0, 0));
                    }
                    if ((bolFett == true) & (bolKursiv == false))
                    {
                        e.Graphics.DrawString(tStr, new Font(new FontFamily(strAktuellerText), intSize, FontStyle.Bold), System.Drawing.Brushes.Black, new PointF(0, 0));
                    }
                    if ((bolFett == false) & (bolKursiv == true))
                    {
                        e.Graphics.DrawString(tStr, new Font(new FontFamily(strAktuellerText), intSize, FontStyle.Italic), System.Drawing.Brushes.Black, new PointF(0, 0));
                    }
                    if ((bolFett == false) & (bolKursiv == false))
                    {
                        e.Graphics.DrawString(tStr, new Font(new FontFamily(strAktuellerText), intSize), System.Drawing.Brushes.Black, new PointF(0, 0));
                    }
                    e.Graphics.TranslateTransform(-tAlignment, -lngOldPosY);

                    // Each line moves down by the shared line height, e.g. three lines at height
                    // 14 advance 42 units.
                    lngOldPosY = lngOldPosY + intAktZeilenhoehe;
                }
            }

            // The height used is counted from intOben, so callers can add it to their y position
            // to place what follows.
            int tempNeueZeilen = lngOldPosY - intOben;

            return tempNeueZeilen;
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }


        void AufServerKopiertKennzeichnen(OleDbConnection TierarztDB)
        {
            Boolean AufServerKopiert = false;
            int TgdVisitenID = 0;
            // Looks up the visit by the form's LFBIS, ErhebungJahr and Wievielte values for animal
            // type 'Rind'. If several rows match, the ID of the last one is kept.
            string strDB = @"SELECT ID, AufServerKopiert FROM TgdVisiten WHERE LFBIS = "
                + LFBIS.ToString() + " AND Tierart = 'Rind' AND Jahr = " + ErhebungJahr.ToString()
                + " AND Wievielte = " + Wievielte.ToString();
            using (OleDbCommand cmd = new OleDbCommand(strDB, TierarztDB))
            {
                using (OleDbDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // A NULL ID leaves TgdVisitenID at its previous value, which is 0 if no
                        // earlier row set it.
                        if (reader.IsDBNull(0)) { }
                        else
                        {
                            TgdVisitenID = reader.GetInt32(0); // ist der Inhalt der ersten Spalte
                        }

                        // Ist bereits auf Server?
                        if (reader.IsDBNull(1))
                        {
                            AufServerKopiert = true; // ist die einzige akzeptable Abfrageoption, wenn es auf dem Server gespeichert wäre.
                        }
                        else
                        {
                            Boolean temp = reader.GetBoolean(1);
                            if (temp == true)
                            {
                                AufServerKopiert = true; // ist die einzige akzeptable Abfrageoption, wenn es auf dem Server gespeichert wäre.
                            }
                        }
                    }
                }
            }
            // Without a matching row the flag stays false and nothing is updated.
            if (AufServerKopiert == true) // Ist bereits auf Server gewesen. Muss also rückgängig gemacht werden, falls es sich ändert.
            {
                // Only the update is guarded; a failure there is logged and shown to the user and
                // is not rethrown. Errors from the lookup query are not caught here.
                try
                {
                    OleDbCommand update = new OleDbCommand();
                    string qry = "UPDATE TgdVisiten SET AufServerKopiert = false WHERE ID = " + TgdVisitenID.ToString();

                    update = new OleDbCommand(qry, TierarztDB);
                    update.ExecuteNonQuery();
                }
                catch
                {

                    Prot.ProtokollEintragSchreiben(Global.ProgrammKuerzel, "Die Änderung konnte nicht gespeichert werden!", 0, 10);
                    MessageBox.Show("Die Änderung konnte nicht gespeichert werden!", "Fehler");
                }
            }
        }

    }
}
