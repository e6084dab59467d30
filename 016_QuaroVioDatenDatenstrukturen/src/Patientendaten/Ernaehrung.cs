/*
 * Holds one patient's meal distribution for a given examination date as two parallel groups, the
 * current values (bisher) and the recommended values (empfohlen), each with seven meal slots, a
 * total and a calorie count. Changing any meal slot raises a change notification and then runs the
 * base-class recalculation for the slot's group. The group values move in both directions between
 * this record and a CT result object, and can be carried over from an earlier examination or from
 * the current group into the recommended one. Static helpers load a record for editing or for
 * output. An implicit conversion turns the recommended slots into a labelled list for display.
 */
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.Allgemein.Strukturen;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Serialised under the contract name "vfpbasisuntersuchungsdaten" with an empty namespace, so
    /// the stored element names come only from the DataMember names below.
    /// </summary>
    [DataContract(Namespace = "", Name = "vfpbasisuntersuchungsdaten")]
    [Woerterbucheintrag("wbErnaehrung")]
    public class Ernaehrung : BasisInsulinTherapie
    {
        #region // Klassenvariablen

        /// <summary>
        /// Backing fields for the seven current meal slots; each starts at 0, so an unfilled slot
        /// counts as zero.
        /// </summary>
        private double _ernaehrungFruehBisher = 0, _ernaehrungZM1Bisher = 0, _ernaehrungZM2Bisher = 0, _ernaehrungMittagBisher = 0, _ernaehrungZM3Bisher = 0,
            _ernaehrungAbendBisher = 0, _ernaehrungSpaetBisher = 0;
        /// <summary>
        /// Current total calories is an int, unlike the slot values, and no slot setter changes it.
        /// </summary>
        private int _gesamtkalorienBisher = 0;
        /// <summary>
        /// The first field is the current total; the remaining ones are the recommended slots, laid
        /// out in the same seven-slot order as the current ones.
        /// </summary>
        private double _gesamtErnaehrungBisher = 0,
            _ernaehrungFruehEmpfohlen = 0, _ernaehrungZM1Empfohlen = 0, _ernaehrungZM2Empfohlen = 0, _ernaehrungMittagEmpfohlen = 0, _ernaehrungZM3Empfohlen = 0,
            _ernaehrungAbendEmpfohlen = 0, _ernaehrungSpaetEmpfohlen = 0;
        private int _gesamtkalorienEmpfohlen = 0;
        private double _gesamtErnaehrungEmpfohlen = 0;

        #endregion // Klassenvariablen

        #region // Konstanten

        /// <summary>
        /// File name of the treatment plan layout; berichtsdatei returns the same file under its
        /// full resource path.
        /// </summary>
        public const string DATEIBEHANDLUNGSPLAN = "BehandlungsplanErnaehrung.xaml";
        /// <summary>
        /// Bare file name returned by holeArztbriefdatei, with no resource path prefix.
        /// </summary>
        public const string DATEIARZTBRIEF = "ArztbriefInsulintherapieErnaehrung.xaml";

        #endregion // Konstanten

        #region // Attribute

        #region // Stammdaten
            
        /// <summary>
        /// Redeclared with new so that it carries the DataMember name "auf_dat". The value itself
        /// stays in the base property, and this wrapper adds a change notification on every set.
        /// </summary>
        [DataMember(Name = "auf_dat")]
        new public DateTime untersuchungsdatum
        {
            get { return base.untersuchungsdatum; }
            set { base.untersuchungsdatum = value; HinweisEigenschaftGeaendert("untersuchungsdatum"); }
        }

        #endregion // Stammdaten

        #region // Therapie

        // Bisher
        [DataMember(Name = "b_be07")]
        [InsulintherapieVerteilungErnaehrung]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double ernaehrungFruehBisher
        {
            get { return _ernaehrungFruehBisher; }
            // Order matters: the backing field is written first so that both the notification and
            // the recalculation see the new value. The recalculation receives the runtime type and
            // the bisher group, so it runs for the whole current group and not just this one slot.
            set { _ernaehrungFruehBisher = value; HinweisEigenschaftGeaendert("ernaehrungFruehBisher"); berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, this.GetType()); }
        }

        [DataMember(Name = "b_be09")]
        [InsulintherapieVerteilungErnaehrung]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.zm1)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double ernaehrungZM1Bisher
        {
            get { return _ernaehrungZM1Bisher; }
            // Same pattern as the breakfast slot: store, notify, then recalculate the bisher
            // group.
            set { _ernaehrungZM1Bisher = value; HinweisEigenschaftGeaendert("ernaehrungZM1Bisher"); berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, this.GetType()); }
        }

        [DataMember(Name = "b_be10")]
        [InsulintherapieVerteilungErnaehrung]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.zm2)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double ernaehrungZM2Bisher
        {
            get { return _ernaehrungZM2Bisher; }
            set { _ernaehrungZM2Bisher = value; HinweisEigenschaftGeaendert("ernaehrungZM2Bisher"); berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, this.GetType()); }
        }

        [DataMember(Name = "b_be12")]
        [InsulintherapieVerteilungErnaehrung]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double ernaehrungMittagBisher
        {
            get { return _ernaehrungMittagBisher; }
            set { _ernaehrungMittagBisher = value; HinweisEigenschaftGeaendert("ernaehrungMittagBisher"); berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, this.GetType()); }
        }

        [DataMember(Name = "b_be15")]
        [InsulintherapieVerteilungErnaehrung]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.zm3)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double ernaehrungZM3Bisher
        {
            get { return _ernaehrungZM3Bisher; }
            set { _ernaehrungZM3Bisher = value; HinweisEigenschaftGeaendert("ernaehrungZM3Bisher"); berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, this.GetType()); }
        }

        [DataMember(Name = "b_be18")]
        [InsulintherapieVerteilungErnaehrung]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.abend)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double ernaehrungAbendBisher
        {
            get { return _ernaehrungAbendBisher; }
            // The evening slot follows the same store, notify, recalculate sequence. The
            // recalculation runs once per assignment, so a bulk copy of seven slots triggers it
            // seven times.
            set { _ernaehrungAbendBisher = value; HinweisEigenschaftGeaendert("ernaehrungAbendBisher"); berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, this.GetType()); }
        }

        [DataMember(Name = "b_be20")]
        [InsulintherapieVerteilungErnaehrung]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        public double ernaehrungSpaetBisher
        {
            get { return _ernaehrungSpaetBisher; }
            set { _ernaehrungSpaetBisher = value; HinweisEigenschaftGeaendert("ernaehrungSpaetBisher"); berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, this.GetType()); }
        }

        /// <summary>
        /// Entered by the user rather than derived from the slots. Setting it only raises a
        /// notification; no recalculation runs.
        /// </summary>
        [DataMember(Name = "b_ges_kal")]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTherapieBisher", "wbKalorienGesamt", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public int gesamtkalorienBisher
        {
            get { return _gesamtkalorienBisher; }
            set { _gesamtkalorienBisher = value; HinweisEigenschaftGeaendert("gesamtkalorienBisher"); }
        }

        /// <summary>
        /// Marked WertBerechnet and tagged for the meal distribution. Its own setter does not
        /// recalculate, so assigning it directly replaces whatever value is stored here.
        /// </summary>
        [DataMember(Name = "b_ges_be")]
        [WertBerechnet]
        [InsulintherapieVerteilungErnaehrung]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbErnaehrungEinheitenGesamtBisher")]
        public double gesamtErnaehrungBisher
        {
            get { return _gesamtErnaehrungBisher; }
            set { _gesamtErnaehrungBisher = value; HinweisEigenschaftGeaendert("gesamtErnaehrungBisher"); }
        }

        // Empfohlen
        [DataMember(Name = "e_be07")]
        [InsulintherapieVerteilungErnaehrung]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double ernaehrungFruehEmpfohlen
        {
            get { return _ernaehrungFruehEmpfohlen; }
            // Recommended slots mirror the current ones, but their recalculation runs for the
            // empfohlen group, so edits here leave the bisher values untouched.
            set { _ernaehrungFruehEmpfohlen = value; HinweisEigenschaftGeaendert("ernaehrungFruehEmpfohlen"); berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, this.GetType()); }
        }

        [DataMember(Name = "e_be09")]
        [InsulintherapieVerteilungErnaehrung]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.zm1)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double ernaehrungZM1Empfohlen
        {
            get { return _ernaehrungZM1Empfohlen; }
            set { _ernaehrungZM1Empfohlen = value; HinweisEigenschaftGeaendert("ernaehrungZM1Empfohlen"); berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, this.GetType()); }
        }

        [DataMember(Name = "e_be10")]
        [InsulintherapieVerteilungErnaehrung]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.zm2)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double ernaehrungZM2Empfohlen
        {
            get { return _ernaehrungZM2Empfohlen; }
            set { _ernaehrungZM2Empfohlen = value; HinweisEigenschaftGeaendert("ernaehrungZM2Empfohlen"); berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, this.GetType()); }
        }

        [DataMember(Name = "e_be12")]
        [InsulintherapieVerteilungErnaehrung]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double ernaehrungMittagEmpfohlen
        {
            get { return _ernaehrungMittagEmpfohlen; }
            set { _ernaehrungMittagEmpfohlen = value; HinweisEigenschaftGeaendert("ernaehrungMittagEmpfohlen"); berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, this.GetType()); }
        }

        [DataMember(Name = "e_be15")]
        [InsulintherapieVerteilungErnaehrung]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.zm3)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double ernaehrungZM3Empfohlen
        {
            get { return _ernaehrungZM3Empfohlen; }
            set { _ernaehrungZM3Empfohlen = value; HinweisEigenschaftGeaendert("ernaehrungZM3Empfohlen"); berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, this.GetType()); }
        }

        [DataMember(Name = "e_be18")]
        [InsulintherapieVerteilungErnaehrung]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.abend)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double ernaehrungAbendEmpfohlen
        {
            get { return _ernaehrungAbendEmpfohlen; }
            set { _ernaehrungAbendEmpfohlen = value; HinweisEigenschaftGeaendert("ernaehrungAbendEmpfohlen"); berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, this.GetType()); }
        }

        [DataMember(Name = "e_be20")]
        [InsulintherapieVerteilungErnaehrung]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        public double ernaehrungSpaetEmpfohlen
        {
            get { return _ernaehrungSpaetEmpfohlen; }
            set { _ernaehrungSpaetEmpfohlen = value; HinweisEigenschaftGeaendert("ernaehrungSpaetEmpfohlen"); berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, this.GetType()); }
        }

        /// <summary>
        /// Recommended calorie total. uebernehmeTherapieBisher copies the current total into it,
        /// and uebernehmeTherapieFruehereUntersuchung reads an earlier record's copy into the
        /// current group.
        /// </summary>
        [DataMember(Name = "e_ges_kal")]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTherapieEmpfohlen", "wbKalorienGesamt", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public int gesamtkalorienEmpfohlen
        {
            get { return _gesamtkalorienEmpfohlen; }
            set { _gesamtkalorienEmpfohlen = value; HinweisEigenschaftGeaendert("gesamtkalorienEmpfohlen"); }
        }

        /// <summary>
        /// Recommended meal total, with the same rules as the current total: calculated elsewhere,
        /// with a plain setter.
        /// </summary>
        [DataMember(Name = "e_ges_be")]
        [WertBerechnet]
        [InsulintherapieVerteilungErnaehrung]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbErnaehrungEinheitenGesamtEmpfohlen")]
        public double gesamtErnaehrungEmpfohlen
        {
            get { return _gesamtErnaehrungEmpfohlen; }
            set { _gesamtErnaehrungEmpfohlen = value; HinweisEigenschaftGeaendert("gesamtErnaehrungEmpfohlen"); }
        }

        #endregion // Therapie

        #endregion // Attribute

        #region // Eigenschaften

        /// <summary>
        /// Returns a newly built list each time through the implicit operator. It holds only the
        /// recommended slots, so adding or removing items in it never changes this record.
        /// </summary>
        public List<struktErnaehrung> lstErnaehrung
        {
            // The cast calls the implicit conversion operator defined at the end of the class.
            get { return (List<struktErnaehrung>)this; }
        }

        /// <summary>
        /// Excluded from copying by the KopierenNichtErlaubt tag. It returns the base-class alias
        /// constant.
        /// </summary>
        [KopierenNichtErlaubt]
        public override string xmlAlias
        {
            get { return BEZEICHNUNGXMLALIAS; }
        }

        /// <summary>
        /// Also excluded from copying. It returns the static table label, which is read once from
        /// the language files when the type initialises.
        /// </summary>
        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle
        {
            get { return _bezeichnungTabelle; }
        }

        #endregion // Eigenschaften

        #region // Methoden

        #region // Konstruktoren

        /// <summary>
        /// The parameterless constructor leaves every slot and total at 0.
        /// </summary>
        public Ernaehrung() : base() { }

        /// <summary>
        /// Sets the patient number and the date. The date goes through the property, so a change
        /// notification fires during construction.
        /// </summary>
        public Ernaehrung(int patNum, DateTime datum) : base()
        {
            patnummer = patNum;
            untersuchungsdatum = datum;
        }

        #endregion // Konstruktoren

        #region // Übertragen

        /// <summary>
        /// Copies one group from a CT result into this record. Any group value other than bisher or
        /// empfohlen reaches the default branch and changes nothing.
        /// </summary>
        public void setzeErnaehrung(CT ergebnis, AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen)
        {
            switch (bisherEmpfohlen)
            {
                case AuflistungenInsulinTherapie.bisherEmpfohlen.bisher:
                    // Each slot assignment goes through its property setter, so the group
                    // recalculation runs after every line.
                    ernaehrungFruehBisher = ergebnis.ernaehrungFruehBisher;
                    ernaehrungZM1Bisher = ergebnis.ernaehrungZM1Bisher;
                    ernaehrungZM2Bisher = ergebnis.ernaehrungZM2Bisher;
                    ernaehrungMittagBisher = ergebnis.ernaehrungMittagBisher;
                    ernaehrungZM3Bisher = ergebnis.ernaehrungZM3Bisher;
                    ernaehrungAbendBisher = ergebnis.ernaehrungAbendBisher;
                    ernaehrungSpaetBisher = ergebnis.ernaehrungSpaetBisher;
                    // The total is assigned after all seven slots, so the CT's total is the value
                    // left in place, overwriting anything the slot recalculations produced.
                    gesamtErnaehrungBisher = ergebnis.gesamtErnaehrungBisher;
                    gesamtkalorienBisher = ergebnis.gesamtkalorienBisher;
                    break;
                case AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen:
                    ernaehrungFruehEmpfohlen = ergebnis.ernaehrungFruehEmpfohlen;
                    ernaehrungZM1Empfohlen = ergebnis.ernaehrungZM1Empfohlen;
                    ernaehrungZM2Empfohlen = ergebnis.ernaehrungZM2Empfohlen;
                    ernaehrungMittagEmpfohlen = ergebnis.ernaehrungMittagEmpfohlen;
                    ernaehrungZM3Empfohlen = ergebnis.ernaehrungZM3Empfohlen;
                    ernaehrungAbendEmpfohlen = ergebnis.ernaehrungAbendEmpfohlen;
                    ernaehrungSpaetEmpfohlen = ergebnis.ernaehrungSpaetEmpfohlen;
                    gesamtErnaehrungEmpfohlen = ergebnis.gesamtErnaehrungEmpfohlen;
                    gesamtkalorienEmpfohlen = ergebnis.gesamtkalorienEmpfohlen;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The reverse of setzeErnaehrung: it writes one group of this record into the given CT and
        /// returns that same CT.
        /// </summary>
        public CT uebertrageErnaehrungNachCT(CT ergebnis, AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen)
        {
            switch (bisherEmpfohlen)
            {
                case AuflistungenInsulinTherapie.bisherEmpfohlen.bisher:
                    ergebnis.ernaehrungFruehBisher = ernaehrungFruehBisher;
                    ergebnis.ernaehrungZM1Bisher = ernaehrungZM1Bisher;
                    ergebnis.ernaehrungZM2Bisher = ernaehrungZM2Bisher;
                    ergebnis.ernaehrungMittagBisher = ernaehrungMittagBisher;
                    ergebnis.ernaehrungZM3Bisher = ernaehrungZM3Bisher;
                    ergebnis.ernaehrungAbendBisher = ernaehrungAbendBisher;
                    ergebnis.ernaehrungSpaetBisher = ernaehrungSpaetBisher;
                    ergebnis.gesamtErnaehrungBisher = gesamtErnaehrungBisher;
                    ergebnis.gesamtkalorienBisher = gesamtkalorienBisher;
                    // Only the bisher branch resets the two read-out totals on the CT to 0. The
                    // empfohlen branch leaves them as they were.
                    ergebnis.gesamttagesdosisAusgelesen = 0;
                    ergebnis.gesamtErnaehrungAusgelesen = 0;
                    break;
                case AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen:
                    ergebnis.ernaehrungFruehEmpfohlen = ernaehrungFruehEmpfohlen;
                    ergebnis.ernaehrungZM1Empfohlen = ernaehrungZM1Empfohlen;
                    ergebnis.ernaehrungZM2Empfohlen = ernaehrungZM2Empfohlen;
                    ergebnis.ernaehrungMittagEmpfohlen = ernaehrungMittagEmpfohlen;
                    ergebnis.ernaehrungZM3Empfohlen = ernaehrungZM3Empfohlen;
                    ergebnis.ernaehrungAbendEmpfohlen = ernaehrungAbendEmpfohlen;
                    ergebnis.ernaehrungSpaetEmpfohlen = ernaehrungSpaetEmpfohlen;
                    ergebnis.gesamtErnaehrungEmpfohlen = gesamtErnaehrungEmpfohlen;
                    ergebnis.gesamtkalorienEmpfohlen = gesamtkalorienEmpfohlen;
                    break;
                default:
                    break;
            }
            // Returns the object it was given, so callers such as uebertrageNachCT can reassign
            // their variable to the result.
            return ergebnis;
        }

        #endregion // Übertragen

        #region // Initial

        /// <summary>
        /// Nothing needs a default here. ladeTherapieFuerAusgabe still calls it, so this override
        /// is the hook for any defaults added later.
        /// </summary>
        protected override void setzeStandardwerte() { }

        #endregion

        #region // Prüfungen

        /// <summary>
        /// Reports whether any property of the requested group holds an entered value; it returns
        /// true at the first match.
        /// </summary>
        public override bool pruefeObWerteEingegeben(AuflistungenInsulinTherapie.bisherEmpfohlen therapieBisherEmpfohlen)
        {
            // Reflects over the runtime type's public properties and keeps only those whose
            // BisherEmpfohlen tag equals the requested group. This includes the group's calorie
            // and meal totals, but not untersuchungsdatum or lstErnaehrung, which carry no such
            // tag.
            foreach (System.Reflection.PropertyInfo eig in this.GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) && ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(therapieBisherEmpfohlen)))
            {
                // How a property counts as entered depends on the base-class check for its data
                // type.
                if (pruefeObWerteEingegebenDatentypPruefung(eig))
                    return true;
            }
            // Returned when no tagged property in the group counts as entered, including when the
            // requested group tags no property at all.
            return false;
        }

        /// <summary>
        /// Always returns true for both groups, so completeness never blocks anything for this
        /// record.
        /// </summary>
        public override bool pruefeVollstaendigkeit(AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen)
        {
            return true;
        }

        #endregion // Prüfungen

        #region // Datenübertragung

        /// <summary>
        /// Fills a CT from one group of this record and returns the CT with its overview
        /// recalculated.
        /// </summary>
        public override CT uebertrageNachCT(CT ergebnis, AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen)
        {
            // The CT's group fields are cleared first so that the copy below starts from empty
            // fields. Clearing after the copy would wipe the values just written.
            ergebnis.leereFelderFuerUebertrag(bisherEmpfohlen);
            ergebnis = uebertrageErnaehrungNachCT(ergebnis, bisherEmpfohlen);
            // The overview is computed from the values just copied. It is called with
            // artInsulinTherapie.keine, since this record carries no insulin type of its own.
            ergebnis.berechneUebersicht(ergebnis, bisherEmpfohlen, AuflistungenInsulinTherapie.artInsulinTherapie.keine);
            return ergebnis;
        }

        #endregion // Datenübertragung

        #region // Therapieberechung

        /// <summary>
        /// No therapy update applies to this record; the override does nothing.
        /// </summary>
        public override void aktualisiereTherapie()
        {
        }

        /// <summary>
        /// The unit for the meal distribution is accepted but not used; no calculation runs here.
        /// </summary>
        public override void FuehreBerechnungenDurch(AuswahlOptionen.Klassen.Einheiten.Einheit einheitErnaehrung)
        {
        }

        #endregion // Therapieberechung

        #region // Übernahme Therapie

        /// <summary>
        /// Carries an earlier examination's values into this record through the base helper for the
        /// meal distribution.
        /// </summary>
        public override void uebernehmeTherapieFruehereUntersuchung(BasisInsulinTherapie insulintherapieUebernahme)
        {
            uebernehmeTherapieLetzteUntersuchungErnaehrung(insulintherapieUebernahme);
            // The earlier record's recommended calories become this record's current calories. The
            // direct cast requires the argument to be an Ernaehrung; any other
            // BasisInsulinTherapie subtype throws InvalidCastException here.
            gesamtkalorienBisher = ((Ernaehrung)insulintherapieUebernahme).gesamtkalorienEmpfohlen;
        }

        /// <summary>
        /// Copies the current group into the recommended group through the base helper.
        /// </summary>
        public override void uebernehmeTherapieBisher()
        {
            uebernehmeTherapieBisherErnaehrung();
            // The helper leaves the calorie total to this line, which copies the current value
            // into the recommended one.
            gesamtkalorienEmpfohlen = gesamtkalorienBisher;
        }

        #endregion // Übernahme Therapie

        #region // Berichte

        /// <summary>
        /// No insulin preparation belongs to a meal distribution, so the passed names are ignored.
        /// </summary>
        public override void setzeInsulinpraeparat(AuflistungenInsulinTherapie.bisherEmpfohlen bishEmpf, string praeparate)
        {
        }

        /// <summary>
        /// Returns null rather than an empty list, so callers must check for null before iterating.
        /// </summary>
        public override List<string> ermittleFelderMedikation(AuflistungenInsulinTherapie.bisherEmpfohlen therapieBisherEmpfohlen)
        {
            return null;
        }

        /// <summary>
        /// Full resource name of the treatment plan layout. It ends in the same file name as
        /// DATEIBEHANDLUNGSPLAN.
        /// </summary>
        public override string berichtsdatei()
        {
            return "QuaroVio.Client.Berichte.BerichtDateien.BehandlungsplanErnaehrung.xaml";
        }

        /// <summary>
        /// Returns only the bare file name, unlike berichtsdatei, which returns a full resource
        /// path.
        /// </summary>
        public override string holeArztbriefdatei()
        {
            return DATEIARZTBRIEF;
        }

        #endregion // Berichte

        #endregion // Methoden

        #region Static

        #region // Klassenvariablen

        /// <summary>
        /// Read from the language files once, when the type initialises; bezeichnungTabelle returns
        /// this value.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblVerlauf");

        #endregion // Klassenvariablen

        #region // Prozedurnamen

        /// <summary>
        /// Public, static and not read-only, so other code can reassign it at run time.
        /// </summary>
        public static string ProzedurDatenLaden = "datenzugriff";

        #endregion // Prozedurnamen

        #region // Datenzugriff

        #region // Ernaehrung

        /// <summary>
        /// Uses the patient number and names from the master record, and the signature passed in
        /// separately.
        /// </summary>
        public static Ernaehrung ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
        {
            return ladeTherapieFuerBearbeitung(stamm.patnummer, datum, stamm.nachname, stamm.vorname, signatur);
        }

        /// <summary>
        /// Takes the patient number, names and signature from the history record, with no path.
        /// </summary>
        public static Ernaehrung ladeDatensatz(Verlauf verlauf, DateTime datum)
        {
            return ladeTherapieFuerBearbeitung(verlauf.patnummer, datum, verlauf.nachname, verlauf.vorname, verlauf.signatur);
        }

        /// <summary>
        /// Same as the overload above, but passes an explicit path through to the loader.
        /// </summary>
        public static Ernaehrung ladeDatensatz(Verlauf verlauf, DateTime datum, string pfad)
        {
            return ladeTherapieFuerBearbeitung(verlauf.patnummer, datum, verlauf.nachname, verlauf.vorname, verlauf.signatur, pfad);
        }

        /// <summary>
        /// Ernaehrung (Insulintherapie) aus Datenbasis laden (Vorhandener Datensatz oder neuer Datensatz, wenn keiner vorhanden
        /// </summary>
        /// <param name="patNum">Patientenummer</param>
        /// <param name="datum">Datum der gewünschten Insulintherapie</param>
        /// <param name="nname">Nachname</param>
        /// <param name="vname">Vorname</param>
        /// <returns>Gefundene oder neu angelegte Ernaehrung</returns>
        private static Ernaehrung ladeTherapieFuerBearbeitung(int patNum, DateTime datum, string nname, string vname, Signatur signatur)
        {
            // An empty path is passed when the caller gives none; it then travels down to the
            // container load unchanged.
            return ladeTherapieFuerBearbeitung(patNum, datum, nname, vname, signatur, String.Empty);
        }

        /// <summary>
        /// Ernaehrung (Insulintherapie) aus Datenbasis laden (Vorhandener Datensatz oder neuer Datensatz, wenn keiner vorhanden
        /// </summary>
        /// <param name="patNum">Patientenummer</param>
        /// <param name="datum">Datum der gewünschten Insulintherapie</param>
        /// <param name="nname">Nachname</param>
        /// <param name="vname">Vorname</param>
        /// <returns>Gefundene oder neu angelegte Ernaehrung</returns>
        private static Ernaehrung ladeTherapieFuerBearbeitung(int patNum, DateTime datum, string nname, string vname, Signatur signatur, string pfad)
        {
            // The loaded record is passed on through an as-cast, so a missing record arrives as
            // null in the generic edit loader, together with the patient number, names, date and
            // signature.
            return ladeDatensatzFuerBearbeitung<Ernaehrung>(DatenbehaelterUntersuchungsdaten.ladeDatensatz<ErnaehrungListe, Ernaehrung>(patNum, datum, pfad) as BasisUntersuchungsdatenPatient, patNum, nname, vname, datum, signatur);
        }

        /// <summary>
        /// Ernaehrung (Insulintherapie) aus Datenbasis laden (Vorhandener Datensatz oder neuer Datensatz, wenn keiner vorhanden
        /// </summary>
        /// <param name="patNum">Patientenummer</param>
        /// <param name="datum">Datum der gewünschten Insulintherapie</param>
        /// <returns>Gefundene oder neu angelegte Ernaehrung</returns>
        public static Ernaehrung ladeTherapieFuerAusgabe(int patNum, DateTime datum)
        {
            // Loads through the container without a path and without names or signature, unlike
            // the edit loaders.
            Ernaehrung ernaehrung = DatenbehaelterUntersuchungsdaten.ladeDatensatz<ErnaehrungListe, Ernaehrung>(patNum, datum);
            if (ernaehrung == null)
            {
                // When nothing is stored for that patient and date, a new record is built with
                // every value at 0.
                ernaehrung = new Ernaehrung(patNum, datum);
            }
            // Called on both a loaded and a newly built record; for this class the call has no
            // effect.
            ernaehrung.setzeStandardwerte();
            return ernaehrung;
        }

        /// <summary>
        /// Empty: calling it stores nothing.
        /// </summary>
        public static void speichereDatensatz(Ernaehrung datensatz, string pfad)
        {
        }

        /// <summary>
        /// Empty: calling it deletes nothing.
        /// </summary>
        public static void loescheDatensatz(BasisInsulinTherapie datensatz)
        {
        }

        #endregion // Ernaehrung

        #endregion // Datenzugriff

        #region // Operatoren

        /// <summary>
        /// Builds seven display entries, one per meal in the fixed order breakfast, three snacks
        /// placed around lunch and dinner, and a late meal. Each entry gets a long and a short
        /// label from the language files, plus the recommended value. Current values never appear
        /// in the list. A null argument throws NullReferenceException at the first value access.
        /// </summary>
        public static implicit operator List<struktErnaehrung>(Ernaehrung ernaehrung)
        {
            // A new list is created on every conversion, so the labels are read again each time
            // and the list never reflects later changes to the record.
            return new List<struktErnaehrung>()
            {
                new struktErnaehrung(SprachDateien.ladeZeichenKetten("wbFruehstueck"),
                    SprachDateien.ladeZeichenKetten("wbFrueh"), ernaehrung.ernaehrungFruehEmpfohlen),
                new struktErnaehrung(SprachDateien.ladeZeichenKetten("wbZwischenmahlzeit1"),
                    SprachDateien.ladeZeichenKetten("wbZwischenmahlzeit1Kurz"), ernaehrung.ernaehrungZM1Empfohlen),
                new struktErnaehrung(SprachDateien.ladeZeichenKetten("wbZwischenmahlzeit2"),
                    SprachDateien.ladeZeichenKetten("wbZwischenmahlzeit2Kurz"), ernaehrung.ernaehrungZM2Empfohlen),
                new struktErnaehrung(SprachDateien.ladeZeichenKetten("wbMittagessen"),
                    SprachDateien.ladeZeichenKetten("wbMittag"), ernaehrung.ernaehrungMittagEmpfohlen),
                new struktErnaehrung(SprachDateien.ladeZeichenKetten("wbZwischenmahlzeit3"),
                    SprachDateien.ladeZeichenKetten("wbZwischenmahlzeit3Kurz"), ernaehrung.ernaehrungZM3Empfohlen),
                new struktErnaehrung(SprachDateien.ladeZeichenKetten("wbAbendessen"),
                    SprachDateien.ladeZeichenKetten("wbAbend"), ernaehrung.ernaehrungAbendEmpfohlen),
                new struktErnaehrung(SprachDateien.ladeZeichenKetten("wbSpaetmahlzeit"),
                    SprachDateien.ladeZeichenKetten("wbSpaet"), ernaehrung.ernaehrungSpaetEmpfohlen),
            };
        }

        #endregion // Operatoren

        #endregion // Static

    }
}
