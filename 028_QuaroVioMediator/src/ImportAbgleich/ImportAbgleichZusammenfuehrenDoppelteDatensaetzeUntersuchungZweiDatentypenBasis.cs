/*
 * Merges a main type and a companion type _typZusatz, loading and comparing each separately. The
 * merged companion record is kept in _datensatzZusatzWirdGespeichert for the subclass save step.
 */
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System;

namespace QuaroVio.Mediator.ImportAbgleich
{
    public abstract class ImportAbgleichZusammenfuehrenDoppelteDatensaetzeUntersuchungZweiDatentypenBasis: ImportAbgleichZusammenfuehrenDoppelteDatensaetzeUntersuchungBasis
    {
        protected Type _typZusatz;
        protected BasisUntersuchungsdatenPatient _datensatzZusatzWirdGespeichert;

        protected override bool SollProtokolliertWerden
        {
            get { return true; }
        }

        public ImportAbgleichZusammenfuehrenDoppelteDatensaetzeUntersuchungZweiDatentypenBasis()
        {
        }

        protected override BasisUntersuchungsdatenPatient FuehreDatenabgleichDurch()
        {
            BasisUntersuchungsdatenPatient datensatzWirdGespeichert = LadeDoppelteDatensaetzeUndGleicheAb(_typ);
            // The companion type is compared only if the main comparison was not cancelled, so a
            // cancel skips the second set of comparisons.
            if (_speichernAbbruch != Allgemein.Auflistungen.AuflistungenEingabemasken.speichernAbbruch.abbrechen)
            {
                _datensatzZusatzWirdGespeichert = LadeDoppelteDatensaetzeUndGleicheAb(_typZusatz);
            }
            return datensatzWirdGespeichert;
        }
    }
}
