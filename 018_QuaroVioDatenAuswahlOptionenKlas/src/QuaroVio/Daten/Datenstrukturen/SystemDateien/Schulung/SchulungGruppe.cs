/*
 * Models the training-format option read from the embedded resource Schulung.Gruppe: individual,
 * group, both, or unknown. The stored-value constants tie the static tests and setzeSchulungGruppe
 * to the entries in that resource, so they must match its speicherWert values exactly. Each option
 * also carries a key that is marked for the dictionary pass of DatenbehaelterXml.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Daten.AuswahlOptionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Schulung
{
    [DataContract(Name = "optionSchulung", Namespace = "")]
    public class SchulungGruppe : AuswahlOptionen.BasisKlassen.AuswahlOption
    {
        protected string _woerterbuchArztbrief;
        private string _beschriftungArztbrief;

        public const string SPEICHERWERTUNBEKANNT = "unbekannt";
        private const string SPEICHERWERTEINZEL = "Einzelschulung";
        private const string SPEICHERWERTGRUPPE = "Gruppenschulung";
        private const string SPEICHERWERTEINZELGRUPPE = "Einzel-/Gruppenschulung";
        /// <summary>
        /// The attribute places this property in the dictionary pass of DatenbehaelterXml, which
        /// uses its string value as the language-file key and skips it when it is empty.
        /// </summary>
        [IstWoerterbucheintragAttribute("beschriftungArztbrief", 3)]
        [DataMemberAttribute(Name = "woerterbuchbrief", Order = 1)]
        public string woerterbuchArztbrief
        {
            get
            {
                return _woerterbuchArztbrief;
            }
            set
            {
                _woerterbuchArztbrief = value;
                HinweisEigenschaftGeaendert("woerterbuchArztbrief");
            }
        }

        /// <summary>
        /// This is not a data member, so deserializing leaves it null. It holds text only once
        /// something assigns it after loading, and setting it raises no change notice.
        /// </summary>
        public string beschriftungArztbrief
        {
            get { return _beschriftungArztbrief; }
            set { _beschriftungArztbrief = value; }
        }

        //Schulungsart Brief ist nur bei Einzel- oder Gruppenschulung gefuellt
        public string holeBezeichnungArztbrief()
        {
            string ergebnis = string.Empty;
            // Only "unbekannt" is excluded. Every other stored value, including values outside the
            // three constants, returns beschriftungArztbrief, which may be null.
            if (speicherWert != SPEICHERWERTUNBEKANNT)
            {
                ergebnis = beschriftungArztbrief;
            }
            return ergebnis;
        }

        public static SchulungGruppeListe ladeListe()
        {           
            return new DatenbehaelterXml<SchulungGruppeListe,
                        Datenstrukturen.SystemDateien.Schulung.SchulungGruppe>()
            {
                xmlDatei = "Schulung.Gruppe",
            }.ladeListe();
        }

        public static SchulungGruppe holeOption(string wertSpeicherung)
        {
            return new DatenbehaelterXml<SchulungGruppeListe,
                SchulungGruppe>()
            {
                xmlDatei = "Schulung.Gruppe",
                predictorElement = (x => x.speicherWert == wertSpeicherung)
            }.ladeDatensatz();
        }

        public static SchulungGruppe holeOptionUnbekannt()
        {
            return holeOption(SPEICHERWERTUNBEKANNT);                
        }

        /// <summary>
        /// Returns true for Einzelschulung and for the combined Einzel-/Gruppenschulung. Both
        /// checks always run, and either one can set the result.
        /// </summary>
        public static bool istEinzelschulung(SchulungGruppe tmpSchulungGruppe)
        {
            bool ergebnis = false;
            if (AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(tmpSchulungGruppe) == SPEICHERWERTEINZEL)
            {
                ergebnis = true;
            }
            if (AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(tmpSchulungGruppe) == SPEICHERWERTEINZELGRUPPE)
            {
                ergebnis = true;
            }
            return ergebnis;
        }

        /// <summary>
        /// Returns true for Gruppenschulung and for the combined value, mirroring
        /// istEinzelschulung.
        /// </summary>
        public static bool istGruppenschulung(SchulungGruppe tmpSchulungGruppe)
        {
            bool ergebnis = false;
            if (AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(tmpSchulungGruppe) == SPEICHERWERTGRUPPE)
            {
                ergebnis = true;
            }
            if (AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(tmpSchulungGruppe) == SPEICHERWERTEINZELGRUPPE)
            {
                ergebnis = true;
            }
            return ergebnis;
        }

        /// <summary>
        /// Maps two flags to a stored value, and the last matching check wins. (false,false) gives
        /// unbekannt, (true,false) gives Einzelschulung, (false,true) gives Gruppenschulung, and
        /// (true,true) gives the combined value. The option is then loaded afresh and is null if
        /// the resource lacks that value.
        /// </summary>
        public static SchulungGruppe setzeSchulungGruppe(bool einzel, bool gruppe)
        {
            string strSchulungGruppe = SPEICHERWERTUNBEKANNT;
            if (einzel)
            {
                strSchulungGruppe = SPEICHERWERTEINZEL;
            }
            if (gruppe)
            {
                strSchulungGruppe = SPEICHERWERTGRUPPE;
            }
            if (einzel & gruppe)
            {
                strSchulungGruppe = SPEICHERWERTEINZELGRUPPE;
            }
            return holeOption(strSchulungGruppe);
        }
        public SchulungGruppe() : base() { }

       
    }

    /// <summary>
    /// Uses the element names optionenSchulung and optionSchulung, unlike the plain option lists.
    /// </summary>
    [CollectionDataContractAttribute(Name = "optionenSchulung", Namespace ="")]
    public class SchulungGruppeListe : List<SchulungGruppe>
    {
        /// <summary>
        /// Copies the references into a new AuswahlListe for code that takes the base list type. A
        /// null list makes ToList throw.
        /// </summary>
        public static implicit operator AuswahlListe(SchulungGruppeListe liste) 
        {
            AuswahlListe tmpListe = new AuswahlListe();

            tmpListe.AddRange(liste.ToList<AuswahlOption>());
            return tmpListe;
        }

        public SchulungGruppeListe() : base() { }
    }
}
