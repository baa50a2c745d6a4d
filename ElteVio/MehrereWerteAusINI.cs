/*
 * Reports whether the SMTP section holds ServerName, UserName and Password values of at least six
 * characters each, read with "" as default. The first shorter value ends the check with false, so
 * a five-character entry counts as absent.
 */
using AldaDor;
using ElteVio;

namespace ElteVio
{
    public class MehrereWerteAusINI
    {

        public bool SMTPvollstaendigInIni(string Dateiname)

            // prüft, ob SMTP-Server vollständig in INI-Datei eingetragen wurde
        {
               

            FunktionenFuerIni ini = new FunktionenFuerIni();

            string strs = ini.INIStringHolen(Dateiname, "SMTP", "ServerName", "");
            if (strs.Length < 6)
            {
                return false;
            }
            string strun = ini.INIStringHolen(Dateiname, "SMTP", "UserName", "");
            if (strun.Length < 6)
            {
                return false;
            }
            string strpw = ini.INIStringHolen(Dateiname, "SMTP", "Password", "");
            if (strpw.Length < 6)
            {
                return false;
            }

            return true;
        }

    }
}
