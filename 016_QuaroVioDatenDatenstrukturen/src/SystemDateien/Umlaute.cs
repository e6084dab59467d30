/*
 * Holds one row of field name, special character, replacement and kind, mapped to the vfpuml
 * contract with change notifications. The static methods load all rows, or save a list of rows,
 * through DatenbehaelterUntersuchungsdaten on the table named by the tblSystemUmlaute language
 * string.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    [DataContract(Name = "vfpuml", Namespace = "")]
    public class Umlaute : BasisEingabe
    {
        private int _idUmlaute; ///< Primärschlüssel
        [DataMember(Name = "uml_id")]
        public int IDUmlaute         
        { 
            get { return _idUmlaute; } 
            set { _idUmlaute = value; HinweisEigenschaftGeaendert("IDUmlaute"); } 
        }

        private string _feldname;
        [DataMember(Name = "feldname")]
        public string Feldname
        { 
            get { return _feldname; }
            set { _feldname = value; HinweisEigenschaftGeaendert("Feldname"); }
        }

        private string _sonderzeichen;
        [DataMember(Name = "sonzeich")]
        public string Sonderzeichen
        {
            get { return _sonderzeichen; }
            set { _sonderzeichen = value; HinweisEigenschaftGeaendert("Sonderzeichen"); }
        }

        private string _ersetzung;
        [DataMember(Name = "ersetz")]
        public string Ersetzung
        {
            get { return _ersetzung; }
            set { _ersetzung = value; HinweisEigenschaftGeaendert("Ersetzung"); }
        }

        private string _art;
        [DataMember(Name = "art")]
        public string Art
        {
            get { return _art; }
            set { _art = value; HinweisEigenschaftGeaendert("Art"); }
        }

        /// <summary>
        /// Resolved from the language files when the class is first used.
        /// </summary>
        public static string _bezeichnungTabelle = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("tblSystemUmlaute");
        private const string BEZEICHNUNGXMLALIAS = "vfpuml";

        public Umlaute()
            : base()
        { }

        /// <summary>
        /// Loads every row of the table as a system list, without filtering by kind.
        /// </summary>
        public static UmlauteListe ladeUmlaute()
        {
            return QuaroVio.Daten.Datenzugriff.DatenbehaelterUntersuchungsdaten.ladeDatensatzListeSystem<QuaroVio.Daten.Datenstrukturen.SystemDateien.UmlauteListe, QuaroVio.Daten.Datenstrukturen.SystemDateien.Umlaute>(BEZEICHNUNGXMLALIAS, Umlaute._bezeichnungTabelle);
        }

        /// <summary>
        /// Saves the given list through the speichereumlaute routine, passing art as the Merkmal
        /// argument. UmlauteListe.FiltereArt gives the matching rows of one kind.
        /// </summary>
        public static void speichereUmlaute(UmlauteListe lstUmlaute, string art)
        {
            QuaroVio.Daten.Datenzugriff.DatenbehaelterUntersuchungsdaten.speichereDatensaetzeMitMerkmal<UmlauteListe, Umlaute>(lstUmlaute, string.Empty, BEZEICHNUNGXMLALIAS, art, "speichereumlaute", false);
        }
    }
}
