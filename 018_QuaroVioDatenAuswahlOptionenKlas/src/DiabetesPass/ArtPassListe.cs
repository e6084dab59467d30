using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

// Auswahloption hier noch allgemein, da verschiedene Pässe ermittelt werden

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.DiabetesPass
{
    /// <summary>
    /// nicht Bestandteil der Datenbank, Ergebnis der Serialisierung der XML-Datei
    /// </summary>
    [CollectionDataContract(Name = "optionenArtPass", Namespace = "")]
    public class ArtPassListe : List<ArtPass>
    {
        /// <summary>
        /// Picks the pass of the given age group with the highest publication year. Returns null
        /// when the list holds no pass of that group. If several share that year, the first in list
        /// order wins; for example, years 2018, 2021, 2021 give the first 2021 entry.
        /// </summary>
        public ArtPass HoleAktuellstenPass(QuaroVio.Allgemein.Auflistungen.AuflistungenDiabetespass.AltersgruppePatient altergruppe)
        {
            ArtPass erg = null;

            var passArten = this.Where(x => x.AltersgruppePatient == altergruppe);

            if (passArten != null && passArten.Any())
            {
                int aktJahr = passArten.Max(y => y.Erscheinungsjahr);

                erg = passArten.Where(x => x.Erscheinungsjahr == aktJahr).FirstOrDefault();
            }

            return erg;
        }
    }
}
