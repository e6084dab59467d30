/*
 * Holds records made of a mask string, a field name, a description, a table name and seven yes/no
 * flags, read from XML under the element names set on each property. Abdicabl.ladeAbdicabl fills
 * an AbdicablListe through a DatenbehaelterDBF. The container is given the procedure name, the XML
 * alias, a table name from the language resources and the caller's filter.
 * AbdicablListe.holeAbdicabl then picks one record by field name and reports an error message when
 * none matches.
 */
#region Using-Anweisungen
using System;
using System.Collections.Generic;
using System.Linq;

using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenzugriff;
using System.Runtime.Serialization;
#endregion

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    #region Dauerhafte Einstellung
    /// <summary>
    /// The contract name is the same string as BEZEICHNUNGXMLALIAS, which ladeAbdicabl passes to
    /// the container as xmlDatenVertrag. The empty namespace lets elements without a namespace map
    /// onto this type.
    /// </summary>
    [DataContract(Name = "vfpabdicabl", Namespace = "")]
    public class Abdicabl
    {

        #region Datenvariablen
        private bool _kontextInfo;
        private bool _kontextTabelle;
        private bool _kontextGrafik;
        private bool _kontextAenderung;
        private bool _kontextUmrechnen;
        private bool _kontextArztbrief;
        private bool _kontextHintergrund;
        private string _maske;
        private string _feldName;
        private string _beschreibung;
        private string _tabelle;
        #endregion

        #region Statische Variablen
        /// <summary>
        /// Both constants are only handed to DatenbehaelterDBF in ladeAbdicabl, as the XML alias
        /// and as the procedure name to call.
        /// </summary>
        private const string BEZEICHNUNGXMLALIAS = "vfpabdicabl";
        private const string BEZEICHNUNGPROZEDUR = "ladeAbdicabl";
        #endregion


        #region Eigenschaften
        /// <summary>
        /// The Order values put the four text elements first (maske, feldname, beschr, tabelle) and
        /// the seven flags after them, whatever the declaration order. DataContractSerializer
        /// writes and expects elements in this order, so the numbers must follow the element order
        /// of the stored data.
        /// </summary>
        [DataMember(Name = "ckinfo", Order = 5)]
        public bool kontextInfo
        {
            get
            {
                return _kontextInfo;
            }
            set
            {
                _kontextInfo = value;
            }
        }

        [DataMember(Name = "cktabl", Order = 6)]
        public bool kontextTabelle
        {
            get
            {
                return _kontextTabelle;
            }
            set
            {
                _kontextTabelle = value;
            }
        }

        [DataMember(Name = "ckgrafik", Order = 7)]
        public bool kontextGrafik
        {
            get
            {
                return _kontextGrafik;
            }
            set
            {
                _kontextGrafik = value;
            }
        }

        [DataMember(Name = "ckchlog", Order = 8)]
        public bool kontextAenderung
        {
            get
            {
                return _kontextAenderung;
            }
            set
            {
                _kontextAenderung = value;
            }
        }

        [DataMember(Name = "ckumrech", Order = 9)]
        public bool kontextUmrechnen
        {
            get
            {
                return _kontextUmrechnen;
            }
            set
            {
                _kontextUmrechnen = value;
            }
        }

        [DataMember(Name = "ckbrief", Order = 10)]
        public bool kontextArztbrief
        {
            get
            {
                return _kontextArztbrief;
            }
            set
            {
                _kontextArztbrief = value;
            }
        }

        [DataMember(Name = "ckhintgr", Order = 11)]
        public bool kontextHintergrund
        {
            get
            {
                return _kontextHintergrund;
            }
            set
            {
                _kontextHintergrund = value;
            }
        }

        [DataMember(Name = "maske", Order = 1)]
        public string maske
        {
            get
            {
                return _maske;
            }
            set
            {
                _maske = value;
            }
        }

        [DataMember(Name = "feldname", Order = 2)]
        public string feldName
        {
            get
            {
                return _feldName;
            }
            set 
            { 
                _feldName = value; 
            }
        }

        [DataMember(Name = "beschr", Order = 3)]
        public string beschreibung
        {
            get
            {
                return _beschreibung;
            }
            set
            {
                _beschreibung = value;
            }
        }

        [DataMember(Name = "tabelle", Order = 4)]
        public string tabelle
        {
            get
            {
                return _tabelle;
            }
            set
            {
                _tabelle = value;
            }
        }
        #endregion

        #region ctor
        public Abdicabl() : base() { }
        #endregion

        #region Statische Funktionen
        /// <summary>
        /// Sets up a container for this record type and returns whatever its ladeListe yields. The
        /// table name is looked up by the resource key "tblSystemAbdicabl", and filterMaske is
        /// passed on unchanged as datenFilter.
        /// </summary>
        public static AbdicablListe ladeAbdicabl(string filterMaske)
        {
            AbdicablListe lstAbdicabl = new AbdicablListe();

            DatenbehaelterDBF<AbdicablListe, Abdicabl> datenbehaelter = new DatenbehaelterDBF<AbdicablListe, Abdicabl>
            {
                vfpFunktion = BEZEICHNUNGPROZEDUR,
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                tabelle = SprachDateien.ladeZeichenKetten("tblSystemAbdicabl"),
                datenFilter = filterMaske
            };
            lstAbdicabl = datenbehaelter.ladeListe();
            return lstAbdicabl;
        }
        #endregion
    }

    /// <summary>
    /// Names the XML root element of the list VFPData. Each child element is read as an Abdicabl
    /// via that type's own contract.
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class AbdicablListe : List<Abdicabl>
    {
        #region Ctor
        public AbdicablListe()
            : base() { }
        #endregion

        #region Funktionen
        /// <summary>
        /// Searches the list in order with string.Equals, which is case-sensitive and ordinal.
        /// Every entry needs a non-null feldName, because Equals is called on it.
        /// </summary>
        public Abdicabl holeAbdicabl(string feldname)
        {
            Abdicabl harkunft = null;
            IEnumerable<Abdicabl> enumAbdicabl = this.Where(abdicabl => abdicabl.feldName.Equals(feldname));

            // When several entries share the field name, the first one in list order is returned.
            if (enumAbdicabl.Count() > 0)
                harkunft = enumAbdicabl.First();

            // When nothing matches, the error message is raised and null is still returned, so
            // callers must handle null.
            if (harkunft == null)
            {
                Fehlermeldungen.meldungAbdicablListe(feldname);
            }

            return harkunft;
        }
        #endregion
    }
    #endregion
}
