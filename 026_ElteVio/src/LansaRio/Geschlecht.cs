/*
 * Maps a sex abbreviation to the numeric code stored for patients. After trimming and
 * lower-casing, m, w, mk and wk give 1 to 4, so " MK " gives 3. Anything else shows a blocking
 * message box with the normalized text and returns 0, and null throws at Trim.
 */
using System;

using System.Data.OleDb;
using System.Windows.Forms;

namespace LansaRio
{
    class Geschlecht
    {
        public Int16 GeschlechtTextInGeschlechtZahl (string Bezeichnung)
        {
            Int16 Geschlecht = 0;

            Bezeichnung = Bezeichnung.Trim();
            Bezeichnung = Bezeichnung.ToLower();

            switch (Bezeichnung)
            {
                case "m":
                    Geschlecht = 1;
                    break;
                case "w":
                    Geschlecht = 2;
                    break;
                case "mk":
                    Geschlecht = 3;
                    break;
                case "wk":
                    Geschlecht = 4;
                    break;
            }

            if (Geschlecht == 0)
            {
                MessageBox.Show(Bezeichnung, "Geschlecht nicht erkannt:");
            }

            return Geschlecht;
        }
    }
}
