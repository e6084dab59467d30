/*
 * Bundles a Fotodokumentation record with the processing mode, a Patientennummer, an
 * Untersuchungsdatum and a Stamm object, each kept in a private field behind a plain get/set
 * property. The constructor takes all five and stores them as given, with no checks, so null
 * references stay null.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere
{
    public class FotodokumentationBearbeitung
    {
        private Fotodokumentation _datensatz;
        public Fotodokumentation Datensatz
        {
            get { return _datensatz; }
            set { _datensatz = value; }
        }


        private modusBearbeitung _modusBearbeitung;
        public modusBearbeitung ModusBearbeitung
        {
            get { return _modusBearbeitung; }
            set { _modusBearbeitung = value; }
        }
        
        /// <summary>
        /// Plain int with no range check, so zero or negative values pass through unchanged.
        /// </summary>
        private int _patientennummer;
        public int Patientennummer
        {
            get { return _patientennummer; }
            set { _patientennummer = value; }
        }
        
        /// <summary>
        /// DateTime is a value type and never null; the constructor always assigns it, so
        /// DateTime.MinValue appears only if a caller passes it.
        /// </summary>
        private DateTime _untersuchungsdatum;
        public DateTime Untersuchungsdatum
        {
            get { return _untersuchungsdatum; }
            set { _untersuchungsdatum = value; }
        }
        
        private Stamm _stamm;
        public Stamm Stamm
        {
            get { return _stamm; }
            set { _stamm = value; }
        }

        public FotodokumentationBearbeitung( Fotodokumentation fotodokumentation,  modusBearbeitung modus, int patNum,
            DateTime datum, Stamm stamm)
        {
            Datensatz = fotodokumentation;
            ModusBearbeitung = modus;
            Patientennummer = patNum; 
            Untersuchungsdatum = datum;
            Stamm = stamm;  

        }

    }
}
