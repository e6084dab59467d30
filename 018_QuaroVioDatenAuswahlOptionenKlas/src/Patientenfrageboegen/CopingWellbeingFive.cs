/*
 * Selection options read from the XML store "Patientenfrageboegen.WellbeingFive", each with an
 * extra label loaded from the language files by dictionary key. setzeBezeichnungen first lets
 * CopingBasis set its labels and then fills bezeichnungAlternativ from woerterbuchAlternativ. The
 * two list loaders read the same store and differ only in sorting by reihenfolge, ascending or
 * descending, while holeOption picks one option by stored value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Allgemein;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen
{
    [DataContract(Name = "optionWHO", Namespace = "")]
    [Serializable]
    public class CopingWellbeingFive : CopingBasis
    {
        /// <summary>
        /// Null until set; setzeBezeichnungen skips the alternative label while this key is null or
        /// empty.
        /// </summary>
        private string _woerterbuchAlternativ = null;

        /// <summary>
        /// The attribute ties this key to the property bezeichnungAlternativ.
        /// </summary>
        [DataMember(Name = "woerterbuchalternativ", Order = 1)]
        [IstWoerterbucheintrag("bezeichnungAlternativ", 1)]
        public string woerterbuchAlternativ
        {
            get { return _woerterbuchAlternativ; }
            set { _woerterbuchAlternativ = value; HinweisEigenschaftGeaendert(nameof(woerterbuchAlternativ)); }
        }

        private string _bezeichnungAlternativ = string.Empty;
        public string bezeichnungAlternativ
        {
            get { return _bezeichnungAlternativ; }
            // A null assignment is ignored: the previous label stays and no change notification is
            // raised.
            set
            {
                if (null != value)
                {
                    _bezeichnungAlternativ = value;
                    HinweisEigenschaftGeaendert(nameof(bezeichnungAlternativ));
                }
            }
        }

        /// <summary>
        /// The base labels are set before the alternative one; with no key, bezeichnungAlternativ
        /// keeps its current value.
        /// </summary>
        public override void setzeBezeichnungen()
        {
            base.setzeBezeichnungen();

            if (false == string.IsNullOrEmpty(woerterbuchAlternativ))
            {
                bezeichnungAlternativ = SprachDateien.ladeZeichenKetten(woerterbuchAlternativ);
            }
        }

        public static CopingWellbeingFiveListe ladeListe()
        {
            DatenbehaelterXml<CopingWellbeingFiveListe, CopingWellbeingFive> datenspeicher = new DatenbehaelterXml<CopingWellbeingFiveListe, CopingWellbeingFive>
            {
                xmlDatei = @"Patientenfrageboegen.WellbeingFive",
            };
            CopingWellbeingFiveListe copingBefindenListe = datenspeicher.ladeListe();

            if (null != copingBefindenListe)
            {
                // Sortieren nach Reihenfolge
                copingBefindenListe.sortiereReihenfolgeAufsteigend();
            }

            return copingBefindenListe;
        }
        /// <summary>
        /// Same data as ladeListe but in descending reihenfolge, e.g. 1, 3, 2 becomes 3, 2, 1.
        /// </summary>
        public static CopingWellbeingFiveListe ladeListeReihenfolgeUmgekehrt()
        {
            DatenbehaelterXml<CopingWellbeingFiveListe, CopingWellbeingFive> datenspeicher = new DatenbehaelterXml<CopingWellbeingFiveListe, CopingWellbeingFive>
            {
                xmlDatei = @"Patientenfrageboegen.WellbeingFive",
            };
            CopingWellbeingFiveListe copingBefindenListe = datenspeicher.ladeListe();

            if (null != copingBefindenListe)
            {
                // Sortieren nach Reihenfolge
                copingBefindenListe.sortiereReihenfolgeAbsteigend();
            }

            return copingBefindenListe;
        }
        /// <summary>
        /// Matches speicherWert exactly and case-sensitively; no sorting is applied because only
        /// one record is returned.
        /// </summary>
        public static CopingWellbeingFive holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<CopingWellbeingFiveListe, CopingWellbeingFive> datenspeicher = new DatenbehaelterXml<CopingWellbeingFiveListe, CopingWellbeingFive>
            {
                xmlDatei = @"Patientenfrageboegen.WellbeingFive",
                predictorElement = x => (x.speicherWert == wertSpeicherung),
            };
            return datenspeicher.ladeDatensatz();
        }
    }
    [CollectionDataContract(Name = "optionenWHO", Namespace = "")]
    public class CopingWellbeingFiveListe : List<CopingWellbeingFive>
    {
        /// <summary>
        /// List.Sort is not stable, so options with equal reihenfolge can come out in any relative
        /// order.
        /// </summary>
        public void sortiereReihenfolgeAufsteigend()
        {
            this.Sort((a, b) => a.reihenfolge.CompareTo(b.reihenfolge));
        }
        public void sortiereReihenfolgeAbsteigend()
        {
            // The lambda's parameters are named in reverse, so it compares the second item with
            // the first and yields descending order.
            this.Sort((b, a) => a.reihenfolge.CompareTo(b.reihenfolge));
        }
    }
}
