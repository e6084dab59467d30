/*
 * Merges all free-schema entries of one date into a single new FreiesSchema record. Loaded entries
 * are filtered by datumFreiesSchema and grouped by bisherEmpfohlenFrei and then by time. Entries
 * that share both keys are compared down to one, and the surviving entries are split into the
 * bisher and empfohlen lists of the new record. The duplicates are not deleted first; saving goes
 * through FreiesSchema.speichereDatensatz.
 */
using System.Collections.Generic;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Funktionen.Datenaustausch;
using QuaroVio.Allgemein.Funktionen.Formatierungen;
using QuaroVio.Allgemein.Funktionen.Text;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Auflistungen;
using System.Linq;

namespace QuaroVio.Mediator.ImportAbgleich
{
    public class ImportAbgleichZusammenfuehrenDoppelteDatensaetzeFreiesSchema : ImportAbgleichZusammenfuehrenDoppelteDatensaetzeInsulintherapie
    {
        public ImportAbgleichZusammenfuehrenDoppelteDatensaetzeFreiesSchema()
        {
        }

        private FreiesSchema abgleichFreiesSchema(List<BasisUntersuchungsdatenPatient> listeDatensaetze)
        {
            FreiesSchemaListe lstFreiesSchema = new FreiesSchemaListe();

            // Example: two bisher entries at the same time plus one empfohlen entry at that time
            // give two groups, and only the two-entry group is compared. A list element that is
            // not a FreiesSchema fails the cast with InvalidCastException.
            foreach (var grouped in listeDatensaetze.GroupBy(x => ((FreiesSchema)x).bisherEmpfohlenFrei).ToList())
            {
                foreach (var g in grouped.ToList().GroupBy(x => ((FreiesSchema)x).uhrzeit).ToList())
                {
                    List<BasisUntersuchungsdatenPatient> lstDoppelteDatensaetze = g.ToList();
                    BasisUntersuchungsdatenPatient freiesSchema = (FreiesSchema)lstDoppelteDatensaetze[0];
                    // A single entry is taken unchanged; groups of several are compared with a
                    // label built from "wbUhrzeit" and the shared time.
                    if (lstDoppelteDatensaetze.Count > 1)
                    {
                         freiesSchema = gleicheDoppelteDatensaetzeAb(lstDoppelteDatensaetze, 
                             ErstelleDatenabgleichDatumZusatz("wbUhrzeit", g.Key));
                    }
                    lstFreiesSchema.Add((FreiesSchema)freiesSchema);
                }
            }

            // Both untersuchungsdatum and datumOriginal are set to _datum, so the result does not
            // rely on the MinValue fallback in the shared merge routine.
            FreiesSchema freiesSchemaNew = new FreiesSchema(_patientennummer, _datum, false);
            freiesSchemaNew.untersuchungsdatum = _datum;
            freiesSchemaNew.datumOriginal = _datum;
            freiesSchemaNew.lstFreiesSchemaBisher = lstFreiesSchema.FiltereBisher();
            freiesSchemaNew.lstFreiesSchemaEmpfohlen = lstFreiesSchema.FiltereEmpfohlen();

            return freiesSchemaNew;
        }

        protected override List<BasisUntersuchungsdatenPatient> FiltereListeDatensaetze(
            List<BasisUntersuchungsdatenPatient> listeDatensaetzeAlle)
        {
            // Filters on datumFreiesSchema rather than on untersuchungsdatum as the base class
            // does.
            return listeDatensaetzeAlle.Where(x => ((FreiesSchema)x).datumFreiesSchema == _datum).ToList();
        }

        protected override BasisUntersuchungsdatenPatient GleicheDoppelteDatensaetzeAb(
            List<BasisUntersuchungsdatenPatient> lstDoppelteDatensaetze)
        {
            // The whole filtered list is passed in, and one combined record comes back instead of
            // the first list entry.
            return abgleichFreiesSchema(lstDoppelteDatensaetze);
        }

        protected override void LoescheDoppelteDatensaetze(string xmlAlias)
        {
        }

        protected override void SpeichereZuBehaltendenDatensatz(
            BasisUntersuchungsdatenPatient datensatzWirdGespeichert)
        {
            FreiesSchema.speichereDatensatz((FreiesSchema)datensatzWirdGespeichert, string.Empty);
        }
    }
}
