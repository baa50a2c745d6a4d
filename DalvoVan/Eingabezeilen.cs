using System;
using System.Windows.Forms;
namespace DalvoVan
{
    class Eingabezeilen
    {
        /// <summary>
        /// Prüft ob die eingegebene Taste eine Zahl ist.
        /// </summary>
        /// <param name="e">KeyPressEventArgs</param>
        /// <returns></returns>
        public bool Check_NumericKey(KeyPressEventArgs e, bool DezimalErlaubt = true, bool NegativErlaubt = true)
        {
            // Accepts digits, backspace, and comma and minus when allowed. Every other key returns false.
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            { return true; } // Zahlen erlauben
            else if (e.KeyChar == (char)08) // Backspace erlauben
            { return true; }

            else if (DezimalErlaubt && e.KeyChar == ',') { return true; }

            else if (NegativErlaubt && e.KeyChar == '-') { return true; }

            else return false;

        } // Check_NumericKey

        /// <summary>
        /// Verhindert, dass Nicht Zahlen und Buchstaben eingegeben werden können
        /// </summary>
        /// <param name="e">KeyPressEventArgs</param>
        /// <param name="bolMitLeerzeichen">Wenn wahr, wird das Leerzeichen erlaubt</param>
        /// <param name="strZusatzZeichen">Zusätzlich erlaubte Zeichen, Komma getrennt</param>
        /// <param name="bolPingUnterdruecken">Veto wann einen Tastendruck zu verhindern</param>
        /// <param name="strErlaubteZeichen">Nur eingabe dieser Zeichen ist erlaubt, Komma getrennt übergeben</param>
        /// <returns>Rückgabe wahr wenn die gedrückte Taste erlaubt ist. Falsch wenn die gedrückte Taste nicht erlaubt ist.</returns>
        public bool Check_ZahlenUndBuchstaben(KeyPressEventArgs e, bool bolMitLeerzeichen, string strZusatzZeichen = "", bool bolPingUnterdruecken = false, string strErlaubteZeichen = "", bool bolZeilenwechselErlaubt = false)
        {
            // Backspace is checked first, so it works even when a whitelist is given.
            if (e.KeyChar == (char)08) // Backspace erlauben
            { return true; }
            else if (strErlaubteZeichen.Trim() != "")
            {
                // The whitelist is searched as one string, so the commas that separate its entries
                // are allowed as well.
                int intMitte = strErlaubteZeichen.IndexOf(e.KeyChar.ToString());
                if (intMitte > -1)
                {
                    return true;
                }
                else
                { return false; }
            }
            else if (bolMitLeerzeichen == true && e.KeyChar == ' ')// Leerzeichen erlauben
            { return true; }
            else if (Array.IndexOf(strZusatzZeichen.Split(','), e.KeyChar.ToString()) > -1)
            { return true; } // Zusatzzeichen erlauben
            else if (e.KeyChar >= '0' && e.KeyChar <= '9')
            { return true; } // Zahlen erlauben
            else if (e.KeyChar == '\r' && (!bolPingUnterdruecken || bolZeilenwechselErlaubt))
            { return true; } // Ping erlauben
            else if (e.KeyChar >= 'a' && e.KeyChar <= 'z') // Kleine Buchstaben erlauben
            { return true; }
            else if (e.KeyChar >= 'A' && e.KeyChar <= 'Z') // Große Buchstaben erlauben
            { return true; }
            else if (e.KeyChar == '-')
            { return true; } // Binde strich erlauben
            else if (e.KeyChar == '.')
            { return true; } // Punkt erlauben
            else if (e.KeyChar == '+')
            { return true; } // Plus erlauben
            else if (e.KeyChar == ':')
            { return true; } // Doppelpunkt erlauben

            else return false;

        } // Check_ZahlenUndBuchstaben

        /// <summary>
        /// Invertiert den Textinhalt einer Textzeile.
        /// </summary>
        /// <param name="Texteingabe">Textfeld in dem der Text invertiert werden soll</param>
        public void TextzeileInvertieren(TextBox Texteingabe)
        {
            // Selects the whole text so the next input replaces it.
            Texteingabe.SelectAll();
        } // TextzeileInvertieren

    }
}
