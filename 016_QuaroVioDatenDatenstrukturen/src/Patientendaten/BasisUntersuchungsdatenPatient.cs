using System;
using System.Windows;
using System.Xml;
using System.Runtime.Serialization;
using System.Reflection;
using System.Data;

using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenzugriff;
using static QuaroVio.Daten.Allgemein.BasisKlassen.FuzzyDatum;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.Strukturen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Datenstrukturen.Benutzereinstellungen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Allgemein.Funktionen.Uhrzeit;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.InterfacesPatient;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Daten.Datenstrukturen.Diabetologie;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Transplantation;
using QuaroVio.Daten.AuswahlOptionen.Klassen.ErkrankungenNebendiagnosen;
using System.Dynamic;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen.LoeschErsatz;
using QuaroVio.Daten.Datenstrukturen.AllgemeineBasisklassen;
using QuaroVio.Allgemein.XmlDokumente;
using Zeichenketten = QuaroVio.Allgemein.Funktionen.Zeichenketten;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Beschreibung der Klasse BasisUntersuchungsdatenPatient, kapselt grundlegende Eigenschaften von Untersuchungsdaten von Patienten
    /// </summary>
    [DataContract(Name = BasisUntersuchungsdatenPatient.BEZEICHNUNGXMLALIAS, Namespace = "")]
    public abstract class BasisUntersuchungsdatenPatient : BasisUntersuchungsdaten
    {
        #region Felder und Properties

        #region BasisUntersuchungsdatenPatient

        //Handler für die Übernahme der geladenen Daten
        public static LadeDatenUebernahmeHandler _handlerLadeDatenUebernahme;
        public delegate TerminListe LadeDatenUebernahmeHandler(int patNum);

        //Definiton der Methodenbezeichnungen
        public const string BEZEICHNUNGMETHODELOESCHEDATENSATZ = "loescheDatensatz";
        public const string BEZEICHNUNGMETHODELADEDATENSATZ = "ladeDatensatz";
        public const string BEZEICHNUNGMETHODESPEICHEREDATENSATZ = "speichereDatensatz";

        public const string BEZEICHNUNGFELDAUFDAT = "auf_dat";
        public const string BEZEICHNUNGFELDPATNR = "pat_nr";
        public const string BEZEICHNUNGFELDSIGNATUR = "signatur";
        public const string BEZEICHNUNGFELDNACHNAME = "name";
        public const string BEZEICHNUNGFELDVORNAME = "vorname";
        public const string BEZEICHNUNGXMLALIAS = "vfpbasisuntersuchungsdaten";

        #region Defintion der Grenzen im bezug zum Alter
        /// <summary>
        /// bildet die Grenze für die Behandlung von Kindern und Jugendlichen bzgl. der Blutzuckermessungen
        /// </summary>
        private const int GRENZEBM = 11;
        #endregion

        #region Felder
        /// <summary>
        /// Feld Patientennummer
        /// </summary>
        private int _patnummer;

        /// <summary>
        /// Feld Signatur
        /// </summary>
        private Signatur _signatur;

        /// <summary>
        /// Feld Nachname
        /// </summary>
        private string _nachname;

        /// <summary>
        /// Feld Vorname
        /// </summary>
        private string _vorname;

        /// <summary>
        /// Feld Untersuchungsdatum
        /// </summary>
        private DateTime _untersuchungsdatum;

        /// <summary>
        /// Feld Alter
        /// </summary>
        private double _alter;

        /// <summary>
        /// Feld Löschung
        /// bezeichnet, ob ein Datensatz als gelöscht markiert ist
        /// </summary>
        private bool _alsGeloeschtMarkiert;
        #endregion
        #endregion

        #region methodische Properties
        /// <summary>
        /// gibt an, ob die Klasse von einem übergeordneten Verlauf abhängt oder nicht
        /// </summary>
        [KopierenNichtErlaubt()]
        public abstract bool istVonVerlaufAbhaenging { get; }

        /// <summary>
        /// gibt den XmlAlias der Untersuchungsdaten an
        /// </summary>
        [KopierenNichtErlaubt()]
        public abstract string xmlAlias { get; }

        /// <summary>
        /// gibt die Tabelle an, mit der die Untersuchungsdaten abgelegt sind
        /// </summary>
        [KopierenNichtErlaubt()]
        public abstract string bezeichnungTabelle { get; }
        #endregion

        #region Properties

        /// <summary>
        /// Property Patientennummer
        /// </summary>
        [DataMember(Name = BasisUntersuchungsdatenPatient.BEZEICHNUNGFELDPATNR)]
        [Woerterbucheintrag("wbPatientennummer")]
        public int patnummer
        {
            get { return _patnummer; }
            set { _patnummer = value; HinweisEigenschaftGeaendert("patnummer"); }
        }

        /// <summary>
        /// Property Signatur
        /// </summary>
        [DataMember(Name = BasisUntersuchungsdatenPatient.BEZEICHNUNGFELDSIGNATUR)]
        [Woerterbucheintrag("wbSignatur")]
        public Signatur signatur
        {
            get { return _signatur; }
            set { _signatur = value; HinweisEigenschaftGeaendert(BasisUntersuchungsdatenPatient.BEZEICHNUNGFELDSIGNATUR); }
        }

        [DataMember(Name = BEZEICHNUNGFELDNACHNAME)]
        [Woerterbucheintrag("wbNachname")]
        [ZeichenkettenKonvertierung()]
        public string nachname
        {
            get { return _nachname; }
            set { _nachname = value; HinweisEigenschaftGeaendert("nachname"); }
        }

        [DataMember(Name = BasisUntersuchungsdatenPatient.BEZEICHNUNGFELDVORNAME)]
        [Woerterbucheintrag("wbVorname")]
        [ZeichenkettenKonvertierung()]
        public string vorname
        {
            get { return _vorname; }
            set { _vorname = value; HinweisEigenschaftGeaendert(BasisUntersuchungsdatenPatient.BEZEICHNUNGFELDVORNAME); }
        }

        [DataMember(Name = BEZEICHNUNGFELDAUFDAT)]
        [Woerterbucheintrag("wbUntersuchungsdatum")]
        public virtual DateTime untersuchungsdatum
        {
            get { return _untersuchungsdatum; }
            set { _untersuchungsdatum = value; HinweisEigenschaftGeaendert("untersuchungsdatum"); alter = BasisUntersuchungsdaten.berechneAlter(value, strktStammdaten); }
        }

        public double alter
        {
            get { return _alter; }
            set
            {
                // Only positive ages are stored, and each change also raises change notices for
                // the three age flags that derive from it.
                if (value > 0)
                {
                    _alter = value; HinweisEigenschaftGeaendert("alter"); HinweisEigenschaftGeaendert("istAlterPaediatrisch"); HinweisEigenschaftGeaendert("ueberGrenzeBM"); HinweisEigenschaftGeaendert("pubertaer");
                };
            }
        }

        /// <summary>
        /// gibt an, ob Patient z.Z. pädiatrisch ist
        /// </summary>
        [KopierenNichtErlaubt()]
        public bool istAlterPaediatrisch
        {
            // Pediatric means under 21 years. The comparison uses the fractional age, so 20.9
            // still counts.
            get { return alter < 21; }
        }

        /// <summary>
        /// gibt an, ob Patient über der Grenze bm ist
        /// </summary>
        [KopierenNichtErlaubt()]
        public bool ueberGrenzeBM
        {
            // True from an age above 11, for example 11.5. This is a strict comparison against
            // GRENZEBM, unlike pubertaer.
            get { return alter > BasisUntersuchungsdatenPatient.GRENZEBM; }
        }

        /// <summary>
        /// gibt an, ob Patient mindestens 12 Jahre alt ist
        /// </summary>
        [KopierenNichtErlaubt()]
        public bool pubertaer
        {
            // Inclusive limit: exactly 12.0 years is already true.
            get { return alter >= 12; }
        }

        /// <summary>
        /// Property Löschung
        /// bezeichnet, ob ein Datensatz als gelöscht markiert ist
        /// </summary>
        public bool alsGeloeschtMarkiert
        {
          get { return _alsGeloeschtMarkiert; }
          set { _alsGeloeschtMarkiert = value; }
        }

        /// <summary>
        /// gibt das Datum an, unter dem der aktuelle Datensatz abgespeichert ist
        /// </summary>
        [KopierenNichtErlaubt()]
        public DateTime DatumSpeicherung
        {
            get
            {
                // Once the record is stored, the date it was saved under (datumOriginal) is
                // returned, so a changed examination date is not yet taken as the storage key.
                if (!datenInDatenbank)
                { return untersuchungsdatum; }
                else
                { return datumOriginal; };
            }
        }
        #endregion


        #region Konstruktoren
        /// <summary>
        /// Konstruktor 1
        /// </summary>
        public BasisUntersuchungsdatenPatient()
        {
        }

        /// <summary>
        /// Konstuktor 2
        /// </summary>
        /// <param name="patNum">aktuelle Patientennummer</param>
        /// <param name="datum">im Datensatz enthaltenes Datum</param>
        public BasisUntersuchungsdatenPatient(int patNum, DateTime datum) : base()
        { }

        #endregion


        #region Validierung

        /// <summary>
        /// prüft, ob das eingegebene Datum ein regulärer Datenwert ist ist
        /// </summary>
        /// <param name="datumNullable">Nullable<DateTime>, auf das geprüft werden soll</param>
        /// <returns> bool, ob das Datum patientenbezogen korrekt ist</returns>
        protected bool validiereDatumPatientenbezogen(DateTime? datumNullable)
        {
            // With validation switched off every check passes, and no message is shown.
            if (!validierungErlaubt) return true;

            return BasisUntersuchungsdaten.validiereDatumPatientenbezogen(datumNullable, "wbDatum", strktStammdaten);
        }

        /// <summary>
        /// prüft, ob das eingegebene Datum ein regulärer Datenwert ist ist
        /// </summary>
        /// <param name="datum">Patientenfuzzydatum, das geprüft werden soll</param>
        /// <returns> bool, ob das Datum patientenbezogen korrekt ist</returns>
        protected bool validiereDatumPatientenbezogen(FuzzyDatum datum)
        {
            if (!validierungErlaubt) return true;

            return validiereDatumPatientenbezogen(datum, "wbDatum", strktStammdaten);
        }

        /// <summary>
        /// prüft ein eingegebenes Pflichtdatum
        /// </summary>
        /// <param name="datumPruefung">das zu prüfende Datum</param>
        /// <returns>TRUE wenn Datum abgespeichert werden darf, ansonsten FALSE</returns>
        protected bool validiereDatumLeer(DateTime? datumPruefung)
        {
            if (!validierungErlaubt) { return true; };

            // A missing date is reported to the user and blocks saving.
            if (!datumPruefung.HasValue)
            {
                MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungDatumsfeldLeer"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// prüft ein Datum, ob es im Untersuchungszeitraum verläuft, als Vorraussetzung wird angenommen, dass feglegt ist,
        /// in welchem Datenbereich welche Daten vorhanden sind
        /// dabei kommt es nicht auf den Verlauf, dem ein Untersuchungsdatensatz angehört, an 
        /// bzw. unter Umständen zwischen Verläufen hin und her
        /// dabei wird der Unterschied zwischen älteren und jüngeren Behandlungsverläufen im System berücksichtigt
        /// </summary>
        /// <param name="tmpDatum">zu prüfendes Datum</param>
        /// <returns>bool, True bei erlaubtem Datum, False sonst</returns>
        public bool validiereDatumUnabhaengig(DateTime? tmpDatum, Verlauf verlauf, int range)
        {
            if (!validierungErlaubt) { return true; };

            // Prüfung, ob Datum vorhanden
            if (!validiereDatumLeer(tmpDatum)) return false;

            //  Prüfung, ob Datum im Verlauf zulässig ist
            if (verlauf != null)
                if (!verlauf.istDatumInnerhalbRange(tmpDatum, range)) return false;

            //  Prüfung, ob Datum gültig ist
            if (untersuchungsdatum != DateTime.MinValue)
                if (!BasisUntersuchungsdaten.validiereDatumPatientenbezogen(untersuchungsdatum, "wbUntersuchungsdatum", strktStammdaten)) return false;

            return BasisUntersuchungsdaten.validiereDatumPatientenbezogen(tmpDatum, "wbUntersuchungsdatum", strktStammdaten);
        }

        /// <summary>
        /// prüft die Plausibilität eines eingegeben Datums für das Untersuchungsdatum innerhalb der Untermasken
        /// </summary>
        /// <param name="udat">Untersuchungsdatum</param>
        /// <param name="lstTermine">TerminListe</param>
        /// <returns></returns>
        public bool validiereUntersuchungsdatumUntermaske(DateTime? udat, TerminListe lstTermine, bool verlaufVorhanden, bool validiereDoppeltesDatum)
        {
            if (!validierungErlaubt) { return true; };

            //  Prüfung, ob das Datum leer ist
            if (istDatumLeer(udat)) return false;
            
            //  Prüung bei Bestehen eines Verlaufs
            if (verlaufVorhanden)
            {
                // besteht schon ein Verlauf, muss man für die Untermaske nochmal nachfragen, ob das Datum geändert werden soll und ob damit die Betreuung differiert 
                MessageBoxResult ergebnis = MeldungStop.meldung
                    (SprachDateien.ladeZeichenKetten("wbMeldungUntersuchungsdatumUntermaskeAendern"), 
                    SprachDateien.ladeZeichenKetten("wbUntersuchungsdatumAenderung"),
                              MessageBoxButton.YesNo);
                // Any answer other than Yes keeps the old date.
                if (!ergebnis.Equals(MessageBoxResult.Yes)) return false;
            }
      
            //  Prüfung auf Gültigkeit des Datums
            if (!BasisUntersuchungsdaten.validiereDatumPatientenbezogen(udat, "wbUntersuchungsdatum", strktStammdaten)) return false;
                
            //  Prüfung, ob Datum schon vorhanden ist
            if (BasisUntersuchungsdaten.istDatumDoppeltVorhanden(lstTermine, udat, validiereDoppeltesDatum)) return false;
            
            return true;
        }
     #endregion

        /// <summary>
        /// prüft das eingegebene vom letztbekannten Untersuchungsdatum auf Gleichheit
        /// wird als Vorraussetzung benötigt, um die Eigenschaften eines neuen Datensatzes zu kopieren und anschließend veränderbar zu machen.
        /// </summary>
        /// <param name="datum">Datum, welches geprüft werden soll</param>
        /// <returns></returns>
        protected bool pruefeObNullableDatumBefuellt(DateTime? datum)
        {
            if (!datum.HasValue) return false;

            // True only when a date is given and it differs from the current examination date. A
            // null date and a date equal to the examination date both give false.
            return (Umrechner.datetimeNullableToDatetime(datum) != untersuchungsdatum);
        }        


        /// <summary>
        /// prüft, ob Eigenschaft einen Wert zugewiesen bekommen hat, zugewiesener Wert ist nicht null
        /// </summary>
        /// <param name="eigenschaft">Property, das geprüft werden soll</param>
        /// <returns></returns>
        protected bool pruefeObWerteEingegebenDatentypPruefung (PropertyInfo eigenschaft)
        {
            // Dispatch is by the full type name string, so renaming or moving one of the listed
            // classes sends it to the default branch.
            switch (eigenschaft.PropertyType.ToString())
            {
                case "System.Int32":
                    if (Datenpruefung.pruefeObWertEingegeben((int)eigenschaft.GetValue(this, null))) return true;
                    break;
                case "System.Double":
                    if (Datenpruefung.pruefeObWertEingegeben((double)eigenschaft.GetValue(this, null))) return true;
                    break;
                case "System.String":
                    if (Datenpruefung.pruefeObWertEingegeben((string)eigenschaft.GetValue(this, null))) return true;
                    break;
                case "System.Boolean":
                    // For booleans the value itself counts as entered: false is treated the same
                    // as "not entered".
                    return (bool)eigenschaft.GetValue(this, null);
                case "System.Nullable`1[System.DateTime]":
                    if (eigenschaft.GetValue(this, null) != null) return true;
                    break;
                case "QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.Insulin":
                    if (Insulin.pruefeObWertEingegeben((QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.Insulin)eigenschaft.GetValue(this, null), 1)) return true;
                    break;
                case "QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.InsulinTypKlar":
                    // The three insulin type options use "---" as their empty marker, not a
                    // WertLeer attribute.
                    if (AuswahlOption.pruefeObWertEingegeben((AuswahlOption)eigenschaft.GetValue(this, null), "---")) return true;
                    break;
                case "QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.InsulinTypVerzoegert":
                    if (AuswahlOption.pruefeObWertEingegeben((AuswahlOption)eigenschaft.GetValue(this, null), "---")) return true;
                    break;
                case "QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.InsulinTypWoche":
                    if (AuswahlOption.pruefeObWertEingegeben((AuswahlOption)eigenschaft.GetValue(this, null), "---")) return true;
                    break;
                default:
                    {
                        // prüft, ob der Wert einen Wert zugewiesen bekommen hat (fuer alle Auswahloptionen)
                        if (eigenschaft.PropertyType.BaseType == typeof(AuswahlOption))
                        {
                            WertLeerAttribute wertLeerSetzen = eigenschaft.GetCustomAttribute<WertLeerAttribute>(true);
                            string wertLeer = "";
                            if (wertLeerSetzen != null) wertLeer = wertLeerSetzen.wertLeer;
                            if (AuswahlOption.pruefeObWertEingegeben((AuswahlOption)eigenschaft.GetValue(this, null), wertLeer)) return true;
                        }
                        else { MessageBox.Show(eigenschaft.Name + ": " + eigenschaft.PropertyType.ToString()); };
                        break;
                    }
            }
            return false;
        }


      #region Methoden für Arztbrief

        /// <summary>
        /// gibt den Wert eines Datums für den Arztbrief zurück
        /// </summary>
        /// <param name="wert">Zeichenkette mit Datumswert</param>
        /// <returns></returns>
        public FeldDefinition arztbriefDatum(string wert)
        {
            if (!string.IsNullOrEmpty(wert))
            {
                // Parseable input is reformatted to the short date pattern of the current culture,
                // and empty or null input is returned unchanged.
                if (DateTime.TryParse(wert, out DateTime tmpDatum))
                { wert = tmpDatum.ToShortDateString(); }
                else
                {
                    wert = RegulaereAusdruecke.ersetzeZiffernDurchLeerzeichen(tmpDatum.ToShortDateString());
                }
            }

            return new FeldDefinition { wert = wert };
        }

        /// <summary>
        /// gibt den Wert eines Datums für den Arztbrief zurück
        /// </summary>
        /// <param name="wert">Zeichenkette mit Datumswert</param>
        /// <returns></returns>
        public FeldDefinition arztbriefFuzzydatum(string wert)
        {
            string tmp = string.Empty;
            if (!string.IsNullOrEmpty(wert))
            {
                // The expected input is "date|kind". A value without '|' makes feld[1] throw
                // IndexOutOfRangeException.
                string[] feld = wert.Split(separator: '|');
                DateTime? datum = Umrechner.setzeDatum(feld[0]);
                tmp = new FuzzyDatum(ladeArtFuzzy(feld[1]), datum).textAusgabe;
            }
            return new FeldDefinition { wert = tmp };
        }

        /// <summary>
        /// gibt den Wert zweier Zeichenketten mit / verbunden zurück
        /// </summary>
        /// <param name="parameter">Zeichenkette mit folgendem Aufbau: linke Zeichenkette|rechte Zeichenkette</param>
        /// <returns></returns>
        public FeldDefinition arztbriefRechtsLinks(string parameter)
        {
            string wert = "";

            // parameter must not be null here, since Split is called on it without a check.
            string[] feld = parameter.Split(separator: '|');
            // Fewer than two parts give an empty string. Parts after the second are ignored, so
            // "a|b|c" becomes "a / b".
            if (feld.Length >= 2)
            {
                wert = wert + feld[0] + " / " + feld[1];
            }
            return new FeldDefinition { wert = wert };
        }

        /// <summary>
        /// gibt die lange Ausgabe eines Ja/Nein/Unbekannt-Wertes für rechts und links zurück
        /// </summary>
        /// <param name="parameter">Zeichenkette mit den Werten für rechts und links</param>
        /// <returns></returns>
        public FeldDefinition arztbriefRechtsLinksJaNeinUnbekannt(string parameter)
        {
            return new FeldDefinition { wert = JaNeinUnbekannt.holeAusgabeRechtsLinksLang(parameter) };
        }

        /// <summary>
        /// gibt die lange Bezeichnung eines Ja/Nein/Unbekannt-Wertes zurück
        /// </summary>
        /// <param name="parameter">Zeichenkette mit dem Wert</param>
        /// <returns></returns>
        public FeldDefinition arztbriefJaNeinUnbekannt(string parameter)
        {
            return new FeldDefinition { wert = JaNeinUnbekannt.holeBezeichnungLang(parameter) };
        }

        #endregion
        /// <summary>
        /// gibt die Untersuchungsdaten über Virtalisierung an
        /// </summary>
        public virtual DateTime holeUntersuchungsdatum()
        {
            return untersuchungsdatum;
        }

        /// <summary>
        /// gibt die Untersuchungsdaten über Virtalisierung an
        /// </summary>
        public virtual void setzeWeiteresUntersuchungsdatum(DateTime? datum)
        {}

   
        /// <summary>
        /// abstrakte Methode, setzt die Standardwerte 
        /// </summary>
        protected abstract void setzeStandardwerte();

        /// <summary>
        /// sichert die im Formular vorgenommenen Untermaskeneintagungen in der Datenbank
        /// </summary>
        public bool speichereDatenUntermaske()
        {
            bool tmpErgebnis = true;

            try
            {
                //  prüft, ob die modifizierbaren Werte gefüllt sind, falls nicht, wird abgebrochen
                if (!datenInDatenbank & !pruefeObDatenEingetragen()) return true;

                if (!alsGeloeschtMarkiert)
                { //  Abspeichern des Datensatzes in der Datenbank
                    // The save method is looked up by name on the concrete type and invoked as a
                    // static method with this record as its only argument, so every derived class
                    // must declare a public static method named by
                    // BEZEICHNUNGMETHODESPEICHEREDATENSATZ that takes one parameter. A record that
                    // was never loaded for editing (datenGeladen false) is not written back.
                    if (datenGeladen) GetType().GetMethod(BasisUntersuchungsdatenPatient.BEZEICHNUNGMETHODESPEICHEREDATENSATZ).Invoke(null, new object[] { this });     
                }
                else
                {
                    // The record is deleted first, then the appointment of the organ examination
                    // on the same patient and date is looked up, its sub-forms are reset for this
                    // patient and its entry is removed, in that order.
                    loescheDaten();
                    Termin termin = Termin.holeZugehoerigeUntermasken(patnummer, untersuchungsdatum, AuflistungenVerlauf.artUntersuchung.untermaske);
                    termin.setzeUntermaskenAktuellerTermin(patnummer);
                    termin.loescheWDatensatz(patnummer);
                }
            }
            catch (Exception ex)
            {
                tmpErgebnis = false;
                Fehlermeldungen.meldungTyp(ex, GetType());
            }

            return tmpErgebnis;

        }

        /// <summary>
        /// Hilfsmethode zum Löschen der Daten in der Untermaske, da das Löschen der Daten andere Parameter benötigt bei ehemaligen Verlaufsfeldern
        /// </summary>
        private void loescheDaten()
        {
            // The delete method is resolved by name on the concrete type and called statically.
            // Its first two parameters must take the patient number and the examination date. A
            // third parameter is filled only for Verlauf records, with their art, and any other
            // type with a three-parameter delete throws NotSupportedException.
            MethodInfo method = GetType().GetMethod(BasisUntersuchungsdatenPatient.BEZEICHNUNGMETHODELOESCHEDATENSATZ);
            ParameterInfo[] parameter = method.GetParameters();
            object[] para = new object[parameter.Length];
            para[0] = patnummer;
            para[1] = untersuchungsdatum;
            if (parameter.Length == 3)
            {
                if (this is Verlauf verlauf) 
                {
                    para[2] = verlauf.art;
                }
                else 
                {
                    throw new NotSupportedException();
                }                
            } 
                        
            method.Invoke(null, para);
        }

        /// <summary>
        /// setzt die Standardwerte eines Untersuchungsdatensatzes
        /// </summary>
        /// <param name="patientenummer">die Patientennnummer des Untersuchungsdatensatzes</param>
        /// <param name="Untersuchungsdatum">das Datum des Untersuchungstermins</param>
        /// <param name="sign">die Signatur des Untersuchungsdatensatzes</param>
        public void setzeStandardWerteDatenGeladen(int patientenummer, DateTime Untersuchungsdatum, Signatur sign)
        {
            // Marks the record as stored but not loaded, with datumOriginal set to the given date,
            // so DatumSpeicherung returns it and speichereDatenUntermaske does not save it again.
            patnummer = patientenummer;
            untersuchungsdatum = Untersuchungsdatum;
            signatur = sign;
            datumOriginal = Untersuchungsdatum;
            datenGeladen = false;
            datenInDatenbank = true;
        }

        /// <summary>
        /// bestimmt die Einheitendefinition des Patientenobjektes entsprechend des übergebenen Datums
        /// </summary>
        protected void setzeEinheitendefinition()
        {
          setzeEinheitendefinition(untersuchungsdatum);
        }

        #region SetzeEigenschaft

        /// <summary>
        /// setzt eine bestehende EIgenschaft indirekt
        /// </summary>
        /// <param name="bez">Bezeichnung der SEigenschaft</param>
        /// <param name="obj">Objekt, welches gesetzt wird</param>
        public void setzeObjekt(string bez, AuswahlOption obj)
        {
            // Unknown property names are ignored. A value of the wrong type makes SetValue throw
            // ArgumentException.
            PropertyInfo eigenschaft = GetType().GetProperty(bez);
            if (eigenschaft != null)
            {
                eigenschaft.SetValue(this, obj);
            }
        }

        /// <summary>
        /// setzt eine bestehende EIgenschaft indirekt
        /// </summary>
        /// <param name="bez">Bezeichnung der SEigenschaft</param>
        /// <param name="obj">Objekt, welches gesetzt wird</param>
        public void setzeObjekt(string bez, object obj)
        {
            // Unknown property names are ignored. A value of the wrong type makes SetValue throw
            // ArgumentException.
            PropertyInfo eigenschaft = GetType().GetProperty(bez);
            if (eigenschaft != null)
            {
                eigenschaft.SetValue(this, obj);
            }
        }
        #endregion

        /// <summary>
        /// setzt die Eigenschaften für die Bearbeitung eines bereits vorhandenen Datensatzes
        /// </summary>
        /// <param name="datum"></param>
        public void setzeEigenschaftenFuerBearbeitung (DateTime datum)
        {
           // Switches the record to editing: it is saved on the next speichereDatenUntermaske,
           // datumOriginal keeps the storage key and validation becomes active before the standard
           // values are applied.
           datenGeladen = true;
           datumOriginal = datum;
           validierungErlaubt = true;
           setzeStandardwerte();
        }      

        /// <summary>
        /// lädt einen vorhandenen Datensatz aus dem Verlauf, wird im Modus Bearbeiten aufgerufen
        /// </summary>
        /// <param name="ergebnis">füllt das Ergebnis, ist es bereits in der aufrufenden Instanz besetzt, so wird es geändert, ansonsten erzeugt, 
        /// sie werden als Vorraussetzung erwartet.</param>
        /// <param name="stamm">aktuelle Patientenstammdaten</param>
        /// <param name="verl">Verlaufsdaten</param>
        /// <returns>zugehöriger Untersuchungsdatensatz</returns>
        public static T ladeDatensatzFuerBearbeitung<T>(BasisUntersuchungsdatenPatient ergebnis, Stamm stamm, Verlauf verl) where T : BasisUntersuchungsdatenPatient
        {
            return ladeDatensatzFuerBearbeitung<T>(ergebnis, stamm, verl.untersuchungsdatum, verl.signatur);
        }

        /// <summary>
        /// lädt einen vorhandenen Datensatz aus dem Verlauf, wird im Modus Bearbeiten aufgerufen
        /// </summary>
        /// <param name="ergebnis">füllt das Ergebnis, ist es bereits in der aufrufenden Instanz besetzt, so wird es geändert, ansonsten erzeugt, 
        /// sie werden als Vorraussetzung erwartet.</param>
        /// <param name="stamm">aktuelle Patientenstammdaten</param>
        /// <param name="datum">Verlaufsdatum</param>
        /// <param name="signatur">Signatur</param>
        /// <returns>zugehöriger Untersuchungsdatensatz</returns>
        public static T ladeDatensatzFuerBearbeitung<T>(BasisUntersuchungsdatenPatient ergebnis, Stamm stamm, DateTime datum, Signatur signatur) where T : BasisUntersuchungsdatenPatient
        {
            return ladeDatensatzFuerBearbeitung<T>(ergebnis, stamm.patnummer, stamm.nachname, stamm.vorname, datum, signatur);

        }

        /// <summary>
        /// lädt einen vorhandenen Datensatz aus dem Verlauf, wird im Modus Bearbeiten aufgerufen
        /// </summary>
        /// <param name="ergebnis">füllt das Ergebnis, ist es bereits in der aufrufenden Instanz besetzt, so wird es geändert, ansonsten erzeugt, 
        /// sie werden als Vorraussetzung erwartet.</param>
        /// <param name="patNum">Patientennummer des Patient</param>
        /// <param name="nname">Nachname des Patienten</param>
        /// <param name="vname">Vorname des Patienten</param>
        /// <param name="datum">Verlaufsdatum</param>
        /// <param name="signatur">Signatur</param>
        /// <returns>zugehöriger Untersuchungsdatensatz</returns>
        public static T ladeDatensatzFuerBearbeitung<T> (BasisUntersuchungsdatenPatient ergebnis,
                                                       int patNum, string nname, string vname, DateTime datum, Signatur signatur) where T : BasisUntersuchungsdatenPatient
        {
            //  sind die Patientenstammdaten nicht besetzt, werden sie erstellt, ansonsten erfolgt eine Besetzung
            if (ergebnis == null)
            {
                // If no instance is passed, a new T is created and marked as not in the database.
                // An instance that is passed keeps its values and is only marked as stored.
                ergebnis = (BasisUntersuchungsdatenPatient)erstelleNeuenDatensatz<T>(patNum, nname, vname, datum, signatur);
            }
            else
            {
                ergebnis.datenInDatenbank = true;
            }

            // This runs in both branches, so every result leaves in the editing state with
            // datenGeladen set.
            ergebnis.setzeEigenschaftenFuerBearbeitung(datum);
            // The cast throws InvalidCastException if a passed-in ergebnis is not a T.
            return (T)ergebnis;
        }
        #endregion
        #region Methoden für neuen Datensatz
        /// <summary>
        /// erstellt einen neuen Datensatz, wird im Modus Neuanlage aufgerufen
        /// </summary>
        /// <param name="neuerDatensatz">der erstellte Datensatz, ist dieses Feld vorher definiert worden, wird der Datensatz explizit erstellt</param>
        /// <param name="stamm">vorhandene Patientenstammdaten</param>
        /// <param name="datum">Untersuchungsdatum</param>
        /// <param name="signatur">Signatur</param>
        /// <returns>Untersuchungsdatensatz, von dem abgeleitet wird</returns>
        protected static T erstelleNeuenDatensatz<T>(BasisUntersuchungsdatenPatient neuerDatensatz, Stamm stamm, DateTime datum, Signatur signatur) where T : BasisUntersuchungsdatenPatient
        {
            // neuerDatensatz must not be null here, because erstelleNeuenDatensatz assigns to its
            // fields without a check.
            return (T)erstelleNeuenDatensatz(neuerDatensatz, stamm.patnummer, stamm.nachname, stamm.vorname, datum, signatur);
        }


        /// <summary>
        /// erstellt einen neuen Datensatz, wird im Modus Neuanlage aufgerufen
        /// </summary>
        /// <param name="stamm">vorhandene Patientenstammdaten</param>
        /// <param name="datum">Untersuchungsdatum</param>
        /// <param name="signatur">Signatur</param>
        /// <returns>Untersuchungsdatensatz, von dem abgeleitet wird</returns>
        protected static T erstelleNeuenDatensatz<T>(Stamm stamm, DateTime datum, Signatur signatur) where T : BasisUntersuchungsdatenPatient
        { return (T)erstelleNeuenDatensatz(Activator.CreateInstance(typeof(T)) as BasisUntersuchungsdatenPatient, stamm.patnummer, stamm.nachname, stamm.vorname, datum, signatur); }


        /// <summary>
        /// erstellt einen neuen Datensatz, wird im Modus Neuanlage aufgerufen
        /// </summary>
        /// <param name="patNum">Patientennummer des Patient</param>
        /// <param name="nname">Nachname des Patienten</param>
        /// <param name="vname">Vorname des Patienten</param>
        /// <param name="datum">Untersuchungsdatum</param>
        /// <param name="signatur">Signatur</param>
        /// <returns>Untersuchungsdatensatz, von dem abgeleitet wird</returns>
        protected static T erstelleNeuenDatensatz<T>(int patNum, string nname, string vname, DateTime datum, Signatur signatur) where T : BasisUntersuchungsdatenPatient
        { return (T)erstelleNeuenDatensatz(Activator.CreateInstance(typeof(T)) as BasisUntersuchungsdatenPatient, patNum, nname, vname, datum, signatur); }


        /// <summary>
        /// erstellt einen neuen UntersuchungsdatensatzPatient
        /// </summary>
        /// <param name="neuerDatensatz">der erstellte Datensatz, ist dieses Feld vorher definiert worden, wird der Datensatz explizit erstellt</param>
        /// <param name="patNum">Patientennummer des Patient</param>
        /// <param name="nname">Nachname des Patienten</param>
        /// <param name="vname">Vorname des Patienten</param>
        /// <param name="datum">Untersuchungsdatum</param>
        /// <param name="signatur">Signatur</param>
        /// <returns>basisAuswertung, die geladen werden soll</returns>
        protected static BasisUntersuchungsdatenPatient erstelleNeuenDatensatz(BasisUntersuchungsdatenPatient neuerDatensatz, int patNum, string nname, string vname,
                                            DateTime datum, Signatur signatur)
        {
            //  beim Neuanlegen eines Datensatzes besetzt den Standarddatensatz AND weitere relevanten Felder
            neuerDatensatz.patnummer = patNum;
            neuerDatensatz.signatur = signatur;
            neuerDatensatz.nachname = nname;
            neuerDatensatz.vorname = vname;
            // Setting the date also triggers the age calculation in the untersuchungsdatum setter.
            neuerDatensatz.untersuchungsdatum = datum;
            // This is set last, so the record counts as new and DatumSpeicherung returns the
            // examination date.
            neuerDatensatz.datenInDatenbank = false;
            return neuerDatensatz;
        }

        #endregion
        #region Funktionen

        /// <summary>
        /// löscht einen Datensatz
        /// </summary>
        /// <param name="tabelle">Zieltabelle</param>        
        /// <param name="patNr">aktuelle Patientennummer</param>
        public static void loescheDatensatz(string xmlAlias, string tabelle, int patNr, DateTime datum)
        {
            loescheDatensatz(xmlAlias, tabelle, patNr, datum, "loeschedatensatz");
        }

        /// <summary>
        /// löscht einen Datensatz
        /// </summary>
        /// <param name="tabelle">Zieltabelle</param>        
        /// <param name="patNr">aktuelle Patientennummer</param>
        public static void loescheDatensatz(string xmlAlias, string tabelle, int patNr, DateTime datum, string bezProzedur)
        {
            loescheDatensatz(xmlAlias, tabelle, patNr, datum, bezProzedur, string.Empty);
        }

        /// <summary>
        /// löscht einen Datensatz
        /// </summary>
        /// <param name="tabelle">Zieltabelle</param>        
        /// <param name="patNr">aktuelle Patientennummer</param>
        public static void loescheDatensatz(string xmlAlias, string tabelle, int patNr, DateTime datum, string bezProzedur, string filter)
        {
            loescheDatensatz(xmlAlias, tabelle, patNr, datum, bezProzedur, filter, false);

        }

        /// <summary>
        /// löscht einen Datensatz
        /// </summary>
        /// <param name="tabelle">Zieltabelle</param>        
        /// <param name="patNr">aktuelle Patientennummer</param>
        public static void loescheDatensatz(string xmlAlias, string tabelle, int patNr, DateTime datum, string bezProzedur, bool sollNichtProtokolliertWerden)
        {
            loescheDatensatz(xmlAlias, tabelle, patNr, datum, bezProzedur, string.Empty, sollNichtProtokolliertWerden);
        }

        /// <summary>
        /// löscht einen Datensatz
        /// </summary>
        /// <param name="tabelle">Zieltabelle</param>        
        /// <param name="patNr">aktuelle Patientennummer</param>
        public static void loescheDatensatz(string xmlAlias, string tabelle, int patNr, DateTime datum, string bezProzedur, string filter, bool sollNichtProtokolliertWerden)
        {
           // Errors during deletion are reported and swallowed, so callers do not learn of a
           // failed delete through an exception.
           try
            {
                new DatenbehaelterDBF<BasisUntersuchungsdatenPatientListe, BasisUntersuchungsdatenPatient>
                {
                    vfpFunktion = bezProzedur,
                    xmlDatenVertrag = xmlAlias,
                    tabelle = tabelle,
                    patient = patNr,
                    termin = datum,
                    datenFilter = filter,
                    sonstige1 = sollNichtProtokolliertWerden.ToString()
                }
                                                                             .loescheDatensatz();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        #endregion

        #region Validierung
        /// <summary>
        /// prüft das eingegebene Datum einer BasisUntersuchung auf Patienten bezogenen Sinn, falschen Datumsbereich und
        /// prüft auch die Logik des Datums hinsichtlich des Todestages
        /// </summary>
        /// <param name="datum">das zu prüfende Datum</param>
        /// <param name="strktStamm">die aktuellen Patientenstammdaten</param>
        /// <param name="woerterbucheintrag">der Eintrag, mit dem Datum in Verbindung steht</param>
        /// <returns> bool, ob das Datum patientenbezogen korrekt ist</returns>
        protected static bool validiereDatumPatientenbezogen(FuzzyDatum datum, string woerterbucheintrag, struktStammdaten strktStamm)
        {
            //  Prüfung, ob das Datum gültig ist
            if (datum == null) return true;

            // Prüfung, ob Datum in Zukunft liegt
            if (!datum.validiereDatumZukunft(SprachDateien.ladeZeichenKetten(woerterbucheintrag))) return false; 

            // Prüfung, ob Aufnahmedatum gültig
            if (!datum.validiereDatumAlter(strktStamm.geburtsdatum, strktStamm.holeZeichenketteGeschlechtsabhaengig())) return false;
            
            //  Prüfung des Todestages, ob älter
            if (!FuzzyDatum.vergleicheDatum(datum, (FuzzyDatum)strktStamm.todesdatum, "wbMeldungDatumNachDatum", SprachDateien.ladeZeichenKetten("wbDatum"), SprachDateien.ladeZeichenKetten("wbTodestag"))) return false;
            
            return true;            
        }

        /// <summary>
        /// prüft das eingegebene Datum einer BasisUntersuchung auf Patienten bezogenen Sinn, falschen Datumsbereich und
        /// prüft auch die Logik des Datums hinsichtlich des Todestages
        /// </summary>
        /// <param name="datum">das zu prüfende Datum</param>
        /// <param name="strktStamm">die aktuellen Patientenstammdaten</param>
        /// <param name="woerterbucheintrag">der Eintrag, mit dem Datum in Verbindung steht</param>
        /// <returns> bool, ob das Datum patientenbezogen korrekt ist</returns>
        protected static bool validiereDatumPatientenbezogen(DateTime? datum, struktStammdaten strktStamm, string woerterbucheintrag)
        {
            //  Prüfung, ob das Datum gültig ist
            if (!datum.HasValue) return true;

            // Prüfung des Alters
            if (!validiereDatumAlter(datum, strktStamm)) return false;

            // Prüfung des Todestages 
            if (!validierungDatumTodestag(datum, strktStamm, woerterbucheintrag)) return false;

            return true;
            
        }

        /// <summary>
        /// prüft den eingegebenen Entlassungstag eines stationären Behandlungsfall auf Logik und Patienten bezogenen Sinn
        /// </summary>
        /// <param name="datumEntlassung">zu prüfendes Entlassdatum</param>
        /// <param name="datumAufnahme">Aufnahmedatum</param>
        /// <param name="lstTermine">Terminliste</param>
        /// <param name="strktStamm">aktuelle Patientenstammdaten</param>
        /// <returns></returns>
        public static bool validiereEntlassdatum(DateTime? entlassdatumBisher, DateTime? datumEntlassung, DateTime? datumAufnahme, TerminListe lstTermine, struktStammdaten strktStamm, bool umwandlung)
        {
            // An empty discharge date is rejected before any other check runs.
            if (istDatumLeer(datumEntlassung)) return false;

            if (!validiereDatumPatientenbezogen(datumEntlassung, strktStamm, SprachDateien.ladeZeichenKetten("wbEntlassung"))) return false;

            // Prüfung, ob Entlasstag größer ist Aufnahmetag
            double dauer = (datumEntlassung.Value - datumAufnahme.Value).TotalDays;
            // A discharge before the admission is rejected. A stay that starts and ends on the
            // same day skips only the duplicate check of the discharge date.
            if (dauer < 0) return false;

            // Stays of 201 to 999 days need a Yes from the user to continue. Stays above 999 days
            // are always rejected, with 999 named in the message as the limit.
            if (dauer > 200)
            {
                if (dauer > 999 )
                {
                    MeldungStop.meldung(Zeichenketten.ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDauerAufenthaltZuLang", 999 ,dauer), SprachDateien.ladeZeichenKetten("wbDauerStationaererTermin"),  MessageBoxButton.OK);
                    return false;
                }
                else
                {
                    MessageBoxResult ergebnis = MeldungStop.meldung(Zeichenketten.ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDauerAufenthalt",dauer), SprachDateien.ladeZeichenKetten("wbDauerStationaererTermin"), MessageBoxButton.YesNo);
                    if (!ergebnis.Equals(MessageBoxResult.Yes)) return false;
                }
            }

            if (dauer > 0 && istDatumDoppeltVorhanden(lstTermine, datumEntlassung, "wbMeldungDatumEntlassungDoppeltPatient")) return false;

            // bei der Umwandlung des Termins, muss falls sich die stationäre Entlassung ändert, der Laborwert verändert werden
            if (umwandlung)
            {
               lstTermine.wandleAmbulantInLaborwertUmEntlassung(entlassdatumBisher, datumEntlassung);
            }

            // Prüfung, ob ein anderer Termin im Stationären liegt
            if (lstTermine.stationaerBeinhaltetSpaeterenTermin(datumAufnahme, datumEntlassung)) { return false; }
            
            // Prüfung, ob ein Stationär in einem anderen Stationär liegt
            if (lstTermine.stationaerBeinhaltetStationaer(Umrechner.datetimeNullableToDatetime(datumAufnahme), Umrechner.datetimeNullableToDatetime(datumEntlassung))) { return false; }
            
            return true;
        }

  
       /// <summary>
        /// prüft die Plausibilität eines eingegeben Datums für das Untersuchungsdatum eines weiteren Untermaskendatensatz, dabei muss das Untersuchungsdatum 
        ///      -  im Stammverlauf liegen
        ///      - Berücksichtigung der Änderung im Stammverlauf
        ///      -  darf nicht schon vorhanden sein
        /// </summary>
        /// <param name="udat">das udat der Untersuchung</param>
        /// <param name="datumVon">Beginn des Stammverlaufs</param>
        /// <param name="datumBis">Ende des Stammverlaufs</param>
        /// <param name="strktStamm">aktuelle Patientenstammdaten</param>
        /// <param name="lstWerte">Liste der bisher vorhandenen weiteren Datenwerte</param>
        /// <param name="meldung">Meldung, die im Fehlerfall ausgegeben werden soll</param>
        /// <param name="typ">Typ der bisherigen weiteren Datenwerte</param>
        /// <returns>True, wenn Daten in Ordnung sind, false sonst</returns>
        public static bool validiereUntersuchungsdatumWeitere(DateTime? udat, DateTime? datumVon, DateTime? datumBis, struktStammdaten strktStamm, BasisUntersuchungsdatenPatientListe lstWerte, string meldung, Type typ)
        {
            //  Prüfung, ob Datum gefüllt ist
            if (udat == null | udat == DateTime.MinValue)
            {
                MeldungWarnung.meldung(Zeichenketten.ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungEingabeFehlend", SprachDateien.ladeZeichenKetten("wbUntersuchungsdatum")), SprachDateien.ladeZeichenKetten("wbEingabeFehlend"));
                return false;
            }

            // Prüfung auf Gültigkeit des Stammverlaufs in Abhängigkeit des Datum geprüftwerden soll
            if (!datumVon.HasValue || !datumBis.HasValue) return false;

            //  Prüfung auf Bezug zum Patienten
            if (!BasisUntersuchungsdaten.validiereDatumPatientenbezogen(udat, "wbUntersuchungsdatum", strktStamm)) return false;

            //  Prüfung auf Passung im Verlauf
            if (udat <= datumVon | udat > datumBis)
            {
                // meldung is a template that receives the start of the range, the end of the range
                // and the invalid-date text, in that order.
                meldung = Zeichenketten.ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(meldung, Umrechner.datetimeNullableToDatetime(datumVon).ToShortDateString(), Umrechner.datetimeNullableToDatetime(datumBis).ToShortDateString(),
                    SprachDateien.ladeZeichenKetten("wbDatumUngueltig"));
                MeldungStop.meldung(meldung);
                return false;
            }
                      
            // With no list passed, the duplicate check is skipped.
            if (lstWerte != null)
                if (lstWerte.enthaeltUntersuchung(udat, typ)) 
                    { 
                        MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungDatumDoppeltPatient"), SprachDateien.ladeZeichenKetten("wbMeldungEingabeFalsch") );
                        return false;
                    }

            return true;
        }
        #endregion



        #region Export - bzw. XML - Methoden

        /// <summary>
       /// Fügt die Untersuchungsdaten aus dem antieigenden XML-Dokument an
       /// ausgenommen von Patientennummer, Untersuchungsdatum, Signatur und Namen
       /// </summary>
       /// <param name="xmlHauptDokument"></param>
       /// <param name="xmlDokumentNeu"></param>
       /// <returns></returns>
        public static XmlDocument fuegeXMLAn(XmlDocument xmlHauptDokument, XmlDocument xmlDokumentNeu)
        {
            // Both documents are expected to have their data fields two levels deep under the
            // first child. Key and name fields are not copied, so the main document keeps its own
            // patient, date, signature and names.
            XmlNode dokument = xmlDokumentNeu.FirstChild.FirstChild;
            if (dokument.HasChildNodes)
            {
                for (int i = 0; i < dokument.ChildNodes.Count; i++)
                {
                    if (!dokument.ChildNodes[i].Name.Equals(BasisUntersuchungsdatenPatient.BEZEICHNUNGFELDAUFDAT) &&
                        !dokument.ChildNodes[i].Name.Equals(BasisUntersuchungsdatenPatient.BEZEICHNUNGFELDPATNR) &&
                        !dokument.ChildNodes[i].Name.Equals(BasisUntersuchungsdatenPatient.BEZEICHNUNGFELDSIGNATUR) &&
                        !dokument.ChildNodes[i].Name.Equals(BasisUntersuchungsdatenPatient.BEZEICHNUNGFELDVORNAME) &&
                        !dokument.ChildNodes[i].Name.Equals(BasisUntersuchungsdatenPatient.BEZEICHNUNGFELDNACHNAME))
                    {
                        // Only name and text are copied. Attributes and nested structure of the
                        // source element are dropped.
                        XmlElement xmlElement = xmlHauptDokument.CreateElement(dokument.ChildNodes[i].Name);
                        xmlElement.InnerText = dokument.ChildNodes[i].InnerText;
                        xmlHauptDokument.FirstChild.FirstChild.AppendChild(xmlElement);
                    }
                }
            }
            return xmlHauptDokument;
        }
        #endregion


       #region allgemeine Hilfsmethoden
         /// <summary>
        /// prüft, ob eine Methode im aktuellen Kontext vorhanden ist
        /// </summary>
        /// <param name="objekt">Objekt, dessen Typ geprüft werden soll</param>
        /// <param name="methodName">Bezeichnung der Methode, die geprüft werden soll</param>
        /// <returns>bool, ob die Methode im Typen vorhanden ist</returns>
        public static bool hatMethode(object objekt, string methodName)
        {
            // An overloaded method name throws AmbiguousMatchException from GetMethod, and that
            // case still counts as present.
            try { return (objekt.GetType().GetMethod(methodName) != null); }
            catch (AmbiguousMatchException) { return true; }
        }

 
        /// <summary>
        /// gibt Datum des Untersuchungsdatum an bzw. der Anzeige mit Datum des Untersuchungsdastum für die letzte Untersuchung addiert mit der Termindauer an, 
        /// wenn vorgesehen
        /// </summary>
        /// <param name="typ"></param>
        /// <returns></returns>
        public static string HoleDatumUntersuchungAnzeigeLetzteUntersuchung(Type typ)
        {
            // Types may declare a public static field DATUMSBEZZEITSTRAHL to name their own date
            // field. Otherwise auf_dat is used.
            FieldInfo info = typ.GetField("DATUMSBEZZEITSTRAHL");
            string datumUntersuchung = BasisUntersuchungsdatenPatient.BEZEICHNUNGFELDAUFDAT;
            if (info != null)
            {
                datumUntersuchung = (string)info.GetValue(null);
            }
            return datumUntersuchung;
        }
        #endregion
        
    }

}
