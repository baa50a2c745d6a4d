using System.Net.Mail;

using System.Xml.XPath;


namespace ElteVio
{
    public class MehrereWerteAusINI
    {

        //________________  SMTP  ______________________________

        public bool SMTPvollstaendigInIni(string Dateiname)
        {
            //Rückgabe als Boolsch, ob ServerName UND UserName UND Password vorhanden sind.
            //Geprüft wird jeweils nur auf eine Mindestlänge von 6 Zeichen

            FunktionenFuerIni Ini = new FunktionenFuerIni();

            string Server = Ini.INIStringHolen(Dateiname, "SMTP", "ServerName", "");

            if (Server.Length < 6)
            {
                return false;
            }

            string aUser = Ini.INIStringHolen(Dateiname, "SMTP", "UserName", "");

            if (aUser.Length < 6)
            {
                return false;
            }

            string Password = Ini.INIStringHolen(Dateiname, "SMTP", "Password", "");

            if (Password.Length < 6)
            {
                return false;
            }

            return true;
        }


    }
}
