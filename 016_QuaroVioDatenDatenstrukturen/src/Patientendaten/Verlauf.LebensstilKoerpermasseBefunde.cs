/*
 * Holds the lifestyle, body-measurement and physical-exam values of one Verlauf record as
 * properties that raise change notices through HinweisEigenschaftGeaendert. Setting a measured
 * value (height, weight, admission weight, waist, hip) starts a chain of recalculations in its
 * setter: BMI, SDS and percentile strings, GFR, waist-hip ratio and a notice to the lab data.
 * Plausibility checks then follow, most of them gated by validierungErlaubt. Selection-type values
 * come in pairs: a string property with the DataMember name that converts to and from the stored
 * option value, and a typed option property that the user edits and that raises the notice. The
 * BMI, SDS, percentile and whrEnabled properties carry no DataMember attribute and are filled from
 * the setters or the calculation methods.
 */
using System;
using QuaroVio.Allgemein.AttributKlassen;
using System.Windows;
using System.Runtime.Serialization;
using QuaroVio.Allgemein;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Verlaufsdaten;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using Auflistungen = QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    public partial class Verlauf : BasisUntersuchungsdatenPatient
    {
        /// <summary>
        /// Sport values are kept as raw strings and stored without any check. The name passed to
        /// HinweisEigenschaftGeaendert is a literal, so it has to be changed together with the
        /// property name when renaming.
        /// </summary>
        [DataMember(Name = "sport_sc")]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbSportAnleitung", Auflistungen.AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.umbruch, "wbSportHinweis")]
        [Woerterbucheintrag("wbSchulsport")]
        [ZahlNullMoeglich]
        public String Schulsport
        {
            get { return _schulsport; }
            set { _schulsport = value; HinweisEigenschaftGeaendert("Schulsport"); }
        }

        [DataMember(Name = "sport_oa")]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbSportHinweis")]
        [Woerterbucheintrag("wbSportOhneAnleitung")]
        [ZahlNullMoeglich]
        public String SportOhneAnleitung
        {
            get { return _sportOhneAnleitung; }
            set { _sportOhneAnleitung = value; HinweisEigenschaftGeaendert("SportOhneAnleitung"); }
        }

        [DataMember(Name = "rauchen")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbRauchVerhalten")]
        [ZahlNullMoeglich]
        public String rauchen
        {
            get { return _rauchen; }
            // Unlike most setters in this file, this one only stores the value and raises no
            // change notice.
            set { _rauchen = value; }
        }

        /// <summary>
        /// Serialized form of Vaping. The stored value is a string, while the UI edits the typed
        /// Konsum option below, and this property translates between the two.
        /// </summary>
        [DataMember(Name = "vaping")]
        [Woerterbucheintrag("wbVapingEZigarette")]
        public String VapingSrl
        {
            // Converts the current Konsum option into the string that gets written out.
            get { return AuswahlOption.holeAuswahlSpeicherWert(Vaping); }
            // Maps the stored string back to a Konsum option and assigns it through Vaping, so
            // reading data in also raises the Vaping change notice.
            set { Vaping = Konsum.holeOption(value); }
        }

        /// <summary>
        /// The typed option the user edits. It has no DataMember attribute and is persisted only
        /// through VapingSrl.
        /// </summary>
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbVapingEZigarette")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Verlaufsdaten.Konsum Vaping
        {
            get { return _vaping; }
            set { _vaping = value; HinweisEigenschaftGeaendert("Vaping"); }
        }
        /// <summary>
        /// Same string/option pair as Vaping and also backed by the Konsum options, so both
        /// consumption fields share one set of choices.
        /// </summary>
        [DataMember(Name = "thc")]
        [Woerterbucheintrag("wbTHCKonsum")]
        [AnmerkungenWoerterbucheintrag("wbTHCKonsumInfo")]
        public String THCKonsumSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert(THCKonsum); }
            set { THCKonsum = Konsum.holeOption(value); }
        }

        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTHCKonsum")]
        [AnmerkungenWoerterbucheintrag("wbTHCKonsumInfo")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Verlaufsdaten.Konsum THCKonsum
        {
            get { return _thcKonsum; }
            set { _thcKonsum = value; HinweisEigenschaftGeaendert("THCKonsum"); }
        }

        [DataMember(Name = "alkohol")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbAlkoholKonsum")]
        [ZahlNullMoeglich]
        public String alkohol
        {
            get { return _alkohol; }
            set { _alkohol = value; HinweisEigenschaftGeaendert("alkohol"); }
        }

        /// <summary>
        /// Body height. A valid value sets off recalculation of everything derived from height:
        /// BMI, height SDS and percentile, GFR and the lab data.
        /// </summary>
        [DataMember(Name = "gros")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbKoerpergroesse")]
        public Double groesse
        {
            get { return _groesse; }
            set
            {
                // When validiereGroesse rejects the value, the old height stays and no notice or
                // recalculation happens. The caller gets no error.
                if (validiereGroesse(value))
                {
                    _groesse = value;
                    HinweisEigenschaftGeaendert("groesse");
                    // These run only after _groesse holds the new value, because the parameterless
                    // calculations take their inputs from the object's state rather than from
                    // arguments.
                    berechneBMI();
                    berechneSDSPerzentileGroesse();
                    berechneGFR();
                    AufrufEigenschaftFuerLaboruntersuchungGeaendert();
                    // The plausibility check runs last and only while validierungErlaubt is set,
                    // so the field can be filled without it.
                    if (validierungErlaubt)
                        ueberpruefeGroesse(value);
                }
            }
        }
        [DataMember(Name = "gew")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbGewicht")]
        public Double gewicht
        {
            get { return _gewicht; }
            set
            {
                // A value rejected by validiereGewicht is dropped silently and the previous weight
                // and all derived values stay as they were.
                if (validiereGewicht(value))
                {
                    _gewicht = value;
                    HinweisEigenschaftGeaendert("gewicht");
                    // Assigning through the bmi property, not _bmi, is what makes the BMI SDS and
                    // percentile recalculate as well.
                    bmi = berechneBMI(value);
                    berechneSDSPerzentileGewicht();
                    berechneGFR();
                    // This check is passed gewichtSDS as read after berechneSDSPerzentileGewicht
                    // has run. Unlike the height and admission-weight checks, it does not depend
                    // on validierungErlaubt.
                    ueberpruefeGewicht(value, gewichtSDS);
                    AufrufEigenschaftFuerLaboruntersuchungGeaendert();
                    // When an insulinStandard object is attached, it receives a copy of the
                    // weight. Without one, the weight is kept only here.
                    if (insulinStandard != null)
                        insulinStandard.gewichtVerlauf = value;
                }
            }
        }

        //################### Aufnahme-Gewicht ########################
        [DataMember(Name = "auf_gewich")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbGewichtAufnahme")]
        public Double gewichtAufnahme
        {
            get { return _gewichtAufnahme; }
            set
            {
                // Unlike gewicht, there is no validation gate, so any value is stored and all
                // recalculations run.
                _gewichtAufnahme = value;
                HinweisEigenschaftGeaendert("gewichtAufnahme");
                // Feeds bmiAufnahme, whose setter in turn recalculates the admission BMI SDS and
                // percentile. The current bmi is not touched.
                bmiAufnahme = berechneBMI(value);
                berechneSDSPerzentileGewichtAufnahme();
                berechneGFR();
                // The check is given gewichtAufnahmeSDS after the admission-weight SDS has been
                // recalculated, and it runs only when validierungErlaubt is set.
                if (validierungErlaubt)
                    ueberpruefeGewicht(value, gewichtAufnahmeSDS);
                AufrufEigenschaftFuerLaboruntersuchungGeaendert();
                // Mirrors the admission weight into insulinStandard when one is attached, in the
                // same way gewicht does.
                if (insulinStandard != null)
                    insulinStandard.gewichtAufnahmeVerlauf = value;
            }
        }

        /// <summary>
        /// Waist-hip ratio, stored as given. It is also the target that berechneWHR fills when
        /// waist or hip changes.
        /// </summary>
        [DataMember(Name = "whr")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbWaistHipRatioKurz")]
        [AnmerkungenWoerterbucheintrag("wbWaistHipRatio")]
        public Double whr
        {
            get { return _whr; }
            set
            {
                _whr = value;
                HinweisEigenschaftGeaendert("whr");
                berechneSDSPerzentileWHR();
                // The value is always stored first, and the range check afterwards only reports.
                // For example, 0.85 lies inside 0.2 to 2 and 2.5 lies outside, yet both are kept.
                if (validierungErlaubt)
                    ueberpruefeBereich(value, 0.2, 2);
            }
        }

        [DataMember(Name = "hip")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbHueftumfang")]
        public Double hueftumfang
        {
            get { return _hueftumfang; }
            set
            {
                _hueftumfang = value;
                HinweisEigenschaftGeaendert("hueftumfang");
                // berechneWHR always takes the waist first and the hip second. Here the stored
                // waist is combined with the new hip, and the taillenumfang setter does the
                // mirror-image call.
                berechneWHR(taillenumfang, value);
                berechneSDSPerzentileHuefte();
            }
        }

        [DataMember(Name = "waist")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTaillenumfang")]
        public Double taillenumfang
        {
            get { return _taillenumfang; }
            set
            {
                _taillenumfang = value;
                HinweisEigenschaftGeaendert("taillenumfang");
                // The new waist goes first and the stored hip second, the same argument order as
                // in the hueftumfang setter.
                berechneWHR(value, hueftumfang);
                berechneSDSPerzentileTaille();
            }
        }


        /// <summary>
        /// Current BMI, assigned from the gewicht setter by way of berechneBMI. Setting it
        /// recalculates the BMI SDS and percentile, so it should be assigned through this property
        /// rather than through _bmi.
        /// </summary>
        public Double bmi
        {
            get { return _bmi; }
            set
            {
                _bmi = value;
                HinweisEigenschaftGeaendert("bmi");
                berechneSDSPerzentileBMI();
            }
        }

        /// <summary>
        /// BMI from the admission weight, kept apart from bmi so that the admission and current
        /// values each have their own SDS and percentile.
        /// </summary>
        public Double bmiAufnahme
        {
            get { return _bmiAufnahme; }
            set
            {
                _bmiAufnahme = value;
                HinweisEigenschaftGeaendert("bmiAufnahme");
                berechneSDSPerzentileBMIAufnahme();
            }
        }

        /// <summary>
        /// The SDS values are held as strings and only store and notify. They are filled by the
        /// berechneSDSPerzentile methods and are never serialized from this file.
        /// </summary>
        public String groesseSDS
        {
            get { return _groesseSDS; }
            set { _groesseSDS = value; HinweisEigenschaftGeaendert("groesseSDS"); }
        }

        public String gewichtSDS
        {
            get { return _gewichtSDS; }
            set { _gewichtSDS = value; HinweisEigenschaftGeaendert("gewichtSDS"); }
        }

        public String whrSDS
        {
            get { return _whrSDS; }
            set { _whrSDS = value; HinweisEigenschaftGeaendert("whrSDS"); }
        }

        public String hueftumfangSDS
        {
            get { return _hueftumfangSDS; }
            set { _hueftumfangSDS = value; HinweisEigenschaftGeaendert("hueftumfangSDS"); }
        }

        public String taillenumfangSDS
        {
            get { return _taillenumfangSDS; }
            set { _taillenumfangSDS = value; HinweisEigenschaftGeaendert("taillenumfangSDS"); }
        }


        public String gewichtAufnahmeSDS
        {
            get { return _gewichtAufnahmeSDS; }
            set { _gewichtAufnahmeSDS = value; HinweisEigenschaftGeaendert("gewichtAufnahmeSDS"); }
        }

        public String bmiSDS
        {
            get { return _bmiSDS; }
            set { _bmiSDS = value; HinweisEigenschaftGeaendert("bmiSDS"); }
        }

        public String bmiAufnahmeSDS
        {
            get { return _bmiAufnahmeSDS; }
            set { _bmiAufnahmeSDS = value; HinweisEigenschaftGeaendert("bmiAufnahmeSDS"); }
        }


        /// <summary>
        /// The percentile strings follow the same pattern as the SDS strings, one for each measured
        /// or derived value.
        /// </summary>
        public String gewichtPerzentil
        {
            get { return _gewichtPerzentil; }
            set { _gewichtPerzentil = value; HinweisEigenschaftGeaendert("gewichtPerzentil"); }
        }

        public String groessePerzentil
        {
            get { return _groessePerzentil; }
            set { _groessePerzentil = value; HinweisEigenschaftGeaendert("groessePerzentil"); }
        }

        public String whrPerzentil
        {
            get { return _whrPerzentil; }
            set { _whrPerzentil = value; HinweisEigenschaftGeaendert("whrPerzentil"); }
        }

        public String hueftumfangPerzentil
        {
            get { return _hueftumfangPerzentil; }
            set { _hueftumfangPerzentil = value; HinweisEigenschaftGeaendert("hueftumfangPerzentil"); }
        }

        public String taillenumfangPerzentil
        {
            get { return _taillenumfangPerzentil; }
            set { _taillenumfangPerzentil = value; HinweisEigenschaftGeaendert("taillenumfangPerzentil"); }
        }


        public String gewichtAufnahmePerzentil
        {
            get { return _gewichtAufnahmePerzentil; }
            set { _gewichtAufnahmePerzentil = value; HinweisEigenschaftGeaendert("gewichtAufnahmePerzentil"); }
        }

        public String bmiPerzentil
        {
            get { return _bmiPerzentil; }
            set { _bmiPerzentil = value; HinweisEigenschaftGeaendert("bmiPerzentil"); }
        }

        public String bmiAufnahmePerzentil
        {
            get { return _bmiAufnahmePerzentil; }
            set { _bmiAufnahmePerzentil = value; HinweisEigenschaftGeaendert("bmiAufnahmePerzentil"); }
        }

        /// <summary>
        /// Despite its name, this holds a WPF Visibility value rather than a flag, and bindings can
        /// use it directly to show or hide the WHR display.
        /// </summary>
        public Visibility whrEnabled
        {
            get { return _whrEnabled; }
            set { _whrEnabled = value; HinweisEigenschaftGeaendert("whrEnabled"); }
        }

        [DataMember(Name = "rrsys")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbBlutdruckSystolisch")]
        public int blutdruckSystolisch
        {
            get { return _blutdruckSystolisch; }
            set
            {
                // The systolic value is validated against the current diastolic value. Because
                // each pressure is checked against the other, the order in which both are set can
                // change which values are accepted.
                if (validiereBlutdruckSystolisch(value, blutdruckDiastolisch))
                    _blutdruckSystolisch = value;
                // The notice is raised even when the value was rejected, so listeners re-read the
                // property and get the kept old value back.
                HinweisEigenschaftGeaendert("blutdruckSystolisch");
            }
        }

        [DataMember(Name = "rrdia")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbBlutdruckDiastolisch")]
        public int blutdruckDiastolisch
        {
            get { return _blutdruckDiastolisch; }
            set
            {
                // This is the mirror of the systolic setter: the stored systolic value is passed
                // first and the new diastolic value second.
                if (validiereBlutdruckDiastolisch(blutdruckSystolisch, value))
                    _blutdruckDiastolisch = value;
                HinweisEigenschaftGeaendert("blutdruckDiastolisch");
            }
        }

        [DataMember(Name = "mad")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbMittlererArteriellerDruck")]
        public int mad
        {
            get { return _mad; }
            // Mean arterial pressure is stored unconditionally, and the range check is not gated
            // by validierungErlaubt. For example, 250 is kept but falls outside 30 to 200.
            set { _mad = value; HinweisEigenschaftGeaendert("mad"); ueberpruefeBereich(value, 30, 200); }
        }

        /// <summary>
        /// The injection-site findings are independent bools. Nothing in this file keeps them
        /// mutually exclusive, so several can be true at the same time.
        /// </summary>
        [DataMember(Name = "spr_norm")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSpritzstellen", "wbNormal", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.zusammenhaengen)]
        [AnmerkungenWoerterbucheintrag("wbSpritzstellenInfo")]
        public bool SpritzstellenNormal
        {
            get { return _spritzstellenNormal; }
            set { _spritzstellenNormal = value; HinweisEigenschaftGeaendert("SpritzstellenNormal"); }
        }

        [DataMember(Name = "spr_nnor")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSpritzstellen", "wbNormalNichtMinuskel", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.zusammenhaengen)]
        [AnmerkungenWoerterbucheintrag("wbSpritzstellenInfo")]
        public bool SpritzstellenNichtNormal
        {
            get { return _spritzstellenNichtNormal; }
            set { _spritzstellenNichtNormal = value; HinweisEigenschaftGeaendert("SpritzstellenNichtNormal"); }
        }


        [DataMember(Name = "spr_hyp")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSpritzstellen", "wbLipohypertrophie", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.zusammenhaengen)]
        [AnmerkungenWoerterbucheintrag("wbSpritzstellenInfo")]
        public bool SpritzstellenLipohypertrophie
        {
            get { return _spritzstellenLipohypertrophie; }
            set { _spritzstellenLipohypertrophie = value; HinweisEigenschaftGeaendert("SpritzstellenLipohypertrophie"); }
        }

        [DataMember(Name = "spr_atr")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSpritzstellen", "wbLipoatrophie", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.zusammenhaengen)]
        [AnmerkungenWoerterbucheintrag("wbSpritzstellenInfo")]
        public bool SpritzstellenLipoatrophie
        {
            get { return _spritzstellenLipoatrophie; }
            set { _spritzstellenLipoatrophie = value; HinweisEigenschaftGeaendert("SpritzstellenLipoatrophie"); }
        }

        [DataMember(Name = "spr_entz")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSpritzstellen", "wbEntzuendet", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.zusammenhaengen)]
        [AnmerkungenWoerterbucheintrag("wbSpritzstellenInfo")]
        public bool SpritzstellenEntzuendet
        {
            get { return _spritzstellenEntzuendet; }
            set { _spritzstellenEntzuendet = value; HinweisEigenschaftGeaendert("SpritzstellenEntzuendet"); }
        }

        [DataMember(Name = "spr_haem")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSpritzstellen", "wbHaematom", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.zusammenhaengen)]
        [AnmerkungenWoerterbucheintrag("wbSpritzstellenInfo")]
        public bool SpritzstellenHaematom
        {
            get { return _spritzstellenHaematom; }
            set { _spritzstellenHaematom = value; HinweisEigenschaftGeaendert("SpritzstellenHaematom"); }
        }

        /// <summary>
        /// Serialized string form of HautproblemeSensor. It converts through
        /// AuswahlOption.holeAuswahlSpeicherWert on read and through holeOption on write.
        /// </summary>
        [DataMember(Name = "hp_sens")]
        [Woerterbucheintrag("wbHautproblemeSensor")]
        [AnmerkungenWoerterbucheintrag("wbHautproblemeSensornutzung")]
        public String HautproblemeSensorSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert(HautproblemeSensor); }
            // Assigning through the typed property lets loaded data raise the HautproblemeSensor
            // change notice.
            set { HautproblemeSensor = HautproblemeSensor.holeOption(value); }
        }

        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbHautproblemeSensor")]
        [AnmerkungenWoerterbucheintrag("wbHautproblemeSensornutzung")]
        public HautproblemeSensor HautproblemeSensor
        {
            get { return _hautproblemeSensor; }
            set { _hautproblemeSensor = value; HinweisEigenschaftGeaendert("HautproblemeSensor"); }
        }

        /// <summary>
        /// Foot examination uses the same string/option pair, with the FuesseUntersucht options
        /// behind it.
        /// </summary>
        [DataMember(Name = "fuse_unt")]
        [Woerterbucheintrag("wbFuesse")]
        public String fuesseUntersuchtSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert(fuesseUntersucht); }
            set { fuesseUntersucht = FuesseUntersucht.holeOption(value); }
        }

        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFuesse")]
        public FuesseUntersucht fuesseUntersucht
        {
            get { return _fuesseUntersucht; }
            set { _fuesseUntersucht = value; HinweisEigenschaftGeaendert("fuesseUntersucht"); }
        }

        /// <summary>
        /// Consciousness is stored as a string and edited as a Bewusstsein option, converted in
        /// both directions as with the other pairs.
        /// </summary>
        [DataMember(Name = "bewussts")]
        [Woerterbucheintrag("wbBewusstsein")]
        [AnmerkungenWoerterbucheintrag("wbBewusstseinGlasgowKomaSkala")]
        public String bewusstseinSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert(bewusstsein); }
            set { bewusstsein = Bewusstsein.holeOption(value); }
        }

        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbBewusstsein")]
        public Bewusstsein bewusstsein
        {
            get { return _bewusstsein; }
            set { _bewusstsein = value; HinweisEigenschaftGeaendert("bewusstsein"); }
        }


        /// <summary>
        /// The Tanner stages, testicular volumes and bone age are plain stored numbers: no checks,
        /// no derived values and no change notice.
        /// </summary>
        [DataMember(Name = "tanner")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTannerstadiumPubesLang")]
        public int tannerstadiumPubes
        {
            get { return _tannerstadiumPubes; }
            set { _tannerstadiumPubes = value; }
        }

        [DataMember(Name = "b")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTannerstadiumBrust", "wbTannerstadiumGenitalien", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.tannerbrustgenital)]
        public int tannerstadiumGenitalBrust
        {
            get { return _tannerstadiumGenitalBrust; }
            set { _tannerstadiumGenitalBrust = value; }
        }

        [DataMember(Name = "test_l")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbHodenvolumen", "wbLinksMinuskel", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
        public int hodenvolumenLinks
        {
            get { return _hodenvolumenLinks; }
            set { _hodenvolumenLinks = value; }
        }

        [DataMember(Name = "test_r")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbHodenvolumen", "wbRechtsMinuskel", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
        public int hodenvolumenRechts
        {
            get { return _hodenvolumenRechts; }
            set { _hodenvolumenRechts = value; }
        }

        /// <summary>
        /// Bone age is a Double, unlike the integer Tanner stages and volumes, so fractional values
        /// are kept.
        /// </summary>
        [DataMember(Name = "kn_al")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbKnochenalter")]
        public Double knochenalter
        {
            get { return _knochenalter; }
            set { _knochenalter = value; }
        }

        /// <summary>
        /// The diabetes therapy answers use JaNeinLeer options behind a serialized string,
        /// following the same conversion pattern as the other selection fields.
        /// </summary>
        [DataMember(Name = "med_eiweis")]
        [Woerterbucheintrag("wbDiabetestherapie", "wbKostEiweissreduziert", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.zusammenhaengen)]
        public String diabetestherapieEiweissreduziertSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert(diabetestherapieEiweissreduziert); }
            set { diabetestherapieEiweissreduziert = JaNeinLeer.holeOption(value); }
        }

        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDiabetestherapie", "wbKostEiweissreduziert", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.zusammenhaengen)]
        public JaNeinLeer diabetestherapieEiweissreduziert
        {
            get { return _diabetestherapieEiweissreduziert; }
            set { _diabetestherapieEiweissreduziert = value; HinweisEigenschaftGeaendert("diabetestherapieEiweissreduziert"); }
        }

        /// <summary>
        /// The diet-and-lifestyle-only answer uses the same JaNeinLeer string/option pair.
        /// </summary>
        [DataMember(Name = "nur_diaet")]
        [Woerterbucheintrag("wbDiabetestherapie", "wbLifestyleNur", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.zusammenhaengen)]
        public String diabetestherapieDiaetLifestyleSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert(diabetestherapieDiaetLifestyle); }
            set { diabetestherapieDiaetLifestyle = JaNeinLeer.holeOption(value); }
        }

        [Woerterbucheintrag("wbDiabetestherapie", "wbLifestyleNur", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.zusammenhaengen)]
        [VomBenutzerAenderbar]
        public JaNeinLeer diabetestherapieDiaetLifestyle
        {
            get { return _diabetestherapieDiaetLifestyle; }
            set { _diabetestherapieDiaetLifestyle = value; HinweisEigenschaftGeaendert("diabetestherapieDiaetLifestyle"); }
        }

        /// <summary>
        /// The sulfonylurea answer follows the same pattern: the setter maps the string with
        /// JaNeinLeer.holeOption and assigns it to medikamentSulfonylharnstoffe.
        /// </summary>
        [DataMember(Name = "med_sulfon")]
        [Woerterbucheintrag("wbMedikation", "wbSulfonylharnstoffe", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.zusammenhaengen)]
        public String medikamentSulfonylharnstoffeSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert(medikamentSulfonylharnstoffe); }
            set { medikamentSulfonylharnstoffe = JaNeinLeer.holeOption(value); }
        }
    }
}
