using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    /// <summary>
    /// Klasse für eine Watchdog Definition
    /// </summary>
    [DataContract(Namespace = "", Name = "optionWatchdogDefinitionen")]
    public class WatchdogDefinitionXML : AuswahlOptionen.BasisKlassen.AuswahlOption
    {
        /// <summary>
        /// Schlüssel der Kategorie
        /// Als Getter/Setter zur Umwandlung in das jeweilige andere Format
        /// </summary>
        [DataMember(Name = "kategorie", Order = 1)]
        public int kategorieNummer
        {
            // Serialized as "kategorie": on write the selected category object is reduced to its
            // key, and on read the key is resolved back to the object.
            get
            {
                return holeAuswahlOptionSchluessel(kategorie);
            }
            set
            {
                // Each assignment during deserialization loads the category XML file again; an
                // unknown key leaves kategorie at whatever holeOptionSchluessel returns for it.
                this.kategorie = WatchdogKategorie.holeOptionSchluessel(value);
            }
        }

        /// <summary>
        /// Ausgewählte Kategorie.
        /// </summary>
        private WatchdogKategorie _kategorie;

        /// <summary>
        /// Ausgewählte Kategorie.
        /// </summary>
        public WatchdogKategorie kategorie
        {
            get { return _kategorie; }
            set { _kategorie = value; }
        }

        /// <summary>
        /// Übersetzung für Hinweis.
        /// </summary>
        private string _woerterbuchHinweis;

        /// <summary>
        /// Übersetzung für Hinweis.
        /// </summary>
        [DataMember(Name = "woerterbuchhinweis", Order = 2)]
        [IstWoerterbucheintrag("hinweis", 3)]
        public string woerterbuchHinweis
        {
            get { return _woerterbuchHinweis; }
            set { _woerterbuchHinweis = value; }
        }

        /// <summary>
        /// Hinweis bei Ausführung.
        /// </summary>
        private string _hinweis;

        /// <summary>
        /// Hinweis bei Ausführung.
        /// </summary>
        public string hinweis
        {
            get { return _hinweis; }
            set
            {
                this._hinweis = value;
                // Raises change notification so bound views refresh when the translated text is
                // set.
                this.HinweisEigenschaftGeaendert("hinweis");
            }
        }

        /// <summary>
        /// Übersetzung für Erläuterung.
        /// </summary>
        private string _woerterbuchErlaeuterung;

        /// <summary>
        /// Übersetzung für Erläuterung.
        /// </summary>
        [DataMember(Name = "woerterbucherlaeuterung", Order = 3)]
        [IstWoerterbucheintrag("erlaeuterung", 4)]
        public string woerterbuchErlaeuterung
        {
            get { return _woerterbuchErlaeuterung; }
            set { _woerterbuchErlaeuterung = value; }
        }

        /// <summary>
        /// Übersetzung für Erläuterung Ausschluss.
        /// </summary>
        private string _woerterbuchErlaeuterungAusschluss;

        /// <summary>
        /// Übersetzung für Erläuterung Ausschluss.
        /// </summary>
        [DataMember(Name = "woerterbucherlaeuterungausschluss", Order = 4)]
        [IstWoerterbucheintrag("erlaeuterungAusschluss", 5)]
        public string woerterbuchErlaeuterungAusschluss
        {
            get { return _woerterbuchErlaeuterungAusschluss; }
            set { _woerterbuchErlaeuterungAusschluss = value; }
        }

        /// <summary>
        /// Erläuterung anhand der Watchdog Auswertung.
        /// </summary>
        private string _erlaeuterung;

        /// <summary>
        /// Erläuterung/Anzeigetext bei Watchdog Auswertung (bei Fehler).
        /// </summary>
        public string erlaeuterung
        {
            get
            {
                return _erlaeuterung;
            }
            set
            {
                this._erlaeuterung = value;
                this.HinweisEigenschaftGeaendert("erlaeuterung");
            }
        }

        /// <summary>
        /// Erläuterung anhand der Watchdog Auswertung.
        /// </summary>
        private string _erlaeuterungAusschluss;

        /// <summary>
        /// Erläuterung/Anzeigetext bei Watchdog Auswertung (bei Fehler).
        /// </summary>
        public string erlaeuterungAusschluss
        {
            get
            {
                return _erlaeuterungAusschluss;
            }
            set
            {
                this._erlaeuterungAusschluss = value;
                this.HinweisEigenschaftGeaendert("erlaeuterungAusschluss");
            }
        }

        /// <summary>
        /// Methode zum laden der vorhandenen Listen.
        /// </summary>
        /// <returns>Liste der Kategorien</returns>
        public static WatchdogDefinitionXMLListe ladeListe()
        {
            // Reads the whole definitions file on every call; nothing is cached here.
            DatenbehaelterXml<WatchdogDefinitionXMLListe, WatchdogDefinitionXML> datenbehaelter = new DatenbehaelterXml<WatchdogDefinitionXMLListe, WatchdogDefinitionXML> { xmlDatei = "Watchdog.WatchdogDefinitionen" };
            return datenbehaelter.ladeListe();
        }

        /// <summary>
        /// Methode zum Laden einer einzelnen Definition
        /// </summary>
        /// <param name="schluessel">Schlüssel zur eindeutigen Zuordnung</param>
        /// <returns>Gefundens WatchdogDefinitionXML</returns>
        public static WatchdogDefinitionXML holeOption(int schluessel)
        {
            // Same file as ladeListe, but only the first record whose schluessel matches is
            // returned.
            DatenbehaelterXml<WatchdogDefinitionXMLListe, WatchdogDefinitionXML> datenbehaelter = new DatenbehaelterXml<WatchdogDefinitionXMLListe, WatchdogDefinitionXML> { xmlDatei = "Watchdog.WatchdogDefinitionen", predictorElement = x => x.schluessel == schluessel };
            return datenbehaelter.ladeDatensatz();
        }
    }
}
