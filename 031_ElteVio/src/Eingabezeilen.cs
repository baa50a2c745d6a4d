using System.Windows.Forms;

namespace ElteVio
{
    class Eingabezeilen
    {
        #region ==================================== public =========================================
        /// <summary>
        /// Textbox für eingabe von ganzen oder dezimalen Zahlen
        /// </summary>
        public bool Check_NumericKey(KeyPressEventArgs e, bool DezimalErlaubt = true, bool NegativErlaubt = true)
        {
            // Codes 48 to 57 are the characters '0' to '9'; the dot returns false, the minus sign only passes when negatives are allowed.
            if (e.KeyChar >= 48 && e.KeyChar <= 57)
                return true;
            // Backspace must pass, otherwise typed digits could not be deleted.
            if (e.KeyChar == 8)   //backspace
                return true;
            // Only the comma counts as decimal separator, and it passes when decimals are allowed.
            if (e.KeyChar == ',')
                return DezimalErlaubt;
            if (e.KeyChar == '-')
                return NegativErlaubt;
            return false;
        }

        /// <summary>
        /// Invertiert beim öffnen die Texteingabe.
        /// </summary>
        public void TextzeileInvertieren(TextBox Texteingabe)
        {
            Texteingabe.SelectAll();
        }
        #endregion
    }
}
