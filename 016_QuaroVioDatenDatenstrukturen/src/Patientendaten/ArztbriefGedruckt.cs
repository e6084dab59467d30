/*
 * Models one record of a produced letter: output time, copy count, an end date, excluded fields,
 * signature, addressees, letter kind with its options, and preview and aggregation flags. Every
 * setter stores its value and raises HinweisEigenschaftGeaendert with its own name. The end date
 * and the letter kind also have string twins (untersuchungBisSrl, zielSrl), which form the
 * serialized representation and route through the typed properties. beobachtungszeitraum builds a
 * display text and uses pruefeZeitraum to decide whether a range is shown. Static helpers read the
 * last used letter kind through a procedure call and save a whole ArztbriefGedrucktListe in one
 * call.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Arztbrief;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Proxy.Funktionen;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// The contract name differs from what xmlAlias returns. That property returns
    /// BEZEICHNUNGXMLALIAS, which is not declared in this class and so resolves to an inherited
    /// member.
    /// </summary>
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    public class ArztbriefGedruckt : BasisUntersuchungsdatenPatient
    {
        public static string ProzedurDatenLaden = "datenzugriff";

        /// <summary>
        /// Static initializer: the table label is read from SprachDateien once, on first use of the
        /// type, and then serves both bezeichnungTabelle and the tabelle that SpeichereDaten
        /// passes.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblArztbriefeGedruckt");

        private System.DateTime _zeitpunktDruck;
        private int _anzahl;
        private DateTime? _untersuchungBis;
        private string _inhexcl;
        private string _unterschrift;
        private string _adressaten;
        private QuaroVio.Daten.AuswahlOptionen.Klassen.Arztbrief.ArztbriefArt _ziel;
        private string _zielOptionen;
        private bool _vorschau;
        private int _briefId;
        private bool _aggregiert;

        [DataMember(Name = "termin")]
        [Woerterbucheintrag("wbZeitpunktAusdruck")]
        public DateTime zeitpunktDruck
        {
            get
            {
                return _zeitpunktDruck;
            }
            set
            {
                _zeitpunktDruck = value;
                HinweisEigenschaftGeaendert(nameof(zeitpunktDruck));
            }
        }

        [DataMember(Name = "anzahl")]
        [Woerterbucheintrag("wbAnzahlKopien")]
        public int anzahl
        {
            get
            {
                return _anzahl;
            }
            set
            {
                _anzahl = value;
                HinweisEigenschaftGeaendert(nameof(anzahl));
            }
        }

        /// <summary>
        /// Serialized string form of untersuchungBis. Setting it goes through the untersuchungBis
        /// setter, so the change notice names untersuchungBis, not this property.
        /// </summary>
        [IstDatum]
        [DataMember(Name = "unters_bis")]
        [Woerterbucheintrag("wbDatumBisArztbriefAggregiert")]
        public string untersuchungBisSrl
        {
            get
            {
                return Umrechner.holeDatum(untersuchungBis);
            }
            set
            {
                untersuchungBis = Umrechner.setzeDatum(value);
            }
        }

        [Woerterbucheintrag("wbDatumBisArztbriefAggregiert")]
        public DateTime? untersuchungBis
        {
            get
            {
                return _untersuchungBis;
            }
            set
            {
                _untersuchungBis = value;
                HinweisEigenschaftGeaendert(nameof(untersuchungBis));
            }
        }

        [DataMember(Name = "inhexcl")]
        [Woerterbucheintrag("wbFelderAusschluss")]
        public string inhexcl
        {
            get
            {
                return _inhexcl;
            }
            set
            {
                _inhexcl = value;
                HinweisEigenschaftGeaendert(nameof(inhexcl));
            }
        }

        [DataMember(Name = "uschrift")]
        [Woerterbucheintrag("wbUnterschrift")]
        [ZeichenkettenKonvertierung]
        public string unterschrift
        {
            get
            {
                return _unterschrift;
            }
            set
            {
                _unterschrift = value;
                HinweisEigenschaftGeaendert(nameof(unterschrift));
            }
        }

        [DataMember(Name = "adressaten")]
        [Woerterbucheintrag("wbAdressatenIDs")]
        public string adressaten
        {
            get
            {
                return _adressaten;
            }
            set
            {
                _adressaten = value;
                HinweisEigenschaftGeaendert(nameof(adressaten));
            }
        }

        /// <summary>
        /// Serialized form of ziel. The getter turns the option into its stored value via
        /// AuswahlOption.holeAuswahlSpeicherWert. The setter maps a stored value back with
        /// ArztbriefArt.holeOption and assigns it through ziel, which raises the notice.
        /// </summary>
        [DataMember(Name = "ziel")]
        [Woerterbucheintrag("wbArztbriefArt")]
        public string zielSrl
        {
            get
            {
                return AuswahlOption.holeAuswahlSpeicherWert(ziel);
            }
            set
            {
                ziel = ArztbriefArt.holeOption(value);
            }
        }

        [Woerterbucheintrag("wbArztbriefArt")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Arztbrief.ArztbriefArt ziel
        {
            get
            {
                return _ziel;
            }
            set
            {
                _ziel = value;
                HinweisEigenschaftGeaendert(nameof(ziel));
            }
        }

        [DataMember(Name = "zielopt")]
        [Woerterbucheintrag("wbArztbriefUebergabeparameter")]
        public string zielOptionen
        {
            get
            {
                return _zielOptionen;
            }
            set
            {
                _zielOptionen = value;

                // Entferne Pfadinformationen $"serienbrief{System.IO.Path.DirectorySeparatorChar}" in den Arztbriefen.
                // Diese speichern die Pfadinformationen und laden sie erneut zurück, wenn ein ergänzender Brief schreiben möchte.
                // Dieser würde den (temporären) Pfad mit abspeichern.
                if (!string.IsNullOrEmpty(_zielOptionen))
                {
                    // string.Replace is case-sensitive and removes every occurrence, not only a
                    // prefix. Example: C:\tmp\serienbrief\a.docx becomes C:\tmp\a.docx.
                    // SERIENBRIEF\ in capitals is kept, because only the lowercase and capitalized
                    // spellings are listed.
                    _zielOptionen = _zielOptionen.Replace("serienbrief\\", "");
                    _zielOptionen = _zielOptionen.Replace("serienbrief/", "");
                    _zielOptionen = _zielOptionen.Replace("Serienbrief\\", "");
                    _zielOptionen = _zielOptionen.Replace("Serienbrief/", "");
                }
                HinweisEigenschaftGeaendert(nameof(zielOptionen));
            }
        }

        [DataMember(Name = "vorschau")]
        [Woerterbucheintrag("wbDruckenVorschau")]
        public bool vorschau
        {
            get
            {
                return _vorschau;
            }
            set
            {
                _vorschau = value;
                HinweisEigenschaftGeaendert(nameof(vorschau));
            }
        }

        [DataMember(Name = "brief_id")]
        [Woerterbucheintrag("wbArztbriefID")]
        public int briefId
        {
            get
            {
                return _briefId;
            }
            set
            {
                _briefId = value;
                HinweisEigenschaftGeaendert(nameof(briefId));
            }
        }

        [DataMember(Name = "aggregiert")]
        [Woerterbucheintrag("wbArztbriefAggregiert")]
        public bool aggregiert
        {
            get
            {
                return _aggregiert;
            }
            set
            {
                _aggregiert = value;
                HinweisEigenschaftGeaendert(nameof(aggregiert));
            }
        }

        /// <summary>
        /// Display text for the observed period. It is the start date alone, or "start - end" when
        /// pruefeZeitraum returns true. Both parts use ToShortDateString and therefore the current
        /// culture's short date format.
        /// </summary>
        public string beobachtungszeitraum
        {
            get
            {
                string zeitraumVon = untersuchungsdatum.ToShortDateString();
                DateTime zeitraumBis = Umrechner.datetimeNullableToDatetime(untersuchungBis);
                if (pruefeZeitraum())
                {
                    zeitraumVon += " - " + zeitraumBis.ToShortDateString();
                }
                return zeitraumVon;
            }
        }

        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle
        {
            get
            {
                return _bezeichnungTabelle;
            }
        }

        /// <summary>
        /// Always false for this type.
        /// </summary>
        [KopierenNichtErlaubt]
        public override bool istVonVerlaufAbhaenging
        {
            get
            {
                return false;
            }
        }

        [KopierenNichtErlaubt]
        public override string xmlAlias
        {
            get
            {
                return BEZEICHNUNGXMLALIAS;
            }
        }

        /// <summary>
        /// Prüft, ob der Zeitraum einer Aggregation angezeigt wird
        /// </summary>
        /// <returns></returns>
        protected bool pruefeZeitraum()
        {
            // An aggregated record always shows a range, even when untersuchungBis is empty.
            if (aggregiert)
            {
                return true;
            }
            // Otherwise a range needs an end date that converts to something other than
            // DateTime.MinValue and differs from untersuchungsdatum. The comparison covers the
            // full DateTime including time of day, so the same day with a different time still
            // counts as a range.
            DateTime zeitraumBis = Umrechner.datetimeNullableToDatetime(untersuchungBis);
            return zeitraumBis != DateTime.MinValue ? untersuchungsdatum != zeitraumBis : false;
        }

        /// <summary>
        /// Empty override: no default values are set for this record.
        /// </summary>
        protected override void setzeStandardwerte()
        {
        }

        /// <summary>
        /// Maps the stored value returned by zuletztVerwendeterBrief to an ArztbriefArt option via
        /// ArztbriefArt.holeOption.
        /// </summary>
        public static ArztbriefArt ladeZuletztVerwendeteBriefVersion()
        {
            return ArztbriefArt.holeOption(zuletztVerwendeterBrief());
        }

        /// <summary>
        /// Holt die letzte verwendete Version des Briefs;
        /// </summary>
        /// <returns></returns>
        private static string zuletztVerwendeterBrief()
        {
            // The procedure result is cast directly to string. A null result passes through as
            // null, and any other non-string type throws InvalidCastException.
            return (string) AufrufProzedur.rufeProzedurAuf("arztbrief", "ladezuletztverwendeteBriefVersion");
        }

        /// <summary>
        /// Schreibe erstellte Briefe in die Tabelle arztbrg (aggregiert in einer Aktion).
        /// </summary>
        /// <param name="listeBriefe"></param>
        public static void SpeichereDaten(ArztbriefGedrucktListe listeBriefe)
        {
            // Saves the whole list in a single call named speicheregedrucktebriefe, with the
            // inherited alias and the localized table label.
            new DatenbehaelterDBF<ArztbriefGedrucktListe, ArztbriefGedruckt>
            {
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                tabelle = _bezeichnungTabelle,
                vfpFunktion = "speicheregedrucktebriefe"
            }.speichereDatensatz(listeBriefe);
        }
    }
}
