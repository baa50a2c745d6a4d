using System;
using System.Windows.Forms;

namespace AldeMex
{
    class XMLRoutinen
    {

        //Holt den Tag, der der Position forlaufend zugeordnet wird
        public string GanzenUmgebendenTagHolen(string strGanzerText, string strGesuchterTag, int lngStartPosition)
        {
            //Wenn die Startposition in einem Tag ist, bekommt man diesen. Z.B. <ANstn>8042</ANstn> - wenn man im Bereich von 80, 4, 2 ist, bekommt man
            //den gesamten Tag natürlich mit Anfang und Ende.
            //eckige Klammern bleiben drin!!!!!
            //Laut gelsehen, am 04.01.2016


            string strTagErgebnis = "";
            // Both corrections are zero, so the result starts exactly at '<' and ends right after
            // the closing '>'.
            int intTagAnfangsKorrektur = 0;
            int intTagEndeKorrektur = 0;

            // Returns an empty string when the start position lies further than tag length plus
            // the two brackets past the end of the trimmed text.
            if (strGanzerText.Trim().Length < lngStartPosition - strGesuchterTag.Length - 2) { return strTagErgebnis; };

            int I;
            // Walks backwards from the start position to the nearest opening tag, so the innermost
            // preceding "<Tag>" wins.
            for (I = lngStartPosition; I >= 0; I += -1)
            {
                //Wenn der Anfang gefunden wird, und der Text länger ist als der Suchstring
                if (I + strGesuchterTag.Length + 2 <= strGanzerText.Length && (strGanzerText.Substring(I, strGesuchterTag.Length + 2) == "<" + strGesuchterTag + ">"))
                {
                    int intEndeGefunden = strGanzerText.IndexOf("</" + strGesuchterTag + ">", I);
                    if (intEndeGefunden == -1) { return strTagErgebnis; }
                    // Example: text "x<A>8</A>", tag "A", I = 1, end found at 5; length 5 - 1 + 1
                    // + 3 = 8 gives "<A>8</A>".
                    strTagErgebnis = strGanzerText.Substring(I - intTagAnfangsKorrektur, intEndeGefunden - I + strGesuchterTag.Length + 3 + intTagEndeKorrektur);
                    //wenn eins gefunden wird, ist die Schleife vorbei
                    break;
                }
            }
            return strTagErgebnis;

        }




        /// <summary>
        /// Hier bekommt man nur die XML Kopfzeile 
        /// </summary>
        /// <param name="Code"></param>
        /// <returns></returns>
        public string XMLKopfzeile(string Code = "iso-8859-15")
        {
            string XMLKopfzeileErgebnis;

            // With the default this yields <?xml version="1.0" encoding="iso-8859-15"?>.
            XMLKopfzeileErgebnis = "<?xml version=" + '"' + "1.0" + '"' + " encoding=" + '"' + Code + '"' + "?>";

            return XMLKopfzeileErgebnis;
        }





        #region TagInhaltIrgendwoHolen

        //Holt den Inhalt des Tag irgendwo in einem ganzen String
        public string TagInhaltIrgendwoHolen(string strGanzerText, string strTagName, bool bolOhneAbschlussKlammer = false, bool bolGrossKleinIgnorieren = false, bool OeffnenTagOhneAbschlussKlammer = false)
        {

            string strTagErgebnis = "";
            string strName = "";
            int intPosOffenerTag;
            int intPosSchliesserTag;

            int intGanzerTextLaenge = strGanzerText.Length;

            if (intGanzerTextLaenge == 0) { return strTagErgebnis; } // bei keinem Text gleich aussteigen

            //Wenn Groß / Klein ignoriert werden soll, gesamten Text Kleinschreiben
            if (bolGrossKleinIgnorieren)
            {
                // The returned content is then lowercased as well, not only the search.
                strGanzerText = strGanzerText.ToLower();
                strTagName = strTagName.ToLower();
            }

            //Die Position des öffnenden Tagname " <ANstn>" Holen
            if (OeffnenTagOhneAbschlussKlammer)
            {
                // Without the closing bracket, tags with attributes match too, and so does any tag
                // whose name merely starts with strTagName.
                intPosOffenerTag = strGanzerText.IndexOf("<" + strTagName, 0);
            }
            else
            {
                intPosOffenerTag = strGanzerText.IndexOf("<" + strTagName + ">", 0);
            }


            //Wenn der öffnende Tag nicht gefunden wird, Raus
            if (intPosOffenerTag == -1) { return ""; }



            //Die Position der eckigen Klammer des öffnenden Tagnames finden ", das " ">" nach <ANstn>"
            intPosSchliesserTag = strGanzerText.IndexOf(bolOhneAbschlussKlammer ? strTagName : strTagName + ">", intPosOffenerTag + strTagName.Length + 3);

            //Gefunden?
            if (intPosSchliesserTag == -1) { return ""; }

            //Den Inhalt des offenen Tag finden, " <ANstn>", das " ">" mit enthalten
            string strTag1 = strGanzerText.Substring(intPosOffenerTag, intPosSchliesserTag - intPosOffenerTag - 1);


            //Wenn es einen öffenden Tag ohne Schluss gibt, Schlussklammer Streichen
            if (bolOhneAbschlussKlammer)
            {
                //Die Position des schließenden Tagname " </ANstn>" Holen
                intPosSchliesserTag = strGanzerText.IndexOf("</" + strTagName, intPosOffenerTag + 1);
            }
            else
            {
                // The closing tag is searched from just after the opening tag, so the first
                // closing tag of that name ends the content, even when tags of that name are
                // nested.
                intPosSchliesserTag = strGanzerText.IndexOf("</" + strTagName + ">", intPosOffenerTag + 1);
            }




            //wenn die Klammer des schliessenden Tag's nicht gefunden wurde, Raus
            if (intPosSchliesserTag == -1) { return ""; }

            //Den ganzen Text bekommen:
            strTagErgebnis = strGanzerText.Substring(intPosOffenerTag, intPosSchliesserTag + strName.Length - intPosOffenerTag);

            if (OeffnenTagOhneAbschlussKlammer)
            {
                int intPosKlammer = strTagErgebnis.IndexOf('>');
                if (intPosKlammer != -1) { strTagErgebnis = strTagErgebnis.Substring(intPosKlammer + 1); }
            }

            // Removes every copy of the opening tag inside the cut text, not only the leading one.
            strTagErgebnis = strTagErgebnis.Replace("<" + strTagName + ">", "");

            if (bolOhneAbschlussKlammer)
            {
                strTagErgebnis = strTagErgebnis.Replace("</" + strTagName, "");
            }
            else
            {
                strTagErgebnis = strTagErgebnis.Replace("</" + strTagName + ">", "");
            }

            return strTagErgebnis;

        }

        #endregion


        #region TagInhaltAusschneiden

        /// <summary>
        /// Cuts the first complete "&lt;Tag&gt;...&lt;/Tag&gt;" block. Tag holds the inner text, or
        /// the whole block with bolMitEingrenzungZurueck. Rest is the input without that block. On
        /// empty input or a missing tag, Rest is the input unchanged and Gefunden is false.
        /// </summary>
        public TagInhaltAusschneidenTyp TagInhaltAusschneiden(string strGanzeDatei, string strTagName, bool bolMitEingrenzungZurueck = false)
        {

            TagInhaltAusschneidenTyp Ergebnis = new TagInhaltAusschneidenTyp();

            int intStartet;
            int intBeendet;
            string strRest;
            string strMerk2;

            //Abbruch wenn die Datei nichts enthält
            if (strGanzeDatei.Trim().Length == 0)
            {
                Ergebnis.Rest = strGanzeDatei;
                Ergebnis.Tag = "";
                Ergebnis.Gefunden = false;
                return Ergebnis;
            }


            string strStartTag = "<" + strTagName + ">";

            intStartet = strGanzeDatei.IndexOf(strStartTag);
            if (intStartet == -1)
            {
                Ergebnis.Rest = strGanzeDatei;
                Ergebnis.Tag = "";
                Ergebnis.Gefunden = false;
                return Ergebnis;
            }


            string strEndTag = "</" + strTagName + ">";

            // The end tag is searched from the start tag onward, so a closing tag that stands
            // before it is ignored.
            intBeendet = strGanzeDatei.IndexOf(strEndTag, intStartet);
            if (intBeendet == -1)
            {
                Ergebnis.Rest = strGanzeDatei;
                Ergebnis.Tag = "";
                Ergebnis.Gefunden = false;
                return Ergebnis;
            }


            string strIrgendeinText = strGanzeDatei.Substring(intStartet, intBeendet - intStartet + strEndTag.Length);

            // Only this first block is removed from the text; identical later copies stay.
            strRest = strGanzeDatei.Remove(intStartet, strIrgendeinText.Length);

            strMerk2 = strIrgendeinText.Replace(strStartTag, "");
            strMerk2 = strMerk2.Replace(strEndTag, "");

            if (bolMitEingrenzungZurueck)
            {
                Ergebnis.Tag = strIrgendeinText;
            }
            else
            {
                Ergebnis.Tag = strMerk2;
            }

            Ergebnis.Gefunden = true;
            Ergebnis.Rest = strRest;
            return Ergebnis;
        }

        #endregion


        /// <summary>
        /// Returns an object whose fields all keep their default values; the argument is not read.
        /// </summary>
        public KundeInBehandlungTyp KundeInBehandlung(string BehandlungXMl)
        {
            KundeInBehandlungTyp Ergebnis = new KundeInBehandlungTyp();
            return Ergebnis;
        }

    } //Public Class XMLRoutinen

    public class TagInhaltAusschneidenTyp
    {
        public string Tag;
        public string Rest;
        public bool Gefunden;
    }


    public class KundeInBehandlungTyp
    {
        public int PersonenID;
        public string PersonenName;
        public string PersonenAdresse;
        public string PersonenEMail;




    }

}//end of root namespace definition
