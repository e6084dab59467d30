/*
 * Scales each header's width to a relative width by a fixed factor: 1122 divided by the sum 2 + 12
 * + 118 + 4 = 136, which is 8.25, so a width of 3 becomes 24.75.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Zusammenfassung
{
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class ZusammenfassungUeberschriftListe : List<ZusammenfassungUeberschrift>
    {
        public void berechneBreiten()
        {
            const int RAENDERBREITE = 2;
            const int SCHLUSSFUSSBREITE = 4;

            var berechneteBreite = RAENDERBREITE + 12 + 118 + SCHLUSSFUSSBREITE;
            var umrechnungwert = 1122 / (double)berechneteBreite;
            foreach (var ueberschrift in this)
            {
                ueberschrift.relativeBreite = ueberschrift.breite * umrechnungwert;
            }
        }
    }
}
