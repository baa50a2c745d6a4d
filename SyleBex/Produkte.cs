/*
 * Looks up and stores product data. RichterProduktAusschneiden and RichterPreislisteWertHolen pull
 * an article block and single values out of the text of RichterErweitert.txt by string search.
 * AlleMediDatenZusammensuchen uses them to fill in a missing PZN, article number and approval
 * number, writing each into the Produkte table of the named database at once, and then scans the
 * fixed-width warengda.txt for a JacobyNummer. NeueMediDatenZusammensuchen reads the same
 * fixed-width file by JacobyNummer. LeistungAnlegen, ProduktHolen and SpezialLeistungHolen work on
 * an open OleDbConnection to create or read service rows with ProduktTyp 1. Both text files are
 * opened by relative name, so they resolve against the current working directory.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using TorreMex;
using System.Data.OleDb;
using ElteVio;
using AldaDor;


namespace SyleBex
{
    class Produkte
    {
        /// <summary>
        /// Several instances of the same helper classes, each named after the single call it is
        /// used for.
        /// </summary>
        Dateien DieDateiExistiert = new Dateien();
        Dateien LeseTextDatei = new Dateien();
        Datenbanken SpeichereLong = new Datenbanken();
        Datenbanken SpeichereString = new Datenbanken();
        ZahlenUmwandeln WandleTextInDecimal = new ZahlenUmwandeln();
        ZahlenUmwandeln WandleTextInGanzeZahl = new ZahlenUmwandeln();


        /// <summary>
        /// Wert aus Richter-Datensatz heraussuchen
        /// </summary>
        /// <param name="strArtikel"></param>
        /// <param name="strWert"></param>
        /// <returns></returns>
        private string RichterPreislisteWertHolen(string strArtikel, string strWert)
        {
            string strErgebnis = "";

            // The key is quote, '$', name, quote, colon. For "zulassung" the closing quote
            // prevents a match on "zulassungages"; only the first occurrence counts.
            int lngStart = strArtikel.IndexOf("\"$" + strWert+"\":");
            if(lngStart==-1) { return strErgebnis; }

            // Moves onto the colon after the key, which is stripped below. In
            // {"$pzn":"1234567",...} the opening quote is at 1 and 1+3+3 = 7 is the colon.
            lngStart = lngStart + strWert.Length + 3;
            // The value ends at the next comma, or at '}' when no comma follows. A value that
            // contains a comma is therefore cut at that comma.
            int lngKommaSpaeter = strArtikel.IndexOf(",",lngStart);
            if(lngKommaSpaeter==-1) { lngKommaSpaeter = strArtikel.IndexOf("}",lngStart); }
            if(lngKommaSpaeter==-1) { return strErgebnis; }

            // Colons, backslashes and quotes are removed, so :"1234567" becomes 1234567.
            strErgebnis = strArtikel.Substring(lngStart,lngKommaSpaeter-lngStart);
            strErgebnis = strErgebnis.Replace(":","");
            strErgebnis = strErgebnis.Replace("\\","");
            strErgebnis = strErgebnis.Replace("\"","");
            return strErgebnis;
        }


        /// <summary>
        /// Artikel insgesamt aus Richter-Datei ausschneiden
        /// </summary>
        /// <param name="Alles"></param>
        /// <param name="StartPosition"></param>
        private string RichterProduktAusschneiden(string Alles, int StartPosition)
        {
            string strErgebis = "";

            // The block runs from the last '{' at or before StartPosition to the first '}' at or
            // after it, braces included. If no '}' follows, the result is "".
            int lngSchliessklammer = Alles.IndexOf("}",StartPosition);
            int lngOeffnenKlammer = 0;

            if(lngSchliessklammer > StartPosition)
            {
                // Skipped when the '}' sits exactly at StartPosition; the opening index then stays
                // 0 and the block starts at the beginning of the text.
                lngOeffnenKlammer = Alles.LastIndexOf("{",StartPosition);
            }
            
            if(lngOeffnenKlammer < 0 || lngSchliessklammer <0) { return strErgebis; }
            strErgebis = Alles.Substring(lngOeffnenKlammer,lngSchliessklammer-lngOeffnenKlammer+1);

            return strErgebis;
        }



        /// <summary>
        /// Produktdaten zur Jacoby-Nummer aus der Warengruppen-Datei suchen
        /// </summary>
        /// <param name="PZN"></param>
        /// <param name="JacobyNummer"></param>
        /// <returns></returns>
        public ProduktTyp NeueMediDatenZusammensuchen(string PZN, string JacobyNummer)
        {
            ProduktTyp typErgebnis = new ProduktTyp();

            string strJNummerVonZeile = "";
  
 
            // A null number, or one that is not exactly 7 characters, returns an empty result with
            // both flags false.
            if(JacobyNummer==null) { return typErgebnis; }
            if(JacobyNummer.Length!=7) {return typErgebnis; }
            

            //Prüfen, ob die gesuchte Datei überhaupt existiert:
            DateiTyp typDatei = DieDateiExistiert.DateiExistiert("warengda.txt");
            if(typDatei.Existiert==false) { return typErgebnis; }

            // File.ReadLines streams the file line by line as UTF-8 instead of loading it whole.
            foreach (string strZeile in File.ReadLines("warengda.txt", System.Text.Encoding.UTF8))
            {
                 int lngText = strZeile.Length;
                // Shorter lines are skipped because the number field occupies characters 733 to
                // 739. The fields used are PZN at 0-6, pack size at 172-176, unit at 177-178,
                // approval at 423-482 and name at 483-732.
                if(lngText >= 740)
                {
                    strJNummerVonZeile = strZeile.Substring(733, 7);

                    // The comparison is exact and untrimmed.
                    if(strJNummerVonZeile==JacobyNummer)
                    {
                        typErgebnis.JacobyNummer = strJNummerVonZeile;

                        string strZulassungAlt = strZeile.Substring(423, 60).Trim();
                        typErgebnis.Zulassung = strZulassungAlt;

                        //Bezeichnung                        
                        string strBezeichnungAlt = strZeile.Substring(483, 250).Trim();
                        typErgebnis.Bezeichnung = strBezeichnungAlt;


                        //Pharmazentralnummer:
                        string strPZN = strZeile.Substring(0, 7).Trim();
                        typErgebnis.PharmaZentralnummer = WandleTextInGanzeZahl.TextInLong(strPZN);


                        //Packgrösseneinheit
                        string strPackuLaengeinheit = strZeile.Substring(177, 2).Trim();
                        typErgebnis.Einheit = strPackuLaengeinheit;

                        //Packgrösse
                        string strPackgroesse = strZeile.Substring(172, 5).Trim();
                        typErgebnis.Packungsgroesse = WandleTextInDecimal.BetragtextInCurrency(strPackgroesse);


                        // For unit "ST" the text "ST Stk" is removed from the name and the unit
                        // becomes "Stk."; any other unit is kept as read.
                        switch (strPackuLaengeinheit)
                        {
                            case "ST":  //feste Einheit mitabziehen (z.B. Tabletten)
                                
                                typErgebnis.Bezeichnung = typErgebnis.Bezeichnung.Replace(strPackuLaengeinheit+" Stk","").Trim();
                                typErgebnis.Einheit = "Stk.";
                                
                                break;
                        }

                        // Gefunden is not set in this method; a match is signalled only by
                        // NeueWerteGefunden.
                        typErgebnis.NeueWerteGefunden = true;   //Neue Daten wurden hierhin kopiert, sie müssen noch ins Produkt gespeichert werden.

                        // Only the first matching line is used.
                        break;  //fertig
                    }
                    
                }
                
            }

            return typErgebnis;
        }



        /// <summary>
        /// Produktdaten aus RichterErweitert hertauslesen, falls noch nicht vorhanden
        /// </summary>
        /// <param name="strUmsatzDatenbankName"></param>
        /// <param name="PrID"></param>
        /// <param name="PrBezeichnung"></param>
        /// <param name="strPZNbisher"></param>
        /// <param name="strRichterBisher"></param>
        /// <param name="strZulassungBisher"></param>
        /// <param name="EANbisher"></param>
        /// <param name="EAN2bisher"></param>
        /// <param name="EAN3bisher"></param>
        /// <param name="curPreisBisher"></param>
        /// <param name="JacobyNummerBisher"></param>
        /// <returns></returns>
        public ProduktTyp AlleMediDatenZusammensuchen(string strUmsatzDatenbankName, int PrID, string PrBezeichnung,  string strPZNbisher, string strRichterBisher, string strZulassungBisher, string EANbisher, string EAN2bisher, string EAN3bisher, decimal curPreisBisher, string JacobyNummerBisher)
        {
            ProduktTyp typErgebnis = new ProduktTyp();

            bool NachJacobyNummerNoch = false;


            //Die gesuchten Daten aus RichterErweitert.txt heraussuchen:
            //+++++++++++++++++++++++++++++++++++++++++++++++++++++++++
            string strDatenRichter=LeseTextDatei.TextDateiEinlesen("RichterErweitert.txt", true);
            // The search order is the exact name first, then the name ignoring case, then the
            // stored article number. The first hit anywhere in the text decides, even inside
            // another article whose text contains the name.
            int lngStart = strDatenRichter.IndexOf(PrBezeichnung);      
            
            if(lngStart==-1)
            {
                lngStart = strDatenRichter.ToLower().IndexOf(PrBezeichnung.ToLower());
            }
            
            if(lngStart==-1 && strRichterBisher != "")
            {
                // The lowercased key matches the article-number entry, e.g. $artnr":"123" for
                // number 123.
                string Suchkriterium = "$artnr\":\"" + strRichterBisher+"\"";
                lngStart = strDatenRichter.ToLower().IndexOf(Suchkriterium.ToLower());
            }
            
            if(lngStart!=-1)
            {
                //Artikelblock ausschneiden:
                string RichterArtikel = RichterProduktAusschneiden(strDatenRichter, lngStart);
                // A hit position inside the text is widened to its surrounding brace block before
                // values are read.
                if(RichterArtikel.Trim()!="")
                {
                    typErgebnis.Gefunden=true;
        
                    //Pharmazentralnummer
                    if(strPZNbisher=="")
                    {
                        string RichterPZN = RichterPreislisteWertHolen(RichterArtikel, "pzn");
                        if(RichterPZN!="")
                        {
                            int lngPZN = WandleTextInGanzeZahl.TextInLong(RichterPZN);

                            // A missing PZN is written at once into both Pharma-Zentralnummer and
                            // Zentralnummer of the row whose ID equals PrID.
                            bool bolErgebnis = SpeichereLong.FeldInhaltSpeichernLong(strUmsatzDatenbankName, "Produkte", "Pharma-Zentralnummer", PrID, lngPZN,"ID");
                     
                            //auch Zentralnummer ergänzen
                            bolErgebnis = SpeichereLong.FeldInhaltSpeichernLong(strUmsatzDatenbankName, "Produkte", "Zentralnummer", PrID, lngPZN,"ID");

                            typErgebnis.NeueWerteGefunden = true;
                            typErgebnis.PharmaZentralnummer = lngPZN;


                        } 
                    }


                    //Richter-Artikelnummer
                    if(strRichterBisher=="")
                    {
                        string strRichterArtnr = RichterPreislisteWertHolen(RichterArtikel,"artnr");
                        if(strRichterArtnr!="")
                        {    
                            bool bolRichterErgebnis = SpeichereString.FeldInhaltSpeichernString(strUmsatzDatenbankName, "Produkte", "RichterNummerNeu", PrID, strRichterArtnr,"ID");

                            typErgebnis.NeueWerteGefunden = true;
                            typErgebnis.RichterNummerNeu = strRichterArtnr;
                        } 
                    }

                    //Zulassungsnummer:
                    if(strZulassungBisher=="")
                    {
                        string Zulassung = RichterPreislisteWertHolen(RichterArtikel, "zulassung");
                        
                        //Zula AGES angegeben?
                        string ZulassungAgesBisher = RichterPreislisteWertHolen(RichterArtikel,"zulassungages");
                       
                        //AGES-Zulassung bevorzugen
                        if(ZulassungAgesBisher!="")
                        {
                            // The zulassungages value wins whenever it is not empty.
                            Zulassung = ZulassungAgesBisher;
                        }

                        if(Zulassung!="")
                        {
                            typErgebnis.Zulassung = Zulassung;

                            bool bolErgebnis = SpeichereString.FeldInhaltSpeichernString(strUmsatzDatenbankName, "Produkte", "Zulassungsnummer", PrID, Zulassung,"ID");

                            typErgebnis.NeueWerteGefunden = true;
                            typErgebnis.Zulassung =Zulassung;
                        } 
                    }
                    

                    string strEAN0 = EANbisher + ", " + EAN2bisher + ", " + EAN3bisher;

                    //EAN-Code:
                    string strEAN1="";
                    string Ean = RichterPreislisteWertHolen(RichterArtikel,"ean");
                    strEAN1 = Ean;                  
                    
                }   
            } 
            
           
            //Richter abgearbeitet
            //++++++++++++++++++++


            
            //Jacoby Nummer neu:
            //++++++++++++++++++
            if(strPZNbisher!="" && typErgebnis.PharmaZentralnummer==0)
            {
                // When the caller already had a PZN and none came from the file, the caller's text
                // is converted instead.
                typErgebnis.PharmaZentralnummer = WandleTextInGanzeZahl.TextInLong(strPZNbisher);
            } 
            // The warengda.txt scan runs only when a PZN is known. A missing file returns what was
            // collected so far.
            if(typErgebnis.PharmaZentralnummer!=0)
            {

            //Die Warengruppen-Datenbank durchgehen
            //+++++++++++++++++++++++++++++++++++++        
            DateiTyp typDatei = DieDateiExistiert.DateiExistiert("warengda.txt");
            if(typDatei.Existiert==false) { return typErgebnis; }

            foreach (string strZeile in File.ReadLines("warengda.txt", System.Text.Encoding.UTF8))
            {
                // Lines shorter than 740 characters are skipped. A line matches when its first
                // seven characters equal the caller's strPZNbisher exactly, not a PZN found above.
                if(strZeile.Length < 740) { continue; }
                //PZN
                string strNeuePZN = strZeile.Substring(0, 7);

                //stimmen die beiden PZNs überein?
                if(strNeuePZN==strPZNbisher)
                {

                    //Bezeichnung                        
                    string strBezeichnungAlt = strZeile.Substring(483, 250);
                    strBezeichnungAlt = strBezeichnungAlt.Trim();

                    //Jacoby-Nummer
                    string strJacobynummerNeu = strZeile.Substring(733, 7).Trim();

                    //nur wenn bisher noch keine Jacobynummer
                    if(JacobyNummerBisher=="")
                    {
                        //überhaupt eine Jacobynummer vorhanden?
                        if(strJacobynummerNeu.Length==7) 
                            {
                                // A new JacobyNummer is taken only when the caller had none and
                                // the trimmed field has 7 characters.
                                typErgebnis.JacobyNummer = strJacobynummerNeu;
                                typErgebnis.NeueWerteGefunden=true;
                            }
                        
                    }   


                    //Zulassungsnummer?
                    string strZulassungNeu = strZeile.Substring(423, 60).Trim();

                    // Only the first line with the matching PZN is examined.
                    break;
                }
            }

            }
            // Returns "" rather than null so callers can compare the value directly.
            if(typErgebnis.JacobyNummer==null) { typErgebnis.JacobyNummer = ""; }

            return typErgebnis;
        }


        /// <summary>
        /// In der Datenbank eine neue Leistung anlegen (z.B ein Exportzertifikat)
        /// </summary>
        /// <param name="DB"></param>
        /// <param name="strBezeichnung"></param>
        /// <param name="curEinzelPreis"></param>
        /// <param name="intVerstecken"></param>
        /// <param name="Spezialfall"></param>
        /// <returns></returns>
        public int LeistungAnlegen(OleDbConnection DB, string strBezeichnung, decimal curEinzelPreis, short intVerstecken = 0, short Spezialfall = 0)
        {
            BruttoNetto BN = new BruttoNetto();

            Datenbanken SQLText = new Datenbanken();
            Datenbanken DB1 = new Datenbanken();
            
            int ID = 0;
            bool LeistungGefunden = false;
            string strSQL="";

        
            
            // With Spezialfall above 0 the existing service is looked up by that number; otherwise
            // it is looked up by name through a parameter.
            if(Spezialfall>0)
            {
                strSQL = "SELECT ID FROM Produkte WHERE ProduktTyp = 1 AND Spezialfall = " + Spezialfall.ToString();
            }
            else
            {
                strSQL = "SELECT ID FROM Produkte WHERE ProduktTyp = 1 AND Bezeichnung = ?";
            }


            //Prüfen, ob diese Leistung schon existiert
            using (OleDbCommand command = new OleDbCommand(strSQL, DB))
            {
                if(Spezialfall<=0) { command.Parameters.AddWithValue("@Bezeichnung", strBezeichnung ?? ""); }
                using (OleDbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        LeistungGefunden = true;
                    }
                }
            }
            // An existing service also returns 0, so 0 stands for either a duplicate or a failure.
            if(LeistungGefunden) { return 0; }


            bool bolErgebnis = false;
            try
            {
                OleDbCommand cmd = new OleDbCommand();

                decimal curBrutto = curEinzelPreis;
                // The net price is always derived at 20 percent, matching the UmsatzSteuer value
                // of 20 written below. A gross price of 12 gives a net price of 10.
                decimal curNetto = BN.NettoAusBrutto(curBrutto, 20);


                // Only the name goes in as a parameter. Amounts are formatted into the SQL by
                // SQLBetrag, and Zulassungsnummer is stored as an empty string.
                strSQL = "INSERT INTO Produkte (Bezeichnung, ProduktTyp, UmsatzSteuer, Zulassungsnummer, Verstecken, PreisOhneUmsatzsteuer, VerkaufPreis, Spezialfall) " +
                    "VALUES " +
                    "(?" +
                    ", 1" +
                    ", 20" +
                    ", ''" +
                    ", " + intVerstecken.ToString() +
                    ", " + SQLText.SQLBetrag(curNetto) +
                    ", " + SQLText.SQLBetrag(curBrutto) +
                    ", " + Spezialfall.ToString() + ")";
                    cmd = new OleDbCommand(strSQL, DB);
                cmd.Parameters.AddWithValue("@Bezeichnung", strBezeichnung ?? "");
                cmd.ExecuteNonQuery();
                bolErgebnis = true;

            }
            catch
            {
                // Any failure while inserting returns 0.
                if (!bolErgebnis) { return 0; }
            }




            // The new ID is read back by Spezialfall when it was set, otherwise by name. If several
            // services share the name, the last row read wins.
            strSQL = "SELECT ID FROM Produkte WHERE ProduktTyp = 1 AND Bezeichnung = ?";
            if(Spezialfall>0) { strSQL = "SELECT ID FROM Produkte WHERE ProduktTyp = 1 AND Spezialfall = " + Spezialfall.ToString(); }
            using (OleDbCommand command = new OleDbCommand(strSQL, DB))
            {
                if(Spezialfall<=0) { command.Parameters.AddWithValue("@Bezeichnung", strBezeichnung ?? ""); }
                using (OleDbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ID = DB1.FeldLesenInt32(reader, 0);
                    }
                }
            }


            // Returns 0 when the read-back finds no row.
            return ID;
        }


        public ProduktTyp ProduktHolen(OleDbConnection DB, int ProduktID)
        {
            Datenbanken FeldLesenWaehrung = new Datenbanken();
            ProduktTyp ProduktErgebnis = new ProduktTyp();
          
            // Reads three text columns of the product with the given ID. If no row exists, the
            // fields stay null and Gefunden stays false.
            string strSQL = "SELECT Bezeichnung, Zulassungsnummer, Einheit FROM Produkte WHERE ID = " + ProduktID.ToString();
           
            using (OleDbCommand command = new OleDbCommand(strSQL, DB))
            {
                using (OleDbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ProduktErgebnis.Bezeichnung = FeldLesenWaehrung.FeldLesenString(reader, 0, "");
                        ProduktErgebnis.Zulassung = FeldLesenWaehrung.FeldLesenString(reader, 1, "");
                        ProduktErgebnis.Einheit = FeldLesenWaehrung.FeldLesenString(reader, 2, "");
                    }
                }
            }

            return ProduktErgebnis;
        }

        public ProduktTyp SpezialLeistungHolen(OleDbConnection DB, Int16 intFall)
        {
            Datenbanken FeldLesenWaehrung = new Datenbanken();
            Datenbanken FeldLesenInt32 = new Datenbanken();
            Datenbanken FeldLesenString = new Datenbanken();

            ProduktTyp ProduktErgebnis = new ProduktTyp();
            // Gefunden is never set to true even when a row is read, so ID 0 is the only sign that
            // nothing was found.
            ProduktErgebnis.Gefunden = false;

            string strSQL = "SELECT ID, Bezeichnung, Umsatzsteuer, PreisOhneUmsatzsteuer, VerkaufPreis FROM Produkte WHERE Spezialfall = "+intFall.ToString() + " And ProduktTyp = 1";

            using (OleDbCommand command = new OleDbCommand(strSQL, DB))
            {
                using (OleDbDataReader reader = command.ExecuteReader())
                {
                    // If several services share the Spezialfall number, the values of the last row
                    // read are returned.
                    while (reader.Read())
                    {
                        ProduktErgebnis.ID = FeldLesenInt32.FeldLesenInt32(reader, 0);
                        ProduktErgebnis.Bezeichnung = FeldLesenString.FeldLesenString(reader, 1, "");
                        ProduktErgebnis.Steuer = FeldLesenWaehrung.FeldLesenWaehrung(reader, 2);
                        ProduktErgebnis.PreisOhneUmsatzsteuer = FeldLesenWaehrung.FeldLesenWaehrung(reader, 3);
                        ProduktErgebnis.Preis = FeldLesenWaehrung.FeldLesenWaehrung(reader, 4);
                        
                    }
                }
            }

            return ProduktErgebnis;
        }


    }
}
