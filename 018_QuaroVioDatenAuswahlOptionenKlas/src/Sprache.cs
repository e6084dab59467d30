/*
 * Language options are read from the XML source "Allgemein.Sprachen". The full list is sorted
 * alphabetically by long name after loading. A single language is found by its language file name
 * rather than by storage value. The long name is redeclared so it serialises as "bezlang" at Order
 * 7 and raises a change notification when set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen
{
    [CollectionDataContract(Name = "optionenSprache", Namespace = "")]
    public class SpracheListe : List<Sprache>
    {
        #region public-Methoden
        public SpracheListe()
        { }

        public void sortiereAlphabetisch()
        {
            // Sorts in place, ascending and culture-sensitive. Because CompareTo is called on a,
            // every entry needs a non-null long name.
            Sort(delegate (Sprache a, Sprache b)
            {
                return a.bezeichnungLang.CompareTo(b.bezeichnungLang);
            });
        }
        #endregion
    }

    [DataContract(Name = "optionSprache", Namespace = "")]
    public class Sprache : QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption
    {
        private string _sprachdatei;
        [DataMember(Name = "bezlang", Order = 7)]
        public new string bezeichnungLang
        {
            get
            {
                return base.bezeichnungLang;
            }
            set
            {
                base.bezeichnungLang = value;
                base.HinweisEigenschaftGeaendert("bezeichnungLang");
            }
        }
        [DataMember(Name = "sprachdatei", Order = 8)]
        public string sprachdatei
        {
            get
            {
                return _sprachdatei;
            }
            set
            {
                _sprachdatei = value;
            }
        }

        #region public-Methoden
        public Sprache()
        { }

        public static SpracheListe ladeSprachen()
        {
            DatenbehaelterXml<SpracheListe, Sprache> ladeAuswahlOptionen;
            SpracheListe spracheListe;

            ladeAuswahlOptionen = new DatenbehaelterXml<SpracheListe, Sprache>();
            ladeAuswahlOptionen.xmlDatei = "Allgemein.Sprachen";
            spracheListe = ladeAuswahlOptionen.ladeListe();
            // Sorting happens here, after loading, because no sort predicate is given to the
            // container.
            spracheListe.sortiereAlphabetisch();

            return spracheListe;
        }

        public static Sprache holeSprache(string dateiSprache)
        {
            DatenbehaelterXml<SpracheListe, Sprache> datenbehaelterListe;
            Sprache sprache;


            datenbehaelterListe = new DatenbehaelterXml<SpracheListe, Sprache>();
            datenbehaelterListe.xmlDatei = "Allgemein.Sprachen";
            // Matches sprachdatei with exact, case-sensitive ==. A null dateiSprache matches only
            // entries whose sprachdatei is also null.
            datenbehaelterListe.predictorElement = x => x.sprachdatei == dateiSprache;
            sprache = datenbehaelterListe.ladeDatensatz();

            return sprache;
        }
        #endregion
    }
}
