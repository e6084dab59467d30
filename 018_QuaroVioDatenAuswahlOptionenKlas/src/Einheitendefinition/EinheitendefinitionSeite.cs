/*
 * Represents a page option of the unit definition and loads it through DatenbehaelterXml.
 * ladeListe returns all entries of the Einheitendefinition.EinheitendefinitionSeite resource.
 * ladeKategorie returns the entry of the Statistik.StatistikKategorien resource whose integer
 * schluessel equals kategorieId.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Einheitendefinition
{
    [DataContract(Name = "option", Namespace = "")]
    public class EinheitendefinitionSeite : AuswahlOption
    {
        public static EinheitendefinitionSeiteListe ladeListe()
        {
            EinheitendefinitionSeiteListe einheitendefinitionSeiteListe = new DatenbehaelterXml<EinheitendefinitionSeiteListe, EinheitendefinitionSeite>
            {
                xmlDatei = "Einheitendefinition.EinheitendefinitionSeite"
            }.ladeListe();
            return einheitendefinitionSeiteListe;
        }

        public static EinheitendefinitionSeite ladeKategorie(int kategorieId)
        {
            EinheitendefinitionSeite einheitendefinitionSeite = new DatenbehaelterXml<EinheitendefinitionSeiteListe, EinheitendefinitionSeite>
            {
                xmlDatei = "Statistik.StatistikKategorien",
                predictorElement = x => x.schluessel == kategorieId
            }.ladeDatensatz();
            return einheitendefinitionSeite;
        }
    }

    /// <summary>
    /// Uses the generic contract names option and optionen, so every resource read into this list
    /// must use these root and item element names with no namespace.
    /// </summary>
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class EinheitendefinitionSeiteListe : List<EinheitendefinitionSeite>
    {
    }
}
