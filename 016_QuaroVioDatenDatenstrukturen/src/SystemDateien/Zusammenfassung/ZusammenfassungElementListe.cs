using System.Collections.Generic;
using System.Windows;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Zusammenfassung
{
    /// <summary>
    /// Klasse für eine Liste von <see cref="ZusammenfassungElement"/>.
    /// </summary>
    public class ZusammenfassungElementListe : List<ZusammenfassungElement>
    {
        /// <summary>
        /// Hinzufügen eines Trenners, wenn Parameter true ist.
        /// </summary>
        /// <param name="istTrenner">Bool, ob ein Trenner hinzugefügt werden soll</param>
        public void fuegeTrennerHinzu(bool istTrenner)
        {
            ZusammenfassungElement zusam = new ZusammenfassungElement();

            // Without the flag an empty element is still added, so positions stay aligned whether
            // or not a separator is shown.
            if (istTrenner)
            {
                zusam.wert = "|";
                zusam.ausrichtung = TextAlignment.Center;
            }

            this.Add(zusam);
        }
    }
}
