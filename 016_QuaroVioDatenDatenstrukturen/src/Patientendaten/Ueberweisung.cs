/*
 * Holds one patient's referral and care-plan record for one examination date as a serializable
 * data object. Nearly every item exists twice. A typed option property is what the user edits, and
 * every assignment to it raises a change notice. A string twin marked for serialization turns the
 * option into its stored text on read and parses text back into an option on write, going through
 * the typed setter. The next planned examination date is the only value checked before it is kept.
 * A reflection-driven method sets the referral items to their declared non-pathological text, and
 * static helpers hand loading, existence checks, saving and date changes to a generic container
 * closed over this type and its list type.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Ueberweisung;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using static QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption;
using static QuaroVio.Allgemein.Funktionen.Umrechner;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Serialized under the contract name vfpbasisuntersuchungsdaten with an empty namespace, so
    /// the XML carries unqualified elements for this type. Changing either name stops existing
    /// documents from matching this contract. The list type given to KlassenListe is the same one
    /// every static helper below passes to the data container.
    /// </summary>
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [DatenVonPatient]
    [KlassenListe(typeof(UeberweisungListe))]
    [Vektor("vktUeberweisung")]
    [Woerterbucheintrag("wbUeberweisung")]
    public class Ueberweisung : BasisUntersuchungsdatenPatient
    {
        // Abgeleitet von BasisUntersuchungsdatenPatient

        #region vom Client beschickte Daten

        [DataMember(Name = "ueberpaed")]
        [AuspraegungNichtPathologisch("2")]
        [IstUeberweisung]
        [Woerterbucheintrag("wbUeberweisungAn", "wbArztEinrichtungPaediatQual", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string ueberweisungAnPaediatQualArztEinrichtungSrl
        {
            // Reading converts the current option into its storage text with
            // holeAuswahlSpeicherWert. The text is computed on each read; no string is kept in a
            // field.
            get => holeAuswahlSpeicherWert(ueberweisungAnPaediatQualArztEinrichtung);
            // Writing parses the text with UeberweisungJaNein.holeOption and assigns the typed
            // property rather than the field. A value arriving from deserialization or from the
            // reset therefore raises the same change notice as a user edit.
            set => ueberweisungAnPaediatQualArztEinrichtung = UeberweisungJaNein.holeOption(value);
        }
        /// <summary>
        /// The typed side has no DataMember and is persisted only through its string twin. It
        /// carries IstUeberweisung but not AuspraegungNichtPathologisch, so the reflection reset
        /// skips it. Adding that attribute here would make SetValue try to put a string into a
        /// UeberweisungJaNein property, which reflection rejects with an exception.
        /// </summary>
        [IstUeberweisung]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbUeberweisungAn", "wbArztEinrichtungPaediatQual", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public UeberweisungJaNein ueberweisungAnPaediatQualArztEinrichtung
        {
            get => _ueberweisungAnPaediatQualArztEinrichtung;
            set
            {
                // The option is stored before HinweisEigenschaftGeaendert is called, so anything
                // reacting to the notice already reads the new value. There is no equality check:
                // assigning the same option again still notifies.
                _ueberweisungAnPaediatQualArztEinrichtung = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as ueberspp. It follows the same text-to-option round trip as the pair above
        /// and belongs to the reset set because it carries both marker attributes.
        /// </summary>
        [DataMember(Name = "ueberspp")]
        [AuspraegungNichtPathologisch("2")]
        [IstUeberweisung]
        [Woerterbucheintrag("wbUeberweisungAn", "wbArztEinrichtungDiabQual", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string ueberweisungAnDiabQualArztEinrichtungSrl
        {
            get => holeAuswahlSpeicherWert(ueberweisungAnDiabQualArztEinrichtung);
            // Parsing always goes through the typed setter, so one text assignment gives exactly
            // one change notice.
            set => ueberweisungAnDiabQualArztEinrichtung = UeberweisungJaNein.holeOption(value);
        }
        /// <summary>
        /// Editable option for the wire name ueberspp, with no serialization of its own.
        /// </summary>
        [IstUeberweisung]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbUeberweisungAn", "wbArztEinrichtungDiabQual", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public UeberweisungJaNein ueberweisungAnDiabQualArztEinrichtung
        {
            get => _ueberweisungAnDiabQualArztEinrichtung;
            set
            {
                _ueberweisungAnDiabQualArztEinrichtung = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as uebersonst. It is part of the reset set and uses the same two-key
        /// dictionary entry form, with the medikation replacement kind, as its neighbours.
        /// </summary>
        [DataMember(Name = "uebersonst")]
        [AuspraegungNichtPathologisch("2")]
        [IstUeberweisung]
        [Woerterbucheintrag("wbUeberweisungAn", "wbSonstige", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string ueberweisungAnSonstigeSrl
        {
            get => holeAuswahlSpeicherWert(ueberweisungAnSonstige);
            set => ueberweisungAnSonstige = UeberweisungJaNein.holeOption(value);
        }
        /// <summary>
        /// The typed twin repeats the dictionary entry of its string twin, so both sides resolve to
        /// the same label.
        /// </summary>
        [IstUeberweisung]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbUeberweisungAn", "wbSonstige", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public UeberweisungJaNein ueberweisungAnSonstige
        {
            get => _ueberweisungAnSonstige;
            set
            {
                _ueberweisungAnSonstige = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as ueberakut. This is another reset member whose text is parsed as a
        /// UeberweisungJaNein option.
        /// </summary>
        [DataMember(Name = "ueberakut")]
        [AuspraegungNichtPathologisch("2")]
        [IstUeberweisung]
        [Woerterbucheintrag("wbUeberweisungAn", "wbAkutStationaer", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string ueberweisungAnAkutStationaerSrl
        {
            get => holeAuswahlSpeicherWert(ueberweisungAnAkutStationaer);
            set => ueberweisungAnAkutStationaer = UeberweisungJaNein.holeOption(value);
        }
        [IstUeberweisung]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbUeberweisungAn", "wbAkutStationaer", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public UeberweisungJaNein ueberweisungAnAkutStationaer
        {
            get => _ueberweisungAnAkutStationaer;
            set
            {
                // The store-then-notify order is the same in every typed setter of this class
                // except the planned-date one, which may skip the store.
                _ueberweisungAnAkutStationaer = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as ueberfuss. It belongs to the reset set, and its text is parsed as a yes/no
        /// option.
        /// </summary>
        [DataMember(Name = "ueberfuss")]
        [AuspraegungNichtPathologisch("2")]
        [IstUeberweisung]
        [Woerterbucheintrag("wbUeberweisungAn", "wbFussambulanzDiabetisch", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string ueberweisungAnDiabetischeFussambulanzSrl
        {
            get => holeAuswahlSpeicherWert(ueberweisungAnDiabetischeFussambulanz);
            set => ueberweisungAnDiabetischeFussambulanz = UeberweisungJaNein.holeOption(value);
        }
        [IstUeberweisung]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbUeberweisungAn", "wbFussambulanzDiabetisch", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public UeberweisungJaNein ueberweisungAnDiabetischeFussambulanz
        {
            get => _ueberweisungAnDiabetischeFussambulanz;
            set
            {
                _ueberweisungAnDiabetischeFussambulanz = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as ueberreha. Reset member, handled exactly like the other yes/no referral
        /// targets.
        /// </summary>
        [DataMember(Name = "ueberreha")]
        [AuspraegungNichtPathologisch("2")]
        [IstUeberweisung]
        [Woerterbucheintrag("wbUeberweisungAn", "wbRehabilitation", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string ueberweisungAnRehabilitationSrl
        {
            get => holeAuswahlSpeicherWert(ueberweisungAnRehabilitation);
            set => ueberweisungAnRehabilitation = UeberweisungJaNein.holeOption(value);
        }
        [IstUeberweisung]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbUeberweisungAn", "wbRehabilitation", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public UeberweisungJaNein ueberweisungAnRehabilitation
        {
            get => _ueberweisungAnRehabilitation;
            set
            {
                _ueberweisungAnRehabilitation = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as ueberschwa. This is the last referral-target pair keyed under
        /// wbUeberweisungAn with a UeberweisungJaNein option.
        /// </summary>
        [DataMember(Name = "ueberschwa")]
        [AuspraegungNichtPathologisch("2")]
        [IstUeberweisung]
        [Woerterbucheintrag("wbUeberweisungAn", "wbEinrichtungBetreuungSchwangererDiabetikerinnen", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string ueberweisungEinrichtungBetreuungSchwangererDiabetikerinnenSrl
        {
            get => holeAuswahlSpeicherWert(ueberweisungEinrichtungBetreuungSchwangererDiabetikerinnen);
            set => ueberweisungEinrichtungBetreuungSchwangererDiabetikerinnen = UeberweisungJaNein.holeOption(value);
        }
        [IstUeberweisung]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbUeberweisungAn", "wbEinrichtungBetreuungSchwangererDiabetikerinnen", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public UeberweisungJaNein ueberweisungEinrichtungBetreuungSchwangererDiabetikerinnen
        {
            get => _ueberweisungEinrichtungBetreuungSchwangererDiabetikerinnen;
            set
            {
                _ueberweisungEinrichtungBetreuungSchwangererDiabetikerinnen = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as diabstat. It is a yes/no reset member, paired with the diabstatv item
        /// below, which uses a different option set.
        /// </summary>
        [DataMember(Name = "diabstat")]
        [AuspraegungNichtPathologisch("2")]
        [IstUeberweisung]
        [Woerterbucheintrag("wbUeberweisungAn", "wbEinweisungDiabetesbezogenStationaer", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string diabetesbezogeneStationaereEinweisungSrl
        {
            get => holeAuswahlSpeicherWert(diabetesbezogeneStationaereEinweisung);
            set => diabetesbezogeneStationaereEinweisung = UeberweisungJaNein.holeOption(value);
        }
        [IstUeberweisung]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbUeberweisungAn", "wbEinweisungDiabetesbezogenStationaer", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public UeberweisungJaNein diabetesbezogeneStationaereEinweisung
        {
            get => _diabetesbezogeneStationaereEinweisung;
            set
            {
                _diabetesbezogeneStationaereEinweisung = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as diabstatv. The reset writes the same attribute text here as everywhere
        /// else, but this setter hands it to UeberweisungVeranlasst.holeOption. The resulting
        /// option therefore depends on how that option set reads the text, not on the yes/no set.
        /// </summary>
        [DataMember(Name = "diabstatv")]
        [AuspraegungNichtPathologisch("2")]
        [IstUeberweisung]
        [Woerterbucheintrag("wbUeberweisungAn", "wbEinweisungDiabetesbezogenStationaerVeranlasst", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string diabetesbezogeneStationaereEinweisungVeranlasstSrl
        {
            get => holeAuswahlSpeicherWert(diabetesbezogeneStationaereEinweisungVeranlasst);
            // Unlike the yes/no items, parsing here uses UeberweisungVeranlasst. The backing field
            // and typed property have that type too, so a yes/no option cannot be stored here.
            set => diabetesbezogeneStationaereEinweisungVeranlasst = UeberweisungVeranlasst.holeOption(value);
        }
        [IstUeberweisung]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbUeberweisungAn", "wbEinweisungDiabetesbezogenStationaerVeranlasst", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public UeberweisungVeranlasst diabetesbezogeneStationaereEinweisungVeranlasst
        {
            get => _diabetesbezogeneStationaereEinweisungVeranlasst;
            set
            {
                _diabetesbezogeneStationaereEinweisungVeranlasst = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as albueber. This is the first of the items grouped under the
        /// wbUeberweisungWegen key, and all of them are reset members parsed as yes/no options.
        /// </summary>
        [DataMember(Name = "albueber")]
        [AuspraegungNichtPathologisch("2")]
        [IstUeberweisung]
        [Woerterbucheintrag("wbUeberweisungWegen", "wbAlbuminausscheidung", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string ueberweisungWegenAlbuminausscheidungSrl
        {
            get => holeAuswahlSpeicherWert(ueberweisungWegenAlbuminausscheidung);
            set => ueberweisungWegenAlbuminausscheidung = UeberweisungJaNein.holeOption(value);
        }
        [IstUeberweisung]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbUeberweisungWegen", "wbAlbuminausscheidung", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public UeberweisungJaNein ueberweisungWegenAlbuminausscheidung
        {
            get => _ueberweisungWegenAlbuminausscheidung;
            set
            {
                _ueberweisungWegenAlbuminausscheidung = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as fussein and bound to the property ueberweisungWegenFussueberweisugSrl. The
        /// wire name, not the property name, is what stored documents use.
        /// </summary>
        [DataMember(Name = "fussein")]
        [AuspraegungNichtPathologisch("2")]
        [IstUeberweisung]
        [Woerterbucheintrag("wbUeberweisungWegen", "wbFussueberweisung", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string ueberweisungWegenFussueberweisugSrl
        {
            get => holeAuswahlSpeicherWert(ueberweisungWegenFussueberweisug);
            set => ueberweisungWegenFussueberweisug = UeberweisungJaNein.holeOption(value);
        }
        [IstUeberweisung]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbUeberweisungWegen", "wbFussueberweisung", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public UeberweisungJaNein ueberweisungWegenFussueberweisug
        {
            get => _ueberweisungWegenFussueberweisug;
            set
            {
                _ueberweisungWegenFussueberweisug = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as fussueber and bound to ueberweisungWegenFusseinweisungSrl. Keep each wire
        /// name attached to its current property, or stored values will load into the other item.
        /// </summary>
        [DataMember(Name = "fussueber")]
        [AuspraegungNichtPathologisch("2")]
        [IstUeberweisung]
        [Woerterbucheintrag("wbUeberweisungWegen", "wbFusseinweisung", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string ueberweisungWegenFusseinweisungSrl
        {
            get => holeAuswahlSpeicherWert(ueberweisungWegenFusseinweisung);
            set => ueberweisungWegenFusseinweisung = UeberweisungJaNein.holeOption(value);
        }
        [IstUeberweisung]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbUeberweisungWegen", "wbFusseinweisung", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public UeberweisungJaNein ueberweisungWegenFusseinweisung
        {
            get => _ueberweisungWegenFusseinweisung;
            set
            {
                _ueberweisungWegenFusseinweisung = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as sensueber. Reset member with a yes/no option.
        /// </summary>
        [DataMember(Name = "sensueber")]
        [AuspraegungNichtPathologisch("2")]
        [IstUeberweisung]
        [Woerterbucheintrag("wbUeberweisungWegen", "wbSensibilitaetsstoerung", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string ueberweisungWegenSensibilitaetsstoerungSrl
        {
            get => holeAuswahlSpeicherWert(ueberweisungWegenSensibilitaetsstoerung);
            set => ueberweisungWegenSensibilitaetsstoerung = UeberweisungJaNein.holeOption(value);
        }
        [IstUeberweisung]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbUeberweisungWegen", "wbSensibilitaetsstoerung", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public UeberweisungJaNein ueberweisungWegenSensibilitaetsstoerung
        {
            get => _ueberweisungWegenSensibilitaetsstoerung;
            set
            {
                _ueberweisungWegenSensibilitaetsstoerung = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as pulsueber. This is the last of the wbUeberweisungWegen group.
        /// </summary>
        [DataMember(Name = "pulsueber")]
        [AuspraegungNichtPathologisch("2")]
        [IstUeberweisung]
        [Woerterbucheintrag("wbUeberweisungWegen", "wbPulsstatus", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string ueberweisungWegenPulsstatusSrl
        {
            get => holeAuswahlSpeicherWert(ueberweisungWegenPulsstatus);
            set => ueberweisungWegenPulsstatus = UeberweisungJaNein.holeOption(value);
        }
        [IstUeberweisung]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbUeberweisungWegen", "wbPulsstatus", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public UeberweisungJaNein ueberweisungWegenPulsstatus
        {
            get => _ueberweisungWegenPulsstatus;
            set
            {
                _ueberweisungWegenPulsstatus = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as m_behfuss. It uses a single dictionary key instead of the key pair with
        /// replacement kind used above, and it is still a reset member.
        /// </summary>
        [DataMember(Name = "m_behfuss")]
        [AuspraegungNichtPathologisch("2")]
        [IstUeberweisung]
        [Woerterbucheintrag("wbMitbehandlungFussspezialist")]
        public string mitbehandlungFussspezialistSrl
        {
            get => holeAuswahlSpeicherWert(mitbehandlungFussspezialist);
            set => mitbehandlungFussspezialist = UeberweisungJaNein.holeOption(value);
        }
        [IstUeberweisung]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbMitbehandlungFussspezialist")]
        public UeberweisungJaNein mitbehandlungFussspezialist
        {
            get => _mitbehandlungFussspezialist;
            set
            {
                _mitbehandlungFussspezialist = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as m_behfussv. This is the second reset member parsed with
        /// UeberweisungVeranlasst, and the last property in declaration order that
        /// setzeKeineUeberweisung touches.
        /// </summary>
        [DataMember(Name = "m_behfussv")]
        [AuspraegungNichtPathologisch("2")]
        [IstUeberweisung]
        [Woerterbucheintrag("wbMitbehandlungFussspezialistVeranlasst")]
        public string mitbehandlungFussspezialistVeranlasstSrl
        {
            get => holeAuswahlSpeicherWert(mitbehandlungFussspezialistVeranlasst);
            set => mitbehandlungFussspezialistVeranlasst = UeberweisungVeranlasst.holeOption(value);
        }
        [IstUeberweisung]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbMitbehandlungFussspezialistVeranlasst")]
        public UeberweisungVeranlasst mitbehandlungFussspezialistVeranlasst
        {
            get => _mitbehandlungFussspezialistVeranlasst;
            set
            {
                _mitbehandlungFussspezialistVeranlasst = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as ophtal. It has neither IstUeberweisung nor AuspraegungNichtPathologisch,
        /// so the reset leaves it alone, as it does every property declared after it. The text is
        /// parsed into a UeberweisungOphthal option.
        /// </summary>
        [DataMember(Name = "ophtal")]
        [Woerterbucheintrag("wbNetzhautuntersuchungOphthalmologisch")]
        public string ophthalmologischeNetzhautuntersuchungSrl
        {
            get => holeAuswahlSpeicherWert(ophthalmologischeNetzhautuntersuchung);
            set => ophthalmologischeNetzhautuntersuchung = UeberweisungOphthal.holeOption(value);
        }
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbNetzhautuntersuchungOphthalmologisch")]
        public UeberweisungOphthal ophthalmologischeNetzhautuntersuchung
        {
            get => _ophthalmologischeNetzhautuntersuchung;
            set
            {
                _ophthalmologischeNetzhautuntersuchung = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as ophthalv. It uses the UeberweisungVeranlasst option set but sits outside
        /// the reset because it has no marker attributes.
        /// </summary>
        [DataMember(Name = "ophthalv")]
        [Woerterbucheintrag("wbNetzhautuntersuchungOphthalmologischVeranlasst")]
        public string ophthalmologischeNetzhautuntersuchungVeranlasstSrl
        {
            get => holeAuswahlSpeicherWert(ophthalmologischeNetzhautuntersuchungVeranlasst);
            set => ophthalmologischeNetzhautuntersuchungVeranlasst = UeberweisungVeranlasst.holeOption(value);
        }
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbNetzhautuntersuchungOphthalmologischVeranlasst")]
        public UeberweisungVeranlasst ophthalmologischeNetzhautuntersuchungVeranlasst
        {
            get => _ophthalmologischeNetzhautuntersuchungVeranlasst;
            set
            {
                _ophthalmologischeNetzhautuntersuchungVeranlasst = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as hba1cziel and parsed with UeberweisungHbA1cZiel. Do not confuse it with
        /// zielhba1c below, whose option type has a similar name but is a different class.
        /// </summary>
        [DataMember(Name = "hba1cziel")]
        [Woerterbucheintrag("wbHbA1cZielvereinbarung")]
        public string zielvereinbarungHbA1cSrl
        {
            get => holeAuswahlSpeicherWert(zielvereinbarungHbA1c);
            set => zielvereinbarungHbA1c = UeberweisungHbA1cZiel.holeOption(value);
        }
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbHbA1cZielvereinbarung")]
        public UeberweisungHbA1cZiel zielvereinbarungHbA1c
        {
            get => _zielvereinbarungHbA1c;
            set
            {
                _zielvereinbarungHbA1c = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as zielhba1c and parsed with UeberweisungZielHbA1c. The backing field has
        /// that type, so an option from UeberweisungHbA1cZiel cannot be assigned here.
        /// </summary>
        [DataMember(Name = "zielhba1c")]
        [Woerterbucheintrag("wbHbA1cZielwertQ32015")]
        public string hbA1cZielwertSrl
        {
            get => holeAuswahlSpeicherWert(hbA1cZielwert);
            set => hbA1cZielwert = UeberweisungZielHbA1c.holeOption(value);
        }
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbHbA1cZielwertQ32015")]
        public UeberweisungZielHbA1c hbA1cZielwert
        {
            get => _hbA1cZielwert;
            set
            {
                _hbA1cZielwert = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as rrziel and parsed with UeberweisungRRZiel.
        /// </summary>
        [DataMember(Name = "rrziel")]
        [Woerterbucheintrag("wbBlutdruckZielvereinbarung")]
        public string zielvereinbarungRRSrl
        {
            get => holeAuswahlSpeicherWert(zielvereinbarungRR);
            set => zielvereinbarungRR = UeberweisungRRZiel.holeOption(value);
        }
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbBlutdruckZielvereinbarung")]
        public UeberweisungRRZiel zielvereinbarungRR
        {
            get => _zielvereinbarungRR;
            set
            {
                _zielvereinbarungRR = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as intervall and parsed with UeberweisungDokuIntervall.
        /// </summary>
        [DataMember(Name = "intervall")]
        [Woerterbucheintrag("wbDokumentationsintervall")]
        public string dokumentationsintervallSrl
        {
            get => holeAuswahlSpeicherWert(dokumentationsintervall);
            set => dokumentationsintervall = UeberweisungDokuIntervall.holeOption(value);
        }
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDokumentationsintervall")]
        public UeberweisungDokuIntervall dokumentationsintervall
        {
            get => _dokumentationsintervall;
            set
            {
                _dokumentationsintervall = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as fussintv and parsed with UeberweisungIntervallFussinspektion.
        /// </summary>
        [DataMember(Name = "fussintv")]
        [Woerterbucheintrag("wbIntervallFussinspektion")]
        public string intervallFussinspektionSrl
        {
            get => holeAuswahlSpeicherWert(intervallFussinspektion);
            set => intervallFussinspektion = UeberweisungIntervallFussinspektion.holeOption(value);
        }
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbIntervallFussinspektion")]
        public UeberweisungIntervallFussinspektion intervallFussinspektion
        {
            get => _intervallFussinspektion;
            set
            {
                _intervallFussinspektion = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as datenext. This text twin converts with holeDatum and setzeDatum instead of
        /// the option helpers. A parsed date goes through the validating setter, so a stored date
        /// can be dropped on load whenever validation is active and fails.
        /// </summary>
        [DataMember(Name = "datenext")]
        [Woerterbucheintrag("wbErhebungGeplantNaechste")]
        public string naechsteGeplErhebung
        {
            // Reading formats the nullable date held in the typed property on every access.
            get => holeDatum(naechsteGeplanteErhebung);
            set => naechsteGeplanteErhebung = setzeDatum(value);
        }
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbErhebungGeplantNaechste")]
        public DateTime? naechsteGeplanteErhebung
        {
            get => _naechsteGeplanteErhebung;
            set
            {
                // A date that fails validation is discarded and the previous value stays, yet the
                // notice below is still raised. Listeners are therefore informed even when the
                // input was rejected. The check reads untersuchungsdatum and strktStammdaten at
                // the moment of the set, so those must already hold their final values unless
                // validierungErlaubt is false.
                if (validiereDatumNaechsteGeplanteErhebung(value)) _naechsteGeplanteErhebung = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as awechsel. This is the first of the items keyed under
        /// wbDiseaseManagementProgrammTyp1Typ2; they are yes/no options outside the reset set.
        /// </summary>
        [DataMember(Name = "awechsel")]
        [Woerterbucheintrag("wbDiseaseManagementProgrammTyp1Typ2", "wbArztwechsel", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string arztwechselSrl
        {
            get => holeAuswahlSpeicherWert(arztwechsel);
            set => arztwechsel = UeberweisungJaNein.holeOption(value);
        }
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDiseaseManagementProgrammTyp1Typ2", "wbArztwechsel", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public UeberweisungJaNein arztwechsel
        {
            get => _arztwechsel;
            set
            {
                _arztwechsel = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as sonst_begl. Yes/no option, same round trip, no reset.
        /// </summary>
        [DataMember(Name = "sonst_begl")]
        [Woerterbucheintrag("wbDiseaseManagementProgrammTyp1Typ2", "wbBegleiterkrankungenSonstige", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string sonstigeBegleiterkrankungenSrl
        {
            get => holeAuswahlSpeicherWert(sonstigeBegleiterkrankungen);
            set => sonstigeBegleiterkrankungen = UeberweisungJaNein.holeOption(value);
        }
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDiseaseManagementProgrammTyp1Typ2", "wbBegleiterkrankungenSonstige", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public UeberweisungJaNein sonstigeBegleiterkrankungen
        {
            get => _sonstigeBegleiterkrankungen;
            set
            {
                _sonstigeBegleiterkrankungen = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as schw_gepl. Yes/no option outside the reset set.
        /// </summary>
        [DataMember(Name = "schw_gepl")]
        [Woerterbucheintrag("wbDiseaseManagementProgrammTyp1Typ2", "wbSchwangerschaftBestehendGeplant", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string bestehendeGeplanteSchwangerschaftSrl
        {
            get => holeAuswahlSpeicherWert(bestehendeGeplanteSchwangerschaft);
            set => bestehendeGeplanteSchwangerschaft = UeberweisungJaNein.holeOption(value);
        }
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDiseaseManagementProgrammTyp1Typ2", "wbSchwangerschaftBestehendGeplant", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public UeberweisungJaNein bestehendeGeplanteSchwangerschaft
        {
            get => _bestehendeGeplanteSchwangerschaft;
            set
            {
                _bestehendeGeplanteSchwangerschaft = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as diab_symp. Yes/no option outside the reset set.
        /// </summary>
        [DataMember(Name = "diab_symp")]
        [Woerterbucheintrag("wbDiseaseManagementProgrammTyp1Typ2", "wbSymptomeDiabetestypisch", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string diabetestypischeSymptomeSrl
        {
            get => holeAuswahlSpeicherWert(diabetestypischeSymptome);
            set => diabetestypischeSymptome = UeberweisungJaNein.holeOption(value);
        }
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDiseaseManagementProgrammTyp1Typ2", "wbSymptomeDiabetestypisch", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public UeberweisungJaNein diabetestypischeSymptome
        {
            get => _diabetestypischeSymptome;
            set
            {
                _diabetestypischeSymptome = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as vertreter. This is the last item under the Typ1Typ2 key.
        /// </summary>
        [DataMember(Name = "vertreter")]
        [Woerterbucheintrag("wbDiseaseManagementProgrammTyp1Typ2", "wbVertretungIn", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string inVertretungSrl
        {
            get => holeAuswahlSpeicherWert(inVertretung);
            set => inVertretung = UeberweisungJaNein.holeOption(value);
        }
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDiseaseManagementProgrammTyp1Typ2", "wbVertretungIn", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public UeberweisungJaNein inVertretung
        {
            get => _inVertretung;
            set
            {
                _inVertretung = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as tabak. This is the first item grouped under
        /// wbDiseaseManagementProgrammTyp2.
        /// </summary>
        [DataMember(Name = "tabak")]
        [Woerterbucheintrag("wbDiseaseManagementProgrammTyp2", "wbTabakverzichtEmpfohlen", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string tabakverzichtSrl
        {
            get => holeAuswahlSpeicherWert(tabakverzicht);
            set => tabakverzicht = UeberweisungJaNein.holeOption(value);
        }
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDiseaseManagementProgrammTyp2", "wbTabakverzichtEmpfohlen", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public UeberweisungJaNein tabakverzicht
        {
            get => _tabakverzicht;
            set
            {
                _tabakverzicht = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as ernber. Yes/no option under the Typ2 key.
        /// </summary>
        [DataMember(Name = "ernber")]
        [Woerterbucheintrag("wbDiseaseManagementProgrammTyp2", "wbErnaehrungsberatungEmpfohlen", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string ernaehrungsberatungSrl
        {
            get => holeAuswahlSpeicherWert(ernaehrungsberatung);
            set => ernaehrungsberatung = UeberweisungJaNein.holeOption(value);
        }
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDiseaseManagementProgrammTyp2", "wbErnaehrungsberatungEmpfohlen", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public UeberweisungJaNein ernaehrungsberatung
        {
            get => _ernaehrungsberatung;
            set
            {
                _ernaehrungsberatung = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as oggt. Yes/no option under the Typ2 key.
        /// </summary>
        [DataMember(Name = "oggt")]
        [Woerterbucheintrag("wbDiseaseManagementProgrammTyp2", "wbGlukosetoleranztestOralKurz", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string oGTTSrl
        {
            get => holeAuswahlSpeicherWert(oGTT);
            set => oGTT = UeberweisungJaNein.holeOption(value);
        }
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDiseaseManagementProgrammTyp2", "wbGlukosetoleranztestOralKurz", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public UeberweisungJaNein oGTT
        {
            get => _oGTT;
            set
            {
                _oGTT = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as bz_wert and parsed with its own option set, UeberweisungBZWert, rather
        /// than the yes/no set.
        /// </summary>
        [DataMember(Name = "bz_wert")]
        [Woerterbucheintrag("wbDiseaseManagementProgrammTyp2", "wbBlutzuckerWert", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string bzWertSrl
        {
            get => holeAuswahlSpeicherWert(bzWert);
            set => bzWert = UeberweisungBZWert.holeOption(value);
        }
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDiseaseManagementProgrammTyp2", "wbBlutzuckerWert", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public UeberweisungBZWert bzWert
        {
            get => _bzWert;
            set
            {
                _bzWert = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as bz_mess and parsed with UeberweisungBZMessungen.
        /// </summary>
        [DataMember(Name = "bz_mess")]
        [Woerterbucheintrag("wbDiseaseManagementProgrammTyp2", "wbBlutzuckerMessungen", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string bzMessungenSrl
        {
            get => holeAuswahlSpeicherWert(bzMessungen);
            set => bzMessungen = UeberweisungBZMessungen.holeOption(value);
        }
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDiseaseManagementProgrammTyp2", "wbBlutzuckerMessungen", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public UeberweisungBZMessungen bzMessungen
        {
            get => _bzMessungen;
            set
            {
                _bzMessungen = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Serialized as training. This is the last editable option pair of the record.
        /// </summary>
        [DataMember(Name = "training")]
        [Woerterbucheintrag("wbDiseaseManagementProgrammTyp2", "wbTrainingKoerperlichEmpfohlen", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string koerperlichesTrainingSrl
        {
            get => holeAuswahlSpeicherWert(koerperlichesTraining);
            set => koerperlichesTraining = UeberweisungJaNein.holeOption(value);
        }
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDiseaseManagementProgrammTyp2", "wbTrainingKoerperlichEmpfohlen", artErsetzung = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public UeberweisungJaNein koerperlichesTraining
        {
            get => _koerperlichesTraining;
            set
            {
                _koerperlichesTraining = value;
                HinweisEigenschaftGeaendert();
            }
        }

        #region Verfügbare Arztadressen
        /// <summary>
        /// The address texts are stored exactly as received, with no option parsing, no
        /// VomBenutzerAenderbar and no change notice. Assigning them therefore never calls
        /// HinweisEigenschaftGeaendert.
        /// </summary>
        [DataMember(Name = "augenarzt")]
        public string augenarzt
        {
            get => _augenarzt;
            set => _augenarzt = value;
        }

        /// <summary>
        /// Plain pass-through text serialized as hausarzt.
        /// </summary>
        [DataMember(Name = "hausarzt")]
        public string hausarzt
        {
            get => _hausarzt;
            set => _hausarzt = value;
        }

        /// <summary>
        /// Plain pass-through text serialized as khdiabet.
        /// </summary>
        [DataMember(Name = "khdiabet")]
        public string khdiabet
        {
            get => _khdiabet;
            set => _khdiabet = value;
        }

        /// <summary>
        /// Plain pass-through text serialized as khfolge.
        /// </summary>
        [DataMember(Name = "khfolge")]
        public string khfolge
        {
            get => _khfolge;
            set => _khfolge = value;
        }

        /// <summary>
        /// Plain pass-through text serialized as schwerpkt.
        /// </summary>
        [DataMember(Name = "schwerpkt")]
        public string schwerpkt
        {
            get => _schwerpkt;
            set => _schwerpkt = value;
        }

        /// <summary>
        /// Plain pass-through text serialized as sppnein.
        /// </summary>
        [DataMember(Name = "sppnein")]
        public string sppnein
        {
            get => _sppnein;
            set => _sppnein = value;
        }

        /// <summary>
        /// Plain pass-through text serialized as uebernein. It has no relation to the reset, which
        /// only writes properties carrying both marker attributes.
        /// </summary>
        [DataMember(Name = "uebernein")]
        public string uebernein
        {
            get => _uebernein;
            set => _uebernein = value;
        }
        #endregion

        #endregion

        #region abgeleitete Eigenschaften
        /// <summary>
        /// Computed rather than stored, and true for every instance of this type.
        /// </summary>
        [KopierenNichtErlaubt]
        public override bool istVonVerlaufAbhaenging => true;

        /// <summary>
        /// Returns BEZEICHNUNGXMLALIAS, a name not declared in this class, so its value is fixed
        /// outside this code.
        /// </summary>
        [KopierenNichtErlaubt]
        public override string xmlAlias => BEZEICHNUNGXMLALIAS;

        /// <summary>
        /// Returns the shared static table label, so every instance reports the same text.
        /// </summary>
        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle => _bezeichnungTabelle;
        #endregion

        #region Konstruktoren
        /// <summary>
        /// Leaves every option, date and address field at its default value.
        /// </summary>
        public Ueberweisung() { }
        /// <summary>
        /// Sets patient number and examination date. The examination date given here later serves
        /// as the reference for validating naechsteGeplanteErhebung.
        /// </summary>
        public Ueberweisung(int patNum, DateTime untersdat) { patnummer = patNum; untersuchungsdatum  = untersdat; }
        #endregion

        #region Methoden
        /// <summary>
        /// Marks the record as having no referral. It finds, by reflection, every public property
        /// carrying both IstUeberweisung and AuspraegungNichtPathologisch, and writes each one's
        /// attribute text through its setter. Of the properties declared here, exactly sixteen
        /// string twins qualify, from ueberpaed through m_behfussv. Each write is parsed by that
        /// property's own option set and ends in the typed setter.
        /// </summary>
        public void setzeKeineUeberweisung()
        {
            // GetProperties also returns inherited public properties, so a base-class property
            // with both attributes would be reset too. Private backing fields are never touched
            // directly, which keeps parsing and notification in the loop.
            foreach (var eig in GetType().GetProperties()
                .Where(eig => Attribute.IsDefined(eig, typeof(IstUeberweisungAttribute)) &&
                     Attribute.IsDefined(eig, typeof(AuspraegungNichtPathologischAttribute))))
            {
                // The Where clause has already guaranteed that the attribute is present, so the
                // lookup returns an instance and the cast succeeds.
                var bezeichnung = ((AuspraegungNichtPathologischAttribute)
                    Attribute.GetCustomAttribute(eig, typeof(AuspraegungNichtPathologischAttribute))).bezeichnungAuspraegung;
                // Each SetValue goes through the string setter, then the parser, then the typed
                // setter. With sixteen qualifying properties, one call to this method therefore
                // raises sixteen change notices.
                eig.SetValue(this, bezeichnung);
            }
        }
        #endregion

        #region Validierung
        /// <summary>
        /// Returns true when the candidate date may be kept. It runs three checks in order and
        /// stops at the first failure, passing message keys and the two loaded labels to the shared
        /// helpers, which produce any message. A false result makes the caller keep the old date.
        /// </summary>
        private bool validiereDatumNaechsteGeplanteErhebung(DateTime? datum)
        {
            // With validation switched off, every date, including null, is accepted, and the label
            // lookups below are skipped entirely.
            if (!validierungErlaubt) { return true; }
            // dt1 and dt2 are localized labels used only as message arguments; they do not affect
            // the outcome.
            string dt1 = SprachDateien.ladeZeichenKetten("wbErhebungGeplantNaechste");
            string dt2 = SprachDateien.ladeZeichenKetten("wbUntersuchungsdatum");

            // The first check compares the date against the patient's master data in
            // strktStammdaten. If it fails, the examination-date comparisons are never reached.
            if (!validiereDatumPatientenbezogen(datum, strktStammdaten, dt1)) { return false; }

            // The examination date goes in the first argument position and the candidate in the
            // second, so this comparison bounds the candidate from below by the examination date.
            if (!vergleicheDatum(untersuchungsdatum, datum, "wbMeldungDatumVorDatum", dt1, dt2)) { return false; }

            // The candidate goes in first and the examination date plus one year second, which
            // bounds it from above. For an examination on day D, the upper reference is D plus one
            // year. AddYears starting from a leap day lands on the last day of February when the
            // target year is not a leap year.
            if (!vergleicheDatum(datum, untersuchungsdatum.AddYears(1), "wbMeldungDatumUntersuchungsdatumEinJahr", dt1, dt2)) { return false; }
            // Reached only when all three checks pass.
            return true;
        }
        #endregion

        // *** Erweiterungen der Grundklasse ***

        #region Methoden zur Datenbehandlung
        protected override void setzeStandardwerte() { }// nichts erforderlich

        /// <summary>
        /// Loads the record for the patient identified by stamm and date, passing the signature
        /// through. Like every helper here, it closes the generic container over UeberweisungListe
        /// and Ueberweisung, matching the KlassenListe attribute on the class.
        /// </summary>
        public static Ueberweisung ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
            => DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<UeberweisungListe, Ueberweisung>(stamm, datum, signatur);
        /// <summary>
        /// Unlike loading, the existence check takes a bare patient number instead of a Stamm
        /// object.
        /// </summary>
        public static bool istDatensatzVorhanden(int patNum, DateTime datum)
            => DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<UeberweisungListe, Ueberweisung>(patNum, datum);
        /// <summary>
        /// Saving hands the whole record to the container, so the serialized string twins and
        /// address texts are the data that reach storage.
        /// </summary>
        public static void speichereDatensatz(Ueberweisung datensatz)
            => DatenbehaelterUntersuchungsdaten.speichereDatensatz<UeberweisungListe, Ueberweisung>(datensatz);
        /// <summary>
        /// Passes the record whose examination date is to be changed, using the same type pair as
        /// the other helpers.
        /// </summary>
        public static void aendereUntersuchungsdatum(Ueberweisung datensatz)
            => DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<UeberweisungListe, Ueberweisung>(datensatz);
        #endregion

        #region Felder
        /// <summary>
        /// Loaded once when the type is first initialized. A later language switch does not change
        /// this label unless the public static field is reassigned.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblUeberweisung");

        // Stored Procedures für SQL Server
        public static string ProzedurDatenLaden = "datenzugriff";
        #endregion

        #region private Datenspeicherung
        
        // vom Client beschickte Daten
        private UeberweisungJaNein _ueberweisungAnPaediatQualArztEinrichtung;
        /// <summary>
        /// Backing fields for the typed properties. In this class each one is written only by its
        /// property setter, which is what guarantees the change notice.
        /// </summary>
        private UeberweisungJaNein _ueberweisungAnDiabQualArztEinrichtung;
        private UeberweisungJaNein _ueberweisungAnSonstige;
        private UeberweisungJaNein _ueberweisungAnAkutStationaer;
        private UeberweisungJaNein _ueberweisungAnDiabetischeFussambulanz;
        private UeberweisungJaNein _ueberweisungAnRehabilitation;
        private UeberweisungJaNein _ueberweisungEinrichtungBetreuungSchwangererDiabetikerinnen;
        private UeberweisungJaNein _diabetesbezogeneStationaereEinweisung;
        /// <summary>
        /// Field types mirror the parser used by each string twin. Here a UeberweisungVeranlasst
        /// field follows the run of yes/no fields.
        /// </summary>
        private UeberweisungVeranlasst _diabetesbezogeneStationaereEinweisungVeranlasst;
        private UeberweisungJaNein _ueberweisungWegenAlbuminausscheidung;
        private UeberweisungJaNein _ueberweisungWegenFussueberweisug;
        private UeberweisungJaNein _ueberweisungWegenFusseinweisung;
        private UeberweisungJaNein _ueberweisungWegenSensibilitaetsstoerung;
        private UeberweisungJaNein _ueberweisungWegenPulsstatus;
        private UeberweisungJaNein _mitbehandlungFussspezialist;
        private UeberweisungVeranlasst _mitbehandlungFussspezialistVeranlasst;
        private UeberweisungOphthal _ophthalmologischeNetzhautuntersuchung;
        private UeberweisungVeranlasst _ophthalmologischeNetzhautuntersuchungVeranlasst;
        private UeberweisungHbA1cZiel _zielvereinbarungHbA1c;
        /// <summary>
        /// This field's type is UeberweisungZielHbA1c, the field above it is UeberweisungHbA1cZiel,
        /// and the two are not interchangeable.
        /// </summary>
        private UeberweisungZielHbA1c _hbA1cZielwert;
        private UeberweisungRRZiel _zielvereinbarungRR;
        private UeberweisungDokuIntervall _dokumentationsintervall;
        private UeberweisungIntervallFussinspektion _intervallFussinspektion;
        /// <summary>
        /// Nullable date that keeps its previous value whenever validation rejects a new one.
        /// </summary>
        private DateTime? _naechsteGeplanteErhebung;
        private UeberweisungJaNein _arztwechsel;
        private UeberweisungJaNein _sonstigeBegleiterkrankungen;
        private UeberweisungJaNein _bestehendeGeplanteSchwangerschaft;
        private UeberweisungJaNein _diabetestypischeSymptome;
        private UeberweisungJaNein _inVertretung;
        private UeberweisungJaNein _tabakverzicht;
        private UeberweisungJaNein _ernaehrungsberatung;
        private UeberweisungJaNein _oGTT;
        private UeberweisungBZWert _bzWert;
        private UeberweisungBZMessungen _bzMessungen;
        private UeberweisungJaNein _koerperlichesTraining;

        /// <summary>
        /// Raw address texts with no typed twin. They are filled and read only through their
        /// pass-through properties.
        /// </summary>
        private string _augenarzt;
        private string _hausarzt;
        private string _khdiabet;
        private string _khfolge;
        private string _schwerpkt;
        private string _sppnein;
        private string _uebernein;
        #endregion
    }
}
