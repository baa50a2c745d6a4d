using System;
using System.IO;
using AldaDor;
using System.Windows.Forms;
using DokFuerKunden.Properties;


using AldeMex;
using ElteVio;

namespace MeldaVo
{
    class EMailsVersenden
    {

        //Diese Funktion bereitet die Daten für TelvoLor vor.
        //Dieses Mail-Versenden Programm darf auf den Server nicht zugreifen oder in die Freigabe. 
        //Darum muss die Übergabe auf das lokale Verzeichnis erfolgen. 
        //Achtung: Der Aufruf muss aus dem lokalen Verzeichnis erfogen.
        public Boolean AnValroroMailUebergeben
            (
            string[] strAdressen, //Kann auch nur eine Adresse enthalten
            int intAdressen,
            string[] strAnhaenge, //Kann auch auf null gesetzt werden
            int intAnhaenge, //Auf null setzen, wenn keine Anhänge sind
            string strBetreff, //Muss immer angegeben werden
            string strNachricht, //Muss immer angegeben werden
            Boolean bolImmerImVordergrund, //Immer noetig einzugeben, auch als false
            Boolean bolAntwortGeben, //Immer noetig einzugeben, auch als false
            Boolean bolNichtSchliessen, //Immer noetig einzugeben, auch als false
            Boolean bolNichtSofortSenden //Wenn false, wird sofort gesendet. Wenn true, wird erst der Button klick abgewartet und dann das Mail gesendet. 
            )
        {

            //Diese Funktion legt die Daten im lokalen Arbeitsverzeichnis für das Mailprogramm ab.
            //Wenn danach noch das Programm TelvoLor.exe aufgerufen wird,
            //wird diese Arbeit erledigt und dann danach wieder geschlossen. 

            AldaDor.Dateien Check = new AldaDor.Dateien();
            AldaDor.Dateien Loeschen = new AldaDor.Dateien();
            AldaDor.Dateien Erzeugen = new AldaDor.Dateien();

            //Boolean zu String übertragen für den XML-Code
            string strAntwortGeben = "";
            string strimmerImVordergrund = "";
            string strNichtSofortSenden = "";
            string strNichtSchliessen = "";


            if (bolAntwortGeben)
            {
                strAntwortGeben = "ja";
            }
            else
            {
                strAntwortGeben = "nein";
            }


            if (bolImmerImVordergrund)
            {
                strimmerImVordergrund = "ja";
            }
            else
            {
                strimmerImVordergrund = "nein";
            }


            if (bolNichtSofortSenden)
            {
                strNichtSofortSenden = "ja";
            }
            else
            {
                strNichtSofortSenden = "nein";
            }



            if (bolNichtSchliessen)
            {
                strNichtSchliessen = "ja";
            }
            else
            {
                strNichtSchliessen = "nein";
            }



            // Both file names are relative, so they resolve against the current working directory.
            // That is why the call must come from the local program directory.
            string strFileNameNachricht = "MailNachricht.txt";
            string strFileNameXml = "MailDat.xml";

            Boolean StatDaDa;
            StatDaDa = File.Exists(strFileNameXml);

            DateTime LetzAccess = new DateTime(1962, 11, 15);
            DateTime LetzMod = new DateTime(1962, 11, 15);
            DateTime Erzeug = new DateTime(1962, 11, 15);

            // An existing MailDat.xml means an earlier job may still be pending. It is deleted
            // only if older than six hours, otherwise this mail is refused.
            if (StatDaDa)
            {
                //File uebergeben, ist schon vorhanden
                //File deswegen nicht weg loeschen, da auch ein 3. oder weitere Mails in einem Aufruf kommen koennen
                //und das 1. Mail schon das Programm TelvoLor.exe aufruft

                //Erst einmal die Datei, DateTime lesen
                Boolean recc = Check.ReadFileTime(strFileNameXml, ref LetzAccess, ref LetzMod, ref Erzeug);
                if (recc == false)
                {
                    return false;
                }

                //Vergleichen, wann die Datei erzeugt worden ist

                DateTime Jetzt = DateTime.Now;
                // Six hours back from now is the cutoff. A file created before it counts as
                // abandoned.
                Jetzt = Jetzt.AddHours(-6);

                if (Erzeug < Jetzt)
                {
                    //Datei ist aelter als 6 Stunden, also wieder weggeloescht
                    //Kann geschehen, da datei ausgefallen ist, Datei soll immer nur einige Zehntelsekunden existieren
                    Boolean retc = Loeschen.DateiLoeschen(strFileNameXml);
                    if (retc == false)
                    {
                        return false;
                    }


                }
                else
                {
                    //Datei ist jünger als 6 Stunden, also das Programm weiterrechnen lassen
                    //Also nichts weiter machen, nur eine Nachricht ausgeben

                    string msg1 = "Es existiert noch ein Auftrag für das E-Mail-Programm, der jünger als 6 Stunden ist. " +
                                  "Die Funktion wird abgebrochen, dieses E-Mail nicht versendet!";

                    // The user is told and nothing is written, so the pending job is never
                    // overwritten.
                    DialogResult answer1 = MessageBox.Show(msg1);

                    return false;
                }



            }


            //Gesammte Parameterübergabe aufbauen
            AldeMex.XMLRoutinen ValroroExport = new AldeMex.XMLRoutinen();


            //Auf dem Computer prüfen, ob der Computer für die Programmierung ausgelegt ist
            //Wird an der C:\vs\ kerkannt
            Umgebung RechnerIDE = new Umgebung();
            Boolean ProgIDE;
            ProgIDE = RechnerIDE.ProgrammierOberflaeche();


            //XML aufbauen für TelvoLor
            string strXml = ValroroExport.XMLKopfzeile("utf-8") + Environment.NewLine +
            "<Document>" + Environment.NewLine +
            "    <AlleEmpfaenger>" + Environment.NewLine;

            // intAdressen controls the loop, not the array length, so it must not exceed
            // strAdressen.Length.
            for (int i2 = 0; i2 <= intAdressen - 1; i2++)
            {

                // On a development machine every recipient is replaced by the fixed test address,
                // so no real customer gets a mail from there.
                if (ProgIDE)
                {
                    strXml = strXml +
                    "        <Empfaenger EMailAdresse=" + Convert.ToChar(34) + "test@entwicklung.example" + Convert.ToChar(34) + "/>" + Environment.NewLine;
                }
                else
                {
                    strXml = strXml +
                    "        <Empfaenger EMailAdresse=" + Convert.ToChar(34) + System.Security.SecurityElement.Escape(strAdressen[i2]) + Convert.ToChar(34) + "/>" + Environment.NewLine;
                }
            }

            // The Nachricht attribute carries the file name of the message text, not the text
            // itself.
            strXml = strXml +
            "    </AlleEmpfaenger>" + Environment.NewLine +


            //Weitere Informationen darstellen und mitgeben an TelvoLor
            "    <WeitereInformationen Betreff=" + Convert.ToChar(34) + System.Security.SecurityElement.Escape(strBetreff) + Convert.ToChar(34) +
            " Nachricht=" + Convert.ToChar(34) + strFileNameNachricht + Convert.ToChar(34) +
            " ImmerImVordergrund=" + Convert.ToChar(34) + strimmerImVordergrund + Convert.ToChar(34) +
            " AntwortGeben=" + Convert.ToChar(34) + strAntwortGeben + Convert.ToChar(34) +
            " NichtSchliessen=" + Convert.ToChar(34) + strNichtSchliessen + Convert.ToChar(34) +
            " NichtSofortSenden=" + Convert.ToChar(34) + strNichtSofortSenden + Convert.ToChar(34) + "/>" + Environment.NewLine;

            //Die Anhänge mitgeben
            if (intAnhaenge > 0)
            {
                // Attachments are read only when intAnhaenge is above 0, so strAnhaenge may be
                // null only in that case.
                strXml = strXml +
                "    <AlleAnhaenge>" + Environment.NewLine;

                for (int i3 = 0; i3 <= intAnhaenge - 1; i3++)
                {
                    // Subject, addresses and file names are XML-escaped, so quotes or an
                    // ampersand reach the mail program as they are.
                    strXml = strXml +
                    "        <Datei Dateiname=" + Convert.ToChar(34) + System.Security.SecurityElement.Escape(strAnhaenge[i3]) + Convert.ToChar(34) + "/>" + Environment.NewLine;

                }

                strXml = strXml +
                "    </AlleAnhaenge>" + Environment.NewLine;
            }



            strXml = strXml +
            "</Document>" + Environment.NewLine;


            Boolean ret;
            // The XML is written before the message file and both exist before the mail program
            // starts, since it reads both on launch.
            ret = Erzeugen.TextDateiSchreiben(strFileNameXml, strXml);
            if (ret == false)
            {
                return false;
            }


            //Mailnachricht schreiben
            Boolean StatusDa;
            StatusDa = File.Exists(strFileNameNachricht);
            // An old message file is removed first, so the new text never gets appended to an
            // earlier one.
            if (StatusDa)
            {
                Boolean retc = Loeschen.DateiLoeschen(strFileNameNachricht);
                if (retc == false)
                {
                    return false;
                }
            }


            Boolean reta;
            reta = Erzeugen.TextDateiSchreiben(strFileNameNachricht, strNachricht);
            if (reta == false)
            {
                return false;
            }


            //Mailnachricht zusätzlich als Speicher schreiben
            if (ProgIDE)
            {
                string strFileNameSpeicher = strFileNameNachricht.Substring(0, strFileNameNachricht.Length - 4);
                // Example name: MailNachricht_yyMMdd_hhmmss.txt. The hh hour runs 1 to 12, so
                // morning and afternoon copies can share a name.
                strFileNameSpeicher = strFileNameSpeicher + "_" + DateTime.Now.ToString("yyMMdd") + "_" + DateTime.Now.ToString("hhmmss") + ".txt";
                Boolean rete;
                rete = Erzeugen.TextDateiSchreiben(strFileNameSpeicher, strNachricht);

                MessageBox.Show("Dateien für Mailprogramm sind vorbereitet.", "Programmieroberfläche");
            }

            //Das Programm"TelvoLor" aufrufen. 
            //Das Programm liegt im gleichen Verzeichniss wie das vorliegende Programm.
            Dateien Aufrufen = new Dateien();

            Boolean retd;
            // Started by relative name, so the mail program must lie in the working directory.
            retd = Aufrufen.DateiAusfuehren("TelvoLor.exe");

            if (retd == false)
            {
                return false;
            }

            return true;


        }

    }
}
