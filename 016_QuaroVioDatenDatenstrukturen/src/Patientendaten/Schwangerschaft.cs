/*
 * Holds one patient's pregnancy examination record: current week, prenatal care, ultrasound per
 * trimester, how the pregnancy ended, birth and newborn findings, malformations, medication and
 * earlier pregnancies. Each selectable finding sits in a typed option property that the user
 * edits, paired with a DataMember property ending in Srl that converts it to and from its stored
 * value. Because every Srl setter writes through the typed setter, reading stored data raises the
 * same change notices as a user edit. Prenatal and postnatal malformations exist twice, as three
 * numbered slots and as a list, and setting a list copies its entries into the slots by
 * reflection. ladeDatensatz loads a record and then rebuilds both lists from the slots; the other
 * static methods pass the record to the generic data container together with SchwangerschaftListe.
 */
using System;
using System.Linq;
using System.Reflection;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.AuswahlOptionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Schwangerschaft;
using QuaroVio.Allgemein.Funktionen;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Klasse für die Dokumentation von Untersuchungen Schwangerschaft.
    /// </summary>
    [DataContract(Name="vfpbasisuntersuchungsdaten", Namespace="")]
    [DatenVonPatientAttribute]
    [KlassenListe(typeof(SchwangerschaftListe))]
    [Vektor("vktSchwangerschaft")]
    [Woerterbucheintrag("wbSchwangerschaft")]
    public class Schwangerschaft : BasisUntersuchungsdatenPatient
    {
        #region Felder

        /// <summary>
        /// Week of pregnancy at the examination, a plain int that stays 0 until set; its setter
        /// checks no range.
        /// </summary>
        private int _schwangerschaftswoche;
        /// <summary>
        /// These two fields use the two-state JaNein type, not JaNeinUnbekannt, and
        /// setzeStandardwerte gives them no default, so they keep whatever the loader or the user
        /// supplies.
        /// </summary>
        private JaNein _praekonzeptionelleStoffwechseloptimierung;
        private JaNein _betreuungRisikoschwangerschaft;
        /// <summary>
        /// Tri-state fields; setzeStandardwerte replaces each one with the value
        /// JaNeinUnbekannt.setzeStandardwertUnbekannt returns for its current value.
        /// </summary>
        private JaNeinUnbekannt _ultraschallTrimenon1;
        private JaNeinUnbekannt _ultraschallTrimenon2;
        private JaNeinUnbekannt _ultraschallTrimenon3;
        /// <summary>
        /// Outcome of the pregnancy; like the due-date deviation kind, it receives no default in
        /// setzeStandardwerte.
        /// </summary>
        private SchwangerschaftEnde _schwangerschaftsende;
        private int _schwangerschaftswocheGeburt;
        private int _geburtsgewicht;
        private JaNeinUnbekannt _geburtseinleitung;
        private SchwangerschaftArtGeburt _geburtsart;
        /// <summary>
        /// Kind of deviation from the due date. Its setter can reset
        /// _entbindungsterminAbweichungAnzahlTage to 0, so the two fields must be read and written
        /// as a pair.
        /// </summary>
        private SchwangerschaftEntbindungstermin _entbindungsterminAbweichung;
        private int _entbindungsterminAbweichungAnzahlTage;
        private JaNeinUnbekannt _atemnotsyndrom;
        private JaNeinUnbekannt _neonataleHypoglykaemie;
        private JaNeinUnbekannt _neonataleHypokalziaemie;
        /// <summary>
        /// The three numbered prenatal slots are the stored form of prenatal malformations, under
        /// fehlbild1 to fehlbild3; the list below is built from them and written back into them.
        /// </summary>
        private SchwangerschaftFehlbildung _fehlbildungPraenatal1;
        private SchwangerschaftFehlbildung _fehlbildungPraenatal2;
        private SchwangerschaftFehlbildung _fehlbildungPraenatal3;
        /// <summary>
        /// List view of the prenatal slots. It has no DataMember, so it is not part of the data
        /// contract, and ladeDatensatz rebuilds it after each load.
        /// </summary>
        private SchwangerschaftFehlbildungListe _lstFehlbildungenPraenatal;
        /// <summary>
        /// Postnatal slots, stored under kfehlbild1 to kfehlbild3 and synchronised from
        /// lstFehlbildungenPostnatal in the same way as the prenatal ones.
        /// </summary>
        private SchwangerschaftFehlbildung _fehlbildungPostnatal1;
        private SchwangerschaftFehlbildung _fehlbildungPostnatal2;
        private SchwangerschaftFehlbildung _fehlbildungPostnatal3;
        /// <summary>
        /// Postnatal list view; like the prenatal list it carries no DataMember and is rebuilt by
        /// ladeDatensatz.
        /// </summary>
        private SchwangerschaftFehlbildungListe _lstFehlbildungenPostnatal;
        private JaNeinUnbekannt _hydramnion;
        private JaNeinUnbekannt _makrosomie;
        private JaNeinUnbekannt _plazentainsuffizienz;
        private JaNeinUnbekannt _oligohydramnion;
        private JaNeinUnbekannt _fetaleRetardierung;
        /// <summary>
        /// Free-text medication entry, stored as given with no trimming or length check; it may be
        /// null.
        /// </summary>
        private String _medikamente;
        private JaNeinUnbekannt _tokolyse;
        private JaNeinUnbekannt _induktionFetaleLungenreife;
        /// <summary>
        /// Counts of earlier pregnancies by outcome. Each is a plain int whose setter accepts any
        /// value, including negatives.
        /// </summary>
        private int _anzahlFruehereSchwangerschaftenNormal;
        private int _anzahlFruehereAborte;
        private int _anzahlFruehereSchwangerschaftenMissbildungen;
        private int _anzahlFrueherePerinataleTodesfaelle;
        #endregion Felder

        #region Eigenschaften

        /// <summary>
        /// Gibt oder setzt die Schwangerschaftswoche.
        /// </summary>
        [DataMember(Name = "schw_woche")]
        [Woerterbucheintrag("wbSchwangerschaftswoche")]
        [VomBenutzerAenderbar]
        public int schwangerschaftswoche
        {
            get { return _schwangerschaftswoche; }
            // Every setter passes its own property name as a string literal to
            // HinweisEigenschaftGeaendert. When a property is renamed, that string must be renamed
            // with it, or listeners watching the name miss the change.
            set { _schwangerschaftswoche = value; HinweisEigenschaftGeaendert("schwangerschaftswoche"); }
        }

        /// <summary>
        /// Gibt oder setzt die Stoffwechseloptimierung.
        /// </summary>
        [DataMember(Name = "stoffweopt")]
        [Woerterbucheintrag("wbStoffwechseloptimierungPraekonzeptionell")]
        public string praekonzeptionelleStoffwechseloptimierungSrl
        {
            // Stored form: the typed option is cast to AuswahlOption and its save value returned.
            // The setter assigns the typed property, not the field, so deserialising also raises
            // the change notice.
            get { return AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption)praekonzeptionelleStoffwechseloptimierung); }
            // JaNein.holeOption maps the stored string back to the option, so the string must be
            // one that JaNein produces through holeAuswahlSpeicherWert.
            set { praekonzeptionelleStoffwechseloptimierung = JaNein.holeOption(value); }
        }

        /// <summary>
        /// Gibt oder setzt die Stoffwechseloptimierung.
        /// </summary>
        [Woerterbucheintrag("wbStoffwechseloptimierungPraekonzeptionell")]
        [VomBenutzerAenderbar]
        public JaNein praekonzeptionelleStoffwechseloptimierung
        {
            get { return _praekonzeptionelleStoffwechseloptimierung; }
            set { _praekonzeptionelleStoffwechseloptimierung = value; HinweisEigenschaftGeaendert("praekonzeptionelleStoffwechseloptimierung"); }
        }

        /// <summary>
        /// Gibt oder setzt die Betreuung Risikoschwangerschaft.
        /// </summary>
        [DataMember(Name = "risiko_amb")]
        [Woerterbucheintrag("wbSchwangerschaftRisikoBetreuung")]
        public string betreuungRisikoschwangerschaftSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption)betreuungRisikoschwangerschaft); }
            // Same round trip as the optimisation field above, again through JaNein, which has no
            // unknown state.
            set { betreuungRisikoschwangerschaft = JaNein.holeOption(value); }
        }

        /// <summary>
        /// Gibt oder setzt die Betreuung Risikoschwangerschaft.
        /// </summary>
        [Woerterbucheintrag("wbSchwangerschaftRisikoBetreuung")]
        [VomBenutzerAenderbar]
        public JaNein betreuungRisikoschwangerschaft
        {
            get { return _betreuungRisikoschwangerschaft; }
            set { _betreuungRisikoschwangerschaft = value; HinweisEigenschaftGeaendert("betreuungRisikoschwangerschaft"); }
        }

        /// <summary>
        /// Gibt oder setzt den Ultraschall Trimenon 1.
        /// </summary>
        [DataMember(Name = "ultrasch_1")]
        [Woerterbucheintrag("wbUltraschallTrimenon", "wbErstesDativ", QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string ultraschallTrimenon1Srl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption)ultraschallTrimenon1); }
            // The trimester pairs parse with JaNeinUnbekannt.holeOption rather than JaNein, so the
            // third, unknown state survives storing and loading as well.
            set { ultraschallTrimenon1 = JaNeinUnbekannt.holeOption(value); }
        }

        /// <summary>
        /// Gibt oder setzt den Ultraschall Trimenon 1.
        /// </summary>
        [Woerterbucheintrag("wbUltraschallTrimenon", "wbErstesDativ", QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [VomBenutzerAenderbar]
        public JaNeinUnbekannt ultraschallTrimenon1
        {
            get { return _ultraschallTrimenon1; }
            set { _ultraschallTrimenon1 = value; HinweisEigenschaftGeaendert("ultraschallTrimenon1"); }
        }

        /// <summary>
        /// Gibt oder setzt den Ultraschall Trimenon 2.
        /// </summary>
        [DataMember(Name = "ultrasch_2")]
        [Woerterbucheintrag("wbUltraschallTrimenon", "wbZweitesDativ", QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string ultraschallTrimenon2Srl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption)ultraschallTrimenon2); }
            set { ultraschallTrimenon2 = JaNeinUnbekannt.holeOption(value); }
        }

        /// <summary>
        /// Gibt oder setzt den Ultraschall Trimenon 2.
        /// </summary>
        [Woerterbucheintrag("wbUltraschallTrimenon", "wbZweitesDativ", QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [VomBenutzerAenderbar]
        public JaNeinUnbekannt ultraschallTrimenon2
        {
            get { return _ultraschallTrimenon2; }
            set { _ultraschallTrimenon2 = value; HinweisEigenschaftGeaendert("ultraschallTrimenon2"); }
        }

        /// <summary>
        /// Gibt oder setzt den Ultraschall Trimenon 3.
        /// </summary>
        [DataMember(Name = "ultrasch_3")]
        [Woerterbucheintrag("wbUltraschallTrimenon", "wbDrittesDativ", QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string ultraschallTrimenon3Srl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption)ultraschallTrimenon3); }
            set { ultraschallTrimenon3 = JaNeinUnbekannt.holeOption(value); }
        }

        /// <summary>
        /// Gibt oder setzt den Ultraschall Trimenon 3.
        /// </summary>
        [Woerterbucheintrag("wbUltraschallTrimenon", "wbDrittesDativ", QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [VomBenutzerAenderbar]
        public JaNeinUnbekannt ultraschallTrimenon3
        {
            get { return _ultraschallTrimenon3; }
            set { _ultraschallTrimenon3 = value; HinweisEigenschaftGeaendert("ultraschallTrimenon3"); }
        }

        /// <summary>
        /// Gibt oder setzt das Schwangerschaftsende.
        /// </summary>
        [DataMember(Name = "schw_ende")]
        [Woerterbucheintrag("wbSchwangerschaftsende")]
        public string schwangerschaftsendeSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption)schwangerschaftsende); }
            // Parsed with SchwangerschaftEnde.holeOption, the option type of this field; a value
            // that type does not recognise yields whatever holeOption returns for it.
            set { schwangerschaftsende = SchwangerschaftEnde.holeOption(value); }
        }

        /// <summary>
        /// Gibt oder setzt das Schwangerschaftsende.
        /// </summary>
        [Woerterbucheintrag("wbSchwangerschaftsende")]
        [VomBenutzerAenderbar]
        public SchwangerschaftEnde schwangerschaftsende
        {
            get { return _schwangerschaftsende; }
            set { _schwangerschaftsende = value; HinweisEigenschaftGeaendert("schwangerschaftsende"); }
        }

        /// <summary>
        /// Gibt oder setzt die Schwangerschaftswoche bei Geburt.
        /// </summary>
        [DataMember(Name = "g_woche")]
        [Woerterbucheintrag("wbSchwangerschaftsende", "wbSchwangerschaftswocheIn", QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [VomBenutzerAenderbar]
        public int schwangerschaftswocheGeburt
        {
            get { return _schwangerschaftswocheGeburt; }
            // Week of pregnancy at birth, kept apart from the week at examination; the code does
            // not link or compare the two.
            set { _schwangerschaftswocheGeburt = value; HinweisEigenschaftGeaendert("schwangerschaftswocheGeburt"); }
        }

        /// <summary>
        /// Gibt oder setzt das Geburtsgewicht.
        /// </summary>
        [DataMember(Name = "geburtsgew")]
        [Woerterbucheintrag("wbGeburtsgewicht")]
        [VomBenutzerAenderbar]
        public int geburtsgewicht
        {
            get { return _geburtsgewicht; }
            // Birth weight as a whole number; the setter does no check or conversion.
            set { _geburtsgewicht = value; HinweisEigenschaftGeaendert("geburtsgewicht"); }
        }

        /// <summary>
        /// Gibt oder setzt die Geburtseinleitung.
        /// </summary>
        [DataMember(Name = "einleit")]
        [Woerterbucheintrag("wbGeburtseinleitung")]
        public string geburtseinleitungSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption)geburtseinleitung); }
            set { geburtseinleitung = JaNeinUnbekannt.holeOption(value); }
        }

        /// <summary>
        /// Gibt oder setzt die Geburtseinleitung.
        /// </summary>
        [Woerterbucheintrag("wbGeburtseinleitung")]
        [VomBenutzerAenderbar]
        public JaNeinUnbekannt geburtseinleitung
        {
            get { return _geburtseinleitung; }
            set { _geburtseinleitung = value; HinweisEigenschaftGeaendert("geburtseinleitung"); }
        }

        /// <summary>
        /// Gibt oder setzt die Geburtsart.
        /// </summary>
        [DataMember(Name = "geb_art")]
        [Woerterbucheintrag("wbGeburtArt")]
        public int geburtsartSrl
        {
            // Unlike the string-based Srl properties, the birth mode is stored as a number through
            // holeAuswahlOptionSpeicherwertNumerisch. The typed property's WertLeer("0") marks 0
            // as its empty value.
            get { return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(geburtsart); }
            // holeOption takes a string, so the stored number is converted back to text; for
            // example, a stored 0 becomes "0", the value that WertLeer declares empty.
            set { geburtsart = SchwangerschaftArtGeburt.holeOption(value.ToString()); }
        }

        /// <summary>
        /// Gibt oder setzt die Geburtsart.
        /// </summary>
        [Woerterbucheintrag("wbGeburtArt")]
        [WertLeer("0")]
        [VomBenutzerAenderbar]
        public SchwangerschaftArtGeburt geburtsart
        {
            get { return _geburtsart; }
            set { _geburtsart = value; HinweisEigenschaftGeaendert("geburtsart"); }
        }

        /// <summary>
        /// Gibt oder setzt Abweichung des Entbindungstermin.
        /// </summary>
        [DataMember(Name = "entbindung")]
        [Woerterbucheintrag("wbEntbindungstermin")]
        public string entbindungsterminAbweichungSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption)entbindungsterminAbweichung); }
            set { entbindungsterminAbweichung = SchwangerschaftEntbindungstermin.holeOption(value); }
        }

        /// <summary>
        /// Gibt oder setzt Abweichung des Entbindungstermin.
        /// </summary>
        [Woerterbucheintrag("wbEntbindungstermin")]
        [VomBenutzerAenderbar]
        public SchwangerschaftEntbindungstermin entbindungsterminAbweichung
        {
            get { return _entbindungsterminAbweichung; }
            // When validierungErlaubt is true and weichtVomTerminAb says the new kind is not a
            // deviation, the day count is forced to 0 before the notice for this property, so that
            // reset raises its own notice first. Example: days 5, then a non-deviating kind is
            // chosen, and days become 0. With validierungErlaubt false, the days stay untouched.
            set { _entbindungsterminAbweichung = value; if (validierungErlaubt && !SchwangerschaftEntbindungstermin.weichtVomTerminAb(value)) entbindungsterminAbweichungAnzahlTage = 0; HinweisEigenschaftGeaendert("entbindungsterminAbweichung"); }
        }

        /// <summary>
        /// Gibt oder setzt Abweichung des Entbindungstermin in Tagen.
        /// </summary>
        [DataMember(Name = "zeit_tage")]
        [Woerterbucheintrag("wbEntbindungstermin", "wbTage", QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [VomBenutzerAenderbar]
        public int entbindungsterminAbweichungAnzahlTage
        {
            get { return _entbindungsterminAbweichungAnzahlTage; }
            // Accepts any int; this setter checks neither sign nor range and does not compare the
            // value with the deviation kind.
            set { _entbindungsterminAbweichungAnzahlTage = value; HinweisEigenschaftGeaendert("entbindungsterminAbweichungAnzahlTage"); }
        }

        /// <summary>
        /// Gibt oder setzt Atemnotsyndrom.
        /// </summary>
        [DataMember(Name = "atemnot")]
        [Woerterbucheintrag("wbAtemnotsyndrom")]
        public string atemnotsyndromSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption)atemnotsyndrom); }
            // The newborn findings follow the same Srl pattern through JaNeinUnbekannt, so unknown
            // is stored and restored like yes and no.
            set { atemnotsyndrom = JaNeinUnbekannt.holeOption(value); }
        }

        /// <summary>
        /// Gibt oder setzt Atemnotsyndrom.
        /// </summary>
        [Woerterbucheintrag("wbAtemnotsyndrom")]
        [VomBenutzerAenderbar]
        public JaNeinUnbekannt atemnotsyndrom
        {
            get { return _atemnotsyndrom; }
            set { _atemnotsyndrom = value; HinweisEigenschaftGeaendert("atemnotsyndrom"); }
        }

        /// <summary>
        /// Gibt oder setzt die Neonatale Hypoglykämie.
        /// </summary>
        [DataMember(Name = "neonat_hyp")]
        [Woerterbucheintrag("wbHypoglykaemieNeonatal")]
        public string neonataleHypoglykaemieSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption)neonataleHypoglykaemie); }
            set { neonataleHypoglykaemie = JaNeinUnbekannt.holeOption(value); }
        }

        /// <summary>
        /// Gibt oder setzt die Neonatale Hypoglykämie.
        /// </summary>
        [Woerterbucheintrag("wbHypoglykaemieNeonatal")]
        [VomBenutzerAenderbar]
        public JaNeinUnbekannt neonataleHypoglykaemie
        {
            get { return _neonataleHypoglykaemie; }
            set { _neonataleHypoglykaemie = value; HinweisEigenschaftGeaendert("neonataleHypoglykaemie"); }
        }

        /// <summary>
        /// Gibt oder setzt Neonatale Hypokalziämie.
        /// </summary>
        [DataMember(Name = "neonat_cal")]
        [Woerterbucheintrag("wbHypocalciaemieNeonatal")]
        public string neonataleHypokalziaemieSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption)neonataleHypokalziaemie); }
            set { neonataleHypokalziaemie = JaNeinUnbekannt.holeOption(value); }
        }

        /// <summary>
        /// Gibt oder setzt Neonatale Hypokalziämie.
        /// </summary>
        [Woerterbucheintrag("wbHypocalciaemieNeonatal")]
        [VomBenutzerAenderbar]
        public JaNeinUnbekannt neonataleHypokalziaemie
        {
            get { return _neonataleHypokalziaemie; }
            set { _neonataleHypokalziaemie = value; HinweisEigenschaftGeaendert("neonataleHypokalziaemie"); }
        }

        /// <summary>
        /// Gibt oder setzt Fehlbildung Eins Pränatal.
        /// </summary>
        [DataMember(Name = "fehlbild1")]
        [Woerterbucheintrag("wbFehlbildungenKind")]
        public int fehlbildungPraenatal1Srl
        {
            // Malformation slots are stored numerically, like the birth mode; the setter turns the
            // number into text for SchwangerschaftFehlbildung.holeOption.
            get { return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(fehlbildungPraenatal1); }
            set { fehlbildungPraenatal1 = SchwangerschaftFehlbildung.holeOption(value.ToString()); }
        }

        /// <summary>
        /// Gibt oder setzt Fehlbildung Eins Pränatal.
        /// </summary>
        [Woerterbucheintrag("wbFehlbildungenKind")]
        [WertLeer("0")]
        [SchwangerschaftFehlbildung(QuaroVio.Allgemein.Auflistungen.AuflistungenSchwangerschaft.artFehlbildung.praenatal, 1)]
        [VomBenutzerAenderbar]
        public SchwangerschaftFehlbildung fehlbildungPraenatal1
        {
            get { return _fehlbildungPraenatal1; }
            // The attribute gives this slot order 1, so it receives list index 0. Writing the slot
            // directly does not change lstFehlbildungenPraenatal, because synchronisation runs
            // only from list to slots.
            set { _fehlbildungPraenatal1 = value; HinweisEigenschaftGeaendert("fehlbildungPraenatal1"); }
        }

        /// <summary>
        /// Gibt oder setzt Fehlbildung Zwei Pränatal.
        /// </summary>
        [DataMember(Name = "fehlbild2")]
        [Woerterbucheintrag("wbFehlbildungenKind")]
        public int fehlbildungPraenatal2Srl
        {
            get { return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(fehlbildungPraenatal2); }
            set { fehlbildungPraenatal2 = SchwangerschaftFehlbildung.holeOption(value.ToString()); }
        }

        /// <summary>
        /// Gibt oder setzt Fehlbildung Zwei Pränatal.
        /// </summary>
        [Woerterbucheintrag("wbFehlbildungenKind")]
        [WertLeer("0")]
        [SchwangerschaftFehlbildung(QuaroVio.Allgemein.Auflistungen.AuflistungenSchwangerschaft.artFehlbildung.praenatal, 2)]
        [VomBenutzerAenderbar]
        public SchwangerschaftFehlbildung fehlbildungPraenatal2
        {
            get { return _fehlbildungPraenatal2; }
            // Order 2 in the attribute: this slot receives the list entry at index 1.
            set { _fehlbildungPraenatal2 = value; HinweisEigenschaftGeaendert("fehlbildungPraenatal2"); }
        }

        /// <summary>
        /// Gibt oder setzt Fehlbildung Drei Pränatal.
        /// </summary>
        [DataMember(Name = "fehlbild3")]
        [Woerterbucheintrag("wbFehlbildungenKind")]
        public int fehlbildungPraenatal3Srl
        {
            get { return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(fehlbildungPraenatal3); }
            set { fehlbildungPraenatal3 = SchwangerschaftFehlbildung.holeOption(value.ToString()); }
        }

        /// <summary>
        /// Gibt oder setzt Fehlbildung Drei Pränatal.
        /// </summary>
        [Woerterbucheintrag("wbFehlbildungenKind")]
        [WertLeer("0")]
        [SchwangerschaftFehlbildung(QuaroVio.Allgemein.Auflistungen.AuflistungenSchwangerschaft.artFehlbildung.praenatal, 3)]
        [VomBenutzerAenderbar]
        public SchwangerschaftFehlbildung fehlbildungPraenatal3
        {
            get { return _fehlbildungPraenatal3; }
            // Order 3: this slot receives the entry at index 2. No slot has order 4, so a fourth
            // list entry is not copied anywhere.
            set { _fehlbildungPraenatal3 = value; HinweisEigenschaftGeaendert("fehlbildungPraenatal3"); }
        }

        /// <summary>
        /// Gibt oder setzt eine Liste der Fehlbildungen Pränatal.
        /// </summary>
        [SchwangerschaftFehlbildung(QuaroVio.Allgemein.Auflistungen.AuflistungenSchwangerschaft.artFehlbildung.praenatal)]
        public SchwangerschaftFehlbildungListe lstFehlbildungenPraenatal
        {
            get { return _lstFehlbildungenPraenatal; }
            set
            {
                // The steps run in a fixed order: store, notify, refresh, copy. setzeFehlbildungen
                // reads the list back through this property, so the field must already hold the
                // new list when it runs.
                _lstFehlbildungenPraenatal = value;
                HinweisEigenschaftGeaendert("lstFehlbildungenPraenatal");
                // aktualisiereListe runs only for a non-null list. setzeFehlbildungen still runs
                // for null, finds no list to copy and leaves the slots as they were.
                if (value != null)
                    _lstFehlbildungenPraenatal.aktualisiereListe();
                // Copies entry i into the prenatal slot whose order is i + 1. Example: a two-entry
                // list fills fehlbildungPraenatal1 and fehlbildungPraenatal2, and
                // fehlbildungPraenatal3 keeps its previous value.
                setzeFehlbildungen(QuaroVio.Allgemein.Auflistungen.AuflistungenSchwangerschaft.artFehlbildung.praenatal);
            }
        }

        /// <summary>
        /// Gibt oder setzt Fehlbildung Eins Postnatal.
        /// </summary>
        [DataMember(Name = "kfehlbild1")]
        [Woerterbucheintrag("wbFehlbildungenKind")]
        public int fehlbildungPostnatal1Srl
        {
            get { return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(fehlbildungPostnatal1); }
            set { fehlbildungPostnatal1 = SchwangerschaftFehlbildung.holeOption(value.ToString()); }
        }

        /// <summary>
        /// Gibt oder setzt Fehlbildung Eins Postnatal.
        /// </summary>
        [Woerterbucheintrag("wbFehlbildungenKind")]
        [WertLeer("0")]
        [SchwangerschaftFehlbildung(QuaroVio.Allgemein.Auflistungen.AuflistungenSchwangerschaft.artFehlbildung.postnatal, 1)]
        [VomBenutzerAenderbar]
        public SchwangerschaftFehlbildung fehlbildungPostnatal1
        {
            get { return _fehlbildungPostnatal1; }
            set { _fehlbildungPostnatal1 = value; HinweisEigenschaftGeaendert("fehlbildungPostnatal1"); }
        }

        /// <summary>
        /// Gibt oder setzt Fehlbildung Zewi Postnatal.
        /// </summary>
        [DataMember(Name = "kfehlbild2")]
        [Woerterbucheintrag("wbFehlbildungenKind")]
        public int fehlbildungPostnatal2Srl
        {
            get { return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(fehlbildungPostnatal2); }
            set { fehlbildungPostnatal2 = SchwangerschaftFehlbildung.holeOption(value.ToString()); }
        }

        /// <summary>
        /// Gibt oder setzt Fehlbildung Zewi Postnatal.
        /// </summary>
        [Woerterbucheintrag("wbFehlbildungenKind")]
        [WertLeer("0")]
        [SchwangerschaftFehlbildung(QuaroVio.Allgemein.Auflistungen.AuflistungenSchwangerschaft.artFehlbildung.postnatal, 2)]
        [VomBenutzerAenderbar]
        public SchwangerschaftFehlbildung fehlbildungPostnatal2
        {
            get { return _fehlbildungPostnatal2; }
            set { _fehlbildungPostnatal2 = value; HinweisEigenschaftGeaendert("fehlbildungPostnatal2"); }
        }

        /// <summary>
        /// Gibt oder setzt Fehlbildung Drei Postnatal.
        /// </summary>
        [DataMember(Name = "kfehlbild3")]
        [Woerterbucheintrag("wbFehlbildungenKind")]
        public int fehlbildungPostnatal3Srl
        {
            get { return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(fehlbildungPostnatal3); }
            set { fehlbildungPostnatal3 = SchwangerschaftFehlbildung.holeOption(value.ToString()); }
        }

        /// <summary>
        /// Gibt oder setzt Fehlbildung Drei Postnatal.
        /// </summary>
        [Woerterbucheintrag("wbFehlbildungenKind")]
        [WertLeer("0")]
        [SchwangerschaftFehlbildung(QuaroVio.Allgemein.Auflistungen.AuflistungenSchwangerschaft.artFehlbildung.postnatal, 3)]
        [VomBenutzerAenderbar]
        public SchwangerschaftFehlbildung fehlbildungPostnatal3
        {
            get { return _fehlbildungPostnatal3; }
            set { _fehlbildungPostnatal3 = value; HinweisEigenschaftGeaendert("fehlbildungPostnatal3"); }
        }

        /// <summary>
        /// Gibt oder setzt eine Liste der Fehlbildungen Postnatal.
        /// </summary>
        [SchwangerschaftFehlbildung(QuaroVio.Allgemein.Auflistungen.AuflistungenSchwangerschaft.artFehlbildung.postnatal)]
        public SchwangerschaftFehlbildungListe lstFehlbildungenPostnatal
        {
            get { return _lstFehlbildungenPostnatal; }
            set
            {
                _lstFehlbildungenPostnatal = value;
                HinweisEigenschaftGeaendert("lstFehlbildungenPostnatal");
                // The same null rule as for the prenatal list applies: no refresh for null, and
                // the slots stay unchanged.
                if (value != null)
                    _lstFehlbildungenPostnatal.aktualisiereListe();
                // The postnatal art argument limits the copy to the postnatal slots, so the
                // prenatal slots are never touched from here.
                setzeFehlbildungen(QuaroVio.Allgemein.Auflistungen.AuflistungenSchwangerschaft.artFehlbildung.postnatal);
            }
        }

        /// <summary>
        /// Gibt oder setzt Hydramnion.
        /// </summary>
        [DataMember(Name = "hydramnion")]
        [Woerterbucheintrag("wbHydramnion")]
        public string hydramnionSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption)hydramnion); }
            set { hydramnion = JaNeinUnbekannt.holeOption(value); }
        }

        /// <summary>
        /// Gibt oder setzt Hydramnion.
        /// </summary>
        [Woerterbucheintrag("wbHydramnion")]
        [VomBenutzerAenderbar]
        public JaNeinUnbekannt hydramnion
        {
            get { return _hydramnion; }
            set { _hydramnion = value; HinweisEigenschaftGeaendert("hydramnion"); }
        }

        /// <summary>
        /// Gibt oder setzt Makrosomie.
        /// </summary>
        [DataMember(Name = "makrosomie")]
        [Woerterbucheintrag("wbMakrosomie")]
        public string makrosomieSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption)makrosomie); }
            set { makrosomie = JaNeinUnbekannt.holeOption(value); }
        }

        /// <summary>
        /// Gibt oder setzt Makrosomie.
        /// </summary>
        [Woerterbucheintrag("wbMakrosomie")]
        [VomBenutzerAenderbar]
        public JaNeinUnbekannt makrosomie
        {
            get { return _makrosomie; }
            set { _makrosomie = value; HinweisEigenschaftGeaendert("makrosomie"); }
        }

        /// <summary>
        /// Gibt oder setzt Placentainsuffizienz.
        /// </summary>
        [DataMember(Name = "plaz_insuf")]
        [Woerterbucheintrag("wbPlazentainsuffizienz")]
        public string plazentainsuffizienzSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption)plazentainsuffizienz); }
            set { plazentainsuffizienz = JaNeinUnbekannt.holeOption(value); }
        }

        /// <summary>
        /// Gibt oder setzt Placentainsuffizienz.
        /// </summary>
        [Woerterbucheintrag("wbPlazentainsuffizienz")]
        [VomBenutzerAenderbar]
        public JaNeinUnbekannt plazentainsuffizienz
        {
            get { return _plazentainsuffizienz; }
            set { _plazentainsuffizienz = value; HinweisEigenschaftGeaendert("plazentainsuffizienz"); }
        }

        /// <summary>
        /// Gibt oder setzt Oligohydramnion.
        /// </summary>
        [DataMember(Name = "oligohydra")]
        [Woerterbucheintrag("wbOligohydramnion")]
        public string oligohydramnionSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption)oligohydramnion); }
            set { oligohydramnion = JaNeinUnbekannt.holeOption(value); }
        }

        /// <summary>
        /// Gibt oder setzt Oligohydramnion.
        /// </summary>
        [Woerterbucheintrag("wbOligohydramnion")]
        [VomBenutzerAenderbar]
        public JaNeinUnbekannt oligohydramnion
        {
            get { return _oligohydramnion; }
            set { _oligohydramnion = value; HinweisEigenschaftGeaendert("oligohydramnion"); }
        }

        /// <summary>
        /// Gibt oder setzt fetale Retardierung.
        /// </summary>
        [DataMember(Name = "fetale_ret")]
        [Woerterbucheintrag("wbRetardierungFetal")]
        public string fetaleRetardierungSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption)fetaleRetardierung); }
            set { fetaleRetardierung = JaNeinUnbekannt.holeOption(value); }
        }

        /// <summary>
        /// Gibt oder setzt fetale Retardierung.
        /// </summary>
        [Woerterbucheintrag("wbRetardierungFetal")]
        [VomBenutzerAenderbar]
        public JaNeinUnbekannt fetaleRetardierung
        {
            get { return _fetaleRetardierung; }
            set { _fetaleRetardierung = value; HinweisEigenschaftGeaendert("fetaleRetardierung"); }
        }

        /// <summary>
        /// Gibt oder setzt Medikamente.
        /// </summary>
        [DataMember(Name = "medikament")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbMedikamente")]
        public String medikamente
        {
            get { return _medikamente; }
            // Stored under medikament; the value passes through unchanged, including null or an
            // empty string.
            set { _medikamente = value; HinweisEigenschaftGeaendert("medikamente"); }
        }

        /// <summary>
        /// Gibt oder setzt Tokolyse.
        /// </summary>
        [DataMember(Name = "tokolyse")]
        [Woerterbucheintrag("wbTokolyse")]
        public string tokolyseSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption)tokolyse); }
            set { tokolyse = JaNeinUnbekannt.holeOption(value); }
        }

        /// <summary>
        /// Gibt oder setzt Tokolyse.
        /// </summary>
        [Woerterbucheintrag("wbTokolyse")]
        [VomBenutzerAenderbar]
        public JaNeinUnbekannt tokolyse
        {
            get { return _tokolyse; }
            set { _tokolyse = value; HinweisEigenschaftGeaendert("tokolyse"); }
        }

        /// <summary>
        /// Gibt oder setzt Induktion fetale Lungenreife.
        /// </summary>
        [DataMember(Name = "stero_ambr")]
        [Woerterbucheintrag("wbInduktionFetaleLungenreife")]
        public string induktionFetaleLungenreifeSrl
        {
            // Stored under stero_ambr. The DataMember name, not the property name, is the storage
            // key, so changing a DataMember name stops older stored data from mapping onto the
            // property.
            get { return AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption)induktionFetaleLungenreife); }
            set { induktionFetaleLungenreife = JaNeinUnbekannt.holeOption(value); }
        }

        /// <summary>
        /// Gibt oder setzt Induktion fetale Lungenreife.
        /// </summary>
        [Woerterbucheintrag("wbInduktionFetaleLungenreife")]
        [VomBenutzerAenderbar]
        public JaNeinUnbekannt induktionFetaleLungenreife
        {
            get { return _induktionFetaleLungenreife; }
            set { _induktionFetaleLungenreife = value; HinweisEigenschaftGeaendert("induktionFetaleLungenreife"); }
        }

        /// <summary>
        /// Gibt oder setzt Anzahl früherer Schwangerschaften normal.
        /// </summary>
        [DataMember(Name = "normal")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSchwangerschaftenFrueherAnzahl", "wbNormalMinuskel", QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int anzahlFruehereSchwangerschaftenNormal
        {
            get { return _anzahlFruehereSchwangerschaftenNormal; }
            set { _anzahlFruehereSchwangerschaftenNormal = value; HinweisEigenschaftGeaendert("anzahlFruehereSchwangerschaftenNormal"); }
        }

        /// <summary>
        /// Gibt oder setzt Anzahl Aborte.
        /// </summary>
        [DataMember(Name = "aborte")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSchwangerschaftenFrueherAnzahl", "wbAborte", QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int anzahlFruehereAborte
        {
            get { return _anzahlFruehereAborte; }
            // Same pattern as the other counters: a plain int, a notice on each set and no link to
            // the other counts.
            set { _anzahlFruehereAborte = value; HinweisEigenschaftGeaendert("anzahlFruehereAborte"); }
        }

        /// <summary>
        /// Gibt oder setzt Anzahl frühere Schwangerschaften Missbildung.
        /// </summary>
        [DataMember(Name = "misbild")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSchwangerschaftenFrueherAnzahl", "wbMissbildungen", QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int anzahlFruehereSchwangerschaftenMissbildungen
        {
            get { return _anzahlFruehereSchwangerschaftenMissbildungen; }
            set { _anzahlFruehereSchwangerschaftenMissbildungen = value; HinweisEigenschaftGeaendert("anzahlFruehereSchwangerschaftenMissbildungen"); }
        }

        /// <summary>
        /// Gibt oder setzt Anzahl frühere perinatale Todesfälle.
        /// </summary>
        [DataMember(Name = "peri_tod")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSchwangerschaftenFrueherAnzahl", "wbTodesfaellePerinatal", QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int anzahlFrueherePerinataleTodesfaelle
        {
            get { return _anzahlFrueherePerinataleTodesfaelle; }
            set { _anzahlFrueherePerinataleTodesfaelle = value; HinweisEigenschaftGeaendert("anzahlFrueherePerinataleTodesfaelle"); }
        }
        #endregion Eigenschaften

        #region Fixe_Eigenschaften

        /// <summary>
        /// Die Prozedur welche die Daten von der Datenbank holt.
        /// </summary>
        public static string ProzedurDatenLaden = "datenzugriff";

        /// <summary>
        /// Die Bezeichnung aus der Datenbank.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblSchwangerschaft");

        /// <summary>
        /// Der XML-Alias.
        /// </summary>
        [KopierenNichtErlaubt]
        public override string xmlAlias
        {
            // Returns the inherited BEZEICHNUNGXMLALIAS value, not a value defined in this class.
            get { return BEZEICHNUNGXMLALIAS; }
        }

        /// <summary>
        /// Die Bezeichnung aus der Datenbank.
        /// </summary>
        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle
        {
            // Returns the static label, which SprachDateien loads once under key
            // tblSchwangerschaft when the type is initialised. The static field is public and
            // writable, so a change affects every instance.
            get { return Schwangerschaft._bezeichnungTabelle; }
        }

        /// <summary>
        /// Gibt an, ob der Datensatz von einem Verlauf abhängig ist.
        /// </summary>
        [KopierenNichtErlaubt]
        public override bool istVonVerlaufAbhaenging
        {
            // Always false: this record type never reports that it depends on a Verlauf.
            get { return false; }
        }

        #endregion Fixe_Eigenschaften

        #region Konstruktoren

        /// <summary>
        /// Erstellt eine leere Instanz.
        /// </summary>
        public Schwangerschaft()
        {
        }

        /// <summary>
        /// Erstellt eine Instanz für Patient und Untersuchungsdatum.
        /// </summary>
        /// <param name="patNum">Die Patientennummer.</param>
        /// <param name="untersdat">Das Untersuchungsdatum.</param>
        public Schwangerschaft(int patNum, DateTime untersdat)
        {
            // Sets the inherited patient number and examination date; the option fields stay unset
            // until setzeStandardwerte or a setter fills them.
            patnummer = patNum;
            untersuchungsdatum = untersdat;
        }

        #endregion Konstruktoren


        #region Methoden

        /// <summary>
        /// Through reflection, finds this kind's list property, marked with order -1, and copies
        /// each entry i into the property of the same kind with order i + 1. The property lookup is
        /// repeated for every entry, so a list of n entries scans all properties n + 1 times. Slots
        /// with no matching entry are not cleared.
        /// </summary>
        private void setzeFehlbildungen(QuaroVio.Allgemein.Auflistungen.AuflistungenSchwangerschaft.artFehlbildung artFehlbildung)
        {
            // A property passes only if it has the malformation attribute, its art equals the
            // requested kind and its reihenfolge is -1. Every slot carries an order from 1 to 3,
            // so among the shown properties only the list of that kind can pass.
            foreach (PropertyInfo eigFehlbildung in this.GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(QuaroVio.Allgemein.AttributKlassen.SchwangerschaftFehlbildungAttribute)) &&
                ((QuaroVio.Allgemein.AttributKlassen.SchwangerschaftFehlbildungAttribute)Attribute.GetCustomAttribute(eig, typeof(QuaroVio.Allgemein.AttributKlassen.SchwangerschaftFehlbildungAttribute))).art.Equals(artFehlbildung) &&
                ((QuaroVio.Allgemein.AttributKlassen.SchwangerschaftFehlbildungAttribute)Attribute.GetCustomAttribute(eig, typeof(QuaroVio.Allgemein.AttributKlassen.SchwangerschaftFehlbildungAttribute))).reihenfolge == -1))
            {
                // The value is read back through the list property, so it is the list the setter
                // has just stored. The cast relies on the marked property being a
                // SchwangerschaftFehlbildungListe.
                SchwangerschaftFehlbildungListe fehlbildungListe = (SchwangerschaftFehlbildungListe)eigFehlbildung.GetValue(this);
                if (fehlbildungListe != null)
                {
                    // Index i maps to order i + 1: index 0 goes to slot 1 and index 2 to slot 3.
                    // An entry at index 3 or beyond finds no property and is skipped.
                    for (int i = 0; i < fehlbildungListe.Count; i++)
                    {
                        // SetValue goes through the slot's public setter, so each copied entry
                        // raises that slot's change notice.
                        foreach (PropertyInfo eig in this.GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(QuaroVio.Allgemein.AttributKlassen.SchwangerschaftFehlbildungAttribute)) &&
                            ((QuaroVio.Allgemein.AttributKlassen.SchwangerschaftFehlbildungAttribute)Attribute.GetCustomAttribute(eig, typeof(QuaroVio.Allgemein.AttributKlassen.SchwangerschaftFehlbildungAttribute))).art.Equals(artFehlbildung) &&
                            ((QuaroVio.Allgemein.AttributKlassen.SchwangerschaftFehlbildungAttribute)Attribute.GetCustomAttribute(eig, typeof(QuaroVio.Allgemein.AttributKlassen.SchwangerschaftFehlbildungAttribute))).reihenfolge == i + 1))
                            eig.SetValue(this, fehlbildungListe[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Setzt die Standardwerte für die Klasse.
        /// </summary>
        protected override void setzeStandardwerte()
        {
            // Each call passes the current value to the option type's default helper and assigns
            // the result through the setter. All 21 assignments therefore raise a change notice,
            // whether the value changes or not.
            ultraschallTrimenon1 = JaNeinUnbekannt.setzeStandardwertUnbekannt(ultraschallTrimenon1);
            ultraschallTrimenon2 = JaNeinUnbekannt.setzeStandardwertUnbekannt(ultraschallTrimenon2);
            ultraschallTrimenon3 = JaNeinUnbekannt.setzeStandardwertUnbekannt(ultraschallTrimenon3);
            hydramnion = JaNeinUnbekannt.setzeStandardwertUnbekannt(hydramnion);
            makrosomie = JaNeinUnbekannt.setzeStandardwertUnbekannt(makrosomie);
            plazentainsuffizienz = JaNeinUnbekannt.setzeStandardwertUnbekannt(plazentainsuffizienz);
            oligohydramnion = JaNeinUnbekannt.setzeStandardwertUnbekannt(oligohydramnion);
            fetaleRetardierung = JaNeinUnbekannt.setzeStandardwertUnbekannt(fetaleRetardierung);
            tokolyse = JaNeinUnbekannt.setzeStandardwertUnbekannt(tokolyse);
            induktionFetaleLungenreife = JaNeinUnbekannt.setzeStandardwertUnbekannt(induktionFetaleLungenreife);
            geburtseinleitung = JaNeinUnbekannt.setzeStandardwertUnbekannt(geburtseinleitung);
            // The birth mode and the six malformation slots use setzeStandardwertNichtEingetragen
            // of their own types, not the unknown default.
            geburtsart = SchwangerschaftArtGeburt.setzeStandardwertNichtEingetragen(geburtsart);
            atemnotsyndrom = JaNeinUnbekannt.setzeStandardwertUnbekannt(atemnotsyndrom);
            neonataleHypoglykaemie = JaNeinUnbekannt.setzeStandardwertUnbekannt(neonataleHypoglykaemie);
            neonataleHypokalziaemie = JaNeinUnbekannt.setzeStandardwertUnbekannt(neonataleHypokalziaemie);
            fehlbildungPostnatal1 = SchwangerschaftFehlbildung.setzeStandardwertNichtEingetragen(fehlbildungPostnatal1);
            fehlbildungPostnatal2 = SchwangerschaftFehlbildung.setzeStandardwertNichtEingetragen(fehlbildungPostnatal2);
            fehlbildungPostnatal3 = SchwangerschaftFehlbildung.setzeStandardwertNichtEingetragen(fehlbildungPostnatal3);
            fehlbildungPraenatal1 = SchwangerschaftFehlbildung.setzeStandardwertNichtEingetragen(fehlbildungPraenatal1);
            fehlbildungPraenatal2 = SchwangerschaftFehlbildung.setzeStandardwertNichtEingetragen(fehlbildungPraenatal2);
            fehlbildungPraenatal3 = SchwangerschaftFehlbildung.setzeStandardwertNichtEingetragen(fehlbildungPraenatal3);
        }

        #region DatenMethoden

        /// <summary>
        /// Ruft eine Untersuchungsdatenklasse aus der Datenbank ab.
        /// </summary>
        /// <param name="stamm">Die Stammdaten des Patienten.</param>
        /// <param name="datum">Das Untersuchungsdatum</param>
        /// <param name="signatur">Die Signatur für die Sperrung/Löschung.</param>
        /// <returns>Die Untersuchungsdatenklasse.</returns>
        public static Schwangerschaft ladeDatensatz(Stamm stamm, DateTime datum, QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur)
        {
            // Loads through the generic container, keyed by the list type and this type. datum2 is
            // used right away without a null check, so this relies on the container returning an
            // instance.
            Schwangerschaft datum2 = DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<SchwangerschaftListe, Schwangerschaft>(stamm, datum, signatur);
            // Only the slots are stored, so the lists are rebuilt from them after loading.
            // Assigning through the list setter copies the entries back into the same slots and
            // raises notices for the list and the slots.
            datum2.lstFehlbildungenPraenatal = new SchwangerschaftFehlbildungListe(datum2.fehlbildungPraenatal1, datum2.fehlbildungPraenatal2, datum2.fehlbildungPraenatal3);
            // Postnatal counterpart, built after loading so that the three slots already hold
            // their stored values.
            datum2.lstFehlbildungenPostnatal = new SchwangerschaftFehlbildungListe(datum2.fehlbildungPostnatal1, datum2.fehlbildungPostnatal2, datum2.fehlbildungPostnatal3);
            return datum2;
        }

        /// <summary>
        /// Prüft, ob der entsprechende Datensatz vorhanden ist.
        /// </summary>
        /// <param name="patNum">Die Patientennummer.</param>
        /// <param name="datum">Das Datum.</param>
        /// <returns>True, wenn der Datensatz vorhanden ist, ansonsten false.</returns>
        public static bool istDatensatzVorhanden(int patNum, DateTime datum)
        {
            // Checks existence by patient number and date only, through the same type pair; it
            // does not load the record or rebuild its lists.
            return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<SchwangerschaftListe, Schwangerschaft>(patNum, datum);
        }

        /// <summary>
        /// Speichert einen Datensatz.
        /// </summary>
        /// <param name="datensatz">Der Datensatz.</param>
        public static void speichereDatensatz(Schwangerschaft datensatz)
        {
            // Passes the whole record to the generic container with the same type pair used for
            // loading, so what is written depends on that container.
            DatenbehaelterUntersuchungsdaten.speichereDatensatz<SchwangerschaftListe, Schwangerschaft>(datensatz);
        }

        /// <summary>
        /// Aktualisiert das Untersuchungdatum in der Datenbank.
        /// </summary>
        /// <param name="datensatz">Der Datensatz mit neuem Untersuchungsdatum.</param>
        public static void aendereUntersuchungsdatum(Schwangerschaft datensatz)
        {
            // Takes the record that already carries the new examination date; this method passes
            // no separate old date.
            DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<SchwangerschaftListe, Schwangerschaft>(datensatz);
        }

        #endregion

        #endregion Methoden
    }
}
