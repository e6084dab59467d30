/*
 * Defines a selectable option that carries an enum-valued kind, along with the list type that the
 * XML loader fills. holeOptionSchluessel builds a DatenbehaelterXml over the
 * EigeneMasken.ArtOptionEigeneMaske resource, filters on the integer schluessel, and returns the
 * record that ladeDatensatz picks. The optionArt setter stores the value and then raises the
 * change notice.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.EigeneMasken
{
    [DataContract(Name = "optionArtOption", Namespace = "")]
    public class EigeneMaskeArtOption : AuswahlOption
    {
        private AuflistungenEigeneMasken.artEigenschaftOption _optionArt;

        /// <summary>
        /// Serialized as element optioneigenschaft. DataContractSerializer reads the base-class
        /// members first, then this type's members in Order sequence.
        /// </summary>
        [DataMember(Name = "optioneigenschaft", Order = 7)]
        public AuflistungenEigeneMasken.artEigenschaftOption optionArt
        {
            get => _optionArt;
            set
            {
                // The field is written before the notice, so a listener that reads optionArt in
                // its handler already sees the new value.
                _optionArt = value;
                HinweisEigenschaftGeaendert("optionArt");
            }
        }

        public static EigeneMaskeArtOption holeOptionSchluessel(int schluessel)
        {
            // The key compared is the numeric schluessel, not speicherWert, so callers pass the
            // integer code.
            EigeneMaskeArtOption artOption = new DatenbehaelterXml<EigeneMaskeArtOptionListe, EigeneMaskeArtOption>
            {
                xmlDatei = "EigeneMasken.ArtOptionEigeneMaske",
                predictorElement = x => x.schluessel == schluessel
            }.ladeDatensatz();
            return artOption;
        }
    }

    /// <summary>
    /// Root collection contract optionenArtOption with an empty namespace. It is the container type
    /// DatenbehaelterXml uses in holeOptionSchluessel.
    /// </summary>
    [CollectionDataContract(Name = "optionenArtOption", Namespace = "")]
    public class EigeneMaskeArtOptionListe : List<EigeneMaskeArtOption>
    {
    }
}
