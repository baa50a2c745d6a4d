/*
 * Prints one survey page for a cattle farm. It combines text typed into the form with items read
 * from the veterinarian database. The PrintPage handler first draws a fixed header block from the
 * form fields, the legend and the outer frame. Only when VisiteStammdatenOK(false) returns a
 * nonzero ID and the database file exists does it open one OleDb connection and pass that
 * connection and the ID to every row and box call. Rows are placed by a running y cursor that each
 * section resets to a fixed literal start. The left column runs from x 75 to 417 and the right
 * column from 428 to 770. Signature images found on disk are drawn last, under the frame.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;

namespace BetriebserhebungsprotokollRinder
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Handles the print document's PrintPage event and draws everything at absolute
        /// coordinates on e's Graphics. HasMorePages is never set here, so it keeps its default of
        /// false and the job ends after this page. Anything placed below the printable area is lost
        /// rather than moved to a second sheet.
        /// </summary>
        private void printDocument1_PrintPage_1(object sender, PrintPageEventArgs e)
        {
            // Left edge of the outer frame. With xEnde it gives the 695-unit width passed to
            // RechteckZeichnen below (75 + 695 = 770).
            int xLinksOben = 75;   // feste Werte für Druckerpapier-Definition
            // Right edge shared by the header box, every full-width rule, the outer frame and the
            // right column.
            int xEnde = 770;       // feste Werte für Druckerpapier-Definition

            // Right edge of the left column. A gutter line is drawn here and another at xMitte2;
            // both run from 208 down to 887, where the notes block begins.
            int xMitte = 417;       // für Seite 1
            // Left edge of the right column. Its headings, rows, boxes, free-text positions and
            // the vet signature image are all offset from this value, so changing it shifts the
            // whole right half.
            int xMitte2 = 428;       // für Seite 1
            // Running vertical cursor. Each section sets it to a fixed start and adds 14 or 15 per
            // row, or 15 or 16 after the heading. The next section restarts at a literal value, so
            // after adding a row you must check that the last row still ends before that value.
            int yDown = 0;
            // Stays 0 for the whole method and is passed unchanged to both multi-line text calls
            // near the end.
            int zeile = 0;

            //  Seite 1   Kopfdaten

            TextDrucken(e, "TIERGESUNDHEITSDIENST", 300, 25, "Verdana", false, false, 13);
            // Outer header box from (75,45), 695 wide and 147 high. It therefore ends at x 770 and
            // y 192, which is where the legend divider at x 305 also stops.
            RechteckZeichnen(e, xLinksOben, 45, 695, 147);
            // Read as width and height, the gray fill covers 76–499 by 46–79. That is one unit
            // inside the box border and inside the rules at 500 and 80, so those lines stay
            // visible over it.
            RechteckFuellen(e, xLinksOben + 1, 46, 423, 33, Color.LightGray);
            // First full-width rule at y 80. It separates the title strip from the three data rows
            // below.
            LinieZeichnen(e, xLinksOben, 80, xEnde, 80);
            TextDrucken(e, "Betriebserhebungsprotokoll - RINDER", 125, 55, "Verdana", true, false, 11);

            // These two verticals bound the "Erhebung Nr./Jahr" label cell between x 500 and 635.
            // The value is drawn in the remaining cell up to the frame at 770.
            LinieZeichnen(e, 500, 45, 500, 80);
            LinieZeichnen(e, 635, 45, 635, 80);
            // Unlike RechteckFuellen above, these four numbers line up as opposite corners, each
            // one unit inside the rules at 500/635 and 45/80. The colour has alpha 22 on black, so
            // it prints as a faint translucent gray. The same tint is used for every label cell in
            // the header.
            RechteckFuellen2(e, 501, 46, 634, 79, Color.FromArgb(22, 0, 0, 0));
            TextDrucken(e, "Erhebung Nr./Jahr", 515, 56, "Arial", false, false, 9);
            // Survey number and year are joined as "number / year". If both fields are empty, only
            // the separator prints.
            string s = txtErhebungNr.Text + " / "+ txtErhebungJahr.Text;
            // The value starts at x 670, 35 units past the cell rule at 635, in bold italic 11 pt
            // like the other filled-in header values.
            TextDrucken(e, s, 670, 55, "Arial", true, true, 11);

            // Header row rules at y 80, 108, 136 and 161 split the block into rows of 28, 28 and
            // 25 units. The remaining 31 units down to 192 hold the two legend lines.
            LinieZeichnen(e, xLinksOben, 108, xEnde, 108);
            // Label cell for LFBISNr, from one unit right of the frame to one unit left of the
            // vertical at 150.
            RechteckFuellen2(e, xLinksOben + 1, 81, 149, 107, Color.FromArgb(22, 0, 0, 0));
            TextDrucken(e, "LFBISNr", 82, 85, "Arial", true, false, 10);
            // The LFBIS value starts at x 200, well past the label cell that ends at 149.
            TextDrucken(e, lblLFBIS.Text, 200, 85, "Arial", true, true, 11);

            LinieZeichnen(e, xLinksOben, 136, xEnde, 136);
            // Second-row label cell, with the same x bounds as the LFBISNr cell and y bounds one
            // unit inside the rules at 108 and 136.
            RechteckFuellen2(e, xLinksOben + 1, 109, 149, 135, Color.FromArgb(22, 0, 0, 0));
            TextDrucken(e, "Tierhalter", 81, 113, "Arial", true, false, 10);
            // The loop decrements before measuring, so the first size tried is 11, not 12. It
            // shrinks by one point until the holder's name measures at most 180. For example, if
            // the name measures 200 at 11 pt and 176 at 10 pt, it prints at 10.
            int textSize = 12;
            int textBreit;
            do
            {
                textSize--;
                // A new Font in bold italic Arial is created for each trial size and passed to
                // TextBreiteErmitteln together with the holder text.
                textBreit =TextBreiteErmitteln(new Font("Arial", textSize	, FontStyle.Italic | FontStyle.Bold), lblTierhalter.Text);
            } while (textBreit > 180);
            // The size the loop ended on is reused here, so the text is measured and drawn with
            // the same bold italic Arial.
            TextDrucken(e, lblTierhalter.Text, 155, 113, "Arial", true, true, textSize);

            // The vertical at 150 runs through both data rows and the counts row (80–161). The
            // ones at 320 and 390 stop at 136, above the counts row, which has its own set of
            // dividers.
            LinieZeichnen(e, 150, 80, 150, 161);
            LinieZeichnen(e, 320, 80, 320, 136);
            // VetNr label cell between the verticals at 320 and 390. The value follows at x 395,
            // five units past the divider.
            RechteckFuellen2(e, 321, 81, 389, 107, Color.FromArgb(22, 0, 0, 0));
            TextDrucken(e, "VetNr", 327, 85, "Arial", true, false, 10);
            TextDrucken(e, lblVetNr.Text, 395, 85, "Arial", true, true, 11);

            RechteckFuellen2(e, 321, 109, 389, 136, Color.FromArgb(22, 0, 0, 0));
            TextDrucken(e, "Tierarzt", 327, 113, "Arial", true, false, 10);
            LinieZeichnen(e, 390, 80, 390, 136);
            // The vet's name sits in the same cell column as VetNr, one row lower, and is not
            // size-fitted like the holder name.
            TextDrucken(e, lblTierarztName.Text, 395, 113, "Arial", true, true, 11);

            // Label cell for the animal counts row, which runs from 136 to 161 and alternates
            // caption and value cells.
            RechteckFuellen2(e, xLinksOben + 1, 137, 149, 160, Color.FromArgb(22, 0, 0, 0));  //Tierzahlen
            TextDrucken(e, "Tierzahlen", 81, 141, "Arial", true, false, 9);

            LinieZeichnen(e, xLinksOben, 161, xEnde, 161);
            // Each group below follows one pattern: caption, divider, value 15 units right of that
            // divider, then the next divider. For example, the Kälber value starts at 226, 15 past
            // the divider at 211.
            TextDrucken(e, "Kälber", 153, 141, "Arial", false, false, 9);
            LinieZeichnen(e, 211, 136, 211, 161);
            TextDrucken(e, txtKaelber.Text, 226, 141, "Arial", true, true, 11);
            LinieZeichnen(e, 271, 136, 271, 161);
            TextDrucken(e, "Kalbinnen", 272, 141, "Arial", false, false, 9);
            LinieZeichnen(e, 332, 136, 332, 161);
            TextDrucken(e, txtKalbinnen.Text, 347, 141, "Arial", true, true, 11);
            LinieZeichnen(e, 390, 136, 390, 161);
            // Kühe sits right of the divider at 390, the same x where the upper rows' vertical
            // stops.
            TextDrucken(e, "Kühe", 395, 141, "Arial", false, false, 9);
            LinieZeichnen(e, 450, 136, 450, 161);
            TextDrucken(e, txtKuehe.Text, 465, 141, "Arial", true, true, 11);
            LinieZeichnen(e, 510, 136, 510, 161);
            TextDrucken(e, "Mutterkühe", 511, 141, "Arial", false, false, 9);
            LinieZeichnen(e, 577, 136, 577, 161);
            TextDrucken(e, txtMutterkuehe.Text, 592, 141, "Arial", true, true, 11);
            LinieZeichnen(e, 635, 136, 635, 161);
            TextDrucken(e, "Masttiere", 640, 141, "Arial", false, false, 9);
            LinieZeichnen(e, 703, 136, 703, 161);
            TextDrucken(e, txtMasttiere.Text, 718, 141, "Arial", true, true, 11);

            // Date cell in the first data row, bounded by the rules at 510 and 600. Its label is
            // drawn as two 8 pt lines at y 82 and 94, and the value starts at 650.
            LinieZeichnen(e, 510, 80, 510, 108);
            RechteckFuellen2(e, 511 , 81 , 599, 107, Color.FromArgb(22, 0, 0, 0));
            TextDrucken(e, "Datum", 513, 82, "Arial", true, false, 8);
            TextDrucken(e, "der Erhebung", 513, 94, "Arial", true, false, 8);
            LinieZeichnen(e, 600, 80, 600, 108);
            TextDrucken(e, txtDatumDerErhebung.Text, 650, 85, "Arial", true, true, 11);

            //  Kopf Teil 2
            TextDrucken(e, "Kälber (<6Mo)", 76, 164, "Arial", false, false, 7);
            // The bold abbreviations printed here (Ka, Klb, Kü and Ma) are the same suffixes that
            // end the keys of every four-column row below, such as "21Ka" to "21Ma".
            TextDrucken(e, "Ka", 150, 164, "Arial", true, false, 7);
            TextDrucken(e, "Kalbinnen", 76, 176, "Arial", false, false, 7);
            TextDrucken(e, "Klb", 150, 176, "Arial", true, false, 7);
            TextDrucken(e, "Kühe/Mutterkühe", 190, 164, "Arial", false, false, 7);
            TextDrucken(e, "Kü", 280, 164, "Arial", true, false, 7);
            TextDrucken(e, "Masttiere", 190, 176, "Arial", false, false, 7);
            TextDrucken(e, "Ma", 280, 176, "Arial", true, false, 7);

            // Divider between the animal-group legend on the left and the rating legend on the
            // right. It spans the two legend lines from 161 to the box bottom at 192.
            LinieZeichnen(e, 305, 161, 305, 192);
            // The rating codes are laid out in two pairs: X and 1 at x 310, and 0 and 2 at x 570.
            // Each code's text starts 20 units after it.
            TextDrucken(e, "X =", 310, 164, "Arial", true, false, 7);
            TextDrucken(e, "Keine Beurteilung/Nicht durchgeführt/Nicht vorhanden", 330, 164, "Arial", false, false, 7);
            TextDrucken(e, "1 =", 310, 176, "Arial", true, false, 7);
            TextDrucken(e, "Mängel vorhanden, Mängel beim Einzeltier", 330, 176, "Arial", false, false, 7);

            TextDrucken(e, "0 =", 570, 164, "Arial", true, false, 7);
            TextDrucken(e, "Keine Mängel", 590, 164, "Arial", false, false, 7);
            TextDrucken(e, "2 =", 570, 176, "Arial", true, false, 7);
            TextDrucken(e, "Erheblicher Mangel, Bestandsproblem", 590, 176, "Arial", false, false, 7);

            // Rahmen Menü
            LinieZeichnen(e, xLinksOben, 208, xLinksOben, 1079);
            // Completes the outer frame: together with the left side at 75 drawn just before,
            // these close the bottom at 1079 and the right side at 770. The signature rules at
            // 1128 lie below the frame.
            LinieZeichnen(e, xLinksOben, 1079, xEnde, 1079);
            LinieZeichnen(e, xEnde, 208, xEnde, 1079);
            //********************************* Menü  Start**********************************************

            int TierarztStammdatenID = VisiteStammdatenOK(false);
            if (TierarztStammdatenID != 0)
            {
                // Returning here also leaves only the header and frame on the page, since
                // everything below depends on this database file.
                if (!System.IO.File.Exists(Global.TierarztDBName)) { return; }   // Abbruch wenn es keine MDB gibt 
                // Uses the Jet 4.0 OLE DB provider on the Access file named by
                // Global.TierarztDBName. This provider is available only to 32-bit processes.
                String TierarztDBName1 = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Global.TierarztDBName;
                // One connection serves every row and box on the page. The using block disposes it
                // even when a call inside throws.
                using (OleDbConnection con2 = new OleDbConnection(TierarztDBName1))
                {

                    con2.Open();
                    // Section 1 starts at the frame top. Its heading is at 208, and rows 1.1 to
                    // 1.5 land at 224, 238, 252, 266 and 280, leaving 15 units before section 2 at
                    // 295.
                    yDown = 208;

                    // BereichUeberschrift prints the title at the column's x. The Zusatz call that
                    // follows gets the same x and y. The Einfach variant pairs with sections built
                    // from ZeileDruckenX012; the VierSpalten variant pairs with sections that make
                    // four calls per row.
                    BereichUeberschrift(e, "1. Arzneimitteldokumentation und –anwendung", xLinksOben, yDown);
                    BereichUeberschriftZusatzEinfach(e, xLinksOben, yDown);
                    yDown = yDown + 16;
                    // Arguments: row label, a column flag (false in every left-column row, true in
                    // every right-column row), cursor, connection, ID, item key and a final flag.
                    // The key "11" is item 1.1 written without dots.
                    ZeileDruckenX012(e, "1.1. Betriebsregister vorhanden", false, yDown, con2, TierarztStammdatenID, "11", false);
                    yDown = yDown + 14;
                    ZeileDruckenX012(e, "1.2. Anwendung lt. Therapieanweisung dokum.", false, yDown, con2, TierarztStammdatenID, "12", false);
                    yDown = yDown + 14;
                    ZeileDruckenX012(e, "1.3. Anwendungstechnik in Ordnung", false, yDown, con2, TierarztStammdatenID, "13", false);
                    yDown = yDown + 14;
                    ZeileDruckenX012(e, "1.4. Lagerung der Medikamente/Instrumente i.O.", false, yDown, con2, TierarztStammdatenID, "14", false);

                    yDown = yDown + 14;
                    // The final flag is true only on the last row of a single-rating section: 1.5
                    // here, and later 4.7 and 6.2.2.6.
                    ZeileDruckenX012(e, "1.5. Kennzeichnung behandelter Tiere i.O.", false, yDown, con2, TierarztStammdatenID, "15", true);

                    // Tierschutz

                    yDown = 295;
                    // Fixed start 295. The four rows land at 310, 324, 338 and 352, and section 3
                    // begins at 365.
                    BereichUeberschrift(e, "2. Tierschutz", xLinksOben, yDown);
                    BereichUeberschriftZusatzVierSpalten(e, xLinksOben, yDown);
                    yDown = yDown + 15;

                    // Each four-column row is four calls at the same yDown. The first carries the
                    // label and false, false. The next three pass an empty label and true, true,
                    // one call per animal-group key.
                    ZeileDruckenX012VierSpalten(e, "2.1. Keine schwerwiegenden Verstöße", false, yDown, con2, TierarztStammdatenID, "21Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "21Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "21Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "21Ma", true, true);

                    yDown = yDown + 14;
                    ZeileDruckenX012VierSpalten(e, "2.2. Keine augenscheinlichen Mängel", false, yDown, con2, TierarztStammdatenID, "22Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "22Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "22Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "22Ma", true, true);

                    yDown = yDown + 14;
                    ZeileDruckenX012VierSpalten(e, "2.3. Betreuung i.O.", false, yDown, con2, TierarztStammdatenID, "23Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "23Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "23Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "23Ma", true, true);

                    yDown = yDown + 14;
                    ZeileDruckenX012VierSpalten(e, "2.4. Nottötungsmethoden bekannt", false, yDown, con2, TierarztStammdatenID, "24Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "24Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "24Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "24Ma", true, true);

                    // 3. Tiergesundheitsstatus
                    yDown = 365;
                    // Section 3 is the longest block: 3.1 at 380 through 3.11 at 520, then 15-unit
                    // steps to 535, 550 and 565 for 3.14, just above section 4 at 582.
                    BereichUeberschrift(e, "3. Tiergesundheitsstatus", xLinksOben, yDown);
                    BereichUeberschriftZusatzVierSpalten(e, xLinksOben, yDown);
                    yDown = yDown + 15;

                    ZeileDruckenX012VierSpalten(e, "3.1. Atemwegsprobleme", false, yDown, con2, TierarztStammdatenID, "31Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "31Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "31Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "31Ma", true, true);

                    yDown = yDown + 14;
                    ZeileDruckenX012VierSpalten(e, "3.2. Fruchtbarkeitsstörungen", false, yDown, con2, TierarztStammdatenID, "32Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "32Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "32Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "32Ma", true, true);

                    yDown = yDown + 14;
                    ZeileDruckenX012VierSpalten(e, "3.3. Eutererkrankungen"+Environment.NewLine, false, yDown, con2, TierarztStammdatenID, "33Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "33Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "33Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID,"33Ma", true, true);

                    yDown = yDown + 14;
                    ZeileDruckenX012VierSpalten(e, "3.4. Stoffwechselerkrankungen", false, yDown, con2, TierarztStammdatenID,"34Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "34Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "34Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "34Ma", true, true);

                    yDown = yDown + 14;
                    ZeileDruckenX012VierSpalten(e, "3.5. Technopathien", false, yDown, con2, TierarztStammdatenID,"35Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "35Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "35Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "35Ma", true, true);

                    yDown = yDown + 14;
                    ZeileDruckenX012VierSpalten(e, "3.6. Bewegungsapparat", false, yDown, con2, TierarztStammdatenID,"36Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "36Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "36Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "36Ma", true, true);

                    yDown = yDown + 14;
                    ZeileDruckenX012VierSpalten(e, "3.7. Durchfallerkrankungen", false, yDown, con2, TierarztStammdatenID,"37Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "37Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "37Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "37Ma", true, true);

                    yDown = yDown + 14;
                    ZeileDruckenX012VierSpalten(e, "3.8. Ektoparasiten", false, yDown, con2, TierarztStammdatenID,"38Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "38Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "38Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "38Ma", true, true);

                    yDown = yDown + 14;
                    ZeileDruckenX012VierSpalten(e, "3.9. Hautveränderungen", false, yDown, con2, TierarztStammdatenID,"39Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "39Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "39Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "39Ma", true, true);

                    yDown = yDown + 14;
                    ZeileDruckenX012VierSpalten(e, "3.10. Ernährungszustand", false, yDown, con2, TierarztStammdatenID,"310Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "310Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "310Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "310Ma", true, true);

                    yDown = yDown + 14;
                    ZeileDruckenX012VierSpalten(e, "3.11. Klauengesundheit", false, yDown, con2, TierarztStammdatenID,"311Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "311Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "311Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "311Ma", true, true);

                    yDown = yDown + 15;
                    // This row and 3.13 pass two extra trailing arguments, 1 and false. They are
                    // spaced 15 rather than 14 units from the row before.
                    ZeileDruckenX012VierSpalten(e, "3.12. Nabelerkrankungen", false, yDown, con2, TierarztStammdatenID,"312Ka", false, false, 1, false);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "312Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "312Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "312Ma", true, true);

                    yDown = yDown + 15;
                    ZeileDruckenX012VierSpalten(e, "3.13. Andere:", false, yDown, con2, TierarztStammdatenID,"313Ka", false, false, 1, false);
                    // Gets a text size for the free text of item 3.13. It passes Arial, the same
                    // two flags as the TextDrucken call that follows, 8 and a width of 169.
                    // Starting at x 145, that width ends at x 314.
                    int txtSize = OptimaleTextGroesseErmitteln("Arial" ,true ,true ,8,169, txt313.Text );
                    // The entered text is drawn on the same line as the 3.13 label, at the size
                    // returned just above.
                    TextDrucken(e, txt313.Text, 145, yDown, "Arial", true,true, txtSize);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "313Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "313Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "313Ma", true, true);

                    yDown = yDown + 15;
                    // The Abgänge row uses trailing arguments that no other row uses: 3 and true
                    // on the first call, and 0 and true on the other three. The causes are printed
                    // in the right column under "Abgangsursachen (ad Pkt. 3.14)".
                    ZeileDruckenX012VierSpalten(e, "3.14. Anzahl der Abgänge/Jahr", false, yDown, con2, TierarztStammdatenID, "314Ka", true, false,3,true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "314Klb", true, true,0 ,true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "314Kü", true, true, 0, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "314Ma", true, true, 0, true);

                    // 4. Hygiene
                    yDown = 582;
                    // Section 4 begins at 582. Rows 4.1 to 4.6 land at 598 through 668 in steps of
                    // 14, then 4.7 at 683, which also passes an extra 2.
                    BereichUeberschrift(e, "4. Hygiene/Biosicherheit", xLinksOben, yDown);
                    BereichUeberschriftZusatzEinfach(e, xLinksOben, yDown);
                    yDown = yDown + 16;
                    ZeileDruckenX012(e, "4.1. Schutzkleidung für betriebsfremde Personen", false, yDown, con2, TierarztStammdatenID, "41", false);
                    yDown = yDown + 14;
                    ZeileDruckenX012(e, "4.2. Nager/Ungeziefer/Fliegenbekämpfung", false, yDown, con2, TierarztStammdatenID, "42", false);
                    yDown = yDown + 14;
                    ZeileDruckenX012(e, "4.3. Keine Hygieneprobleme durch sonstige Tiere", false, yDown, con2, TierarztStammdatenID, "43", false);
                    yDown = yDown + 14;
                    ZeileDruckenX012(e, "4.4. Reinigung/Desinfektion/Kalkung", false, yDown, con2, TierarztStammdatenID, "44", false);
                    yDown = yDown + 14;
                    ZeileDruckenX012(e, "4.5. Absonderung kranker Tiere", false, yDown, con2, TierarztStammdatenID, "45", false);
                    yDown = yDown + 14;
                    ZeileDruckenX012(e, "4.6. Kontrollierter Tierzukauf", false, yDown, con2, TierarztStammdatenID, "46", false);
                    yDown = yDown + 15;
                    // Last single-rating row of section 4, with the closing flag set. Section 5
                    // follows at 699, 16 units below.
                    ZeileDruckenX012(e, "4.7. Isolierstall/Quarantäne vorhanden", false, yDown, con2, TierarztStammdatenID, "47", true,2);

                    // 5. Fütterung
                    yDown = 699;
                    // Section 5 at 699 places 5.1 to 5.6 at 714, 728, 742, 756, 770 and 784.
                    BereichUeberschrift(e, "5. Fütterung", xLinksOben, yDown);
                    BereichUeberschriftZusatzVierSpalten(e, xLinksOben, yDown);
                    yDown = yDown + 15;

                    ZeileDruckenX012VierSpalten(e, "5.1. Futterlagerung", false, yDown, con2, TierarztStammdatenID, "51Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "51Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "51Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "51Ma", true, true);

                    yDown = yDown + 14;
                    ZeileDruckenX012VierSpalten(e, "5.2. Fütterungshygiene", false, yDown, con2, TierarztStammdatenID, "52Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "52Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "52Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "52Ma", true, true);

                    yDown = yDown + 14;
                    ZeileDruckenX012VierSpalten(e, "5.3. Wasserversorgung", false, yDown, con2, TierarztStammdatenID, "53Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "53Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "53Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "53Ma", true, true);

                    yDown = yDown + 14;
                    ZeileDruckenX012VierSpalten(e, "5.4. Fütterungsmanagement", false, yDown, con2, TierarztStammdatenID, "54Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "54Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "54Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "54Ma", true, true);

                    yDown = yDown + 14;
                    ZeileDruckenX012VierSpalten(e, "5.5. Ernährungszustand", false, yDown, con2, TierarztStammdatenID, "55Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "55Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "55Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "55Ma", true, true);

                    yDown = yDown + 14;
                    // Each "Weiterer Punkt" row passes true, false plus a 2 to its first call. The
                    // entered free text is then drawn on the same line after the label.
                    ZeileDruckenX012VierSpalten(e, "5.6. Weiterer Punkt:", false, yDown, con2, TierarztStammdatenID, "56Ka", true, false,2);
                    // Width 139 from x 175 also ends at x 314, the same right limit as item 3.13
                    // (145 + 169) and item 6.1.5 (185 + 129).
                    txtSize = OptimaleTextGroesseErmitteln("Arial", true, true, 8, 139, txt56.Text);
                    TextDrucken(e, txt56.Text, 175, yDown, "Arial", true, true,txtSize);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "56Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "56Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "56Ma", true, true);

                    // 6. Management allgemein
                    yDown = 800;
                    // Section 6 at 800 holds 6.1.1 to 6.1.5 at 815 through 871. The notes rule at
                    // 887 follows 16 units after the last row.
                    BereichUeberschrift(e, "6. Management allgemein", xLinksOben, yDown);
                    BereichUeberschriftZusatzVierSpalten(e, xLinksOben, yDown);
                    yDown = yDown + 15;

                    ZeileDruckenX012VierSpalten(e, "6.1.1. Rein/Raus/Kontinuierlich", false, yDown, con2, TierarztStammdatenID, "611Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "611Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "611Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "611Ma", true, true);
                    yDown = yDown + 14;

                    ZeileDruckenX012VierSpalten(e, "6.1.2. Leistungsdaten vorhanden", false, yDown, con2, TierarztStammdatenID, "612Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "612Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "612Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "612Ma", true, true);

                    yDown = yDown + 14;
                    ZeileDruckenX012VierSpalten(e, "6.1.3. Leistungsdaten beurteilt", false, yDown, con2, TierarztStammdatenID, "613Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "613Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "613Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "613Ma", true, true);

                    yDown = yDown + 14;
                    ZeileDruckenX012VierSpalten(e, "6.1.4. Abweichungen vom Normwert", false, yDown, con2, TierarztStammdatenID, "614Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "614Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "614Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "614Ma", true, true);

                    yDown = yDown + 14;
                    ZeileDruckenX012VierSpalten(e, "6.1.5. Weiterer Punkt:", false, yDown, con2, TierarztStammdatenID, "615Ka", true, false,2);
                    // Width 129 from x 185 again ends at 314. The start is further right because
                    // this label is longer than the one in 5.6.
                    txtSize = OptimaleTextGroesseErmitteln("Arial", true, true, 8, 129, txt615.Text);
                    TextDrucken(e, txt615.Text, 185, yDown, "Arial", true, true,txtSize);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "615Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "615Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", false, yDown, con2, TierarztStammdatenID, "615Ma", true, true);

                    // 6.2. Milchkühe
                    LinieZeichnen(e, xMitte2, 208, xMitte2, 887);
                    LinieZeichnen(e, xMitte, 208, xMitte, 887);
                    // The right column restarts at 209, one unit below the frame top. Its first
                    // rows land at 225, 239, 253 and 267.
                    yDown = 209;
                    BereichUeberschrift(e, "6.2. Management Milchkühe", xMitte2, yDown);
                    BereichUeberschriftZusatzEinfach(e, xMitte2, yDown);
                    yDown = yDown + 16;
                    // Every single-rating row in the right column passes true as the column flag.
                    ZeileDruckenX012(e, "6.2.1. Fruchtbarkeit", true, yDown, con2, TierarztStammdatenID, "621", false);
                    yDown = yDown + 14;
                    ZeileDruckenX012(e, "6.2.1.1. Abkalbung ohne Probleme", true, yDown, con2, TierarztStammdatenID, "6211", false);
                    yDown = yDown + 14;
                    ZeileDruckenX012(e, "6.2.1.2. Abortus kein Bestandsproblem", true, yDown, con2, TierarztStammdatenID, "6212", false);
                    yDown = yDown + 14;
                    ZeileDruckenX012(e, "6.2.1.3. Puerperale Erkrankungen", true, yDown, con2, TierarztStammdatenID, "6213", false);

                    yDown = yDown + 14;
                    ZeileDruckenX012(e, "6.2.2. Eutergesundheit", true, yDown, con2, TierarztStammdatenID, "622", false);
                    yDown = yDown + 14;
                    ZeileDruckenX012(e, "6.2.2.1. Rohmilchqualität (S-Klasse)", true, yDown, con2, TierarztStammdatenID, "6221", false);
                    yDown = yDown + 14;
                    // Keimzahl line: an unlabeled rating row with key "6221k" carries the caption
                    // and two threshold boxes. The captions sit at +95 and +185 and the boxes at
                    // +78 and +168, so each box is 17 units left of its caption, the same indent
                    // as "Keimzahl" itself.
                    ZeileDruckenX012(e, "", true, yDown, con2, TierarztStammdatenID, "6221k", false);
                    TextDrucken(e, "Keimzahl", xMitte2 + 17, yDown, "Arial", false, false, 8);
                    TextDrucken(e, "< 50.000", xMitte2 + 95, yDown, "Arial", false, false, 8);
                    // KastenDrucken takes x, y, connection, ID, a key and a caption. The caption
                    // is empty here because the threshold text is printed separately.
                    KastenDrucken(e, xMitte2 + 78, yDown, con2, TierarztStammdatenID, "6221ku", "");
                    TextDrucken(e, "> 50.000", xMitte2 + 185, yDown, "Arial", false, false, 8);
                    TextDrucken(e, "_", xMitte2 + 185, yDown, "Arial", false, false, 8);
                    KastenDrucken(e, xMitte2 + 168, yDown, con2, TierarztStammdatenID, "6221kz", "");

                    yDown = yDown + 14;
                    // Same layout as the Keimzahl line, with 250.000 thresholds and the keys
                    // "6221z", "6221zu" and "6221zz".
                    ZeileDruckenX012(e, "", true, yDown, con2, TierarztStammdatenID, "6221z", false);
                    TextDrucken(e, "Zellzahl", xMitte2 + 17, yDown, "Arial", false, false, 8);
                    TextDrucken(e, "< 250.000", xMitte2 + 95, yDown, "Arial", false, false, 8);
                    KastenDrucken(e, xMitte2 + 78, yDown, con2, TierarztStammdatenID, "6221zu", "");
                    TextDrucken(e, "> 250.000", xMitte2 + 185, yDown, "Arial", false, false, 8);
                    TextDrucken(e, "_", xMitte2 + 185, yDown, "Arial", false, false, 8);
                    KastenDrucken(e, xMitte2 + 168, yDown, con2, TierarztStammdatenID, "6221zz", "");

                    yDown = yDown + 14;
                    ZeileDruckenX012(e, "6.2.2.2. Euterhygieneprogramm wird durchgeführt", true, yDown, con2, TierarztStammdatenID, "6222", false);
                    yDown = yDown + 14;
                    ZeileDruckenX012(e, "6.2.2.3. Melkanlage wird regelmäßig überprüft", true, yDown, con2, TierarztStammdatenID, "6223", false);
                    yDown = yDown + 14;
                    ZeileDruckenX012(e, "6.2.2.4. Zitzenverletzungen", true, yDown, con2, TierarztStammdatenID, "6224", false);

                    yDown = yDown + 14;
                    ZeileDruckenX012(e, "6.2.2.5. Anzahl akuter Mastitiden pro Jahr", true, yDown, con2, TierarztStammdatenID, "6225", false);
                    yDown = yDown + 14;
                    // Last row of section 6.2, at y 393, with the closing flag set. Section 7
                    // starts 19 units later at 412.
                    ZeileDruckenX012(e, "6.2.2.6. Anzahl chronischer Mastitiden pro Jahr", true, yDown, con2, TierarztStammdatenID, "6226", true);

                    //7. HALTUNG
                    yDown = 412;
                    // Section 7 rows land at 427 to 497 in steps of 14, then 7.7 at 511, before
                    // section 8 at 525.
                    BereichUeberschrift(e, "7. Haltung", xMitte2, yDown);
                    BereichUeberschriftZusatzVierSpalten(e, xMitte2, yDown);
                    yDown = yDown + 15;

                    ZeileDruckenX012VierSpalten(e, "7.1. Sichtbare Schäden Aufstallung", true, yDown, con2, TierarztStammdatenID, "71Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "71Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "71Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "71Ma", true, true);
                    yDown = yDown + 14;

                    ZeileDruckenX012VierSpalten(e, "7.2. Sichtbare Schäden Boden", true, yDown, con2, TierarztStammdatenID, "72Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "72Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "72Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "72Ma", true, true);

                    yDown = yDown + 14;
                    ZeileDruckenX012VierSpalten(e, "7.3. Belegdichte/Platzangebot", true, yDown, con2, TierarztStammdatenID, "73Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "73Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "73Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "73Ma", true, true);

                    yDown = yDown + 14;
                    ZeileDruckenX012VierSpalten(e, "7.4. Tier/Freßplatz Verhältnis", true, yDown, con2, TierarztStammdatenID, "74Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "74Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "74Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "74Ma", true, true);

                    yDown = yDown + 14;
                    ZeileDruckenX012VierSpalten(e, "7.5. Lichtverhältnisse", true, yDown, con2, TierarztStammdatenID, "75Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "75Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "75Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "75Ma", true, true);

                    yDown = yDown + 14;
                    ZeileDruckenX012VierSpalten(e, "7.6. Baumängel", true, yDown, con2, TierarztStammdatenID, "76Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "76Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "76Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "76Ma", true, true);

                    yDown = yDown + 14;
                    ZeileDruckenX012VierSpalten(e, "7.7. Weiterer Punkt:", true, yDown, con2, TierarztStammdatenID, "77Ka", true, false,2);
                    txtSize = OptimaleTextGroesseErmitteln("Arial", true, true, 8, 139, txt77.Text);
                    // Free text in the right column starts at x 528 with width 139, so it ends at
                    // 667.
                    TextDrucken(e, txt77.Text, 528, yDown, "Arial", true, true, txtSize);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "77Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "77Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "77Ma", true, true);

                    // 8. STALLKLIMA

                    yDown = 525;
                    BereichUeberschrift(e, "8. Stallklima", xMitte2, yDown);
                    BereichUeberschriftZusatzVierSpalten(e, xMitte2, yDown);
                    yDown = yDown + 16;

                    // The first row of sections 8 and 9 passes 1, false and a further 1. Section 8
                    // then steps 15 between rows: 541, 556, 571 and 586.
                    ZeileDruckenX012VierSpalten(e, "8.1. Temperatur/Luftfeuchtigkeit/Zug", true, yDown, con2, TierarztStammdatenID, "81Ka", false, false,1,false,1);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "81Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "81Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "81Ma", true, true);

                    yDown = yDown + 15;
                    ZeileDruckenX012VierSpalten(e, "8.2. Schadgase", true, yDown, con2, TierarztStammdatenID, "82Ka", false, false, 1, false);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "82Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "82Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "82Ma", true, true);

                    yDown = yDown + 15;
                    ZeileDruckenX012VierSpalten(e, "8.3. Lüftungsanlage", true, yDown, con2, TierarztStammdatenID, "83Ka", false, false, 1, false);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "83Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "83Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "83Ma", true, true);

                    yDown = yDown + 15;
                    ZeileDruckenX012VierSpalten(e, "8.4. Weiterer Punkt:", true, yDown, con2, TierarztStammdatenID, "84Ka", true, false,1);
                    // Same width and start as item 7.7 above, so both right-column free texts end
                    // at x 667.
                    txtSize = OptimaleTextGroesseErmitteln("Arial", true, true, 8, 139, txt84.Text);
                    TextDrucken(e, txt84.Text, 528, yDown, "Arial", true, true,txtSize);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "84Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "84Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "84Ma", true, true);

                    // 9. GESUNDHEITSPROGRAMM
                    yDown = 600;
                    // Section 9 at 600, with rows from 616. The vaccination block fills 658
                    // through 728, ending 16 units above the diagnostics heading at 744.
                    BereichUeberschrift(e, "9. Gesundheitsprogramme", xMitte2, yDown);
                    BereichUeberschriftZusatzVierSpalten(e, xMitte2, yDown);
                    yDown = yDown + 16;

                    ZeileDruckenX012VierSpalten(e, "9.1. Behandlung bei Einstallung", true, yDown, con2, TierarztStammdatenID, "91Ka", false, false, 1, false, 1);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "91Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "91Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "91Ma", true, true);

                    yDown = yDown + 14;
                    ZeileDruckenX012VierSpalten(e, "9.2. Ektoparasiten Behandlung", true, yDown, con2, TierarztStammdatenID, "92Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "92Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "92Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "92Ma", true, true);

                    yDown = yDown + 14;
                    ZeileDruckenX012VierSpalten(e, "9.3. Endoparasiten Behandlung", true, yDown, con2, TierarztStammdatenID, "93Ka", false, false);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "93Klb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "93Kü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "93Ma", true, true);

                    yDown = yDown + 14;
                    // In the vaccination rows, the vaccine name is drawn at x 541 before the row
                    // calls. Each set of four keys shares a two-letter prefix after "94": Ro, Co,
                    // Ec, Br, Pa or An. Only this first row carries the 9.4 label; the following
                    // ones pass an empty label.
                    TextDrucken(e, "Rota", 541, yDown, "Arial", false, false, 8);
                    ZeileDruckenX012VierSpalten(e, "9.4. Impfprogramme", true, yDown, con2, TierarztStammdatenID, "94RoKa", false, false);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "94RoKlb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "94RoKü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "94RoMa", true, true);

                    yDown = yDown + 14;
                    TextDrucken(e, "Corona", 541, yDown, "Arial", false, false, 8);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "94CoKa", false, false);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "94CoKlb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "94CoKü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "94CoMa", true, true);

                    yDown = yDown + 14;
                    TextDrucken(e, "E. coli", 541, yDown, "Arial", false, false, 8);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "94EcKa", false, false);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "94EcKlb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "94EcKü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "94EcMa", true, true);

                    yDown = yDown + 14;
                    TextDrucken(e, "BRSV", 541, yDown, "Arial", false, false, 8);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "94BrKa", false, false);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "94BrKlb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "94BrKü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "94BrMa", true, true);

                    yDown = yDown + 14;
                    TextDrucken(e, "Parainfluenza", 541, yDown, "Arial", false, false, 8);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "94PaKa", false, false);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "94PaKlb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "94PaKü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "94PaMa", true, true);

                    yDown = yDown + 14;
                    // The last vaccination row carries its own label instead of a vaccine name.
                    // Like items 7.7 and 8.4, it draws free text at x 528.
                    ZeileDruckenX012VierSpalten(e, "Andere Impfungen:", true, yDown, con2, TierarztStammdatenID, "94AnKa", true, false,2);
                    txtSize = OptimaleTextGroesseErmitteln("Arial", true, true, 8, 139, txt94An.Text);
                    TextDrucken(e, txt94An.Text, 528, yDown, "Arial", true, true,txtSize);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "94AnKlb", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "94AnKü", true, true);
                    ZeileDruckenX012VierSpalten(e, "", true, yDown, con2, TierarztStammdatenID, "94AnMa", true, true);

                    //   DIAGNOSTISCHE MASSNAHMEN

                    yDown = 744;
                    // The diagnostics heading has no Zusatz line. Its two rows of four boxes sit
                    // at 761 and 776.
                    BereichUeberschrift(e, "Diagnostische Maßnahmen", xMitte2, yDown);
                    yDown = yDown + 17;

                    // Boxes step 80 units from xMitte2 + 8, giving x 436, 516, 596 and 676. The
                    // key names the stored item, and the last argument is the printed caption.
                    KastenDrucken(e, xMitte2 + 8, yDown, con2, TierarztStammdatenID, "Blut", "Blutproben");
                    KastenDrucken(e, xMitte2 + 88, yDown, con2, TierarztStammdatenID, "Milch", "Milchproben");
                    KastenDrucken(e, xMitte2 + 168, yDown, con2, TierarztStammdatenID, "Kot", "Kotproben");
                    KastenDrucken(e, xMitte2 + 248, yDown, con2, TierarztStammdatenID, "Harn", "Harnproben");

                    yDown = yDown + 15;
                    KastenDrucken(e, xMitte2 + 8, yDown, con2, TierarztStammdatenID, "Haut", "Hautgesch.");
                    KastenDrucken(e, xMitte2 + 88, yDown, con2, TierarztStammdatenID, "Sektio", "Sektionen");
                    KastenDrucken(e, xMitte2 + 168, yDown, con2, TierarztStammdatenID, "Futter", "Futter");
                    KastenDrucken(e, xMitte2 + 248, yDown, con2, TierarztStammdatenID, "Tupf", "Tupferproben");

                    // Fixed at 792, 16 units after the second box row. This rule spans only the
                    // right column.
                    yDown = 792;
                    LinieZeichnen(e, xMitte2, yDown, xEnde, yDown);
                    TextDrucken(e, "Abgangsursachen", xMitte2 + 1, yDown + 1, "Arial", true, false, 8);
                    TextDrucken(e, "(ad Pkt. 3.14)", 530, yDown + 2, "Arial", false, false, 7);
                    yDown = yDown + 20;
                    // 770 − 428 − 4 = 338 units for the causes text, leaving 2 units on each side
                    // of the start at xMitte2 + 2.
                    int textBreit1 = xEnde - xMitte2 - 4;
                    // Multi-line text starts at 812, 20 units below the rule. That leaves 75 units
                    // in this column before the notes rule at 887.
                    TextDruckenMehrzeilig(e, xMitte2 + 2, yDown, txtAbgangsursachen.Text, zeile, 8, textBreit1, true, true, 0);

                    // Anmerkungen
                    yDown = 887;
                    // The notes rule crosses both columns at 887, where the two gutter lines end.
                    LinieZeichnen(e, xLinksOben, yDown, xEnde, yDown);
                    TextDrucken(e, "Anmerkungen", xLinksOben + 3, yDown + 3, "Arial", true, false, 9);
                    TextDrucken(e, "(Mängel, Beratungsbedarf, Handlungsplan, etc.)", 169, yDown + 5, "Arial", false, false, 7);
                    yDown = yDown + 30;
                    // 770 − 75 − 4 = 691 units: the full frame width minus 2 on each side.
                    int textBreit2 = xEnde - xLinksOben - 4;
                    // Notes start at 917, leaving 162 units down to the frame bottom at 1079.
                    TextDruckenMehrzeilig(e, xLinksOben + 2, yDown, txtAnmerkungen.Text, zeile, 8, textBreit2, true, true, 0);

                    // Holder signature rule from 95 to 370, below the frame. Its label starts at x
                    // 197.
                    LinieZeichnen(e, xLinksOben + 20, 1128, 370, 1128); // tg unterschrift
                    TextDrucken(e, "TGD Tierhalter", 197, 1130, "Arial", false, false, 8);

                    // Signature file names come from TgdVisitenID; for example, 42 gives
                    // "th_42.jpg". The path is relative, so File.Exists and FromFile resolve it
                    // against the process's current directory. If the file is missing, the rule is
                    // simply left empty.
                    string tgd = "th_" + TgdVisitenID.ToString() + ".jpg";    // tgd unterschrift eintragen    
                    bool tgd1 = System.IO.File.Exists(tgd);
                    if (tgd1)
                    {
                        // DrawImage with only a point draws the image at its own physical size,
                        // taken from its resolution, so the printed size depends on the file. Its
                        // top-left corner is at (125, 1030), 98 units above the rule.
                        System.Drawing.Image returnImage = System.Drawing.Image.FromFile(tgd);
                        PointF drawPoint = new PointF(xLinksOben + 50, 1030);
                        e.Graphics.DrawImage(returnImage, drawPoint);
                    }

                    // Vet signature rule from 450 to 725, with its label starting at x 550.
                    LinieZeichnen(e, 450, 1128, 725, 1128);     // ta unterschrift
                    TextDrucken(e, "TGD Tierarzt", 550, 1130, "Arial", false, false, 8);

                    // Same naming as the holder image, with the prefix "ta_" and the same visit
                    // ID.
                    string ta = "ta_" + TgdVisitenID.ToString() + ".jpg";    // ta unterschrift eintragen    
                    bool ta1 = System.IO.File.Exists(ta);
                    if (ta1)
                    {
                        System.Drawing.Image returnImage = System.Drawing.Image.FromFile(ta);
                        // Top-left corner at (478, 1030). It is 50 units right of the right-column
                        // edge, the same offset the holder image has from the left frame edge.
                        PointF drawPoint = new PointF(xMitte2 + 50, 1030);
                        e.Graphics.DrawImage(returnImage, drawPoint);
                    }
                    // Closes explicitly before the using block disposes the connection.
                    con2.Close();
                }
            }
            //****************************************** Menü ende
        }
    }
}
