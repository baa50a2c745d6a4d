/*
 * Pulls the content of simple XML-like tags out of text by plain string searching, without an XML
 * parser, and builds an XML declaration line. TagInhaltIrgendwoHolen only reads the first tag's
 * content. TagInhaltAusschneiden also returns the text with that tag block removed, packed into a
 * TagInhaltAusschneidenTyp. Opening tags are found only in the exact form <name>, so an opening
 * tag that carries attributes is not matched.
 */
using System;

namespace AldeMex
{
    class XMLRoutinen
    {
        public string XMLKopfzeile(string Code = "iso-8859-15")
        {
            //Kopfzeile setzen - wichtig - um Umlaute abzubilden
            string strKopfzeile = "<?xml version=\"1.0\" encoding=\"" + Code + "\"?>";

            return strKopfzeile;
        }

        /// <summary>
        /// Returns the text between the first &lt;strTagName&gt; and the closing tag after it, or
        /// an empty string if the text is empty or either tag is missing. bolGrossKleinIgnorieren
        /// lowercases the whole text first, so the returned content also comes back in lowercase.
        /// </summary>
        public string TagInhaltIrgendwoHolen(string strGanzerText, string strTagName, bool bolOhneAbschlussKlammer = false, bool bolGrossKleinIgnorieren = false)
        {
            //string strGanzerText - Das ganze Textfile, aus dem was herausgeholt werden soll
            //string strTagName - Name des Tags, dessen Inhalt geholt werden soll

            string strErg = "";
            string strpTagName = "";

            int intEnde;
            int intPosStartAnfang;
            int intPosEndeAnfang;
            int intLaenge = strGanzerText.Length;

            if (intLaenge == 0)
            {
                return strErg;
            }

            if (bolGrossKleinIgnorieren)
            {
                strGanzerText = strGanzerText.ToLower();
                strTagName = strTagName.ToLower();
            }



            //Startposition Beginn-Tag ermitteln
            intPosStartAnfang = strGanzerText.IndexOf("<" + strTagName + ">", 0);

            if (intPosStartAnfang == -1)
            {
                return "";
            }

            // The search for the name plus '>' starts one character past the end of the opening
            // tag, which is where a closing tag would match.
            intPosEndeAnfang = strGanzerText.IndexOf(strTagName + ">", intPosStartAnfang + strTagName.Length + 3);

            if (intPosEndeAnfang != -1)
            {
                string strX = strGanzerText.Substring(intPosStartAnfang, (intPosEndeAnfang - intPosStartAnfang) - 1);

                if (bolOhneAbschlussKlammer)
                {
                    intEnde = strGanzerText.IndexOf("</" + strTagName, intPosStartAnfang + 1);
                }
                else
                {
                    intEnde = strGanzerText.IndexOf("</" + strTagName + ">", intPosStartAnfang + 1);
                }

                if (intEnde != -1)
                {
                    // strpTagName is empty, so the substring stops just before '</'. Example: in
                    // "<a><b>x</b></a>" with tag "b", the start is 3 and intEnde is 7, which gives
                    // "<b>x", and only "x" remains after the next step.
                    strErg = strGanzerText.Substring(intPosStartAnfang, (intEnde + strpTagName.Length - intPosStartAnfang));
                    // Replace removes every occurrence, so a nested tag of the same name inside
                    // the content disappears too.
                    strErg = strErg.Replace("<" + strTagName + ">", "");

                    if (bolOhneAbschlussKlammer)
                    {
                        strErg = strErg.Replace("</" + strTagName, "");
                    }
                    else
                    {
                        strErg = strErg.Replace("</" + strTagName + ">", "");
                    }
                }
            }

            return strErg;

        }


        /// <summary>
        /// Cuts the first &lt;tag&gt;...&lt;/tag&gt; block out of strGanzeDatei. Tag gets the
        /// block's content, or the whole block when bolMitEingrenzungZurueck is true, and Rest gets
        /// the remaining text. Blank input or a missing tag leaves Rest unchanged and Tag empty.
        /// </summary>
        public TagInhaltAusschneidenTyp TagInhaltAusschneiden(string strGanzeDatei, string strTagName, bool bolMitEingrenzungZurueck = false)
        {
            TagInhaltAusschneidenTyp TagInhaltAusgeschnitten = new TagInhaltAusschneidenTyp();

            int posAnfang = 0;
            int posEnde = 0;
            string strHierHabenWirEs = "";

            //leer-Check - ...
            if (strGanzeDatei.Trim().Length == 0)
            {
                TagInhaltAusgeschnitten.Rest = strGanzeDatei;
                TagInhaltAusgeschnitten.Tag = "";
                return TagInhaltAusgeschnitten;
            }

            //Startposition: <teststring>
            string strStartPosition = "<" + strTagName + ">";
            int intStartPosition = strGanzeDatei.IndexOf(strStartPosition);

            if (intStartPosition == -1)
            {
                TagInhaltAusgeschnitten.Rest = strGanzeDatei;
                TagInhaltAusgeschnitten.Tag = "";
                return TagInhaltAusgeschnitten;
            }

            //Endposition:</teststring>
            string strEndPosition = "</" + strTagName + ">";
            int intEndPosition = strGanzeDatei.IndexOf(strEndPosition, intStartPosition);

            if (intEndPosition == -1)
            {
                TagInhaltAusgeschnitten.Rest = strGanzeDatei;
                TagInhaltAusgeschnitten.Tag = "";
                return TagInhaltAusgeschnitten;
            }

            string strHierHabenWirDieDaten = strGanzeDatei.Substring(intStartPosition, intEndPosition - intStartPosition + strEndPosition.Length);

            // Replace removes every identical copy of the block, not only the first one. Example:
            // "<x>1</x>ab" with tag x gives Rest "ab" and Tag "1".
            string strGanzeDateineugenommen = strGanzeDatei.Replace(strHierHabenWirDieDaten, "");

            string strNurInhalt = strHierHabenWirDieDaten.Replace(strStartPosition, "");
            strNurInhalt = strNurInhalt.Replace(strEndPosition, "");

            if (bolMitEingrenzungZurueck)
            {
                TagInhaltAusgeschnitten.Tag = strHierHabenWirDieDaten;
            }
            else
            {
                TagInhaltAusgeschnitten.Tag = strNurInhalt;
            }

            TagInhaltAusgeschnitten.Rest = strGanzeDateineugenommen;

            return TagInhaltAusgeschnitten;

        }

        public KundeInBehandlungTyp KundeInBehandlung(string BehandlungXMl)
        {
            KundeInBehandlungTyp KundeInBehandlung = new KundeInBehandlungTyp();

            return KundeInBehandlung;

        }


    }

    public class TagInhaltAusschneidenTyp
    {
        public string Tag;
        public string Rest;
    }


    public class KundeInBehandlungTyp
    {
        public int PersonenID;
        public string PersonenName;
        public string PersonenAdresse;
        public string PersonenEMail;
    }


}
