/*
 * Holds one formatted diabetes pass value and loads all values for a patient and year, grouped by
 * quarter. ladeDaten turns the field list into XML and passes it, with the patient number and the
 * year, to a DatenbehaelterDBF that calls startediabpass and reads rows under the diabpasswert
 * contract. Each loaded row then has its wert rewritten in place into display text built from its
 * second value, default, units and period flags. The rows are split by quartal, and each group is
 * ordered by reihenfolge.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.Datum;
using QuaroVio.Daten.AuswahlOptionen.Klassen.DiabetesPass;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.DiabetesPass
{
    [DataContract(Name = "diabpasswert", Namespace = "")]
    public class PassWert
    {
        private string _wert;
        [DataMember(Name = "wert")]
        public string wert
        {
            get { return _wert; }
            // The value is trimmed on every assignment, including during deserialization, so a
            // null value cannot be stored: Trim is called on it.
            set { _wert = value.Trim(); }
        }

        private string _wert2;
        [DataMember(Name = "wert2")]
        public string wert2
        {
            get { return _wert2; }
            set { _wert2 = value.Trim(); }
        }

        /// <summary>
        /// When true, ladeDaten joins wert and wert2 with a slash, for example "120" and "80" give
        /// "120/80".
        /// </summary>
        private bool _istWert2Da;
        [DataMember(Name = "feld2da")]
        public bool istWert2Da
        {
            get { return _istWert2Da; }
            set { _istWert2Da = value; }
        }

        /// <summary>
        /// A non-empty default is looked up as a text key and replaces the whole display value,
        /// including a joined second value.
        /// </summary>
        private string _wertDefault;
        [DataMember(Name = "default")]
        public string wertDefault
        {
            get { return _wertDefault; }
            set { _wertDefault = value; }
        }

        /// <summary>
        /// Unit text appended as it is, after the value built so far has been culture-converted.
        /// </summary>
        private string _einheitDatenbank;
        [DataMember(Name = "einheitdb")]
        public string einheitDatenbank
        {
            get { return _einheitDatenbank; }
            set { _einheitDatenbank = value; }
        }

        /// <summary>
        /// Text key for a unit; the looked-up text is appended after a space.
        /// </summary>
        private string _einheitWoerterbuch;
        [DataMember(Name = "einheitwb")]
        public string einheitWoerterbuch
        {
            get { return _einheitWoerterbuch; }
            set { _einheitWoerterbuch = value; }
        }

        /// <summary>
        /// Shown as an abbreviated month name when anzeigeZeitraum is set; a positive value must
        /// lie in 1 to 13 for GetAbbreviatedMonthName.
        /// </summary>
        private int _monatJahreswert;
        [DataMember(Name = "monatjahr")]
        public int monatJahreswert
        {
            get { return _monatJahreswert; }
            set { _monatJahreswert = value; }
        }

        /// <summary>
        /// Shown in brackets when positive and anzeigeZeitraum is set, for example 24 gives "
        /// [24]".
        /// </summary>
        private int _jahrAlle2Jahre;
        [DataMember(Name = "jahrwert")]
        public int jahrAlle2Jahre
        {
            get { return _jahrAlle2Jahre; }
            set { _jahrAlle2Jahre = value; }
        }

        /// <summary>
        /// Sort key within one quarter group of the result.
        /// </summary>
        private int _reihenfolge;
        [DataMember(Name = "reihfolg")]
        public int reihenfolge
        {
            get { return _reihenfolge; }
            set { _reihenfolge = value; }
        }

        /// <summary>
        /// Grouping key: ladeDaten returns one list per distinct value.
        /// </summary>
        private int _quartal;
        [DataMember(Name = "quartal")]
        public int quartal
        {
            get { return _quartal; }
            set { _quartal = value; }
        }

        private AuflistungenDiabetespass.artZeitraum _zeitraumArt;
        [DataMember(Name = "zeitraum")]
        public AuflistungenDiabetespass.artZeitraum zeitraumArt
        {
            get { return _zeitraumArt; }
            set { _zeitraumArt = value; }
        }

        private string _abstandOben;
        [DataMember(Name = "abstandoben")]
        public string abstandOben
        {
            get { return _abstandOben; }
            set { _abstandOben = value; }
        }

        private bool _anzeigeZeitraum;
        [DataMember(Name = "anzzeitr")]
        public bool anzeigeZeitraum
        {
            get { return _anzeigeZeitraum; }
            set { _anzeigeZeitraum = value; }
        }

        private bool _istLaborwert;
        [DataMember(Name = "istlabor")]
        public bool IstLaborwert
        {
            get { return _istLaborwert; }
            set { _istLaborwert = value; }
        }

        private const string BEZEICHNUNGXMLALIAS = "diabpasswert";
        /// <summary>
        /// Returns one PassWerteListe per distinct quartal, in the order in which each quarter
        /// first appears in the loaded rows. If nothing is loaded, the result is an empty list.
        /// </summary>
        public static List<PassWerteListe> ladeDaten(int patnummer, int jahr, PassFelderListe listeFelder)
        {
            List<PassWerteListe> ret = new List<PassWerteListe>();

            PassWerteListe lstPassWerte = new DatenbehaelterDBF<PassWerteListe, PassWert>
            {
                patient = patnummer,
                filterJahr = jahr,
                vfpFunktion = "startediabpass",
                xmlAustausch = new DatenbehaelterDBF<PassFelderListe, PassFelder>().konvertiereListeZuXml(listeFelder),
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS
            }.ladeListe();
            // Month abbreviations follow the culture of the calling thread.
            DateTimeFormatInfo datumsformatInfo = DatumsFunktionen.GetDateFormat(Thread.CurrentThread.CurrentCulture);
            lstPassWerte.ForEach(x =>
            {
                // Values starting with "wb" are treated as text keys and replaced by their loaded
                // text.
                if (x.wert.StartsWith("wb")) x.wert = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten(x.wert);
                if (x.istWert2Da)
                {
                    if (x.wert2.StartsWith("wb")) x.wert2 = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten(x.wert2);
                    x.wert = x.wert + "/" + x.wert2;
                }
                // This runs after the join, so a default overwrites the combined "a/b" text as
                // well.
                if (!string.IsNullOrEmpty(x.wertDefault)) x.wert = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten(x.wertDefault);
                if (!string.IsNullOrEmpty(x.einheitWoerterbuch)) x.wert = x.wert + " " + QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten(x.einheitWoerterbuch);
                if (!string.IsNullOrEmpty(x.einheitDatenbank))
                {
                    // The conversion covers the whole string built so far, including a dictionary
                    // unit appended just before.
                    x.wert = QuaroVio.Allgemein.Funktionen.Umrechner.umwandlungKultur(x.wert, false);
                    x.wert = x.wert + " " + x.einheitDatenbank;
                }
                if (x.anzeigeZeitraum)
                {
                    // For example, 3 appends " [" plus the culture's abbreviation for the third
                    // month plus "]".
                    if (x.monatJahreswert > 0) x.wert = x.wert + " [" + datumsformatInfo.GetAbbreviatedMonthName(x.monatJahreswert) + "]";
                    if (x.jahrAlle2Jahre > 0) x.wert = x.wert + String.Format(" [{0}]", x.jahrAlle2Jahre);

                }
            });
            // GroupBy keeps groups in first-appearance order, and the stable OrderBy below keeps
            // the load order for equal reihenfolge values.
            var queryPassWerte = from p in lstPassWerte
                                 group p by p.quartal into pass
                                 select pass;
            foreach (var pass in queryPassWerte.ToList())
            {
                PassWerteListe lstPass = new PassWerteListe();
                // The group is copied into a new PassWerteListe so each result carries the
                // collection contract type.
                lstPass.AddRange(pass.OrderBy(x => x.reihenfolge).ToList());
                ret.Add(lstPass);
            }

            return ret;
        }
    }

    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class PassWerteListe : List<PassWert>
    {
    }
}
