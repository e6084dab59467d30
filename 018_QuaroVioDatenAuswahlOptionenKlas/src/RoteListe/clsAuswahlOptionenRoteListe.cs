/*
 * Loads the direction options for the red list from the data set "RoteListe.RichtungRoteListe".
 * Unlike most option types, a single entry here is found by its integer key schluessel, not by its
 * stored string value. Both methods create their own container per call.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.RoteListe
{
    [DataContract(Name = "option", Namespace = "")]
    public class RichtungRoteListe : AuswahlOption
    {
        public static RichtungRoteListeListe ladeListe()
        {
            var datenbehaelter = new DatenbehaelterXml<RichtungRoteListeListe, RichtungRoteListe>();
            datenbehaelter.xmlDatei = nameof(RoteListe) + "." + nameof(RichtungRoteListe);
            return datenbehaelter.ladeListe();
        }

        /// <summary>
        /// The predicate compares x.schluessel with the integer argument, so a stored value such as
        /// "3" is not what is searched here.
        /// </summary>
        public static RichtungRoteListe holeOption(int schluessel)
        {
            var datenbehaelter = new DatenbehaelterXml<RichtungRoteListeListe, RichtungRoteListe>();
            datenbehaelter.xmlDatei = nameof(RoteListe) + "." + nameof(RichtungRoteListe);
            datenbehaelter.predictorElement = x => (x.schluessel == schluessel);
            RichtungRoteListe roteListe = datenbehaelter.ladeDatensatz();
            return roteListe;
        }
    }

    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class RichtungRoteListeListe : List<RichtungRoteListe>
    {
    }
}
