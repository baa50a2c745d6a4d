/*
 * Sends the user's edits on this form to shared helper methods, each call tagged with a string
 * key, and starts document creation from a button. Rating labels pass themselves and their key to
 * BewertungAendern on double-click. The single text field goes to InhaltAendern and the sample
 * checkboxes go to HakenAendern, each with the control and its key. The two remarks boxes pass a
 * field name and their current text to VisiteStammdatenSpeichern. Every text and checkbox handler
 * returns at once while the shared StartVorgang flag is true, but the label handlers have no such
 * check.
 */
using System;
using System.Windows.Forms;
using System.Data.Odbc;

using Bullzip.PdfWriter;

namespace BetriebserhebungsprotokollRinder
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Each rating key is the label's name without the lbl prefix. For example, lbl83Klb gives
        /// "83Klb" and lbl94RoKü gives "94RoKü". When adding a label, keep the key and the control
        /// in step; a mismatch would send this label's change under another label's key.
        /// </summary>
        private void lbl83Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl83Klb, "83Klb");
        }

        private void lbl83Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl83Kü, "83Kü");
        }

        private void lbl83Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl83Ma, "83Ma");
        }

        private void lbl84Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl84Ka, "84Ka");
        }

        private void lbl84Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl84Klb, "84Klb");
        }

        private void lbl84Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl84Kü, "84Kü");
        }

        private void lbl84Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl84Ma, "84Ma");
        }

        /// <summary>
        /// TextChanged fires on every single character change and also when code assigns Text, not
        /// only on user input.
        /// </summary>
        private void txt94An_TextChanged(object sender, EventArgs e)
        {
            // While StartVorgang is true, any change made to the box is not forwarded, so nothing
            // reaches InhaltAendern during that phase.
            if (StartVorgang)
            {
                return;
            }

            // The text box itself is handed over, not its Text, so InhaltAendern decides what to
            // read from the control.
            InhaltAendern(txt94An, "94An");
        }

        /// <summary>
        /// The 91, 92 and 93 groups each have four labels, with the suffixes Ka, Klb, Kü and Ma.
        /// </summary>
        private void lbl91Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl91Ka, "91Ka");
        }

        private void lbl91Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl91Klb, "91Klb");
        }

        private void lbl91Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl91Kü, "91Kü");
        }

        private void lbl91Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl91Ma, "91Ma");
        }

        private void lbl92Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl92Ka, "92Ka");
        }

        /// <summary>
        /// Not wired to the label: like every other rating label it changes on double-click only.
        /// </summary>
        private void lbl92Klb_Click(object sender, EventArgs e)
        {
            BewertungAendern(lbl92Klb, "92Klb");
        }

        /// <summary>
        /// Same call as lbl92Klb_Click above, so both handlers give the same result for this label.
        /// </summary>
        private void lbl92Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl92Klb, "92Klb");
        }

        private void lbl92Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl92Kü, "92Kü");
        }

        private void lbl92Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl92Ma, "92Ma");
        }

        private void lbl93Ka_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl93Ka, "93Ka");
        }

        private void lbl93Klb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl93Klb, "93Klb");
        }

        private void lbl93Kü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl93Kü, "93Kü");
        }

        private void lbl93Ma_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl93Ma, "93Ma");
        }

        /// <summary>
        /// Keys in the 94 group put a two-letter infix between the number and the suffix. Ro, Co,
        /// Ec, Br, Pa and An times the four suffixes gives 24 label handlers in this group.
        /// </summary>
        private void lbl94RoKa_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl94RoKa, "94RoKa");
        }

        private void lbl94RoKlb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl94RoKlb, "94RoKlb");
        }

        private void lbl94RoKü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl94RoKü, "94RoKü");
        }

        private void lbl94RoMa_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl94RoMa, "94RoMa");
        }

        private void lbl94CoKa_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl94CoKa, "94CoKa");
        }

        private void lbl94CoKlb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl94CoKlb, "94CoKlb");
        }

        private void lbl94CoKü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl94CoKü, "94CoKü");
        }

        private void lbl94CoMa_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl94CoMa, "94CoMa");
        }

        private void lbl94EcKa_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl94EcKa, "94EcKa");
        }

        private void lbl94EcKlb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl94EcKlb, "94EcKlb");
        }

        private void lbl94EcKü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl94EcKü, "94EcKü");
        }

        private void lbl94EcMa_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl94EcMa, "94EcMa");
        }

        private void lbl94BrKa_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl94BrKa, "94BrKa");
        }

        private void lbl94BrKlb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl94BrKlb, "94BrKlb");
        }

        private void lbl94BrKü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl94BrKü, "94BrKü");
        }

        private void lbl94BrMa_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl94BrMa, "94BrMa");
        }

        private void lbl94PaKa_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl94PaKa, "94PaKa");
        }

        private void lbl94PaKlb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl94PaKlb, "94PaKlb");
        }

        private void lbl94PaKü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl94PaKü, "94PaKü");
        }

        private void lbl94PaMa_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl94PaMa, "94PaMa");
        }

        private void lbl94AnKa_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl94AnKa, "94AnKa");
        }

        private void lbl94AnKlb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl94AnKlb, "94AnKlb");
        }

        private void lbl94AnKü_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl94AnKü, "94AnKü");
        }

        private void lbl94AnMa_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            BewertungAendern(lbl94AnMa, "94AnMa");
        }

        /// <summary>
        /// Checkbox keys are plain words with no number prefix, so they differ in form from every
        /// rating key passed to BewertungAendern.
        /// </summary>
        private void chkBlut_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when code sets Checked. The StartVorgang guard keeps such
            // programmatic changes from reaching HakenAendern.
            if (StartVorgang)
            {
                return;
            }

            // The checkbox control is passed rather than its Checked value, so HakenAendern reads
            // the state itself.
            HakenAendern(chkBlut, "Blut");
        }

        private void chkMilch_CheckedChanged(object sender, EventArgs e)
        {
            if (StartVorgang)
            {
                return;
            }

            HakenAendern(chkMilch, "Milch");
        }

        private void chkKot_CheckedChanged(object sender, EventArgs e)
        {
            if (StartVorgang)
            {
                return;
            }

            HakenAendern(chkKot, "Kot");
        }

        private void chkHarn_CheckedChanged(object sender, EventArgs e)
        {
            if (StartVorgang)
            {
                return;
            }

            HakenAendern(chkHarn, "Harn");
        }

        private void chkHaut_CheckedChanged(object sender, EventArgs e)
        {
            if (StartVorgang)
            {
                return;
            }

            HakenAendern(chkHaut, "Haut");
        }

        private void chkSektio_CheckedChanged(object sender, EventArgs e)
        {
            if (StartVorgang)
            {
                return;
            }

            HakenAendern(chkSektio, "Sektio");
        }

        private void chkFutter_CheckedChanged(object sender, EventArgs e)
        {
            if (StartVorgang)
            {
                return;
            }

            HakenAendern(chkFutter, "Futter");
        }

        private void chkTupf_CheckedChanged(object sender, EventArgs e)
        {
            if (StartVorgang)
            {
                return;
            }

            HakenAendern(chkTupf, "Tupf");
        }

        /// <summary>
        /// Unlike the other handlers, this one and the next pass a field name and the current Text,
        /// not the control. With TextChanged firing per edit, typing ten characters makes ten
        /// calls, each carrying the whole text so far.
        /// </summary>
        private void txtAbgangsursachen_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang)
            {
                return;
            }

            // The text is passed as it stands; an emptied box sends an empty string, not null.
            VisiteStammdatenSpeichern("Abgangsursachen", txtAbgangsursachen.Text);
        }

        private void txtAnmerkungen_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang)
            {
                return;
            }

            // Same pattern as Abgangsursachen, under the field name "Anmerkungen".
            VisiteStammdatenSpeichern("Anmerkungen", txtAnmerkungen.Text);
        }

        /// <summary>
        /// SeiteDrucken takes no arguments, so everything about the produced document depends on
        /// what that method reads itself.
        /// </summary>
        private void cmdDokumentErstellen_Click(object sender, EventArgs e)
        {
            SeiteDrucken();
        }

        private void printDocument1_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        /// <summary>
        /// PrintPageEventArgs.HasMorePages defaults to false and is not set here, so any print run
        /// that uses this handler ends after one page with nothing drawn on it.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
        }
    }
}
