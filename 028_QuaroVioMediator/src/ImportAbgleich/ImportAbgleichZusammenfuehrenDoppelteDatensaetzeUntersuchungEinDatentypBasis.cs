/*
 * Handles merges of one record type: the kept record comes from loading and comparing _typ. Saving
 * calls the generic DatenbehaelterUntersuchungsdaten.speichereDatensatzZusammenfuehren through
 * reflection.
 */
using System;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System.Reflection;
using QuaroVio.Daten.Datenzugriff;

namespace QuaroVio.Mediator.ImportAbgleich
{
    public abstract class ImportAbgleichZusammenfuehrenDoppelteDatensaetzeUntersuchungEinDatentypBasis : ImportAbgleichZusammenfuehrenDoppelteDatensaetzeUntersuchungBasis
    {

        public ImportAbgleichZusammenfuehrenDoppelteDatensaetzeUntersuchungEinDatentypBasis()
        {
        }

        protected override BasisUntersuchungsdatenPatient FuehreDatenabgleichDurch()
        {
            return LadeDoppelteDatensaetzeUndGleicheAb(_typ);
        }

        protected override void SpeichereZuBehaltendenDatensatz(BasisUntersuchungsdatenPatient datensatzWirdGespeichert)
        {
            MethodInfo gemethodeSpeichern = typeof(DatenbehaelterUntersuchungsdaten).GetMethod("speichereDatensatzZusammenfuehren",
                    new Type[] { typeof(BasisUntersuchungsdatenPatient), typeof(string) });
            Type tKlassenliste = ErmittleTypKlassenliste(_typ);
            // The generic arguments are the list class found for _typ and _typ itself. The method
            // is invoked statically with the kept record and _tabelle.
            MethodInfo memberSpeichern = gemethodeSpeichern.MakeGenericMethod(new Type[] { tKlassenliste, _typ });

            memberSpeichern.Invoke(null, new object[] { datensatzWirdGespeichert, _tabelle });
        }
    }
}
