/*
 * Bundles the patient master record, an examination date and the list of photo documentations into
 * one object. All three come from the constructor and stay settable afterwards.
 */
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class FotodokumentationAuswahl
    {
        private Stamm _stamm;
        /// <summary>
        /// This is a value type, so it can never be null; an unset date would read as
        /// DateTime.MinValue, but the constructor always sets it.
        /// </summary>
        private DateTime _untersuchungsdatum;
        private FotodokumentationListe _lstFotodokumentation;

        public Stamm Stamm
        {
            get { return _stamm; }
            set { _stamm = value; }
        }

        public DateTime Untersuchungsdatum
        {
            get { return _untersuchungsdatum; }
            set { _untersuchungsdatum = value; }
        }

        public FotodokumentationListe LstFotodokumentation
        {
            get { return _lstFotodokumentation; }
            set { _lstFotodokumentation = value; }
        }

        public FotodokumentationAuswahl(Stamm stamm, DateTime datum, FotodokumentationListe lstFotodoku)
        {
            Stamm = stamm;
            Untersuchungsdatum = datum;
            LstFotodokumentation = lstFotodoku;
        }
    }
}
