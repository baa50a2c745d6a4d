/*
 * Reads bookings from an Access database over OleDb and turns each one into XML. A booking is a
 * row in Belege plus its KontoEintrag rows. The code also copies a booking to a new date, checks
 * for duplicate bookings, and reads account master data from Kontostammdaten. Voucher numbers are
 * the four-digit year followed by a four-digit counter, and the last one used per year is kept in
 * Sonstiges under "LetzteBelegnummer" plus the year. BuchungKopieren first gets the next number
 * from BelegnummerHolen, then inserts the rows, and only then saves the number with
 * BelegnummerSpeichern, so the counter moves only after that last step. Some methods work on a
 * connection the caller has already opened; the others open their own Jet 4.0 connection to
 * Buchhalt.mdb.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Data.OleDb;

namespace VelraDor
{
    /// <summary>
    /// Holds one set of helper instances per object. BuchungInXML, BuchungKopieren and
    /// BelegnummerSpeichern run their statements on the connection passed in, while
    /// BelegnummerHolen and both duplicate checks open a connection to Buchhalt.mdb themselves.
    /// </summary>
    public class Buchungen
    {

        /// <summary>
        /// These helper instances are created with each Buchungen object. BuchungInXML and
        /// BuchungKopieren use them to read typed fields from data readers and to format dates,
        /// date-times and amounts as SQL literals.
        /// </summary>
        TorreMex.Datenbanken LeseBetrag = new TorreMex.Datenbanken();
        TorreMex.Datenbanken HoleSQLBetrag = new TorreMex.Datenbanken();
        TorreMex.Datenbanken HoleSQLBoolean = new TorreMex.Datenbanken();
        TorreMex.Datenbanken HoleSQLDatum = new TorreMex.Datenbanken();
        TorreMex.Datenbanken HoleSQLDatumUhrzeit = new TorreMex.Datenbanken();
        TorreMex.Datenbanken LeseBoolean = new TorreMex.Datenbanken();
        TorreMex.Datenbanken LeseDouble = new TorreMex.Datenbanken();
        TorreMex.Datenbanken LeseInt16 = new TorreMex.Datenbanken();
        TorreMex.Datenbanken LeseInt32 = new TorreMex.Datenbanken();
        TorreMex.Datenbanken LeseString = new TorreMex.Datenbanken();
        TorreMex.Datenbanken LeseZeitpunkt = new TorreMex.Datenbanken();
        /// <summary>
        /// Receives the log entries written at the end of BuchungKopieren.
        /// </summary>
        AldaDor.Protokolle Prot = new AldaDor.Protokolle();


        /// <summary>
        /// Builds an XML text of one booking from Belege together with its KontoEintrag rows.
        /// Text values are escaped for XML before they are inserted, so text containing &lt; or
        /// &amp; does not break the output.
        /// </summary>
        public string BuchungInXML(long BelegID, OleDbConnection DB)
        {
            //Bei diesen Datumsangaben, werden diese nicht mitgegeben,
            //das 2002 wird nur gewählt, weil soll das 1.1.1983 nicht zurückgegeben werden
            DateTime MindestDatum = new DateTime(2002, 1, 1);

            // The XML is built by plain string concatenation, indented four spaces per level, with
            // Environment.NewLine after each element. The opening tags and the ID are written
            // before any query runs, so the ID always appears in the output.
            string xml = "<Buchung>" + System.Environment.NewLine;
            xml = xml + "    <Beleg>" + System.Environment.NewLine;
            xml = xml + "        <ID>" + BelegID.ToString() + "</ID>" + System.Environment.NewLine;




            // BelegID is a long and is placed into the SQL as a number literal. If no Belege row
            // has this ID, the loop body never runs and the Beleg element holds only the ID.
            string aSQL = "SELECT Datum, Belegnummer, BuchungsText, Betrag, BuchungsTyp, PersonenID, AnlagenID, RechnungsDatum, "
                + "RechnungsNummerText, Bankauszug, OffenerPostenTyp, BankauszugDatum, Dateiname, Dateiname2, Dateiname3, BelegeInKartenzahlung2, KassenBelegNr, KassenID "
                + "FROM Belege WHERE ID = " + BelegID.ToString();
            using (OleDbCommand aCommand = new OleDbCommand(aSQL, DB))
            {
                using (OleDbDataReader aReader = aCommand.ExecuteReader())
                    while ((aReader.Read()))
                    {
                        // Each reader index matches the column position in the SELECT above. If
                        // that column list changes, every index below has to change with it.
                        DateTime aDatum = LeseZeitpunkt.FeldLesenDateTime(aReader, 0);

                        string aBelegnummer = LeseString.FeldLesenString(aReader, 1, "");

                        string aBuchungsText = LeseString.FeldLesenString(aReader, 2, "");

                        decimal aBetrag = LeseBetrag.FeldLesenWaehrung(aReader, 3);

                        short aBuchungsTyp = LeseInt16.FeldLesenInt16(aReader, 4);

                        int aPersonenID = LeseInt32.FeldLesenInt32(aReader, 5);

                        int aAnlagenID = LeseInt32.FeldLesenInt32(aReader, 6);

                        DateTime aRechnungsDatum = LeseZeitpunkt.FeldLesenDateTime(aReader, 7);

                        string aRechnungsNummerText = LeseString.FeldLesenString(aReader, 8, "");

                        string aBankauszug = LeseString.FeldLesenString(aReader, 9, "");

                        short aOffenerPostenTyp = LeseInt16.FeldLesenInt16(aReader, 10);

                        DateTime aBankauszugDatum = LeseZeitpunkt.FeldLesenDateTime(aReader, 11);

                        string aDateiname = LeseString.FeldLesenString(aReader, 12, "");

                        string aDateiname2 = LeseString.FeldLesenString(aReader, 13, "");

                        string aDateiname3 = LeseString.FeldLesenString(aReader, 14, "");

                        string aBelegeInKartenzahlung = LeseString.FeldLesenString(aReader, 15, "");

                        int aKassenBelegNr = LeseInt32.FeldLesenInt32(aReader, 16);

                        string aKassenID = LeseString.FeldLesenString(aReader, 17, "");



                        // Dates are written as day.month.year, so 5 March 2024 becomes
                        // "05.03.2024".
                        xml = xml + "        <Datum>" + aDatum.ToString("dd.MM.yyyy") + "</Datum>" + System.Environment.NewLine;
                        xml = xml + "        <Belegnummer>" + System.Security.SecurityElement.Escape(aBelegnummer) + "</Belegnummer>" + System.Environment.NewLine;
                        xml = xml + "        <BuchungsText>" + System.Security.SecurityElement.Escape(aBuchungsText) + "</BuchungsText>" + System.Environment.NewLine;
                        // decimal.ToString() uses the current culture, so under a German culture
                        // an amount of 1234.5 is written as "1234,5".
                        xml = xml + "        <Betrag>" + aBetrag.ToString() + "</Betrag>" + System.Environment.NewLine;
                        xml = xml + "        <BuchungsTyp>" + aBuchungsTyp.ToString() + "</BuchungsTyp>" + System.Environment.NewLine;

                        // Zero IDs and zero type codes are left out, so these elements appear only
                        // when the column holds a non-zero value.
                        if (aPersonenID != 0)
                        {
                            xml = xml + "        <PersonenID>" + aPersonenID.ToString() + "</PersonenID>" + System.Environment.NewLine;
                        }

                        if (aAnlagenID != 0)
                        {
                            xml = xml + "        <AnlagenID>" + aAnlagenID.ToString() + "</AnlagenID>" + System.Environment.NewLine;
                        }

                        // Dates before 1 January 2002 are left out. A stored 01.01.1983 produces
                        // no RechnungsDatum element, while 15.03.2010 is written.
                        if (aRechnungsDatum >= MindestDatum)
                        {
                            xml = xml + "        <RechnungsDatum>" + aRechnungsDatum.ToString("dd.MM.yyyy") + "</RechnungsDatum>" + System.Environment.NewLine;
                        }

                        // FeldLesenString is called with "" as its fallback, and empty text fields
                        // produce no element.
                        if (aRechnungsNummerText != "")
                        {
                            xml = xml + "        <RechnungsNummerText>" + System.Security.SecurityElement.Escape(aRechnungsNummerText) + "</RechnungsNummerText>" + System.Environment.NewLine;
                        }

                        if (aBankauszug != "")
                        {
                            xml = xml + "        <Bankauszug>" + System.Security.SecurityElement.Escape(aBankauszug) + "</Bankauszug>" + System.Environment.NewLine;
                        }

                        if (aOffenerPostenTyp != 0)
                        {
                            xml = xml + "        <OffenerPostenTyp>" + aOffenerPostenTyp.ToString() + "</OffenerPostenTyp>" + System.Environment.NewLine;
                        }

                        if (aBankauszugDatum >= MindestDatum)
                        {
                            xml = xml + "        <BankauszugDatum>" + aBankauszugDatum.ToString("dd.MM.yyyy") + "</BankauszugDatum>" + System.Environment.NewLine;
                        }

                        if (aDateiname != "")
                        {
                            xml = xml + "        <Dateiname>" + System.Security.SecurityElement.Escape(aDateiname) + "</Dateiname>" + System.Environment.NewLine;
                        }

                        if (aDateiname2 != "")
                        {
                            xml = xml + "        <Dateiname2>" + System.Security.SecurityElement.Escape(aDateiname2) + "</Dateiname2>" + System.Environment.NewLine;
                        }

                        if (aDateiname3 != "")
                        {
                            xml = xml + "        <Dateiname3>" + System.Security.SecurityElement.Escape(aDateiname3) + "</Dateiname3>" + System.Environment.NewLine;
                        }

                        if (aBelegeInKartenzahlung != "")
                        {
                            xml = xml + "        <BelegeInKartenzahlung>" + System.Security.SecurityElement.Escape(aBelegeInKartenzahlung) + "</BelegeInKartenzahlung>" + System.Environment.NewLine;
                        }

                        if (aKassenID != "")
                        {
                            xml = xml + "        <KassenID>" + System.Security.SecurityElement.Escape(aKassenID) + "</KassenID>" + System.Environment.NewLine;
                        }


                        // KassenBelegNr is written after KassenID, which is the reverse of their
                        // order in the SELECT.
                        if (aKassenBelegNr != 0)
                        {
                            xml = xml + "        <KassenBelegNr>" + aKassenBelegNr.ToString() + "</KassenBelegNr>" + System.Environment.NewLine;
                        }
                    }

            }



            xml = xml + "    </Beleg>" + System.Environment.NewLine;



            // The INNER JOIN drops any KontoEintrag row whose KontoID has no matching
            // Kontostammdaten row, so such an entry produces no KontoEintrag element. Every other
            // row produces one element.
            string bSQL = "SELECT KontoEintrag.KontoID, KontoEintrag.IstHaben, KontoEintrag.Steuersatz, KontoEintrag.Betrag, KontoStammdaten.Wortlaut, KontoStammdaten.Typ, KontoStammdaten.Nummer, KontoEintrag.Menge, KontoEintrag.Arbeitszeit, KontoEintrag.IE, KontoEintrag.RC "
                + "FROM KontoEintrag INNER JOIN Kontostammdaten ON Kontostammdaten.ID = KontoEintrag.KontoID WHERE KontoEintrag.BelegID = " + BelegID.ToString();
            using (OleDbCommand bCommand = new OleDbCommand(bSQL, DB))
            {
                using (OleDbDataReader bReader = bCommand.ExecuteReader())
                    while ((bReader.Read()))
                    {

                        xml = xml + "    <KontoEintrag>" + System.Environment.NewLine;

                        int bKontoID = LeseInt32.FeldLesenInt32(bReader, 0);

                        // The columns are read out of order: index 6 is Nummer, 4 is Wortlaut and
                        // 5 is Typ, matching the SELECT list.
                        short bKontoNummer = LeseInt16.FeldLesenInt16(bReader, 6);

                        string bWortlaut = LeseString.FeldLesenString(bReader, 4, "");

                        short bTyp = LeseInt16.FeldLesenInt16(bReader, 5);

                        bool bIsHaben = LeseBoolean.FeldLesenBoolean(bReader, 1);

                        decimal bBetrag = LeseBetrag.FeldLesenWaehrung(bReader, 3);

                        double bSteuersatz = LeseDouble.FeldLesenDouble(bReader, 2);

                        double bMenge = LeseDouble.FeldLesenDouble(bReader, 7);

                        double bArbeitszeit = LeseDouble.FeldLesenDouble(bReader, 8);

                        bool bIE = LeseBoolean.FeldLesenBoolean(bReader, 9);

                        bool bRC = LeseBoolean.FeldLesenBoolean(bReader, 10);



                        xml = xml + "        <KontoID>" + bKontoID.ToString() + "</KontoID>" + System.Environment.NewLine;
                        xml = xml + "        <KontoNummer>" + bKontoNummer.ToString() + "</KontoNummer>" + System.Environment.NewLine;
                        xml = xml + "        <KontoBezeichnung>" + System.Security.SecurityElement.Escape(bWortlaut) + "</KontoBezeichnung>" + System.Environment.NewLine;

                        // The numeric account type is turned into its German label, so the XML
                        // never holds the raw code.
                        string bTypBezeichnung = KontoTypBezeichnungHolen(bTyp);

                        xml = xml + "        <KontoTyp>" + bTypBezeichnung + "</KontoTyp>" + System.Environment.NewLine;


                        // Every entry gets exactly one Seite element: Soll when IstHaben is false
                        // and Haben when it is true.
                        if (bIsHaben == false)
                        {
                            xml = xml + "        <Seite>Soll</Seite>" + System.Environment.NewLine;
                        }
                        else
                        {
                            xml = xml + "        <Seite>Haben</Seite>" + System.Environment.NewLine;
                        }

                        xml = xml + "        <Betrag>" + bBetrag.ToString() + "</Betrag>" + System.Environment.NewLine;

                        // A tax rate of zero is left out. Non-zero rates are written with
                        // double.ToString() in the current culture, so 7.5 can appear as "7,5".
                        if (bSteuersatz != 0)
                        {
                            xml = xml + "        <Steuersatz>" + bSteuersatz.ToString() + "</Steuersatz>" + System.Environment.NewLine;
                        }

                        // Quantity, working time and the IE and RC markers are appended before the
                        // closing KontoEintrag tag of the same entry.
                        if (bMenge != 0)
                        {
                            xml = xml + "        <Menge>" + bMenge.ToString() + "</Menge>" + System.Environment.NewLine;
                        }

                        if (bArbeitszeit != 0)
                        {
                            xml = xml + "        <Arbeitszeit>" + bArbeitszeit + "</Arbeitszeit>" + System.Environment.NewLine;
                        }

                        if (bIE != false)
                        {
                            xml = xml + "        <InnergemeinschaftlicherErwerb>Ja</InnergemeinschaftlicherErwerb>" + System.Environment.NewLine;
                        }

                        if (bRC != false)
                        {
                            xml = xml + "        <ReverseCharge>Ja</ReverseCharge>" + System.Environment.NewLine;
                        }

                        xml = xml + "    </KontoEintrag>" + System.Environment.NewLine;

                    }

            }


            xml = xml + "</Buchung>";


            return xml;
        }




        /// <summary>
        /// Maps the account type codes 1 to 6 to fixed labels, for example 4 to "Ertrag". Every
        /// other value, including 0 and negative numbers, gives "Unbekannt".
        /// </summary>
        public string KontoTypBezeichnungHolen(Int16 Typ)
        {

            string KontoTypBezeichnung = "";
            switch (Typ)
            {
                case 1:
                    KontoTypBezeichnung = "Bestand";
                    break;
                case 2:
                    KontoTypBezeichnung = "Geld";
                    break;
                case 3:
                    KontoTypBezeichnung = "Aufwand";
                    break;
                case 4:
                    KontoTypBezeichnung = "Ertrag";
                    break;
                case 5:
                    KontoTypBezeichnung = "Privat";
                    break;
                case 6:
                    KontoTypBezeichnung = "Bilanz";
                    break;
                default:
                    KontoTypBezeichnung = "Unbekannt";
                    break;
            }

            return KontoTypBezeichnung;

        }



        public string OffeneRechnungBuchen(OleDbConnection DB, OleDbConnection DB2, string RechnungsNummer, DateTime Datum, int PersonenID, decimal Betrag, DateTime RechnungsDatum)
        {

            return "";
        }


        public string DoppelteBuchhaltungZahlungBuchen(OleDbConnection DB, OleDbConnection DB2, string RechnungsNummer, DateTime Datum, int PersonenID, decimal Betrag, DateTime RechnungsDatum)
        {

            return "";
        }


        /// <summary>
        /// Copies a booking and its account entries to DatumNeu under the next voucher number of
        /// that year. It then saves that number and logs the new booking as XML. It returns false
        /// without writing anything when no voucher number can be obtained; other failures surface
        /// as exceptions from the database calls.
        /// </summary>
        public bool BuchungKopieren(OleDbConnection connection, long BelegID, DateTime DatumNeu)
        {
            //Schritt 1 - Beleg kopieren
            BuchungBelegTyp BuchungBeleg = new BuchungBelegTyp();

            // Only these seven columns are copied. RechnungsDatum, Bankauszug, the file names and
            // the cash-register columns of the source voucher are not carried over. If no row
            // matches, BuchungBeleg keeps the values BuchungBelegTyp starts with.
            string BelegnummernSQL = "SELECT Datum, Belegnummer, BuchungsText, Betrag, BuchungsTyp, PersonenID, AnlagenID FROM Belege WHERE ID = " + BelegID.ToString();
            using (OleDbCommand BelegnummernCommand = new OleDbCommand(BelegnummernSQL, connection))
                using (OleDbDataReader BelegnummernReader = BelegnummernCommand.ExecuteReader())
                    while ((BelegnummernReader.Read()))
                    {
                        BuchungBeleg.Datum = LeseZeitpunkt.FeldLesenDateTime(BelegnummernReader, 0);

                        BuchungBeleg.Belegnummer = LeseString.FeldLesenString(BelegnummernReader, 1, "");

                        BuchungBeleg.BuchungsText = LeseString.FeldLesenString(BelegnummernReader, 2, "");

                        BuchungBeleg.Betrag = LeseBetrag.FeldLesenWaehrung(BelegnummernReader, 3);

                        BuchungBeleg.BuchungsTyp = LeseInt16.FeldLesenInt16(BelegnummernReader, 4);

                        BuchungBeleg.PersonenID = LeseInt32.FeldLesenInt32(BelegnummernReader, 5);

                        BuchungBeleg.AnlagenID = LeseInt32.FeldLesenInt32(BelegnummernReader, 6);


                    }


            //Schritt 2 - Buchungs-Einträge kopieren

            BuchungKontoEintragTyp[] KontoEintrag = new BuchungKontoEintragTyp[9];

            // EintragCount is both the number of entries read and the index of the last one.
            // Entries are stored from index 1 upward, and slot 0 is never filled.
            Int16 EintragCount = 0;

            string SollKontoSQL = "SELECT KontoID, KontoNummer, BelegID, Belegnummer, Datum, Betrag, Steuersatz, EARechnung, IstHaben, IE, RC FROM KontoEintrag WHERE BelegID = " + BelegID.ToString();
            using (OleDbCommand SollKontoCommand = new OleDbCommand(SollKontoSQL, connection))
                using (OleDbDataReader SollKontoReader = SollKontoCommand.ExecuteReader())
                    while ((SollKontoReader.Read()))
                    {
                        EintragCount++;

                        // The array starts with nine slots, 0 to 8, which holds eight entries at
                        // indices 1 to 8. The ninth entry makes EintragCount 9, equal to the
                        // length, so the array is resized to 10 and the entry goes into index 9.
                        // From then on the array grows by one slot per entry.
                        if (EintragCount >= KontoEintrag.Length) Array.Resize(ref KontoEintrag, EintragCount + 1);

                        KontoEintrag[EintragCount] = new BuchungKontoEintragTyp();

                        KontoEintrag[EintragCount].KontoID = LeseInt32.FeldLesenInt32(SollKontoReader, 0);

                        KontoEintrag[EintragCount].KontoNummer = LeseInt16.FeldLesenInt16(SollKontoReader, 1);

                        KontoEintrag[EintragCount].BelegID = LeseInt32.FeldLesenInt32(SollKontoReader, 2);

                        KontoEintrag[EintragCount].BelegNummer = LeseString.FeldLesenString(SollKontoReader, 3, "");

                        KontoEintrag[EintragCount].Datum = LeseZeitpunkt.FeldLesenDateTime(SollKontoReader, 4);

                        KontoEintrag[EintragCount].Betrag = LeseBetrag.FeldLesenWaehrung(SollKontoReader, 5);

                        KontoEintrag[EintragCount].Steuersatz = LeseDouble.FeldLesenDouble(SollKontoReader, 6);

                        KontoEintrag[EintragCount].EARechnung = LeseInt16.FeldLesenInt16(SollKontoReader, 7);

                        KontoEintrag[EintragCount].IstHaben = LeseBoolean.FeldLesenBoolean(SollKontoReader, 8);

                        KontoEintrag[EintragCount].IE = LeseBoolean.FeldLesenBoolean(SollKontoReader, 9);

                        KontoEintrag[EintragCount].RC = LeseBoolean.FeldLesenBoolean(SollKontoReader, 10);

                    }


            //Schritt 3 - Beleg hinzufügen (in Form einer neuen Buchung)
            //Zeitpunkt
            DateTime JetztDatum = DateTime.Now;

            //Belegnummer holen 
            string neueBelegnummer = BelegnummerHolen(DatumNeu.ToString("yyyy"));

            // BelegnummerHolen returns an empty string in several cases: when the year of DatumNeu
            // is before 2000 or after the current year, when Buchhalt.mdb is missing, or when the
            // stored last number is not eight characters long. The check comes before any insert,
            // so nothing is written in these cases.
            if (neueBelegnummer == "")
            {
                return false;
            }

            Int16 neueBuchungsTyp = BuchungBeleg.BuchungsTyp;

            // A source voucher dated in the year 1983 is copied with BuchungsTyp 70 instead of its
            // own type.
            if (BuchungBeleg.Datum.ToString("yyyy") == "1983")
            {
                neueBuchungsTyp = 70;

            }



            // Only BuchungsText goes in as a parameter, and all other values are built into the
            // SQL text. Belegnummer is placed in quotes as a text literal. BuchungsZeitpunkt
            // records the time of the copy, not DatumNeu.
            string BelegSQL = "INSERT INTO Belege (Datum, Belegnummer, BuchungsText, Betrag, BuchungsTyp, PersonenID, AnlagenID, BuchungsZeitpunkt) VALUES (" +

                HoleSQLDatum.SQLDatum(DatumNeu) + ", '" +

                neueBelegnummer + "', ?, " +

                HoleSQLBetrag.SQLBetrag(BuchungBeleg.Betrag) + ", " +

                neueBuchungsTyp.ToString() + ", " +

                BuchungBeleg.PersonenID.ToString() + ", " +

                BuchungBeleg.AnlagenID.ToString() + ", " +

                HoleSQLDatumUhrzeit.SQLDatumUhrzeit(JetztDatum) + ")";

            OleDbCommand myCommand = new OleDbCommand
            {
                Connection = connection,
                CommandText = BelegSQL
            };
            // OleDb binds parameters by position, so this value fills the single ? in the VALUES
            // list. A null text is stored as an empty string.
            myCommand.Parameters.AddWithValue("?", BuchungBeleg.BuchungsText ?? "");
            myCommand.ExecuteNonQuery();



            //Schritt 4 - Eintrag in Buchungstabelle (entsprechende KontoID holen)
            long NeueBelegID = 0;

            // The ID of the new voucher is taken as the largest ID in Belege after the insert.
            // This holds only if the inserted row got the highest ID and no other insert happened
            // in between. GetInt32 requires the ID column to be a 32-bit integer.
            string SQL1 = "SELECT MAX(ID) AS NeueBelegID FROM Belege";
            using (OleDbCommand Command1 = new OleDbCommand(SQL1, connection))
                using (OleDbDataReader Reader1 = Command1.ExecuteReader())
                    while ((Reader1.Read()))
                    {
                        NeueBelegID = Reader1.GetInt32(0);
                    }




            // Runs over indices 1 to EintragCount, matching how the entries were stored. With no
            // source entries, no rows are inserted. Each copy gets the new BelegID, the new
            // voucher number and DatumNeu, and keeps the account, amount, tax rate and flags. The
            // flags are written as -1 or 0, which Access uses for yes and no. Any comma in the tax
            // rate is replaced by a dot, so "7,5" becomes 7.5 in the SQL.
            for (Int16 i = 1; i <= EintragCount; i++)
            {
                //Alle Werte sind hier informatorisch da sein. In der Datenbank werden sie in der Form von Checkboxen abgespeichert

                string KontenEintragSQL = "INSERT INTO KontoEintrag (KontoID, KontoNummer, BelegID, Belegnummer, Datum, Betrag, Steuersatz, EARechnung, IstHaben, IE, RC) VALUES (" +

                    KontoEintrag[i].KontoID.ToString() + ", '" +

                    KontoEintrag[i].KontoNummer.ToString() + "', " +

                    NeueBelegID.ToString() + ", '" +

                    neueBelegnummer + "'," +

                    HoleSQLDatum.SQLDatum(DatumNeu) + ", " +

                    HoleSQLBetrag.SQLBetrag(KontoEintrag[i].Betrag) + ", " +

                    KontoEintrag[i].Steuersatz.ToString().Replace(",", ".") + ", " +

                    KontoEintrag[i].EARechnung.ToString() + ", " +

                    (KontoEintrag[i].IstHaben ? "-1" : "0") + ", " +
                    (KontoEintrag[i].IE ? "-1" : "0") + ", " +
                    (KontoEintrag[i].RC ? "-1" : "0") + ")";



                // Each entry runs in its own statement with no transaction in this method. An
                // exception partway through leaves the voucher and the entries already inserted in
                // place.
                myCommand = new OleDbCommand
                {
                    Connection = connection,
                    CommandText = KontenEintragSQL
                };
                myCommand.ExecuteNonQuery();


            }


            //Schritt 5 - Neue Belegnummer speichern
            bool BelegnummerSavebool = BelegnummerSpeichern(connection, DatumNeu.ToString("yyyy"), neueBelegnummer);

            // The counter is saved first. The XML is then built by reading the new booking back
            // from the database, so the log shows the values as they were stored.
            string IstBuchung = BuchungInXML(NeueBelegID, connection);

            // Two log entries are written with the same arguments, the first with empty text and
            // the second with the booking XML.
            Prot.ProtokollEintragSchreiben("B", "", 0, 10, "");
            Prot.ProtokollEintragSchreiben("B", IstBuchung, 0, 10, "");

            // Once the inserts have run, the result is true whatever BelegnummerSpeichern
            // returned.
            return true;

        }


        /// <summary>
        /// Stores the last voucher number of a year in Sonstiges under "LetzteBelegnummer" plus
        /// Jahr, for example "LetzteBelegnummer2024". It uses the caller's connection. It returns
        /// true only when the statement changes exactly one row.
        /// </summary>
        public bool BelegnummerSpeichern(OleDbConnection connection, string Jahr, string NeueLetzteBelegnummer)
        {
            string AlteLetzteBelegnummer = "";

            string Updatestring = "";


            string LetzteBelegnummerBezeichnung1 = "LetzteBelegnummer" + Jahr;

            string BelegnummernSQL = "SELECT StringWert, EingabeCode, EingabeCodeText, Bezeichnung FROM Sonstiges WHERE Bezeichnung = ?";
            using (OleDbCommand BelegnummernCommand = new OleDbCommand(BelegnummernSQL, connection))
            {
                BelegnummernCommand.Parameters.AddWithValue("?", LetzteBelegnummerBezeichnung1);
                using (OleDbDataReader BelegnummernReader = BelegnummernCommand.ExecuteReader())
                    while ((BelegnummernReader.Read()))
                    {
                        // If several rows share the name, the last one read wins. A NULL
                        // StringWert makes GetString throw.
                        AlteLetzteBelegnummer = BelegnummernReader.GetString(0);


                    }
            }


            OleDbCommand myCommand = new OleDbCommand
            {
                Connection = connection
            };

            // An existing eight-character value, such as "20240041", leads to an UPDATE. When
            // there is no row, or the stored value has any other length, a new row is inserted
            // instead.
            if (AlteLetzteBelegnummer.Length == 8)
            {
                //Falls die letzte Belegnummer dieses Jahres schon bekannt ist!
                Updatestring = "UPDATE Sonstiges SET StringWert = ? WHERE Bezeichnung = ?";
                // OleDb fills the ? placeholders in the order the parameters are added. That is
                // why the two branches add the same values in opposite orders, matching their SQL.
                myCommand.Parameters.AddWithValue("?", NeueLetzteBelegnummer ?? "");
                myCommand.Parameters.AddWithValue("?", LetzteBelegnummerBezeichnung1);

            }
            else
            {
                Updatestring = "INSERT INTO Sonstiges (Bezeichnung, StringWert) VALUES (?, ?)";
                myCommand.Parameters.AddWithValue("?", LetzteBelegnummerBezeichnung1);
                myCommand.Parameters.AddWithValue("?", NeueLetzteBelegnummer ?? "");

            }



            myCommand.CommandText = Updatestring;
            int rowsAffected = myCommand.ExecuteNonQuery();

            // Any count other than one returns false. For example, an UPDATE that hits two rows
            // with the same name reports 2 and gives false, although both rows were changed.
            if (rowsAffected != 1)
            {
                return false;
            }


            return true;


        }



        /// <summary>
        /// Works out the next voucher number for Jahr without saving it. Two calls before
        /// BelegnummerSpeichern therefore return the same number. An empty string means no number
        /// can be given.
        /// </summary>
        public string BelegnummerHolen(string Jahr)
        {

            // A non-numeric Jahr makes int.Parse throw a FormatException rather than return an
            // empty string.
            int intJahr = int.Parse(Jahr);

            // Only years from 2000 up to the current year are accepted. With the current year
            // 2024, "2025" gives an empty string.
            if (intJahr < 2000)
            {
                return "";
            }

            DateTime HeutigesJahr = DateTime.Now;

            int intHeutigesJahr = int.Parse(HeutigesJahr.ToString("yyyy"));

            if (intJahr > intHeutigesJahr)
            {
                return "";
            }





            string AlteLetzteBelegnummer = "";
            string NeueLetzteBelegnummer = "";

            string LetzteBelegnummerBezeichnung = "LetzteBelegnummer" + Jahr;

            // The relative file name is resolved against the process's current directory.
            string AccessDatei = "Buchhalt.mdb";

            bool Existiert = File.Exists(AccessDatei);

            if (Existiert == false)
            {

                return "";
            }

            string AccessVerbindung = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";

            AccessVerbindung = AccessVerbindung + AccessDatei;


            string Belegnummernstring = "SELECT StringWert, EingabeCode, EingabeCodeText, Bezeichnung FROM Sonstiges WHERE Bezeichnung = '" + LetzteBelegnummerBezeichnung + "'";


            using (OleDbConnection connection = new OleDbConnection(AccessVerbindung))
            {
                connection.Open();

                // Create new OleDbCommand object and pass constructor a Sql query and Sql connection object.
                using (OleDbCommand command = new OleDbCommand(Belegnummernstring, connection))
                {
                    // Create new OleDbDataReader object, call function to execute Sql query, and store results into reader.
                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {

                            // If several rows match, the value of the last row read is used.
                            AlteLetzteBelegnummer = reader.GetString(0);

                        }
                        reader.Close();

                        // When no number is stored for the year, the counter starts at "0000", so
                        // the first number returned is the year followed by 0001.
                        if (AlteLetzteBelegnummer == "")
                        {
                            AlteLetzteBelegnummer = Jahr + "0000";
                        }

                    } // using OleDbDataReader

                } // using OleDbCommand

                connection.Close();





            } // using OleDbConnection

            // The value must be the four-digit year plus four digits. Any other length gives an
            // empty string.
            if (AlteLetzteBelegnummer.Length != 8)
            {
                return "";
            }

            // The last four characters are the counter. For example, "20240041" gives "0041",
            // which becomes 41, then 42, and the result is "20240042".
            string LetzteStelleString = AlteLetzteBelegnummer.Substring(4, 4);

            int LetzteStelleInt = int.Parse(LetzteStelleString);

            LetzteStelleInt++;

            // D4 pads to at least four digits. A counter of 9999 becomes "202410000", which is
            // nine characters long, so the next call after it is saved returns an empty string.
            NeueLetzteBelegnummer = Jahr + LetzteStelleInt.ToString("D4");



            return NeueLetzteBelegnummer;

        }



        /// <summary>
        /// Reports whether Belege already holds a voucher for this person with the same invoice
        /// number and invoice date. It returns false when Buchhalt.mdb does not exist.
        /// </summary>
        public bool BuchungZuRechnungExistiertSchon(string RechnungsNummer, DateTime RechnungsDatum, int PersonenID)
        {
            string AccessDatei = "Buchhalt.mdb";

            bool Existiert = System.IO.File.Exists(AccessDatei);

            if (Existiert == false)
            {
                return false;
            }

            string AccessVerbindung = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";

            AccessVerbindung = AccessVerbindung + AccessDatei;

            // PersonenID is built into the SQL. The invoice number and date are bound to the two ?
            // placeholders in that order.
            string BelegnummernSQL = "SELECT ID FROM Belege WHERE RechnungsNummerText = ? AND RechnungsDatum = ? AND PersonenID = " + PersonenID.ToString();


            long BelegID = 0;


            using (OleDbConnection connection = new OleDbConnection(AccessVerbindung))
            {
                connection.Open();

                // Create new OleDbCommand object and pass constructor a Sql query and Sql connection object.
                using (OleDbCommand command = new OleDbCommand(BelegnummernSQL, connection))
                {
                    command.Parameters.AddWithValue("?", RechnungsNummer ?? "");
                    // Only the date part is compared, so an invoice date of 14:30 on a given day
                    // is matched as midnight of that day.
                    command.Parameters.Add("?", OleDbType.Date).Value = RechnungsDatum.Date;

                    // Create new OleDbDataReader object, call function to execute Sql query, and store results into reader.
                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {

                            BelegID = reader.GetInt32(0);

                        }
                        reader.Close();

                    } // using OleDbDataReader

                } // using OleDbCommand

                connection.Close();

            } // using OleDbConnection


            // A found ID of 0 is treated the same as no match.
            if (BelegID != 0)
            {
                //Gleicher PersonenID und gleiche Rechnungsnummer und gleiches Datum existiert schon
                return true;

            }
            else
            {
                //Neue Rechnung
                return false;
            }


        }


        /// <summary>
        /// Reports whether Belege already holds a voucher with this date and amount whose booking
        /// text contains Text. It returns false when Buchhalt.mdb does not exist.
        /// </summary>
        public bool BuchungExistiertSchon(DateTime Datum, decimal Betrag, string Text)
        {
            string AccessDatei = "Buchhalt.mdb";

            bool Existiert = System.IO.File.Exists(AccessDatei);

            if (Existiert == false)
            {
                return false;
            }

            string AccessVerbindung = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";

            AccessVerbindung = AccessVerbindung + AccessDatei;


            ValroroDatum.DatumFormatieren DatumFormatieren = new ValroroDatum.DatumFormatieren();
            ElteVio.ZahlenFormatieren ZahlenFormatieren = new ElteVio.ZahlenFormatieren();


            // Date and amount are turned into SQL literals by the ValroroDatum and ElteVio
            // formatting helpers. The text is compared with LIKE through a parameter.
            string BuchungsnummernSQL = "SELECT ID FROM Belege WHERE Datum = " + DatumFormatieren.SQLDatum(Datum) +
                " AND Betrag =" + ZahlenFormatieren.SQLBetrag(Betrag) + " AND BuchungsText LIKE ?";


            long BelegID = 0;


            using (OleDbConnection connection = new OleDbConnection(AccessVerbindung))
            {
                connection.Open();

                // Create new OleDbCommand object and pass constructor a Sql query and Sql connection object.
                using (OleDbCommand command = new OleDbCommand(BuchungsnummernSQL, connection))
                {
                    // The text is matched as a substring, so "Miete" finds "Miete März". An empty
                    // or null Text becomes "%%", which matches every text, so then only the date
                    // and amount decide the result.
                    command.Parameters.AddWithValue("?", "%" + Text + "%");

                    // Create new OleDbDataReader object, call function to execute Sql query, and store results into reader.
                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {

                            BelegID = reader.GetInt32(0);

                        }
                        reader.Close();

                    } // using OleDbDataReader

                } // using OleDbCommand

                connection.Close();

            } // using OleDbConnection


            // A found ID of 0 is treated the same as no match.
            if (BelegID != 0)
            {
                //Gleicher Text und gleiches Datum, Betrag existiert schon
                return true;

            }
            else
            {
                //Neue Rechnung
                return false;
            }


        }

    }




}

namespace VelraDor
{
    /// <summary>
    /// Reads account master data from Kontostammdaten in Buchhalt.mdb. Each method opens its own
    /// connection.
    /// </summary>
    public class Konten
    {
        /// <summary>
        /// Holt alle (Kontostammdaten-)Konten in dem Array Kontostammdaten.
        /// </summary>
        public static Kontostammdaten[] HoleAlle()
        {
            List<Kontostammdaten> Konten = new List<Kontostammdaten>() { };

            string AccessDatei = "Buchhalt.mdb";

            bool Existiert = File.Exists(AccessDatei);

            if (Existiert == false)
            {

            }

            string AccessVerbindung = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";

            AccessVerbindung = AccessVerbindung + AccessDatei;


            // There is no ORDER BY, so the accounts come back in whatever order the database
            // returns them.
            string Kontostring = "SELECT ID, Wortlaut, Nummer FROM KontoStammdaten";


            int Nummer = 0;
            string Bezeichnung = "";




            using (OleDbConnection connection = new OleDbConnection(AccessVerbindung))
            {
                connection.Open();

                // Create new OleDbCommand object and pass constructor a Sql query and Sql connection object.
                using (OleDbCommand command = new OleDbCommand(Kontostring, connection))
                {
                    // Create new OleDbDataReader object, call function to execute Sql query, and store results into reader.
                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {

                            // Nummer is the account number, as in KontoHolen.
                            Nummer = reader.GetInt16(2);

                            // The ID column is read by the query but not copied into the result. A
                            // NULL Wortlaut makes GetString throw.
                            Bezeichnung = reader.GetString(1);


                            Kontostammdaten kst = new Kontostammdaten
                            {
                                Nummer = Nummer,
                                Bezeichnung = Bezeichnung
                            };

                            Konten.Add(kst);
                        }
                        reader.Close();

                    } // using OleDbDataReader

                } // using OleDbCommand

                connection.Close();

            } // using OleDbConnection


            // An empty table gives an empty array.
            return Konten.ToArray();

        }



        /// <summary>
        /// Looks up one account by its account number. It returns null only when Buchhalt.mdb is
        /// missing.
        /// </summary>
        public Kontostammdaten KontoHolen(int Nummer)
        {

            string AccessDatei = "Buchhalt.mdb";

            bool Existiert = File.Exists(AccessDatei);

            if (Existiert == false)
            {

                return null;
            }

            string AccessVerbindung = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";

            AccessVerbindung = AccessVerbindung + AccessDatei;


            string Kontostring = "SELECT ID, Wortlaut, Nummer FROM Kontostammdaten WHERE Nummer = " + Nummer.ToString();

            string Bezeichnung = "";
            Int64 ID = 0;
            int aktKontonummer = 0;





            using (OleDbConnection connection = new OleDbConnection(AccessVerbindung))
            {
                connection.Open();

                // Create new OleDbCommand object and pass constructor a Sql query and Sql connection object.
                using (OleDbCommand command = new OleDbCommand(Kontostring, connection))
                {
                    // Create new OleDbDataReader object, call function to execute Sql query, and store results into reader.
                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {

                            // The 32-bit ID is widened into an Int64. If several accounts share
                            // the number, the last row read wins.
                            ID = reader.GetInt32(0);

                            Bezeichnung = reader.GetString(1);

                            aktKontonummer = reader.GetInt16(2);

                        }
                        reader.Close();

                    } // using OleDbDataReader

                } // using OleDbCommand

                connection.Close();

            } // using OleDbConnection


            // When no account matches, this still returns an object with ID 0, an empty
            // Bezeichnung and Nummer 0, so callers can spot a missing account by an ID of 0.
            Kontostammdaten kst = new Kontostammdaten
            {
                ID = ID,
                Bezeichnung = Bezeichnung,
                Nummer = aktKontonummer
            };



            return kst;
        }

    }
}
