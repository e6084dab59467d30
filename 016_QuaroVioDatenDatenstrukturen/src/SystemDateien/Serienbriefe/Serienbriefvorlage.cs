/*
 * Represents a form-letter template record with an ID, a name and a text body, stored through
 * DatenbehaelterUntersuchungsdaten. The static methods share the XML alias vfpserienbrief, the key
 * column sb_id and the table name in _bezeichnungTabelle. Loading takes a record lock, and
 * entsperreSerienbriefvorlage releases it for the same sb_id. New IDs come from the maxsbv
 * counter. Text and Bezeichnung are aliases of inhalt and bezeichnungSerienbrief, so setting an
 * alias raises notices for both names.
 */
#region NameSpaceReferences

using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using QuaroVio.Daten.Allgemein;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenzugriff;

#endregion

// ReSharper disable once CheckNamespace
namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Serienbriefe
{
    [DataContract(Name = "vfpserienbrief", Namespace = "")]
    public class Serienbriefvorlage : BasisEingabe, IDatensatzMemo
    {
        #region öffentliche Konstanten

        public const int MAXIMALELAENGEBEZEICHNUNG = 24;

        #endregion
        #region private Konstanten

        /// <summary>
        /// Alias passed to every load, save and delete call so the data layer reads and writes the
        /// vfpserienbrief element.
        /// </summary>
        private const string BEZEICHNUNGXMLALIAS = "vfpserienbrief";

        #endregion

        #region private Membervariablen
        // ReSharper disable once InconsistentNaming
        private int _sbID;
        private string _bezeichnungSerienbrief;
        private string _inhalt;

        #endregion

        #region public Eigenschaften

        // ReSharper disable once InconsistentNaming
        [DataMember(Name = "sb_id")]
        public int sbID
        {
            get => _sbID;
            set
            {
                _sbID = value;
                HinweisEigenschaftGeaendert("sbID");
            }
        }

        /// <summary>
        /// The DataMembers have no Order, so DataContractSerializer writes and expects them
        /// alphabetically by element name: bezeich, inhalt, sb_id.
        /// </summary>
        [DataMember(Name = "bezeich")]
        public string bezeichnungSerienbrief
        {
            get => _bezeichnungSerienbrief;
            set 
            { 
                _bezeichnungSerienbrief = value;
                HinweisEigenschaftGeaendert("bezeichnungSerienbrief");
            }
        }

        [DataMember(Name = "inhalt")]
        [ZeichenkettenKonvertierung]
        public string inhalt
        {
            get => _inhalt;
            set 
            { 
                _inhalt = value;
                HinweisEigenschaftGeaendert("inhalt");
            }
        }

        #endregion
        #region öffentliche Konstruktoren

        public Serienbriefvorlage()
        {}

        public Serienbriefvorlage(int id)
        {
            sbID = id;
        }

        #endregion

        #region öffentliche Methoden

        /// <summary>
        /// Releases the lock taken by ladeSerienbriefvorlage for this sbID.
        /// </summary>
        public void entsperreSerienbriefvorlage()
        {
            DatenbehaelterUntersuchungsdaten.entsperreDatensatz(sbID, _bezeichnungTabelle, "sb_id");
        }

        public static SerienbriefvorlageListe ladeSerienbriefvorlagen()
        {
            return DatenbehaelterUntersuchungsdaten.ladeDatensatzListeSystem<SerienbriefvorlageListe, Serienbriefvorlage>(BEZEICHNUNGXMLALIAS, _bezeichnungTabelle);
        }

        /// <summary>
        /// Returns null only when the record is locked. An id of -1 skips loading, and a record
        /// that is not found becomes a new empty template carrying that id. validierungErlaubt is
        /// switched on for every template returned.
        /// </summary>
        public static Serienbriefvorlage ladeSerienbriefvorlage(int id, out bool dsGesperrt)
        {
            dsGesperrt = false;
            Serienbriefvorlage serienbriefvorlage = null;

            if (id != -1)
                serienbriefvorlage = DatenbehaelterUntersuchungsdaten.ladeDatensatzMitSperrung<SerienbriefvorlageListe, Serienbriefvorlage>(id, BEZEICHNUNGXMLALIAS, _bezeichnungTabelle, "sb_id", out dsGesperrt);

            if (dsGesperrt)
                return null;

            if (serienbriefvorlage == null)
                serienbriefvorlage = new Serienbriefvorlage(id);

            serienbriefvorlage.validierungErlaubt = true;
            return serienbriefvorlage;
        }

        public static void speichereSerienbriefvorlage(Serienbriefvorlage serienbriefvorlage)
        {
            DatenbehaelterUntersuchungsdaten.speichereDatensatzOhneDatum<SerienbriefvorlageListe, Serienbriefvorlage>(serienbriefvorlage, string.Empty, BEZEICHNUNGXMLALIAS, serienbriefvorlage.sbID, "sb_id", "speichereSerienbriefe");
        }

        /// <summary>
        /// Checks the lock before anything else and reports a locked record through dsGesperrt
        /// without deleting. An sbID of -1 is never deleted.
        /// </summary>
        public static void loescheSerienbriefvorlage(Serienbriefvorlage serienbriefvorlage, out bool dsGesperrt)
        {
            dsGesperrt = false;
            if (DatenbehaelterUntersuchungsdaten.pruefeDatensatzSperrung(serienbriefvorlage.sbID, _bezeichnungTabelle, "sb_id") == false)
            {
                dsGesperrt = true;
                return;
            }

            if (serienbriefvorlage.sbID == -1)
                return;

            DatenbehaelterUntersuchungsdaten.loescheDatensatz<SerienbriefvorlageListe, Serienbriefvorlage>(serienbriefvorlage, string.Empty, BEZEICHNUNGXMLALIAS, serienbriefvorlage.sbID, "sb_id");
        }

        /// <summary>
        /// Draws the next sb_id through the maxsbv counter; setzeIDZurueck passes an ID back to the
        /// same counter.
        /// </summary>
        public static int holeNeueID()
        {
            return BasisEingabe.holeNeueID(_bezeichnungTabelle, "maxsbv", "sb_id");
        }

        public static void setzeIDZurueck(int sbID)
        {
            setzeIDZurueck(sbID, "maxsbv");
        }

        #endregion

        /// <summary>
        /// Setting Text assigns inhalt, which raises the inhalt notice, then raises Text.
        /// </summary>
        [KopierenNichtErlaubt]
        public string Text
        {
            get => inhalt;
            set
            {
                inhalt = value;
                HinweisEigenschaftGeaendert("Text");
            }
        }

        public string Bezeichnung
        {
            get => bezeichnungSerienbrief;
            set
            {
                bezeichnungSerienbrief = value;
                HinweisEigenschaftGeaendert("Bezeichnung");
            }
        }

        /// <summary>
        /// Static table name read from the language strings when the type is first used; every
        /// static data call above depends on it.
        /// </summary>
        public static string _bezeichnungTabelle = ladeZeichenKetten("tblSystemSerienbriefe");

    }


    /// <summary>
    /// Root element VFPData wraps the serialized templates.
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class SerienbriefvorlageListe : System.Collections.Generic.List<Serienbriefvorlage>
    {}
}
