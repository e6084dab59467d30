/*
 * Describes one selectable summary column as read from the XML resource
 * "Zusammenfassung.FelderZusammenfassung". The definition holds its expression, format, alignment,
 * group and the names of methods that produce its short label and its display value. ladeListe and
 * holeOption prepare each loaded entry in a fixed order: setzeEinheit first resolves the unit,
 * then setzeEigenschaften adds the right/left suffix, the unit text and a fallback format. The
 * column width is computed from labels and format unless a fixed width is set.
 * setzeBezeichnungKurz and setzeBeschriftungWert call instance methods by name through reflection.
 * The static helpers return defaults for a null field, so callers can pass missing definitions.
 * setzeWert runs the full display pipeline for a raw value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Zusammenfassung;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.BasisDatenzugriff.Datenzugriff;
using System.Windows;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using System.Reflection;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Makroangiopathie;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Zusammenfassung
{
    /// <summary>
    /// Objekt für die Art der Darstellung von Infos auf der XML-Datei
    /// </summary>
    [DataContract(Name = "optionZusammenfassungElement", Namespace = "")]
    public class ZusammenfassungFeldXML : AuswahlOptionEinheit
    {
        /// <summary>
        /// Fixed width of the date column created by erstelleDatumsobjekt. It overrides the
        /// computed width.
        /// </summary>
        public const int BREITEDATUMART = 12;

        private ZusammenfassungKategorie _gruppierung;
        private string _ausdruck;
        private string _format;

        private TextAlignment _ausrichtung;

        private bool _rechtsLinks;

        private string _methodewoerterbuchkurz;
        private string _methodeWert;

        private int _breiteFix;

        private bool _istDatum;

        private const int MAXBREITE = 15; //maximal 15 Zeichen breit
        /// <summary>
        /// Joins the date, signature and appointment type with '|'. setzeWertDatum later splits the
        /// value on that character and expects exactly three parts.
        /// </summary>
        private const string AUSDRUCKDATUMART =  "DTOC(zusverl->auf_dat)+'|'+zusverl->signatur+'|'+zusverl->art";

        /// <summary>
        /// Has no DataMember attribute, so the data contract does not read it. The same holds for
        /// breiteFix and istDatum.
        /// </summary>
        private bool _darfAusgewaehltWerden = true;
        #region get; set;
        [DataMember(Name = "idgruppierung", Order = 1)]
        public int gruppierungID
        {
            // Serialized as the group's numeric stored value. The setter resolves the group from
            // that number's string form.
            get => holeAuswahlOptionSpeicherwertNumerisch(gruppierung);
            set => gruppierung = ZusammenfassungKategorie.holeOption(value.ToString());
        }
        public ZusammenfassungKategorie gruppierung
        {
            get => _gruppierung;
            set => _gruppierung = value;
        }

        [DataMember(Name = "ausdruck", Order = 2)]
        public string ausdruck 
        { 
            get => _ausdruck; 
            set => _ausdruck = value; 
        }

        [DataMember(Name = "format", Order = 3)]
        public string format 
        { 
            get => _format; 
            set => _format = value; 
        }

        [DataMember(Name = "ausrichtung", Order = 4)]
        public TextAlignment ausrichtung
        {
            get => _ausrichtung;
            set => _ausrichtung = value;
        }

        [DataMember(Name = "rechtsLinks", Order = 5)]
        public bool rechtsLinks { get => _rechtsLinks; set => _rechtsLinks = value; }
        
        [DataMember(Name = "methodewoerterbuchkurz", Order = 6)]
        public string methodewoerterbuchkurz 
        { 
            get => _methodewoerterbuchkurz; 
            set => _methodewoerterbuchkurz = value; 
        }

        [DataMember(Name = "methodewert", Order = 7)]
        public string methodeWert
        {
            get => _methodeWert;
            set => _methodeWert = value;
        }
        public bool darfAusgewaehltWerden { get => _darfAusgewaehltWerden; set => _darfAusgewaehltWerden = value; }
        public int breiteFix
        {
            get => _breiteFix;
            set => _breiteFix = value;
        }
        public bool istDatum { 
            get => _istDatum; 
            set => _istDatum = value;
        }

        /// <summary>
        /// Recomputed on every read, so it reflects the current labels and format.
        /// </summary>
        public int breite { get => ermittleBreite(); }

        public string bezGruppe { get => holeAuswahlOptionLang(gruppierung); }

        /// <summary>
        /// The group label and the long label are joined directly, with no separator.
        /// </summary>
        public string bezKategorieBezeichnungLang { get => holeAuswahlOptionLang(gruppierung) + bezeichnungLang; }
        #endregion
        #region Methoden
        /// <summary>
        /// Liefert die Breite
        /// Reihenfolge: fix überst., 
        /// </summary>
        /// <returns></returns>
        private int ermittleBreite()
        {
            // A positive fixed width wins outright. Only the date object created in this class
            // sets one.
            if (breiteFix > 0)
            {
                return breiteFix;
            }

            // Takes the longest of short label, format and the unit's digit text, capped at
            // MAXBREITE. Example: lengths 5, 4 and 4 give 5; a 20-character label gives 15. The
            // right/left suffix added by setzeRechtsLinks counts toward the label length.
            return Math.Min(MathematischeFunktionen.ermittleMaximum(bezeichnungKurz.Length,
                                                                             format.Length,
                                                                             Einheit.holeStellen(einheit).Length),
                            MAXBREITE);
        }

        /// <summary>
        /// Must stay public with one Stamm parameter and a string return, because
        /// setzeBezeichnungKurz invokes it by name. The result has the form "&lt;Tanner label&gt;
        /// &lt;sex-specific label&gt;/&lt;pubes label&gt;".
        /// </summary>
        public string holeWoerterbuchKurzTanner( Stamm stamm )
        {
            StringBuilder stbWB = new StringBuilder();

            stbWB.Append(SprachDateien.ladeZeichenKetten("wbTannerstadienKurz"));
            stbWB.Append(" ");
            stbWB.Append(stamm.geschlechtFaul.holeBeschriftungTannerStadium());
            stbWB.Append("/");
            stbWB.Append(SprachDateien.ladeZeichenKetten("wbTannerstadiumPubesGanzKurz"));

            return stbWB.ToString();
        }

        public bool setzeBezeichnungKurz( Stamm stamm )
        {
            bool bErfolg = false;
            // Without a method name the short label stays as loaded and the result is false.
            if (!String.IsNullOrEmpty(methodewoerterbuchkurz))
            {
                string stmwoerterbuchkurz = string.Empty;

                try
                {
                    // GetMethod finds only public members by this name and returns null if none
                    // exists. The resulting exception is caught below, as is any exception thrown
                    // by the target.
                    stmwoerterbuchkurz = (string)(this.GetType().GetMethod(methodewoerterbuchkurz).Invoke(this, new object[] { stamm }));
                    bErfolg = true;
                }
                catch (Exception ex)
                {
                    BenachrichtigungFehler.meldungZeichenkette(
                        methodewoerterbuchkurz + Environment.NewLine + 
                        woerterbuchKurz + Environment.NewLine + 
                        ex.ToString() );

                    Fehlermeldungen.meldungNormal(ex);
                }
                // Runs on failure too, so a failed call leaves the short label empty rather than
                // unchanged.
                bezeichnungKurz = stmwoerterbuchkurz;
            }

            return bErfolg;
        }

        /// <summary>
        /// This and the following setzeWert methods are targets for methodeWert. Each must be
        /// public, take the raw value as one string and return the display text.
        /// </summary>
        public string setzeWertJaNein( string parameter )
        {
            return JaNein.holeBezeichnungKurz(parameter);
        }
        public string setzeWertJaNeinUnbekannt(string parameter)
        {
            return JaNeinUnbekannt.holeBezeichnungKurz(parameter);
        }
        public string setzeWertJaNeinLeer( string parameter )
        {
            return JaNeinLeer.holeBezeichnungKurz(parameter);
        }

        public string setzeWertSpritzstellen(string parameter)
        {
            string ausgabeWert = string.Empty;

            if (!String.IsNullOrEmpty(parameter))
            {
                // The value is a '|'-separated list of flags. Flag i, when true, selects the
                // injection site with output index i.
                string[] wertInFelderArray = parameter.Split('|');

                List<Spritzstellen> lstAnzuzeigeneSpritzstellen = new List<Spritzstellen>();

                for (int i = 0; i < wertInFelderArray.Length; i++)
                {
                    if (Umrechner.stringToBool(wertInFelderArray[i]))
                    {
                        lstAnzuzeigeneSpritzstellen.Add(Spritzstellen.HoleOptionIndexAusgaben(i));
                    }
                }

                // No site gives an empty text and one site gives its short label. Several sites
                // use the very short labels and shrink step by step to fit the format length.
                switch (lstAnzuzeigeneSpritzstellen.Count)
                {
                    case 0:
                        break;
                    case 1:
                        ausgabeWert = holeAuswahlOptionKurz(lstAnzuzeigeneSpritzstellen[0]);
                        break;
                    default:
                        List<string> lstAnzuzeigeneSpritzstellenText = new List<string>();
                        foreach (Spritzstellen spz in lstAnzuzeigeneSpritzstellen)
                        {
                            lstAnzuzeigeneSpritzstellenText.Add(holeAuswahlOptionGanzKurz(spz));
                        }

                        ausgabeWert = String.Join(",", lstAnzuzeigeneSpritzstellenText);

                        // Example with a format length of 6 and labels "ab", "cde", "f":
                        // "ab,cde,f" has 8 characters, so the separators are dropped, giving
                        // "abcdef" with 6 characters, which fits.
                        if (ausgabeWert.Length > format.Length)
                        {
                            ausgabeWert = String.Join(String.Empty, lstAnzuzeigeneSpritzstellenText);
                            if (ausgabeWert.Length > format.Length)
                            {
                                // Last step: each label is cut to its first two characters. The
                                // joined result is not shortened further, even if it is still
                                // longer than the format.
                                for (int j = 0; j < lstAnzuzeigeneSpritzstellenText.Count; j++)
                                {
                                    if (lstAnzuzeigeneSpritzstellenText[j].Length > 2)
                                    {
                                        lstAnzuzeigeneSpritzstellenText[j] =
                                            lstAnzuzeigeneSpritzstellenText[j].Substring(0, 2);
                                    }
                                }

                                ausgabeWert = String.Join(string.Empty, lstAnzuzeigeneSpritzstellenText);
                            }
                        }

                        break;
                }
            }

            return ausgabeWert;
        }

        public string setzeWertFuesseUntersucht( string parameter )
        {
            return FuesseUntersucht.holeBezeichnungKurz(parameter);
        }

        public string setzeWertRechtsLinksJaNeinUnbekannt(string parameter)
        {
            return JaNeinUnbekannt.holeAusgabeRechtsLinksKurz(parameter);
        }

        public string setzeWertRechtsLinksWagnerstadien( string parameter )
        {
            return WagnerStadien.holeAusgabeRechtsLinksGanzKurz(parameter);
        }

        public string setzeWertRechtsLinksUlkusAkut( string parameter )
        {
            return UlkusAkut.holeAusgabeUlkusAkutRechtsLinksKurz(parameter);
        }

        public string setzeWertDatum( string parameter )
        {
            string ausgabe = string.Empty;

            string[] aParameter = parameter.Split('|');

            // Any other part count, such as a value not built from AUSDRUCKDATUMART, yields an
            // empty string.
            if (aParameter.Length == 3)
            {
                string datum = Umrechner.umwandlungKulturDatumIntern(aParameter[0]);

                Signatur sigObjekt = new Signatur(aParameter[1].Trim());

                // A signature from another facility is marked with the external text. Otherwise a
                // single space separates the date from the appointment type.
                string signaturAusExternerEinrichtung = sigObjekt.IstSignaturAusAndererEinrichtung()
                    ? SprachDateien.ladeZeichenKetten("wbExternZusammenfassung")
                    : " ";

                string terminArt = holeAuswahlOptionKurz(TerminArt.holeOption(aParameter[2].Trim()));

                ausgabe = datum + signaturAusExternerEinrichtung + terminArt;
            }

            return ausgabe;
        }
        public string setzeBeschriftungWert( string wert )
        {
            // The method name comes from methodeWert. With no name set, the raw value is returned
            // unchanged.
            string methode = holeMethodeWert(this);

            if (!String.IsNullOrEmpty(methode))
            {
                try
                {
                    // On an exception the report contains the method name, the field's long label
                    // and the raw value. The input is then returned unchanged.
                    wert = (string)(this.GetType().GetMethod(methode).Invoke(this, new object[] { wert }));
                }
                catch (Exception ex)
                {
                    string uebergabestruktur =
                        methode + Environment.NewLine +
                        holeAuswahlOptionLang(this) + Environment.NewLine + wert;

                    BenachrichtigungFehler.meldungZeichenkette(uebergabestruktur + Environment.NewLine + ex.ToString());

                    Fehlermeldungen.meldungNormal(ex, uebergabestruktur);
                }
            }

            return wert;
        }
        public string haengeEinheitAn( string wert )
        {
            // The unit text is appended with no separator, and only when both the value and the
            // unit text are non-empty.
            if (!String.IsNullOrEmpty(wert))
            {
                string einheit = holeEinheitText(this);

                if (!String.IsNullOrEmpty(einheit))
                {
                    wert += einheit;
                }
            }

            return wert;
        }
        public string bringeWertInFormat( string wert )
        {
            if (!String.IsNullOrEmpty(wert))
            {
                string formatTemp = holeFormat(this);
            }

            return wert;
        }
        /// <summary>
        /// Setzt:
        /// * RechtsLinks
        /// </summary>
        private void setzeEigenschaften()
        {
            // Must run after setzeEinheit, because setzeFormat reads einheit.
            setzeRechtsLinks();
            setzeEinheitText();
            setzeFormat();
        }
        private void setzeRechtsLinks()
        {
            // Appends to both labels each time it runs, so it must run only once per loaded
            // object. The extra text also widens the computed column.
            if (rechtsLinks)
            {
                bezeichnungLang += " (" + SprachDateien.ladeZeichenKetten("wbRechtsLinks") + ")";
                bezeichnungKurz += " " + SprachDateien.ladeZeichenKetten("wbRechtsLinksGanzKurz");
            }
        }

        private void setzeFormat()
        {
            // A format from the XML is kept. Only a missing or empty one falls back to the unit's
            // digit text.
            if (String.IsNullOrEmpty(format))
            {
                format = Einheit.holeStellen(einheit);
            }
        }

        private void setzeEinheit()
        {
            // Requires the unit definition list to be stored in the application properties
            // beforehand. The definition valid at the current time resolves einheitParameter.
            EinheitendefinitionListe liste = (EinheitendefinitionListe)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition];

            einheit = liste.passendeEinheitendefinition(DateTime.Now).holeEinheit(einheitParameter);
        }
        #endregion

        #region statische Methoden
        public static ZusammenfassungFeldXMLListe ladeListe()
        {
            var database = new DatenbehaelterXml<ZusammenfassungFeldXMLListe, ZusammenfassungFeldXML>()
            { xmlDatei = "Zusammenfassung.FelderZusammenfassung" };

            // Each loaded entry is prepared in the order unit first, then properties. setzeFormat
            // depends on the unit.
            ZusammenfassungFeldXMLListe zusammenfassungListe = database.ladeListe();

            foreach (ZusammenfassungFeldXML element in zusammenfassungListe)
            {
                element.setzeEinheit();
                element.setzeEigenschaften();
            }

            return zusammenfassungListe;
        }

        public static ZusammenfassungFeldXML holeOption( int schluessel )
        {
            DatenbehaelterXml<ZusammenfassungFeldXMLListe, ZusammenfassungFeldXML> datenbehaelter =
                new DatenbehaelterXml<ZusammenfassungFeldXMLListe, ZusammenfassungFeldXML>()
                {
                    xmlDatei = "Zusammenfassung.FelderZusammenfassung",
                    predictorElement = (x) => (x.schluessel == schluessel)
                };

            // The predicate selects the entry whose key matches. If none matches, null is returned
            // and no preparation is done.
            ZusammenfassungFeldXML zusammenfassung = datenbehaelter.ladeDatensatz();

            if (zusammenfassung != null)
            {
                zusammenfassung.setzeEinheit();
                zusammenfassung.setzeEigenschaften();
            }

            return zusammenfassung;
        }

        /// <summary>
        /// This and the following static helpers accept null and return a neutral default: 0,
        /// false, an empty string or Left alignment.
        /// </summary>
        public static int holeBreite( ZusammenfassungFeldXML feld )
        {
            int breite = 0;

            if (feld != null)
            {
                breite = feld.breite;
            }

            return breite;
        }

        public static bool holeAngabeDatum( ZusammenfassungFeldXML feld )
        {
            bool datum = false;

            if (feld != null)
            {
                datum = feld.istDatum;
            }

            return datum;
        }

        public static string holeAusdruck( ZusammenfassungFeldXML feld )
        {
            string ausdruck = string.Empty;

            if (feld != null)
            {
                ausdruck = feld.ausdruck;
            }

            return ausdruck;
        }

        public static string holeFormat( ZusammenfassungFeldXML feld)
        {
            string format = string.Empty;

            if (feld != null)
            {
                format = feld.format;
            }

            return format;
        }

        public static TextAlignment holeAusrichtung(ZusammenfassungFeldXML feld)
        { 
            TextAlignment ausrichtung = TextAlignment.Left;

            if (feld != null)
            {
                ausrichtung = feld.ausrichtung;
            }

            return ausrichtung;
        }

        public static string holeMethodeWert(ZusammenfassungFeldXML feld)
        {
            string methodeWert = string.Empty;

            if (feld != null)
            {
                methodeWert = feld.methodeWert;
            }

            return methodeWert;
        }

        public static string holeEinheitText(ZusammenfassungFeldXML feld)
        {
            string einheitTextFix = string.Empty;

            if (feld != null)
            {
                einheitTextFix = feld.einheitTextFix;
            }

            return einheitTextFix;
        }

        public static string setzeWert(ZusammenfassungFeldXML feld, string wert)
        {
            // Pipeline order: first the methodeWert conversion, then, for non-date fields only,
            // culture conversion, formatting and unit text. Date values keep the text
            // setzeWertDatum built.
            if (feld != null)
            {
                wert = feld.setzeBeschriftungWert(wert);
                if (!feld.istDatum)
                {
                    wert = Umrechner.umwandlungKultur(wert, true, true);

                    if (!String.IsNullOrEmpty(wert))
                    {
                        if (wert.Contains(" / ") || wert.Contains("/"))
                        {
                            // Each part of a combined value gets the unit separately. Example:
                            // "1/2" with unit text "x" becomes "1x / 2x".
                            string[] wertH = wert.Split('/');

                            for (int i = 0; i < wertH.Length; i++)
                            {
                                wertH[i] = feld.bringeWertInFormat(wertH[i].Trim());
                                wertH[i] = feld.haengeEinheitAn(wertH[i].Trim());
                            }

                            wert = String.Join(" / ", wertH);
                        }
                        else
                        {
                            wert = feld.bringeWertInFormat(wert);
                            wert = feld.haengeEinheitAn(wert);
                        }
                    }
                }
            }

            return wert;
        }

        /// <summary>
        /// Built in code rather than loaded, so setzeEinheit and setzeEigenschaften never run on
        /// it. methodeWert names setzeWertDatum, which parses the three-part value produced by
        /// AUSDRUCKDATUMART.
        /// </summary>
        public static ZusammenfassungFeldXML erstelleDatumsobjekt() =>
            new ZusammenfassungFeldXML()
            {
                bezeichnungKurz = SprachDateien.ladeZeichenKetten("wbDatum"),
                breiteFix = BREITEDATUMART,
                ausdruck = AUSDRUCKDATUMART,
                istDatum = true,
                methodeWert = "setzeWertDatum"
            };
        #endregion
    }
}
