/*
 * A collection of format templates that maps to "optionenGrafikFormatVorlagen", with a selected
 * template kept alongside.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Grafiken {
    [CollectionDataContractAttribute (Name = "optionenGrafikFormatVorlagen", Namespace = "")]
    public class GrafikFormatVorlagenListe : List<GrafikFormatVorlage> {
        #region Eigenschaften

        /// <summary>
        /// A collection data contract serializes only the items, so this selection exists in memory
        /// only.
        /// </summary>
        private GrafikFormatVorlage _ausgewaehlteVorlage;
        public GrafikFormatVorlage ausgewaehlteVorlage {
            get { return _ausgewaehlteVorlage; }
            set { _ausgewaehlteVorlage = value; }
        }
        #endregion
    }
}
