/*
 * Judges an e-mail address only by its shape: more than eight characters, an '@' with at least two
 * characters before it, and a '.' with at least one character between it and the '@'.
 */
using System;
using System.Net.NetworkInformation;

namespace BradaVan
{
    class AdressenInternet
    {
        public bool MailAdresseOK(string EMailAdresse)
        {
            if (EMailAdresse == null) { return false; }
            if ((EMailAdresse.Length <= 8)) { return false; }

            int intAtPos;
            int intPunktPos;
            intAtPos = EMailAdresse.IndexOf("@", 1) + 1;
            if (intAtPos < 3) { return false; }

            if (EMailAdresse.Length > intAtPos)
            {
                intPunktPos = EMailAdresse.IndexOf(".", intAtPos + 1);
                if (intPunktPos < intAtPos) { return false; }
            }
            else
            {
                return false;
            }

            return true;
        }
    }
}
