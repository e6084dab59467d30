using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using System.Windows;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Datenklasse für die Art des Empfängers von Briefen
    /// </summary>
    public class Empfaenger
    {
        // Private Membervariablen
        int _idEmpfaenger;
        string _name;
        string _vorname;
        string _zustellAnweisung;
        string _strasse;
        string _plz;
        string _ort;
        AuflistungenEmpfaenger.artArztbriefempfaenger _artEmpfaenger;
        AuflistungenEmpfaenger.anredeEmpfaenger _anrede;
        bool _istKopie;

        // Getter und Setter
        /// <summary>
        /// Interne Id des Empfängers
        /// </summary>
        public int idEmpfaenger
        {
            get { return _idEmpfaenger; }
            set { _idEmpfaenger = value; }
        }
        /// <summary>
        /// Name des Empfängers
        /// </summary>
        [CsvUeberschrift ( "ad_nname", 1 )]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Vorname des Empfängers
        /// </summary>
        [CsvUeberschrift ( "ad_vname", 2 )]
        public string vorname
        {
            get { return _vorname; }
            set { _vorname = value; }
        }
        /// <summary>
        /// Zustellanweisung - Beispiel: Patientkarte
        /// </summary>
        public string ZustellAnweisung
        {
            get { return _zustellAnweisung; }
            set { _zustellAnweisung = value; }
        }
        /// <summary>
        /// Strasse des Empfängers
        /// </summary>
        [CsvUeberschrift ( "ad_strasse", 3 )]
        public string strasse
        {
            get { return _strasse; }
            set { _strasse = value; }
        }
        /// <summary>
        /// Postleitzahl des Empfängers
        /// </summary>
        [CsvUeberschrift ( "ad_plz", 4 )]
        public string plz
        {
            get { return _plz; }
            set { _plz = value; }
        }
        /// <summary>
        /// Ort des Empfängers
        /// </summary>
        [CsvUeberschrift ( "ad_ort", 5 )]
        public string ort
        {
            get { return _ort; }
            set { _ort = value; }
        }
        /// <summary>
        /// Art des Empfängers von Briefen in Aufzählung
        /// </summary>
        public AuflistungenEmpfaenger.artArztbriefempfaenger artEmpfaenger
        {
            get { return _artEmpfaenger; }
            set { _artEmpfaenger = value; }
        }
        /// <summary>
        /// Art des Empfängers von Briefen als Beschriftung im Wörterbuch
        /// </summary>
        public string empfaengerArt
        {
            // The label depends on the set language and is rebuilt on every read, so it follows a
            // language change without touching the stored enum value.
            get { return SprachDateien.ladeWoerterbuchEintragAusEnum<AuflistungenEmpfaenger.artArztbriefempfaenger> ( artEmpfaenger ); }
        }
        /// <summary>
        /// Facharzt- oder Klinikbezeichnung
        /// </summary>
        [CsvUeberschrift ( "ad_inst", 7 )]
        public string institution
        {
            get { return _institution; }
            set { _institution = value; }
        }
        /// <summary>
        /// Zusatzbezeichnung für den Empfänger (erfolgt in Selbstauskunft, wenn dieser zugleich Arzt ist)
        /// </summary>
        [CsvUeberschrift ( "ad_titel", 6 )]
        public string titel
        {
            get { return _titel; }
            set { _titel = value; }
        }
        /// <summary>
        /// Faxnummer des Empfängers
        /// </summary>
        [CsvUeberschrift ( "ad_fax2", 10 )]
        public string faxnummer
        {
            get { return _faxnummer; }
            set { _faxnummer = value; }
        }
        /// <summary>
        /// Faxnummer des Empfängers mit Präfix 'Fax:'
        /// </summary>
        [CsvUeberschrift ( "ad_fax", 9 )]
        public string faxnummerPraefixFax
        {
            get
            {
                // Whitespace-only fax numbers count as missing, so the export column ad_fax stays
                // empty instead of showing the prefix alone.
                if ( !string.IsNullOrWhiteSpace ( faxnummer ) )
                {
                    // The prefix comes from the resource "wbFax" plus ": ", so with a fax number
                    // of 0301234 and the German resource the result reads like "Fax: 0301234".
                    return SprachDateien.ladeRessource<string> ( "wbFax" ) + ": " + faxnummer;
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        /// <summary>
        /// Anrede
        /// </summary>
        public AuflistungenEmpfaenger.anredeEmpfaenger anrede
        {
            get { return _anrede; }
            set { _anrede = value; }
        }
        /// <summary>
        /// Empfänger ist Kopieempfänger
        /// </summary>
        public bool IstKopie
        {
            get { return _istKopie; }
            set { _istKopie = value; }
        }

        // Propertys
        /// <summary>
        /// Anschrift des Empfängers als Kombination von Titel, Vorname und Nachname
        /// </summary>
        public string empfaengerAnschriftName
        {
            get
            {
                // Title and first name are each followed by one space only when present; the
                // surname is always appended, so with both missing the result is the surname
                // alone, or empty if that is null.
                string nameAdresse = "";

                // Titel vorhanden ?
                if ( !string.IsNullOrEmpty ( titel ) )
                {
                    // Ja
                    nameAdresse = nameAdresse + titel + " ";
                }

                // Vorname vorhanden ?
                if ( !string.IsNullOrEmpty ( vorname ) )
                {
                    // Ja
                    nameAdresse = nameAdresse + vorname + " ";
                }

                // Name anfügen
                nameAdresse += name;

                // Antwort zurückgeben
                return nameAdresse;
            }
        }
        /// <summary>
        /// Anrede des Empfängers
        /// </summary>
        public string empfaengerAnrede
        {
            get
            {
                // Always ends with a comma, even when the name is empty, because the result is
                // used as the opening line of a letter.
                return erstelleBeschriftungAnredeMitFloskel () + empfaengerAnschriftName + ",";
            }
        }
        /// <summary>
        /// Anrede des Empfängers ohne Empfängerfloskel (z.B.: Herr, Frau, Familie)
        /// </summary>
        [CsvUeberschrift ( "ad_anrede", 8 )]
        public string empfaengerAnredeOhneFloskel
        {
            get
            {
                string anrede = string.Empty;

                // Sprache DE ?
                if ( SprachAbhaengigeFunktionen.istEingestellteSpracheDeutsch ( ( string )Application.Current.Properties[ AuflistungenAllgemein.eigenschaftenApplication.spracheinstellung ] ) )
                {
                    // * Beschriftung Anlage erstellen
                    anrede += erstelleBeschriftungAnredeOhneFloskel ();
                }

                // * Beschreibung anfügen
                anrede += empfaengerAnschriftName;

                // * Antwort zurückgeben
                return anrede;
            }
        }
        /// <summary>
        /// Postleitzahl und Ort des Empfängers
        /// </summary>
        public string empfaengerAnschriftPLZOrt
        {
            get
            {
                // With postcode 10115 and town Berlin this gives "10115 Berlin"; without a
                // postcode only the town is returned.
                string empfaengerAnschrift = "";

                // Postleitzahl vorhanden ?
                if ( !string.IsNullOrEmpty ( plz ) )
                {
                    // Ja
                    empfaengerAnschrift = empfaengerAnschrift + plz + " ";
                }

                // Anschrift um Ort ergänzen
                empfaengerAnschrift += ort;

                // Antwort zurückgeben
                return empfaengerAnschrift;
            }
        }
        /// <summary>
        /// Zustellanweisung des Empfängers mit Präfix
        /// </summary>
        [CsvUeberschrift ( "ad_co", 11 )]
        public string EmpfaengerZustellanweisung
        {
            get
            {
                // * Vorhanden ?
                if ( !string.IsNullOrEmpty ( ZustellAnweisung ) )
                {
                    // ☻ Entsprechnede Zeichenkette aus dem Wörterbuch ermitteln und Inhalt Zustellung anfügen
                    return SprachDateien.ladeZeichenKetten ( "wbZustellanweisungKurz" ) + " " + ZustellAnweisung;
                }
                // ☻ Leeren Text zurückgeben
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// These three fields start as empty strings while the other strings start as null, so
        /// institution, title and fax number never return null unless null is assigned.
        /// </summary>
        private string _institution = "";
        private string _titel = "";
        private string _faxnummer = "";

        // Konstruktoren
        /// <summary>
        /// Konstruktor
        /// </summary>
        public Empfaenger () : base ()
        {
        }
        // Methoden
        /// <summary>
        /// Erstellt die Id des Empfängers
        /// </summary>
        /// <returns>Empfänger</returns>
        public string erstelleEmpfaengerId ()
        {
            // The id is the alternative dictionary attribute of the recipient kind followed by the
            // numeric id with no separator, so the same number under two kinds gives two different
            // ids.
            return SprachDateien.ladeZeichenketteAlternativAttribut<AuflistungenEmpfaenger.artArztbriefempfaenger> ( artEmpfaenger ) + idEmpfaenger.ToString ();
        }
        /// <summary>
        /// Erstellt eine Kopie des Empfängers
        /// </summary>
        /// <returns>Kopie des Empfängers</returns>
        public Empfaenger erstelleKopieEmpfaenger ()
        {
            // * Objekt zurückgeben
            return ( ( Empfaenger )this.MemberwiseClone () );
        }
        /// <summary>
        /// Erstellt die Anrede für den Empfäner mit 'Herr' bzw. 'Frau'
        /// </summary>
        /// <returns>Anrede für den Empfäner mit 'Herr' bzw. 'Frau'</returns>
        string erstelleBeschriftungAnredeMitFloskel ()
        {
            // * Eintrag aus Wörterbuch laden
            WoerterbucheintragAttribute eintrag = SprachDateien.holeWoerterbucheintragAttribut<AuflistungenEmpfaenger.anredeEmpfaenger> ( this.anrede );

            // * Anrede zusammensetzen
            return eintrag.eintragWoerterbuchAlternativ + " " + eintrag.eintragWoerterbuch + ( string.IsNullOrWhiteSpace ( eintrag.eintragWoerterbuch ) ? string.Empty : " " );
        }
        /// <summary>
        /// Erstellt die Anrede für den Empfäner ohne die Empfängerfloskel 'Herr' bzw. 'Frau'
        /// </summary>
        /// <returns>Anrede für den Empfäner ohne die Empfängerfloskel 'Herr' bzw. 'Frau'</returns>
        string erstelleBeschriftungAnredeOhneFloskel ()
        {
            // * Eintrag aus Wörterbuch laden
            WoerterbucheintragAttribute eintrag = SprachDateien.holeWoerterbucheintragAttribut<AuflistungenEmpfaenger.anredeEmpfaenger> ( this.anrede );

            // * Anrede zusammensetzen
            return eintrag.eintragWoerterbuchErgaenzung + " " + eintrag.eintragWoerterbuch + ( string.IsNullOrWhiteSpace ( eintrag.eintragWoerterbuch ) ? string.Empty : " " );
        }
    }
}
