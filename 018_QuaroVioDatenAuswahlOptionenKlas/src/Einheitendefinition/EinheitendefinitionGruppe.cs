/*
 * Represents a group in the unit definition, carrying an integer seite, and loads groups from the
 * Einheitendefinition.EinheitendefinitionGruppe resource. ladeListe returns every group.
 * holeOption picks one group by its integer schluessel, and this is how
 * EinheitendefinitionParameter.ladeListe resolves each parameter's idGruppe.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Einheitendefinition
{
    [DataContract(Name = "optionEinheitendefinitionGruppe", Namespace = "")]
    public class EinheitendefinitionGruppe : AuswahlOption
    {
        /// <summary>
        /// Page number read from element seite; this class only stores it.
        /// </summary>
        private int _seite;

        [DataMember(Name = "seite", Order = 1)]
        public int seite
        {
            get => _seite;
            set => _seite = value;
        }

        public static EinheitendefinitionGruppeListe ladeListe()
        {
            EinheitendefinitionGruppeListe einheitendefinitionGruppeListe = new DatenbehaelterXml<EinheitendefinitionGruppeListe, EinheitendefinitionGruppe>
            {
                xmlDatei = "Einheitendefinition.EinheitendefinitionGruppe"
            }.ladeListe();
            return einheitendefinitionGruppeListe;
        }

        /// <summary>
        /// Compares the argument with schluessel, not speicherWert, so callers pass the numeric
        /// key.
        /// </summary>
        public static EinheitendefinitionGruppe holeOption(int wertSpeicherungNumersich)
        {
            EinheitendefinitionGruppe einheitendefinitionGruppe = new DatenbehaelterXml<EinheitendefinitionGruppeListe, EinheitendefinitionGruppe>
            {
                xmlDatei = "Einheitendefinition.EinheitendefinitionGruppe",
                predictorElement = x => x.schluessel == wertSpeicherungNumersich
            }.ladeDatensatz();
            return einheitendefinitionGruppe;
        }
    }

    [CollectionDataContract(Name = "optionenEinheitendefinitionGruppe", Namespace = "")]
    public class EinheitendefinitionGruppeListe : List<EinheitendefinitionGruppe>
    {
    }
}
