/*
 * Holds one patient examination record for the intervention kind chosen for MetabolischeChirurgie,
 * keeping that choice both as an option object and as its stored string form. All loading,
 * existence checks, saving and date changes go through static wrappers that hand
 * MetabolischeChirurgieListe and this type to DatenbehaelterUntersuchungsdaten. An instance is
 * either created empty or bound to a patient number and examination date.
 */
using System;
using System.Runtime.Serialization;

using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Proxy.Programmdaten.BasisKlassen.Bezeichnungen;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    [VektorAttribute("vktMagen", "vktSkalpell")]
    [KlassenListeAttribute(typeof(MetabolischeChirurgieListe))]
    [WoerterbucheintragAttribute("wbChirurgieMetabolisch")]
    [DatenVonPatientAttribute]
    [DataContract(Namespace = "", Name = "vfpbasisuntersuchungsdaten")]
    public class MetabolischeChirurgie : BasisUntersuchungsdatenPatient
    {

        /// <summary>
        /// Loaded once from the language files when the class initializes, then shared by every
        /// instance through bezeichnungTabelle.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblMetabolischeChirurgie");

        /// <summary>
        /// The serialized "methode" value and artIntervention share the single backing field
        /// _artIntervention. The getter turns the current option into its stored value, and the
        /// setter resolves a stored value back into an option, so reading and writing either member
        /// always affects the same intervention choice.
        /// </summary>
        [DataMember(Name = "methode")]
        [WoerterbucheintragAttribute("wbInterventionChirurgEndoskop")]
        public string artInterventionSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert(artIntervention); }
            set { artIntervention = ArtInterventionMetabolischeChirurgie.holeOption(value); }
        }



        #region Eigenschaften
        private ArtInterventionMetabolischeChirurgie _artIntervention;

        [VomBenutzerAenderbarAttribute]
        [WoerterbucheintragAttribute("wbInterventionChirurgEndoskop")]
        public ArtInterventionMetabolischeChirurgie artIntervention
        {
            get { return _artIntervention; }
            set { _artIntervention = value; }
        }



        [KopierenNichtErlaubtAttribute]
        public override bool istVonVerlaufAbhaenging
        {
            // Fixed to true for every instance, whatever the record's content.
            get { return true; }
        }

        [KopierenNichtErlaubtAttribute]
        public override string xmlAlias
        {
            get { return BEZEICHNUNGXMLALIAS; }
        }

        [KopierenNichtErlaubtAttribute]
        public override string bezeichnungTabelle
        {
            get { return _bezeichnungTabelle; }
        }
        #endregion

        #region Instanzkonstruktoren
        public MetabolischeChirurgie()
        {
        }

        /// <summary>
        /// Sets only the patient number and examination date. The intervention stays null until it
        /// is assigned or deserialized.
        /// </summary>
        public MetabolischeChirurgie(int patNum, DateTime untersdat)
        {
            patnummer = patNum;
            untersuchungsdatum = untersdat;
        }
        #endregion

        #region Klassensachen

        /// <summary>
        /// Kept empty, so a new record gets no default intervention.
        /// </summary>
        protected override void setzeStandardwerte()
        {
        }

        public static string ProzedurDatenLaden = "datenzugriff";

        /// <summary>
        /// Each static method passes the list type together with this record type, so the shared
        /// container works on MetabolischeChirurgie records. This one returns what the container
        /// loads for the given stem, date and signature.
        /// </summary>
        public static MetabolischeChirurgie ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
        {
            return DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<MetabolischeChirurgieListe, MetabolischeChirurgie>
               (stamm, datum, signatur);
        }

        public static bool istDatensatzVorhanden(int patNum, DateTime datum)
        {
            return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<MetabolischeChirurgieListe, MetabolischeChirurgie>
               (patNum, datum);
        }

        public static void speichereDatensatz(MetabolischeChirurgie datensatz)
        {
            DatenbehaelterUntersuchungsdaten.speichereDatensatz<MetabolischeChirurgieListe, MetabolischeChirurgie>(datensatz);
        }

        public static void aendereUntersuchungsdatum(MetabolischeChirurgie datensatz)
        {
            DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<MetabolischeChirurgieListe, MetabolischeChirurgie>(datensatz);
        }
        #endregion

    }
}
