/*
 * Describes one statistics row, a label plus three text columns, and loads every row through the
 * generic database container. Unlike the result-quality record it derives from BasisDaten and
 * calls ladeListe, so callers get the whole table as a DDGStatistikListe instead of a single
 * object.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.DDGAnerkennung
{
    /// <summary>
    /// The contract name equals XMLALIAS, which ladeStatistik hands to the container, so change
    /// both together.
    /// </summary>
    [DataContract(Name = "ddgstat", Namespace = "")]
    public class DDGStatistik : Daten.Allgemein.BasisKlassen.BasisDaten
    {
        #region Deklaration
        private const string XMLALIAS = "ddgstat";
        private const string TABELLE = "ddg/ddg04stat";

        /// <summary>
        /// All four values are strings, so any figures in them arrive as text and are not parsed or
        /// checked here.
        /// </summary>
        private string _bezeichnung;
        private string _typ2Ohne;
        private string _typ2Mit;
        private string _typ1;
        #endregion

        #region Eigenschaften
        [DataMember(Name = "bezeich")]
        public string bezeichnung
        {
            get { return this._bezeichnung; }
            set
            {
                this._bezeichnung = value;
            }
        }

        [DataMember(Name = "typ2ohne")]
        public string typ2Ohne
        {
            get { return this._typ2Ohne; }
            set
            {
                this._typ2Ohne = value;
            }
        }

        [DataMember(Name = "typ2mit")]
        public string typ2Mit
        {
            get { return this._typ2Mit; }
            set
            {
                this._typ2Mit = value;
            }
        }

        [DataMember(Name = "typ1")]
        public string typ1
        {
            get { return this._typ1; }
            set
            {
                this._typ1 = value;
            }
        }
        #endregion

        #region Methoden

        /// <summary>
        /// lade Daten aus Datenbank
        /// </summary>
        public static DDGStatistikListe ladeStatistik()
        {
            // The initializer fills the function name, alias and table before ladeListe runs.
            Datenzugriff.DatenbehaelterDBF<DDGStatistikListe, DDGStatistik> ddgStatistik = new Datenzugriff.DatenbehaelterDBF<DDGStatistikListe, DDGStatistik>()
            {
                vfpFunktion = "datenzugriff",
                xmlDatenVertrag = XMLALIAS,
                tabelle = TABELLE,
            };

            // Returns every row the container reads, typed as DDGStatistikListe.
            return ddgStatistik.ladeListe();
        }
        #endregion
    }
}
