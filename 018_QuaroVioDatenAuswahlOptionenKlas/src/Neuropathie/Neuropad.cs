/*
 * Provides the Neuropad result options from the XML resource "Neuropathie.Neuropad", looked up by
 * exact speicherWert without numeric adjustment. The unknown option is the entry stored under
 * SPEICHERWERTUNBEKANNT. setzeStandardwertUnbekannt uses it to replace a missing value.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Neuropathie
{
    [DataContract(Name = "option", Namespace = "")]
    public class Neuropad : BasisKlassen.AuswahlOption
    {
        public const string SPEICHERWERTNORMAL = "0";
        private const string SPEICHERWERTUNBEKANNT = "";

        public static NeuropadListe ladeListe()
        {
            DatenbehaelterXml<NeuropadListe, Neuropad> daten =
                new DatenbehaelterXml<NeuropadListe, Neuropad>
                    { xmlDatei = "Neuropathie.Neuropad" };

            return daten.ladeListe();
        }

        /// <summary>
        /// Unlike the medication lookups, the stored value is compared as given.
        /// </summary>
        public static Neuropad holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<NeuropadListe, Neuropad> daten =
                new DatenbehaelterXml<NeuropadListe, Neuropad>
                    { xmlDatei = "Neuropathie.Neuropad", predictorElement = x => (x.speicherWert == wertSpeicherung) };

            return daten.ladeDatensatz();
        }

        public static Neuropad holeOptionUnbekannt()
        {
            return holeOption(SPEICHERWERTUNBEKANNT);
        }

        /// <summary>
        /// A non-null option is returned unchanged. Only null triggers a load of the unknown
        /// option, so callers can pass any current value through safely.
        /// </summary>
        public static Neuropad setzeStandardwertUnbekannt(Neuropad eigenschaft)
        {
            if (eigenschaft == null)
                eigenschaft = holeOptionUnbekannt();

            return eigenschaft;
        }
    }

    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class NeuropadListe : List<Neuropad>
    {
    }
}
