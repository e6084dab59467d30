/*
 * Holds one examination's fixed-mixture insulin therapy as two parallel sets of properties, a
 * bisher side and an empfohlen side. Each side has units and a chosen Insulin mixture for four
 * times of day, a weekly insulin dose and type, seven meal-slot values with their total, calories,
 * a correction factor and a smart pen flag. Every setter calls HinweisEigenschaftGeaendert, and
 * the meal-slot and weekly-dose setters also refresh derived values. The reflection-based methods
 * pick properties by their custom attributes to count injections, test completeness, copy one side
 * onto the other and list medication fields. uebertrageNachCT writes a side into a CT object,
 * splitting each mixed dose into Alt and NPH units by the mixture's Alt percentage. Static methods
 * load, save, re-date and delete records through DatenbehaelterUntersuchungsdaten, keyed by
 * patient number and examination date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.Allgemein.Strukturen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie;
using QuaroVio.Daten.Datenstrukturen.Strukturen;
using static QuaroVio.Allgemein.Funktionen.Datenpruefung;
using static QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Serialized under the contract name vfpbasisuntersuchungsdaten with an empty namespace, so
    /// stored records depend on every DataMember name staying as it is. Selections are persisted
    /// only as int keys through the *Srl properties. The Insulin-typed properties have no
    /// DataMember and are rebuilt from those keys when the keys are set.
    /// </summary>
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [DatenVonPatient]
    [KlassenListe(typeof(Listen.ListeMischinsulin))]
    [Woerterbucheintrag("wbMischinsulin")]
    public class Mischinsulin : BasisInsulinTherapie
    {
        #region Eigenschaften/Properties

        #region Bisher
        /// <summary>
        /// Correction factor of the bisher side. It has no InsulintherapieTageszeit attribute, so
        /// none of the per-time reflection filters reach it. uebertrageNachCT copies it by hand
        /// into korrekturfaktorAltinsulinBisher, and uebernehmeTherapieBisher copies it to
        /// korrekturfaktorEmpfohlen.
        /// </summary>
        [DataMember(Name = "bkorrfakt")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTherapieBisher", "wbKorrekturfaktor", QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public int korrekturfaktorBisher
        {
            get { return _korrekturfaktorBisher; }
            set
            {
                _korrekturfaktorBisher = value;
                // The notice is raised only after the backing field is written, so a listener
                // reading the property inside the notice sees the new value; every setter in this
                // class keeps that order.
                HinweisEigenschaftGeaendert();
            }
        }
        private int _korrekturfaktorBisher;

        /// <summary>
        /// Morning units of the bisher side. InsulintherapieInsulinEinheiten together with
        /// Tageszeit frueh make it the only property berechneAnzahlInjektionen reads for the
        /// morning, and the one uebernehmeTherapieInsulin matches for copying. It must stay a
        /// double, because those methods unbox it with a (double) cast.
        /// </summary>
        [DataMember(Name = "bimorgens")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbMorgens", "wbEinheitenFesteMischung", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public double anzahlEinheitenMorgensBisher
        {
            get { return _anzahlEinheitenMorgensBisher; }
            set
            {
                _anzahlEinheitenMorgensBisher = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private double _anzahlEinheitenMorgensBisher;

        /// <summary>
        /// Midday units. uebertrageNachCT splits them by the Alt percentage of
        /// festeMischungMittagsBisher, so units entered without a mixture are split by whatever
        /// percentage Insulin.holeAltanteil gives for the empty key.
        /// </summary>
        [DataMember(Name = "bimittags")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbMittags", "wbEinheitenFesteMischung", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public double anzahlEinheitenMittagsBisher
        {
            get { return _anzahlEinheitenMittagsBisher; }
            set
            {
                _anzahlEinheitenMittagsBisher = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private double _anzahlEinheitenMittagsBisher;

        /// <summary>
        /// Evening units, paired with festeMischungAbendsBisher through Tageszeit abend.
        /// pruefeVollstaendigkeit tests the two together when it checks the abend time.
        /// </summary>
        [DataMember(Name = "biabends")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.abend)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbAbends", "wbEinheitenFesteMischung", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public double anzahlEinheitenAbendsBisher
        {
            get { return _anzahlEinheitenAbendsBisher; }
            set
            {
                _anzahlEinheitenAbendsBisher = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private double _anzahlEinheitenAbendsBisher;

        /// <summary>
        /// Late units, tagged spaet. spaet is the last of the four times that
        /// berechneAnzahlInjektionen sums; the zm1 to zm3 slots and the weekly slot are not part of
        /// that sum.
        /// </summary>
        [DataMember(Name = "bispaet")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSpaetMinuskel", "wbEinheitenFesteMischung", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public double anzahlEinheitenSpaetBisher
        {
            get { return _anzahlEinheitenSpaetBisher; }
            set
            {
                _anzahlEinheitenSpaetBisher = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private double _anzahlEinheitenSpaetBisher;

        /// <summary>
        /// Serialized key of the morning mixture. It has no InsulintherapieTageszeit attribute,
        /// which keeps it out of the reflection filters that unbox matched values as double or cast
        /// them to Insulin. Giving it one would make those casts fail on the boxed int.
        /// </summary>
        [DataMember(Name = "bmmorgens")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbMorgens", "wbMischungFest", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public int festeMischungMorgensBisherSrl
        {
            get
            {
                // Reads through the lazy Insulin getter, which replaces a null field with the
                // empty mixture. This branch is therefore reached only when holeInsulin itself
                // returned null.
                if (festeMischungMorgensBisher != null)
                {
                    return festeMischungMorgensBisher.schluessel;
                }
                // Falls back to the empty-mixture key 1, so a missing selection is stored as 1
                // rather than causing a failure during serialization.
                return SCHLUESSELWERTLEERMISCHUNG;
            }
            set
            {
                // Goes through the Insulin property's setter, so setting a key during
                // deserialization also raises the change notice. Whatever holeInsulin returns for
                // the key is stored as is; a null is replaced by the empty mixture on the next
                // read.
                festeMischungMorgensBisher = QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.Insulin.holeInsulin(value);
            }
        }
        /// <summary>
        /// Runtime view of the morning mixture; it is not serialized itself.
        /// InsulintherapiePraeparat makes holePraeparat, ermittleFelderMedikation and the second
        /// pass of uebernehmeTherapieInsulin include it. WertLeer names key 1 as its empty value.
        /// </summary>
        [InsulintherapieStandard]
        [InsulintherapiePraeparat]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbMorgens", "wbMischungFest", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [WertLeer(SCHLUESSELWERTLEERMISCHUNG)]
        public Insulin festeMischungMorgensBisher
        {
            get
            {
                // Lazily substitutes the empty mixture, so holeAltanteil, the category helpers and
                // holePraeparat can read its members without null checks. The field is written
                // directly here, so this substitution raises no change notice.
                if (_festeMischungMorgensBisher == null)
                {
                    _festeMischungMorgensBisher = QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.Insulin.holeInsulin(SCHLUESSELWERTLEERMISCHUNG);
                }
                return _festeMischungMorgensBisher;
            }
            set
            {
                // The setter does not touch festeMischungMorgensBisherSrl; that key is always
                // derived from this field when it is read.
                _festeMischungMorgensBisher = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private Insulin _festeMischungMorgensBisher;

        /// <summary>
        /// Midday key. It converts the same way as the morning key and reads through
        /// festeMischungMittagsBisher, so an unset field first becomes the empty mixture and then
        /// reports 1.
        /// </summary>
        [DataMember(Name = "bmmittags")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbMittags", "wbMischungFest", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public int festeMischungMittagsBisherSrl
        {
            get
            {
                if (festeMischungMittagsBisher != null)
                {
                    return festeMischungMittagsBisher.schluessel;
                }
                return SCHLUESSELWERTLEERMISCHUNG;
            }
            set
            {
                festeMischungMittagsBisher = QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.Insulin.holeInsulin(value);
            }
        }
        /// <summary>
        /// Midday mixture. Apart from Tageszeit mittag, it has the same attributes as the morning
        /// one, and uebernehmeTherapieInsulin matches source and target mixtures only by that
        /// Tageszeit value.
        /// </summary>
        [InsulintherapieStandard]
        [InsulintherapiePraeparat]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbMittags", "wbMischungFest", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [WertLeer(SCHLUESSELWERTLEERMISCHUNG)]
        public Insulin festeMischungMittagsBisher
        {
            get
            {
                if (_festeMischungMittagsBisher == null)
                {
                    _festeMischungMittagsBisher = QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.Insulin.holeInsulin(SCHLUESSELWERTLEERMISCHUNG);
                }
                return _festeMischungMittagsBisher;
            }
            set
            {
                _festeMischungMittagsBisher = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private Insulin _festeMischungMittagsBisher;

        /// <summary>
        /// Evening key. A stored key is turned back into an Insulin through holeInsulin, and the
        /// resulting object's schluessel is what gets written out again.
        /// </summary>
        [DataMember(Name = "bmabends")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbAbends", "wbMischungFest", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public int festeMischungAbendsBisherSrl
        {
            get
            {
                if (festeMischungAbendsBisher != null)
                {
                    return festeMischungAbendsBisher.schluessel;
                }
                return SCHLUESSELWERTLEERMISCHUNG;
            }
            set
            {
                festeMischungAbendsBisher = QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.Insulin.holeInsulin(value);
            }
        }
        /// <summary>
        /// Evening mixture. uebertrageNachCT uses it both for the Alt/NPH split of the evening
        /// units and for the two evening category fields.
        /// </summary>
        [InsulintherapieStandard]
        [InsulintherapiePraeparat]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.abend)]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbAbends", "wbMischungFest", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [WertLeer(SCHLUESSELWERTLEERMISCHUNG)]
        public Insulin festeMischungAbendsBisher
        {
            get
            {
                if (_festeMischungAbendsBisher == null)
                {
                    _festeMischungAbendsBisher = QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.Insulin.holeInsulin(SCHLUESSELWERTLEERMISCHUNG);
                }
                return _festeMischungAbendsBisher;
            }
            set
            {
                _festeMischungAbendsBisher = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private Insulin _festeMischungAbendsBisher;

        /// <summary>
        /// Late key. It is restored by the same holeInsulin lookup, so a key that lookup does not
        /// recognise yields whatever holeInsulin returns for it.
        /// </summary>
        [DataMember(Name = "bmspaet")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbSpaetMinuskel", "wbMischungFest", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public int festeMischungSpaetBisherSrl
        {
            get
            {
                if (festeMischungSpaetBisher != null)
                {
                    return festeMischungSpaetBisher.schluessel;
                }
                return SCHLUESSELWERTLEERMISCHUNG;
            }
            set
            {
                festeMischungSpaetBisher = QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.Insulin.holeInsulin(value);
            }
        }
        /// <summary>
        /// Late mixture, the spaet counterpart that pruefeVollstaendigkeit pairs with
        /// anzahlEinheitenSpaetBisher.
        /// </summary>
        [InsulintherapieStandard]
        [InsulintherapiePraeparat]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSpaetMinuskel", "wbMischungFest", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [WertLeer(SCHLUESSELWERTLEERMISCHUNG)]
        public Insulin festeMischungSpaetBisher
        {
            get
            {
                if (_festeMischungSpaetBisher == null)
                {
                    _festeMischungSpaetBisher = QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.Insulin.holeInsulin(SCHLUESSELWERTLEERMISCHUNG);
                }
                return _festeMischungSpaetBisher;
            }
            set
            {
                _festeMischungSpaetBisher = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private Insulin _festeMischungSpaetBisher;

        /// <summary>
        /// Weekly dose of the bisher side. Because it has InsulintherapieInsulinEinheiten and
        /// Tageszeit wocheninsulin, uebernehmeTherapieInsulin copies it together with the four unit
        /// fields. pruefeVollstaendigkeit checks it against artWocheninsulinBisher for the
        /// wocheninsulin time.
        /// </summary>
        [DataMember(Name = "wi_d_b")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.wocheninsulin)]
        [InsulintherapieInsulinEinheiten]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbWocheninsulin", "wbWocheninsulinEinheiten", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [AnmerkungenWoerterbucheintrag("wbWocheninsulinDosisInfo")]
        public double DosisWocheninsulinBisher
        {
            get { return _dosisWocheninsulinBisher; }
            set
            {
                _dosisWocheninsulinBisher = value;
                // Every write recomputes the daily share through the inherited
                // berechneTaeglicheWochendosis, before this property's own notice is raised.
                // Setting the daily property raises a second notice.
                DosisWocheninsulinTaeglichBisher = berechneTaeglicheWochendosis(value);
                HinweisEigenschaftGeaendert();
            }
        }
        private double _dosisWocheninsulinBisher;
        
        /// <summary>
        /// Daily share of the weekly dose, also persisted. DataContractSerializer orders members
        /// without an Order value by name, and wi_d_b sorts before wi_dt_b. On reading, the stored
        /// daily value is therefore set after the recomputed one and replaces it.
        /// </summary>
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [DataMember(Name = "wi_dt_b")]
        [Woerterbucheintrag("wbWocheninsulinTagesdosis", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.wocheninsulin, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public double DosisWocheninsulinTaeglichBisher
        {
            get { return _dosisWocheninsulinTaeglichBisher; }
            set
            {
                _dosisWocheninsulinTaeglichBisher = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private double _dosisWocheninsulinTaeglichBisher;

        /// <summary>
        /// Key of the weekly insulin. It falls back to SCHLUESSELWERTLEERMISCHUNG just like the
        /// mixture keys, so one empty key value serves both kinds of selection.
        /// </summary>
        [DataMember(Name = "wi_a_b")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbWocheninsulin", "wbWocheninsulinArt", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public int artWocheninsulinBisherSrl
        {
            get
            {
                if (artWocheninsulinBisher != null)
                {
                    return artWocheninsulinBisher.schluessel;
                }
                return SCHLUESSELWERTLEERMISCHUNG;
            }
            set
            {
                artWocheninsulinBisher = QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.Insulin.holeInsulin(value);
            }
        }
        /// <summary>
        /// Weekly insulin selection. It carries InsulintherapiePraeparat but not
        /// InsulintherapieStandard. holePraeparat returns its long name if it is the first
        /// Praeparat property of the side, in reflection order, whose key is above 1.
        /// </summary>
        [InsulintherapiePraeparat]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [WertLeer(SCHLUESSELWERTLEERMISCHUNG)]
        [Woerterbucheintrag("wbWocheninsulin", "wbWocheninsulinArt", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.wocheninsulin)]
        public Insulin artWocheninsulinBisher
        {
            get
            {
                if (_artWocheninsulinBisher == null)
                {
                    _artWocheninsulinBisher = QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.Insulin.holeInsulin(SCHLUESSELWERTLEERMISCHUNG);
                }
                return _artWocheninsulinBisher;
            }
            set
            {
                _artWocheninsulinBisher = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private Insulin _artWocheninsulinBisher;

        /// <summary>
        /// Morning meal-slot value of the bisher side. It shares Tageszeit frueh with the units and
        /// the mixture. InsulintherapieVerteilungErnaehrung excludes it from injection counting and
        /// completeness checks; without that exclusion it could overwrite the morning units in
        /// berechneAnzahlInjektionen's loop.
        /// </summary>
        [DataMember(Name = "b_be07")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [InsulintherapieVerteilungErnaehrung]
        [VomBenutzerAenderbar]
        public double verteilungErnaehrungFruehBisher
        {
            get { return _verteilungErnaehrungFruehBisher; }
            set
            {
                _verteilungErnaehrungFruehBisher = value;
                HinweisEigenschaftGeaendert();
                // Runs after the notice and passes the bisher side and the runtime type to the
                // inherited berechneGesamtErnaehrung. Each of the seven slot setters does this, so
                // loading or copying all slots calls it seven times.
                berechneGesamtErnaehrung(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, GetType());
            }
        }
        private double _verteilungErnaehrungFruehBisher;

        /// <summary>
        /// First between-meal slot, tagged zm1. No unit or mixture property uses zm1, so in
        /// pruefeVollstaendigkeit this time is checked with both flags left false.
        /// </summary>
        [DataMember(Name = "b_be09")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm1)]
        [InsulintherapieVerteilungErnaehrung]
        [VomBenutzerAenderbar]
        public double verteilungErnaehrungZM1Bisher
        {
            get { return _verteilungErnaehrungZM1Bisher; }
            set
            {
                _verteilungErnaehrungZM1Bisher = value;
                HinweisEigenschaftGeaendert();
                // Recomputed per edit, the same as for the morning slot, so the inherited total is
                // current after each single change.
                berechneGesamtErnaehrung(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, GetType());
            }
        }
        private double _verteilungErnaehrungZM1Bisher;

        /// <summary>
        /// Second between-meal slot, zm2. In the display list it sits between the breakfast and
        /// lunch entries.
        /// </summary>
        [DataMember(Name = "b_be10")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm2)]
        [InsulintherapieVerteilungErnaehrung]
        [VomBenutzerAenderbar]
        public double verteilungErnaehrungZM2Bisher
        {
            get { return _verteilungErnaehrungZM2Bisher; }
            set
            {
                _verteilungErnaehrungZM2Bisher = value;
                HinweisEigenschaftGeaendert();
                berechneGesamtErnaehrung(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, GetType());
            }
        }
        private double _verteilungErnaehrungZM2Bisher;

        /// <summary>
        /// Lunch slot of the bisher side. Its Tageszeit mittag matches the midday units and
        /// mixture, and only the VerteilungErnaehrung attribute keeps it apart from them.
        /// </summary>
        [DataMember(Name = "b_be12")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [InsulintherapieVerteilungErnaehrung]
        [VomBenutzerAenderbar]
        public double verteilungErnaehrungMittagBisher
        {
            get { return _verteilungErnaehrungMittagBisher; }
            set
            {
                _verteilungErnaehrungMittagBisher = value;
                HinweisEigenschaftGeaendert();
                berechneGesamtErnaehrung(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, GetType());
            }
        }
        private double _verteilungErnaehrungMittagBisher;

        /// <summary>
        /// Third between-meal slot, zm3. uebertrageErnaehrungNachCT copies it into
        /// ernaehrungZM3Bisher.
        /// </summary>
        [DataMember(Name = "b_be15")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm3)]
        [InsulintherapieVerteilungErnaehrung]
        [VomBenutzerAenderbar]
        public double verteilungErnaehrungZM3Bisher
        {
            get { return _verteilungErnaehrungZM3Bisher; }
            set
            {
                _verteilungErnaehrungZM3Bisher = value;
                HinweisEigenschaftGeaendert();
                berechneGesamtErnaehrung(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, GetType());
            }
        }
        private double _verteilungErnaehrungZM3Bisher;

        /// <summary>
        /// Evening meal slot. Like the other slots, it is excluded by attribute wherever evening
        /// units are looked up.
        /// </summary>
        [DataMember(Name = "b_be18")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.abend)]
        [InsulintherapieVerteilungErnaehrung]
        [VomBenutzerAenderbar]
        public double verteilungErnaehrungAbendBisher
        {
            get { return _verteilungErnaehrungAbendBisher; }
            set
            {
                _verteilungErnaehrungAbendBisher = value;
                HinweisEigenschaftGeaendert();
                berechneGesamtErnaehrung(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, GetType());
            }
        }
        private double _verteilungErnaehrungAbendBisher;

        /// <summary>
        /// Late meal slot, the seventh and last value sent to berechneGesamtErnaehrung for the
        /// bisher side.
        /// </summary>
        [DataMember(Name = "b_be20")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [InsulintherapieVerteilungErnaehrung]
        [VomBenutzerAenderbar]
        public double verteilungErnaehrungSpaetBisher
        {
            get { return _verteilungErnaehrungSpaetBisher; }
            set
            {
                _verteilungErnaehrungSpaetBisher = value;
                HinweisEigenschaftGeaendert();
                berechneGesamtErnaehrung(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, GetType());
            }
        }
        private double _verteilungErnaehrungSpaetBisher;

        /// <summary>
        /// Total calories of the bisher side, kept as an int. uebertrageErnaehrungNachCT copies it,
        /// and uebernehmeTherapieFruehereUntersuchung fills it from the earlier record's
        /// gesamtkalorienEmpfohlen.
        /// </summary>
        [DataMember(Name = "b_ges_kal")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTherapieBisher", "wbKalorienGesamt", QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public int gesamtkalorienBisher
        {
            get { return _gesamtkalorienBisher; }
            set
            {
                _gesamtkalorienBisher = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private int _gesamtkalorienBisher;

        /// <summary>
        /// Marked WertBerechnet and, unlike the empfohlen total, not VomBenutzerAenderbar.
        /// WertBerechnet drops it from injection counting, and without a Tageszeit the other
        /// per-time filters skip it as well.
        /// </summary>
        [DataMember(Name = "b_ges_be")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [InsulintherapieVerteilungErnaehrung]
        [WertBerechnet]
        [Woerterbucheintrag("wbErnaehrungEinheitenGesamtBisher")]
        public double gesamtErnaehrungBisher
        {
            get { return _gesamtErnaehrungBisher; }
            set
            {
                _gesamtErnaehrungBisher = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private double _gesamtErnaehrungBisher;

        /// <summary>
        /// Average deviating dose. Only the bisher branch of uebertrageNachCT reads it, into
        /// durchschnittlichAbweichendeInsulindosis; the empfohlen side has no counterpart.
        /// </summary>
        [DataMember(Name = "ins_abw")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbInsulindosisAbweichend")]
        [AnmerkungenWoerterbucheintrag("wbInsulindosisAbweichendAnmerkung")]
        [VomBenutzerAenderbar]
        public double durchschnittlichAbweichendeInsulindosisBisher
        {
            get { return _durchschnittlichAbweichendeInsulindosisBisher; }
            set
            {
                _durchschnittlichAbweichendeInsulindosisBisher = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private double _durchschnittlichAbweichendeInsulindosisBisher;

        /// <summary>
        /// Smart pen flag of the bisher side. uebertrageNachCT copies it into SmartPenBisher while
        /// setting PenBisher to false regardless of this value.
        /// </summary>
        [DataMember(Name ="smrtpn_b")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTherapieBisher", "wbSmartPen", QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public bool SmartPenBisher
        {
            get { return _smartPenBisher; }
            set
            {
                _smartPenBisher = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private bool _smartPenBisher;
        #endregion

        #region Empfohlen
        /// <summary>
        /// Recommended correction factor. uebernehmeTherapieBisher fills it from
        /// korrekturfaktorBisher. When a later examination takes this record over, the value
        /// becomes that record's korrekturfaktorBisher.
        /// </summary>
        [DataMember(Name = "ekorrfakt")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTherapieEmpfohlen", "wbKorrekturfaktor", QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public int korrekturfaktorEmpfohlen
        {
            get { return _korrekturfaktorEmpfohlen; }
            set
            {
                _korrekturfaktorEmpfohlen = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private int _korrekturfaktorEmpfohlen;

        /// <summary>
        /// Recommended morning units. This and the next three unit fields are the targets when
        /// uebernehmeTherapieBisher copies the bisher units by Tageszeit. They are the sources when
        /// a later examination takes over this record.
        /// </summary>
        [DataMember(Name = "eimorgens")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbMorgens", "wbEinheitenFesteMischung", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public double anzahlEinheitenMorgensEmpfohlen
        {
            get { return _anzahlEinheitenMorgensEmpfohlen; }
            set
            {
                _anzahlEinheitenMorgensEmpfohlen = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private double _anzahlEinheitenMorgensEmpfohlen;

        /// <summary>
        /// Recommended midday units. They are also the value that the list conversion at the end
        /// shows for the midday row.
        /// </summary>
        [DataMember(Name = "eimittags")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbMittags", "wbEinheitenFesteMischung", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public double anzahlEinheitenMittagsEmpfohlen
        {
            get { return _anzahlEinheitenMittagsEmpfohlen; }
            set
            {
                _anzahlEinheitenMittagsEmpfohlen = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private double _anzahlEinheitenMittagsEmpfohlen;

        /// <summary>
        /// Recommended evening units, split by festeMischungAbendsEmpfohlen in the empfohlen branch
        /// of uebertrageNachCT.
        /// </summary>
        [DataMember(Name = "eiabends")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.abend)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbAbends", "wbEinheitenFesteMischung", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public double anzahlEinheitenAbendsEmpfohlen
        {
            get { return _anzahlEinheitenAbendsEmpfohlen; }
            set
            {
                _anzahlEinheitenAbendsEmpfohlen = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private double _anzahlEinheitenAbendsEmpfohlen;

        /// <summary>
        /// Recommended late units, counted by berechneAnzahlInjektionen for the spaet time of the
        /// empfohlen side.
        /// </summary>
        [DataMember(Name = "eispaet")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSpaetMinuskel", "wbEinheitenFesteMischung", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public double anzahlEinheitenSpaetEmpfohlen
        {
            get { return _anzahlEinheitenSpaetEmpfohlen; }
            set
            {
                _anzahlEinheitenSpaetEmpfohlen = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private double _anzahlEinheitenSpaetEmpfohlen;

        /// <summary>
        /// Serialized key of the recommended morning mixture. The list conversion reads this key,
        /// not the Insulin property, and looks the mixture up again.
        /// </summary>
        [DataMember(Name = "emmorgens")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbMorgens", "wbMischungFest", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public int festeMischungMorgensEmpfohlenSrl
        {
            get
            {
                // Reached with null only if holeInsulin returned null, because the Insulin getter
                // otherwise fills in the empty mixture.
                if (festeMischungMorgensEmpfohlen != null)
                {
                    return festeMischungMorgensEmpfohlen.schluessel;
                }
                return SCHLUESSELWERTLEERMISCHUNG;
            }
            set
            {
                // Setting a key replaces the mixture through its setter, which raises the notice.
                festeMischungMorgensEmpfohlen = QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.Insulin.holeInsulin(value);
            }
        }
        /// <summary>
        /// Recommended morning mixture. It is picked up by attribute for the Praeparat-based
        /// methods and by Tageszeit frueh for copying between sides.
        /// </summary>
        [InsulintherapieStandard]
        [InsulintherapiePraeparat]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbMorgens", "wbMischungFest", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [WertLeer(SCHLUESSELWERTLEERMISCHUNG)]
        public Insulin festeMischungMorgensEmpfohlen 
        { 
            get
            {
                if (_festeMischungMorgensEmpfohlen == null)
                {
                    // Lazily set to the empty mixture without a notice, the same as on the bisher
                    // side.
                    _festeMischungMorgensEmpfohlen = QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.Insulin.holeInsulin(SCHLUESSELWERTLEERMISCHUNG);
                }
                return _festeMischungMorgensEmpfohlen;
            }
            set
            {
                _festeMischungMorgensEmpfohlen = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private Insulin _festeMischungMorgensEmpfohlen;

        /// <summary>
        /// Recommended midday key, with the usual fallback to 1.
        /// </summary>
        [DataMember(Name = "emmittags")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbMittags", "wbMischungFest", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public int festeMischungMittagsEmpfohlenSrl
        {
            get
            {
                if (festeMischungMittagsEmpfohlen != null)
                {
                    return festeMischungMittagsEmpfohlen.schluessel;
                }
                return SCHLUESSELWERTLEERMISCHUNG;
            }
            set
            {
                festeMischungMittagsEmpfohlen = QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.Insulin.holeInsulin(value);
            }
        }
        /// <summary>
        /// Recommended midday mixture, matched by Tageszeit mittag when the bisher mixture is
        /// copied onto it.
        /// </summary>
        [InsulintherapieStandard]
        [InsulintherapiePraeparat]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbMittags", "wbMischungFest", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [WertLeer(SCHLUESSELWERTLEERMISCHUNG)]
        public Insulin festeMischungMittagsEmpfohlen
        {
            get
            {
                if (_festeMischungMittagsEmpfohlen == null)
                {
                    _festeMischungMittagsEmpfohlen = QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.Insulin.holeInsulin(SCHLUESSELWERTLEERMISCHUNG);
                }
                return _festeMischungMittagsEmpfohlen;
            }
            set
            {
                _festeMischungMittagsEmpfohlen = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private Insulin _festeMischungMittagsEmpfohlen;

        /// <summary>
        /// Recommended evening key, with the usual fallback to 1.
        /// </summary>
        [DataMember(Name = "emabends")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbAbends", "wbMischungFest", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public int festeMischungAbendsEmpfohlenSrl
        {
            get
            {
                if (festeMischungAbendsEmpfohlen != null)
                {
                    return festeMischungAbendsEmpfohlen.schluessel;
                }
                return SCHLUESSELWERTLEERMISCHUNG;
            }
            set
            {
                festeMischungAbendsEmpfohlen = QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.Insulin.holeInsulin(value);
            }
        }
        /// <summary>
        /// Recommended evening mixture, which supplies the Alt percentage for the evening split in
        /// the empfohlen branch.
        /// </summary>
        [InsulintherapieStandard]
        [InsulintherapiePraeparat]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.abend)]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbAbends", "wbMischungFest", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [WertLeer(SCHLUESSELWERTLEERMISCHUNG)]
        public Insulin festeMischungAbendsEmpfohlen
        {
            get
            {
                if (_festeMischungAbendsEmpfohlen == null)
                {
                    _festeMischungAbendsEmpfohlen = QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.Insulin.holeInsulin(SCHLUESSELWERTLEERMISCHUNG);
                }
                return _festeMischungAbendsEmpfohlen;
            }
            set
            {
                _festeMischungAbendsEmpfohlen = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private Insulin _festeMischungAbendsEmpfohlen;

        /// <summary>
        /// Recommended late key, with the usual fallback to 1.
        /// </summary>
        [DataMember(Name = "emspaet")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbSpaetMinuskel", "wbMischungFest", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public int festeMischungSpaetEmpfohlenSrl
        {
            get
            {
                if (festeMischungSpaetEmpfohlen != null)
                {
                    return festeMischungSpaetEmpfohlen.schluessel;
                }
                return SCHLUESSELWERTLEERMISCHUNG;
            }
            set
            {
                festeMischungSpaetEmpfohlen = QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.Insulin.holeInsulin(value);
            }
        }
        /// <summary>
        /// Recommended late mixture. ermittleFelderMedikation may add its DPVFeld when it counts as
        /// entered.
        /// </summary>
        [InsulintherapieStandard]
        [InsulintherapiePraeparat]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSpaetMinuskel", "wbMischungFest", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [WertLeer(SCHLUESSELWERTLEERMISCHUNG)]
        public Insulin festeMischungSpaetEmpfohlen
        {
            get
            {
                if (_festeMischungSpaetEmpfohlen == null)
                {
                    _festeMischungSpaetEmpfohlen = QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.Insulin.holeInsulin(SCHLUESSELWERTLEERMISCHUNG);
                }
                return _festeMischungSpaetEmpfohlen;
            }
            set
            {
                _festeMischungSpaetEmpfohlen = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private Insulin _festeMischungSpaetEmpfohlen;

        /// <summary>
        /// Recommended weekly dose. Like the bisher one, each write refreshes
        /// DosisWocheninsulinTaeglichEmpfohlen through berechneTaeglicheWochendosis.
        /// </summary>
        [DataMember(Name = "wi_d_e")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.wocheninsulin)]
        [InsulintherapieInsulinEinheiten]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbWocheninsulin", "wbWocheninsulinEinheiten", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [AnmerkungenWoerterbucheintrag("wbWocheninsulinDosisInfo")]
        public double DosisWocheninsulinEmpfohlen
        {
            get { return _dosisWocheninsulinEmpfohlen; }
            set
            {
                _dosisWocheninsulinEmpfohlen = value;
                // Because the daily share is derived here, copying the weekly dose by reflection
                // also updates the daily share.
                DosisWocheninsulinTaeglichEmpfohlen = berechneTaeglicheWochendosis(value);
                HinweisEigenschaftGeaendert();
            }
        }
        private double _dosisWocheninsulinEmpfohlen;
        
        /// <summary>
        /// Recommended daily share. It is persisted as wi_dt_e, which is read after wi_d_e, so the
        /// stored value is what remains after loading.
        /// </summary>
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [DataMember(Name = "wi_dt_e")]
        [Woerterbucheintrag("wbWocheninsulinTagesdosis", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.wocheninsulin, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public double DosisWocheninsulinTaeglichEmpfohlen
        {
            get { return _dosisWocheninsulinTaeglichEmpfohlen; }
            set
            {
                _dosisWocheninsulinTaeglichEmpfohlen = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private double _dosisWocheninsulinTaeglichEmpfohlen;

        /// <summary>
        /// Key of the recommended weekly insulin, falling back to the shared empty key 1.
        /// </summary>
        [DataMember(Name = "wi_a_e")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbWocheninsulin", "wbWocheninsulinArt", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public int artWocheninsulinEmpfohlenSrl
        {
            get
            {
                if (artWocheninsulinEmpfohlen != null)
                {
                    return artWocheninsulinEmpfohlen.schluessel;
                }
                return SCHLUESSELWERTLEERMISCHUNG;
            }
            set
            {
                artWocheninsulinEmpfohlen = QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.Insulin.holeInsulin(value);
            }
        }
        /// <summary>
        /// Recommended weekly insulin. ermittleArtInsulinkategorieWoche gives its category only
        /// when DosisWocheninsulinEmpfohlen is above 0.
        /// </summary>
        [InsulintherapiePraeparat]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [WertLeer(SCHLUESSELWERTLEERMISCHUNG)]
        [Woerterbucheintrag("wbWocheninsulin", "wbWocheninsulinArt", QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.wocheninsulin)]
        public Insulin artWocheninsulinEmpfohlen
        {
            get 
            {
                if (_artWocheninsulinEmpfohlen == null)
                {
                    _artWocheninsulinEmpfohlen = QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie.Insulin.holeInsulin(SCHLUESSELWERTLEERMISCHUNG);
                }
                return _artWocheninsulinEmpfohlen;
            }
            set
            {
                _artWocheninsulinEmpfohlen = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private Insulin _artWocheninsulinEmpfohlen;

        /// <summary>
        /// Recommended breakfast slot. This and the six following slots are the values the
        /// List&lt;struktErnaehrung&gt; conversion shows.
        /// </summary>
        [DataMember(Name = "e_be07")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [InsulintherapieVerteilungErnaehrung]
        [VomBenutzerAenderbar]
        public double verteilungErnaehrungFruehEmpfohlen
        {
            get { return _verteilungErnaehrungFruehEmpfohlen; }
            set
            {
                _verteilungErnaehrungFruehEmpfohlen = value;
                HinweisEigenschaftGeaendert();
                // Recalculates with the empfohlen side selected, so bisher totals are not touched
                // by edits here.
                berechneGesamtErnaehrung(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, GetType());
            }
        }
        private double _verteilungErnaehrungFruehEmpfohlen;

        /// <summary>
        /// Recommended first between-meal slot, tagged zm1.
        /// </summary>
        [DataMember(Name = "e_be09")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm1)]
        [InsulintherapieVerteilungErnaehrung]
        [VomBenutzerAenderbar]
        public double verteilungErnaehrungZM1Empfohlen
        {
            get { return _verteilungErnaehrungZM1Empfohlen; }
            set
            {
                _verteilungErnaehrungZM1Empfohlen = value;
                HinweisEigenschaftGeaendert();
                berechneGesamtErnaehrung(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, GetType());
            }
        }
        private double _verteilungErnaehrungZM1Empfohlen;

        /// <summary>
        /// Recommended second between-meal slot, tagged zm2.
        /// </summary>
        [DataMember(Name = "e_be10")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm2)]
        [InsulintherapieVerteilungErnaehrung]
        [VomBenutzerAenderbar]
        public double verteilungErnaehrungZM2Empfohlen
        {
            get { return _verteilungErnaehrungZM2Empfohlen; }
            set
            {
                _verteilungErnaehrungZM2Empfohlen = value;
                HinweisEigenschaftGeaendert();
                berechneGesamtErnaehrung(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, GetType());
            }
        }
        private double _verteilungErnaehrungZM2Empfohlen;

        /// <summary>
        /// Recommended lunch slot. It is excluded from midday injection counting by
        /// InsulintherapieVerteilungErnaehrung.
        /// </summary>
        [DataMember(Name = "e_be12")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [InsulintherapieVerteilungErnaehrung]
        [VomBenutzerAenderbar]
        public double verteilungErnaehrungMittagEmpfohlen
        {
            get { return _verteilungErnaehrungMittagEmpfohlen; }
            set
            {
                _verteilungErnaehrungMittagEmpfohlen = value;
                HinweisEigenschaftGeaendert();
                berechneGesamtErnaehrung(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, GetType());
            }
        }
        private double _verteilungErnaehrungMittagEmpfohlen;

        /// <summary>
        /// Recommended third between-meal slot, tagged zm3.
        /// </summary>
        [DataMember(Name = "e_be15")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.zm3)]
        [InsulintherapieVerteilungErnaehrung]
        [VomBenutzerAenderbar]
        public double verteilungErnaehrungZM3Empfohlen
        {
            get { return _verteilungErnaehrungZM3Empfohlen; }
            set
            {
                _verteilungErnaehrungZM3Empfohlen = value;
                HinweisEigenschaftGeaendert();
                berechneGesamtErnaehrung(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, GetType());
            }
        }
        private double _verteilungErnaehrungZM3Empfohlen;

        /// <summary>
        /// Recommended dinner slot. uebertrageErnaehrungNachCT copies it into
        /// ernaehrungAbendEmpfohlen.
        /// </summary>
        [DataMember(Name = "e_be18")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.abend)]
        [InsulintherapieVerteilungErnaehrung]
        [VomBenutzerAenderbar]
        public double verteilungErnaehrungAbendEmpfohlen
        {
            get { return _verteilungErnaehrungAbendEmpfohlen; }
            set
            {
                _verteilungErnaehrungAbendEmpfohlen = value;
                HinweisEigenschaftGeaendert();
                berechneGesamtErnaehrung(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, GetType());
            }
        }
        private double _verteilungErnaehrungAbendEmpfohlen;

        /// <summary>
        /// Recommended late meal slot, the last entry of the display list.
        /// </summary>
        [DataMember(Name = "e_be20")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieTageszeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [InsulintherapieVerteilungErnaehrung]
        [VomBenutzerAenderbar]
        public double verteilungErnaehrungSpaetEmpfohlen
        {
            get { return _verteilungErnaehrungSpaetEmpfohlen; }
            set
            {
                _verteilungErnaehrungSpaetEmpfohlen = value;
                HinweisEigenschaftGeaendert();
                berechneGesamtErnaehrung(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, GetType());
            }
        }
        private double _verteilungErnaehrungSpaetEmpfohlen;

        /// <summary>
        /// Recommended total calories. uebernehmeTherapieBisher fills it from gesamtkalorienBisher.
        /// </summary>
        [DataMember(Name = "e_ges_kal")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTherapieEmpfohlen", "wbKalorienGesamt", QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public int gesamtkalorienEmpfohlen
        {
            get { return _gesamtkalorienEmpfohlen; }
            set
            {
                _gesamtkalorienEmpfohlen = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private int _gesamtkalorienEmpfohlen;

        /// <summary>
        /// Recommended meal total. It is marked WertBerechnet but, unlike the bisher total, also
        /// VomBenutzerAenderbar. WertBerechnet still keeps it out of injection counting.
        /// </summary>
        [DataMember(Name = "e_ges_be")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [InsulintherapieVerteilungErnaehrung]
        [WertBerechnet]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbErnaehrungEinheitenGesamtEmpfohlen")]
        public double gesamtErnaehrungEmpfohlen
        {
            get { return _gesamtErnaehrungEmpfohlen; }
            set
            {
                _gesamtErnaehrungEmpfohlen = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private double _gesamtErnaehrungEmpfohlen;

        /// <summary>
        /// Recommended smart pen flag. It is copied from SmartPenBisher by uebernehmeTherapieBisher
        /// and into SmartPenEmpfohlen of the CT object.
        /// </summary>
        [DataMember(Name ="smrtpn_e")]
        [BisherEmpfohlen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTherapieEmpfohlen", "wbSmartPen", QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public bool SmartPenEmpfohlen
        {
            get { return _smartPenEmpfohlen; }
            set
            {
                _smartPenEmpfohlen = value;
                HinweisEigenschaftGeaendert();
            }
        }
        private bool _smartPenEmpfohlen;

        #endregion

        /// <summary>
        /// Each read runs the implicit conversion at the end of the class, so it returns a new list
        /// built from the empfohlen meal slots. Changes to that list never reach this object.
        /// </summary>
        public List<struktErnaehrung> lstErnaehrung
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Same approach for the dose rows: every read builds four new entries from the empfohlen
        /// units and keys.
        /// </summary>
        public List<struktMischTherapie> lstTherapie
        {
            get
            {
                return this;
            }
        }

        #endregion

        #region Normwerte
        /// <summary>
        /// Cache for normTher; it stays null until the first read.
        /// </summary>
        private CT _normTher;
        /// <summary>
        /// Loaded on first access with the current patnummer and untersuchungsdatum, then kept.
        /// Changing either value later does not reload it. A null result is requested again on the
        /// next read, because the null check runs on every access.
        /// </summary>
        public CT normTher
        {
            get
            {
                if (_normTher == null)
                {
                    _normTher = QuaroVio.Daten.Datenstrukturen.Patientendaten.CT.ladeDatensatz(patnummer, untersuchungsdatum);
                }
                return _normTher;
            }
        }
        #endregion

        #region Konstanten
        /// <summary>
        /// Key of the empty mixture. It is the fallback of every *Srl getter, the lazy default of
        /// every Insulin property and the WertLeer value. holePraeparat treats only keys above it
        /// as a real choice.
        /// </summary>
        public const int SCHLUESSELWERTLEERMISCHUNG = 1;
        /// <summary>
        /// File name of the plan layout. The same name ends the resource path returned by
        /// berichtsdatei.
        /// </summary>
        public const string DATEIBEHANDLUNGSPLAN = "BehandlungsplanMischins.xaml";
        /// <summary>
        /// Returned by holeArztbriefdatei.
        /// </summary>
        public const string DATEIARZTBRIEF = "ArztbriefInsulintherapieMischins.xaml";
        #endregion

        #region Statische Felder
        /// <summary>
        /// Table label read from the language files once, when the type is initialised.
        /// bezeichnungTabelle and loescheDatensatz both use it, and since it is public and not
        /// readonly, reassigning it changes both.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblInsulinMisch");
        public static string ProzedurDatenLaden = "datenzugriff";
        #endregion

        #region Überschreibungen/Overrides
        /// <summary>
        /// Returns the inherited BEZEICHNUNGXMLALIAS, the same alias loescheDatensatz passes to
        /// storage.
        /// </summary>
        [KopierenNichtErlaubt]
        public override string xmlAlias
        {
            get { return BEZEICHNUNGXMLALIAS; }
        }
        /// <summary>
        /// Returns the static label, so every instance reports the same table name.
        /// </summary>
        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle
        {
            get { return _bezeichnungTabelle; }
        }
        #endregion

        #region Konstruktoren
        /// <summary>
        /// Adds nothing to the base constructor; patient number and date keep whatever the base
        /// class sets.
        /// </summary>
        public Mischinsulin() : base()
        {
        }

        /// <summary>
        /// Sets patnummer and untersuchungsdatum, the pair normTher and the storage methods use as
        /// the record key. ladeTherapieFuerAusgabe uses this constructor when nothing is stored.
        /// </summary>
        public Mischinsulin(int patNum, DateTime datum) : base()
        {
            patnummer = patNum;
            untersuchungsdatum = datum;
        }
        #endregion

        #region Methoden
        /// <summary>
        /// Sums the injection counts of frueh, mittag, abend and spaet for one side and returns the
        /// total as text, the form the anzahlInjektionszeitpunkte fields take. Example: if
        /// holeAnzahlInjektionen yields 1, 0, 1 and 0 for the four times, the result is "2".
        /// </summary>
        private string berechneAnzahlInjektionen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen therapieBisherEmpfohlen)
        {
            int ergebnis = 0;
            ergebnis += berechneAnzahlInjektionen(therapieBisherEmpfohlen, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.frueh);
            ergebnis += berechneAnzahlInjektionen(therapieBisherEmpfohlen, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.mittag);
            ergebnis += berechneAnzahlInjektionen(therapieBisherEmpfohlen, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.abend);
            ergebnis += berechneAnzahlInjektionen(therapieBisherEmpfohlen, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten.spaet);
            return ergebnis.ToString();
        }
        /// <summary>
        /// Looks up the unit value of one side and time by attributes alone and passes it to the
        /// inherited holeAnzahlInjektionen.
        /// </summary>
        private int berechneAnzahlInjektionen(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen therapieBisherEmpfohlen, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten tageszeit)
        {
            double anzahl = 0;
            // For each side and each of the four times, exactly one property passes: the
            // anzahlEinheiten field. Mixtures drop out by InsulintherapiePraeparat, meal slots by
            // InsulintherapieVerteilungErnaehrung, and keys, totals and flags lack a Tageszeit. If
            // another property ever matched, only the last value in reflection order would be
            // kept.
            foreach (PropertyInfo eigenschaft in GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute))
                                                                                        && Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute)) 
                                                                                        && ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(therapieBisherEmpfohlen)
                                                                                        && ((InsulintherapieTageszeitAttribute)Attribute.GetCustomAttribute(eig, typeof(InsulintherapieTageszeitAttribute))).tageszeiten.Equals(tageszeit)
                                                                                        && !Attribute.IsDefined(eig, typeof(InsulintherapieKorrekturfaktorAttribute))
                                                                                        && !Attribute.IsDefined(eig, typeof(WertBerechnetAttribute))
                                                                                        && !Attribute.IsDefined(eig, typeof(InsulintherapieVerteilungErnaehrungAttribute))
                                                                                        && !Attribute.IsDefined(eig, typeof(InsulintherapiePraeparatAttribute))
                                                                                        ))
            {
                // The unboxing cast needs a double; an int or Insulin property that passed the
                // filter would throw InvalidCastException here.
                anzahl = (double)eigenschaft.GetValue(this, null);
            }
            // With no match, anzahl stays 0, so holeAnzahlInjektionen receives 0 for that time.
            return holeAnzahlInjektionen(anzahl);
        }
        /// <summary>
        /// Copies the seven meal slots, the meal total and the calories of the chosen side onto the
        /// passed CT object and returns that same object. Any other enum value leaves it unchanged.
        /// </summary>
        public CT uebertrageErnaehrungNachCT(CT ergebnis, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen)
        {
            switch (bisherEmpfohlen)
            {
                case QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher:
                    ergebnis.ernaehrungFruehBisher = verteilungErnaehrungFruehBisher;
                    ergebnis.ernaehrungZM1Bisher = verteilungErnaehrungZM1Bisher;
                    ergebnis.ernaehrungZM2Bisher = verteilungErnaehrungZM2Bisher;
                    ergebnis.ernaehrungMittagBisher = verteilungErnaehrungMittagBisher;
                    ergebnis.ernaehrungZM3Bisher = verteilungErnaehrungZM3Bisher;
                    ergebnis.ernaehrungAbendBisher = verteilungErnaehrungAbendBisher;
                    ergebnis.ernaehrungSpaetBisher = verteilungErnaehrungSpaetBisher;
                    ergebnis.gesamtErnaehrungBisher = gesamtErnaehrungBisher;
                    ergebnis.gesamtkalorienBisher = gesamtkalorienBisher;
                    break;
                case QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen:
                    ergebnis.ernaehrungFruehEmpfohlen = verteilungErnaehrungFruehEmpfohlen;
                    ergebnis.ernaehrungZM1Empfohlen = verteilungErnaehrungZM1Empfohlen;
                    ergebnis.ernaehrungZM2Empfohlen = verteilungErnaehrungZM2Empfohlen;
                    ergebnis.ernaehrungMittagEmpfohlen = verteilungErnaehrungMittagEmpfohlen;
                    ergebnis.ernaehrungZM3Empfohlen = verteilungErnaehrungZM3Empfohlen;
                    ergebnis.ernaehrungAbendEmpfohlen = verteilungErnaehrungAbendEmpfohlen;
                    ergebnis.ernaehrungSpaetEmpfohlen = verteilungErnaehrungSpaetEmpfohlen;
                    ergebnis.gesamtErnaehrungEmpfohlen = gesamtErnaehrungEmpfohlen;
                    ergebnis.gesamtkalorienEmpfohlen = gesamtkalorienEmpfohlen;
                    break;
            }
            return ergebnis;
        }
        /// <summary>
        /// Alt share in units: the dose times the mixture's Alt percentage from
        /// Insulin.holeAltanteil, divided by 100. Example: 20 units with a 30 percent mixture give
        /// 20 * 30 / 100 = 6.
        /// </summary>
        private double holeAltanteil(double anzahlEinheiten, Insulin mischung)
        {
            return anzahlEinheiten * Insulin.holeAltanteil(mischung) / 100;
        }
        /// <summary>
        /// NPH share, using the remaining percentage. With the same 20 units and 30 percent, it is
        /// 20 * 70 / 100 = 14, so the two shares add back to the dose.
        /// </summary>
        private double holeNPHAnteil(double anzahlEinheiten, Insulin mischung)
        {
            return anzahlEinheiten * (100 - Insulin.holeAltanteil(mischung)) / 100;
        }
        /// <summary>
        /// Category of the Alt part, taken from the mixture's SpeicherwertInsulinkategorieKlar. The
        /// mixture is dereferenced without a check, which relies on the lazy Insulin getters having
        /// produced an object.
        /// </summary>
        private string ermittleArtInsulinkategorieKurzwirksam(Insulin mischinsulin, double anzahlEinheitenKlar)
        {
            return ermittleArtInsulinkategorie(mischinsulin.SpeicherwertInsulinkategorieKlar, anzahlEinheitenKlar);
        }
        /// <summary>
        /// Category of the NPH part, taken from SpeicherwertInsulinkategorieVerzoegert under the
        /// same amount rule.
        /// </summary>
        private string ermittleArtInsulinkategorieLangwirksam(Insulin mischinsulin, double anzahlEinheitenVerzoegert)
        {
            return ermittleArtInsulinkategorie(mischinsulin.SpeicherwertInsulinkategorieVerzoegert, anzahlEinheitenVerzoegert);
        }
        /// <summary>
        /// Category of the weekly insulin, taken from SpeicherwertInsulinkategorieWocheninsulin and
        /// gated by the weekly dose.
        /// </summary>
        private string ermittleArtInsulinkategorieWoche(Insulin wocheninsulin, double anzahlEinheitenWoche)
        {
            return ermittleArtInsulinkategorie(wocheninsulin.SpeicherwertInsulinkategorieWocheninsulin, anzahlEinheitenWoche);
        }
        /// <summary>
        /// Returns the category only for a positive amount; 0 or a negative amount yields
        /// SPEICHERWERTLEERINSULINART. Example: a mixture with 0 percent Alt gives 0 Alt units, so
        /// the Alt category gets the empty value while the NPH category is set.
        /// </summary>
        private string ermittleArtInsulinkategorie(string speicherwertInsulin, double anzahlEinheiten)
        {
            if (anzahlEinheiten > 0)
            {
                return speicherwertInsulin;
            }
            return SPEICHERWERTLEERINSULINART;
        }
        /// <summary>
        /// Returns the long name of the first chosen preparation of a side, or an empty string if
        /// no candidate has a key above SCHLUESSELWERTLEERMISCHUNG.
        /// </summary>
        private string holePraeparat(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen)
        {
            string ergebnis = "";

            foreach (PropertyInfo eigenschaft in GetType().GetProperties().Where(eig =>
                Attribute.IsDefined(eig, typeof(InsulintherapiePraeparatAttribute))
                && Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute))
                && ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(bisherEmpfohlen)))
            {
                Insulin mischungInsulin = (Insulin)eigenschaft.GetValue(this, null);
                // Candidates are the four mixtures and the weekly insulin. The loop stops at the
                // first key above 1, in reflection order, so when different times use different
                // mixtures only one name is returned.
                if (mischungInsulin.schluessel > SCHLUESSELWERTLEERMISCHUNG)
                {
                    ergebnis = mischungInsulin.bezeichnungLang;
                    break;
                }
            }
            return ergebnis;
        }
        #endregion

        #region Therapie-Methoden
        /// <summary>
        /// Copies side uebernahmeVon of objektUebernahme onto side uebernahmeNach of this object in
        /// two passes, units first and selections second. Source and target can be the same object,
        /// as in uebernehmeTherapieBisher.
        /// </summary>
        private void uebernehmeTherapieInsulin(BasisInsulinTherapie objektUebernahme, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen uebernahmeVon, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen uebernahmeNach)
        {
            // First pass: source properties of side uebernahmeVon with Tageszeit and
            // InsulinEinheiten. These are the four unit fields and the weekly dose, found on the
            // source's runtime type.
            foreach (PropertyInfo eigenschaft in objektUebernahme.GetType().GetProperties().Where(eig => 
                Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) 
                && Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute))
                && Attribute.IsDefined(eig, typeof(InsulintherapieInsulinEinheitenAttribute))
                && ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(uebernahmeVon)))
            {
                // Reads the Tageszeit attribute again, inherited ones included. The filter already
                // required it, so the null check only guards this second lookup.
                InsulintherapieTageszeitAttribute tageszeit = eigenschaft.GetCustomAttribute<InsulintherapieTageszeitAttribute>(true);
                if (tageszeit != null)
                {
                    QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten tageszeitUebernahme = tageszeit.tageszeiten;
                    // For each source unit field, the target is the unit field of side
                    // uebernahmeNach with the same Tageszeit on this object's type: morning goes
                    // to morning, and wocheninsulin to wocheninsulin.
                    foreach (PropertyInfo eigenschaftUebernahme in GetType().GetProperties().Where(eig => 
                             Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute))
                            && Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute))
                            && Attribute.IsDefined(eig, typeof(InsulintherapieInsulinEinheitenAttribute))
                            && ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(uebernahmeNach)
                            && ((InsulintherapieTageszeitAttribute)Attribute.GetCustomAttribute(eig, typeof(InsulintherapieTageszeitAttribute))).tageszeiten.Equals(tageszeitUebernahme)
                            ))
                    {
                        // Writes through the target setter, so the notice fires. For the weekly
                        // dose, the daily share is also recomputed from the copied value.
                        eigenschaftUebernahme.SetValue(this, eigenschaft.GetValue(objektUebernahme, null));
                    }
                }
            }
            // Second pass: Praeparat properties without InsulinEinheiten, meaning the four
            // mixtures and the weekly insulin type, matched by Tageszeit in the same way. The *Srl
            // keys need no copy because they read from these properties.
            foreach (PropertyInfo eigenschaft in objektUebernahme.GetType().GetProperties().Where(eig =>
                Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute))
                && Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute))
                && Attribute.IsDefined(eig, typeof(InsulintherapiePraeparatAttribute))
                && !Attribute.IsDefined(eig, typeof(InsulintherapieInsulinEinheitenAttribute))
                && ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(uebernahmeVon)))
            {
                InsulintherapieTageszeitAttribute tageszeit = eigenschaft.GetCustomAttribute<InsulintherapieTageszeitAttribute>(true);
                if (tageszeit != null)
                {
                    QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten tageszeitUebernahme = tageszeit.tageszeiten;
                    foreach (PropertyInfo eigenschaftUebernahme in GetType().GetProperties().Where(eig =>
                             Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute))
                            && Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute))
                            && Attribute.IsDefined(eig, typeof(InsulintherapiePraeparatAttribute))
                            && !Attribute.IsDefined(eig, typeof(InsulintherapieInsulinEinheitenAttribute))
                            && ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(uebernahmeNach)
                            && ((InsulintherapieTageszeitAttribute)Attribute.GetCustomAttribute(eig, typeof(InsulintherapieTageszeitAttribute))).tageszeiten.Equals(tageszeitUebernahme)
                            ))
                    {
                        // The selection is assigned through the target's setter, which raises its
                        // notice; the target's key then reports the copied selection's schluessel.
                        eigenschaftUebernahme.SetValue(this, eigenschaft.GetValue(objektUebernahme, null));
                    }
                }
            }
        }
        /// <summary>
        /// Sets no defaults for this therapy type. After the call in ladeTherapieFuerAusgabe, a new
        /// record keeps its initial field values and lazily created empty mixtures.
        /// </summary>
        protected override void setzeStandardwerte()
        {
        }
        /// <summary>
        /// Returns true as soon as one property of the given side passes the inherited
        /// pruefeObWerteEingegebenDatentypPruefung. Keys, computed totals and flags are all
        /// candidates, because only the BisherEmpfohlen tag is required.
        /// </summary>
        public override bool pruefeObWerteEingegeben(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen therapieBisherEmpfohlen)
        {
            bool eingegeben = false;

            foreach (PropertyInfo eigenschaft in GetType().GetProperties().Where(eig => eig.IsDefined(typeof(BisherEmpfohlenAttribute))
                                                                                        && ((BisherEmpfohlenAttribute)eig.GetCustomAttribute(typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(therapieBisherEmpfohlen)
                                                                                    ))
            {
                // Returns early on the first hit; otherwise eingegeben stays false.
                if (pruefeObWerteEingegebenDatentypPruefung(eigenschaft))
                {
                    return true;
                }
            }
            return eingegeben;
        }
        /// <summary>
        /// Goes through each value of the tageszeiten enum and returns false at the first time
        /// whose combination of units and mixture is rejected by the inherited
        /// pruefeVollstaendigkeitEinheitTyp.
        /// </summary>
        public override bool pruefeVollstaendigkeit(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen)
        {
            bool anzahlEinheitenEingegeben = false;
            bool verwendeteMischungEingegeben = false;
            try
            {
                // Covers every enum value, including zm1 to zm3, where no unit or mixture property
                // exists, so those times are tested with both flags false.
                foreach (QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten tageszeit in Enum.GetValues(typeof(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.tageszeiten)))
                {
                    // Reset for each time, so a value entered in the morning cannot make the
                    // evening look filled.
                    anzahlEinheitenEingegeben = false;
                    verwendeteMischungEingegeben = false;
                    foreach (PropertyInfo eigenschaft in GetType().GetProperties().Where(eig => eig.IsDefined(typeof(BisherEmpfohlenAttribute))
                                                                                                && eig.IsDefined(typeof(InsulintherapieTageszeitAttribute))
                                                                                                && !eig.IsDefined(typeof(InsulintherapieVerteilungErnaehrungAttribute))
                                                                                                && ((BisherEmpfohlenAttribute)eig.GetCustomAttribute(typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(bisherEmpfohlen)
                                                                                                && ((InsulintherapieTageszeitAttribute)eig.GetCustomAttribute(typeof(InsulintherapieTageszeitAttribute))).tageszeiten.Equals(tageszeit)
                                                                                            ))
                    {
                        // Unit fields are tested with the double check from Datenpruefung. Every
                        // other matching property is cast to Insulin, so a new Tageszeit property
                        // of another type would throw in that cast.
                        if (eigenschaft.IsDefined(typeof(InsulintherapieInsulinEinheitenAttribute)))
                        {
                            if (pruefeObWertEingegeben((double)eigenschaft.GetValue(this)))
                            {
                                anzahlEinheitenEingegeben = true;
                            }
                        }
                        else if (Insulin.pruefeObWertEingegeben((Insulin)eigenschaft.GetValue(this), SCHLUESSELWERTLEERMISCHUNG))
                        {
                            verwendeteMischungEingegeben = true;
                        }
                    }
                    // The rule for which flag combinations are acceptable lives in the inherited
                    // helper; this method only collects the two flags per time.
                    if (!pruefeVollstaendigkeitEinheitTyp(anzahlEinheitenEingegeben, verwendeteMischungEingegeben))
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is reported through Fehlermeldungen.meldungNormal, and the method
                // then returns true, so a check that throws counts as complete.
                Fehlermeldungen.meldungNormal(ex);
            }
            return true;
        }
        /// <summary>
        /// Fills the passed CT object for one side. It calls ergebnis.leereFelderFuerUebertrag
        /// first, then writes the meal data, then the doses split into Alt and NPH parts with their
        /// categories, and finally calls ergebnis.berechneUebersicht with the mischinsulin therapy
        /// kind.
        /// </summary>
        public override CT uebertrageNachCT(CT ergebnis, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen)
        {
            // Runs before any assignment for the side.
            ergebnis.leereFelderFuerUebertrag(bisherEmpfohlen);
            // Meal data comes first; the returned reference is the same object that was passed in.
            ergebnis = uebertrageErnaehrungNachCT(ergebnis, bisherEmpfohlen);
            switch (bisherEmpfohlen)
            {
                case QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher:
                    // Each of the four doses is split by its own mixture. The unit fields must be
                    // written before the category lines below, which read them back from ergebnis.
                    ergebnis.altinsulinEinheitenMorgensBisher = holeAltanteil(anzahlEinheitenMorgensBisher, festeMischungMorgensBisher);
                    ergebnis.altinsulinEinheitenMittagsBisher = holeAltanteil(anzahlEinheitenMittagsBisher, festeMischungMittagsBisher);
                    ergebnis.altinsulinEinheitenAbendsBisher = holeAltanteil(anzahlEinheitenAbendsBisher, festeMischungAbendsBisher);
                    ergebnis.altinsulinEinheitenSpaetBisher = holeAltanteil(anzahlEinheitenSpaetBisher, festeMischungSpaetBisher);
                    ergebnis.verzoegerungsinsulinEinheitenMorgensBisher = holeNPHAnteil(anzahlEinheitenMorgensBisher, festeMischungMorgensBisher);
                    ergebnis.verzoegerungsinsulinEinheitenMittagsBisher = holeNPHAnteil(anzahlEinheitenMittagsBisher, festeMischungMittagsBisher);
                    ergebnis.verzoegerungsinsulinEinheitenAbendsBisher = holeNPHAnteil(anzahlEinheitenAbendsBisher, festeMischungAbendsBisher);
                    ergebnis.verzoegerungsinsulinEinheitenSpaetBisher = holeNPHAnteil(anzahlEinheitenSpaetBisher, festeMischungSpaetBisher);
                    // Only the weekly dose is copied; the daily share is not written into ergebnis
                    // here.
                    ergebnis.DosisWocheninsulinBisher = DosisWocheninsulinBisher;
                    // The category lines read the units just stored on ergebnis, so a zero share
                    // yields the empty category value. Example: 20 morning units with a 30 percent
                    // mixture store 6 and 14 and then set both the Klar and Verzoegert categories
                    // of that mixture.
                    ergebnis.altinsulinArtMorgensBisherSrl = ermittleArtInsulinkategorieKurzwirksam(festeMischungMorgensBisher, ergebnis.altinsulinEinheitenMorgensBisher);
                    ergebnis.altinsulinArtMittagsBisherSrl =  ermittleArtInsulinkategorieKurzwirksam(festeMischungMittagsBisher, ergebnis.altinsulinEinheitenMittagsBisher);
                    ergebnis.altinsulinArtAbendsBisherSrl =  ermittleArtInsulinkategorieKurzwirksam(festeMischungAbendsBisher, ergebnis.altinsulinEinheitenAbendsBisher);
                    ergebnis.altinsulinArtSpaetBisherSrl =  ermittleArtInsulinkategorieKurzwirksam(festeMischungSpaetBisher, ergebnis.altinsulinEinheitenSpaetBisher);
                    ergebnis.verzoegerungsinsulinArtMorgensBisherSrl =  ermittleArtInsulinkategorieLangwirksam(festeMischungMorgensBisher, ergebnis.verzoegerungsinsulinEinheitenMorgensBisher);
                    ergebnis.verzoegerungsinsulinArtMittagsBisherSrl =  ermittleArtInsulinkategorieLangwirksam(festeMischungMittagsBisher, ergebnis.verzoegerungsinsulinEinheitenMittagsBisher);
                    ergebnis.verzoegerungsinsulinArtAbendsBisherSrl =  ermittleArtInsulinkategorieLangwirksam(festeMischungAbendsBisher, ergebnis.verzoegerungsinsulinEinheitenAbendsBisher);
                    ergebnis.verzoegerungsinsulinArtSpaetBisherSrl =  ermittleArtInsulinkategorieLangwirksam(festeMischungSpaetBisher, ergebnis.verzoegerungsinsulinEinheitenSpaetBisher);
                    // The weekly type gets its category only when the weekly dose just copied is
                    // above 0.
                    ergebnis.InsulinTypWocheBisherSrl =  ermittleArtInsulinkategorieWoche(artWocheninsulinBisher, ergebnis.DosisWocheninsulinBisher);
                    // The first chosen preparation of the side, or an empty string.
                    ergebnis.insulinpraeparatBisher = holePraeparat(bisherEmpfohlen);
                    ergebnis.korrekturfaktorAltinsulinBisher = korrekturfaktorBisher;
                    // PenBisher is fixed to false, while SmartPenBisher takes the record's flag.
                    ergebnis.PenBisher = false;
                    ergebnis.SmartPenBisher = SmartPenBisher;
                    // Only the bisher branch copies the average deviating dose and sets pumpe,
                    // gesamttagesdosisAusgelesen and gesamtErnaehrungAusgelesen. The empfohlen
                    // branch leaves those fields as they are.
                    ergebnis.durchschnittlichAbweichendeInsulindosis = durchschnittlichAbweichendeInsulindosisBisher;
                    // The injection count is stored as the text built by
                    // berechneAnzahlInjektionen.
                    ergebnis.anzahlInjektionszeitpunkteBisher = berechneAnzahlInjektionen(bisherEmpfohlen);
                    ergebnis.pumpe = "n";
                    ergebnis.gesamttagesdosisAusgelesen = 0;
                    ergebnis.gesamtErnaehrungAusgelesen = 0;
                    break;
                case QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen:
                    // Same mapping for the empfohlen side, field by field on the Empfohlen
                    // counterparts, including the rule that units come before categories.
                    ergebnis.altinsulinEinheitenMorgensEmpfohlen = holeAltanteil(anzahlEinheitenMorgensEmpfohlen, festeMischungMorgensEmpfohlen);
                    ergebnis.altinsulinEinheitenMittagsEmpfohlen = holeAltanteil(anzahlEinheitenMittagsEmpfohlen, festeMischungMittagsEmpfohlen);
                    ergebnis.altinsulinEinheitenAbendsEmpfohlen = holeAltanteil(anzahlEinheitenAbendsEmpfohlen, festeMischungAbendsEmpfohlen);
                    ergebnis.altinsulinEinheitenSpaetEmpfohlen = holeAltanteil(anzahlEinheitenSpaetEmpfohlen, festeMischungSpaetEmpfohlen);
                    ergebnis.verzoegerungsinsulinEinheitenMorgensEmpfohlen = holeNPHAnteil(anzahlEinheitenMorgensEmpfohlen, festeMischungMorgensEmpfohlen);
                    ergebnis.verzoegerungsinsulinEinheitenMittagsEmpfohlen = holeNPHAnteil(anzahlEinheitenMittagsEmpfohlen, festeMischungMittagsEmpfohlen);
                    ergebnis.verzoegerungsinsulinEinheitenAbendsEmpfohlen = holeNPHAnteil(anzahlEinheitenAbendsEmpfohlen, festeMischungAbendsEmpfohlen);
                    ergebnis.verzoegerungsinsulinEinheitenSpaetEmpfohlen = holeNPHAnteil(anzahlEinheitenSpaetEmpfohlen, festeMischungSpaetEmpfohlen);
                    ergebnis.DosisWocheninsulinEmpfohlen = DosisWocheninsulinEmpfohlen;
                    ergebnis.altinsulinArtMorgensEmpfohlenSrl =  ermittleArtInsulinkategorieKurzwirksam(festeMischungMorgensEmpfohlen, ergebnis.altinsulinEinheitenMorgensEmpfohlen);
                    ergebnis.altinsulinArtMittagsEmpfohlenSrl =  ermittleArtInsulinkategorieKurzwirksam(festeMischungMittagsEmpfohlen, ergebnis.altinsulinEinheitenMittagsEmpfohlen);
                    ergebnis.altinsulinArtAbendsEmpfohlenSrl =  ermittleArtInsulinkategorieKurzwirksam(festeMischungAbendsEmpfohlen, ergebnis.altinsulinEinheitenAbendsEmpfohlen);
                    ergebnis.altinsulinArtSpaetEmpfohlenSrl =  ermittleArtInsulinkategorieKurzwirksam(festeMischungSpaetEmpfohlen, ergebnis.altinsulinEinheitenSpaetEmpfohlen);
                    ergebnis.verzoegerungsinsulinArtMorgensEmpfohlenSrl =  ermittleArtInsulinkategorieLangwirksam(festeMischungMorgensEmpfohlen, ergebnis.verzoegerungsinsulinEinheitenMorgensEmpfohlen);
                    ergebnis.verzoegerungsinsulinArtMittagsEmpfohlenSrl =  ermittleArtInsulinkategorieLangwirksam(festeMischungMittagsEmpfohlen, ergebnis.verzoegerungsinsulinEinheitenMittagsEmpfohlen);
                    ergebnis.verzoegerungsinsulinArtAbendsEmpfohlenSrl =  ermittleArtInsulinkategorieLangwirksam(festeMischungAbendsEmpfohlen, ergebnis.verzoegerungsinsulinEinheitenAbendsEmpfohlen);
                    ergebnis.verzoegerungsinsulinArtSpaetEmpfohlenSrl =  ermittleArtInsulinkategorieLangwirksam(festeMischungSpaetEmpfohlen, ergebnis.verzoegerungsinsulinEinheitenSpaetEmpfohlen);
                    ergebnis.InsulinTypWocheEmpfohlenSrl =  ermittleArtInsulinkategorieWoche(artWocheninsulinEmpfohlen, ergebnis.DosisWocheninsulinEmpfohlen);
                    ergebnis.insulinpraeparatEmpfohlen = holePraeparat(bisherEmpfohlen);
                    ergebnis.korrekturfaktorAltinsulinEmpfohlen = korrekturfaktorEmpfohlen;
                    // PenEmpfohlen is likewise fixed to false.
                    ergebnis.PenEmpfohlen = false;
                    ergebnis.SmartPenEmpfohlen = SmartPenEmpfohlen;
                    ergebnis.anzahlInjektionszeitpunkteEmpfohlen = berechneAnzahlInjektionen(bisherEmpfohlen);
                    break;
            }
            // Runs once, after every field of the side has been written.
            ergebnis.berechneUebersicht(ergebnis, bisherEmpfohlen, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.artInsulinTherapie.mischinsulin);
            return ergebnis;
        }
        /// <summary>
        /// Does nothing for this therapy type.
        /// </summary>
        public override void aktualisiereTherapie()
        {
        }
        /// <summary>
        /// Does nothing; the unit argument is ignored.
        /// </summary>
        public override void FuehreBerechnungenDurch(QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten.Einheit einheitErnaehrung)
        {
        }
        /// <summary>
        /// Takes an earlier examination's recommendation as this examination's bisher side. Units,
        /// weekly dose, mixtures and weekly type go through uebernehmeTherapieInsulin, meal data
        /// through the inherited uebernehmeTherapieLetzteUntersuchungErnaehrung, and calories,
        /// correction factor and smart pen flag are assigned directly.
        /// </summary>
        public override void uebernehmeTherapieFruehereUntersuchung(BasisInsulinTherapie insulintherapieUebernahme)
        {
            // The source side is empfohlen of the earlier record; the target side is bisher of
            // this one.
            uebernehmeTherapieInsulin(insulintherapieUebernahme, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher);
            // The argument must be a Mischinsulin. Another type makes this cast throw, after units
            // and mixtures have already been copied.
            Mischinsulin uebernahmeTherapieDetails = (Mischinsulin)insulintherapieUebernahme;
            uebernehmeTherapieLetzteUntersuchungErnaehrung(insulintherapieUebernahme);
            // These three values have no Tageszeit attribute, so the reflection copy does not
            // reach them and they are assigned by hand.
            gesamtkalorienBisher = uebernahmeTherapieDetails.gesamtkalorienEmpfohlen;
            korrekturfaktorBisher = uebernahmeTherapieDetails.korrekturfaktorEmpfohlen;
            SmartPenBisher = uebernahmeTherapieDetails.SmartPenEmpfohlen;
        }
        /// <summary>
        /// Copies this record's own bisher side onto its empfohlen side, with this object as both
        /// source and target. The inherited meal copy and the three values outside the reflection
        /// copy follow.
        /// </summary>
        public override void uebernehmeTherapieBisher()
        {
            uebernehmeTherapieInsulin(this, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen);
            uebernehmeTherapieBisherErnaehrung();
            gesamtkalorienEmpfohlen = gesamtkalorienBisher;
            korrekturfaktorEmpfohlen = korrekturfaktorBisher;
            SmartPenEmpfohlen = SmartPenBisher;
        }
        /// <summary>
        /// Does nothing; the praeparate text is ignored, since selections are set through the
        /// Insulin properties.
        /// </summary>
        public override void setzeInsulinpraeparat(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen bishEmpf, string praeparate)
        {
        }
        /// <summary>
        /// Collects the DPVFeld of each chosen preparation of a side, from the four mixtures and
        /// the weekly insulin.
        /// </summary>
        public override List<string> ermittleFelderMedikation(QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen therapieBisherEmpfohlen)
        {
            List<string> felder = new List<string>();
            try
            {
                foreach (PropertyInfo eigenschaft in GetType().GetProperties().Where(eig =>
                         eig.IsDefined(typeof(BisherEmpfohlenAttribute))
                         && eig.IsDefined(typeof(InsulintherapiePraeparatAttribute))
                         && eig.IsDefined(typeof(InsulintherapieTageszeitAttribute))
                         && !eig.IsDefined(typeof(InsulintherapieInsulinEinheitenAttribute))
                         && ((BisherEmpfohlenAttribute)eig.GetCustomAttribute(typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(therapieBisherEmpfohlen)))
                {
                    Insulin insulin = (Insulin)eigenschaft.GetValue(this, null);

                    // The empty marker passed here is SPEICHERWERTLEERINSULINART. Preparations
                    // without a DPVFeld are skipped, and the same field is added more than once
                    // when several times use one mixture.
                    if (Insulin.pruefeObWertEingegeben(insulin, SPEICHERWERTLEERINSULINART) && !string.IsNullOrEmpty(insulin.DPVFeld))
                    {
                        felder.Add(insulin.DPVFeld);
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception, the error is reported and the fields gathered so far are
                // returned.
                Fehlermeldungen.meldungNormal(ex);
            }
            return felder;
        }
        /// <summary>
        /// Returns a full resource path for the plan layout, whereas holeArztbriefdatei returns a
        /// bare file name.
        /// </summary>
        public override string berichtsdatei()
        {
            return "QuaroVio.Client.Berichte.BerichtDateien.BehandlungsplanMischins.xaml";
        }
        public override string holeArztbriefdatei()
        {
            return DATEIARZTBRIEF;
        }
        #endregion

        #region Ladungs-Methoden
        /// <summary>
        /// Loads for editing with the patient number and names from a Stamm and the given
        /// signature; the storage path is left empty.
        /// </summary>
        public static Mischinsulin ladeDatensatz(Stamm stamm, DateTime datum, QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur)
        {
            return ladeTherapieFuerBearbeitung(stamm.patnummer, datum, stamm.nachname, stamm.vorname, signatur, String.Empty);
        }
        /// <summary>
        /// Overload that passes an empty path.
        /// </summary>
        public static Mischinsulin ladeDatensatz(Verlauf verlauf, DateTime datum)
        {
            return ladeDatensatz(verlauf, datum, String.Empty);
        }
        /// <summary>
        /// Takes patient number, names and signature from the Verlauf and passes the path down to
        /// storage.
        /// </summary>
        public static Mischinsulin ladeDatensatz(Verlauf verlauf, DateTime datum, string pfad)
        {
            return ladeTherapieFuerBearbeitung(verlauf.patnummer, datum, verlauf.nachname, verlauf.vorname, verlauf.signatur, pfad);
        }
        /// <summary>
        /// Reads the stored record, which may be null, and hands it to the inherited
        /// ladeDatensatzFuerBearbeitung&lt;Mischinsulin&gt; together with names, date and
        /// signature.
        /// </summary>
        private static Mischinsulin ladeTherapieFuerBearbeitung(int patNum, DateTime datum, string nname, string vname, QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur, string pfad)
        {
            BasisUntersuchungsdatenPatient datensatzTherapie = ladeTherapie(patNum, datum, pfad);
            return ladeDatensatzFuerBearbeitung<Mischinsulin>(datensatzTherapie, patNum, nname, vname, datum, signatur);
        }
        /// <summary>
        /// Never returns null; when nothing is stored, a new record for the patient and date is
        /// created.
        /// </summary>
        public static Mischinsulin ladeTherapieFuerAusgabe(int patNum, DateTime datum)
        {
            Mischinsulin ergebnis = ladeTherapie(patNum, datum, String.Empty);
            if (ergebnis == null)
            {
                ergebnis = new Mischinsulin(patNum, datum);
            }
            // Called for loaded and new records alike, though for this type it does nothing.
            ergebnis.setzeStandardwerte();
            return ergebnis;
        }
        /// <summary>
        /// Reads through DatenbehaelterUntersuchungsdaten with ListeMischinsulin as the list type.
        /// A null result passes the cast unchanged.
        /// </summary>
        private static Mischinsulin ladeTherapie(int patNum, DateTime datum, string pfad)
        {
            return (Mischinsulin)QuaroVio.Daten.Datenzugriff.DatenbehaelterUntersuchungsdaten.ladeDatensatz<Listen.ListeMischinsulin, Mischinsulin>(patNum, datum, pfad);
        }
        /// <summary>
        /// Checks for a stored record with the same list type and key pair that ladeTherapie uses.
        /// </summary>
        public static bool istDatensatzVorhanden(int patNum, DateTime datum)
        {
            return QuaroVio.Daten.Datenzugriff.DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<Listen.ListeMischinsulin, Mischinsulin>(patNum, datum);
        }
        /// <summary>
        /// Saves the record to the given path with the same list type.
        /// </summary>
        public static void speichereDatensatz(Mischinsulin datensatz, string pfad)
        {
            QuaroVio.Daten.Datenzugriff.DatenbehaelterUntersuchungsdaten.speichereDatensatzPfad<Listen.ListeMischinsulin, Mischinsulin>(datensatz, pfad);
        }
        /// <summary>
        /// Passes the whole record so storage can apply its current untersuchungsdatum.
        /// </summary>
        public static void aendereUntersuchungsdatum(Mischinsulin datensatz)
        {
            QuaroVio.Daten.Datenzugriff.DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<Listen.ListeMischinsulin, Mischinsulin>(datensatz);
        }
        /// <summary>
        /// The argument must be a Mischinsulin; otherwise the cast throws before anything is
        /// deleted.
        /// </summary>
        public static void loescheDatensatz(BasisInsulinTherapie datensatz)
        {
            Mischinsulin therapieMischinsulin = (Mischinsulin)datensatz;
            loescheDatensatz(therapieMischinsulin.patnummer, therapieMischinsulin.untersuchungsdatum);
        }
        /// <summary>
        /// Deletes by key through the inherited method, using the XML alias and the static table
        /// label.
        /// </summary>
        public static void loescheDatensatz(int patNr, DateTime datum)
        {
            loescheDatensatz(BEZEICHNUNGXMLALIAS, _bezeichnungTabelle, patNr, datum);
        }
        #endregion

        #region Operatoren
        //Implicit-Operator für die Anzeige auf der Oberfläche bzw. Ausdruck im Bericht von Mischinsulin
        public static implicit operator List<struktErnaehrung>(Mischinsulin mischTherapie)
        {
            // Seven entries in the fixed order frueh, ZM1, ZM2, mittag, ZM3, abend and spaet. Each
            // has a long and a short label from the language files and the empfohlen value; bisher
            // values are not part of this list.
            return new List<struktErnaehrung> {
                new struktErnaehrung(SprachDateien.ladeZeichenKetten("wbFruehstueck")
                                    ,SprachDateien.ladeZeichenKetten("wbFrueh")
                                    ,mischTherapie.verteilungErnaehrungFruehEmpfohlen
                    ),
                new struktErnaehrung(SprachDateien.ladeZeichenKetten("wbZwischenmahlzeit1")
                                    ,SprachDateien.ladeZeichenKetten("wbZwischenmahlzeit1Kurz")
                                    ,mischTherapie.verteilungErnaehrungZM1Empfohlen
                    ),
                new struktErnaehrung(SprachDateien.ladeZeichenKetten("wbZwischenmahlzeit2")
                                    ,SprachDateien.ladeZeichenKetten("wbZwischenmahlzeit2Kurz")
                                    ,mischTherapie.verteilungErnaehrungZM2Empfohlen
                    ),
                new struktErnaehrung(SprachDateien.ladeZeichenKetten("wbMittagessen")
                                    ,SprachDateien.ladeZeichenKetten("wbMittag")
                                    ,mischTherapie.verteilungErnaehrungMittagEmpfohlen
                    ),
                new struktErnaehrung(SprachDateien.ladeZeichenKetten("wbZwischenmahlzeit3")
                                    ,SprachDateien.ladeZeichenKetten("wbZwischenmahlzeit3Kurz")
                                    ,mischTherapie.verteilungErnaehrungZM3Empfohlen
                    ),
                new struktErnaehrung(SprachDateien.ladeZeichenKetten("wbAbendessen")
                                    ,SprachDateien.ladeZeichenKetten("wbAbend")
                                    ,mischTherapie.verteilungErnaehrungAbendEmpfohlen
                    ),
                new struktErnaehrung(SprachDateien.ladeZeichenKetten("wbSpaetmahlzeit")
                                    ,SprachDateien.ladeZeichenKetten("wbSpaet")
                                    ,mischTherapie.verteilungErnaehrungSpaetEmpfohlen
                    )
            };
        }
        //Implicit-Operator für die Anzeige auf der Oberfläche der Insulintherapie bzw. Ausdruck im Bericht von Mischinsulin
        public static implicit operator List<struktMischTherapie>(Mischinsulin mischTherapie)
        {
            // Four entries, from morning to late, each with a label, the recommended units and an
            // Insulin looked up again from the serialized key. An unset mixture therefore appears
            // as the key-1 empty mixture.
            return new List<struktMischTherapie> {
                new struktMischTherapie(SprachDateien.ladeZeichenKetten("wbMorgens")
                                        ,mischTherapie.anzahlEinheitenMorgensEmpfohlen
                                        ,Insulin.holeInsulin(mischTherapie.festeMischungMorgensEmpfohlenSrl)
                    ),
                new struktMischTherapie(SprachDateien.ladeZeichenKetten("wbMittags")
                                        , mischTherapie.anzahlEinheitenMittagsEmpfohlen
                                        , Insulin.holeInsulin(mischTherapie.festeMischungMittagsEmpfohlenSrl)
                    ),
                new struktMischTherapie(SprachDateien.ladeZeichenKetten("wbAbends")
                                        , mischTherapie.anzahlEinheitenAbendsEmpfohlen
                                        , Insulin.holeInsulin(mischTherapie.festeMischungAbendsEmpfohlenSrl)
                    ),
                new struktMischTherapie(SprachDateien.ladeZeichenKetten("wbSpaetMinuskel")
                                        , mischTherapie.anzahlEinheitenSpaetEmpfohlen
                                        , Insulin.holeInsulin(mischTherapie.festeMischungSpaetEmpfohlenSrl)
                    )
            };
        }
        #endregion
    }
}
