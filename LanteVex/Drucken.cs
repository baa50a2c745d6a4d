/*
 * Draws A4 print pages through the Graphics of a PrintPage event, with positions given in
 * millimetres. Grundformular switches the page unit to millimetres, draws the header, footer
 * rules, date, address text and page number, and hands back the margins. TextDrucken does the text
 * work for the other methods: it wraps text at a maximum width, aligns and draws each line, and
 * returns the height used. PatientDrucken and both address methods add that height to their y
 * position to stack lines. FormularRahmenDrucken lays out a stored form from FormularDaten rows
 * with the same text, image and line helpers.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using TorreMex;
using AldaDor;

namespace LanteVex
{
    public class Drucken
    {
        /// <summary>
        /// One printer checker per Drucken object; Grundformular asks it with an empty string
        /// before drawing anything.
        /// </summary>
        private Drucker ExistiertDerDrucker = new Drucker();
        /// <summary>
        /// Source of the two header lines E1 and E2 that Grundformular prints at the top right.
        /// </summary>
        private Lizenz HoleEigeneLizenz = new Lizenz();
        /// <summary>
        /// Draws the standing frame of one page and returns its margins in millimetres. Flags
        /// switch off the header, its rule, the footer, the date or the page number. An intWerbung
        /// of 0 drops the address text and moves the page number to the right margin. The returned
        /// rule positions bound the space between header and footer.
        /// </summary>
        public PapierSeiteTyp Grundformular(PrintDocument printDoc, PrintPageEventArgs e, string K_ProgrammBezeichnung, bool bolQuer, short intSeitenzahl,
            string strUeberschrift, string strUntertitel, short intWerbung = 1, bool bolKeinSeitenkopf = false, bool bolKeinSeitenfuss = false, 
            bool bolOhneKopflinie = false, bool bolKeineSeitenzahl = false, bool bolKeinDatum = false, string strSchriftart = "")
        {
            var S = new PapierSeiteTyp();
            double dblTemp;
            string strTemp = "";

            // From here on every number passed to the Graphics is millimetres; TextGroesse and
            // TextDrucken convert their measurements only while this unit is set.
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            bool bolDruckerExistiert = ExistiertDerDrucker.AktuellerDruckerExistiert("");
            // Without a printer the method stops before drawing, and the returned object keeps all
            // margins at 0.
            if (bolDruckerExistiert == false)
            {
                S.DruckerExistiert = false;
                return S;
            }

            // A4 margins: portrait runs from 20 to 190 mm across, with rules at 21 and 277 mm
            // down. Landscape uses 277 mm as the right edge and 190 mm as the bottom rule, which
            // leaves 20 mm on each side.
            if (bolQuer == true)
            {
                printDoc.DefaultPageSettings.Landscape = true;
                S.intDruckerGanzLinks = 20;
                S.intDruckerGanzRechts = 277;
                S.intDruckerStrichOben = 21;
                S.intDruckerStrichUnten = 190;
            }
            else
            {
                printDoc.DefaultPageSettings.Landscape = false;
                S.intDruckerGanzLinks = 20;
                S.intDruckerGanzRechts = 190;
                S.intDruckerStrichOben = 21;
                S.intDruckerStrichUnten = 277;
            }


            if (bolKeinSeitenkopf == false)
            {
                //Programmname
                LizenzTyp L = HoleEigeneLizenz.EigeneLizenz();

                // Both header lines share one left edge, set by the wider of the two so that it
                // ends on the right margin.
                SizeF textSize = TextGroesse(e, L.E1, "Verdana", 8);
                double dblSeitenzahlBereich = textSize.Width;
                //Telefonnummer
                SizeF textSize2 = TextGroesse(e, L.E2, "Verdana", 8);
                if (textSize2.Width > dblSeitenzahlBereich)
                {
                    dblSeitenzahlBereich = textSize2.Width;
                }
                // For example, portrait with widths of 30 and 42 mm: both lines start at 190 minus
                // 42 = 148 mm.
                double dblLinks = S.intDruckerGanzRechts - dblSeitenzahlBereich;

                // E1 goes 11 mm and E2 15 mm from the top, in 8 point Verdana. The heights
                // TextDrucken returns don't move later lines, as every header position is fixed.
                dblTemp = TextDrucken(printDoc, e, dblLinks, 11, L.E1, 0, 8);
                dblTemp = TextDrucken(printDoc, e, dblLinks, 15, L.E2, 0, 8);

                //Überschrift: 
                dblTemp = TextDrucken(printDoc, e, S.intDruckerGanzLinks, 10, strUeberschrift, 0, 12);

                //Titel: Registerkartenkopf-Daten
                TextDrucken(printDoc, e, S.intDruckerGanzLinks, 16, strUntertitel, 0, 9);

                //horizontale Linie OBEN
                if (bolOhneKopflinie == false)
                {
                    WaagrechteLinieDrucken(printDoc, e, S.intDruckerGanzLinks, S.intDruckerGanzRechts, S.intDruckerStrichOben);
                }
            }

            // The footer hangs from the bottom rule: the date on the left, the address text on the
            // right and the page number, all 1 mm below the rule.
            if (!bolKeinSeitenfuss)
            {
                //Strich unten horizontal
                WaagrechteLinieDrucken(printDoc, e, S.intDruckerGanzLinks, S.intDruckerGanzRechts, S.intDruckerStrichUnten);

                //Druckdatum
                if (bolKeinDatum == false)
                {
                    TextDrucken(printDoc, e, S.intDruckerGanzLinks, S.intDruckerStrichUnten + 1, DateTime.Now.ToString("dd.MM.yyyy HH:mm"), 0, 8);
                }

                // Only an intWerbung of 1 fills strTemp. Any other positive value leaves it empty,
                // so nothing shows at the right, but the page number is still centred.
                if (intWerbung > 0)
                {
                    //Werbung
                    switch (intWerbung)
                    {
                        case 1:
                            switch (K_ProgrammBezeichnung)
                            {
                                // Only the program designation H9 gets its designation and .htm
                                // appended to the address; every other designation prints the bare
                                // address.
                                case "H9":
                                    strTemp = "programme.example/" + K_ProgrammBezeichnung + ".htm";
                                    break;
                                default:
                                    strTemp = "programme.example";
                                    break;
                            }
                            break;
                    }

                    //Textgröße für richtige Platzierung berechnen
                    SizeF textSize = TextGroesse(e, strTemp, "Verdana", 8);
                    // Alignment 1 makes TextDrucken start at the right edge minus the text width,
                    // 190 mm minus the width in portrait, so the text ends on the right margin.
                    TextDrucken(printDoc, e, S.intDruckerGanzRechts, S.intDruckerStrichUnten + 1, strTemp, 1, 8);

                    if (!bolKeineSeitenzahl)
                    {
                        //Seitenzahl
                        string strSeite = "Seite  " + intSeitenzahl;
                        SizeF textSize2 = TextGroesse(e, strSeite, "Verdana", 8);
                        // Both shorts subtract to an integer and divide as integers, so portrait
                        // gives (190 minus 20) / 2 = 85 and landscape gives 257 / 2 = 128. A 12 mm
                        // label in portrait then starts at 85 minus 6 = 79 mm.
                        double dblSeitenposition = ((S.intDruckerGanzRechts - S.intDruckerGanzLinks) / 2) - (textSize2.Width / 2);
                        TextDrucken(printDoc, e, dblSeitenposition, S.intDruckerStrichUnten + 1, strSeite, 0, 8);
                    }
                }
                else
                {
                    if (!bolKeineSeitenzahl)
                    {
                        //Seitenzahl
                        string strSeite = "Seite  " + intSeitenzahl;
                        SizeF textSize2 = TextGroesse(e, strSeite, "Verdana", 8);
                        // Without address text the page number is right-aligned by hand: a 12 mm
                        // label starts at 190 minus 12 = 178 mm in portrait.
                        double dblSeitenposition = S.intDruckerGanzRechts - textSize2.Width;
                        TextDrucken(printDoc, e, dblSeitenposition, S.intDruckerStrichUnten + 1, strSeite, 0, 8);
                    }
                }
            }

            return S;
        }

        public void GanzeListeDrucken()
        {

        }

        //senkrechte Linie
        public void SenkrechteLinieDrucken(PrintDocument printDoc, PrintPageEventArgs e, double dblLinks, double dblOben, double dblUnten)
        {
            // Coordinates arrive in millimetres. The factor 1 leaves them unchanged, and the Point
            // conversion truncates them, so 20.7 becomes 20.
            float linkst = (float)dblLinks;
            float obent = (float)dblOben;
            float untent = (float)dblUnten;
            float intUmrechnung = 1;

            linkst *= intUmrechnung;
            obent *= intUmrechnung;
            untent *= intUmrechnung;

            short s = 0;

            //senkrechte Linie
            e.Graphics.DrawLine(new Pen(Brushes.Black, s), new Point((int)linkst, (int)obent), new Point((int)linkst, (int)untent));
        }

        //waagerechte Linie
        public void WaagrechteLinieDrucken(PrintDocument printDoc, PrintPageEventArgs e, double dblLinks, double dblRechts, double dblOben, bool bolStrichliert = false)
        {
            // Draws from (dblLinks, dblOben) to (dblRechts, dblOben) in millimetres, truncated to
            // whole millimetres like the vertical line.
            float linkst = (float)dblLinks;
            float rechtst = (float)dblRechts;
            float obent = (float)dblOben;
            float intUmrechnung = 1;

            linkst *= intUmrechnung;
            rechtst *= intUmrechnung;
            obent *= intUmrechnung;

            short s = 0;

            //horizontale Linie
            e.Graphics.DrawLine(new Pen(Brushes.Black, s), new Point((int)linkst, (int)obent), new Point((int)rechtst, (int)obent));

        }

        /// <summary>
        /// Bildschirmversionen-Tabelle: printDoc, e, formularTyp, was für welche Seite
        /// </summary>
        /// <param name="printDoc"></param>
        /// <param name="e"></param>
        /// <param name="DB"></param>
        /// <param name="strFormularTyp"></param>
        /// <param name="intSeite"></param>
        /// <param name="strBereich">1. seite / vollseite / mehrseiten / folgeseite / letzteseite / endlos</param>
        /// <param name="bolBondrucker"></param>
        /// <param name="strAusschliessungsText"></param>
        /// <param name="bolEMailRechnung"></param>
        /// <param name="lngPersonenID"></param>
        /// <param name="bolEndlosOhneSeitenDefModus"></param>
        /// <param name="bolGedruckt"></param>
        /// <param name="dblObenMaxGedruckt"></param>
        /// <returns></returns>
        public double FormularRahmenDrucken(PrintDocument printDoc, PrintPageEventArgs e, OleDbConnection DB, string strFormularTyp, short intSeite,
            string strBereich = "", bool bolBondrucker = false, string strAusschliessungsText = "", bool bolEMailRechnung = false, int lngPersonenID = 0,
            double dblAnfangFussbereich = 270, bool bolEndlosOhneSeitenDefModus = false, bool bolGedruckt = false, decimal curRechnungsBetrag = 0,
            double dblObenMaxGedruckt = 0, bool bolAlleFormularObjekte = false)
        {

            // The three Datenbanken objects only read typed values from the current reader row by
            // column index.
            var D = new Datenbanken();
            var K = new Datenbanken();
            var T = new Datenbanken();

            double dblZiehenNachMaximum = 0;
            short intTestNumerisch = 0;

            // Column indexes used below: 0 ID, 1 Typ, 2 oben, 3 links, 4 Breite, 5 Hoehe, 6
            // Schriftart, 7 Groesse, 8 fett, 9 kursiv, 10 Wortlaut, 12 Ausrichtung. Rows come top
            // to bottom, then left to right.
            string strSql = "SELECT ID, Typ, oben, links, Breite, Hoehe, Schriftart, Groesse, fett, kursiv, Wortlaut, Farbe, Ausrichtung, NurAufEmailDokumenten, NichtVerwenden, NichtBeiVorgedrucktemPapier FROM FormularDaten WHERE FormularTyp = ? ORDER BY oben, links";
            using (OleDbCommand objCommand = new OleDbCommand(strSql, DB))
            {
                // OleDb binds ? by position, so the parameter name has no effect; a null form type
                // is sent as an empty string.
                objCommand.Parameters.AddWithValue("@FormularTyp", strFormularTyp ?? "");
                // The connection must already be open; the reader and the command are disposed
                // when the loop ends.
                using (OleDbDataReader objReader = objCommand.ExecuteReader())
                {
                    while (objReader.Read())
                    {
                        bool bolZeigen = true;
                        string strTyp = T.FeldLesenString(objReader, 1, "");
                        double dblOben = D.FeldLesenDouble(objReader, 2);
                        string strInhalt = T.FeldLesenString(objReader, 10, "");

                        if (dblOben > dblZiehenNachMaximum)
                        {
                            dblZiehenNachMaximum = dblOben;
                        }
                        // The returned footer start drops to the top of the highest row lying more
                        // than 150 mm down, if that is above the passed value, and rows are
                        // counted before filtering. For example, rows at 40, 160 and 255 with the
                        // default 270 give 160.
                        if (dblOben > 150)
                        {
                            if (dblOben < dblAnfangFussbereich)
                            {
                                dblAnfangFussbereich = dblOben;
                            }
                        }

                        //bei den Endlosrechnungen anhand des Parameters bestimmen, ob nur der Teil oben gedruckt wird
                        //wird der Teil oben gedruckt, dann später von dieser Stelle aus weiterdrucken
                        switch (strBereich.ToLower())
                        {
                            case "":
                                bolZeigen = true;
                                break;

                            case "alleseitenvollbedrucken":
                                bolZeigen = true;
                                break;

                            case "oben":
                                // With a dblObenMaxGedruckt of 120, rows at 100 and 120 print
                                // while rows at 130 and 160 don't; with 0 the only limit is 150
                                // mm.
                                if (dblOben < 150)
                                {
                                    if (dblObenMaxGedruckt > 0)
                                    {
                                        if (dblOben <= dblObenMaxGedruckt)
                                        {
                                            bolZeigen = true;
                                        }
                                        else
                                        {
                                            bolZeigen = false;
                                        }
                                    }
                                    else
                                    {
                                        bolZeigen = true;
                                    }
                                }
                                else
                                {
                                    bolZeigen = false;
                                }
                                break;
                            case "unten":
                                // A row at exactly 150 mm belongs to unten, never to oben.
                                if (dblOben >= 150)
                                {
                                    bolZeigen = true;
                                }
                                else
                                {
                                    bolZeigen = false;
                                }
                                break;
                        }

                        if (bolZeigen == true)
                        {
                            // Wortlaut is read again: it is the printed text for Text rows and the
                            // file path for Grafik rows.
                            string strInhaltTemp = T.FeldLesenString(objReader, 10, "");
                            double dblLinks = D.FeldLesenDouble(objReader, 3);
                            double dblBreite = D.FeldLesenDouble(objReader, 4);
                            double dblHoehe = D.FeldLesenDouble(objReader, 5);

                            switch (strTyp)
                            {
                                case "Text":
                                    double dblGroesse = D.FeldLesenDouble(objReader, 7);
                                    // A Text row whose trimmed text equals strAusschliessungsText,
                                    // ignoring case, gets size 0 and so is skipped.
                                    if (strAusschliessungsText != "")
                                    {
                                        string strTemp1 = strAusschliessungsText.Trim().ToLower();
                                        string strTemp2 = strInhaltTemp.Trim().ToLower();
                                        if (strTemp1 == strTemp2)
                                        {
                                            dblGroesse = 0;
                                        }
                                    }

                                    // A size of 0, whether from the table or from the exclusion,
                                    // prints nothing for the row.
                                    if (dblGroesse != 0)
                                    {
                                        int intInhaltNumerisch = K.FeldLesenInt32(objReader, 0);
                                        string strSchriftart = T.FeldLesenString(objReader, 6, "");
                                        // The cast truncates, so a stored size of 9.5 prints at 9
                                        // points.
                                        short intSize = (short)dblGroesse;
                                        bool bolFett = false;
                                        int j = K.FeldLesenInt32(objReader, 8);
                                        // Any non-zero value in fett or kursiv switches that style
                                        // on.
                                        if (j != 0)
                                        {
                                            bolFett = true;
                                        }

                                        bool bolKursiv = false;
                                        int k = K.FeldLesenInt32(objReader, 9);
                                        if (k != 0)
                                        {
                                            bolKursiv = true;
                                        }
                                        int h = K.FeldLesenInt32(objReader, 12);
                                        short intAusrichtung = (short)h;

                                        // For right-aligned rows, links is the distance from the
                                        // right edge of the 210 mm sheet: 20 turns into x = 190,
                                        // where the text then ends. Alignment 2 ignores x, as
                                        // TextDrucken centres on the sheet.
                                        if (intAusrichtung == 1)
                                        {
                                            dblLinks = 210 - dblLinks;
                                        }

                                        // Text wraps at TextDrucken's default width of 170 mm; the
                                        // next row is still placed only by its own oben.
                                        double dblFuehren = TextDrucken(printDoc, e, dblLinks, dblOben, strInhaltTemp, intAusrichtung, intSize, bolFett, bolKursiv);
                                        intTestNumerisch++;
                                    }
                                    break;
                                // Grafik rows draw the image file named in Wortlaut, stretched to
                                // Breite by Hoehe mm; a missing file draws nothing.
                                case "Grafik":
                                    bool bolJetztEin;
                                    bolJetztEin = BildDrucken(printDoc, e, strInhaltTemp, dblLinks, dblOben, dblBreite, dblHoehe);
                                    break;
                                // Linie rows become a horizontal line Breite mm long at oben, and
                                // Hoehe plays no part. Rows of any other type are skipped.
                                case "Linie":
                                    WaagrechteLinieDrucken(printDoc, e, dblLinks, dblLinks + dblBreite, dblOben);
                                    break;
                            }
                        }
                    }
                }
            }
            return dblAnfangFussbereich;
        }

        /// <summary>
        /// Measures text with the given font and style. While the page unit is millimetres the
        /// result is in millimetres, so 72 points wide comes back as 25.4 mm; in any other unit the
        /// result is returned as measured.
        /// </summary>
        public SizeF TextGroesse(PrintPageEventArgs e, string strText, string Schriftart, short intSize, bool bolFett = false, bool bolKursiv = false)
        {
            SizeF textSize;
            textSize = new SizeF();
            float f = intSize;
            FontFamily fontFamily = new FontFamily(Schriftart);
            Font objFont = new Font(fontFamily, f, FontStyle.Regular);

            // Exactly one of these four tests matches, replacing the regular font from the line
            // above.
            if (!bolFett && !bolKursiv) { objFont = new Font(fontFamily, f, FontStyle.Regular); }
            if (bolFett && !bolKursiv) { objFont = new Font(fontFamily, f, FontStyle.Bold); }
            if (!bolFett && bolKursiv) { objFont = new Font(fontFamily, f, FontStyle.Italic); }
            if (bolFett && bolKursiv) { objFont = new Font(fontFamily, f, FontStyle.Italic | FontStyle.Bold); }

            // This first result stands only when the page unit isn't millimetres. The line below
            // measures again in points and switches the unit back to millimetres, so the caller's
            // later drawing keeps its unit.
            textSize = e.Graphics.MeasureString(strText, objFont);
            // libgdiplus (Mono) measures in points whatever PageUnit says: measure in points, give millimetres
            if (e.Graphics.PageUnit == GraphicsUnit.Millimeter) { e.Graphics.PageUnit = GraphicsUnit.Point; textSize = e.Graphics.MeasureString(strText, objFont); e.Graphics.PageUnit = GraphicsUnit.Millimeter; textSize = new SizeF(textSize.Width * 25.4f / 72, textSize.Height * 25.4f / 72); }
            return textSize;
        }


        /// <summary>
        /// Fills a light grey rectangle; the whole-number coordinates are in the current page unit,
        /// which is millimetres after Grundformular.
        /// </summary>
        public void GrauesFeldDrucken(PrintDocument printDoc, PrintPageEventArgs e,
            int intX, int intY, int intBreit, int intHoch)
        {
            var strongBrush = new SolidBrush(System.Drawing.Color.LightGray);
            System.Drawing.Rectangle dRect = new System.Drawing.Rectangle(intX, intY, intBreit, intHoch);
            e.Graphics.FillRectangle(strongBrush, dRect);
        }

        /// <summary>
        /// Prints text in Verdana, wrapped at dblMaxBreite, and returns the summed height of its
        /// lines, which callers add to their y to place what follows. An intAusrichtung of 0 starts
        /// lines at dblX, 1 ends them at dblX, and 2 centres them on a 210 mm sheet. With
        /// bolNichtDrucken only the height is worked out. A null text returns 0, and leading and
        /// trailing blanks are dropped.
        /// </summary>
        public double TextDrucken(PrintDocument printDoc, PrintPageEventArgs e, double dblX, double dblY, string strTe, short intAusrichtung, short intSize, bool bolFett = false, bool bolKursiv = false, double dblMaxBreite = 170, bool bolNichtDrucken = false)
        {
            string strInhalt = strTe;
            if (strInhalt == null) { return 0; }

            float linkst = (float)dblX;
            float obent = (float)dblY;

            float f = intSize;
            int intUmrechnung = 1;
            linkst *= intUmrechnung;
            obent *= intUmrechnung;

            FontFamily fontFamily = new FontFamily("Verdana");
            Font objFont = new Font(fontFamily, f, FontStyle.Regular);

            if (!bolFett && !bolKursiv) { objFont = new Font(fontFamily, f, FontStyle.Regular); };
            if (bolFett && !bolKursiv) { objFont = new Font(fontFamily, f, FontStyle.Bold); };
            if (!bolFett && bolKursiv) { objFont = new Font(fontFamily, f, FontStyle.Italic); };
            if (bolFett && bolKursiv) { objFont = new Font(fontFamily, f, FontStyle.Italic | FontStyle.Bold); };

            strInhalt = strInhalt.Trim();
            // s2 holds the text not yet printed; each pass of the loop below cuts one line, s1,
            // from it and draws it.
            string strRest = strInhalt;
            string s2 = strRest;

            float dblGesamteHoehe = 0;
            SizeF textSize;

            do
            {
                string s1 = s2;
                textSize = e.Graphics.MeasureString(s2, objFont);
                // libgdiplus (Mono) measures in points whatever PageUnit says: measure in points, give millimetres
                if (e.Graphics.PageUnit == GraphicsUnit.Millimeter) { e.Graphics.PageUnit = GraphicsUnit.Point; textSize = e.Graphics.MeasureString(s2, objFont); e.Graphics.PageUnit = GraphicsUnit.Millimeter; textSize = new SizeF(textSize.Width * 25.4f / 72, textSize.Height * 25.4f / 72); }
                double dblTestBreite = textSize.Width;
                double dblTestHoehe = textSize.Height;

                //den letzten Teil auf die maximale Breite herunterrechnen
                if (dblTestBreite > dblMaxBreite)
                {
                    // Only the presence of a blank decides the mode: with one, the line breaks at
                    // word gaps; without one, it breaks between characters.
                    int intLetzterBlankIndex = s1.IndexOf(" ");
                    if (intLetzterBlankIndex == -1)
                    {
                        //per Zeichen abtrennen
                        do
                        {
                            // Each pass of the outer loop drops one trailing character and
                            // measures again, and the inner while always stops after one step.
                            // Text that fits once two characters are dropped takes two passes and
                            // leaves those two characters for the next line.
                            int lngTest = s1.Length;
                            while (lngTest > 0)
                            {
                                //S1 wird gekürzt bis die maximale Breite erreicht ist
                                string s = s1.Substring(lngTest - 1, 1);
                                s1 = s1.Substring(0, lngTest - 1);
                                // TextRenderer measures in device pixels. The division by 3.92
                                // converts the height to millimetres, about 100 dpi per 25.4 mm;
                                // the width is measured as the whole line above (points, given in mm).
                                textSize = TextRenderer.MeasureText(e.Graphics, s1, objFont);
                                dblTestBreite = TextGroesse(e, s1, "Verdana", intSize, bolFett, bolKursiv).Width;
                                dblTestHoehe = textSize.Height / 3.92;
                                break;
                            }
                        }
                        while (dblTestBreite > dblMaxBreite);
                        //den abzutrennenden Teil aus dem orginalen S2 rausschneiden
                        s2 = s2.Replace(s1, "");
                    }
                    else
                    {
                        //per Worttrennung abtrennen
                        do
                        {
                            // Each pass cuts s1 at its last blank and measures again. For example,
                            // "aa bb cc" that is too wide becomes "aa bb", and "cc" stays in s2
                            // for the next line.
                            for (int lngTest = s1.Length; lngTest > 0; lngTest--)
                            {
                                //S1 wird gekürzt bis die maximale Breite erreicht ist
                                string s = s1.Substring(lngTest - 1, 1);
                                if (s == " ")
                                {
                                    s1 = s1.Substring(0, lngTest - 1);
                                    textSize = TextRenderer.MeasureText(e.Graphics, s1, objFont);
                                    dblTestBreite = TextGroesse(e, s1, "Verdana", intSize, bolFett, bolKursiv).Width;
                                    dblTestHoehe = textSize.Height / 3.92;
                                    break;
                                }
                            }
                        }
                        while (dblTestBreite > dblMaxBreite);
                        //den abzutrennenden Teil aus dem orginalen S2 rausschneiden
                        s2 = s2.Replace(s1, "");
                    }
                }
                else
                {
                    // The rest fits, so it is the last line, and the loop ends after drawing it.
                    s1 = s2;
                    s2 = "";
                }

                // Trimming drops the blank left at the break, so the next line doesn't start with
                // it.
                s2 = s2.Trim();
                s1 = s1.Trim();

                //ausrichten
                if (intAusrichtung == 1)
                {
                    //rechtsbündig (die x-Position anders setzen)
                    double dblTemp = dblTestBreite;
                    // For example, a dblX of 190 and a 40 mm line start at 150 mm.
                    linkst = ((float)dblX - (float)dblTemp);
                    linkst *= intUmrechnung;
                }
                if (intAusrichtung == 2)
                {
                    //zentriert auf A4 210 mm breit
                    double dblTemp = dblTestBreite;
                    // dblX is ignored here: a 50 mm line starts at (210 minus 50) / 2 = 80 mm.
                    linkst = 210 - (float)dblTemp;
                    linkst /= 2;
                    linkst *= intUmrechnung;
                }

                // Lines that wrapped add the TextRenderer height; a line that fitted adds the
                // height converted from MeasureString.
                dblGesamteHoehe += (float)dblTestHoehe;

                // When bolNichtDrucken is set, only the height is calculated, which lets the
                // caller measure a block before placing it.
                // Drawn at the origin of a translation: on a printer page libgdiplus (Mono) takes the point
                // of DrawString in points, not in the millimetres of PageUnit; a translation is converted.
                if (Boolean.Parse(bolNichtDrucken.ToString()) == false) { e.Graphics.TranslateTransform(linkst, obent); e.Graphics.DrawString(s1, objFont, Brushes.Black, 0, 0); e.Graphics.TranslateTransform(-linkst, -obent); };
                // The next line goes directly below this one.
                obent += (float)dblTestHoehe;
            }
            while (s2 != "");

            return dblGesamteHoehe;
        }

        /// <summary>
        /// Prints a patient's data at (dblX, dblY) and returns the y just below the last printed
        /// line. It prints either one line per non-empty field with a bold label, or the single
        /// Nationale text.
        /// </summary>
        public double PatientDrucken(PrintDocument printDoc, PrintPageEventArgs e,
            OleDbConnection DB, int PatientID, double dblX, double dblY, short intSize,
            bool EinzelWerteUntereinander = false, bool GeschlechtNichtDrucken = false)
        {
            var P = new EvriRa.Patienten();
            EvriRa.PatientTyp pSATZT = P.PatientHolen(PatientID, DB);

            //alle Datenfelder jeweils in eine Zeile drucken:
            if (EinzelWerteUntereinander)
            {
                // Values start 32 mm to the right of the labels, and labels are 2 points smaller,
                // so 8 points for an intSize of 10.
                int intBasisAbstand = 32;
                short intUeberschriftGroesse = (short)(intSize - 2);

                if (pSATZT.Name.Trim() != "")
                {
                    TextDrucken(printDoc, e, dblX, dblY, "Name:", 0, intUeberschriftGroesse, true);
                    double dblFuehren1 = TextDrucken(printDoc, e, dblX + intBasisAbstand, dblY, pSATZT.Name, 0, intSize);
                    // y moves by the height of the value; the label's height isn't added.
                    dblY += dblFuehren1;
                }

                if (pSATZT.TierartBezeichnung.Trim() != "")
                {
                    TextDrucken(printDoc, e, dblX, dblY, "Tierart:", 0, intUeberschriftGroesse, true);
                    double dblFuehren2 = TextDrucken(printDoc, e, dblX + intBasisAbstand, dblY, pSATZT.TierartBezeichnung, 0, intSize);
                    dblY += dblFuehren2;
                }

                if (pSATZT.RasseBezeichnung.Trim() != "")
                {
                    TextDrucken(printDoc, e, dblX, dblY, "Rasse:", 0, intUeberschriftGroesse, true);
                    double dblFuehren3 = TextDrucken(printDoc, e, dblX + intBasisAbstand, dblY, pSATZT.RasseBezeichnung, 0, intSize);
                    dblY += dblFuehren3;
                }

                if (pSATZT.Farbe.Trim() != "")
                {
                    TextDrucken(printDoc, e, dblX, dblY, "Farbe:", 0, intUeberschriftGroesse, true);
                    double dblFuehren4 = TextDrucken(printDoc, e, dblX + intBasisAbstand, dblY, pSATZT.Farbe, 0, intSize);
                    dblY += dblFuehren4;
                }

                // The sex line is printed only when GeschlechtNichtDrucken is false. Codes 1 to 4
                // have text; any other positive code prints an empty value.
                if (!GeschlechtNichtDrucken) 
                { 
                    if (pSATZT.Geschlecht > 0)
                    {
                        string strGeschlecht = "";
                        if (pSATZT.Geschlecht == 1) { strGeschlecht = "männlich"; }
                        if (pSATZT.Geschlecht == 2) { strGeschlecht = "weiblich"; }
                        if (pSATZT.Geschlecht == 3) { strGeschlecht = "männlich kastriert"; }
                        if (pSATZT.Geschlecht == 4) { strGeschlecht = "weiblich kastriert"; }

                        TextDrucken(printDoc, e, dblX, dblY, "Geschlecht:", 0, intUeberschriftGroesse, true);
                        double dblFuehren5 = TextDrucken(printDoc, e, dblX + intBasisAbstand, dblY, strGeschlecht, 0, intSize);
                        dblY += dblFuehren5;
                    } 
                }

                // DateTime.MinValue stands for no birth date, which skips the line.
                if (pSATZT.Geburtsdatum != DateTime.MinValue)
                {
                    TextDrucken(printDoc, e, dblX, dblY, "Geburtsdatum:", 0, intUeberschriftGroesse, true);
                    double dblFuehren6 = TextDrucken(printDoc, e, dblX + intBasisAbstand, dblY, pSATZT.Geburtsdatum.ToString("dd.MM.yyyy"), 0, intSize);
                    dblY += dblFuehren6;
                }

                if (pSATZT.LOMFormatiert.Trim() != "")
                {
                    TextDrucken(printDoc, e, dblX, dblY, "Lebensnummer:", 0, intUeberschriftGroesse, true);
                    double dblFuehren7 = TextDrucken(printDoc, e, dblX + intBasisAbstand, dblY, pSATZT.LOMFormatiert, 0, intSize);
                    dblY += dblFuehren7;
                }

                if (pSATZT.ChipNummer.Trim() != "")
                {
                    TextDrucken(printDoc, e, dblX, dblY, "Chipnummer:", 0, intUeberschriftGroesse, true);
                    double dblFuehren8 = TextDrucken(printDoc, e, dblX + intBasisAbstand, dblY, pSATZT.ChipNummer, 0, intSize);
                    dblY += dblFuehren8;
                }
            
                return dblY;
            }
            else
            {
                // Compact form: the whole Nationale text as one block, wrapped by TextDrucken.
                double dblFuehren = TextDrucken(printDoc, e, dblX, dblY, pSATZT.Nationale, 0, intSize);
                dblY += dblFuehren;
                return dblY;
            }
        }

        /// <summary>
        /// Prints a two-line address: the Betriebsnummer and the original names joined by a colon,
        /// then the original address. Returns the y below it.
        /// </summary>
        public double AdresseDruckenKomprimiert(PrintDocument printDoc, PrintPageEventArgs e, OleDbConnection DB,
            int PersonenID, double dblX, double dblY, short intSize)
        {
            // A PersonenID of 0 prints nothing and returns dblY unchanged.
            if (PersonenID == 0) { return dblY; };

            var H = new NortaTor.Adressen();
            NortaTor.AnschriftTyp sAnschrift = H.AnschriftErstellen(PersonenID, DB);

            double dblFuehren = TextDrucken(printDoc, e, dblX, dblY, sAnschrift.Betriebsnummer + ": " + sAnschrift.OriginalNamen, 0, intSize);
            dblY += dblFuehren;

            dblFuehren = TextDrucken(printDoc, e, dblX, dblY, sAnschrift.OriginalAdresse, 0, intSize);
            dblY += dblFuehren;

            return dblY;
        }

        /// <summary>
        /// Prints a full postal address block from salutation down to country, each part starting
        /// where the previous one ended, and returns the y below the last part.
        /// </summary>
        public double AdresseDrucken(PrintDocument printDoc, PrintPageEventArgs e, OleDbConnection DB,
            int PersonenID, double dblX, double dblY, short intSize)
        {
            if (PersonenID == 0) { return dblY; };

            var H = new NortaTor.Adressen();
            NortaTor.AnschriftTyp sAnschrift = H.AnschriftErstellen(PersonenID, DB);

            double dblFuehren = TextDrucken(printDoc, e, dblX, dblY, sAnschrift.GanzeAnrede, 0, intSize);
            dblY += dblFuehren;

            dblFuehren = TextDrucken(printDoc, e, dblX, dblY, sAnschrift.GanzerName, 0, intSize);
            dblY += dblFuehren;

            // The name addition and the country are printed only when non-empty; the other lines
            // are always printed.
            if (sAnschrift.NamenZusatzZeile.Length > 0)
            {
                dblFuehren = TextDrucken(printDoc, e, dblX, dblY, sAnschrift.NamenZusatzZeile, 0, intSize);
                dblY += dblFuehren;
            }

            dblFuehren = TextDrucken(printDoc, e, dblX, dblY, sAnschrift.Strasse, 0, intSize);
            dblY += dblFuehren;

            dblFuehren = TextDrucken(printDoc, e, dblX, dblY, sAnschrift.PLZOrt, 0, intSize);
            dblY += dblFuehren;

            if (sAnschrift.Land.Length > 0)
            {
                dblFuehren = TextDrucken(printDoc, e, dblX, dblY, sAnschrift.Land, 0, intSize);
                dblY += dblFuehren;
            }

            return dblY;
        }

        /// <summary>
        /// Draws an image file into a rectangle given as left, top, width and height in
        /// millimetres; returns false without drawing when Dateien reports the file missing.
        /// </summary>
        public bool BildDrucken(PrintDocument printDoc, PrintPageEventArgs e, string strDateiname, double dblLinks, double dblOben, double dblBreite, double dblHoehe)
        {
            var D = new Dateien();
            DateiTyp Datei = D.DateiExistiert(strDateiname);
            if (Datei.Existiert == false)
            {
                return false;
            }

            float linkst = (float)dblLinks;
            float obent = (float)dblOben;
            // Despite their names, rechtst and untent carry width and height, not right and
            // bottom.
            float rechtst = (float)dblBreite;
            float untent = (float)dblHoehe;

            float f = 1;
            linkst *= f;
            obent *= f;
            rechtst *= f;
            untent *= f;

            // The image is stretched to fill the rectangle, whatever its own proportions.
            e.Graphics.DrawImage(Image.FromFile(strDateiname), linkst, obent, rechtst, untent);
            return true;
        }
    }
}
