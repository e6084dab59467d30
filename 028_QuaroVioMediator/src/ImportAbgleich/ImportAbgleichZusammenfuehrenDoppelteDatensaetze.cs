/*
 * Abstract base for merging duplicate records of one patient. It configures the inherited import
 * comparison as an internal DPV import with insulin-therapy alignment and no excluded tables. It
 * turns the post, photo-documentation, preventive-medication and protocol-heading steps into
 * no-ops. Each comparison goes to AufrufDatenabgleich.RufeDatenabgleichDatenintegritaetAuf, and
 * the save or cancel answer is kept so subclasses can decide afterwards whether to write anything.
 */
using System;
using System.Windows;


using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.DateiFunktionen;
using QuaroVio.Allgemein.Funktionen.Formatierungen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Funktionen.Datenaustausch;
using QuaroVio.Mediator.Kommandos;

namespace QuaroVio.Mediator.ImportAbgleich
{
    public abstract class ImportAbgleichZusammenfuehrenDoppelteDatensaetze : ImportAbgleichPatientendatensaetzeBasis
    {
        /// <summary>
        /// Holds the save/cancel answer from the most recent call of RufeDatenangleichAuf; each
        /// later comparison overwrites it, so only the last answer counts.
        /// </summary>
        protected AuflistungenEingabemasken.speichernAbbruch _speichernAbbruch;
        /// <summary>
        /// Patient number of the records being merged, set by the subclass entry methods before any
        /// comparison runs.
        /// </summary>
        protected int _patientennummer;

        protected override bool IstInternerImport
        {
            get { return true; }
        }

        protected override bool IstImportDPV
        {
            get { return true; }
        }

        protected override bool AngleichInsulintherapie
        {
            get { return true; }
        }

        public ImportAbgleichZusammenfuehrenDoppelteDatensaetze()
            : base(AuflistungenPatiententransfer.artImport.zusammenfuehrenDatenintegritaet)
        {

        }

        /// <summary>
        /// Returning false means no table type is excluded from the comparison.
        /// </summary>
        protected override bool PruefeAusschlussTabelle(Type t)
        {
            return false;
        }

        protected override void abgleichPost(StammListe lstStamm)
        {
        }

        protected override void abgleichFotodokumentation(Stamm stamm)
        {
        }

        protected override void abgleichMedikationPraeventiv(Stamm stamm)
        {
        }

        protected override void SchreibeUeberschriftProtokoll()
        {
        }

        /// <summary>
        /// Returns the chosen comparison value (Item1) and stores the save/cancel choice (Item2)
        /// for the callers that merge records.
        /// </summary>
        protected override AuflistungenPatiententransfer.artAbgleichWerte RufeDatenangleichAuf(DatenabgleichListe listeDatenabgleich,
            string bezName)
        {

            Tuple<AuflistungenPatiententransfer.artAbgleichWerte, AuflistungenEingabemasken.speichernAbbruch> angleichWertSpeichern =
                AufrufDatenabgleich.RufeDatenabgleichDatenintegritaetAuf(listeDatenabgleich, bezName,
                    _importArt, WoerterbuchschluesselBezeichnungPerson);

            _speichernAbbruch = angleichWertSpeichern.Item2;

            // A cancel clears _sollAbgeglichenWerden, which is the inherited flag for whether
            // comparison should continue.
            if (_speichernAbbruch == AuflistungenEingabemasken.speichernAbbruch.abbrechen)
            {
                _sollAbgeglichenWerden = false;
            }

            return angleichWertSpeichern.Item1;
        }
    }
}
