/*
 * Options for Spritzstellen are read from the XML source "Verlauf.Spritzstellen", and each carries
 * an output index. An entry is fetched either by storage value or by that index, and its short or
 * long label is then taken through the AuswahlOption helpers. Every lookup builds a new container,
 * so resolving many values repeats the whole lookup each time.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen
{
    [CollectionDataContract(Name = "optionenSpritzstellen", Namespace = "")]
    public class SpritzstellenListe : List<Spritzstellen>
    {
        #region public-Methoden
        public SpritzstellenListe()
        { }
        #endregion
    }

    [DataContract(Name = "optionSpritzstellen", Namespace = "")]
    public class Spritzstellen : QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption
    {
        private int _indexAusgabe;
        /// <summary>
        /// A second key besides speicherWert. HoleOptionIndexAusgaben and HoleBezeichnungLang find
        /// entries through it.
        /// </summary>
        [DataMember(Name = "indexAusgabe", Order = 1)]
        public int IndexAusgabe
        {
            get
            {
                return _indexAusgabe;
            }
            set
            {
                _indexAusgabe = value;
            }
        }

        #region public-Methoden
        public static SpritzstellenListe ladeListe()
        {
            DatenbehaelterXml<SpritzstellenListe, Spritzstellen> ladeAuswahlOptionen;

            ladeAuswahlOptionen = new DatenbehaelterXml<SpritzstellenListe, Spritzstellen>();
            ladeAuswahlOptionen.xmlDatei = "Verlauf.Spritzstellen";

            return ladeAuswahlOptionen.ladeListe();
        }

        public static Spritzstellen holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<SpritzstellenListe, Spritzstellen> datenbehaelterListe;
            Spritzstellen output;


            datenbehaelterListe = new DatenbehaelterXml<SpritzstellenListe, Spritzstellen>();
            datenbehaelterListe.xmlDatei = "Verlauf.Spritzstellen";
            // Exact, case-sensitive comparison of the storage value.
            datenbehaelterListe.predictorElement = x => x.speicherWert == wertSpeicherung;
            output = datenbehaelterListe.ladeDatensatz();

            return output;
        }

        public static Spritzstellen HoleOptionIndexAusgaben(int indexAusgabe)
        {
            DatenbehaelterXml<SpritzstellenListe, Spritzstellen> datenbehaelterListe;
            Spritzstellen output;


            datenbehaelterListe = new DatenbehaelterXml<SpritzstellenListe, Spritzstellen>();
            datenbehaelterListe.xmlDatei = "Verlauf.Spritzstellen";
            // Compared by plain integer equality. For an index with no entry, the container's
            // no-match result is passed on.
            datenbehaelterListe.predictorElement = x => x.IndexAusgabe == indexAusgabe;
            output = datenbehaelterListe.ladeDatensatz();

            return output;
        }

        public static string holeBezeichnungKurz(string speicherWert)
        {
            // holeOption is passed as a Func, so the helper receives the storage value together
            // with the means to resolve it, not an already loaded option.
            return AuswahlOption.holeAuswahlOptionBezeichnungKurz(speicherWert, new Func<string, AuswahlOption>(holeOption));
        }

        public static string HoleBezeichnungLang(int index)
        {
            // The entry is resolved by output index first, and that option, possibly null, is then
            // handed to holeAuswahlOptionLang.
            return AuswahlOption.holeAuswahlOptionLang(HoleOptionIndexAusgaben(index));
        }

        public Spritzstellen()
        { }
        #endregion
    }
}
