/*
 * Pushes one recorded value back onto the form: a string key picks which control to update, an
 * integer grade picks a background colour, and a free-text argument feeds text boxes. Combo-box
 * keys get both the colour and a selected index equal to the grade, label keys get only the
 * colour, a few text-box keys take the free text, the four 314 keys show the grade as digits, and
 * check-box keys are ticked only for grade 1. Every key test is a separate if with no else or
 * early return, so all comparisons run on each call and a key that matches two blocks updates both
 * controls. A key that matches nothing changes no control and raises no error. Nothing is
 * returned; the only effects are the control properties written and the events their setters
 * raise.
 */
using System.Drawing;

using System.Drawing.Imaging;



using System.Windows.Forms;

using Bullzip.PdfWriter;

namespace BetriebserhebungsprotokollRinder
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Objekt is compared with == against fixed literals, which in C# is an ordinal,
        /// case-sensitive whole-string comparison: "11" matches only "11", never "011" or "11 ",
        /// and a null key compares unequal to every literal without throwing, so it simply falls
        /// through every test. Depending on the key, Wert serves as a colour grade, a combo index,
        /// a number shown as text or a check-box flag; Inhalt is read only by the free-text keys
        /// and ignored everywhere else.
        /// </summary>
        private void ObjektEinfaerben(string Objekt, int Wert, string Inhalt)
        {

            // LightGray is the fallback: any Wert outside 0 to 3, such as -1 or 7, matches none of
            // the four tests below and keeps this colour, while the raw value itself still reaches
            // SelectedIndex or a text box unchanged.
            Color Farbe = Color.LightGray;

            // The four tests compare against distinct constants, so at most one fires and their
            // order does not matter. Grade 0 and any out-of-range grade therefore produce the same
            // grey on screen. Example: Wert 2 skips the tests for 0 and 1, sets Yellow, then skips
            // the test for 3.
            if (Wert == 0)
            {
                Farbe = Color.LightGray;
            }

            if (Wert == 1)
            {
                Farbe = Color.Lime;
            }

            if (Wert == 2)
            {
                Farbe = Color.Yellow;
            }

            if (Wert == 3)
            {
                Farbe = Color.Red;
            }


            // Combo-box keys: the colour is assigned before the index, so it is already in place
            // when setting SelectedIndex raises SelectedIndexChanged. WinForms accepts only -1 or
            // an index below the item count here and throws ArgumentOutOfRangeException otherwise,
            // so Wert has to fit the item list this combo was built with.
            if (Objekt == "11")
            {
                cmb11.BackColor = Farbe;

                // The index is taken straight from Wert with no mapping, so list position and
                // colour grade share one number: Wert 3 gives Red and selects the entry at index
                // 3, the fourth item.
                cmb11.SelectedIndex = Wert;

            }


            if (Objekt == "12")
            {
                cmb12.BackColor = Farbe;

                cmb12.SelectedIndex = Wert;
            }


            if (Objekt == "13")
            {
                cmb13.BackColor = Farbe;

                cmb13.SelectedIndex = Wert;
            }


            if (Objekt == "14")
            {
                cmb14.BackColor = Farbe;

                cmb14.SelectedIndex = Wert;

            }


            if (Objekt == "15")
            {
                cmb15.BackColor = Farbe;

                cmb15.SelectedIndex = Wert;
            }

            if (Objekt == "41")
            {
                cmb41.BackColor = Farbe;

                cmb41.SelectedIndex = Wert;

            }


            if (Objekt == "42")
            {
                cmb42.BackColor = Farbe;

                cmb42.SelectedIndex = Wert;
            }


            if (Objekt == "43")
            {
                cmb43.BackColor = Farbe;

                cmb43.SelectedIndex = Wert;
            }


            if (Objekt == "44")
            {
                cmb44.BackColor = Farbe;

                cmb44.SelectedIndex = Wert;

            }


            if (Objekt == "45")
            {
                cmb45.BackColor = Farbe;

                cmb45.SelectedIndex = Wert;
            }

            // Keys 41 to 47 follow the same combo pattern as 11 to 15: colour first, then the
            // index from the same Wert.
            if (Objekt == "46")
            {
                cmb46.BackColor = Farbe;

                cmb46.SelectedIndex = Wert;

            }


            if (Objekt == "47")
            {
                cmb47.BackColor = Farbe;

                cmb47.SelectedIndex = Wert;
            }


            // 621 and the longer keys 6211, 6212 and 6213 are separate; because equality covers
            // the whole string, "6211" never also triggers the "621" block.
            if (Objekt == "621")
            {
                cmb621.BackColor = Farbe;

                cmb621.SelectedIndex = Wert;
            }


            if (Objekt == "6211")
            {
                cmb6211.BackColor = Farbe;

                cmb6211.SelectedIndex = Wert;

            }


            if (Objekt == "6212")
            {
                cmb6212.BackColor = Farbe;

                cmb6212.SelectedIndex = Wert;
            }


            if (Objekt == "6213")
            {
                cmb6213.BackColor = Farbe;

                cmb6213.SelectedIndex = Wert;
            }

            if (Objekt == "622")
            {
                cmb622.BackColor = Farbe;

                cmb622.SelectedIndex = Wert;

            }


            if (Objekt == "6221")
            {
                cmb6221.BackColor = Farbe;

                cmb6221.SelectedIndex = Wert;
            }


            // The letter-suffixed combo keys 6221k and 6221z are distinct from the check-box keys
            // 6221ku, 6221kz, 6221zu and 6221zz further down; "6221ku" does not match "6221k"
            // because equal strings must have equal length.
            if (Objekt == "6221k")
            {
                cmb6221k.BackColor = Farbe;

                cmb6221k.SelectedIndex = Wert;
            }


            if (Objekt == "6221z")
            {
                cmb6221z.BackColor = Farbe;

                cmb6221z.SelectedIndex = Wert;

            }


            if (Objekt == "6222")
            {
                cmb6222.BackColor = Farbe;

                cmb6222.SelectedIndex = Wert;
            }


            if (Objekt == "6223")
            {
                cmb6223.BackColor = Farbe;

                cmb6223.SelectedIndex = Wert;
            }

            if (Objekt == "6224")
            {
                cmb6224.BackColor = Farbe;

                cmb6224.SelectedIndex = Wert;

            }


            // "6225" is tested again near the end against txt6225, and nothing stops the chain, so
            // one call with this key recolours cmb6225, sets its index to Wert and then overwrites
            // txt6225.Text with Inhalt. A caller that only wants to set the combo must still pass
            // the text it wants kept in that box, since an empty Inhalt clears it.
            if (Objekt == "6225")
            {
                cmb6225.BackColor = Farbe;

                cmb6225.SelectedIndex = Wert;
            }


            // Same double match as 6225: the key "6226" reaches this block and the txt6226 block
            // later, so colour, index and text are all written in a single call.
            if (Objekt == "6226")
            {
                cmb6226.BackColor = Farbe;

                cmb6226.SelectedIndex = Wert;
            }


            // Label keys from here on: a number prefix followed by one of the suffixes Ka, Klb, Kü
            // or Ma, and each label only gets its BackColor. Wert is not stored on a label, so the
            // grade can be read back only from the colour, and grade 0 cannot be told apart from
            // an out-of-range grade.
            if (Objekt == "21Ka")
            {
                lbl21Ka.BackColor = Farbe;

            }


            if (Objekt == "21Klb")
            {
                lbl21Klb.BackColor = Farbe;
            }


            // The ü in keys such as "21Kü" must be encoded exactly as in this literal; ordinal
            // comparison does not normalise Unicode, so a differently composed ü would match
            // nothing and silently update no label.
            if (Objekt == "21Kü")
            {
                lbl21Kü.BackColor = Farbe;
            }

            if (Objekt == "21Ma")
            {
                lbl21Ma.BackColor = Farbe;

            }


            if (Objekt == "22Ka")
            {
                lbl22Ka.BackColor = Farbe;
            }


            if (Objekt == "22Klb")
            {
                lbl22Klb.BackColor = Farbe;
            }


            if (Objekt == "22Kü")
            {
                lbl22Kü.BackColor = Farbe;
            }

            if (Objekt == "22Ma")
            {
                lbl22Ma.BackColor = Farbe;

            }


            if (Objekt == "23Ka")
            {
                lbl23Ka.BackColor = Farbe;
            }


            if (Objekt == "23Klb")
            {
                lbl23Klb.BackColor = Farbe;
            }


            if (Objekt == "23Kü")
            {
                lbl23Kü.BackColor = Farbe;
            }

            if (Objekt == "23Ma")
            {
                lbl23Ma.BackColor = Farbe;

            }


            if (Objekt == "24Ka")
            {
                lbl24Ka.BackColor = Farbe;
            }


            if (Objekt == "24Klb")
            {
                lbl24Klb.BackColor = Farbe;
            }


            if (Objekt == "24Kü")
            {
                lbl24Kü.BackColor = Farbe;
            }

            if (Objekt == "24Ma")
            {
                lbl24Ma.BackColor = Farbe;

            }


            // The 3x labels run from 31 to 313 with the same four suffixes per prefix; "310Ka" is
            // compared as a whole string, so it never collides with "31Ka" despite the shared
            // start.
            if (Objekt == "31Ka")
            {
                lbl31Ka.BackColor = Farbe;
            }


            if (Objekt == "31Klb")
            {
                lbl31Klb.BackColor = Farbe;
            }


            if (Objekt == "31Kü")
            {
                lbl31Kü.BackColor = Farbe;
            }

            if (Objekt == "31Ma")
            {
                lbl31Ma.BackColor = Farbe;

            }


            if (Objekt == "32Ka")
            {
                lbl32Ka.BackColor = Farbe;
            }


            if (Objekt == "32Klb")
            {
                lbl32Klb.BackColor = Farbe;
            }


            if (Objekt == "32Kü")
            {
                lbl32Kü.BackColor = Farbe;
            }

            if (Objekt == "32Ma")
            {
                lbl32Ma.BackColor = Farbe;

            }

            if (Objekt == "33Ka")
            {
                lbl33Ka.BackColor = Farbe;
            }


            if (Objekt == "33Klb")
            {
                lbl33Klb.BackColor = Farbe;
            }


            if (Objekt == "33Kü")
            {
                lbl33Kü.BackColor = Farbe;
            }

            if (Objekt == "33Ma")
            {
                lbl33Ma.BackColor = Farbe;

            }


            if (Objekt == "34Ka")
            {
                lbl34Ka.BackColor = Farbe;
            }


            if (Objekt == "34Klb")
            {
                lbl34Klb.BackColor = Farbe;
            }


            if (Objekt == "34Kü")
            {
                lbl34Kü.BackColor = Farbe;
            }

            if (Objekt == "34Ma")
            {
                lbl34Ma.BackColor = Farbe;

            }



            if (Objekt == "35Ka")
            {
                lbl35Ka.BackColor = Farbe;
            }


            if (Objekt == "35Klb")
            {
                lbl35Klb.BackColor = Farbe;
            }


            if (Objekt == "35Kü")
            {
                lbl35Kü.BackColor = Farbe;
            }

            if (Objekt == "35Ma")
            {
                lbl35Ma.BackColor = Farbe;

            }


            if (Objekt == "36Ka")
            {
                lbl36Ka.BackColor = Farbe;
            }


            if (Objekt == "36Klb")
            {
                lbl36Klb.BackColor = Farbe;
            }


            if (Objekt == "36Kü")
            {
                lbl36Kü.BackColor = Farbe;
            }

            if (Objekt == "36Ma")
            {
                lbl36Ma.BackColor = Farbe;

            }


            if (Objekt == "37Ka")
            {
                lbl37Ka.BackColor = Farbe;
            }


            if (Objekt == "37Klb")
            {
                lbl37Klb.BackColor = Farbe;
            }


            if (Objekt == "37Kü")
            {
                lbl37Kü.BackColor = Farbe;
            }

            if (Objekt == "37Ma")
            {
                lbl37Ma.BackColor = Farbe;

            }


            if (Objekt == "38Ka")
            {
                lbl38Ka.BackColor = Farbe;
            }


            if (Objekt == "38Klb")
            {
                lbl38Klb.BackColor = Farbe;
            }


            if (Objekt == "38Kü")
            {
                lbl38Kü.BackColor = Farbe;
            }

            if (Objekt == "38Ma")
            {
                lbl38Ma.BackColor = Farbe;

            }


            if (Objekt == "39Ka")
            {
                lbl39Ka.BackColor = Farbe;
            }


            if (Objekt == "39Klb")
            {
                lbl39Klb.BackColor = Farbe;
            }


            if (Objekt == "39Kü")
            {
                lbl39Kü.BackColor = Farbe;
            }

            if (Objekt == "39Ma")
            {
                lbl39Ma.BackColor = Farbe;

            }


            if (Objekt == "310Ka")
            {
                lbl310Ka.BackColor = Farbe;
            }


            if (Objekt == "310Klb")
            {
                lbl310Klb.BackColor = Farbe;
            }


            if (Objekt == "310Kü")
            {
                lbl310Kü.BackColor = Farbe;
            }

            if (Objekt == "310Ma")
            {
                lbl310Ma.BackColor = Farbe;

            }


            if (Objekt == "311Ka")
            {
                lbl311Ka.BackColor = Farbe;
            }


            if (Objekt == "311Klb")
            {
                lbl311Klb.BackColor = Farbe;
            }


            if (Objekt == "311Kü")
            {
                lbl311Kü.BackColor = Farbe;
            }

            if (Objekt == "311Ma")
            {
                lbl311Ma.BackColor = Farbe;

            }


            if (Objekt == "312Ka")
            {
                lbl312Ka.BackColor = Farbe;
            }


            if (Objekt == "312Klb")
            {
                lbl312Klb.BackColor = Farbe;
            }


            if (Objekt == "312Kü")
            {
                lbl312Kü.BackColor = Farbe;
            }

            if (Objekt == "312Ma")
            {
                lbl312Ma.BackColor = Farbe;

            }


            // Bare "313" with no suffix is a free-text key: it writes Inhalt to txt313 and ignores
            // Wert and the computed colour, while the "313Ka"-style keys that follow colour
            // labels.
            if (Objekt == "313")
            {
                txt313.Text = Inhalt;

            }

            if (Objekt == "313Ka")
            {
                lbl313Ka.BackColor = Farbe;
            }


            if (Objekt == "313Klb")
            {
                lbl313Klb.BackColor = Farbe;
            }


            if (Objekt == "313Kü")
            {
                lbl313Kü.BackColor = Farbe;
            }

            if (Objekt == "313Ma")
            {
                lbl313Ma.BackColor = Farbe;

            }



            // The 314 keys are the only ones that show Wert as text instead of colouring: Wert 12
            // becomes "12" through ToString, and the colour worked out above, LightGray for 12, is
            // discarded. Inhalt is ignored here, so a count held as text must be converted to int
            // before the call.
            if (Objekt == "314Ka")
            {
                txt314Ka.Text = Wert.ToString();
            }


            if (Objekt == "314Klb")
            {
                txt314Klb.Text = Wert.ToString();
            }


            if (Objekt == "314Kü")
            {
                txt314Kü.Text = Wert.ToString();
            }

            // No range check guards these four boxes, so any int is shown as given, including
            // negatives; Wert 0 displays "0" rather than leaving the box empty.
            if (Objekt == "314Ma")
            {
                txt314Ma.Text = Wert.ToString();
            }




            // The 5x labels repeat the four-suffix pattern for prefixes 51 to 56.
            if (Objekt == "51Ka")
            {
                lbl51Ka.BackColor = Farbe;
            }


            if (Objekt == "51Klb")
            {
                lbl51Klb.BackColor = Farbe;
            }


            if (Objekt == "51Kü")
            {
                lbl51Kü.BackColor = Farbe;
            }

            if (Objekt == "51Ma")
            {
                lbl51Ma.BackColor = Farbe;

            }


            if (Objekt == "52Ka")
            {
                lbl52Ka.BackColor = Farbe;
            }


            if (Objekt == "52Klb")
            {
                lbl52Klb.BackColor = Farbe;
            }


            if (Objekt == "52Kü")
            {
                lbl52Kü.BackColor = Farbe;
            }

            if (Objekt == "52Ma")
            {
                lbl52Ma.BackColor = Farbe;

            }


            if (Objekt == "53Ka")
            {
                lbl53Ka.BackColor = Farbe;
            }


            if (Objekt == "53Klb")
            {
                lbl53Klb.BackColor = Farbe;
            }


            if (Objekt == "53Kü")
            {
                lbl53Kü.BackColor = Farbe;
            }

            if (Objekt == "53Ma")
            {
                lbl53Ma.BackColor = Farbe;

            }


            if (Objekt == "54Ka")
            {
                lbl54Ka.BackColor = Farbe;
            }


            if (Objekt == "54Klb")
            {
                lbl54Klb.BackColor = Farbe;
            }


            if (Objekt == "54Kü")
            {
                lbl54Kü.BackColor = Farbe;
            }

            if (Objekt == "54Ma")
            {
                lbl54Ma.BackColor = Farbe;

            }


            if (Objekt == "55Ka")
            {
                lbl55Ka.BackColor = Farbe;
            }


            if (Objekt == "55Klb")
            {
                lbl55Klb.BackColor = Farbe;
            }


            if (Objekt == "55Kü")
            {
                lbl55Kü.BackColor = Farbe;
            }

            if (Objekt == "55Ma")
            {
                lbl55Ma.BackColor = Farbe;

            }


            if (Objekt == "56Ka")
            {
                lbl56Ka.BackColor = Farbe;
            }


            if (Objekt == "56Klb")
            {
                lbl56Klb.BackColor = Farbe;
            }


            if (Objekt == "56Kü")
            {
                lbl56Kü.BackColor = Farbe;
            }

            if (Objekt == "56Ma")
            {
                lbl56Ma.BackColor = Farbe;

            }

            // Bare "56" sets the text box txt56 from Inhalt, separately from the 56Ka to 56Ma
            // labels just above; neither Wert nor the colour plays any part.
            if (Objekt == "56")
            {
                txt56.Text = Inhalt;

            }


            // The 61x labels cover prefixes 611 to 615; "615" on its own is a text-box key handled
            // near the end, not a label.
            if (Objekt == "611Ka")
            {
                lbl611Ka.BackColor = Farbe;
            }


            if (Objekt == "611Klb")
            {
                lbl611Klb.BackColor = Farbe;
            }


            if (Objekt == "611Kü")
            {
                lbl611Kü.BackColor = Farbe;
            }

            if (Objekt == "611Ma")
            {
                lbl611Ma.BackColor = Farbe;

            }


            if (Objekt == "612Ka")
            {
                lbl612Ka.BackColor = Farbe;
            }


            if (Objekt == "612Klb")
            {
                lbl612Klb.BackColor = Farbe;
            }


            if (Objekt == "612Kü")
            {
                lbl612Kü.BackColor = Farbe;
            }

            if (Objekt == "612Ma")
            {
                lbl612Ma.BackColor = Farbe;

            }


            if (Objekt == "613Ka")
            {
                lbl613Ka.BackColor = Farbe;
            }


            if (Objekt == "613Klb")
            {
                lbl613Klb.BackColor = Farbe;
            }


            if (Objekt == "613Kü")
            {
                lbl613Kü.BackColor = Farbe;
            }

            if (Objekt == "613Ma")
            {
                lbl613Ma.BackColor = Farbe;

            }


            if (Objekt == "614Ka")
            {
                lbl614Ka.BackColor = Farbe;
            }


            if (Objekt == "614Klb")
            {
                lbl614Klb.BackColor = Farbe;
            }


            if (Objekt == "614Kü")
            {
                lbl614Kü.BackColor = Farbe;
            }

            if (Objekt == "614Ma")
            {
                lbl614Ma.BackColor = Farbe;

            }


            if (Objekt == "615Ka")
            {
                lbl615Ka.BackColor = Farbe;
            }


            if (Objekt == "615Klb")
            {
                lbl615Klb.BackColor = Farbe;
            }


            if (Objekt == "615Kü")
            {
                lbl615Kü.BackColor = Farbe;
            }

            if (Objekt == "615Ma")
            {
                lbl615Ma.BackColor = Farbe;

            }


            // Prefixes 71 to 77 follow the same label pattern; their free-text counterpart "77"
            // appears further down.
            if (Objekt == "71Ka")
            {
                lbl71Ka.BackColor = Farbe;
            }


            if (Objekt == "71Klb")
            {
                lbl71Klb.BackColor = Farbe;
            }


            if (Objekt == "71Kü")
            {
                lbl71Kü.BackColor = Farbe;
            }

            if (Objekt == "71Ma")
            {
                lbl71Ma.BackColor = Farbe;

            }


            if (Objekt == "72Ka")
            {
                lbl72Ka.BackColor = Farbe;
            }


            if (Objekt == "72Klb")
            {
                lbl72Klb.BackColor = Farbe;
            }


            if (Objekt == "72Kü")
            {
                lbl72Kü.BackColor = Farbe;
            }

            if (Objekt == "72Ma")
            {
                lbl72Ma.BackColor = Farbe;

            }


            if (Objekt == "73Ka")
            {
                lbl73Ka.BackColor = Farbe;
            }


            if (Objekt == "73Klb")
            {
                lbl73Klb.BackColor = Farbe;
            }


            if (Objekt == "73Kü")
            {
                lbl73Kü.BackColor = Farbe;
            }

            if (Objekt == "73Ma")
            {
                lbl73Ma.BackColor = Farbe;

            }


            if (Objekt == "74Ka")
            {
                lbl74Ka.BackColor = Farbe;
            }


            if (Objekt == "74Klb")
            {
                lbl74Klb.BackColor = Farbe;
            }


            if (Objekt == "74Kü")
            {
                lbl74Kü.BackColor = Farbe;
            }

            if (Objekt == "74Ma")
            {
                lbl74Ma.BackColor = Farbe;

            }


            if (Objekt == "75Ka")
            {
                lbl75Ka.BackColor = Farbe;
            }


            if (Objekt == "75Klb")
            {
                lbl75Klb.BackColor = Farbe;
            }


            if (Objekt == "75Kü")
            {
                lbl75Kü.BackColor = Farbe;
            }

            if (Objekt == "75Ma")
            {
                lbl75Ma.BackColor = Farbe;

            }


            if (Objekt == "76Ka")
            {
                lbl76Ka.BackColor = Farbe;

            }


            if (Objekt == "76Klb")
            {
                lbl76Klb.BackColor = Farbe;

            }


            if (Objekt == "76Kü")
            {
                lbl76Kü.BackColor = Farbe;

            }

            if (Objekt == "76Ma")
            {
                lbl76Ma.BackColor = Farbe;
            }


            if (Objekt == "77Ka")
            {
                lbl77Ka.BackColor = Farbe;

            }


            if (Objekt == "77Klb")
            {
                lbl77Klb.BackColor = Farbe;

            }


            if (Objekt == "77Kü")
            {
                lbl77Kü.BackColor = Farbe;

            }

            if (Objekt == "77Ma")
            {
                lbl77Ma.BackColor = Farbe;
            }


            // Prefixes 81 to 84 are again colour only, with "84" as the matching free-text key
            // below.
            if (Objekt == "81Ka")
            {
                lbl81Ka.BackColor = Farbe;

            }


            if (Objekt == "81Klb")
            {
                lbl81Klb.BackColor = Farbe;

            }


            if (Objekt == "81Kü")
            {
                lbl81Kü.BackColor = Farbe;

            }

            if (Objekt == "81Ma")
            {
                lbl81Ma.BackColor = Farbe;
            }


            if (Objekt == "82Ka")
            {
                lbl82Ka.BackColor = Farbe;

            }


            if (Objekt == "82Klb")
            {
                lbl82Klb.BackColor = Farbe;

            }

            if (Objekt == "82Kü")
            {
                lbl82Kü.BackColor = Farbe;

            }

            if (Objekt == "82Ma")
            {
                lbl82Ma.BackColor = Farbe;
            }


            if (Objekt == "83Ka")
            {
                lbl83Ka.BackColor = Farbe;

            }


            if (Objekt == "83Klb")
            {
                lbl83Klb.BackColor = Farbe;

            }

            if (Objekt == "83Kü")
            {
                lbl83Kü.BackColor = Farbe;

            }

            if (Objekt == "83Ma")
            {
                lbl83Ma.BackColor = Farbe;
            }


            if (Objekt == "84Ka")
            {
                lbl84Ka.BackColor = Farbe;

            }


            if (Objekt == "84Klb")
            {
                lbl84Klb.BackColor = Farbe;

            }


            if (Objekt == "84Kü")
            {
                lbl84Kü.BackColor = Farbe;

            }

            if (Objekt == "84Ma")
            {
                lbl84Ma.BackColor = Farbe;
            }


            // Prefixes 91 to 93 colour labels; the 94 group after them inserts a two-letter infix
            // (An, Br, Co, Ec, Pa, Ro) between the number and the suffix, giving keys such as
            // "94BrKlb".
            if (Objekt == "91Ka")
            {
                lbl91Ka.BackColor = Farbe;

            }


            if (Objekt == "91Klb")
            {
                lbl91Klb.BackColor = Farbe;

            }

            if (Objekt == "91Kü")
            {
                lbl91Kü.BackColor = Farbe;

            }

            if (Objekt == "91Ma")
            {
                lbl91Ma.BackColor = Farbe;
            }


            if (Objekt == "92Ka")
            {
                lbl92Ka.BackColor = Farbe;

            }


            if (Objekt == "92Klb")
            {
                lbl92Klb.BackColor = Farbe;

            }

            if (Objekt == "92Kü")
            {
                lbl92Kü.BackColor = Farbe;

            }

            if (Objekt == "92Ma")
            {
                lbl92Ma.BackColor = Farbe;
            }


            if (Objekt == "93Ka")
            {
                lbl93Ka.BackColor = Farbe;

            }


            if (Objekt == "93Klb")
            {
                lbl93Klb.BackColor = Farbe;

            }

            if (Objekt == "93Kü")
            {
                lbl93Kü.BackColor = Farbe;

            }

            if (Objekt == "93Ma")
            {
                lbl93Ma.BackColor = Farbe;
            }


            // The 94 keys carry the infix, so a bare "94Ka" matches nothing in this method and
            // changes no control.
            if (Objekt == "94AnKa")
            {
                lbl94AnKa.BackColor = Farbe;

            }


            if (Objekt == "94AnKlb")
            {
                lbl94AnKlb.BackColor = Farbe;

            }

            if (Objekt == "94AnKü")
            {
                lbl94AnKü.BackColor = Farbe;

            }

            if (Objekt == "94AnMa")
            {
                lbl94AnMa.BackColor = Farbe;
            }


            if (Objekt == "94BrKa")
            {
                lbl94BrKa.BackColor = Farbe;

            }


            if (Objekt == "94BrKlb")
            {
                lbl94BrKlb.BackColor = Farbe;

            }

            if (Objekt == "94BrKü")
            {
                lbl94BrKü.BackColor = Farbe;

            }

            if (Objekt == "94BrMa")
            {
                lbl94BrMa.BackColor = Farbe;
            }


            if (Objekt == "94CoKa")
            {
                lbl94CoKa.BackColor = Farbe;

            }


            if (Objekt == "94CoKlb")
            {
                lbl94CoKlb.BackColor = Farbe;

            }

            if (Objekt == "94CoKü")
            {
                lbl94CoKü.BackColor = Farbe;

            }

            if (Objekt == "94CoMa")
            {
                lbl94CoMa.BackColor = Farbe;
            }


            if (Objekt == "94EcKa")
            {
                lbl94EcKa.BackColor = Farbe;

            }


            if (Objekt == "94EcKlb")
            {
                lbl94EcKlb.BackColor = Farbe;

            }

            if (Objekt == "94EcKü")
            {
                lbl94EcKü.BackColor = Farbe;

            }

            if (Objekt == "94EcMa")
            {
                lbl94EcMa.BackColor = Farbe;
            }


            if (Objekt == "94PaKa")
            {
                lbl94PaKa.BackColor = Farbe;

            }


            if (Objekt == "94PaKlb")
            {
                lbl94PaKlb.BackColor = Farbe;

            }

            if (Objekt == "94PaKü")
            {
                lbl94PaKü.BackColor = Farbe;

            }

            if (Objekt == "94PaMa")
            {
                lbl94PaMa.BackColor = Farbe;
            }


            if (Objekt == "94RoKa")
            {
                lbl94RoKa.BackColor = Farbe;

            }


            if (Objekt == "94RoKlb")
            {
                lbl94RoKlb.BackColor = Farbe;

            }

            if (Objekt == "94RoKü")
            {
                lbl94RoKü.BackColor = Farbe;

            }

            if (Objekt == "94RoMa")
            {
                lbl94RoMa.BackColor = Farbe;
            }


            // Free-text keys: each writes Inhalt into a text box and ignores Wert and the colour.
            // They sit after all label checks, but since the key sets only overlap for 6225 and
            // 6226, order matters just for those two, where the combo is written first and the
            // text second.
            if (Objekt == "615")
            {
                txt615.Text = Inhalt;

            }


            // Second match for "6225"; when this runs, cmb6225 already holds the colour and index
            // from the earlier block.
            if (Objekt == "6225")
            {
                txt6225.Text = Inhalt;
            }


            if (Objekt == "6226")
            {
                txt6226.Text = Inhalt;
            }


            // Key "77" writes free text only; the labels 77Ka to 77Ma keep whatever colour earlier
            // calls gave them.
            if (Objekt == "77")
            {
                txt77.Text = Inhalt;
            }

            if (Objekt == "84")
            {
                txt84.Text = Inhalt;
            }


            // Only the An infix has a free-text box in the 94 group; a key such as "94Br" updates
            // nothing.
            if (Objekt == "94An")
            {
                txt94An.Text = Inhalt;
            }


            // Check-box keys: only Wert 1 ticks the box, while 0, 2, 3 and any other value untick
            // it, so passing a colour grade of 2 or 3 here clears the box. Assigning Checked
            // raises CheckedChanged when the state flips.
            if (Objekt == "6221ku")
            {
                if (Wert == 1)
                {
                    chk6221ku.Checked = true;
                }
                else
                {
                    chk6221ku.Checked = false;
                }
            }



            // The else branch is needed: without it, a box ticked by an earlier call would stay
            // ticked when a later call passes Wert 0.
            if (Objekt == "6221kz")
            {
                if (Wert == 1)
                {
                    chk6221kz.Checked = true;
                }
                else
                {

                    chk6221kz.Checked = false;
                }
            }


            if (Objekt == "6221zu")
            {
                if (Wert == 1)
                {
                    chk6221zu.Checked = true;
                }
                else
                {
                    chk6221zu.Checked = false;
                }
            }


            if (Objekt == "6221zz")
            {
                if (Wert == 1)
                {
                    chk6221zz.Checked = true;
                }
                else
                {
                    chk6221zz.Checked = false;
                }
            }



            // The check boxes from here on follow the same rule as the 6221 boxes: Checked is true
            // exactly when Wert equals 1.
            if (Objekt == "Blut")
            {
                if (Wert == 1)
                {
                    chkBlut.Checked = true;
                }
                else
                {
                    chkBlut.Checked = false;
                }
            }



            if (Objekt == "Milch")
            {
                if (Wert == 1)
                {
                    chkMilch.Checked = true;
                }
                else
                {
                    chkMilch.Checked = false;
                }
            }


            if (Objekt == "Kot")
            {
                if (Wert == 1)
                {
                    chkKot.Checked = true;
                }
                else
                {
                    chkKot.Checked = false;
                }
            }


            if (Objekt == "Harn")
            {
                if (Wert == 1)
                {
                    chkHarn.Checked = true;
                }
                else
                {
                    chkHarn.Checked = false;
                }
            }

            if (Objekt == "Haut")
            {
                if (Wert == 1)
                {
                    chkHaut.Checked = true;
                }
                else
                {
                    chkHaut.Checked = false;
                }
            }

            if (Objekt == "Sektio")
            {
                if (Wert == 1)
                {
                    chkSektio.Checked = true;
                }
                else
                {
                    chkSektio.Checked = false;
                }
            }


            if (Objekt == "Futter")
            {
                if (Wert == 1)
                {
                    chkFutter.Checked = true;
                }
                else
                {
                    chkFutter.Checked = false;
                }
            }


            // Last test in the chain; a key that matched no literal above leaves every control on
            // the form as it was.
            if (Objekt == "Tupf")
            {
                if (Wert == 1)
                {
                    chkTupf.Checked = true;
                }
                else
                {
                    chkTupf.Checked = false;
                }
            }

        }

    }
}
