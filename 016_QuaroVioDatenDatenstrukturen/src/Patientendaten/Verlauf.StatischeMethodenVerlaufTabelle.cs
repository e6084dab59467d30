using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.AuflistungenLabor;
using QuaroVio.Allgemein.AuflistungenLaborwerte;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.EreignisArgumente;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.InterneDaten;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.EinzelneOptionenArten;
using QuaroVio.Daten.AuswahlOptionen.EinzelneOptionenSonstige;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Allgemein;
using QuaroVio.Daten.Allgemein.Woerterbuecher;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Dictionaries;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.Strukturen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Ergebnisvalidierung.Regeln;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Proxy.Allgemein.Funktionen;
using QuaroVio.Proxy.Allgemein.InterneDaten;
using QuaroVio.Proxy.BasisklassenCs;
using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenVerlauf;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Datenstruktur für die Verlaufsuntersuchungstermine
    /// </summary>
    public partial class Verlauf : BasisUntersuchungsdatenPatient // muß public sein!!!
    {
        /// <summary>
        /// der Klasse zugeordneter Bezeichner des VFP-Views/C#-Datenvertrags
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblVerlauf");

        /// <summary>
        /// Bezeichnung der VFP-Prozedur zum Laden der Daten
        /// </summary>
        public static string ProzedurDatenLaden = "datenzugriff";
        /// <summary>
        /// der Klasse zugeordneter Bezeichner des VFP-Views/C#-Datenvertrages für die Daten der Daten der Stationstage
        /// </summary>
        private static readonly string _bezeichnungTabelleStationaer = SprachDateien.ladeZeichenKetten("tblStationaereTage");


        #region Funktionen / Methoden

        #region statische Funktionen

        /// <summary>
        /// stellt alle Termine des Patienten zusammen
        /// </summary>
        /// <param name="patNum">PatientenNr.</param>
        /// <returns>Liste mit Terminen</returns>
        public static VerlaufListe ladeAlleTermine(int patNum, string pfad)
        {
            VerlaufListe datenVerlauf = new VerlaufListe();
            // The list that is first created here is replaced by the result of the load. Records
            // of kind 'W' are filtered out by the data source.
            datenVerlauf = new DatenbehaelterDBF<VerlaufListe, Verlauf>()
            {
                vfpFunktion = "ladeTermine",
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                patient = patNum,
                verzeichnis = pfad,
                tabelle = _bezeichnungTabelle,
                datenFilter = "!v.art=='W'",
                sonstige1 = bool.FalseString
            }.ladeListe();

            if (datenVerlauf != null)
            {
                foreach (Verlauf tmpDatum in datenVerlauf)
                {
                    // The loaded date and kind are kept as the originals, so later saves and
                    // deletes still find the stored row after the user edits them.
                    tmpDatum.datumOriginal = tmpDatum.untersuchungsdatum;
                    tmpDatum.artOriginal = tmpDatum.art;
                    // The record is marked as already stored and given the patient number, because
                    // the loaded rows are expected to arrive without it.
                    tmpDatum.datenInDatenbank = true;
                    tmpDatum.patnummer = patNum;
                }
            }
            return datenVerlauf;
        }

        /// <summary>
        /// läd die Daten anhand der Patienten-Nr.
        /// </summary>
        /// <param name="patNum">PatientenNr.</param>
        public static TerminListe ladeDaten(int patNum)
        {
            // The handler has to be set before loading, because the appointment list uses it to
            // build the Verlauf subform. It is kept in a static field and shared by every caller.
            Termin.SetzenUntermaskeHandler aktion = new Termin.SetzenUntermaskeHandler(Termin.setzeVerlauf);
            Termin._handlerTerminUntermaske = aktion;
            return DatenbehaelterUntersuchungsdaten.ladeTermineZuUntermaske<VerlaufListe, Verlauf>(patNum, "uebernahmeVerlauf");
        }

        /// <summary>
        /// läd die Daten anhand der Patienten-Nr.
        /// </summary>
        /// <param name="patNum">PatientenNr.</param>
        public static VerlaufListe ladeManifestation(int patNum)
        {
            return DatenbehaelterUntersuchungsdaten.ladeListeZuUntermaske<VerlaufListe, Verlauf>(patNum, "istmanifestation");
        }
        /// <summary>
        /// erstellt ein neues DatenobjektVerlauf mit Daten zur Speicherung
        /// </summary>
        /// <param name="stamm"></param>
        /// <param name="datum"></param>
        /// <param name="signatur"></param>
        /// <returns></returns>
        public static Verlauf erstelleNeuesVerlaufsobjektLaborwerte(Stamm stamm, DateTime datum, Signatur signatur)
        {
            Verlauf tmpVerlauf = ladeDatensatzFuerBearbeitung<Verlauf>(null, stamm, datum, signatur);
            // artOriginal is set to the same kind, so the new record is stored under the kind it
            // was created with.
            tmpVerlauf.art = artUntersuchung.labor;
            tmpVerlauf.artOriginal = tmpVerlauf.art;
            tmpVerlauf.untersuchungsdatum = datum;
            return tmpVerlauf;
        }
        /// <summary>
        /// erstellt ein Datenobjekt mit den alten Daten, wenn eine Änderung vorgenommen wird
        /// </summary>
        /// <param name="stamm"></param>
        /// <param name="datum"></param>
        /// <returns></returns>
        public static Verlauf erstelleNeuesVerlaufsobjektMedikationBisher(Stamm stamm, DateTime datum)
        {
            // The record of previous medication is dated one day before the visit, so it sorts
            // ahead of the visit and does not take the visit's key. It is always marked as
            // external, whatever signature the caller has.
            Verlauf tmpVerlauf = ladeDatensatzFuerBearbeitung<Verlauf>(null, stamm, datum.AddDays(-1), Signatur.Extern);
            tmpVerlauf.art = artUntersuchung.medikamente;
            tmpVerlauf.artOriginal = tmpVerlauf.art;
            tmpVerlauf.signatur = Signatur.Extern;
            return tmpVerlauf;
        }
        /// <summary>
        /// erstellt ein neues DatenobjektVerlauf mit Daten zur Speicherung
        /// </summary>
        /// <param name="stamm"></param>
        /// <param name="datum"></param>
        /// <returns></returns>
        public static Verlauf erstelleNeuesVerlaufsobjektManifestation(Stamm stamm, DateTime datum, Signatur signatur)
        {
            Verlauf tmpVerlauf = ladeDatensatzFuerBearbeitung<Verlauf>(null, stamm, datum, signatur);
            tmpVerlauf.art = artUntersuchung.manifestation;
            tmpVerlauf.artOriginal = tmpVerlauf.art;
            tmpVerlauf.untersuchungsdatum = datum;
            tmpVerlauf.istManifestation = true;
            // Editing is prepared only after the kind and the onset flag are set, because both are
            // passed to it or may be read by it.
            tmpVerlauf.bereiteBearbeitungVor(stamm, datum, tmpVerlauf.art);
            return tmpVerlauf;
        }

        /// <summary>
        /// erstellt ein neues DatenobjektVerlauf mit Daten zur Speicherung ausgehend von einem vorhandenen Termin
        /// </summary>
        /// <param name="stamm"></param>
        /// <param name="termin"></param>
        /// <returns></returns>
        public static Verlauf erstelleNeuesVerlaufsobjektWeitereUntersuchungen(Stamm stamm, Termin termin)
        {
            return erstelleNeuesVerlaufsobjektWeitereUntersuchungen(stamm, termin.untersuchungsDatum, termin.datumOriginal, termin.art, termin.artOriginal, termin.signatur);
        }
        /// <summary>
        /// erstellt ein neues DatenobjektVerlauf mit Daten zur Speicherung ausgehend von einem vorhandenen Termin
        /// </summary>
        /// <param name="stamm"></param>
        /// <param name="termin"></param>
        /// <param name="artUntersuchung"></param>
        /// <returns></returns>
        public static Verlauf erstelleNeuesVerlaufsobjektWeitereUntersuchungen(Stamm stamm, Termin termin, artUntersuchung artUntersuchung)
        {
            return erstelleNeuesVerlaufsobjektWeitereUntersuchungen(stamm, termin.untersuchungsDatum, termin.datumOriginal, artUntersuchung, termin.signatur);
        }

        /// <summary>
        /// erstellt ein neues DatenobjektVerlauf mit Daten zur Speicherung
        /// </summary>
        /// <param name="stamm"></param>
        /// <param name="untersuchungsdatum"></param>
        public static Verlauf erstelleNeuesVerlaufsobjektWeitereUntersuchungen(Stamm stamm, DateTime untersuchungsdatum, DateTime datumOrig, Signatur signatur)
        {
            return erstelleNeuesVerlaufsobjektWeitereUntersuchungen(stamm, untersuchungsdatum, datumOrig, artUntersuchung.untermaske, signatur);
        }
        /// <summary>
        /// erstellt ein neues DatenobjektVerlauf mit Daten zur Speicherung
        /// </summary>
        /// <param name="stamm"></param>
        /// <param name="untersuchungsdatum"></param>
        public static Verlauf erstelleNeuesVerlaufsobjektWeitereUntersuchungen(Stamm stamm, DateTime untersuchungsdatum, DateTime datumOrig, artUntersuchung artUntersuchung, Signatur signatur)
        {
            // The kind is passed twice, so for a new record the original kind equals the current
            // kind.
            return erstelleNeuesVerlaufsobjektWeitereUntersuchungen(stamm, untersuchungsdatum, datumOrig, artUntersuchung, artUntersuchung, signatur);
        }
        /// <summary>
        /// erstellt ein neues DatenobjektVerlauf mit Daten zur Speicherung
        /// </summary>
        /// <param name="stamm"></param>
        /// <param name="untersuchungsdatum"></param>
        public static Verlauf erstelleNeuesVerlaufsobjektWeitereUntersuchungen(Stamm stamm, DateTime untersuchungsdatum, DateTime datumOrig, artUntersuchung artUntersuchung, artUntersuchung artOrig, Signatur signatur)
        {
            // The names are copied from the master data for display. The patient number is taken
            // from the master data.
            return new Verlauf(stamm.patnummer, untersuchungsdatum, datumOrig, artUntersuchung, artOrig, signatur)
            {
                vorname = stamm.vorname,
                nachname = stamm.nachname
            };
        }

        /// <summary>
        /// Speichert die Verlaufsdaten in die Datenbank
        /// </summary>
        public static void speichereVerlauf(Verlauf verlauf, BlutdruckSelbstmessung blutdruckSelbstmessung)
        {
            speichereVerlauf(verlauf, blutdruckSelbstmessung, string.Empty);
        }
        /// <summary>
        /// Speichert die Verlaufsdaten in die Datenbank
        /// </summary>
        public static void speichereVerlauf(Verlauf verlauf, BlutdruckSelbstmessung blutdruckSelbstmessung, string pfad)
        {
            speichereVerlauf(verlauf, blutdruckSelbstmessung, pfad, "speichereverlauf");
        }

        /// <summary>
        /// Speichert die Verlaufsdaten in die Datenbank
        /// </summary>
        public static void speichereVerlauf(Verlauf verlauf, BlutdruckSelbstmessung blutdruckSelbstmessung, string pfad, string vfpMethode)
        {
            // Speicherung der Verlaufsdaten
            DatenbehaelterDBF<VerlaufListe, Verlauf> tmpDaten = DatenbehaelterUntersuchungsdaten.erstelleBehalterSpeicherung<VerlaufListe, Verlauf>(verlauf, pfad, vfpMethode, TerminArt.holeSpeicherwert(verlauf.artOriginal));
            XmlDocument xmlAustausch = new XmlDocument();
            xmlAustausch.LoadXml(tmpDaten.xmlAustausch);
            // die zusätzlich zu speichernden Daten (hier das Insulin) an den String für die zu speichernden Daten anfügen
            DatenbehaelterDBF<ListeCT, CT> behaelterCt = new DatenbehaelterDBF<ListeCT, CT>();
            // The standard insulin setting is always appended, even when it was not changed. The
            // home blood-pressure reading is appended only when one is given.
            ListeCT listeCt = new ListeCT() { verlauf.insulinStandard };
            behaelterCt.erstelleZuSpeicherndeZeichenkette(listeCt);
            XmlDocument xmlAustauschZusatz = new XmlDocument();
            xmlAustauschZusatz.LoadXml(behaelterCt.xmlAustausch);
            // The extra data sets are merged into one XML exchange string, so all of them go to
            // the database in a single save call.
            xmlAustausch = fuegeXMLAn(xmlAustausch, xmlAustauschZusatz);
            // die zusätzlich zu speichernden Daten ggf (Blutdruckselbstmessung) an den String für die zu speichernden Daten anfügen
            if (blutdruckSelbstmessung != null)
            {
                DatenbehaelterDBF<BlutdruckSelbstmessungListe, BlutdruckSelbstmessung> behaelterBd = new DatenbehaelterDBF<BlutdruckSelbstmessungListe, BlutdruckSelbstmessung>();
                var listeBd = new BlutdruckSelbstmessungListe() { blutdruckSelbstmessung };
                behaelterBd.erstelleZuSpeicherndeZeichenkette(listeBd);
                XmlDocument xmlAustauschZusatzBd = new XmlDocument();
                xmlAustauschZusatzBd.LoadXml(behaelterBd.xmlAustausch);
                xmlAustausch = fuegeXMLAn(xmlAustausch, xmlAustauschZusatzBd);
            }
            // The merged XML has to be written back before saving, or only the visit data would be
            // stored.
            tmpDaten.xmlAustausch = xmlAustausch.OuterXml;

            // Speicherung
            tmpDaten.speichereDaten();
            // ggf. Speicherung der Stationstage
            StationaereTage.speichereStationaereDaten(verlauf);
            // Speicherung der Aufenthaltsdiagnosen
            Diagnose.speichereDatensatz(verlauf.akuteDiagnosen, verlauf.untersuchungsdatum, verlauf.untersuchungsdatum == verlauf.datumOriginal);
        }
        /// <summary>
        /// Speichert einen neues erstelltes oder geändertes Verlauf-Objekt 
        /// </summary>
        /// <param name="datensatz"></param>
        public static void speichereDatensatz(Verlauf datensatz)
        {
            if (datensatz == null)
                return;
            // Only lab values, previous medication and onset may be saved through this path. Any
            // other kind is rejected with an exception, and that check runs before the loaded-data
            // check.
            if (!datensatz.art.Equals(artUntersuchung.labor) && !datensatz.art.Equals(artUntersuchung.medikamente) && !datensatz.art.Equals(artUntersuchung.manifestation))
            {
                throw new ArgumentException(SprachDateien.ladeZeichenKetten("wbMeldungSpeichernVerlaufLabor"));
            }
            // A record whose data was never loaded is skipped without saving, so untouched
            // defaults do not overwrite the stored values.
            if (!datensatz.datenGeladen)
            {
                return;
            }
            DatenbehaelterUntersuchungsdaten.speichereDatensatz<VerlaufListe, Verlauf>(datensatz, string.Empty, "speichereverlauf", TerminArt.holeSpeicherwert(datensatz.art));
        }

        /// <summary>
        /// löscht den Datensatz zu PatNr und dem Untersuchungsdatum
        /// </summary>
        /// <param name="patNr">PatientenNr.</param>
        /// <param name="datum">Datum des zu löschenden Termins</param>
        public static void loescheDatensatz(int patNr, DateTime datum, artUntersuchung art)
        {
            loescheDatensatz(BEZEICHNUNGXMLALIAS, _bezeichnungTabelle, patNr, datum, "loescheverlauf", TerminArt.holeSpeicherwert(art));
        }


        /// <summary>
        /// überprüft das Datum einer Weiteren Untersuchung auf Gültigkeit in Bezug zu anderen Termindaten sowie das Aufnahme- und Entlassdatum der stationären Aufnahme
        /// </summary>
        /// <param name="udat"></param>
        /// <param name="aufnahmedatum"></param>
        /// <param name="entlassdatum"></param>
        /// <param name="strktStamm">Stammdaten des Patienten</param>
        /// <param name="lstLaborwerte">alle Laborwerte mit Datum des Patienten</param>
        /// <returns></returns>
        public static bool validiereUntersuchungsdatumLaborwerteWeitere(DateTime? udat, DateTime? aufnahmedatum, DateTime? entlassdatum, struktStammdaten strktStamm, BasisUntersuchungsdatenPatientListe lstLaborwerte)
        {
            return validiereUntersuchungsdatumWeitere(udat, aufnahmedatum, entlassdatum, strktStamm, lstLaborwerte, "wbMeldungDatumAuswahlLaborwerteWeitere", typeof(Verlauf));
        }

        /// <summary>
        /// Prüft, ob das Entlassdatum gültig ist.
        /// </summary>
        /// <param name="datumAufnahme">Aufnahmedatum</param>
        /// <param name="datumEntlassung">Entlassdatum</param>
        /// <returns>gültig Ja/Nein</returns>
        public static bool abgleichEntlassdatum(DateTime? datumAufnahme, DateTime? datumEntlassung)
        {
            return BasisEingabeDatum.vergleicheDatum(datumAufnahme, datumEntlassung, "wbMeldungDatumVorDatum", SprachDateien.ladeZeichenKetten("wbEntlassung"), SprachDateien.ladeZeichenKetten("wbAufnahme"));
        }

        /// <summary>
        /// ermittelt die Anzahl der Tage von Aufnahme zu Entlassung
        /// </summary>
        /// <param name="datumAufnahme"></param>
        /// <param name="datumEntlassung"></param>
        /// <returns></returns>
        public static int BerechneDauerAufenthalt(DateTime? datumAufnahme, DateTime? datumEntlassung)
        {
            // Both the admission day and the discharge day count. Example: admitted on the 3rd and
            // discharged on the 5th gives 2 + 1 = 3 days. Without a discharge date the stay counts
            // as one day. If the discharge date is set but the admission date is null, .Value
            // throws.
            return datumEntlassung == null ? 1 : (int)((datumEntlassung - datumAufnahme).Value.TotalDays) + 1;
        }

        #endregion

        /// <summary>
        /// berechnet die GFR aus dem Kreatinin
        /// </summary>
        /// <param name="tmpKreatinin"></param>
        /// <param name="einheitKreatininBezeichnung"></param>
        /// <param name="istWeiblich"></param>
        private delegate double BerechnungGFRHandler(double tmpKreatinin, string einheitKreatininBezeichnung, bool istWeiblich);

        /// <summary>
        /// löst eine Aktion aus, wenn der Verlauf verändert wurde
        /// </summary>
        /// <param name="sender">auslösendes Objekt</param>
        /// <param name="e">die eventBedingungenHandler</param>
        public delegate void EigenschaftFuerLaboruntersuchungGeaendertHandler(object sender, VerlaufEigenschaftLaboruntersuchungGeaendertEventArgs e);
        #endregion
    }
    /// <summary>
    /// für die Anzeige in der Liste
    /// </summary>
    [DataContract(Name = "verlauftab", Namespace = "")]
    public class VerlaufTabelle
    {
        #region private Felder

        /// <summary>
        /// bestimmt den Modus für die Einheitenanzeige
        /// </summary>
        private AuflistungenKontextMenue.modusBearbeitung _modusBearbeitung;

        /// <summary>
        /// Zusatzdatum
        /// </summary>
        private DateTime _datum;
        /// <summary>
        /// Zusatzdatum
        /// </summary>
        private DateTime? _datumOriginal;
        /// <summary>
        /// wird in der Anzeige #nachgefügt
        /// </summary>
        private string _einheit;
        /// <summary>
        /// angezeigter Wert
        /// </summary>
        private string _wert;
        /// <summary>
        /// wenn zweites Feld an einem Datum (Bsp. Flüssigkeitsbilanz)
        /// </summary>
        private string _wert2;

        private ControlTemplate _artAenderung;
        #endregion

        /// <summary>
        /// der Klasse zugeordneter Bezeichner des VFP-Views/C#-Datenvertrages
        /// </summary>
        private const string BEZEICHNUNGXMLALIAS = "verlauftab";

        #region Eigenschaften

        /// <summary>
        /// Zusatzdatum
        /// </summary>
        [DataMember(Name = "datum")]
        public DateTime datum
        {
            get { return _datum; }
            set { _datum = value; }
        }

        /// <summary>
        /// Zusatzdatum
        /// </summary>
        public DateTime? datumOriginal
        {
            get { return _datumOriginal; }
            set { _datumOriginal = value; }
        }
        /// <summary>
        /// wird in der Anzeige #nachgefügt
        /// </summary>
        [DataMember(Name = "einheit")]
        public string einheit
        {
            get { return _einheit; }
            set { _einheit = value; }
        }

        /// <summary>
        /// angezeigter Wert
        /// </summary>
        [DataMember(Name = "wert")]
        [ZeichenkettenKonvertierung]
        public string wert
        {
            get { return _wert; }
            set { _wert = value; }
        }
        /// <summary>
        /// wenn zweites Feld an einem Datum (Bsp. Flüssigkeitsbilanz)
        /// </summary>
        [ZeichenkettenKonvertierung]
        public string wert2
        {
            get { return _wert2; }
            set { _wert2 = value; }
        }

        public ControlTemplate artAenderung
        {
            get { return _artAenderung; }
            set { _artAenderung = value; }
        }

        /// <summary>
        /// kombiniert den Wert mit der Einheit
        /// </summary>
        public string WertEinheit
        {
            get
            {
                // In Normal and Anzeige the unit is added for display. In Bearbeitung and in any
                // other mode, wert is returned as it is, because after an edit it already contains
                // its units.
                switch (_modusBearbeitung)
                {
                    case AuflistungenKontextMenue.modusBearbeitung.keine:
                        return haengeEinheitAn(wert);
                    case AuflistungenKontextMenue.modusBearbeitung.anzeige:
                        return haengeEinheitAn(wert);
                    case AuflistungenKontextMenue.modusBearbeitung.bearbeitet:
                        return wert;
                    default:
                        return wert;
                }
            }
        }

        /// <summary>
        /// gibt die Sichtbarkeit des Datums für die TextBlocks für das Datum an der vorhergehenden Untersuchung an, wenn in einem Listeneintrag das Datum der vorh. Unters eingegeben wurde
        /// </summary>
        public Visibility sichtbarkeitDatumOriginal
        {
            get
            {
                // The original date is shown only when one has been set. datumOriginal has no
                // DataMember, so it is never filled from the loaded data.
                return _datumOriginal != null ? Visibility.Visible : Visibility.Collapsed;
            }
        }
        #endregion

        /// <summary>
        /// für Serialisierung
        /// </summary>
        public VerlaufTabelle()
        {
        }

        /// <summary>
        /// für die Listenerstellung
        /// </summary>
        /// <param name="modus"></param>
        public VerlaufTabelle(AuflistungenKontextMenue.modusBearbeitung modus)
        {
            _modusBearbeitung = modus;
        }



        #region Funktionen / Methoden

        /// <summary>
        /// setzt den angepassten Modus
        /// </summary>
        /// <param name="untersuchung"></param>
        /// <param name="auswahlOption"></param>
        /// <param name="feldEigenschaft"></param>
        /// <param name="feldEigenschaft2"></param>
        public void wertInzwischenGeaendert(BasisUntersuchungsdatenPatient untersuchung, AuswahlOption auswahlOption, PropertyInfo feldEigenschaft, PropertyInfo feldEigenschaft2)
        {
            if (untersuchung == null)
                return;
            bool tmpAenderung = false;
            if (auswahlOption != null) // Auswahloptionen
            {
                // A value read as null here throws on ToString. The field is expected to hold a
                // value whenever an option class is passed in.
                string tmpBezeichnungNeu = feldEigenschaft.GetValue(untersuchung).ToString();
                string tmpBezeichnungAlt = wert;
                if (tmpBezeichnungNeu != tmpBezeichnungAlt)
                {
                    // The new value is shown above the old one in brackets. Each part gets the
                    // unit through setzeWerteZusammen, so the new wert already carries the unit.
                    wert = setzeWerteZusammen(tmpBezeichnungNeu, tmpBezeichnungAlt);
                    tmpAenderung = true;
                }
            }
            else
            {
                // Both sides pass through the culture conversion before they are compared, so the
                // same number written with a different decimal separator does not count as a
                // change.
                string tmpWertNeu = Umrechner.umwandlungKultur(feldEigenschaft.GetValue(untersuchung).ToString(), false);
                string tmpWertAlt = Umrechner.umwandlungKultur(wert, false);
                if (tmpWertNeu == "0")
                {
                    // Only an int or double field turns a stored 0 into an empty string, so a zero
                    // that was never entered does not show up as a change. A string field holding
                    // "0" keeps it.
                    if (feldEigenschaft.PropertyType == typeof(int) || feldEigenschaft.PropertyType == typeof(double))
                    {
                        tmpWertNeu = string.Empty;
                    }
                }

                // AllowDecimalPoint permits no sign and no group separator, so a negative value or
                // one with thousands separators fails to parse and is compared as text.
                NumberStyles zulaessigeZeichen = NumberStyles.AllowDecimalPoint;
                double wDoubleTmpNeu;
                double wDoubleTmpAlt;
                // Both values have to parse before they are compared as numbers, so "1,50" and
                // "1,5" count as equal. If either one fails to parse, the comparison below falls
                // back to plain text.
                bool istDouble = double.TryParse(tmpWertNeu, zulaessigeZeichen, CultureInfo.CurrentCulture, out wDoubleTmpNeu);
                istDouble &= double.TryParse(tmpWertAlt, zulaessigeZeichen, CultureInfo.CurrentCulture, out wDoubleTmpAlt);

                if (istDouble)
                {
                    if (wDoubleTmpNeu != wDoubleTmpAlt)
                    {
                        wert = setzeWerteZusammen(wDoubleTmpNeu.ToString(), wDoubleTmpAlt.ToString());
                        tmpAenderung = true;
                    }
                }
                else
                {
                    if (tmpWertNeu != tmpWertAlt)
                    {
                        wert = setzeWerteZusammen(tmpWertNeu, tmpWertAlt);
                        tmpAenderung = true;
                    }
                }
            }
            // Wert 2
            if (feldEigenschaft2 != null)
            {
                string tmpBezeichnungNeu = feldEigenschaft2.GetValue(untersuchung).ToString();
                string tmpBezeichnungAlt = wert2;
                if (tmpBezeichnungNeu != tmpBezeichnungAlt)
                {
                    wert2 = setzeWerteZusammen(tmpBezeichnungNeu, tmpBezeichnungAlt);
                    tmpAenderung = true;
                }
            }
            if (tmpAenderung)
            {
                // Switching to Bearbeitung stops WertEinheit from appending the unit again,
                // because wert already holds it after setzeWerteZusammen.
                _modusBearbeitung = AuflistungenKontextMenue.modusBearbeitung.bearbeitet;
                artAenderung = SprachDateien.ladeRessource<ControlTemplate>("vktBearbeiten");
            }
        }

        /// <summary>
        /// verknüpft wertNeu mit wertAlt
        /// </summary>
        /// <param name="wertNeu">neue bestätigte Wert</param>
        /// <param name="wertAlt">ursprünglicher Wert - kann null sein</param>
        /// <returns>verknüpfte Zeichenkette</returns>
        private string setzeWerteZusammen(string wertNeu, string wertAlt)
        {
            wertNeu = haengeEinheitAn(wertNeu);
            wertAlt = haengeEinheitAn(wertAlt);
            // With an empty or null old value only the new value is returned, with no bracketed
            // line. Example: new "7,2" and old "6,8" with unit "%" give "7,2 %", a line break,
            // then "(6,8 %)".
            wertAlt = !string.IsNullOrEmpty(wertAlt) ? Environment.NewLine + "(" + wertAlt + ")" : string.Empty;
            return wertNeu + wertAlt;
        }

        private string haengeEinheitAn(string wert)
        {
            // The unit is appended only when both the unit and the value are non-empty, so an
            // empty value never shows a lone unit.
            if (!string.IsNullOrEmpty(einheit) && !string.IsNullOrEmpty(wert))
            {
                wert = wert + " " + einheit;
            }
            return wert;
        }

        /// <summary>
        /// läd die Werte eines Feldes für die Anzeige in der Liste
        /// </summary>
        /// <param name="patient"></param>
        /// <param name="feld"></param>
        /// <param name="tabelle"></param>
        /// <param name="datumsFeld">gibt an, ob es ein Feld mit Datum ist</param>
        /// <param name="einheitFix"></param>
        /// <param name="einheitVariabel"></param>
        /// <param name="validiereNull">gibt an, ob bei einem Wert 0 eine Fehlermeldung angezeigt wird</param>
        /// <param name="optionAuswahl">Wenn klassifizierte Werte genutzt werden, dann hier Übergabe der Optionsklasse</param>
        /// <param name="anzeigePfad">der Pfad des xaml-files, für das die Aktion ausgeführt wird; wird verwendet, um ein korrektes Menü zu erstellen</param>
        /// <param name="listeDatenGeladen">die geladenen Daten; wenn null, wird von den Dateien geladen</param>
        /// <returns></returns>
        public static VerlaufTabelleListe ladeDaten(Stamm patient, string feld, string tabelle, bool datumsFeld, string einheitFix, AuflistungenEinheitendefinition.einheitendefinitionParameter einheitVariabel,
            bool validiereNull, AuswahlOption optionAuswahl, string anzeigePfad, BasisUntersuchungsdatenPatientListe listeDatenGeladen, PropertyInfo feldEigenschaft, string funktionLadeDaten)
        {
            DatenbehaelterDBF<VerlaufTabelleListe, VerlaufTabelle> behaelter = new DatenbehaelterDBF<VerlaufTabelleListe, VerlaufTabelle>();

            //genutzte Einheitendefinition
            QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef.Einheitendefinition tmpEinheitDef = ((QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef.EinheitendefinitionListe)System.Windows.Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition]).passendeEinheitendefinition(DateTime.Today);

            behaelter.vfpFunktion = funktionLadeDaten;
            behaelter.xmlDatenVertrag = BEZEICHNUNGXMLALIAS;
            behaelter.patient = patient.patnummer;
            behaelter.sonstige1 = feld;
            behaelter.sonstige2 = tabelle;
            behaelter.sonstige3 = einheitFix;
            // The variable unit field is taken from the unit definition valid today, not from the
            // visit date.
            behaelter.sonstige4 = tmpEinheitDef.holeEinheitTabellenfeld(einheitVariabel);
            // The flag is passed as text, as "True" or "False".
            behaelter.sonstige5 = validiereNull.ToString();

            VerlaufTabelleListe lstDaten = behaelter.ladeListe();

            if (lstDaten != null)
            {
                // Defaults are applied only to a list that was loaded. A null list is returned as
                // it is.
                lstDaten.setzeStandardwerte(datumsFeld, einheitFix, einheitVariabel, optionAuswahl, anzeigePfad, listeDatenGeladen, feldEigenschaft, feld);
            }

            return lstDaten;
        }
        #endregion
    }
}
