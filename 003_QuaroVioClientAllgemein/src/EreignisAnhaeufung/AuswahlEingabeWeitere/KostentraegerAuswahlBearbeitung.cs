/*
 * Bundles a Kostentraeger record with the processing mode, each behind a property with a private
 * backing field; the constructor stores both as given, without checks.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere
{
    public class KostentraegerAuswahlBearbeitung
    {
        private Kostentraeger _datensatz;
        public Kostentraeger Datensatz
        {
            get { return _datensatz; }
            set { _datensatz = value; }
        }


        private modusBearbeitung _modusAufruf;
        /// <summary>
        /// The property name starts in lower case like its field, and callers must use this exact
        /// spelling.
        /// </summary>
        public modusBearbeitung modusAufruf
        {
            get { return _modusAufruf; }
            set { _modusAufruf = value; }
        }


        public KostentraegerAuswahlBearbeitung(Kostentraeger kostentraeger, modusBearbeitung aufrufModus)
        {
            Datensatz = kostentraeger;
            modusAufruf = aufrufModus;  
        }
    }
}
