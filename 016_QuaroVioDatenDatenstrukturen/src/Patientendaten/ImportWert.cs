/*
 * Represents a single label-and-value pair that is read in as an import value. ladeImportWerte
 * fetches all such pairs for one patient and examination date from a given data directory as an
 * ImportWertListe.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen.Allgemein;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// The element name comes from the alias "impwert", and the empty namespace keeps the XML
    /// elements unqualified.
    /// </summary>
    [DataContract(Name = BEZEICHNUNGXMLALIAS, Namespace = "")]
    public class ImportWert:QuaroVio.Daten.Allgemein.BasisKlassen.BasisDaten
    {
        #region Konstanten

        private const String BEZEICHNUNGXMLALIAS = "impwert";

        private const String BEZEICHNUNGPROZEDURIMPORTWERTE = "ladeimportwerte";

        #endregion

        #region Felder

        private String _beschriftung;
        private String _wert;

        #endregion

        #region Eigenschaften

        [DataMember(Name = "beschr")]
        public String beschriftung
        {
            get { return _beschriftung; }
            set { _beschriftung = value; }
        }

        [DataMember(Name = "wert")]
        public String wert
        {
            get { return _wert; }
            set { _wert = value; }
        }

        #endregion

        #region Statische Methoden

        /// <summary>
        /// Builds a DBF data access object with the loading procedure, the XML alias, the
        /// directory, the patient number and the examination date, then returns the list produced
        /// by ladeListe.
        /// </summary>
        public static ImportWertListe ladeImportWerte(int patNummer, DateTime untersuchungsdatum, String pfadMitDaten)
        {
            DatenbehaelterDBF<ImportWertListe, ImportWert> datenzugriff = new DatenbehaelterDBF<ImportWertListe, ImportWert>
            {
                vfpFunktion = BEZEICHNUNGPROZEDURIMPORTWERTE,
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                verzeichnis = pfadMitDaten,
                patient = patNummer,
                termin = untersuchungsdatum
            };

            return datenzugriff.ladeListe();
        }

        #endregion
    }
}
