/*
 * Treats the SMTP settings as complete only when ServerName, UserName and Password in section SMTP
 * each have at least six characters. The values are read through FunktionenFuerIni with Dateiname
 * passed on as given, and the first shorter value ends the check with false.
 */
namespace WelriVel
{
    public class MehrereWerteAusINI
    {
        public bool SMTPvollstaendigInIni(string Dateiname)
        {
            FunktionenFuerIni IniNeu = new FunktionenFuerIni();
            string MailOutServer = IniNeu.INIStringHolen(Dateiname, "SMTP", "ServerName", "");
            if (MailOutServer.Length < 6) { return false; }
            string SMTP_Login = IniNeu.INIStringHolen(Dateiname, "SMTP", "UserName", "");
            if (SMTP_Login.Length < 6) { return false; }
            string SMTP_Passwort = IniNeu.INIStringHolen(Dateiname, "SMTP", "Password", "");
            if (SMTP_Passwort.Length < 6) { return false; }
            return true;
        }
    }
}
