/*
 * A record list whose filters copy the matching records into new lists of the same type. The
 * copies keep the original order and hold the same record objects.
 */
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Daten.Datenintegritaet.Datenstrukturen
{
    public class DatenintegritaetDatensatzListe : List<DatenintegritaetDatensatzBasis>
    {
        public DatenintegritaetDatensatzListe FilterePatientennummer(int patNum)
        {
            var ausgabe = new DatenintegritaetDatensatzListe();

            var selektierte = this.Where(x => x.Patientennummer == patNum).ToList();
            ausgabe.AddRange(selektierte);

            return ausgabe;
        }

        public DatenintegritaetDatensatzListe FilterePatientennummer(List<int> lstPatnummern)
        {
            var ausgabe = new DatenintegritaetDatensatzListe();

            // An empty number list yields an empty result, and each record costs one linear
            // Contains search.
            var selektierte = this.Where(x => lstPatnummern.Contains(x.Patientennummer)).ToList();
            ausgabe.AddRange(selektierte);

            return ausgabe;
        }

        public List<int> ErmittlePatientennummern()
        {
            // Each number appears once, in ascending order: records for 5, 3 and 5 give [3, 5].
            return this.Select(x => x.Patientennummer).Distinct().OrderBy(x => x).ToList();
        }
    }
}
