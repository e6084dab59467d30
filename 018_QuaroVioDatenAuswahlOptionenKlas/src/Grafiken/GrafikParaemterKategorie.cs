/*
 * Loads the graphic parameter categories from "Grafiken.GrafikParameterKategorien", either as a
 * list or as one entry matched by speicherWert. GrafikParameterXML calls holeOption to turn its
 * stored grouping id into a category object.
 */
using System.Runtime.Serialization;

using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Grafiken {
    [DataContractAttribute (Name = "option", Namespace = "")]
    public class GrafikParaemterKategorie : AuswahlOption {
        public static GrafikParaemterKategorieListe ladeListe () {
            var lstGrafikParaemterKategorie = new DatenbehaelterXml<GrafikParaemterKategorieListe, GrafikParaemterKategorie> { xmlDatei = "Grafiken.GrafikParameterKategorien" }.ladeListe ();
            return lstGrafikParaemterKategorie;
        }

        /// <summary>
        /// Each deserialized GrafikParameterXML calls this through its gruppierungID setter, and
        /// every call builds a new container for the same file.
        /// </summary>
        public static GrafikParaemterKategorie holeOption (string wertSpeicherung) {
            var grafikParaemterKategorie = new DatenbehaelterXml<GrafikParaemterKategorieListe, GrafikParaemterKategorie> { xmlDatei = "Grafiken.GrafikParameterKategorien", predictorElement = x => x.speicherWert == wertSpeicherung }.ladeDatensatz ();
            return grafikParaemterKategorie;
        }
    }
}
