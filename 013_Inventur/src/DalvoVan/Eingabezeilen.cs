using System;
using System.Windows.Forms;


namespace DalvoVan
{
    //######################################
    class Eingabezeilen
    {
        /// <summary>
        /// Accepts only digits, backspace (8), the comma if DezimalErlaubt and '-' if NegativErlaubt.
        /// </summary>
        public bool Check_NumericKey(KeyPressEventArgs e, bool DezimalErlaubt = true, bool NegativErlaubt = true)
        {

            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            { return true; }

            else if (e.KeyChar==(char)8)
            { return true; }

            else if (DezimalErlaubt && e.KeyChar == ',')
            { return true; }

            else if (NegativErlaubt && e.KeyChar == '-')
            { return true; }

            else { return false; }
        }

        /// <summary>
        /// Backspace is always allowed. A non-blank strErlaubteZeichen works as an exclusive
        /// whitelist, skipping all other rules. Otherwise spaces (if allowed), digits, ASCII
        /// letters, CR (unless bolPingUnterdruecken without bolZeilenwechselErlaubt), '-', '.', '+',
        /// ':' and the comma-separated strZusatzZeichen pass; umlauts are rejected.
        /// </summary>
        public bool Check_ZahlenUndBuchstaben(KeyPressEventArgs e,
            bool bolMitLeerzeichen,
            string strZusatzZeichen = "",
            bool bolPingUnterdruecken = false,
            string strErlaubteZeichen = "",
            bool bolZeilenwechselErlaubt = false)
        {

            if (e.KeyChar == 8) { return true; }


            if (strErlaubteZeichen.Trim() != "")
            {
                // IndexOf on a string is culture-sensitive, so matching can differ from a plain
                // character comparison.
                int Position1 = strErlaubteZeichen.IndexOf(e.KeyChar.ToString());

                if (Position1 > -1)
                { return true; }

                else

                { return false; }
            }


            if (bolMitLeerzeichen)
            {
                if (e.KeyChar == ' ') { return true; }
            }

            if (Array.IndexOf(strZusatzZeichen.Split(','), e.KeyChar.ToString()) > -1) { return true; }

            if (e.KeyChar >= '0' && e.KeyChar <= '9') { return true; }

            if (e.KeyChar == (char)13 && (!bolPingUnterdruecken || bolZeilenwechselErlaubt)) { return true; } //Carriage return


            if (e.KeyChar >= 'a' && e.KeyChar <= 'z') { return true; }
            if (e.KeyChar >= 'A' && e.KeyChar <= 'Z') { return true; }

            if (e.KeyChar == '-') { return true; }

            if (e.KeyChar == '.') { return true; }
            if (e.KeyChar == '+') { return true; }
            if (e.KeyChar == ':') { return true; }


            return false;
        }

        public void TextzeileInvertieren(System.Windows.Forms.TextBox Texteingabe)
        {
            Texteingabe.SelectAll();
            return;
        }
    }
}
