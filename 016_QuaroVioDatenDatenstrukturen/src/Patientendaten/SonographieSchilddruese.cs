/*
 * Models one examination record of a patient: two lobe volume values, three JaNein findings and a
 * SonoSDPerfusion choice, plus text lookups for a doctor's letter and static load, check, save and
 * re-date helpers. Each choice field has two properties: a typed one that the user edits and a
 * string twin marked DataMember that the serializer reads and writes, converting through
 * holeAuswahlSpeicherWert and holeOption. The static helpers all hand off to
 * DatenbehaelterUntersuchungsdaten with SonographieSchilddrueseListe as the list type and this
 * class as the record type.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.SonographieSchilddruese;
using QuaroVio.Daten.BasisDatenzugriff.Export;
using QuaroVio.Daten.Allgemein;
using QuaroVio.Daten.Allgemein.UntDatenVerlauf;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenzugriff;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// The serialized contract uses this name with an empty namespace, so the member names given in
    /// the DataMember attributes below are the keys that stored data must match.
    /// </summary>
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [DatenVonPatient]
    [KlassenListe(typeof(SonographieSchilddrueseListe))]
    [Vektor("vktHyperthyreose", "vktSonowellen")]
    [Woerterbucheintrag("wbSonographieSchilddruese")]
    public class SonographieSchilddruese : BasisUntersuchungsdatenPatient
    {

        #region Strukturdaten

        /// <summary>
        /// The volumes are plain doubles with no range check in their setters, and they stay 0
        /// until set, since setzeStandardwerte assigns nothing.
        /// </summary>
        private Double _volumenLappenRechts;
        private Double _volumenLappenLinks;
        private JaNein _echogenitaetNormal;
        private JaNein _knoten;
        private JaNein _zysten;
        private SonoSDPerfusion _perfusion;

        [VomBenutzerAenderbar]
        [DataMember(Name = "vol_lap_re")]
        [Woerterbucheintrag("wbSchilddruesenlappenVolumenRechts")]
        public Double volumenLappenRechts
        {
            get
            {
                return (_volumenLappenRechts);
            }

            set
            {
                _volumenLappenRechts = value;
            }
        }

        [VomBenutzerAenderbar]
        [DataMember(Name = "vol_lap_li")]
        [Woerterbucheintrag("wbSchilddruesenlappenVolumenLinks")]
        public Double volumenLappenLinks
        {
            get
            {
                return (_volumenLappenLinks);
            }

            set
            {
                _volumenLappenLinks = value;
            }
        }

        /// <summary>
        /// The getter turns the typed value into its stored code. The setter parses a code with
        /// holeOption and assigns it through echogenitaetNormal, so a deserialized value ends up in
        /// _echogenitaetNormal.
        /// </summary>
        [DataMember(Name = "echogen")]
        [Woerterbucheintrag("wbEchogenitaetNormal")]
        public string echogenitaetNormalSrl
        {
            get
            {
                string feldinhalt = JaNein.holeAuswahlSpeicherWert(echogenitaetNormal);
                return feldinhalt;
            }

            set
            {
                echogenitaetNormal = JaNein.holeOption(value);
            }
        }

        /// <summary>
        /// This typed property has no DataMember, so only its string twin echogenitaetNormalSrl
        /// goes into serialized data.
        /// </summary>
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbEchogenitaetNormal")]
        public JaNein echogenitaetNormal
        {
            get
            {
                return _echogenitaetNormal;
            }

            set
            {
                _echogenitaetNormal = value;
            }
        }

        /// <summary>
        /// Knoten works the same way as echogenitaetNormalSrl and is stored under the key "knoten".
        /// </summary>
        [DataMember(Name = "knoten")]
        [Woerterbucheintrag("wbKnoten")]
        public string knotenSrl
        {
            get
            {
                string feldinhalt = JaNein.holeAuswahlSpeicherWert(knoten);
                return feldinhalt;;
            }

            set
            {
                knoten = JaNein.holeOption(value);
            }
        }

        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbKnoten")]
        public JaNein knoten
        {
            get
            {
                return _knoten;
            }

            set
            {
                _knoten = value;
            }
        }

        /// <summary>
        /// Zysten works the same way and is stored under the key "zysten".
        /// </summary>
        [DataMember(Name = "zysten")]
        [Woerterbucheintrag("wbZysten")]
        public string zystenSrl
        {
            get
            {
                string feldinhalt = JaNein.holeAuswahlSpeicherWert(zysten);
                return feldinhalt;
            }

            set
            {
                zysten = JaNein.holeOption(value);
            }
        }

        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbZysten")]
        public JaNein zysten
        {
            get
            {
                return _zysten;
            }

            set
            {
                _zysten = value;
            }
        }

        /// <summary>
        /// Stored records carry this field under the key "perfussion", so changing the string would
        /// stop existing data from loading into perfusion.
        /// </summary>
        [DataMember(Name = "perfussion")]
        [Woerterbucheintrag("wbPerfusion")]
        public string perfusionSrl
        {
            get
            {
                string feldinhalt = SonoSDPerfusion.holeAuswahlSpeicherWert(perfusion);
                return feldinhalt;
            }

            set
            {
                perfusion = SonoSDPerfusion.holeOption(value);
            }
        }

        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbPerfusion")]

        public SonoSDPerfusion perfusion
        {
            get
            {
                return _perfusion;
            }

            // Assigning through perfusionSrl also passes through this setter, so the change notice
            // fires during deserialization as well.
            set
            {
                _perfusion = value;
                // Of the properties in this class, only perfusion raises
                // HinweisEigenschaftGeaendert. Listeners see no notice when the volumes or the
                // JaNein findings change.
                HinweisEigenschaftGeaendert("perfusion");
            }
        }

        [KopierenNichtErlaubt]
        public override bool istVonVerlaufAbhaenging
        {
            get
            {
                // This is a constant false, and KopierenNichtErlaubt marks it so that it is not
                // copied like a data field.
                return (false);
            }
        }

        [KopierenNichtErlaubt]
        public override string xmlAlias
        {
            get
            {
                return (BEZEICHNUNGXMLALIAS);
            }
        }

        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle
        {
            get
            {
                // This returns the static text loaded when the type was initialized, not a fresh
                // lookup on each call.
                return (_bezeichnungTabelle);
            }
        }
        #endregion

        #region Rutinen für das Arztbrieftool zugeordneten Feldern

        /// <summary>
        /// Rückgabe Echogenitätsstruktur
        /// 
        /// echogenitaetNormal
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public FeldDefinition arztbriefEchongenitaet(string parameter)
        {
            // A "j" code gives the text for wbNormalMinuskel and an "n" code gives the text for
            // wbNormalNichtMinuskel. Any other code, including null, matches no case, so the
            // letter field gets the empty string.
            FeldDefinition feld = new FeldDefinition();
            string wert = "";
            switch (parameter)
            {
                case "j":
                    wert = SprachDateien.ladeZeichenKetten("wbNormalMinuskel");
                    break;

                case "n":
                    wert = SprachDateien.ladeZeichenKetten("wbNormalNichtMinuskel");
                    break;
            }
            feld.wert = wert;
            return (feld);
        }

        /// <summary>
        /// Rückgabe Schilddrüsenstruktur
        /// 
        /// struktur
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public FeldDefinition arztbriefStruktur(string parameter)
        {
            // This maps "j" to the wbVorhanden text and "n" to the wbVorhandenNicht text. It reads
            // no field of the record, so any j/n code can be passed to it. Other input yields an
            // empty wert.
            FeldDefinition feld = new FeldDefinition();
            string wert = "";
            switch (parameter)
            {
                case "j":
                    wert = SprachDateien.ladeZeichenKetten("wbVorhanden");
                    break;

                case "n":
                    wert = SprachDateien.ladeZeichenKetten("wbVorhandenNicht");
                    break;
            }
            feld.wert = wert;
            return (feld);
        }

        /// <summary>
        /// Rückgabe nach Parameter -> Schilddrüsenperfusion
        /// 
        /// perfusion
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public FeldDefinition arztbriefPerfusion(string parameter)
        {
            FeldDefinition feld = new FeldDefinition();
            string wert = "";
            // The code is first turned into a SonoSDPerfusion option and then into its long text,
            // so the letter shows the full wording rather than the stored code.
            wert = SonoSDPerfusion.holeAuswahlOptionLang(SonoSDPerfusion.holeOption(parameter));
            feld.wert = wert;
            return (feld);
        }

        #endregion
        #region klassenspezifische Konstanten

        /// <summary>
        /// SprachDateien is called once, when the type is initialized. The field is public and not
        /// readonly, so bezeichnungTabelle keeps that text unless something reassigns it.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblSonographieSchilddruese");

        public static string ProzedurDatenLaden = "datenzugriff";

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Leaves every field at its default: the volumes are 0 and the choice fields are
        /// unassigned.
        /// </summary>
        public SonographieSchilddruese()
        {

        }

        /// <summary>
        /// Patnummer and untersuchungsdatum are the same two values that istDatensatzVorhanden
        /// takes to look a record up.
        /// </summary>
        public SonographieSchilddruese(int patNum, DateTime untersdat)
        {
            patnummer = patNum;
            untersuchungsdatum = untersdat;
        }

        #endregion
        #region Udv-Methoden

        // Basisklassenmethoden müssen überschrieben werden

        #region standardisierte Methoden

        /// <summary>
        /// Standardwerte setzen
        /// </summary>
        /// <returns></returns>
        protected override void setzeStandardwerte()
        {

        }

        #endregion
        #endregion

        #region statische Rutinen

        /// <summary>
        /// Stamm, datum and signatur pass straight through to the generic loader, which is typed to
        /// this list and record pair.
        /// </summary>
        public static SonographieSchilddruese ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
        {
            return (DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<SonographieSchilddrueseListe, SonographieSchilddruese>
                (stamm, datum, signatur));
        }

        /// <summary>
        /// This answers by patient number and date alone, without loading the record.
        /// </summary>
        public static bool istDatensatzVorhanden(int patNum, DateTime datum)
        {
            return (DatenbehaelterUntersuchungsdaten.
                istDatensatzVorhanden<SonographieSchilddrueseListe, SonographieSchilddruese>(patNum, datum));
        }

        public static void speichereDatensatz(SonographieSchilddruese datensatz)
        {
            // The whole record is handed to the generic saver, which takes its patient and date
            // from the record's inherited fields.
            DatenbehaelterUntersuchungsdaten.speichereDatensatz<SonographieSchilddrueseListe, SonographieSchilddruese>(datensatz);
        }

        public static void aendereUntersuchungsdatum(SonographieSchilddruese datensatz)
        {
            // Only the record is passed. The generic method alone decides how the stored entry is
            // found and moved to the date the record now holds.
            DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<SonographieSchilddrueseListe, SonographieSchilddruese>(datensatz);
        }

        #endregion statische Rutinen
    }
}
