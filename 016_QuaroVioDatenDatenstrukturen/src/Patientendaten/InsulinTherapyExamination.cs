/*
 * Stores one examination's insulin therapy with up to four injection times in two parallel halves:
 * the therapy so far (Bisher) and the recommended one (Empfohlen). Each half holds fast and
 * delayed insulin units and types per time of day, a weekly insulin, a meal distribution,
 * calories, a correction factor and pen settings. Every setter stores its value and calls
 * HinweisEigenschaftGeaendert. Meal setters also recompute the meal total, and weekly-dose setters
 * recompute the daily share. Attributes on the properties tag the side, time of day and insulin
 * kind, and the calculations find their inputs by reflection over those tags, so the attributes
 * are part of the logic. Transfers copy one half into another record and end in
 * berechneUebersicht, which derives total, prandial and basal units, their percentage shares and
 * the dose per kilogram.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Erklaerungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Allgemein.AbstrakteKlassen;
using QuaroVio.Daten.Allgemein.Strukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.hilfeDPV;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// The DataContract name and empty namespace fix the serialized element name independently of
    /// the class name. Only members marked with DataMemberAttribute are written, so the typed
    /// insulin options travel through their string twins, and the derived totals and weight helpers
    /// are not stored at all. KlassenListeAttribute names ListeCT, the same list type that the
    /// static loaders below pass to DatenbehaelterUntersuchungsdaten.
    /// </summary>
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [KlassenListeAttribute(typeof(ListeCT))]
    [DatenVonPatientAttribute]
    [WoerterbucheintragAttribute(eintrag: "wbStandard1Bis4Injektionen")]
    public class CT : BasisInsulinTherapie
    {
        /// <summary>
        /// Units of fast insulin so far, one per injection time. All numeric fields start at zero,
        /// so a fresh record yields zero totals, zero shares and zero dose per kilogram when
        /// berechneUebersicht runs on it.
        /// </summary>
        private double _altinsulinEinheitenMorgensBisher = 0.0;
        private double _altinsulinEinheitenMittagsBisher = 0.0;
        private double _altinsulinEinheitenAbendsBisher = 0.0;
        private double _altinsulinEinheitenSpaetBisher = 0.0;
        /// <summary>
        /// Units of delayed insulin so far, one per injection time. Except under immerNurStandard,
        /// their sum goes into the basal total.
        /// </summary>
        private double _verzoegerungsinsulinEinheitenMorgensBisher = 0.0;
        private double _verzoegerungsinsulinEinheitenMittagsBisher = 0.0;
        private double _verzoegerungsinsulinEinheitenAbendsBisher = 0.0;
        private double _verzoegerungsinsulinEinheitenSpaetBisher = 0.0;

        /// <summary>
        /// Fast insulin type options so far. They start as null, and the property getters replace
        /// null with the empty option on first read, so readers of the properties get an object
        /// whenever ladeInsulinTypLeer supplies one.
        /// </summary>
        private InsulinTypKlar _altinsulinArtMorgensBisher = null;
        private InsulinTypKlar _altinsulinArtMittagsBisher = null;
        private InsulinTypKlar _altinsulinArtAbendsBisher = null;
        private InsulinTypKlar _altinsulinArtSpaetBisher = null;

        /// <summary>
        /// Delayed insulin type options so far, filled lazily in the same way as the fast types.
        /// </summary>
        private InsulinTypVerzoegert _verzoegerungsinsulinArtMorgensBisher = null;
        private InsulinTypVerzoegert _verzoegerungsinsulinArtMittagsBisher = null;
        private InsulinTypVerzoegert _verzoegerungsinsulinArtAbendsBisher = null;
        private InsulinTypVerzoegert _verzoegerungsinsulinArtSpaetBisher = null;

        /// <summary>
        /// Weekly insulin dose so far and its daily share. The weekly setter writes the daily
        /// value, and only the daily value enters the basal total, through
        /// HoleTaeglicheDosisWocheninsulin.
        /// </summary>
        private double _dosisWocheninsulinBisher = 0.0;
        private double _dosisWocheninsulinTaeglichBisher = 0.0;
        private InsulinTypWoche _insulinTypWocheBisher = null;

        /// <summary>
        /// Nutrition per meal slot so far: breakfast, first intermediate meal, second intermediate
        /// meal, midday, third intermediate meal, evening and late. Every one of these setters
        /// triggers berechneGesamtErnaehrung for the previous side.
        /// </summary>
        private double _ernaehrungFruehBisher = 0.0;
        private double _ernaehrungZM1Bisher = 0.0;
        private double _ernaehrungZM2Bisher = 0.0;
        private double _ernaehrungMittagBisher = 0.0;
        private double _ernaehrungZM3Bisher = 0.0;
        private double _ernaehrungAbendBisher = 0.0;
        private double _ernaehrungSpaetBisher = 0.0;
        /// <summary>
        /// Daily calories so far, kept as an integer and entered independently of the meal slots.
        /// </summary>
        private int _gesamtkalorienBisher = 0;

        /// <summary>
        /// Derived overview values for the previous therapy. The meal total is serialized, but the
        /// dose, per-kilogram, unit-count and share fields have no data member and are only filled
        /// by berechneUebersicht and berechneUebersichtAnteile.
        /// </summary>
        private double _gesamtErnaehrungBisher = 0.0;
        private double _gesamttagesdosisBisher = 0.0;
        private double _gesamttagesdosisGewichtBisher = 0.0;
        private double _prandialinsulinAnzahlEinheitenBisher = 0.0;
        private double _prandialinsulinAnteilBisher = 0.0;
        private double _basalinsulinAnzahlEinheitenBisher = 0.0;
        private double _basalinsulinAnteilBisher = 0.0;
        /// <summary>
        /// Correction factor for fast insulin so far, an integer. Transfers and side-to-side copies
        /// carry it unchanged.
        /// </summary>
        private int _korrekturfaktorAltinsulinBisher = 0;
        private string _insulinPraeparatBisher;
        /// <summary>
        /// Two separate pen representations exist: a JaNeinLeer option stored as bish_pen and a
        /// bool stored as pen_b. Nothing in this class keeps them in step. Clearing, transfers and
        /// copies between the sides touch only the bool.
        /// </summary>
        private JaNeinLeer _penBisherJaNein = null;
        private bool _penBisher = false;
        private bool _smartPenBisher = false;
        /// <summary>
        /// Average deviating insulin dose. It exists only for the previous side, and it is cleared
        /// and transferred only with that side.
        /// </summary>
        private double _durchschnittlichAbweichendeInsulindosis = 0;
        /// <summary>
        /// Number of injection times as text. uebertrageNachCT writes it from
        /// berechneAnzahlInjektionen instead of copying it.
        /// </summary>
        private string _anzahlInjektionszeitpunkteBisher;

        /// <summary>
        /// Totals read out elsewhere and only held here. A transfer of the previous side resets
        /// both to zero.
        /// </summary>
        private double _gesamttagesdosisAusgelesen = 0.0;
        private double _gesamtErnaehrungAusgelesen = 0.0;

        /// <summary>
        /// Recommended units of fast insulin per injection time. The morning, midday and evening
        /// values also feed the insulinprobe ratios and the struktCTTherapie rows.
        /// </summary>
        private double _altinsulinEinheitenMorgensEmpfohlen = 0.0;
        private double _altinsulinEinheitenMittagsEmpfohlen = 0.0;
        private double _altinsulinEinheitenAbendsEmpfohlen = 0.0;
        private double _altinsulinEinheitenSpaetEmpfohlen = 0.0;
        /// <summary>
        /// Recommended delayed units per time. They are summed as basal like their previous-side
        /// counterparts.
        /// </summary>
        private double _verzoegerungsinsulinEinheitenMorgensEmpfohlen = 0.0;
        private double _verzoegerungsinsulinEinheitenMittagsEmpfohlen = 0.0;
        private double _verzoegerungsinsulinEinheitenAbendsEmpfohlen = 0.0;
        private double _verzoegerungsinsulinEinheitenSpaetEmpfohlen = 0.0;

        /// <summary>
        /// Recommended fast insulin types. The display rows abbreviate these types to their first
        /// three letters.
        /// </summary>
        private InsulinTypKlar _altinsulinArtMorgensEmpfohlen = null;
        private InsulinTypKlar _altinsulinArtMittagsEmpfohlen = null;
        private InsulinTypKlar _altinsulinArtAbendsEmpfohlen = null;
        private InsulinTypKlar _altinsulinArtSpaetEmpfohlen = null;

        /// <summary>
        /// Recommended delayed insulin types. The display rows show these types through their
        /// storage strings.
        /// </summary>
        private InsulinTypVerzoegert _verzoegerungsinsulinArtMorgensEmpfohlen = null;
        private InsulinTypVerzoegert _verzoegerungsinsulinArtMittagsEmpfohlen = null;
        private InsulinTypVerzoegert _verzoegerungsinsulinArtAbendsEmpfohlen = null;
        private InsulinTypVerzoegert _verzoegerungsinsulinArtSpaetEmpfohlen = null;

        /// <summary>
        /// Recommended weekly dose, its daily share and the weekly type. They mirror the
        /// previous-side trio and its rules.
        /// </summary>
        private double _dosisWocheninsulinEmpfohlen = 0.0;
        private double _dosisWocheninsulinTaeglichEmpfohlen = 0.0;
        private InsulinTypWoche _insulinTypWocheEmpfohlen = null;

        /// <summary>
        /// Recommended meal distribution. It is the source of the seven entries built by the
        /// List&lt;struktErnaehrung&gt; conversion.
        /// </summary>
        private double _ernaehrungFruehEmpfohlen = 0.0;
        private double _ernaehrungZM1Empfohlen = 0.0;
        private double _ernaehrungZM2Empfohlen = 0.0;
        private double _ernaehrungMittagEmpfohlen = 0.0;
        private double _ernaehrungZM3Empfohlen = 0.0;
        private double _ernaehrungAbendEmpfohlen = 0.0;
        private double _ernaehrungSpaetEmpfohlen = 0.0;
        private int _gesamtkalorienEmpfohlen = 0;

        /// <summary>
        /// Recommended derived overview values. As on the previous side, only the meal total has a
        /// data member.
        /// </summary>
        private double _gesamtErnaehrungEmpfohlen = 0.0;
        private double _gesamttagesdosisEmpfohlen = 0.0;
        private double _gesamttagesdosisGewichtEmpfohlen = 0.0;
        private double _prandialinsulinAnzahlEinheitenEmpfohlen = 0.0;
        private double _prandialinsulinAnteilEmpfohlen = 0.0;
        private double _basalinsulinAnzahlEinheitenEmpfohlen = 0.0;
        private double _basalinsulinAnteilEmpfohlen = 0.0;
        private int _korrekturfaktorAltinsulinEmpfohlen = 0;
        /// <summary>
        /// Recommended pen settings, again as a JaNeinLeer option and a separate bool that are not
        /// linked to each other.
        /// </summary>
        private JaNeinLeer _penEmpfohlenJaNein = null;
        private bool _penEmpfohlen = false;
        private bool _smartPenEmpfohlen = false;
        private string _insulinPraeparatEmpfohlen;
        private string _anzahlInjektionszeitpunkteEmpfohlen;
        /// <summary>
        /// Free text stored under pumpe. A transfer of the previous side overwrites it with the
        /// fixed literal "n".
        /// </summary>
        private string _pumpe;

        //Hilfvariable
        private AuflistungenVerlauf.artUntersuchung _artVerlaufsuntersuchung;
        /// <summary>
        /// Weight helpers for the per-kilogram dose: current weight and admission weight. They are
        /// not serialized and are set through setzeWerteVerlauf. Only the current weight's setter
        /// triggers recomputation.
        /// </summary>
        private double _gewichtVerlauf;
        private double _gewichtAufnahmeVerlauf;

        public const string DATEIBEHANDLUNGSPLAN = @"BehandlungsplanCT.xaml";
        /// <summary>
        /// Report template name that holeArztbriefdatei returns.
        /// </summary>
        public const string DATEIARZTBRIEF = @"ArztbriefInsulintherapieCT.xaml";

        /// <summary>
        /// Table caption resolved once through ladeZeichenKetten when the class is first used.
        /// bezeichnungTabelle returns this shared static value for every instance.
        /// </summary>
        public static string _bezeichnungTabelle = ladeZeichenKetten("tblVerlauf");
        public static string ProzedurDatenLaden = "datenzugriff";



        /// <summary>
        /// Redeclared with new to attach the auf_dat data member and a change notice. The date
        /// itself is kept in the base class, so code that holds the object as its base type reads
        /// the same value.
        /// </summary>
        [DataMemberAttribute(Name = "auf_dat")]
        public new DateTime untersuchungsdatum
        {
            set
            {
                base.untersuchungsdatum = value;
                HinweisEigenschaftGeaendert(nameof(untersuchungsdatum));
            }
            get => base.untersuchungsdatum;
        }

        #region Eigenschaften

        /// <summary>
        /// The attributes here drive the calculations. BisherEmpfohlen selects the side,
        /// InsulintherapieTageszeit the injection time, InsulintherapieArt the insulin kind, and
        /// InsulintherapieInsulinEinheiten marks a units value. Prandial and basal sums, injection
        /// counts and completeness checks select properties by exactly these tags, so changing or
        /// dropping one changes the results without a compile error.
        /// </summary>
        [DataMemberAttribute(Name = "k_a_s2")]
        [WoerterbucheintragAttribute(eintrag: "wbMorgens", alternative: "wbInsulinSchnellAllgemein", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [InsulintherapieInsulinEinheitenAttribute]
        [VomBenutzerAenderbarAttribute]
        public double altinsulinEinheitenMorgensBisher
        {
            get => _altinsulinEinheitenMorgensBisher;
            set
            {
                // The value is stored before HinweisEigenschaftGeaendert is called, so anything
                // reacting to the notice already reads the new value. Most setters in this class
                // use this order.
                _altinsulinEinheitenMorgensBisher = value;
                HinweisEigenschaftGeaendert(nameof(altinsulinEinheitenMorgensBisher));
            }
        }

        /// <summary>
        /// Midday fast units. They are summed as prandial in every mode and give the fast half of
        /// the mittag injection count.
        /// </summary>
        [DataMemberAttribute(Name = "k_a_s3")]
        [WoerterbucheintragAttribute(eintrag: "wbMittags", alternative: "wbInsulinSchnellAllgemein", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [InsulintherapieInsulinEinheitenAttribute]
        [VomBenutzerAenderbarAttribute]
        public double altinsulinEinheitenMittagsBisher
        {
            get => _altinsulinEinheitenMittagsBisher;
            set
            {
                _altinsulinEinheitenMittagsBisher = value;
                HinweisEigenschaftGeaendert(nameof(altinsulinEinheitenMittagsBisher));
            }
        }

        /// <summary>
        /// Evening fast units. berechneUebersicht treats them exactly like the midday units.
        /// </summary>
        [DataMemberAttribute(Name = "k_a_s4")]
        [WoerterbucheintragAttribute(eintrag: "wbAbends", alternative: "wbInsulinSchnellAllgemein", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.abend)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [InsulintherapieInsulinEinheitenAttribute]
        [VomBenutzerAenderbarAttribute]
        public double altinsulinEinheitenAbendsBisher
        {
            get => _altinsulinEinheitenAbendsBisher;
            set
            {
                _altinsulinEinheitenAbendsBisher = value;
                HinweisEigenschaftGeaendert(nameof(altinsulinEinheitenAbendsBisher));
            }
        }

        /// <summary>
        /// Late fast units are the one value whose role depends on the mode. Under
        /// immerNurStandard, the prandial sum skips the spaet time, and the basal sum then consists
        /// of exactly this value. In all other modes it is counted as prandial.
        /// </summary>
        [DataMemberAttribute(Name = "k_a_s5")]
        [WoerterbucheintragAttribute(eintrag: "wbSpaetMinuskel", alternative: "wbInsulinSchnellAllgemein", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [InsulintherapieInsulinEinheitenAttribute]
        [VomBenutzerAenderbarAttribute]
        public double altinsulinEinheitenSpaetBisher
        {
            get => _altinsulinEinheitenSpaetBisher;
            set
            {
                _altinsulinEinheitenSpaetBisher = value;
                HinweisEigenschaftGeaendert(nameof(altinsulinEinheitenSpaetBisher));
            }
        }

        /// <summary>
        /// Tagged verzoegert, so this value is summed as basal in every mode except
        /// immerNurStandard. That mode ignores delayed insulin and the weekly dose altogether.
        /// </summary>
        [DataMemberAttribute(Name = "k_a_l2")]
        [WoerterbucheintragAttribute(eintrag: "wbMorgens", alternative: "wbEinheitenVerzoegerungsinsulin", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieInsulinEinheitenAttribute]
        [VomBenutzerAenderbarAttribute]
        public double verzoegerungsinsulinEinheitenMorgensBisher
        {
            get => _verzoegerungsinsulinEinheitenMorgensBisher;
            set
            {
                _verzoegerungsinsulinEinheitenMorgensBisher = value;
                HinweisEigenschaftGeaendert(nameof(verzoegerungsinsulinEinheitenMorgensBisher));
            }
        }

        /// <summary>
        /// Midday delayed units. Together with the midday fast units, their sum goes to
        /// holeAnzahlInjektionen for the midday count.
        /// </summary>
        [DataMemberAttribute(Name = "k_a_l3")]
        [WoerterbucheintragAttribute(eintrag: "wbMittags", alternative: "wbEinheitenVerzoegerungsinsulin", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieInsulinEinheitenAttribute]
        [VomBenutzerAenderbarAttribute]
        public double verzoegerungsinsulinEinheitenMittagsBisher
        {
            get => _verzoegerungsinsulinEinheitenMittagsBisher;
            set
            {
                _verzoegerungsinsulinEinheitenMittagsBisher = value;
                HinweisEigenschaftGeaendert(nameof(verzoegerungsinsulinEinheitenMittagsBisher));
            }
        }

        /// <summary>
        /// Evening delayed units, taken by the same basal sum and injection count as the other
        /// times.
        /// </summary>
        [DataMemberAttribute(Name = "k_a_l4")]
        [WoerterbucheintragAttribute(eintrag: "wbAbends", alternative: "wbEinheitenVerzoegerungsinsulin", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.abend)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieInsulinEinheitenAttribute]
        [VomBenutzerAenderbarAttribute]
        public double verzoegerungsinsulinEinheitenAbendsBisher
        {
            get => _verzoegerungsinsulinEinheitenAbendsBisher;
            set
            {
                _verzoegerungsinsulinEinheitenAbendsBisher = value;
                HinweisEigenschaftGeaendert(nameof(verzoegerungsinsulinEinheitenAbendsBisher));
            }
        }

        /// <summary>
        /// Late delayed units. Unlike the late fast value, they never change role between modes.
        /// </summary>
        [DataMemberAttribute(Name = "k_a_l5")]
        [WoerterbucheintragAttribute(eintrag: "wbSpaetMinuskel", alternative: "wbEinheitenVerzoegerungsinsulin", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieInsulinEinheitenAttribute]
        [VomBenutzerAenderbarAttribute]
        public double verzoegerungsinsulinEinheitenSpaetBisher
        {
            get => _verzoegerungsinsulinEinheitenSpaetBisher;
            set
            {
                _verzoegerungsinsulinEinheitenSpaetBisher = value;
                HinweisEigenschaftGeaendert(nameof(verzoegerungsinsulinEinheitenSpaetBisher));
            }
        }

        /// <summary>
        /// String twin of the typed option below, and the only form in which this type is
        /// serialized. The getter converts the option to its storage value with holeSpeicherWert.
        /// The setter parses a stored value with ladeInsulinTyp and assigns it through the typed
        /// property, so that property's change notice runs.
        /// </summary>
        [DataMemberAttribute(Name = "altk_morg")]
        [WoerterbucheintragAttribute(eintrag: "wbMorgens", alternative: "wbInsulinSchnellAllgemeinArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public string altinsulinArtMorgensBisherSrl
        {
            // The getter goes through the typed property, so a null field is first replaced by the
            // empty option before it is converted.
            get => InsulinTypKlar.holeSpeicherWert(altinsulinArtMorgensBisher);
            set => altinsulinArtMorgensBisher = InsulinTypKlar.ladeInsulinTyp(value);
        }

       /// <summary>
       /// This property has time and kind tags but no units tag. pruefeVollstaendigkeit therefore
       /// treats it as the type half of the morning fast pair, and ermittleFelderMedikation reads
       /// it as an insulin type.
       /// </summary>
       [WoerterbucheintragAttribute(eintrag: "wbMorgens", alternative: "wbInsulinSchnellAllgemeinArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [InsulintherapieStandardAttribute]
        [WertLeerAttribute(leererWert: "---")]
        [VomBenutzerAenderbarAttribute]
        public InsulinTypKlar altinsulinArtMorgensBisher
        {
            get
            {
                // A null field is lazily replaced by the empty option, which is kept. Later reads
                // return the same object, and this substitution raises no change notice.
                if (_altinsulinArtMorgensBisher is null)
                {
                    _altinsulinArtMorgensBisher = InsulinTypKlar.ladeInsulinTypLeer();
                }
                return _altinsulinArtMorgensBisher;
            }
            set
            {
                _altinsulinArtMorgensBisher = value;
                HinweisEigenschaftGeaendert(nameof(altinsulinArtMorgensBisher));
            }
        }

        /// <summary>
        /// Serialized form of the midday fast type. It uses the same InsulinTypKlar conversion as
        /// the morning pair.
        /// </summary>
        [DataMemberAttribute(Name = "altk_mitt")]
        [WoerterbucheintragAttribute(eintrag: "wbMittags", alternative: "wbInsulinSchnellAllgemeinArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public string altinsulinArtMittagsBisherSrl
        {
            get => InsulinTypKlar.holeSpeicherWert(altinsulinArtMittagsBisher);
            set => altinsulinArtMittagsBisher = InsulinTypKlar.ladeInsulinTyp(value);
        }

       [WoerterbucheintragAttribute(eintrag: "wbMittags", alternative: "wbInsulinSchnellAllgemeinArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [InsulintherapieStandardAttribute]
        [WertLeerAttribute(leererWert: "---")]
        [VomBenutzerAenderbarAttribute]
        public InsulinTypKlar altinsulinArtMittagsBisher
        {
            // Same lazy empty default as the morning type. A null field can come from a type
            // string that ladeInsulinTyp did not turn into an option.
            get
            {
                if (_altinsulinArtMittagsBisher is null)
                {
                    _altinsulinArtMittagsBisher = InsulinTypKlar.ladeInsulinTypLeer();
                }
                return _altinsulinArtMittagsBisher;
            }
            set
            {
                _altinsulinArtMittagsBisher = value;
                HinweisEigenschaftGeaendert(nameof(altinsulinArtMittagsBisher));
            }
        }

        /// <summary>
        /// Serialized form of the evening fast type. leereFelderFuerUebertrag resets it by writing
        /// SPEICHERWERTLEERINSULINART here.
        /// </summary>
        [DataMemberAttribute(Name = "altk_abend")]
        [WoerterbucheintragAttribute(eintrag: "wbAbends", alternative: "wbInsulinSchnellAllgemeinArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public string altinsulinArtAbendsBisherSrl
        {
            get => InsulinTypKlar.holeSpeicherWert(altinsulinArtAbendsBisher);
            set => altinsulinArtAbendsBisher = InsulinTypKlar.ladeInsulinTyp(value);
        }

       [WoerterbucheintragAttribute(eintrag: "wbAbends", alternative: "wbInsulinSchnellAllgemeinArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.abend)]
        [InsulintherapieStandardAttribute]
        [WertLeerAttribute(leererWert: "---")]
        [VomBenutzerAenderbarAttribute]
        public InsulinTypKlar altinsulinArtAbendsBisher
        {
            get
            {
                if (_altinsulinArtAbendsBisher is null)
                {
                    _altinsulinArtAbendsBisher = InsulinTypKlar.ladeInsulinTypLeer();
                }
                return _altinsulinArtAbendsBisher;
            }
            set
            {
                _altinsulinArtAbendsBisher = value;
                HinweisEigenschaftGeaendert(nameof(altinsulinArtAbendsBisher));
            }
        }

        /// <summary>
        /// Serialized form of the late fast type.
        /// </summary>
        [DataMemberAttribute(Name = "altk_spat")]
        [WoerterbucheintragAttribute(eintrag: "wbSpaetMinuskel", alternative: "wbInsulinSchnellAllgemeinArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public string altinsulinArtSpaetBisherSrl
        {
            get => InsulinTypKlar.holeSpeicherWert(altinsulinArtSpaetBisher);
            set => altinsulinArtSpaetBisher = InsulinTypKlar.ladeInsulinTyp(value);
        }

       [WoerterbucheintragAttribute(eintrag: "wbSpaetMinuskel", alternative: "wbInsulinSchnellAllgemeinArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [InsulintherapieStandardAttribute]
        [WertLeerAttribute(leererWert: "---")]
        [VomBenutzerAenderbarAttribute]
        public InsulinTypKlar altinsulinArtSpaetBisher
        {
            // Late fast type, filled lazily with the empty option when unset.
            get
            {
                if (_altinsulinArtSpaetBisher is null)
                {
                    _altinsulinArtSpaetBisher = InsulinTypKlar.ladeInsulinTypLeer();
                }
                return _altinsulinArtSpaetBisher;
            }
            set
            {
                _altinsulinArtSpaetBisher = value;
                HinweisEigenschaftGeaendert(nameof(altinsulinArtSpaetBisher));
            }
        }

        /// <summary>
        /// Delayed types convert through InsulinTypVerzoegert instead of InsulinTypKlar. Otherwise
        /// they follow the same pairing of string twin and typed property.
        /// </summary>
        [DataMemberAttribute(Name = "typk_morg")]
        [WoerterbucheintragAttribute(eintrag: "wbMorgens", alternative: "wbInsulinVerzoegArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public string verzoegerungsinsulinArtMorgensBisherSrl
        {
            get => InsulinTypVerzoegert.holeSpeicherWert(verzoegerungsinsulinArtMorgensBisher);
            set => verzoegerungsinsulinArtMorgensBisher = InsulinTypVerzoegert.ladeInsulinTyp(value);
        }

       [WoerterbucheintragAttribute(eintrag: "wbMorgens", alternative: "wbInsulinVerzoegArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [InsulintherapieStandardAttribute]
        [WertLeerAttribute(leererWert: "---")]
        [VomBenutzerAenderbarAttribute]
        public InsulinTypVerzoegert verzoegerungsinsulinArtMorgensBisher
        {
            // Lazy empty delayed option. pruefeVollstaendigkeit compares the returned option
            // against SPEICHERWERTLEERINSULINART to decide whether a type was entered.
            get
            {
                if (_verzoegerungsinsulinArtMorgensBisher is null)
                {
                    _verzoegerungsinsulinArtMorgensBisher = InsulinTypVerzoegert.ladeInsulinTypLeer();
                }
                return _verzoegerungsinsulinArtMorgensBisher;
            }
            set
            {
                _verzoegerungsinsulinArtMorgensBisher = value;
                HinweisEigenschaftGeaendert(nameof(verzoegerungsinsulinArtMorgensBisher));
            }
        }

        /// <summary>
        /// Serialized form of the midday delayed type.
        /// </summary>
        [DataMemberAttribute(Name = "typk_mitt")]
        [WoerterbucheintragAttribute(eintrag: "wbMittags", alternative: "wbInsulinVerzoegArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public string verzoegerungsinsulinArtMittagsBisherSrl
        {
            get => InsulinTypVerzoegert.holeSpeicherWert(verzoegerungsinsulinArtMittagsBisher);
            set => verzoegerungsinsulinArtMittagsBisher = InsulinTypVerzoegert.ladeInsulinTyp(value);
        }

       [WoerterbucheintragAttribute(eintrag: "wbMittags", alternative: "wbInsulinVerzoegArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [InsulintherapieStandardAttribute]
        [WertLeerAttribute(leererWert: "---")]
        [VomBenutzerAenderbarAttribute]
        public InsulinTypVerzoegert verzoegerungsinsulinArtMittagsBisher
        {
            get
            {
                if (_verzoegerungsinsulinArtMittagsBisher is null)
                {
                    _verzoegerungsinsulinArtMittagsBisher = InsulinTypVerzoegert.ladeInsulinTypLeer();
                }
                return _verzoegerungsinsulinArtMittagsBisher;
            }
            set
            {
                _verzoegerungsinsulinArtMittagsBisher = value;
                HinweisEigenschaftGeaendert(nameof(verzoegerungsinsulinArtMittagsBisher));
            }
        }

        /// <summary>
        /// Serialized form of the evening delayed type.
        /// </summary>
        [DataMemberAttribute(Name = "typk_abend")]
        [WoerterbucheintragAttribute(eintrag: "wbAbends", alternative: "wbInsulinVerzoegArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public string verzoegerungsinsulinArtAbendsBisherSrl
        {
            get => InsulinTypVerzoegert.holeSpeicherWert(verzoegerungsinsulinArtAbendsBisher);
            set => verzoegerungsinsulinArtAbendsBisher = InsulinTypVerzoegert.ladeInsulinTyp(value);
        }

       [WoerterbucheintragAttribute(eintrag: "wbAbends", alternative: "wbInsulinVerzoegArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.abend)]
        [InsulintherapieStandardAttribute]
        [WertLeerAttribute(leererWert: "---")]
        [VomBenutzerAenderbarAttribute]
        public InsulinTypVerzoegert verzoegerungsinsulinArtAbendsBisher
        {
            get
            {
                if (_verzoegerungsinsulinArtAbendsBisher is null)
                {
                    _verzoegerungsinsulinArtAbendsBisher = InsulinTypVerzoegert.ladeInsulinTypLeer();
                }
                return _verzoegerungsinsulinArtAbendsBisher;
            }
            set
            {
                _verzoegerungsinsulinArtAbendsBisher = value;
                HinweisEigenschaftGeaendert(nameof(verzoegerungsinsulinArtAbendsBisher));
            }
        }

        /// <summary>
        /// Serialized form of the late delayed type.
        /// </summary>
        [DataMemberAttribute(Name = "typk_spat")]
        [WoerterbucheintragAttribute(eintrag: "wbSpaetMinuskel", alternative: "wbInsulinVerzoegArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public string verzoegerungsinsulinArtSpaetBisherSrl
        {
            get => InsulinTypVerzoegert.holeSpeicherWert(verzoegerungsinsulinArtSpaetBisher);
            set => verzoegerungsinsulinArtSpaetBisher = InsulinTypVerzoegert.ladeInsulinTyp(value);
        }

       [WoerterbucheintragAttribute(eintrag: "wbSpaetMinuskel", alternative: "wbInsulinVerzoegArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [InsulintherapieStandardAttribute]
        [WertLeerAttribute(leererWert: "---")]
        [VomBenutzerAenderbarAttribute]
        public InsulinTypVerzoegert verzoegerungsinsulinArtSpaetBisher
        {
            get
            {
                if (_verzoegerungsinsulinArtSpaetBisher is null)
                {
                    _verzoegerungsinsulinArtSpaetBisher = InsulinTypVerzoegert.ladeInsulinTypLeer();
                }
                return _verzoegerungsinsulinArtSpaetBisher;
            }
            set
            {
                _verzoegerungsinsulinArtSpaetBisher = value;
                HinweisEigenschaftGeaendert(nameof(verzoegerungsinsulinArtSpaetBisher));
            }
        }

        /// <summary>
        /// Weekly dose. Its kind wocheninsulin matches neither the fast nor the delayed query, and
        /// its time wocheninsulin is not among the four times counted for injections. The weekly
        /// number therefore reaches the basal total only through its daily share.
        /// </summary>
        [DataMemberAttribute(Name = "wi_d_b")]
        [WoerterbucheintragAttribute(eintrag: "wbWocheninsulin", alternative: "wbWocheninsulinEinheiten", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [AnmerkungenWoerterbucheintragAttribute("wbWocheninsulinDosisInfo")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.wocheninsulin)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.wocheninsulin)]
        [InsulintherapieInsulinEinheitenAttribute]
        [InsulintherapieStandardAttribute]
        [VomBenutzerAenderbarAttribute]
        public double DosisWocheninsulinBisher
        {
            get => _dosisWocheninsulinBisher;
            set
            {
               _dosisWocheninsulinBisher = value;
                // The daily share is written through its own property before the weekly notice.
                // Listeners reacting to the weekly change already see the recomputed daily value,
                // and the daily property raises its own notice.
                DosisWocheninsulinTaeglichBisher = berechneTaeglicheWochendosis(value);
                HinweisEigenschaftGeaendert(nameof(DosisWocheninsulinBisher));
            }
        }

        /// <summary>
        /// Daily share of the weekly dose. It carries the WochenTagesDosis tag that
        /// HoleTaeglicheDosisWocheninsulin searches for, and it has no kind tag, so completeness
        /// checks and unit queries skip it. Assigning it directly does not change the weekly dose.
        /// </summary>
        [DataMemberAttribute(Name = "wi_dt_b")]
        [WoerterbucheintragAttribute(eintrag: "wbWocheninsulinTagesdosis", tageszeit: AuflistungenInsulinTherapie.tageszeiten.wocheninsulin, bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [QuaroVio.Allgemein.AttributKlassen.Insulintherapie.InsulintherapieInsulineinheitenWochenTagesDosisAttribute]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public double DosisWocheninsulinTaeglichBisher
        {
            get => _dosisWocheninsulinTaeglichBisher;
            set
            {
                _dosisWocheninsulinTaeglichBisher = value;
                HinweisEigenschaftGeaendert(nameof(DosisWocheninsulinTaeglichBisher));
            }
        }

        /// <summary>
        /// Serialized form of the weekly insulin type, converted through InsulinTypWoche.
        /// </summary>
        [DataMemberAttribute(Name = "wi_a_b")]
        [WoerterbucheintragAttribute(eintrag: "wbWocheninsulin", alternative: "wbWocheninsulinArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public string InsulinTypWocheBisherSrl
        {
            get => InsulinTypWoche.holeSpeicherWert(InsulinTypWocheBisher);
            set => InsulinTypWocheBisher = InsulinTypWoche.ladeInsulinTyp(value);
        }

       [WoerterbucheintragAttribute(eintrag: "wbWocheninsulin", alternative: "wbWocheninsulinArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.wocheninsulin)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.wocheninsulin)]
        [InsulintherapieStandardAttribute]
        [WertLeerAttribute(leererWert: "---")]
        [VomBenutzerAenderbarAttribute]
        public InsulinTypWoche InsulinTypWocheBisher
        {
            // Weekly type with a lazy empty default. It is the type half of the wocheninsulin pair
            // in pruefeVollstaendigkeit.
            get
            {
                if (_insulinTypWocheBisher is null)
                {
                    _insulinTypWocheBisher = InsulinTypWoche.ladeInsulinTypLeer();
                }
                return _insulinTypWocheBisher;
            }
            set
            {
                _insulinTypWocheBisher = value;
                HinweisEigenschaftGeaendert(nameof(InsulinTypWocheBisher));
            }
        }

        /// <summary>
        /// Meal values carry a time tag but no kind tag, so the insulin sums never see them.
        /// berechneAnzahlEinheiten also explicitly excludes the InsulintherapieVerteilungErnaehrung
        /// tag.
        /// </summary>
        [DataMemberAttribute(Name = "b_be07")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [VomBenutzerAenderbarAttribute]
        public double ernaehrungFruehBisher
        {
            get => _ernaehrungFruehBisher;
            set
            {
                _ernaehrungFruehBisher = value;
                HinweisEigenschaftGeaendert(nameof(ernaehrungFruehBisher));
                // The recompute runs after the notice and receives the runtime type, so
                // berechneGesamtErnaehrung can find the meal properties of a subclass too. Each
                // meal assignment triggers one full recompute.
                berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, GetType());
            }
        }

        /// <summary>
        /// First intermediate meal so far. It shares the frueh-related slot order used by the
        /// display list.
        /// </summary>
        [DataMemberAttribute(Name = "b_be09")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.zm1)]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [VomBenutzerAenderbarAttribute]
        public double ernaehrungZM1Bisher
        {
            get => _ernaehrungZM1Bisher;
            set
            {
                _ernaehrungZM1Bisher = value;
                HinweisEigenschaftGeaendert(nameof(ernaehrungZM1Bisher));
                berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, GetType());
            }
        }

        /// <summary>
        /// Second intermediate meal so far.
        /// </summary>
        [DataMemberAttribute(Name = "b_be10")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.zm2)]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [VomBenutzerAenderbarAttribute]
        public double ernaehrungZM2Bisher
        {
            get => _ernaehrungZM2Bisher;
            set
            {
                _ernaehrungZM2Bisher = value;
                HinweisEigenschaftGeaendert(nameof(ernaehrungZM2Bisher));
                berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, GetType());
            }
        }

        /// <summary>
        /// Midday meal so far.
        /// </summary>
        [DataMemberAttribute(Name = "b_be12")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [VomBenutzerAenderbarAttribute]
        public double ernaehrungMittagBisher
        {
            get => _ernaehrungMittagBisher;
            set
            {
                _ernaehrungMittagBisher = value;
                HinweisEigenschaftGeaendert(nameof(ernaehrungMittagBisher));
                berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, GetType());
            }
        }

        /// <summary>
        /// Third intermediate meal so far.
        /// </summary>
        [DataMemberAttribute(Name = "b_be15")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.zm3)]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [VomBenutzerAenderbarAttribute]
        public double ernaehrungZM3Bisher
        {
            get => _ernaehrungZM3Bisher;
            set
            {
                _ernaehrungZM3Bisher = value;
                HinweisEigenschaftGeaendert(nameof(ernaehrungZM3Bisher));
                berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, GetType());
            }
        }

        /// <summary>
        /// Evening meal so far.
        /// </summary>
        [DataMemberAttribute(Name = "b_be18")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.abend)]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [VomBenutzerAenderbarAttribute]
        public double ernaehrungAbendBisher
        {
            get => _ernaehrungAbendBisher;
            set
            {
                _ernaehrungAbendBisher = value;
                HinweisEigenschaftGeaendert(nameof(ernaehrungAbendBisher));
                berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, GetType());
            }
        }

        /// <summary>
        /// Late meal so far. It is the last of the seven slots that trigger the previous-side
        /// total.
        /// </summary>
        [DataMemberAttribute(Name = "b_be20")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [VomBenutzerAenderbarAttribute]
        public double ernaehrungSpaetBisher
        {
            get => _ernaehrungSpaetBisher;
            set
            {
                _ernaehrungSpaetBisher = value;
                HinweisEigenschaftGeaendert(nameof(ernaehrungSpaetBisher));
                berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, GetType());
            }
        }

        /// <summary>
        /// Daily calories so far. No meal setter touches this value; transfers and side copies move
        /// it alongside the meals.
        /// </summary>
        [DataMemberAttribute(Name = "b_ges_kal")]
        [WoerterbucheintragAttribute(eintrag: "wbTherapieBisher", woerterbuchErsetzung: AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung, alternative: "wbKalorienGesamt")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbarAttribute]
        public int gesamtkalorienBisher
        {
            get => _gesamtkalorienBisher;
            set
            {
                _gesamtkalorienBisher = value;
                HinweisEigenschaftGeaendert(nameof(gesamtkalorienBisher));
            }
        }

        /// <summary>
        /// The meal total is marked as computed but is still serialized and can be set directly.
        /// uebertrageErnaehrungNachCT copies it after the slots, so the source's stored total wins
        /// over whatever the slot setters computed on the target.
        /// </summary>
        [DataMemberAttribute(Name = "b_ges_be")]
        [WertBerechnetAttribute]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [WoerterbucheintragAttribute("wbErnaehrungEinheitenGesamtBisher")]
        [VomBenutzerAenderbarAttribute]
        public double gesamtErnaehrungBisher
        {
            get => _gesamtErnaehrungBisher;
            set
            {
                _gesamtErnaehrungBisher = value;
                HinweisEigenschaftGeaendert(nameof(gesamtErnaehrungBisher));
            }
        }

        /// <summary>
        /// Total daily dose so far, without serialization or tags, so no reflection query ever
        /// reads it back. berechneUebersicht computes it as prandial plus basal units.
        /// </summary>
        public double gesamttagesdosisBisher
        {
            get => _gesamttagesdosisBisher;
            set
            {
                _gesamttagesdosisBisher = value;
                HinweisEigenschaftGeaendert(nameof(gesamttagesdosisBisher));
            }
        }

        /// <summary>
        /// Dose per kilogram so far. It is written by berechneUebersichtAnteile and again whenever
        /// gewichtVerlauf changes.
        /// </summary>
        public double gesamttagesdosisGewichtBisher
        {
            get => _gesamttagesdosisGewichtBisher;
            set
            {
                _gesamttagesdosisGewichtBisher = value;
                HinweisEigenschaftGeaendert(nameof(gesamttagesdosisGewichtBisher));
            }
        }

        /// <summary>
        /// Prandial units so far, as the last overview computed them. berechneUebersichtAnteile
        /// reads this stored value for the shares.
        /// </summary>
        public double prandialinsulinAnzahlEinheitenBisher
        {
            get => _prandialinsulinAnzahlEinheitenBisher;
            set
            {
                _prandialinsulinAnzahlEinheitenBisher = value;
                HinweisEigenschaftGeaendert(nameof(prandialinsulinAnzahlEinheitenBisher));
            }
        }

        /// <summary>
        /// Prandial share so far, a whole-number percentage.
        /// </summary>
        public double prandialinsulinAnteilBisher
        {
            get => _prandialinsulinAnteilBisher;
            set
            {
                _prandialinsulinAnteilBisher = value;
                HinweisEigenschaftGeaendert(nameof(prandialinsulinAnteilBisher));
            }
        }

        /// <summary>
        /// Basal units so far, including the daily weekly share outside immerNurStandard.
        /// </summary>
        public double basalinsulinAnzahlEinheitenBisher
        {
            get => _basalinsulinAnzahlEinheitenBisher;
            set
            {
                _basalinsulinAnzahlEinheitenBisher = value;
                HinweisEigenschaftGeaendert(nameof(basalinsulinAnzahlEinheitenBisher));
            }
        }

        /// <summary>
        /// Basal share so far. Together with the prandial share it usually adds up to 100, or both
        /// are 0 when there are no units.
        /// </summary>
        public double basalinsulinAnteilBisher
        {
            get => _basalinsulinAnteilBisher;
            set
            {
                _basalinsulinAnteilBisher = value;
                HinweisEigenschaftGeaendert(nameof(basalinsulinAnteilBisher));
            }
        }

        /// <summary>
        /// Correction factor so far. pruefeObWerteEingegeben includes it because it carries the
        /// previous-side tag.
        /// </summary>
        [DataMemberAttribute(Name = "k_a_kfa")]
        [WoerterbucheintragAttribute(eintrag: "wbTherapieBisher", woerterbuchErsetzung: AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung, alternative: "wbKorrekturfaktor")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbarAttribute]
        public int korrekturfaktorAltinsulinBisher
        {
            get => _korrekturfaktorAltinsulinBisher;
            set
            {
                _korrekturfaktorAltinsulinBisher = value;
                HinweisEigenschaftGeaendert(nameof(korrekturfaktorAltinsulinBisher));
            }
        }

        /// <summary>
        /// Free text listing preparations so far. setzeInsulinpraeparat is the other writer besides
        /// transfers and copies.
        /// </summary>
        [DataMemberAttribute(Name = "praep")]
        [WoerterbucheintragAttribute(eintrag: "wbTherapieBisher", woerterbuchErsetzung: AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung, alternative: "wbInsulinpraeparate")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [ZeichenkettenKonvertierungAttribute]
        [VomBenutzerAenderbarAttribute]
        public string insulinpraeparatBisher
        {
            get => _insulinPraeparatBisher;
            set
            {
                _insulinPraeparatBisher = value;
                HinweisEigenschaftGeaendert(nameof(insulinpraeparatBisher));
            }
        }

        /// <summary>
        /// Pen option so far, converted through AuswahlOption and JaNeinLeer. Unlike the insulin
        /// types, penBisher has no lazy default, so its field stays null until something assigns
        /// it.
        /// </summary>
        [DataMemberAttribute(Name = "bish_pen")]
        [WoerterbucheintragAttribute(eintrag: "wbTherapieBisher", woerterbuchErsetzung: AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung, alternative: "wbPen")]
        public string penBisherSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(penBisher);
            set => penBisher = JaNeinLeer.holeOption(value);
        }

        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbarAttribute]
        public JaNeinLeer penBisher
        {
            get => _penBisherJaNein;
            set
            {
                _penBisherJaNein = value;
                HinweisEigenschaftGeaendert(nameof(penBisher));
            }
        }

        /// <summary>
        /// Bool pen flag so far. This flag, not the JaNeinLeer option, is what clearing, transfers
        /// and the copy from an earlier examination maintain.
        /// </summary>
        [DataMemberAttribute(Name = "pen_b")]
        [WoerterbucheintragAttribute(eintrag: "wbTherapieBisher", woerterbuchErsetzung: AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung, alternative: "wbPen")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbarAttribute]
        public bool PenBisher
        {
            get => _penBisher;
            set
            {
                _penBisher = value;
                HinweisEigenschaftGeaendert(nameof(PenBisher));
            }
        }

        /// <summary>
        /// Smart pen flag so far. It is handled in the same places as the bool pen flag.
        /// </summary>
        [DataMemberAttribute(Name = "smrtpn_b")]
        [WoerterbucheintragAttribute(eintrag: "wbTherapieBisher", woerterbuchErsetzung: AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung, alternative: "wbSmartPen")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbarAttribute]
        public bool SmartPenBisher
        {
            get => _smartPenBisher;
            set
            {
                _smartPenBisher = value;
                HinweisEigenschaftGeaendert(nameof(SmartPenBisher));
            }
        }

        /// <summary>
        /// Average deviating dose. It carries the previous-side tag, so only previous-side checks
        /// and clearing include it.
        /// </summary>
        [DataMemberAttribute(Name = "ins_abw")]
        [WoerterbucheintragAttribute(eintrag: "wbInsulindosisAbweichend")]
        [AnmerkungenWoerterbucheintragAttribute("wbInsulindosisAbweichendAnmerkung")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbarAttribute]
        public double durchschnittlichAbweichendeInsulindosis
        {
            get
            {
                return _durchschnittlichAbweichendeInsulindosis;
            }
            set
            {
                _durchschnittlichAbweichendeInsulindosis = value;
                HinweisEigenschaftGeaendert(nameof(durchschnittlichAbweichendeInsulindosis));
            }
        }

        /// <summary>
        /// Injection count so far as text. It has no side tag, so clearing writes it explicitly and
        /// pruefeObWerteEingegeben never looks at it.
        /// </summary>
        [DataMemberAttribute(Name = "anz_injb")]
        [WoerterbucheintragAttribute(eintrag: "wbInjektionszeitpunkteAnzahlBisher")]
        public string anzahlInjektionszeitpunkteBisher
        {
            get => _anzahlInjektionszeitpunkteBisher;
            set
            {
                _anzahlInjektionszeitpunkteBisher = value;
                HinweisEigenschaftGeaendert(nameof(anzahlInjektionszeitpunkteBisher));
            }
        }

        /// <summary>
        /// Read-out total daily dose. It has no side tag and is touched only by a previous-side
        /// transfer, which zeroes it.
        /// </summary>
        [DataMemberAttribute(Name = "dosausl")]
        [WoerterbucheintragAttribute(eintrag: "wbTagesdosisGesamtAusgelesen")]
        public double gesamttagesdosisAusgelesen
        {
            get => _gesamttagesdosisAusgelesen;
            set
            {
                _gesamttagesdosisAusgelesen = value;
                HinweisEigenschaftGeaendert(nameof(gesamttagesdosisAusgelesen));
            }
        }

        /// <summary>
        /// Read-out total of meal units, handled like the read-out dose.
        /// </summary>
        [DataMemberAttribute(Name = "gkhausl")]
        [WoerterbucheintragAttribute(eintrag: "wbGesamtGrammKohlenhydratePumpeAusgelesen")]
        public double gesamtErnaehrungAusgelesen
        {
            get => _gesamtErnaehrungAusgelesen;
            set
            {
                _gesamtErnaehrungAusgelesen = value;
                HinweisEigenschaftGeaendert(nameof(gesamtErnaehrungAusgelesen));
            }
        }

        /// <summary>
        /// Recommended morning fast units. They are the numerator of insulinprobemorgens and the
        /// units column of the morning display row.
        /// </summary>
        [DataMemberAttribute(Name = "emth_s_mo")]
        [WoerterbucheintragAttribute(eintrag: "wbMorgens", alternative: "wbInsulinSchnellAllgemein", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [InsulintherapieInsulinEinheitenAttribute]
        [VomBenutzerAenderbarAttribute]
        public double altinsulinEinheitenMorgensEmpfohlen
        {
            get => _altinsulinEinheitenMorgensEmpfohlen;
            set
            {
                _altinsulinEinheitenMorgensEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(altinsulinEinheitenMorgensEmpfohlen));
            }
        }

        /// <summary>
        /// Recommended midday fast units, the numerator of insulinprobemittags.
        /// </summary>
        [DataMemberAttribute(Name = "emth_s_mi")]
        [WoerterbucheintragAttribute(eintrag: "wbMittags", alternative: "wbInsulinSchnellAllgemein", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [InsulintherapieInsulinEinheitenAttribute]
        [VomBenutzerAenderbarAttribute]
        public double altinsulinEinheitenMittagsEmpfohlen
        {
            get => _altinsulinEinheitenMittagsEmpfohlen;
            set
            {
                _altinsulinEinheitenMittagsEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(altinsulinEinheitenMittagsEmpfohlen));
            }
        }

        /// <summary>
        /// Recommended evening fast units, the numerator of insulinprobeabends.
        /// </summary>
        [DataMemberAttribute(Name = "emth_s_ab")]
        [WoerterbucheintragAttribute(eintrag: "wbAbends", alternative: "wbInsulinSchnellAllgemein", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.abend)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [InsulintherapieInsulinEinheitenAttribute]
        [VomBenutzerAenderbarAttribute]
        public double altinsulinEinheitenAbendsEmpfohlen
        {
            get => _altinsulinEinheitenAbendsEmpfohlen;
            set
            {
                _altinsulinEinheitenAbendsEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(altinsulinEinheitenAbendsEmpfohlen));
            }
        }

        /// <summary>
        /// Recommended late fast units. No insulinprobe ratio uses them, but the late display row
        /// shows them.
        /// </summary>
        [DataMemberAttribute(Name = "emth_s_sp")]
        [WoerterbucheintragAttribute(eintrag: "wbSpaetMinuskel", alternative: "wbInsulinSchnellAllgemein", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [InsulintherapieInsulinEinheitenAttribute]
        [VomBenutzerAenderbarAttribute]
        public double altinsulinEinheitenSpaetEmpfohlen
        {
            get => _altinsulinEinheitenSpaetEmpfohlen;
            set
            {
                _altinsulinEinheitenSpaetEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(altinsulinEinheitenSpaetEmpfohlen));
            }
        }

        /// <summary>
        /// Recommended morning delayed units, shown in the morning display row and summed as basal.
        /// </summary>
        [DataMemberAttribute(Name = "emth_l_mo")]
        [WoerterbucheintragAttribute(eintrag: "wbMorgens", alternative: "wbEinheitenVerzoegerungsinsulin", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieInsulinEinheitenAttribute]
        [VomBenutzerAenderbarAttribute]
        public double verzoegerungsinsulinEinheitenMorgensEmpfohlen
        {
            get => _verzoegerungsinsulinEinheitenMorgensEmpfohlen;
            set
            {
                _verzoegerungsinsulinEinheitenMorgensEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(verzoegerungsinsulinEinheitenMorgensEmpfohlen));
            }
        }

        /// <summary>
        /// Recommended midday delayed units.
        /// </summary>
        [DataMemberAttribute(Name = "emth_l_mi")]
        [WoerterbucheintragAttribute(eintrag: "wbMittags", alternative: "wbEinheitenVerzoegerungsinsulin", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieInsulinEinheitenAttribute]
        [VomBenutzerAenderbarAttribute]
        public double verzoegerungsinsulinEinheitenMittagsEmpfohlen
        {
            get => _verzoegerungsinsulinEinheitenMittagsEmpfohlen;
            set
            {
                _verzoegerungsinsulinEinheitenMittagsEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(verzoegerungsinsulinEinheitenMittagsEmpfohlen));
            }
        }

        /// <summary>
        /// Recommended evening delayed units.
        /// </summary>
        [DataMemberAttribute(Name = "emth_l_ab")]
        [WoerterbucheintragAttribute(eintrag: "wbAbends", alternative: "wbEinheitenVerzoegerungsinsulin", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.abend)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieInsulinEinheitenAttribute]
        [VomBenutzerAenderbarAttribute]
        public double verzoegerungsinsulinEinheitenAbendsEmpfohlen
        {
            get => _verzoegerungsinsulinEinheitenAbendsEmpfohlen;
            set
            {
                _verzoegerungsinsulinEinheitenAbendsEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(verzoegerungsinsulinEinheitenAbendsEmpfohlen));
            }
        }

        /// <summary>
        /// Recommended late delayed units.
        /// </summary>
        [DataMemberAttribute(Name = "emth_l_sp")]
        [WoerterbucheintragAttribute(eintrag: "wbSpaetMinuskel", alternative: "wbEinheitenVerzoegerungsinsulin", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieInsulinEinheitenAttribute]
        [VomBenutzerAenderbarAttribute]
        public double verzoegerungsinsulinEinheitenSpaetEmpfohlen
        {
            get => _verzoegerungsinsulinEinheitenSpaetEmpfohlen;
            set
            {
                _verzoegerungsinsulinEinheitenSpaetEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(verzoegerungsinsulinEinheitenSpaetEmpfohlen));
            }
        }

        /// <summary>
        /// Serialized form of the recommended morning fast type. uebernehmeTherapieBisher and the
        /// earlier-examination copy reach the typed property rather than this string.
        /// </summary>
        [DataMemberAttribute(Name = "alte_morg")]
        [WoerterbucheintragAttribute(eintrag: "wbMorgens", alternative: "wbInsulinSchnellAllgemeinArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public string altinsulinArtMorgensEmpfohlenSrl
        {
            get => InsulinTypKlar.holeSpeicherWert(altinsulinArtMorgensEmpfohlen);
            set => altinsulinArtMorgensEmpfohlen = InsulinTypKlar.ladeInsulinTyp(value);
        }

        [WoerterbucheintragAttribute(eintrag: "wbMorgens", alternative: "wbInsulinSchnellAllgemeinArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [InsulintherapieStandardAttribute]
        [WertLeerAttribute(leererWert: "---")]
        [VomBenutzerAenderbarAttribute]
        public InsulinTypKlar altinsulinArtMorgensEmpfohlen
        {
            // Lazy empty default. It ensures abkuerzung receives an option object for the morning
            // display row.
            get
            {
                if (_altinsulinArtMorgensEmpfohlen is null)
                {
                    _altinsulinArtMorgensEmpfohlen = InsulinTypKlar.ladeInsulinTypLeer();
                }
                return _altinsulinArtMorgensEmpfohlen;
            }
            set
            {
                _altinsulinArtMorgensEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(altinsulinArtMorgensEmpfohlen));
            }
        }

        /// <summary>
        /// Serialized form of the recommended midday fast type.
        /// </summary>
        [DataMemberAttribute(Name = "alte_mitt")]
        [WoerterbucheintragAttribute(eintrag: "wbMittags", alternative: "wbInsulinSchnellAllgemeinArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public string altinsulinArtMittagsEmpfohlenSrl
        {
            get => InsulinTypKlar.holeSpeicherWert(altinsulinArtMittagsEmpfohlen);
            set => altinsulinArtMittagsEmpfohlen = InsulinTypKlar.ladeInsulinTyp(value);
        }

        [WoerterbucheintragAttribute(eintrag: "wbMittags", alternative: "wbInsulinSchnellAllgemeinArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [InsulintherapieStandardAttribute]
        [WertLeerAttribute(leererWert: "---")]
        [VomBenutzerAenderbarAttribute]
        public InsulinTypKlar altinsulinArtMittagsEmpfohlen
        {
            get
            {
                if (_altinsulinArtMittagsEmpfohlen is null)
                {
                    _altinsulinArtMittagsEmpfohlen = InsulinTypKlar.ladeInsulinTypLeer();
                }
                return _altinsulinArtMittagsEmpfohlen;
            }
            set
            {
                _altinsulinArtMittagsEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(altinsulinArtMittagsEmpfohlen));
            }
        }

        /// <summary>
        /// Serialized form of the recommended evening fast type.
        /// </summary>
        [DataMemberAttribute(Name = "alte_abend")]
        [WoerterbucheintragAttribute(eintrag: "wbAbends", alternative: "wbInsulinSchnellAllgemeinArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public string altinsulinArtAbendsEmpfohlenSrl
        {
            get => InsulinTypKlar.holeSpeicherWert(altinsulinArtAbendsEmpfohlen);
            set => altinsulinArtAbendsEmpfohlen = InsulinTypKlar.ladeInsulinTyp(value);
        }

        [WoerterbucheintragAttribute(eintrag: "wbAbends", alternative: "wbInsulinSchnellAllgemeinArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.abend)]
        [InsulintherapieStandardAttribute]
        [WertLeerAttribute(leererWert: "---")]
        [VomBenutzerAenderbarAttribute]
        public InsulinTypKlar altinsulinArtAbendsEmpfohlen
        {
            get
            {
                if (_altinsulinArtAbendsEmpfohlen is null)
                {
                    _altinsulinArtAbendsEmpfohlen = InsulinTypKlar.ladeInsulinTypLeer();
                }
                return _altinsulinArtAbendsEmpfohlen;
            }
            set
            {
                _altinsulinArtAbendsEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(altinsulinArtAbendsEmpfohlen));
            }
        }

        /// <summary>
        /// Serialized form of the recommended late fast type.
        /// </summary>
        [DataMemberAttribute(Name = "alte_spat")]
        [WoerterbucheintragAttribute(eintrag: "wbSpaetMinuskel", alternative: "wbInsulinSchnellAllgemeinArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public string altinsulinArtSpaetEmpfohlenSrl
        {
            get => InsulinTypKlar.holeSpeicherWert(altinsulinArtSpaetEmpfohlen);
            set => altinsulinArtSpaetEmpfohlen = InsulinTypKlar.ladeInsulinTyp(value);
        }

        [WoerterbucheintragAttribute(eintrag: "wbSpaetMinuskel", alternative: "wbInsulinSchnellAllgemeinArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [InsulintherapieStandardAttribute]
        [WertLeerAttribute(leererWert: "---")]
        [VomBenutzerAenderbarAttribute]
        public InsulinTypKlar altinsulinArtSpaetEmpfohlen
        {
            get
            {
                if (_altinsulinArtSpaetEmpfohlen is null)
                {
                    _altinsulinArtSpaetEmpfohlen = InsulinTypKlar.ladeInsulinTypLeer();
                }
                return _altinsulinArtSpaetEmpfohlen;
            }
            set
            {
                _altinsulinArtSpaetEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(altinsulinArtSpaetEmpfohlen));
            }
        }

        /// <summary>
        /// The recommended delayed type strings are shown as they are in the struktCTTherapie rows,
        /// while the fast types are abbreviated from their long names.
        /// </summary>
        [DataMemberAttribute(Name = "type_morg")]
        [WoerterbucheintragAttribute(eintrag: "wbMorgens", alternative: "wbInsulinVerzoegArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public string verzoegerungsinsulinArtMorgensEmpfohlenSrl
        {
            get => InsulinTypVerzoegert.holeSpeicherWert(verzoegerungsinsulinArtMorgensEmpfohlen);
            set => verzoegerungsinsulinArtMorgensEmpfohlen = InsulinTypVerzoegert.ladeInsulinTyp(value);
        }

        [WoerterbucheintragAttribute(eintrag: "wbMorgens", alternative: "wbInsulinVerzoegArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [InsulintherapieStandardAttribute]
        [WertLeerAttribute(leererWert: "---")]
        [VomBenutzerAenderbarAttribute]
        public InsulinTypVerzoegert verzoegerungsinsulinArtMorgensEmpfohlen
        {
            get
            {
                if (_verzoegerungsinsulinArtMorgensEmpfohlen is null)
                {
                    _verzoegerungsinsulinArtMorgensEmpfohlen = InsulinTypVerzoegert.ladeInsulinTypLeer();
                }
                return _verzoegerungsinsulinArtMorgensEmpfohlen;
            }
            set
            {
                _verzoegerungsinsulinArtMorgensEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(verzoegerungsinsulinArtMorgensEmpfohlen));
            }
        }

        /// <summary>
        /// Serialized form of the recommended midday delayed type.
        /// </summary>
        [DataMemberAttribute(Name = "type_mitt")]
        [WoerterbucheintragAttribute(eintrag: "wbMittags", alternative: "wbInsulinVerzoegArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public string verzoegerungsinsulinArtMittagsEmpfohlenSrl
        {
            get => InsulinTypVerzoegert.holeSpeicherWert(verzoegerungsinsulinArtMittagsEmpfohlen);
            set => verzoegerungsinsulinArtMittagsEmpfohlen = InsulinTypVerzoegert.ladeInsulinTyp(value);
        }

        [WoerterbucheintragAttribute(eintrag: "wbMittags", alternative: "wbInsulinVerzoegArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [InsulintherapieStandardAttribute]
        [WertLeerAttribute(leererWert: "---")]
        [VomBenutzerAenderbarAttribute]
        public InsulinTypVerzoegert verzoegerungsinsulinArtMittagsEmpfohlen
        {
            get
            {
                if (_verzoegerungsinsulinArtMittagsEmpfohlen is null)
                {
                    _verzoegerungsinsulinArtMittagsEmpfohlen = InsulinTypVerzoegert.ladeInsulinTypLeer();
                }
                return _verzoegerungsinsulinArtMittagsEmpfohlen;
            }
            set
            {
                _verzoegerungsinsulinArtMittagsEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(verzoegerungsinsulinArtMittagsEmpfohlen));
            }
        }

        /// <summary>
        /// Serialized form of the recommended evening delayed type.
        /// </summary>
        [DataMemberAttribute(Name = "type_abend")]
        [WoerterbucheintragAttribute(eintrag: "wbAbends", alternative: "wbInsulinVerzoegArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public string verzoegerungsinsulinArtAbendsEmpfohlenSrl
        {
            get => InsulinTypVerzoegert.holeSpeicherWert(verzoegerungsinsulinArtAbendsEmpfohlen);
            set => verzoegerungsinsulinArtAbendsEmpfohlen = InsulinTypVerzoegert.ladeInsulinTyp(value);
        }

        [WoerterbucheintragAttribute(eintrag: "wbAbends", alternative: "wbInsulinVerzoegArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.abend)]
        [InsulintherapieStandardAttribute]
        [WertLeerAttribute(leererWert: "---")]
        [VomBenutzerAenderbarAttribute]
        public InsulinTypVerzoegert verzoegerungsinsulinArtAbendsEmpfohlen
        {
            get
            {
                if (_verzoegerungsinsulinArtAbendsEmpfohlen is null)
                {
                    _verzoegerungsinsulinArtAbendsEmpfohlen = InsulinTypVerzoegert.ladeInsulinTypLeer();
                }
                return _verzoegerungsinsulinArtAbendsEmpfohlen;
            }
            set
            {
                _verzoegerungsinsulinArtAbendsEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(verzoegerungsinsulinArtAbendsEmpfohlen));
            }
        }

        /// <summary>
        /// Serialized form of the recommended late delayed type.
        /// </summary>
        [DataMemberAttribute(Name = "type_spat")]
        [WoerterbucheintragAttribute(eintrag: "wbSpaetMinuskel", alternative: "wbInsulinVerzoegArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public string verzoegerungsinsulinArtSpaetEmpfohlenSrl
        {
            get => InsulinTypVerzoegert.holeSpeicherWert(verzoegerungsinsulinArtSpaetEmpfohlen);
            set => verzoegerungsinsulinArtSpaetEmpfohlen = InsulinTypVerzoegert.ladeInsulinTyp(value);
        }

        [WoerterbucheintragAttribute(eintrag: "wbSpaetMinuskel", alternative: "wbInsulinVerzoegArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [InsulintherapieStandardAttribute]
        [WertLeerAttribute(leererWert: "---")]
        [VomBenutzerAenderbarAttribute]
        public InsulinTypVerzoegert verzoegerungsinsulinArtSpaetEmpfohlen
        {
            get
            {
                if (_verzoegerungsinsulinArtSpaetEmpfohlen is null)
                {
                    _verzoegerungsinsulinArtSpaetEmpfohlen = InsulinTypVerzoegert.ladeInsulinTypLeer();
                }
                return _verzoegerungsinsulinArtSpaetEmpfohlen;
            }
            set
            {
                _verzoegerungsinsulinArtSpaetEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(verzoegerungsinsulinArtSpaetEmpfohlen));
            }
        }

        /// <summary>
        /// Recommended weekly dose. As on the previous side, only its daily share enters the basal
        /// total.
        /// </summary>
        [DataMemberAttribute(Name = "wi_d_e")]
        [WoerterbucheintragAttribute(eintrag: "wbWocheninsulin", alternative: "wbWocheninsulinEinheiten", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [AnmerkungenWoerterbucheintragAttribute("wbWocheninsulinDosisInfo")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.wocheninsulin)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.wocheninsulin)]
        [InsulintherapieInsulinEinheitenAttribute]
        [InsulintherapieStandardAttribute]
        [VomBenutzerAenderbarAttribute]
        public double DosisWocheninsulinEmpfohlen
        {
            get => _dosisWocheninsulinEmpfohlen;
            set
            {
                _dosisWocheninsulinEmpfohlen = value;
                // The daily share is derived before the weekly notice, in the same order as the
                // previous-side setter.
                DosisWocheninsulinTaeglichEmpfohlen = berechneTaeglicheWochendosis(value);
                HinweisEigenschaftGeaendert(nameof(DosisWocheninsulinEmpfohlen));
            }
        }

        /// <summary>
        /// Recommended daily share of the weekly dose. HoleTaeglicheDosisWocheninsulin reads it for
        /// the empfohlen side.
        /// </summary>
        [DataMemberAttribute(Name = "wi_dt_e")]
        [WoerterbucheintragAttribute(eintrag: "wbWocheninsulinTagesdosis", tageszeit: AuflistungenInsulinTherapie.tageszeiten.wocheninsulin, bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [QuaroVio.Allgemein.AttributKlassen.Insulintherapie.InsulintherapieInsulineinheitenWochenTagesDosisAttribute]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public double DosisWocheninsulinTaeglichEmpfohlen
        {
            get => _dosisWocheninsulinTaeglichEmpfohlen;
            set
            {
                _dosisWocheninsulinTaeglichEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(DosisWocheninsulinTaeglichEmpfohlen));
            }
        }

        /// <summary>
        /// Serialized form of the recommended weekly type.
        /// </summary>
        [DataMemberAttribute(Name = "wi_a_e")]
        [WoerterbucheintragAttribute(eintrag: "wbWocheninsulin", alternative: "wbWocheninsulinArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public string InsulinTypWocheEmpfohlenSrl
        {
            get => InsulinTypWoche.holeSpeicherWert(InsulinTypWocheEmpfohlen);
            set => InsulinTypWocheEmpfohlen = InsulinTypWoche.ladeInsulinTyp(value);
        }

       [WoerterbucheintragAttribute(eintrag: "wbWocheninsulin", alternative: "wbWocheninsulinArt", bishEmpf: AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieArtAttribute(AuflistungenInsulinTherapie.insulinTyp.wocheninsulin)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.wocheninsulin)]
        [InsulintherapieStandardAttribute]
        [WertLeerAttribute(leererWert: "---")]
        [VomBenutzerAenderbarAttribute]
        public InsulinTypWoche InsulinTypWocheEmpfohlen
        {
            // Recommended weekly type with a lazy empty default.
            get
            {
                if (_insulinTypWocheEmpfohlen is null)
                {
                    _insulinTypWocheEmpfohlen = InsulinTypWoche.ladeInsulinTypLeer();
                }
                return _insulinTypWocheEmpfohlen;
            }
            set
            {
                _insulinTypWocheEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(InsulinTypWocheEmpfohlen));
            }
        }

        /// <summary>
        /// Recommended breakfast. It is the first entry of the display list and part of the
        /// denominator of insulinprobemorgens.
        /// </summary>
        [DataMemberAttribute(Name = "e_be07")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [VomBenutzerAenderbarAttribute]
        public double ernaehrungFruehEmpfohlen
        {
            get => _ernaehrungFruehEmpfohlen;
            set
            {
                _ernaehrungFruehEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(ernaehrungFruehEmpfohlen));
                berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, GetType());
            }
        }

        /// <summary>
        /// Recommended first intermediate meal. insulinprobemorgens adds it to breakfast, so
        /// morning fast units are related to both.
        /// </summary>
        [DataMemberAttribute(Name = "e_be09")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.zm1)]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [VomBenutzerAenderbarAttribute]
        public double ernaehrungZM1Empfohlen
        {
            get => _ernaehrungZM1Empfohlen;
            set
            {
                _ernaehrungZM1Empfohlen = value;
                HinweisEigenschaftGeaendert(nameof(ernaehrungZM1Empfohlen));
                berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, GetType());
            }
        }

        /// <summary>
        /// Recommended second intermediate meal. It is shown in the list, but no ratio uses it.
        /// </summary>
        [DataMemberAttribute(Name = "e_be10")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.zm2)]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [VomBenutzerAenderbarAttribute]
        public double ernaehrungZM2Empfohlen
        {
            get => _ernaehrungZM2Empfohlen;
            set
            {
                _ernaehrungZM2Empfohlen = value;
                HinweisEigenschaftGeaendert(nameof(ernaehrungZM2Empfohlen));
                berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, GetType());
            }
        }

        /// <summary>
        /// Recommended midday meal, the denominator of insulinprobemittags.
        /// </summary>
        [DataMemberAttribute(Name = "e_be12")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [VomBenutzerAenderbarAttribute]
        public double ernaehrungMittagEmpfohlen
        {
            get => _ernaehrungMittagEmpfohlen;
            set
            {
                _ernaehrungMittagEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(ernaehrungMittagEmpfohlen));
                berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, GetType());
            }
        }

        /// <summary>
        /// Recommended third intermediate meal.
        /// </summary>
        [DataMemberAttribute(Name = "e_be15")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.zm3)]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [VomBenutzerAenderbarAttribute]
        public double ernaehrungZM3Empfohlen
        {
            get => _ernaehrungZM3Empfohlen;
            set
            {
                _ernaehrungZM3Empfohlen = value;
                HinweisEigenschaftGeaendert(nameof(ernaehrungZM3Empfohlen));
                berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, GetType());
            }
        }

        /// <summary>
        /// Recommended evening meal, the denominator of insulinprobeabends.
        /// </summary>
        [DataMemberAttribute(Name = "e_be18")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.abend)]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [VomBenutzerAenderbarAttribute]
        public double ernaehrungAbendEmpfohlen
        {
            get => _ernaehrungAbendEmpfohlen;
            set
            {
                _ernaehrungAbendEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(ernaehrungAbendEmpfohlen));
                berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, GetType());
            }
        }

        /// <summary>
        /// Recommended late meal, the seventh and last list entry.
        /// </summary>
        [DataMemberAttribute(Name = "e_be20")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieTageszeitAttribute(tageszeit: AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [VomBenutzerAenderbarAttribute]
        public double ernaehrungSpaetEmpfohlen
        {
            get => _ernaehrungSpaetEmpfohlen;
            set
            {
                _ernaehrungSpaetEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(ernaehrungSpaetEmpfohlen));
                berechneGesamtErnaehrung(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, GetType());
            }
        }

        /// <summary>
        /// Recommended daily calories. uebernehmeTherapieBisher fills it from the previous value.
        /// </summary>
        [DataMemberAttribute(Name = "e_ges_kal")]
        [WoerterbucheintragAttribute(eintrag: "wbTherapieEmpfohlen", woerterbuchErsetzung: AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung, alternative: "wbKalorienGesamt")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbarAttribute]
        public int gesamtkalorienEmpfohlen
        {
            get => _gesamtkalorienEmpfohlen;
            set
            {
                _gesamtkalorienEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(gesamtkalorienEmpfohlen));
            }
        }

        /// <summary>
        /// Recommended meal total. It is recomputed by each recommended slot setter and overwritten
        /// by a copied total in uebertrageErnaehrungNachCT.
        /// </summary>
        [DataMemberAttribute(Name = "e_ges_be")]
        [WertBerechnetAttribute]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [WoerterbucheintragAttribute("wbErnaehrungEinheitenGesamtEmpfohlen")]
        [VomBenutzerAenderbarAttribute]
        public double gesamtErnaehrungEmpfohlen
        {
            get => _gesamtErnaehrungEmpfohlen;
            set
            {
                _gesamtErnaehrungEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(gesamtErnaehrungEmpfohlen));
            }
        }

        /// <summary>
        /// Recommended total daily dose, filled only by berechneUebersicht.
        /// </summary>
        public double gesamttagesdosisEmpfohlen
        {
            get => _gesamttagesdosisEmpfohlen;
            set
            {
                _gesamttagesdosisEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(gesamttagesdosisEmpfohlen));
            }
        }

        /// <summary>
        /// Recommended dose per kilogram. It is also refreshed whenever gewichtVerlauf is assigned.
        /// </summary>
        public double gesamttagesdosisGewichtEmpfohlen
        {
            get => _gesamttagesdosisGewichtEmpfohlen;
            set
            {
                _gesamttagesdosisGewichtEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(gesamttagesdosisGewichtEmpfohlen));
            }
        }

        /// <summary>
        /// Recommended prandial units, stored for the share computation.
        /// </summary>
        public double prandialinsulinAnzahlEinheitenEmpfohlen
        {
            get => _prandialinsulinAnzahlEinheitenEmpfohlen;
            set
            {
                _prandialinsulinAnzahlEinheitenEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(prandialinsulinAnzahlEinheitenEmpfohlen));
            }
        }

        /// <summary>
        /// Recommended prandial share in whole percent.
        /// </summary>
        public double prandialinsulinAnteilEmpfohlen
        {
            get => _prandialinsulinAnteilEmpfohlen;
            set
            {
                _prandialinsulinAnteilEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(prandialinsulinAnteilEmpfohlen));
            }
        }

        /// <summary>
        /// Recommended basal units.
        /// </summary>
        public double basalinsulinAnzahlEinheitenEmpfohlen
        {
            get => _basalinsulinAnzahlEinheitenEmpfohlen;
            set
            {
                _basalinsulinAnzahlEinheitenEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(basalinsulinAnzahlEinheitenEmpfohlen));
            }
        }

        /// <summary>
        /// Recommended basal share in whole percent.
        /// </summary>
        public double basalinsulinAnteilEmpfohlen
        {
            get => _basalinsulinAnteilEmpfohlen;
            set
            {
                _basalinsulinAnteilEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(basalinsulinAnteilEmpfohlen));
            }
        }

        /// <summary>
        /// Recommended correction factor. The struktCTTherapie conversion repeats this single value
        /// in all four rows.
        /// </summary>
        [DataMemberAttribute(Name = "emth_fakto")]
        [WoerterbucheintragAttribute(eintrag: "wbTherapieEmpfohlen", woerterbuchErsetzung: AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung, alternative: "wbKorrekturfaktor")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbarAttribute]
        public int korrekturfaktorAltinsulinEmpfohlen
        {
            get => _korrekturfaktorAltinsulinEmpfohlen;
            set
            {
                _korrekturfaktorAltinsulinEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(korrekturfaktorAltinsulinEmpfohlen));
            }
        }

        /// <summary>
        /// Serialized form of the recommended JaNeinLeer pen option.
        /// </summary>
        [DataMemberAttribute(Name = "emth_pen")]
        [WoerterbucheintragAttribute(eintrag: "wbTherapieEmpfohlen", woerterbuchErsetzung: AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung, alternative: "wbPen")]
        public string penEmpfohlenSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(penEmpfohlen);
            set => penEmpfohlen = JaNeinLeer.holeOption(value);
        }

        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbarAttribute]
        public JaNeinLeer penEmpfohlen
        {
            get => _penEmpfohlenJaNein;
            set
            {
                _penEmpfohlenJaNein = value;
                HinweisEigenschaftGeaendert(nameof(penEmpfohlen));
            }
        }

        /// <summary>
        /// Recommended bool pen flag, copied from PenBisher by uebernehmeTherapieBisher.
        /// </summary>
        [DataMemberAttribute(Name = "pen_e")]
        [WoerterbucheintragAttribute(eintrag: "wbTherapieEmpfohlen", woerterbuchErsetzung: AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung, alternative: "wbPen")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbarAttribute]
        public bool PenEmpfohlen
        {
            get => _penEmpfohlen;
            set
            {
                _penEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(PenEmpfohlen));
            }
        }

        /// <summary>
        /// Recommended smart pen flag.
        /// </summary>
        [DataMemberAttribute(Name = "smrtpn_e")]
        [WoerterbucheintragAttribute(eintrag: "wbTherapieEmpfohlen", woerterbuchErsetzung: AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung, alternative: "wbSmartPen")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbarAttribute]
        public bool SmartPenEmpfohlen
        {
            get => _smartPenEmpfohlen;
            set
            {
                _smartPenEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(SmartPenEmpfohlen));
            }
        }

        /// <summary>
        /// Recommended preparation text, written by transfers, copies and setzeInsulinpraeparat.
        /// </summary>
        [DataMemberAttribute(Name = "e_praep")]
        [WoerterbucheintragAttribute(eintrag: "wbTherapieEmpfohlen", woerterbuchErsetzung: AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung, alternative: "wbInsulinpraeparate")]
        [BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [ZeichenkettenKonvertierungAttribute]
        [VomBenutzerAenderbarAttribute]
        public string insulinpraeparatEmpfohlen
        {
            get => _insulinPraeparatEmpfohlen;
            set
            {
                _insulinPraeparatEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(insulinpraeparatEmpfohlen));
            }
        }

        /// <summary>
        /// Recommended injection count as text. uebertrageNachCT computes it from the source's
        /// recommended units.
        /// </summary>
        [DataMemberAttribute(Name = "anz_inje")]
        [WoerterbucheintragAttribute(eintrag: "wbInjektionszeitpunkteAnzahlEmpfohlen")]
        public string anzahlInjektionszeitpunkteEmpfohlen
        {
            get => _anzahlInjektionszeitpunkteEmpfohlen;
            set
            {
                _anzahlInjektionszeitpunkteEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(anzahlInjektionszeitpunkteEmpfohlen));
            }
        }

        /// <summary>
        /// Pump text without a side tag, so neither clearing nor the value checks include it.
        /// </summary>
        [DataMemberAttribute(Name = "pumpe")]
        [WoerterbucheintragAttribute(eintrag: "wbPumpeAID")]
        public string pumpe
        {
            get => _pumpe;
            set
            {
                _pumpe = value;
                HinweisEigenschaftGeaendert(nameof(pumpe));
            }
        }

        /// <summary>
        /// Returns the record through the implicit conversion below, so every read builds a new
        /// seven-entry list from the current recommended meals.
        /// </summary>
        public List<struktErnaehrung> lstErnaehrung { get => this; }
        /// <summary>
        /// Also converts on every read, producing four display rows from the current recommended
        /// insulin values.
        /// </summary>
        public List<struktCTTherapie> lstTherapie { get => this; }

        /// <summary>
        /// Ratio of recommended morning fast units to breakfast plus first intermediate meal, or 0
        /// when those meals sum to zero or less. For example, 6 units over meals of 4 and 1 give
        /// 1.2.
        /// </summary>
        public double insulinprobemorgens
        {
            get
            {
                double insulinprobe = 0;
                if (ernaehrungFruehEmpfohlen + ernaehrungZM1Empfohlen > 0) insulinprobe = altinsulinEinheitenMorgensEmpfohlen / (ernaehrungFruehEmpfohlen + ernaehrungZM1Empfohlen);
                return insulinprobe;
            }
        }

        /// <summary>
        /// Midday ratio over the midday meal alone, or 0 when that meal is zero or negative. For
        /// example, 9 units over 6 give 1.5.
        /// </summary>
        public double insulinprobemittags
        {
            get
            {
                double insulinprobe = 0;
                if (ernaehrungMittagEmpfohlen > 0) insulinprobe = altinsulinEinheitenMittagsEmpfohlen / ernaehrungMittagEmpfohlen;
                return insulinprobe;
            }
        }

        /// <summary>
        /// Evening ratio over the evening meal alone, with the same zero guard.
        /// </summary>
        public double insulinprobeabends
        {
            get
            {
                double insulinprobe = 0;
                if (ernaehrungAbendEmpfohlen > 0) insulinprobe = altinsulinEinheitenAbendsEmpfohlen / ernaehrungAbendEmpfohlen;
                return insulinprobe;
            }
        }

        /// <summary>
        /// Kind of examination used by holeGewichtFuerBerechnungGesamttagesdosis. Setting it raises
        /// no notice and triggers no recompute.
        /// </summary>
        public AuflistungenVerlauf.artUntersuchung artVerlaufsuntersuchung { get => _artVerlaufsuntersuchung; set => _artVerlaufsuntersuchung = value; }
        /// <summary>
        /// Setting the current weight recomputes the dose per kilogram for both sides from the
        /// stored total daily doses. The totals are not recomputed here, so they must already be
        /// current.
        /// </summary>
        public double gewichtVerlauf
        {
            get => _gewichtVerlauf;
            set
            {
                _gewichtVerlauf = value;
                // Both sides are refreshed, because either side may take the current weight,
                // depending on the examination kind and on which weight is positive.
                gesamttagesdosisGewichtBisher = berechneGesamttagesdosisProKG(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, gesamttagesdosisBisher);
                gesamttagesdosisGewichtEmpfohlen = berechneGesamttagesdosisProKG(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, gesamttagesdosisEmpfohlen);
            }
        }
        /// <summary>
        /// Admission weight. Assigning it alone changes nothing until gewichtVerlauf is set again
        /// or an overview is computed.
        /// </summary>
        public double gewichtAufnahmeVerlauf { get => _gewichtAufnahmeVerlauf; set => _gewichtAufnahmeVerlauf = value; }

        /// <summary>
        /// Both overrides are excluded from copying by KopierenNichtErlaubtAttribute. The alias
        /// comes from the inherited BEZEICHNUNGXMLALIAS.
        /// </summary>
        [KopierenNichtErlaubtAttribute]
        public override string xmlAlias => BEZEICHNUNGXMLALIAS;
        [KopierenNichtErlaubtAttribute]
        public override string bezeichnungTabelle => _bezeichnungTabelle;

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Leaves every field at its initializer. The insulin types are filled lazily on first
        /// read.
        /// </summary>
        public CT() { }

        /// <summary>
        /// Assigns the date through the redeclared property, so creating the object already raises
        /// a change notice for it.
        /// </summary>
        public CT(int patNum, DateTime datum)
        {
            patnummer = patNum;
            untersuchungsdatum = datum;
        }

        #endregion

        #region Methoden öffentlich

        #region Berechnungen

        /// <summary>
        /// Computes the chosen side's totals on ergebnis by calling ergebnis's own methods, so the
        /// reflection reads ergebnis's values, not this record's. Only immerNurStandard changes the
        /// prandial and basal split; every other mode value takes the general path. The method
        /// returns the same object it was given.
        /// </summary>
        public CT berechneUebersicht(CT ergebnis, AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen, AuflistungenInsulinTherapie.artInsulinTherapie artInsulintherapie)
        {
            switch (bisherEmpfohlen)
            {
                case AuflistungenInsulinTherapie.bisherEmpfohlen.bisher:
                    // The total daily dose is computed anew from both sums rather than from the
                    // two stored counts assigned next. For fast 6, 8, 10, 4, delayed 12 and 14 and
                    // no weekly dose, the general path gives 28 prandial, 26 basal and 54 total.
                    ergebnis.gesamttagesdosisBisher = ergebnis.berechneGesamttagesdosis(bisherEmpfohlen, artInsulintherapie);
                    ergebnis.prandialinsulinAnzahlEinheitenBisher = ergebnis.berechnePrandialinsulinAnzahlEinheiten(bisherEmpfohlen, artInsulintherapie);
                    ergebnis.basalinsulinAnzahlEinheitenBisher = ergebnis.berechneBasalinuslinAnzahlEinheiten(bisherEmpfohlen, artInsulintherapie);
                    break;
                case AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen:
                    ergebnis.gesamttagesdosisEmpfohlen = ergebnis.berechneGesamttagesdosis(bisherEmpfohlen, artInsulintherapie);
                    ergebnis.prandialinsulinAnzahlEinheitenEmpfohlen = ergebnis.berechnePrandialinsulinAnzahlEinheiten(bisherEmpfohlen, artInsulintherapie);
                    ergebnis.basalinsulinAnzahlEinheitenEmpfohlen = ergebnis.berechneBasalinuslinAnzahlEinheiten(bisherEmpfohlen, artInsulintherapie);
                    break;
            }
            // Shares and dose per kilogram depend on the counts just stored, so this call must
            // come after the switch.
            ergebnis.berechneUebersichtAnteile(ergebnis, bisherEmpfohlen);
            return ergebnis;
        }

        /// <summary>
        /// Divides the chosen side's total by the weight and splits units into percentages. The
        /// units for the shares are read from the instance the method runs on, while the
        /// per-kilogram value uses ergebnis. berechneUebersicht calls it on ergebnis itself, so
        /// there both are the same object.
        /// </summary>
        public CT berechneUebersichtAnteile(CT ergebnis, AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen)
        {
            switch (bisherEmpfohlen)
            {
                case AuflistungenInsulinTherapie.bisherEmpfohlen.bisher:
                    ergebnis.gesamttagesdosisGewichtBisher = ergebnis.berechneGesamttagesdosisProKG(bisherEmpfohlen, ergebnis.gesamttagesdosisBisher);
                    // With 28 prandial and 26 basal units, the prandial share is 52 and the basal
                    // share 48, since 100 times 28 over 54 is about 51.85.
                    ergebnis.prandialinsulinAnteilBisher = ergebnis.berechnePrandialinsulinAnteil(prandialinsulinAnzahlEinheitenBisher, basalinsulinAnzahlEinheitenBisher);
                    ergebnis.basalinsulinAnteilBisher = ergebnis.berechneBasalinsulinAnteil(prandialinsulinAnzahlEinheitenBisher, basalinsulinAnzahlEinheitenBisher);
                    break;
                case AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen:
                    ergebnis.gesamttagesdosisGewichtEmpfohlen = ergebnis.berechneGesamttagesdosisProKG(bisherEmpfohlen, ergebnis.gesamttagesdosisEmpfohlen);
                    ergebnis.prandialinsulinAnteilEmpfohlen = ergebnis.berechnePrandialinsulinAnteil(prandialinsulinAnzahlEinheitenEmpfohlen, basalinsulinAnzahlEinheitenEmpfohlen);
                    ergebnis.basalinsulinAnteilEmpfohlen = ergebnis.berechneBasalinsulinAnteil(prandialinsulinAnzahlEinheitenEmpfohlen, basalinsulinAnzahlEinheitenEmpfohlen);
                    break;
            }
            return ergebnis;
        }

        /// <summary>
        /// Adds the per-time injection counts for morning, midday, evening and late on the given
        /// side and returns the sum as text, because the count fields are strings. The weekly
        /// insulin and the meal slots are not counted.
        /// </summary>
        public string berechneAnzahlInjektionen(AuflistungenInsulinTherapie.bisherEmpfohlen therapieBisherEmpfohlen)
        {
            int anzahlInjektionen = 0;
            anzahlInjektionen += berechneAnzahlInjektionen(therapieBisherEmpfohlen, AuflistungenInsulinTherapie.tageszeiten.frueh);
            anzahlInjektionen += berechneAnzahlInjektionen(therapieBisherEmpfohlen, AuflistungenInsulinTherapie.tageszeiten.mittag);
            anzahlInjektionen += berechneAnzahlInjektionen(therapieBisherEmpfohlen, AuflistungenInsulinTherapie.tageszeiten.abend);
            anzahlInjektionen += berechneAnzahlInjektionen(therapieBisherEmpfohlen, AuflistungenInsulinTherapie.tageszeiten.spaet);
            return anzahlInjektionen.ToString();
        }

        /// <summary>
        /// Gets the fast and delayed units for one side and time and passes their sum to
        /// holeAnzahlInjektionen. For morning fast 6 and delayed 12, it passes 18.
        /// </summary>
        private int berechneAnzahlInjektionen(AuflistungenInsulinTherapie.bisherEmpfohlen therapieBisherEmpfohlen, AuflistungenInsulinTherapie.tageszeiten tageszeit)
        {
            double ergebnisKurz;
            double ergebnisVerzoeg;
            Tuple<double, double> ergebnis = berechneAnzahlEinheiten(therapieBisherEmpfohlen, tageszeit);
            ergebnisKurz = ergebnis.Item1;
            ergebnisVerzoeg = ergebnis.Item2;
            return holeAnzahlInjektionen(ergebnisKurz + ergebnisVerzoeg);
        }

        /// <summary>
        /// Sum of prandial and basal units in the given mode. Each call runs both reflection
        /// queries again.
        /// </summary>
        private double berechneGesamttagesdosis(AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen, AuflistungenInsulinTherapie.artInsulinTherapie artInsulintherapie)
        {
            return berechnePrandialinsulinAnzahlEinheiten(bisherEmpfohlen, artInsulintherapie) + berechneBasalinuslinAnzahlEinheiten(bisherEmpfohlen, artInsulintherapie);
        }

        /// <summary>
        /// Dose per kilogram rounded to three decimals, or 0 when no positive weight is available.
        /// For example, 54 units at 90 kg give 0.6.
        /// </summary>
        private double berechneGesamttagesdosisProKG(AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen, double gesamttagesdosis)
        {
            double rueckgabe = 0;
            double gewichtBerechnung = holeGewichtFuerBerechnungGesamttagesdosis(bisherEmpfohlen);
            if (gewichtBerechnung > 0)
            {
                rueckgabe = Math.Round(gesamttagesdosis / gewichtBerechnung, 3);
            }
            return rueckgabe;
        }

        /// <summary>
        /// Sums the chosen side's fast-insulin unit properties found by reflection: the four
        /// per-time values in this class. Weekly insulin is excluded by its own kind tag. The
        /// unboxing cast requires every matching property to be a double, so a differently typed
        /// property with these tags would throw InvalidCastException here.
        /// </summary>
        private double berechnePrandialinsulinAnzahlEinheiten(AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen, AuflistungenInsulinTherapie.artInsulinTherapie artInsulintherapie)
        {
            double anzahlEinheiten = 0.0;
            // das Kraftakt: suchen aller Felder welches die genannten Bediungen erfüllen
            var query = GetType().GetProperties()
            .Where(eig => Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute))
                && Attribute.IsDefined(eig, typeof(InsulintherapieInsulinEinheitenAttribute))
                && Attribute.IsDefined(eig, typeof(InsulintherapieArtAttribute))
                && Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute))
                && ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(bisherEmpfohlen)
                && ((InsulintherapieArtAttribute)Attribute.GetCustomAttribute(eig, typeof(InsulintherapieArtAttribute))).insulintyp.Equals(AuflistungenInsulinTherapie.insulinTyp.schnell));
            foreach (PropertyInfo elementInfo in query)
            {
                // In the immerNurStandard mode, the late fast value is left out here, because
                // berechneBasalinuslinAnzahlEinheiten counts it as basal in that mode. For fast 6,
                // 8, 10, 4, this gives 24 prandial and 4 basal.
                if (artInsulintherapie == AuflistungenInsulinTherapie.artInsulinTherapie.immerNurStandard)
                {
                    // Tageszeiten muss bei Berechnnung "Standard" ausgeschlossen werden
                    var insulinTageszeiten = elementInfo.GetCustomAttribute<InsulintherapieTageszeitAttribute>(true);
                    if (insulinTageszeiten != null && insulinTageszeiten.tageszeiten.Equals(AuflistungenInsulinTherapie.tageszeiten.spaet)) continue;
                }
                anzahlEinheiten += (double)elementInfo.GetValue(this);
            }
            return anzahlEinheiten;
        }

        /// <summary>
        /// Prandial percentage of the combined prandial and basal units.
        /// </summary>
        private double berechnePrandialinsulinAnteil(double prandialinsulinAnzahlEinheiten, double basalinsulinAnzahlEinheiten)
        {
            return berechneBasalPrandialinsulinAnteil(prandialinsulinAnzahlEinheiten + basalinsulinAnzahlEinheiten, prandialinsulinAnzahlEinheiten);
        }

        /// <summary>
        /// In immerNurStandard mode, the basal units are only the late fast units, and the method
        /// returns early. In every other mode, they are all delayed units of the side plus the
        /// daily share of the weekly dose.
        /// </summary>
        private double berechneBasalinuslinAnzahlEinheiten(AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen, AuflistungenInsulinTherapie.artInsulinTherapie artInsulintherapie)
        {
            double anzahlEinheiten = 0.0;
            if (artInsulintherapie == AuflistungenInsulinTherapie.artInsulinTherapie.immerNurStandard)
            {
                // das Kraftakt: suchen aller Felder welches die genannten Bediungen erfüllen
                var query = GetType().GetProperties()
                .Where(eig => Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute))
                    && Attribute.IsDefined(eig, typeof(InsulintherapieInsulinEinheitenAttribute))
                    && Attribute.IsDefined(eig, typeof(InsulintherapieArtAttribute))
                    && Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute))
                    && ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(bisherEmpfohlen)
                    && ((InsulintherapieArtAttribute)Attribute.GetCustomAttribute(eig, typeof(InsulintherapieArtAttribute))).insulintyp.Equals(AuflistungenInsulinTherapie.insulinTyp.schnell)
                    && ((InsulintherapieTageszeitAttribute)Attribute.GetCustomAttribute(eig, typeof(InsulintherapieTageszeitAttribute))).tageszeiten.Equals(AuflistungenInsulinTherapie.tageszeiten.spaet));
                foreach (PropertyInfo elementInfo in query)
                {
                    anzahlEinheiten += (double)elementInfo.GetValue(this);
                }
                // The early return skips both the delayed units and the weekly share, so under
                // immerNurStandard neither contributes to the basal total.
                return anzahlEinheiten;
            }
            // das Kraftakt: suchen aller Felder welches die genannten Bediungen erfüllen
            var query1 = GetType().GetProperties()
            .Where(eig => Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute))
                && Attribute.IsDefined(eig, typeof(InsulintherapieInsulinEinheitenAttribute))
                && Attribute.IsDefined(eig, typeof(InsulintherapieArtAttribute))
                && Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute))
                && ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(bisherEmpfohlen)
                && ((InsulintherapieArtAttribute)Attribute.GetCustomAttribute(eig, typeof(InsulintherapieArtAttribute))).insulintyp.Equals(AuflistungenInsulinTherapie.insulinTyp.verzoegert));
            // Adds the four delayed values of the side. The weekly dose carries the wocheninsulin
            // kind and is not picked up by this query.
            foreach (PropertyInfo elementInfo in query1)
            {
                anzahlEinheiten += (double)elementInfo.GetValue(this);
            }
            // Adds the daily weekly share, so a weekly dose affects the basal total only after its
            // setter has derived that share.
            anzahlEinheiten += HoleTaeglicheDosisWocheninsulin(bisherEmpfohlen);
            return anzahlEinheiten;
        }

        /// <summary>
        /// Basal percentage of the combined units. Computed separately from the prandial share, so
        /// each is rounded on its own.
        /// </summary>
        private double berechneBasalinsulinAnteil(double prandialinsulinAnzahlEinheiten, double basalinsulinAnzahlEinheiten)
        {
            return berechneBasalPrandialinsulinAnteil(prandialinsulinAnzahlEinheiten + basalinsulinAnzahlEinheiten, basalinsulinAnzahlEinheiten);
        }

        /// <summary>
        /// Returns a whole-number percentage, or 0 when the sum is zero or negative. Math.Round
        /// uses banker's rounding by default, so 1 prandial and 7 basal units give 12.5, rounded to
        /// 12, and 87.5, rounded to 88.
        /// </summary>
        private double berechneBasalPrandialinsulinAnteil(double summe, double anzahlEinheiten)
        {
            double rueckgabe = 0;
            if (summe > 0)
            {
                rueckgabe = Math.Round(100 * anzahlEinheiten / summe, 0);
            }
            return rueckgabe;
        }

        /// <summary>
        /// Returns fast and delayed units for one side and time. The query needs the side, time and
        /// units tags and excludes correction-factor, computed and meal-distribution properties. In
        /// this class that leaves one fast and one delayed value per side and time.
        /// </summary>
        private Tuple<double, double> berechneAnzahlEinheiten(AuflistungenInsulinTherapie.bisherEmpfohlen therapieBisherEmpfohlen, AuflistungenInsulinTherapie.tageszeiten tageszeit)
        {
            double ergebnisKurz = 0;
            double ergebnisVerzoeg = 0;
            //alle blättern und Ergebnisse ermitteln verzoegert und kurz
            foreach (PropertyInfo eigenschaft in GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute)) &&
                Attribute.IsDefined(eig, typeof(InsulintherapieInsulinEinheitenAttribute)) &&
                ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(therapieBisherEmpfohlen) &&
                ((InsulintherapieTageszeitAttribute)Attribute.GetCustomAttribute(eig, typeof(InsulintherapieTageszeitAttribute))).tageszeiten.Equals(tageszeit) && !System.Attribute.IsDefined(eig, typeof(InsulintherapieKorrekturfaktorAttribute)) && !System.Attribute.IsDefined(eig, typeof(WertBerechnetAttribute)) && !System.Attribute.IsDefined(eig, typeof(InsulintherapieVerteilungErnaehrungAttribute))))
            {
                // The query does not require a kind tag, so a matching property without one yields
                // null and is skipped by the two checks below.
                var artAttribut = (InsulintherapieArtAttribute)eigenschaft.GetCustomAttribute(typeof(InsulintherapieArtAttribute), true);
                if (artAttribut is object)
                {
                    // The value is assigned, not added, so if several properties of the same kind
                    // matched, the last one in reflection order would be the result.
                    if (artAttribut.insulintyp.Equals(AuflistungenInsulinTherapie.insulinTyp.schnell))
                        ergebnisKurz = (double)eigenschaft.GetValue(this);
                }
                if (artAttribut is object)
                {
                    if (artAttribut.insulintyp.Equals(AuflistungenInsulinTherapie.insulinTyp.verzoegert))
                        ergebnisVerzoeg = (double)eigenschaft.GetValue(this);
                }
            }
            return new Tuple<double, double>(ergebnisKurz, ergebnisVerzoeg);
        }

        #endregion Berechnungen

        #region Leeren von Inhalt Objekt

        /// <summary>
        /// Resets one side through the public setters, so every change notice fires. Each meal
        /// reset also triggers berechneGesamtErnaehrung, and the weekly reset recomputes its daily
        /// share. Unknown side values fall through to default and change nothing.
        /// </summary>
        public void leereFelderFuerUebertrag(AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen)
        {
            switch (bisherEmpfohlen)
            {
                case AuflistungenInsulinTherapie.bisherEmpfohlen.bisher:
                    // Meal slots are zeroed before the total, so the explicit zero for the total
                    // comes last and holds even if a recompute after a slot reset produced
                    // something else.
                    ernaehrungFruehBisher = 0d;
                    ernaehrungZM1Bisher = 0d;
                    ernaehrungZM2Bisher = 0d;
                    ernaehrungMittagBisher = 0d;
                    ernaehrungZM3Bisher = 0d;
                    ernaehrungAbendBisher = 0d;
                    ernaehrungSpaetBisher = 0d;
                    gesamtErnaehrungBisher = 0d;
                    altinsulinEinheitenMorgensBisher = 0d;
                    altinsulinEinheitenMittagsBisher = 0d;
                    altinsulinEinheitenAbendsBisher = 0d;
                    altinsulinEinheitenSpaetBisher = 0d;
                    verzoegerungsinsulinEinheitenMorgensBisher = 0d;
                    verzoegerungsinsulinEinheitenMittagsBisher = 0d;
                    verzoegerungsinsulinEinheitenAbendsBisher = 0d;
                    verzoegerungsinsulinEinheitenSpaetBisher = 0d;
                    // Resetting the weekly dose through its setter also rewrites the daily share
                    // via berechneTaeglicheWochendosis, so the daily share is not reset
                    // separately.
                    DosisWocheninsulinBisher = 0d;
                    // Types are reset through the string twins with SPEICHERWERTLEERINSULINART.
                    // ladeInsulinTyp decides which option that becomes, and the typed setter then
                    // raises the notice.
                    altinsulinArtMorgensBisherSrl = SPEICHERWERTLEERINSULINART;
                    altinsulinArtMittagsBisherSrl = SPEICHERWERTLEERINSULINART;
                    altinsulinArtAbendsBisherSrl = SPEICHERWERTLEERINSULINART;
                    altinsulinArtSpaetBisherSrl = SPEICHERWERTLEERINSULINART;
                    verzoegerungsinsulinArtMorgensBisherSrl = SPEICHERWERTLEERINSULINART;
                    verzoegerungsinsulinArtMittagsBisherSrl = SPEICHERWERTLEERINSULINART;
                    verzoegerungsinsulinArtAbendsBisherSrl = SPEICHERWERTLEERINSULINART;
                    verzoegerungsinsulinArtSpaetBisherSrl = SPEICHERWERTLEERINSULINART;
                    InsulinTypWocheBisherSrl = SPEICHERWERTLEERINSULINART;
                    // Calories, preparation, correction factor and the bool pen flags are cleared.
                    // The JaNeinLeer pen option, the pump text and the read-out totals keep their
                    // values.
                    gesamtkalorienBisher = 0;
                    insulinpraeparatBisher = string.Empty;
                    korrekturfaktorAltinsulinBisher = 0;
                    PenBisher = false;
                    SmartPenBisher = false;
                    // The average deviating dose exists only on this side, so only this branch
                    // clears it.
                    durchschnittlichAbweichendeInsulindosis = 0;
                    anzahlInjektionszeitpunkteBisher = string.Empty;
                    break;
                case AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen:
                    // The recommended branch mirrors the previous one with its own fields. The
                    // order of the midday and evening delayed-type resets makes no difference.
                    ernaehrungFruehEmpfohlen = 0d;
                    ernaehrungZM1Empfohlen = 0d;
                    ernaehrungZM2Empfohlen = 0d;
                    ernaehrungMittagEmpfohlen = 0d;
                    ernaehrungZM3Empfohlen = 0d;
                    ernaehrungAbendEmpfohlen = 0d;
                    ernaehrungSpaetEmpfohlen = 0d;
                    gesamtErnaehrungEmpfohlen = 0d;
                    altinsulinEinheitenMorgensEmpfohlen = 0d;
                    altinsulinEinheitenMittagsEmpfohlen = 0d;
                    altinsulinEinheitenAbendsEmpfohlen = 0d;
                    altinsulinEinheitenSpaetEmpfohlen = 0d;
                    verzoegerungsinsulinEinheitenMorgensEmpfohlen = 0d;
                    verzoegerungsinsulinEinheitenMittagsEmpfohlen = 0d;
                    verzoegerungsinsulinEinheitenAbendsEmpfohlen = 0d;
                    verzoegerungsinsulinEinheitenSpaetEmpfohlen = 0d;
                    DosisWocheninsulinEmpfohlen = 0d;
                    altinsulinArtMorgensEmpfohlenSrl = SPEICHERWERTLEERINSULINART;
                    altinsulinArtMittagsEmpfohlenSrl = SPEICHERWERTLEERINSULINART;
                    altinsulinArtAbendsEmpfohlenSrl = SPEICHERWERTLEERINSULINART;
                    altinsulinArtSpaetEmpfohlenSrl = SPEICHERWERTLEERINSULINART;
                    verzoegerungsinsulinArtMorgensEmpfohlenSrl = SPEICHERWERTLEERINSULINART;
                    verzoegerungsinsulinArtAbendsEmpfohlenSrl = SPEICHERWERTLEERINSULINART;
                    verzoegerungsinsulinArtMittagsEmpfohlenSrl = SPEICHERWERTLEERINSULINART;
                    verzoegerungsinsulinArtSpaetEmpfohlenSrl = SPEICHERWERTLEERINSULINART;
                    InsulinTypWocheEmpfohlenSrl = SPEICHERWERTLEERINSULINART;
                    gesamtkalorienEmpfohlen = 0;
                    insulinpraeparatEmpfohlen = string.Empty;
                    korrekturfaktorAltinsulinEmpfohlen = 0;
                    PenEmpfohlen = false;
                    SmartPenEmpfohlen = false;
                    anzahlInjektionszeitpunkteEmpfohlen = string.Empty;
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Übertragen Daten bei Berechnungen

        /// <summary>
        /// Copies one side's seven meal slots, meal total and calories from this record into
        /// ergebnis and returns ergebnis. Each slot assignment triggers a meal-total recompute on
        /// ergebnis.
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
                    // The total is copied after the slots, so ergebnis ends with the source's
                    // stored total rather than the value recomputed by the last slot setter.
                    ergebnis.gesamtErnaehrungBisher = gesamtErnaehrungBisher;
                    ergebnis.gesamtkalorienBisher = gesamtkalorienBisher;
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
            return ergebnis;
        }

        #endregion

        #region Übertragen Daten Ein-/Ausgabe

        /// <summary>
        /// Clears one side and recomputes its overview on this record in the immer mode, so the
        /// stored totals, shares and per-kilogram value match the cleared inputs.
        /// </summary>
        public void LeereInsulintherapieUebersicht(AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen)
        {
            leereFelderFuerUebertrag(bisherEmpfohlen);
            // This runs on this record, so berechneUebersicht reads this record's freshly reset
            // values through reflection.
            berechneUebersicht(this, bisherEmpfohlen,
                AuflistungenInsulinTherapie.artInsulinTherapie.immer);
        }

        #endregion

        #region Holen Variablenwerte

        /// <summary>
        /// Chooses the weight for the per-kilogram dose. Ambulant and telemedicine examinations
        /// always use the current weight. Otherwise the previous side prefers the admission weight
        /// and the recommended side prefers the current weight, each falling back to the other
        /// weight when its preferred weight is not positive.
        /// </summary>
        private double holeGewichtFuerBerechnungGesamttagesdosis(AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen)
        {
            double gewicht = 0.0;
            // For a stationary stay with admission weight 82 and current weight 80, the previous
            // side divides by 82 and the recommended side by 80.
            if (artVerlaufsuntersuchung.Equals(AuflistungenVerlauf.artUntersuchung.ambulant) || artVerlaufsuntersuchung.Equals(AuflistungenVerlauf.artUntersuchung.telemedizin))
            {
                gewicht = gewichtVerlauf;
            }
            else
            {
                if (bisherEmpfohlen.Equals(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher))
                {
                    // Only a strictly positive admission weight counts. Zero or negative values
                    // fall back to the current weight, which may itself be zero, and then the dose
                    // per kilogram becomes 0.
                    if (gewichtAufnahmeVerlauf > 0.0)
                    {
                        gewicht = gewichtAufnahmeVerlauf;
                    }
                    else
                    {
                        gewicht = gewichtVerlauf;
                    }
                }
                else
                {
                    if (gewichtVerlauf > 0.0)
                    {
                        gewicht = gewichtVerlauf;
                    }
                    else
                    {
                        gewicht = gewichtAufnahmeVerlauf;
                    }
                }
            }
            return gewicht;
        }

        /// <summary>
        /// Copies weight and examination kind from a Verlauf. gewichtVerlauf is assigned last,
        /// because its setter recomputes the per-kg values, and that recompute must already see
        /// the new gewichtAufnahmeVerlauf and artVerlaufsuntersuchung.
        /// </summary>
        public void setzeWerteVerlauf(Verlauf verl)
        {
            gewichtAufnahmeVerlauf = verl.gewichtAufnahme;
            artVerlaufsuntersuchung = verl.art;
            gewichtVerlauf = verl.gewicht;
        }

        /// <summary>
        /// Sums every property carrying the side tag and the WochenTagesDosis tag. In this class
        /// that is the single daily-share property for the side. Subclasses adding tagged doubles
        /// would add to the basal total.
        /// </summary>
        protected double HoleTaeglicheDosisWocheninsulin(AuflistungenInsulinTherapie.bisherEmpfohlen artBisherEmpfohlen)
        {
            double anzahlEinheiten = 0;

            // alle Felder blättern und die Wochenaufschslüsselung ermitteln
            var query = GetType().GetProperties()
                .Where(eig => Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute))
                    && Attribute.IsDefined(eig, typeof(QuaroVio.Allgemein.AttributKlassen.Insulintherapie.InsulintherapieInsulineinheitenWochenTagesDosisAttribute))
                    && ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(artBisherEmpfohlen)
                );
            foreach (PropertyInfo eig in query)
            {
                anzahlEinheiten += (double)eig.GetValue(this);
            }

            return anzahlEinheiten;
        }
        #endregion

        #endregion Methoden

        #region Methoden abstrakt

        /// <summary>
        /// Intentionally empty here, so ladeTherapieFuerAusgabe changes nothing for a plain CT.
        /// </summary>
        protected override void setzeStandardwerte() { }

        /// <summary>
        /// Returns true as soon as any property tagged for the side holds an entered value, judged
        /// by the inherited pruefeObWerteEingegebenDatentypPruefung. If none does, or none is
        /// tagged, it returns false. The string twins carry no side tag and are not examined.
        /// </summary>
        public override bool pruefeObWerteEingegeben(AuflistungenInsulinTherapie.bisherEmpfohlen therapieBisherEmpfohlen)
        {
            // alle Felder blättern und die Funktion überladen
            var query = GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) && ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(therapieBisherEmpfohlen));
            foreach (PropertyInfo eig in query)
            {
                if (pruefeObWerteEingegebenDatentypPruefung(eig))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Walks every insulin kind against every time of day. For each pair, it notes whether a
        /// units value was entered and whether a type was chosen, then asks
        /// pruefeVollstaendigkeitEinheitTyp whether that combination is acceptable. The first
        /// unacceptable pair ends the check with false.
        /// </summary>
        public override bool pruefeVollstaendigkeit(AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen)
        {
            bool datenEinheiten = false;
            bool datenTyp = false;
            // mit den Klassenintern definierten Attributen Prüfung durchführen
            try
            {

                // Both enums are enumerated in full, so pairs with no tagged property, such as a
                // meal time with an insulin kind, still reach the check with both flags false.
                foreach (AuflistungenInsulinTherapie.insulinTyp insulinTyp in Enum.GetValues(typeof(AuflistungenInsulinTherapie.insulinTyp)))
                {
                    foreach (AuflistungenInsulinTherapie.tageszeiten tageszeit in Enum.GetValues(typeof(AuflistungenInsulinTherapie.tageszeiten)))
                    {
                        // The flags are reset for each pair, so an entry at one time never counts
                        // for another.
                        datenEinheiten = false;
                        datenTyp = false;
                        // das Kraftakt: suchen aller Felder welches die genannten Bediungen erfüllen
                        var query = GetType().GetProperties()
                        .Where(eig => Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute))
                            && Attribute.IsDefined(eig, typeof(InsulintherapieArtAttribute))
                            && Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute))
                            && ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(bisherEmpfohlen)
                            && ((InsulintherapieArtAttribute)Attribute.GetCustomAttribute(eig, typeof(InsulintherapieArtAttribute))).insulintyp.Equals(insulinTyp)
                            && ((InsulintherapieTageszeitAttribute)Attribute.GetCustomAttribute(eig, typeof(InsulintherapieTageszeitAttribute))).tageszeiten.Equals(tageszeit));
                        foreach (PropertyInfo elementInfo in query)
                        {
                            // Properties with the units tag count as the units half. Every other
                            // match is cast to AuswahlOption and counts as entered only when it
                            // differs from the empty storage value.
                            if (Attribute.IsDefined(elementInfo, typeof(InsulintherapieInsulinEinheitenAttribute)))
                            {
                                // Datenpruefung decides what counts as entered for a double. A
                                // cast error or any other exception jumps to the catch block.
                                if (Datenpruefung.pruefeObWertEingegeben<double>((double)elementInfo.GetValue(this)))
                                    datenEinheiten = true;
                            }
                            else
                            {
                                // Typen unbedingt abspeichern, der ganze Rest Pflicht
                                if (AuswahlOption.pruefeObWertEingegeben((AuswahlOption)elementInfo.GetValue(this), SPEICHERWERTLEERINSULINART))
                                    datenTyp = true;
                            }
                        }
                        if (!pruefeVollstaendigkeitEinheitTyp(datenEinheiten, datenTyp))
                            return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // After an exception is reported, the method falls through and returns true, so a
                // failing check does not block the caller.
                Fehlermeldungen.meldungNormal(ex);

            }
            return true;
        }

        /// <summary>
        /// Transfers one side of this record into ergebnis. When it is another record, ergebnis's
        /// side is cleared first. Then the meals, units, types, counts, preparation and flags are
        /// copied, and ergebnis's overview is computed in the immerNurRechnungsweg mode, where late
        /// fast units count as prandial.
        /// </summary>
        public override CT uebertrageNachCT(CT ergebnis, AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen)
        {
            // When the hash codes match, as they do for the same instance, clearing is skipped.
            // Clearing this record first would zero the very values about to be copied.
            if (GetHashCode() != ergebnis.GetHashCode()) ergebnis.leereFelderFuerUebertrag(bisherEmpfohlen);
            // The meals go first and through their own method, so the meal totals are set before
            // the insulin fields are copied.
            ergebnis = uebertrageErnaehrungNachCT(ergebnis, bisherEmpfohlen);

            switch (bisherEmpfohlen)
            {
                case AuflistungenInsulinTherapie.bisherEmpfohlen.bisher:
                    ergebnis.altinsulinEinheitenMorgensBisher = altinsulinEinheitenMorgensBisher;
                    ergebnis.altinsulinEinheitenMittagsBisher = altinsulinEinheitenMittagsBisher;
                    ergebnis.altinsulinEinheitenAbendsBisher = altinsulinEinheitenAbendsBisher;
                    ergebnis.altinsulinEinheitenSpaetBisher = altinsulinEinheitenSpaetBisher;
                    ergebnis.verzoegerungsinsulinEinheitenMorgensBisher = verzoegerungsinsulinEinheitenMorgensBisher;
                    ergebnis.verzoegerungsinsulinEinheitenMittagsBisher = verzoegerungsinsulinEinheitenMittagsBisher;
                    ergebnis.verzoegerungsinsulinEinheitenAbendsBisher = verzoegerungsinsulinEinheitenAbendsBisher;
                    ergebnis.verzoegerungsinsulinEinheitenSpaetBisher = verzoegerungsinsulinEinheitenSpaetBisher;
                    // The weekly dose is assigned through its setter, so ergebnis recomputes its
                    // own daily share rather than copying the source's daily value.
                    ergebnis.DosisWocheninsulinBisher = DosisWocheninsulinBisher;
                    ergebnis.altinsulinArtMorgensBisher = altinsulinArtMorgensBisher;
                    ergebnis.altinsulinArtMittagsBisher = altinsulinArtMittagsBisher;
                    ergebnis.altinsulinArtAbendsBisher = altinsulinArtAbendsBisher;
                    ergebnis.altinsulinArtSpaetBisher = altinsulinArtSpaetBisher;
                    ergebnis.verzoegerungsinsulinArtMorgensBisher = verzoegerungsinsulinArtMorgensBisher;
                    ergebnis.verzoegerungsinsulinArtMittagsBisher = verzoegerungsinsulinArtMittagsBisher;
                    ergebnis.verzoegerungsinsulinArtAbendsBisher = verzoegerungsinsulinArtAbendsBisher;
                    ergebnis.verzoegerungsinsulinArtSpaetBisher = verzoegerungsinsulinArtSpaetBisher;
                    ergebnis.InsulinTypWocheBisher = InsulinTypWocheBisher;
                    // The injection count is computed from this record's units, not read from its
                    // stored text, so it always reflects the copied values.
                    ergebnis.anzahlInjektionszeitpunkteBisher = berechneAnzahlInjektionen(bisherEmpfohlen);
                    ergebnis.insulinpraeparatBisher = insulinpraeparatBisher;
                    ergebnis.korrekturfaktorAltinsulinBisher = korrekturfaktorAltinsulinBisher;
                    ergebnis.PenBisher = PenBisher;
                    ergebnis.SmartPenBisher = SmartPenBisher;
                    ergebnis.durchschnittlichAbweichendeInsulindosis = durchschnittlichAbweichendeInsulindosis;
                    // A previous-side transfer marks the pump field with the fixed literal and
                    // zeroes both read-out totals on ergebnis.
                    ergebnis.pumpe = "n";
                    ergebnis.gesamttagesdosisAusgelesen = 0;
                    ergebnis.gesamtErnaehrungAusgelesen = 0;
                    break;
                case AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen:
                    ergebnis.altinsulinEinheitenMorgensEmpfohlen = altinsulinEinheitenMorgensEmpfohlen;
                    ergebnis.altinsulinEinheitenMittagsEmpfohlen = altinsulinEinheitenMittagsEmpfohlen;
                    ergebnis.altinsulinEinheitenAbendsEmpfohlen = altinsulinEinheitenAbendsEmpfohlen;
                    ergebnis.altinsulinEinheitenSpaetEmpfohlen = altinsulinEinheitenSpaetEmpfohlen;
                    ergebnis.verzoegerungsinsulinEinheitenMorgensEmpfohlen = verzoegerungsinsulinEinheitenMorgensEmpfohlen;
                    ergebnis.verzoegerungsinsulinEinheitenMittagsEmpfohlen = verzoegerungsinsulinEinheitenMittagsEmpfohlen;
                    ergebnis.verzoegerungsinsulinEinheitenAbendsEmpfohlen = verzoegerungsinsulinEinheitenAbendsEmpfohlen;
                    ergebnis.verzoegerungsinsulinEinheitenSpaetEmpfohlen = verzoegerungsinsulinEinheitenSpaetEmpfohlen;
                    ergebnis.DosisWocheninsulinEmpfohlen = DosisWocheninsulinEmpfohlen;
                    ergebnis.altinsulinArtMorgensEmpfohlen = altinsulinArtMorgensEmpfohlen;
                    ergebnis.altinsulinArtMittagsEmpfohlen = altinsulinArtMittagsEmpfohlen;
                    ergebnis.altinsulinArtAbendsEmpfohlen = altinsulinArtAbendsEmpfohlen;
                    ergebnis.altinsulinArtSpaetEmpfohlen = altinsulinArtSpaetEmpfohlen;
                    ergebnis.verzoegerungsinsulinArtMorgensEmpfohlen = verzoegerungsinsulinArtMorgensEmpfohlen;
                    ergebnis.verzoegerungsinsulinArtMittagsEmpfohlen = verzoegerungsinsulinArtMittagsEmpfohlen;
                    ergebnis.verzoegerungsinsulinArtAbendsEmpfohlen = verzoegerungsinsulinArtAbendsEmpfohlen;
                    ergebnis.verzoegerungsinsulinArtSpaetEmpfohlen = verzoegerungsinsulinArtSpaetEmpfohlen;
                    ergebnis.InsulinTypWocheEmpfohlen = InsulinTypWocheEmpfohlen;
                    // The recommended branch likewise recounts injections from the source's
                    // recommended units. The pump text and read-out totals stay as they are.
                    ergebnis.anzahlInjektionszeitpunkteEmpfohlen = berechneAnzahlInjektionen(bisherEmpfohlen);
                    ergebnis.insulinpraeparatEmpfohlen = insulinpraeparatEmpfohlen;
                    ergebnis.korrekturfaktorAltinsulinEmpfohlen = korrekturfaktorAltinsulinEmpfohlen;
                    ergebnis.PenEmpfohlen = PenEmpfohlen;
                    ergebnis.SmartPenEmpfohlen = SmartPenEmpfohlen;
                    break;
                default:
                    break;
            }
            // Runs on ergebnis, so totals and shares come from the values just copied.
            ergebnis.berechneUebersicht(ergebnis, bisherEmpfohlen,
                AuflistungenInsulinTherapie.artInsulinTherapie.immerNurRechnungsweg);
            return ergebnis;
        }

        /// <summary>
        /// Empty for this therapy kind. The base class declares it, so callers may invoke it
        /// without effect.
        /// </summary>
        public override void aktualisiereTherapie() { }

        /// <summary>
        /// Empty here. The meal unit passed in is not used.
        /// </summary>
        public override void FuehreBerechnungenDurch(Einheit einheitErnaehrung) { }

        /// <summary>
        /// Carries the previous examination's recommended therapy into this record's previous side.
        /// The argument must be an CT, otherwise the cast throws
        /// InvalidCastException before anything is copied.
        /// </summary>
        public override void uebernehmeTherapieFruehereUntersuchung(BasisInsulinTherapie insulintherapieUebernahme)
        {
            CT insulintherapie = (CT)insulintherapieUebernahme;
            // The inherited helpers copy meals and insulin from the earlier record. The scalar
            // recommended values that follow are copied field by field into the previous side.
            uebernehmeTherapieLetzteUntersuchungErnaehrung(insulintherapieUebernahme);
            gesamtkalorienBisher = insulintherapie.gesamtkalorienEmpfohlen;
            uebernehmeTherapieLetzteUntersuchungInsulin(insulintherapieUebernahme);
            korrekturfaktorAltinsulinBisher = insulintherapie.korrekturfaktorAltinsulinEmpfohlen;
            insulinpraeparatBisher = insulintherapie.insulinpraeparatEmpfohlen;
            PenBisher = insulintherapie.PenEmpfohlen;
            SmartPenBisher = insulintherapie.SmartPenEmpfohlen;
        }

        /// <summary>
        /// Copies this record's previous therapy into its recommended side. Insulin goes first,
        /// then meals, then calories, correction factor, preparation and the bool pen flags, so a
        /// recommendation can start from the current therapy.
        /// </summary>
        public override void uebernehmeTherapieBisher()
        {
            uebernehmeTherapieBisherInsulin();
            uebernehmeTherapieBisherErnaehrung();
            gesamtkalorienEmpfohlen = gesamtkalorienBisher;
            korrekturfaktorAltinsulinEmpfohlen = korrekturfaktorAltinsulinBisher;
            insulinpraeparatEmpfohlen = insulinpraeparatBisher;
            PenEmpfohlen = PenBisher;
            SmartPenEmpfohlen = SmartPenBisher;
        }

        /// <summary>
        /// Writes the preparation text for the given side. Any other side value is ignored.
        /// </summary>
        public override void setzeInsulinpraeparat(AuflistungenInsulinTherapie.bisherEmpfohlen bishEmpf, string praeparate)
        {
            switch (bishEmpf)
            {
                case AuflistungenInsulinTherapie.bisherEmpfohlen.bisher:
                    insulinpraeparatBisher = praeparate;
                    break;
                case AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen:
                    insulinpraeparatEmpfohlen = praeparate;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Collects the medication field names for the chosen side from the type properties. These
        /// are the tagged properties without a units tag, nine per side in this class. Types that
        /// InsulinTyp.IstBefuelltUndDPVFeld rejects are skipped. The same name can appear more than
        /// once when one type is used at several times.
        /// </summary>
        public override List<string> ermittleFelderMedikation(AuflistungenInsulinTherapie.bisherEmpfohlen therapieBisherEmpfohlen)
        {
            List<string> lstRueckgabe = new List<string>();
            try
            {
                // alle Felder blättern und die Dokumentationsfelder hinzufügen
                var query = GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) && Attribute.IsDefined(eig, typeof(InsulintherapieArtAttribute)) && Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute)) && !Attribute.IsDefined(eig, typeof(InsulintherapieInsulinEinheitenAttribute)) && ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(therapieBisherEmpfohlen));
                foreach (PropertyInfo eig in query)
                {
                    // The cast requires every matched property to hold an InsulinTyp. A failing
                    // cast ends the loop in the catch block, and the names gathered so far are
                    // returned.
                    AuswahlOptionen.Klassen.Insulintherapie.InsulinTyp insulinTyp = (AuswahlOptionen.Klassen.Insulintherapie.InsulinTyp)eig.GetValue(this);
                    if (AuswahlOptionen.Klassen.Insulintherapie.InsulinTyp.IstBefuelltUndDPVFeld(insulinTyp))
                    {
                        lstRueckgabe.Add(insulinTyp.DPVFeld);
                    }
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
            return lstRueckgabe;
        }

        /// <summary>
        /// Returns the full resource path of the treatment plan template as a literal.
        /// </summary>
        public override string berichtsdatei()
        {
            return @"QuaroVio.Client.Berichte.BerichtDateien.BehandlungsplanCT.xaml";
        }

        public override string holeArztbriefdatei()
        {
            return DATEIARZTBRIEF;
        }

        #endregion Methoden abstrakte

        #region Methoden statisch

        #region Laden Datensätze

        /// <summary>
        /// Loads the record for a patient and date without a path. If nothing is found, it returns
        /// a new record carrying only the number and date. This method does not store that new
        /// record.
        /// </summary>
        public static CT ladeDatensatz(int patNum, DateTime datum)
        {
            CT rueckgabe = ladeCTTherapie(patNum, datum, string.Empty);
            if (rueckgabe == null)
            {
                rueckgabe = new CT() { patnummer = patNum, untersuchungsdatum = datum };
            }
            return rueckgabe;
        }

        /// <summary>
        /// Loads for editing by passing the stored record, or null, together with the patient's
        /// names and the signature to ladeDatensatzFuerBearbeitung.
        /// </summary>
        public static CT ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
        {
            return ladeTherapieFuerBearbeitung(stamm.patnummer, datum, stamm.nachname, stamm.vorname, signatur, string.Empty);
        }

        /// <summary>
        /// Uses an empty path and otherwise behaves like the overload with a path.
        /// </summary>
        public static CT ladeDatensatz(Verlauf verlauf, DateTime datum)
        {
            return ladeDatensatz(verlauf, datum, string.Empty);
        }

        /// <summary>
        /// Loads for editing through the examination-kind-specific query, passing the kind and
        /// signature from the Verlauf.
        /// </summary>
        public static CT ladeDatensatz(Verlauf verlauf, DateTime datum, string pfad)
        {
            return ladeTherapieFuerBearbeitung(verlauf.patnummer, datum, verlauf.nachname, verlauf.vorname, pfad, verlauf.art, verlauf.signatur);
        }

        /// <summary>
        /// The loaded record may be null. The base helper receives it together with the identifying
        /// data and returns the CT to edit.
        /// </summary>
        private static CT ladeTherapieFuerBearbeitung(int patNum, DateTime datum, string nname, string vname, Signatur signatur, string pfad)
        {
            return BasisUntersuchungsdatenPatient.ladeDatensatzFuerBearbeitung<CT>((BasisUntersuchungsdatenPatient)ladeCTTherapie(patNum, datum, pfad), patNum, nname, vname, datum, signatur);
        }

        /// <summary>
        /// Same as the overload above, but the load is filtered by the examination kind.
        /// </summary>
        private static CT ladeTherapieFuerBearbeitung(int patNum, DateTime datum, string nname, string vname, string pfad, AuflistungenVerlauf.artUntersuchung art, Signatur signatur)
        {
            return BasisUntersuchungsdatenPatient.ladeDatensatzFuerBearbeitung<CT>((BasisUntersuchungsdatenPatient)ladeCTTherapie(patNum, datum, pfad, art), patNum, nname, vname, datum, signatur);
        }

        /// <summary>
        /// Loads for output. If nothing is found, it creates a new record through the two-argument
        /// constructor, and then applies setzeStandardwerte. That call is empty here, so only
        /// subclasses see defaults applied.
        /// </summary>
        public static CT ladeTherapieFuerAusgabe(int patNum, DateTime datum)
        {
            CT ausgabe = ladeCTTherapie(patNum, datum, string.Empty);
            if (ausgabe == null)
            {
                ausgabe = new CT(patNum, datum);
            }
            ausgabe.setzeStandardwerte();
            return ausgabe;
        }

        /// <summary>
        /// Plain load through the data container, keyed by patient number, date and path, with
        /// ListeCT as the list type.
        /// </summary>
        public static CT ladeCTTherapie(int patNum, DateTime datum, string pfad)
        {
            return DatenbehaelterUntersuchungsdaten.ladeDatensatz<ListeCT, CT>(patNum, datum, pfad);
        }

        /// <summary>
        /// Passes the ladeverlauf query name and the examination kind, converted by
        /// TerminArt.holeSpeicherwert into its storage value, so the container can pick the record
        /// for that kind.
        /// </summary>
        private static CT ladeCTTherapie(int patNum, DateTime datum, string pfad, AuflistungenVerlauf.artUntersuchung art)
        {
            return DatenbehaelterUntersuchungsdaten.ladeDatensatz<ListeCT, CT>(patNum, datum, pfad, "ladeverlauf", AuswahlOptionen.Klassen.TerminArt.holeSpeicherwert(art));
        }

        /// <summary>
        /// Asks the data container whether a record exists for the patient and date, without
        /// loading it.
        /// </summary>
        public static bool istDatensatzVorhanden(int patNum, DateTime datum)
        {
            return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<ListeCT, CT>(patNum, datum);
        }

        #endregion

        #region Schreiben von Datensätzen

        public static void speichereDatensatz(CT datensatz, string pfad)
        {
        }

        #endregion

        #region Löschen von Datensätzen

        public static void loescheDatensatz(BasisInsulinTherapie datensatz)
        {
        }

        #endregion

        #region implicit
        /// <summary>
        /// Builds seven display entries from the recommended meal slots, in fixed order, each with
        /// a long and a short label from ladeZeichenKetten. The previous-side meals are not
        /// included.
        /// </summary>
        public static implicit operator List<struktErnaehrung>(CT ctTherapie)
        {
            return new List<struktErnaehrung>{
                new struktErnaehrung(ladeZeichenKetten("wbFruehstueck"), ladeZeichenKetten("wbFrueh"),ctTherapie.ernaehrungFruehEmpfohlen), new struktErnaehrung(ladeZeichenKetten("wbZwischenmahlzeit1"), ladeZeichenKetten("wbZwischenmahlzeit1Kurz"),ctTherapie.ernaehrungZM1Empfohlen), new struktErnaehrung(ladeZeichenKetten("wbZwischenmahlzeit2"), ladeZeichenKetten("wbZwischenmahlzeit2Kurz"),ctTherapie.ernaehrungZM2Empfohlen), new struktErnaehrung(ladeZeichenKetten("wbMittagessen"), ladeZeichenKetten("wbMittag"),ctTherapie.ernaehrungMittagEmpfohlen), new struktErnaehrung(ladeZeichenKetten("wbZwischenmahlzeit3"), ladeZeichenKetten("wbZwischenmahlzeit3Kurz"),ctTherapie.ernaehrungZM3Empfohlen), new struktErnaehrung(ladeZeichenKetten("wbAbendessen"), ladeZeichenKetten("wbAbend"),ctTherapie.ernaehrungAbendEmpfohlen),new struktErnaehrung(ladeZeichenKetten("wbSpaetmahlzeit"), ladeZeichenKetten("wbSpaet"),ctTherapie.ernaehrungSpaetEmpfohlen)
            };
        }

        /// <summary>
        /// Builds four display rows, for morning, midday, evening and late, from the recommended
        /// side. Each row holds fast units, the first three letters of the fast type's long name,
        /// the shared correction factor, delayed units and the delayed type's storage string.
        /// </summary>
        public static implicit operator List<struktCTTherapie>(CT ctTherapie)
        {
            return new List<struktCTTherapie>{
                new struktCTTherapie(ladeZeichenKetten("wbMorgens"),
                                ctTherapie.altinsulinEinheitenMorgensEmpfohlen,
                                abkuerzung(ctTherapie.altinsulinArtMorgensEmpfohlen, 0, 3), ctTherapie.korrekturfaktorAltinsulinEmpfohlen,
                                ctTherapie.verzoegerungsinsulinEinheitenMorgensEmpfohlen,
                                ctTherapie.verzoegerungsinsulinArtMorgensEmpfohlenSrl),
                new struktCTTherapie(ladeZeichenKetten("wbMittags"),
                                ctTherapie.altinsulinEinheitenMittagsEmpfohlen,
                                abkuerzung(ctTherapie.altinsulinArtMittagsEmpfohlen, 0, 3), ctTherapie.korrekturfaktorAltinsulinEmpfohlen,
                                ctTherapie.verzoegerungsinsulinEinheitenMittagsEmpfohlen,
                                ctTherapie.verzoegerungsinsulinArtMittagsEmpfohlenSrl),
                new struktCTTherapie(ladeZeichenKetten("wbAbends"),
                                ctTherapie.altinsulinEinheitenAbendsEmpfohlen,
                                abkuerzung(ctTherapie.altinsulinArtAbendsEmpfohlen, 0, 3), ctTherapie.korrekturfaktorAltinsulinEmpfohlen,
                                ctTherapie.verzoegerungsinsulinEinheitenAbendsEmpfohlen,
                                ctTherapie.verzoegerungsinsulinArtAbendsEmpfohlenSrl),
                new struktCTTherapie(ladeZeichenKetten("wbSpaetMinuskel"),
                                ctTherapie.altinsulinEinheitenSpaetEmpfohlen,
                                abkuerzung(ctTherapie.altinsulinArtSpaetEmpfohlen, 0, 3), ctTherapie.korrekturfaktorAltinsulinEmpfohlen,
                                ctTherapie.verzoegerungsinsulinEinheitenSpaetEmpfohlen,
                                ctTherapie.verzoegerungsinsulinArtSpaetEmpfohlenSrl)
            };
        }

        /// <summary>
        /// Returns a part of the option's long name, or an empty string for a null option.
        /// Substring throws when the long name is shorter than start plus anzahl, so every option
        /// shown in the rows needs a long name of at least three characters.
        /// </summary>
        private static string abkuerzung(AuswahlOption option, int start, int anzahl)
        {
            string rueckgabe = "";
            if (option != null)
            {
                rueckgabe = option.bezeichnungLang.Substring(start, anzahl);
            }
            return rueckgabe;
        }

        #endregion

        #endregion

    }
}
