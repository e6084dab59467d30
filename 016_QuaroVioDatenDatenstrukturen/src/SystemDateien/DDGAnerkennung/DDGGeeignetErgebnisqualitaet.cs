/*
 * Holds one record of result-quality figures (a clinic name, seven integer counters and a start
 * and end date) and loads it through the generic database container. Each property reads and
 * writes its own backing field with no checks, and its DataMember name fixes the XML element the
 * value is read from, so these names must match the delivered data. The static loader configures a
 * DatenbehaelterDBF with the function name, the XML alias and the table constant, then asks it for
 * one record through ladeDatensatz instead of a list. The companion list type is supplied only as
 * the container's collection type argument.
 */
using System.Runtime.Serialization;
using System;
using System.ComponentModel.DataAnnotations;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.DDGAnerkennung
{
    /// <summary>
    /// The contract name carries the same text as XMLALIAS, which ladeErgebnis passes to the
    /// container as xmlDatenVertrag, so the two values have to be changed together. An empty
    /// Namespace means the elements carry no XML namespace.
    /// </summary>
    [DataContract(Name = "ddgquali", Namespace = "")]
    public class DDGGeeignetErgebnisqualitaet
    {
        #region Deklaration
        /// <summary>
        /// Passed to the container as xmlDatenVertrag, so it has to match the contract name given
        /// in the DataContract attribute above.
        /// </summary>
        private const string XMLALIAS = "ddgquali";
        /// <summary>
        /// Handed to the container unchanged as the table that ladeErgebnis reads.
        /// </summary>
        private const string TABELLE = "ddg/ddg_ergebnisqualitaet ";

        private string _klinikname;
        private int _dmKomp;
        private int _dmDekomp;
        private int _konsil;
        private int _dmTyp1;
        private int _dmTyp2;
        private int _dmTyp3;
        private int _dmTyp4;
        /// <summary>
        /// The period bounds are read from start_dat and ende_dat. When an element is absent they
        /// keep the DateTime default, because deserialization does not run a setter for missing
        /// members.
        /// </summary>
        private DateTime _startDatum;
        private DateTime _endetDatum;
        #endregion

        #region Eigenschaften
        [DataMember(Name = "klinikname")]
        public string klinikname
        {
            get { return this._klinikname; }
            set
            {
                this._klinikname = value;
            }
        }

        /// <summary>
        /// The seven counters map to the elements dm_komp through dm_typ4. A counter whose element
        /// is missing stays at 0 rather than raising an error.
        /// </summary>
        [DataMember(Name = "dm_komp")]
        public int dmKomp
        {
            get { return this._dmKomp; }
            set
            {
                this._dmKomp = value;
            }
        }

        [DataMember(Name = "dm_dekomp")]
        public int dmDekomp
        {
            get { return this._dmDekomp; }
            set
            {
                this._dmDekomp = value;
            }
        }

        [DataMember(Name = "konsil")]
        public int konsil
        {
            get { return this._konsil; }
            set
            {
                this._konsil = value;
            }
        }

        [DataMember(Name = "dm_typ1")]
        public int dmTyp1
        {
            get { return this._dmTyp1; }
            set
            {
                this._dmTyp1 = value;
            }
        }

        [DataMember(Name = "dm_typ2")]
        public int dmTyp2
        {
            get { return this._dmTyp2; }
            set
            {
                this._dmTyp2 = value;
            }
        }

        [DataMember(Name = "dm_typ3")]
        public int dmTyp3
        {
            get { return this._dmTyp3; }
            set
            {
                this._dmTyp3 = value;
            }
        }

        [DataMember(Name = "dm_typ4")]
        public int dmTyp4
        {
            get { return this._dmTyp4; }
            set
            {
                this._dmTyp4 = value;
            }
        }

        [DataMember(Name = "start_dat")]
        public DateTime startDatum
        {
            get { return this._startDatum; }
            set
            {
                this._startDatum = value;
            }
        }

        [DataMember(Name = "ende_dat")]
        public DateTime endetDatum
        {
            get { return this._endetDatum; }
            set
            {
                this._endetDatum = value;
            }
        }
        #endregion

        #region Methoden

        /// <summary>
        /// lade Daten aus Datenbank
        /// </summary>
        /// <remarks>im Gegensatz zu gängiger Laderoutine wird Listen-Element hier nicht verwendet und somit auch nicht zu deserialisieren versucht</remarks>
        public static DDGGeeignetErgebnisqualitaet ladeErgebnis()
        {
            // The initializer sets all three settings, so they are in place before ladeDatensatz
            // is called below.
            Datenzugriff.DatenbehaelterDBF<DDGGeeignetErgebnisqualitaetListe, DDGGeeignetErgebnisqualitaet> ddgErgebnis = new Datenzugriff.DatenbehaelterDBF<DDGGeeignetErgebnisqualitaetListe, DDGGeeignetErgebnisqualitaet>()
            {
                vfpFunktion = "datenzugriff",
                xmlDatenVertrag = XMLALIAS,
                tabelle = TABELLE,
            };

            // Returns the single record the container yields, typed as
            // DDGGeeignetErgebnisqualitaet and not as the list type.
            return ddgErgebnis.ladeDatensatz();
        }
        #endregion
    }
}
