/*
 * Holds one patient's ICT insulin-therapy data as a data contract, with each value per time slot
 * (Frueh, ZM1, ZM2, Mittag, ZM3, Abend, Spaet) stored twice: once as Bisher and once as Empfohlen.
 * Each mahlzeiteninsulinEinheiten…Bisher setter stores the number, raises
 * HinweisEigenschaftGeaendert with its own property name, and then hands the value to berechneGKH
 * with the Bisher marker and its own slot. Insulin types are kept as InsulinTypKlar objects that
 * carry no DataMember. A companion …Srl string property is serialized in their place and converts
 * with InsulinTypKlar.holeSpeicherWert and ladeInsulinTyp. The attributes on each property tag its
 * slot, insulin kind, Bisher or Empfohlen set and editability for any code that reads them.
 */
using System;

using System.Runtime.Serialization;

using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Erweiterungen;

using QuaroVio.Daten.AuswahlOptionen.Datenstrukturen.Insulintherapie;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie;

using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [Woerterbucheintrag("wbICT")]
    [DatenVonPatient()]
    [KlassenListeAttribute(typeof(ICTListe))]
    public partial class ICT : BasisInsulintherapieInsulinmengeVerhaeltnis
    {
        #region private Felder

        /// <summary>
        /// Backing field for mahlzeiteninsulinEinheitenFruehBisher. The six fields below follow the
        /// same pattern for ZM1 through Spaet, and all seven are written by setters that also call
        /// berechneGKH.
        /// </summary>
        private double _mahlzeiteninsulinEinheitenFruehBisher;

        private double _mahlzeiteninsulinEinheitenZM1Bisher;

        private double _mahlzeiteninsulinEinheitenZM2Bisher;

        private double _mahlzeiteninsulinEinheitenMittagBisher;

        private double _mahlzeiteninsulinEinheitenZM3Bisher;

        private double _mahlzeiteninsulinEinheitenAbendBisher;

        private double _mahlzeiteninsulinEinheitenSpaetBisher;

        /// <summary>
        /// Bisher meal-insulin type per slot. For Frueh, ZM1 and ZM2, the property getters below
        /// replace a null field with InsulinTypKlar.ladeInsulinTypLeer() on first read.
        /// </summary>
        private InsulinTypKlar _mahlzeiteninsulinArtFruehBisher;

        private InsulinTypKlar _mahlzeiteninsulinArtZM1Bisher;

        private InsulinTypKlar _mahlzeiteninsulinArtZM2Bisher;

        private InsulinTypKlar _mahlzeiteninsulinArtMittagBisher;

        private InsulinTypKlar _mahlzeiteninsulinArtZM3Bisher;

        private InsulinTypKlar _mahlzeiteninsulinArtAbendBisher;

        private InsulinTypKlar _mahlzeiteninsulinArtSpaetBisher;

        /// <summary>
        /// Bisher durchschnittlicheErnaehrung per slot, with the same seven-slot layout as the
        /// units above.
        /// </summary>
        private double _durchschnittlicheErnaehrungFruehBisher;

        private double _durchschnittlicheErnaehrungZM1Bisher;

        private double _durchschnittlicheErnaehrungZM2Bisher;

        private double _durchschnittlicheErnaehrungMittagBisher;

        private double _durchschnittlicheErnaehrungZM3Bisher;

        private double _durchschnittlicheErnaehrungAbendBisher;

        private double _durchschnittlicheErnaehrungSpaetBisher;




        /// <summary>
        /// Bisher gKH per slot. These are kept apart from the Empfohlen gKH set further down.
        /// </summary>
        private double _gKHFruehBisher;

        private double _gKHZM1Bisher;

        private double _gKHZM2Bisher;

        private double _gKHMittagBisher;

        private double _gKHZM3Bisher;

        private double _gKHAbendBisher;

        private double _gKHSpaetBisher;

        /// <summary>
        /// Bisher korrekturfaktor per slot, one double for each of the seven slots.
        /// </summary>
        private double _korrekturfaktorFruehBisher;

        private double _korrekturfaktorZM1Bisher;

        private double _korrekturfaktorZM2Bisher;

        private double _korrekturfaktorMittagBisher;

        private double _korrekturfaktorZM3Bisher;

        private double _korrekturfaktorAbendBisher;

        private double _korrekturfaktorSpaetBisher;

        /// <summary>
        /// Bisher verzoegerungsinsulin units per slot. They mirror the meal-insulin units but
        /// belong to the delayed-insulin group.
        /// </summary>
        private double _verzoegerungsinsulinEinheitenFruehBisher;

        private double _verzoegerungsinsulinEinheitenZM1Bisher;

        private double _verzoegerungsinsulinEinheitenZM2Bisher;

        private double _verzoegerungsinsulinEinheitenMittagBisher;

        private double _verzoegerungsinsulinEinheitenZM3Bisher;

        private double _verzoegerungsinsulinEinheitenAbendBisher;

        private double _verzoegerungsinsulinEinheitenSpaetBisher;

        /// <summary>
        /// Delayed-insulin types use InsulinTypVerzoegert, while the meal-insulin types above use
        /// InsulinTypKlar, so the two type groups cannot be swapped.
        /// </summary>
        private InsulinTypVerzoegert _verzoegerungsinsulinArtFruehBisher;

        private InsulinTypVerzoegert _verzoegerungsinsulinArtZM1Bisher;

        private InsulinTypVerzoegert _verzoegerungsinsulinArtZM2Bisher;

        private InsulinTypVerzoegert _verzoegerungsinsulinArtMittagBisher;

        private InsulinTypVerzoegert _verzoegerungsinsulinArtZM3Bisher;

        private InsulinTypVerzoegert _verzoegerungsinsulinArtAbendBisher;

        private InsulinTypVerzoegert _verzoegerungsinsulinArtSpaetBisher;



        /// <summary>
        /// Day-level Bisher values that are not split by slot.
        /// </summary>
        private double _gesamtkalorienBisher;

        private String _insulinpraeparatBisher;

        /// <summary>
        /// Has no Bisher or Empfohlen suffix, and no Empfohlen counterpart is declared below.
        /// </summary>
        private double _durchschnittlichAbweichendeDosis;

        /// <summary>
        /// Bisher flags. Each has a matching Empfohlen flag further down.
        /// </summary>
        private bool _bolusrechnerBisher;

        private bool _smartPenBisher;

        private double _gesamtErnaehrungBisher;



        /// <summary>
        /// The Empfohlen set repeats the per-slot Bisher fields one for one, with the same seven
        /// slots, the same value types and the same InsulinTypKlar and InsulinTypVerzoegert split.
        /// </summary>
        private double _mahlzeiteninsulinEinheitenFruehEmpfohlen;

        private double _mahlzeiteninsulinEinheitenZM1Empfohlen;

        private double _mahlzeiteninsulinEinheitenZM2Empfohlen;

        private double _mahlzeiteninsulinEinheitenMittagEmpfohlen;

        private double _mahlzeiteninsulinEinheitenZM3Empfohlen;

        private double _mahlzeiteninsulinEinheitenAbendEmpfohlen;

        private double _mahlzeiteninsulinEinheitenSpaetEmpfohlen;

        private InsulinTypKlar _mahlzeiteninsulinArtFruehEmpfohlen;

        private InsulinTypKlar _mahlzeiteninsulinArtZM1Empfohlen;

        private InsulinTypKlar _mahlzeiteninsulinArtZM2Empfohlen;

        private InsulinTypKlar _mahlzeiteninsulinArtMittagEmpfohlen;

        private InsulinTypKlar _mahlzeiteninsulinArtZM3Empfohlen;

        private InsulinTypKlar _mahlzeiteninsulinArtAbendEmpfohlen;

        private InsulinTypKlar _mahlzeiteninsulinArtSpaetEmpfohlen;

        private double _durchschnittlicheErnaehrungFruehEmpfohlen;

        private double _durchschnittlicheErnaehrungZM1Empfohlen;

        private double _durchschnittlicheErnaehrungZM2Empfohlen;

        private double _durchschnittlicheErnaehrungMittagEmpfohlen;

        private double _durchschnittlicheErnaehrungZM3Empfohlen;

        private double _durchschnittlicheErnaehrungAbendEmpfohlen;

        private double _durchschnittlicheErnaehrungSpaetEmpfohlen;




        private double _gKHFruehEmpfohlen;

        private double _gKHZM1Empfohlen;

        private double _gKHZM2Empfohlen;

        private double _gKHMittagEmpfohlen;

        private double _gKHZM3Empfohlen;

        private double _gKHAbendEmpfohlen;

        private double _gKHSpaetEmpfohlen;

        private double _korrekturfaktorFruehEmpfohlen;

        private double _korrekturfaktorZM1Empfohlen;

        private double _korrekturfaktorZM2Empfohlen;

        private double _korrekturfaktorMittagEmpfohlen;

        private double _korrekturfaktorZM3Empfohlen;

        private double _korrekturfaktorAbendEmpfohlen;

        private double _korrekturfaktorSpaetEmpfohlen;

        private double _verzoegerungsinsulinEinheitenFruehEmpfohlen;

        private double _verzoegerungsinsulinEinheitenZM1Empfohlen;

        private double _verzoegerungsinsulinEinheitenZM2Empfohlen;

        private double _verzoegerungsinsulinEinheitenMittagEmpfohlen;

        private double _verzoegerungsinsulinEinheitenZM3Empfohlen;

        private double _verzoegerungsinsulinEinheitenAbendEmpfohlen;

        private double _verzoegerungsinsulinEinheitenSpaetEmpfohlen;

        private InsulinTypVerzoegert _verzoegerungsinsulinArtFruehEmpfohlen;

        private InsulinTypVerzoegert _verzoegerungsinsulinArtZM1Empfohlen;

        private InsulinTypVerzoegert _verzoegerungsinsulinArtZM2Empfohlen;

        private InsulinTypVerzoegert _verzoegerungsinsulinArtMittagEmpfohlen;

        private InsulinTypVerzoegert _verzoegerungsinsulinArtZM3Empfohlen;

        private InsulinTypVerzoegert _verzoegerungsinsulinArtAbendEmpfohlen;

        private InsulinTypVerzoegert _verzoegerungsinsulinArtSpaetEmpfohlen;



        /// <summary>
        /// Day-level Empfohlen values. They match the Bisher day-level fields except that there is
        /// no durchschnittlichAbweichendeDosis here.
        /// </summary>
        private bool _bolusrechnerEmpfohlen;

        private bool _smartPenEmpfohlen;

        private double _gesamtkalorienEmpfohlen;

        private String _insulinpraeparatEmpfohlen;

        private double _gesamtErnaehrungEmpfohlen;

        #endregion private Felder

        #region Properties
        #region Bisher

        #region Mahlzeiteninsulin Einheiten

        /// <summary>
        /// Serialized under the data-member name ebe_frb. The attributes mark the value as schnell
        /// meal-insulin units for the frueh slot of the Bisher set, and as editable by the user.
        /// </summary>
        [DataMember(Name = "ebe_frb")]
        [InsulintherapieInsulinEinheiten()]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar()]
        public double mahlzeiteninsulinEinheitenFruehBisher
        {
            get
            {
                return _mahlzeiteninsulinEinheitenFruehBisher;
            }
            // The setter has no equality check, so assigning the same number still raises the
            // notification and runs berechneGKH again. DataContractSerializer also runs it during
            // deserialization, while members later in alphabetical name order still hold their
            // defaults.
            set
            {
                // The field is written before the notification and before berechneGKH, so both
                // already see the new units when they read this property.
                _mahlzeiteninsulinEinheitenFruehBisher = value;
                HinweisEigenschaftGeaendert(nameof(mahlzeiteninsulinEinheitenFruehBisher));

                // The slot argument is the only thing that differs between the seven unit setters.
                // It must match the property's own slot, here frueh.
                berechneGKH(value, AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, AuflistungenInsulinTherapie.tageszeiten.frueh);


            }
        }
        
        /// <summary>
        /// Data-member name ebe_zm1b. Because ebe_ sorts before typa_, DataContractSerializer sets
        /// every unit value before it loads any insulin type.
        /// </summary>
        [DataMember(Name = "ebe_zm1b")]
        [InsulintherapieInsulinEinheiten()]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.zm1)]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar()]
        public double mahlzeiteninsulinEinheitenZM1Bisher
        {
            get
            {
                return _mahlzeiteninsulinEinheitenZM1Bisher;
            }
            // Same store, notify and berechneGKH sequence as the frueh setter.
            set
            {
                _mahlzeiteninsulinEinheitenZM1Bisher = value;
                HinweisEigenschaftGeaendert(nameof(mahlzeiteninsulinEinheitenZM1Bisher));
                
                // When this block is copied, both the nameof argument and this slot must be
                // changed to zm1.
                berechneGKH(value, AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, AuflistungenInsulinTherapie.tageszeiten.zm1);
            }
        }
        
        /// <summary>
        /// Data-member name ebe_zm2b, tagged for the zm2 slot of the Bisher set.
        /// </summary>
        [DataMember(Name = "ebe_zm2b")]
        [InsulintherapieInsulinEinheiten()]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.zm2)]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar()]
        public double mahlzeiteninsulinEinheitenZM2Bisher
        {
            get
            {
                return _mahlzeiteninsulinEinheitenZM2Bisher;
            }
            set
            {
                _mahlzeiteninsulinEinheitenZM2Bisher = value;
                HinweisEigenschaftGeaendert(nameof(mahlzeiteninsulinEinheitenZM2Bisher));
                
                // The Bisher marker and the zm2 slot pass the value into berechneGKH.
                berechneGKH(value, AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, AuflistungenInsulinTherapie.tageszeiten.zm2);
            }
        }
        
        /// <summary>
        /// Data-member name ebe_mib. The Mittag slot uses the same attribute set as the other unit
        /// properties.
        /// </summary>
        [DataMember(Name = "ebe_mib")]
        [InsulintherapieInsulinEinheiten()]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar()]
        public double mahlzeiteninsulinEinheitenMittagBisher
        {
            get
            {
                return _mahlzeiteninsulinEinheitenMittagBisher;
            }
            set
            {
                _mahlzeiteninsulinEinheitenMittagBisher = value;
                HinweisEigenschaftGeaendert(nameof(mahlzeiteninsulinEinheitenMittagBisher));
                
                // The value is handed on with the mittag slot, after the notification has been
                // raised.
                berechneGKH(value, AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, AuflistungenInsulinTherapie.tageszeiten.mittag);
            }
        }
        
        /// <summary>
        /// Data-member name ebe_zm3b, tagged for the zm3 slot.
        /// </summary>
        [DataMember(Name = "ebe_zm3b")]
        [InsulintherapieInsulinEinheiten()]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.zm3)]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar()]
        public double mahlzeiteninsulinEinheitenZM3Bisher
        {
            get
            {
                return _mahlzeiteninsulinEinheitenZM3Bisher;
            }
            set
            {
                _mahlzeiteninsulinEinheitenZM3Bisher = value;
                HinweisEigenschaftGeaendert(nameof(mahlzeiteninsulinEinheitenZM3Bisher));
                
                // The zm3 slot and the Bisher marker go to berechneGKH.
                berechneGKH(value, AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, AuflistungenInsulinTherapie.tageszeiten.zm3);
            }
        }
        
        /// <summary>
        /// Data-member name ebe_abb, tagged for the abend slot.
        /// </summary>
        [DataMember(Name = "ebe_abb")]
        [InsulintherapieInsulinEinheiten()]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.abend)]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar()]
        public double mahlzeiteninsulinEinheitenAbendBisher
        {
            get
            {
                return _mahlzeiteninsulinEinheitenAbendBisher;
            }
            set
            {
                _mahlzeiteninsulinEinheitenAbendBisher = value;
                HinweisEigenschaftGeaendert(nameof(mahlzeiteninsulinEinheitenAbendBisher));
                
                // The abend slot goes to berechneGKH with the Bisher marker.
                berechneGKH(value, AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, AuflistungenInsulinTherapie.tageszeiten.abend);
            }
        }

        /// <summary>
        /// Data-member name ebe_spb, the last of the seven Bisher unit properties.
        /// </summary>
        [DataMember(Name = "ebe_spb")]
        [InsulintherapieInsulinEinheiten()]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar()]
        public double mahlzeiteninsulinEinheitenSpaetBisher
        {
            get
            {
                return _mahlzeiteninsulinEinheitenSpaetBisher;
            }
            set
            {
                _mahlzeiteninsulinEinheitenSpaetBisher = value;
                HinweisEigenschaftGeaendert(nameof(mahlzeiteninsulinEinheitenSpaetBisher));
                
                // The spaet slot closes the set of seven berechneGKH calls, one per slot.
                berechneGKH(value, AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, AuflistungenInsulinTherapie.tageszeiten.spaet);

            }
        }

        #endregion

        #region Mahlzeiteninsulin Art
        /// <summary>
        /// Data member typa_frb. It is the string form of mahlzeiteninsulinArtFruehBisher, which
        /// has no DataMember itself and is persisted by the serializer through this property.
        /// </summary>
        [DataMember(Name = "typa_frb")]
        [Woerterbucheintrag("wbInsulinSchnellAllgemeinArt", AuflistungenInsulinTherapie.tageszeiten.frueh, AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        
        public String mahlzeiteninsulinArtFruehBisherSrl { 
            get
            {
                // Reads through the typed property rather than the field. holeSpeicherWert
                // therefore gets the object left after the null check, which for an unset type is
                // the result of ladeInsulinTypLeer().
                return (InsulinTypKlar.holeSpeicherWert(mahlzeiteninsulinArtFruehBisher));
            }
            set
            {
                // Assigns through the typed setter, so loading a stored string also raises the
                // change notification for mahlzeiteninsulinArtFruehBisher. Whatever ladeInsulinTyp
                // returns is stored as it is.
                mahlzeiteninsulinArtFruehBisher = InsulinTypKlar.ladeInsulinTyp(value);
            }
        }

        /// <summary>
        /// In-memory form of the frueh Bisher meal-insulin type. It shares its Woerterbucheintrag
        /// with the Srl sibling and declares "---" through WertLeer.
        /// </summary>
        [InsulintherapieStandard]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.frueh)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbInsulinSchnellAllgemeinArt", AuflistungenInsulinTherapie.tageszeiten.frueh, AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [WertLeer("---")]
        public InsulinTypKlar mahlzeiteninsulinArtFruehBisher
        {
            get
            {
                // Lazy default: the first read of a null field stores the empty type. A getter
                // call can therefore change the field without raising HinweisEigenschaftGeaendert.
                if(_mahlzeiteninsulinArtFruehBisher == null)
                {
                    _mahlzeiteninsulinArtFruehBisher = InsulinTypKlar.ladeInsulinTypLeer();
                }
                return _mahlzeiteninsulinArtFruehBisher;
            }
            set
            {
                // Null is accepted without a check, and the next read replaces it with the empty
                // type.
                _mahlzeiteninsulinArtFruehBisher = value;
                HinweisEigenschaftGeaendert(nameof(mahlzeiteninsulinArtFruehBisher));
            }
        }


        /// <summary>
        /// Data member typa_zm1b, the string form of the zm1 type, with the same conversion pair as
        /// the frueh version.
        /// </summary>
        [DataMember(Name = "typa_zm1b")]
        [Woerterbucheintrag("wbInsulinSchnellAllgemeinArt", AuflistungenInsulinTherapie.tageszeiten.zm1, AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public String mahlzeiteninsulinArtZM1BisherSrl
        {
            get
            {
                // Going through the typed getter applies its null-to-empty replacement before
                // conversion.
                return (InsulinTypKlar.holeSpeicherWert(mahlzeiteninsulinArtZM1Bisher));
            }
            set
            {
                // Routed through the typed setter so that deserialized values also raise the
                // notification.
                mahlzeiteninsulinArtZM1Bisher = InsulinTypKlar.ladeInsulinTyp(value);
            }
        }

        /// <summary>
        /// Typed zm1 meal-insulin type. Only its Srl sibling is serialized.
        /// </summary>
        [InsulintherapieStandard]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.zm1)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbInsulinSchnellAllgemeinArt", AuflistungenInsulinTherapie.tageszeiten.zm1, AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [WertLeer("---")]
        public InsulinTypKlar mahlzeiteninsulinArtZM1Bisher
        {
            get
            {
                // The first read of a null field stores ladeInsulinTypLeer() without raising a
                // notification.
                if (_mahlzeiteninsulinArtZM1Bisher == null)
                {
                    _mahlzeiteninsulinArtZM1Bisher = InsulinTypKlar.ladeInsulinTypLeer();
                }
                return _mahlzeiteninsulinArtZM1Bisher;
            }
            set
            {
                // Stored without a null check. A later get replaces null with the empty type.
                _mahlzeiteninsulinArtZM1Bisher = value;
                HinweisEigenschaftGeaendert(nameof(mahlzeiteninsulinArtZM1Bisher));
            }
        }

        /// <summary>
        /// Data member typa_zm2b, the string form of the zm2 type.
        /// </summary>
        [DataMember(Name = "typa_zm2b")]
        [Woerterbucheintrag("wbInsulinSchnellAllgemeinArt", AuflistungenInsulinTherapie.tageszeiten.zm2, AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public String mahlzeiteninsulinArtZM2BisherSrl
        {
            get
            {
                // The conversion runs on the object returned after the typed getter's null check.
                return (InsulinTypKlar.holeSpeicherWert(mahlzeiteninsulinArtZM2Bisher));
            }
            set
            {
                // The loaded type goes through the notifying typed setter.
                mahlzeiteninsulinArtZM2Bisher = InsulinTypKlar.ladeInsulinTyp(value);
            }
        }

        /// <summary>
        /// Typed zm2 meal-insulin type, tagged like the frueh and zm1 types apart from the slot.
        /// </summary>
        [InsulintherapieStandard]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.schnell)]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.zm2)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbInsulinSchnellAllgemeinArt", AuflistungenInsulinTherapie.tageszeiten.zm2, AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        [WertLeer("---")]
        public InsulinTypKlar mahlzeiteninsulinArtZM2Bisher
        {
            get
            {
                // The same lazy empty-type default as the other slots, assigned without a
                // notification.
                if (_mahlzeiteninsulinArtZM2Bisher == null)
                {
                    _mahlzeiteninsulinArtZM2Bisher = InsulinTypKlar.ladeInsulinTypLeer();
                }
                return _mahlzeiteninsulinArtZM2Bisher;
            }
            set
            {
                // Null is stored as given and replaced with the empty type on the next get.
                _mahlzeiteninsulinArtZM2Bisher = value;
                HinweisEigenschaftGeaendert(nameof(mahlzeiteninsulinArtZM2Bisher));
            }
        }



        /// <summary>
        /// Data member typa_mib, the string form of mahlzeiteninsulinArtMittagBisher. It converts
        /// the same way as the other slots.
        /// </summary>
        [DataMember(Name = "typa_mib")]
        [Woerterbucheintrag("wbInsulinSchnellAllgemeinArt", AuflistungenInsulinTherapie.tageszeiten.mittag, AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
        public String mahlzeiteninsulinArtMittagBisherSrl
        {
            get
            {
                // Reads through mahlzeiteninsulinArtMittagBisher, so this property uses whatever
                // that property returns.
                return (InsulinTypKlar.holeSpeicherWert(mahlzeiteninsulinArtMittagBisher));
            }
            set
            {
                // Writes through mahlzeiteninsulinArtMittagBisher. Any notification therefore
                // comes from that property's setter.
                mahlzeiteninsulinArtMittagBisher = InsulinTypKlar.ladeInsulinTyp(value);
            }
        }


        #endregion 
        #endregion

        #endregion


        #region Datei-Namen

        /// <summary>
        /// Konstante mit dem Behandlungsplan in ICT
        /// </summary>
        public const string DATEIBEHANDLUNGSPLAN = "BehandlungsplanICT.xaml";

        /// <summary>
        /// Konstante fuer die Datei des aktuellen Arztbriefes
        /// </summary>
        public const string DATEIARZTBRIEF = "ArztbriefInsulintherapieICT";

        #endregion                    
    }
}
