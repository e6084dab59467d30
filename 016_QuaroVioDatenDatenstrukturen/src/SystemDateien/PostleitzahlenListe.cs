/*
 * Serializable list of postal codes, written as a collection named VFPData, with lookups by exact
 * code and by nearby numeric code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaroVio.Allgemein.Funktionen;
using System.Runtime.Serialization;
namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    [CollectionDataContractAttribute(Name="VFPData", Namespace="")]
    public class PostleitzahlenListe : List<Postleitzahl>
    {
        /// <summary>
        /// Compares the display form, so a German code must be given zero-padded, for example
        /// "01067".
        /// </summary>
        public Boolean EnthaeltPostleitzahl(String plz)   
        {
            return EnthaeltEintrag(x => x.PostleitzahlAnzeige == plz);
        }

        public List<Postleitzahl> HolePostleitzahlenInDerNaehe(String plz)
        {
            // Keeps codes within 99 of the given one: "10115" matches 10016 to 10214.
            return this.Where(x => Math.Abs(x.PostleitzahlNumerisch - Umrechner.stringToInt(plz)) < 100).ToList();
        }

        private Boolean EnthaeltEintrag(Func<Postleitzahl, Boolean> predictorFilter)
        {
            return this.Where(predictorFilter).Count() > 0;
        }

    }
}
