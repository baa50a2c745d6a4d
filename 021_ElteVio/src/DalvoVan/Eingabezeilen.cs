using System;
using System.Windows.Forms;

namespace DalvoVan {
    class Eingabezeilen {
        /// <summary>
        /// Allows the digits 0-9, backspace (char 8), the comma if DezimalErlaubt and the minus sign
        /// if NegativErlaubt; every other key returns false.
        /// </summary>
        public bool Check_NumericKey(KeyPressEventArgs e, bool DezimalErlaubt = true, bool NegativErlaubt = true) {

            // 0 bis 9 sind erlaubt
            if (e.KeyChar >= '0' && e.KeyChar <= '9') {

                return true;
            }

            // Rückschritt-Taste ist erlaubt (Backspace)
            else if (e.KeyChar.ToString() == "" + (char)8) {

                return true;
            }

            // Komma ist erlaubt (Zentnerpreis 12,50 muss eingegeben werden)
            else if (DezimalErlaubt && e.KeyChar.ToString() == ",") {

                return true;
            }

            else if (NegativErlaubt && e.KeyChar.ToString() == "-") {

                return true;
            }

            // alle anderen Zeichen sind nicht erlaubt
            else
                return false;
        }
        /// <summary>
        /// Returns true when the key may go into the box. If strErlaubteZeichen holds anything
        /// besides whitespace, only backspace and those characters are allowed and every other rule
        /// is skipped.
        /// </summary>
        public bool Check_ZahlenUndBuchstaben(KeyPressEventArgs e, bool bolMitLeerzeichen, string strZusatzZeichen = "", bool bolPingUnterdruecken = false, string strErlaubteZeichen = "", bool bolZeilenwechselErlaubt = false) {

            // Rückschritt-Taste ist erlaubt (Backspace)
            if (e.KeyChar.ToString() == "" + (char)8) {

                return true;
            }
            // Because of the Trim, a list made only of spaces counts as empty, and the built-in
            // rules below apply instead.
            if (strErlaubteZeichen.Trim() != "") {

                int intStelle = strErlaubteZeichen.IndexOf(e.KeyChar.ToString());
                if (intStelle > -1) {

                    return true;
                }
                else {

                    return false;
                }
            }
            // Leerzeichen ist erlaubt, wenns erlaubt sein soll
            else if (bolMitLeerzeichen && e.KeyChar.ToString() == " ") {

                return true;
            }
            else if (Array.IndexOf(strZusatzZeichen.Split(','), e.KeyChar.ToString()) > -1) {

                return true;
            }
            // 0 bis 9 sind erlaubt
            else if (e.KeyChar >= '0' && e.KeyChar <= '9') {

                return true;
            }
            // Zeilenvorschub ist erlaubt
            else if (e.KeyChar.ToString() == "\r" && (!bolPingUnterdruecken || bolZeilenwechselErlaubt)) {

                return true;
            }
            // Kleinbuchstaben sind erlaubt
            else if (e.KeyChar >= 'a' && e.KeyChar <= 'z') {

                return true;
            }
            // Großbuchstaben sind erlaubt
            else if (e.KeyChar >= 'A' && e.KeyChar <= 'Z') {

                return true;
            }
                // Bindestrich ist erlaubt
                else if (e.KeyChar.ToString() == "-") {

                return true;
            }
            else if (e.KeyChar.ToString() == ".") {

                return true;
            }
            else if (e.KeyChar.ToString() == "+") {

                return true;
            }
            else if (e.KeyChar.ToString() == ":") {

                return true;
            }

            // alle anderen Zeichen sind nicht erlaubt
            else {

                return false;
            }

        }
        /// <summary>
        /// Selects the whole text, so the next key press replaces it.
        /// </summary>
        public void TextzeileInvertieren(TextBox Texteingabe) {

            Texteingabe.SelectAll();
        }
    }
}
