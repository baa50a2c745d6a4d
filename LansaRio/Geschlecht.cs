/*
 * Maps a short trimmed, case-insensitive sex code to a number: m gives 1, w gives 2, mk gives 3,
 * wk gives 4. Any other text shows a message box with the normalized text and returns 0. A null
 * argument throws at Trim.
 */
using System;

using System.Windows.Forms;

namespace LansaRio
{
    class Geschlecht
    {
        public Int16 GeschlechtTextInGeschlechtZahl(string Bezeichnung)
        {
            // 'Übergabe einer Textbezeichnung des Geschlechtes
            // 'Rückgabe der Zuordnung zum passenden Geschlecht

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
