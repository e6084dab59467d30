using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.AttributKlassen.Insulintherapie;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Datenklasse für die Minimaldokumentation
    /// </summary>
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [WoerterbucheintragAttribute("wbMinimaldokumentation")]
    [DatenVonPatientAttribute]
    [KlassenListeAttribute(typeof(MinimaldokumentationListe))]
    public class Minimaldokumentation : BasisInsulinTherapie
    {
        #region private Felder

        /// <summary>
        /// Feld für gesamtkalorien vom bisherigen Therapieregime
        /// </summary>
        private Int32 _gesamtkalorienBisher;

        /// <summary>
        /// Feld für die Gesamternährung vom bisherigen Therapieregime
        /// </summary>
        private Double _gesamtErnaehrungBisher;

        /// <summary>
        /// Feld für die Anzahl Einheiten prandiales Insulin vom bisherigen Therapieregime
        /// </summary>
        private Double _prandialinsulinAnzahlEinheitenBisher;

        /// <summary>
        /// Feld für die Anzahl Einheiten Basalinsulin vom bisherigen Therapieregime
        /// </summary>
        private Double _basalinsulinAnzahlEinheitenBisher;

        /// <summary>
        /// Feld für den prandialen Insulintyp vom bisherigen Therapieregime
        /// </summary>
        private InsulinTypKlar _prandialinsulintypBisher;

        /// <summary>
        /// Feld für den Basalinsulintyp vom bisherigen Therapieregime
        /// </summary>
        private InsulinTypVerzoegert _basalinsulintypBisher;

        /// <summary>
        /// Feld für die Anzahl der Injektionszeitpunkte vom bisherigen Therapieregime
        /// </summary>
        private String _anzahlInjektionszeitpunkteBisher;

        /// <summary>
        /// Feld für die Nutzung vom SUP-SUSPEND beim bisherigen Therapieregime
        /// </summary>
        private Boolean _supBisher;

        /// <summary>
        /// Feld für die Nutzung vom LGS beim bisherigen Therapieregime
        /// </summary>
        private Boolean _lgsBisher;

        /// <summary>
        /// Feld für die Nutzung vom PLGS beim bisherigen Therapieregime
        /// </summary>
        private Boolean _plgsBisher;

        /// <summary>
        /// Feld für die Nutzung vom Bolusrechner beim bisherigen Therapieregime
        /// </summary>
        private Boolean _bolusrechnerBisher;

        /// <summary>
        /// Feld für die Nutzung vom OpenAPS beim bisherigen Therapieregime
        /// </summary>
        private Boolean _openAPSBisher;

        /// <summary>
        /// Feld für die Nutzung vom HYBRID-CLOSED beim bisherigen Therapieregime
        /// </summary>
        private Boolean _hybridClosedLoopBisher;

        /// <summary>
        /// Feld für die Nutzung der Pumpe beim bisherigen Therapieregime
        /// </summary>
        private Boolean _pumpeBisher;

        /// <summary>
        /// Feld für ein verwendetes Insulinpräparat für Pumpentherapie von bisher
        /// </summary>
        private String _insulinpraeparatBisher;

        /// <summary>
        /// Feld für den durchschnittlichen Prozentsatz einer Abweichung der
        /// Insulindosis vom berechneten Sollwert 
        /// </summary>
        private Double _durchschnittlichAbweichendeDosis;

        /// <summary>
        /// Feld für die von der Pumpe ausgelesene Gesamttagsesdosis
        /// </summary>
        private Double _gesamttagesdosisAusgelesen;

        /// <summary>
        /// Feld für die von der Pumpe ausgelesene KE pro Tag
        /// </summary>
        private Double _gesamtErnaehrungAusgelesen;

        /// <summary>
        /// Feld für gesamtkalorien von den empfohlenen Therapieregime
        /// </summary>
        private Int32 _gesamtkalorienEmpfohlen;

        /// <summary>
        /// Feld für die Gesamternährung von den empfohlenen Therapieregime
        /// </summary>
        private Double _gesamtErnaehrungEmpfohlen;

        /// <summary>
        /// Feld für die Anzahl Einheiten prandiales Insulin von den empfohlenen Therapieregime
        /// </summary>
        private Double _prandialinsulinAnzahlEinheitenEmpfohlen;

        /// <summary>
        /// Feld für die Anzahl Einheiten Basalinsulin von den empfohlenen Therapieregime
        /// </summary>
        private Double _basalinsulinAnzahlEinheitenEmpfohlen;

        /// <summary>
        /// Feld für den prandialen Insulintyp von den empfohlenen Therapieregime
        /// </summary>
        private InsulinTypKlar _prandialinsulintypEmpfohlen;

        /// <summary>
        /// Feld für den Basalinsulintyp von den empfohlenen Therapieregime
        /// </summary>
        private InsulinTypVerzoegert _basalinsulintypEmpfohlen;

        /// <summary>
        /// Feld für die Anzahl der Injektionszeitpunkte vom empfohlenen Therapieregime
        /// </summary>
        private String _anzahlInjektionszeitpunkteEmpfohlen;

        /// <summary>
        /// Feld für die Nutzung vom SUP-SUSPEND beim empfohlenen Therapieregime
        /// </summary>
        private Boolean _supEmpfohlen;

        /// <summary>
        /// Feld für die Nutzung vom LGS beim empfohlenen Therapieregime
        /// </summary>
        private Boolean _lgsEmpfohlen;

        /// <summary>
        /// Feld für die Nutzung vom PLGS beim empfohlenen Therapieregime
        /// </summary>
        private Boolean _plgsEmpfohlen;

        /// <summary>
        /// Feld für die Nutzung vom Bolusrechner beim empfohlenen Therapieregime
        /// </summary>
        private Boolean _bolusrechnerEmpfohlen;

        /// <summary>
        /// Feld für die Nutzung vom OpenAPS beim empfohlenen Therapieregime
        /// </summary>
        private Boolean _openAPSEmpfohlen;

        /// <summary>
        /// Feld für die Nutzung vom HYBRID-CLOSED beim empfohlenen Therapieregime
        /// </summary>
        private Boolean _hybridClosedLoopEmpfohlen;

        /// <summary>
        /// Feld für die Nutzung der Pumpe beim empfohlenen Therapieregime
        /// </summary>
        private Boolean _pumpeEmpfohlen;

        /// <summary>
        /// Feld für ein empfohlens Insulinpräparat für Pumpentherapie
        /// </summary>
        private String _insulinpraeparatEmpfohlen;

        #endregion private Felder

        #region Österreich

        /// <summary>
        /// Konstanten für die Berichtsdateien
        /// </summary>
        public const String DATEIBEHANDLUNGSPLAN = "";

        /// <summary>
        /// Konstanten für die Arztbriefdatei
        /// </summary>
        public const String DATEIARZTBRIEF = "ArztbriefInsulintherapieMinimal.xaml";

        #endregion Österreich

        #region Bisheriges Therapieregime

        /// <summary>
        /// Getter/Setter für Feld gesamtkalorienBisher
        /// </summary>
        [DataMember(Name = "b_ges_kal")]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbTherapieBisher", "wbKalorienGesamt", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [VomBenutzerAenderbar]
        public Int32 gesamtkalorienBisher

        {
            get
            {
                return _gesamtkalorienBisher;
            }

            set
            {
                _gesamtkalorienBisher = value;
                HinweisEigenschaftGeaendert(nameof(gesamtkalorienBisher));
            }
        }

        /// <summary>
        /// Getter/Setter für Feld gesamtErnaehrungBisher
        /// </summary>
        [DataMember(Name = "b_ges_be")]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbTherapieBisher", "wbGesamtBindestrich", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [VomBenutzerAenderbar]
        public Double gesamtErnaehrungBisher
        {
            get
            {
                return _gesamtErnaehrungBisher;
            }

            set
            {
                _gesamtErnaehrungBisher = value;
                HinweisEigenschaftGeaendert(nameof(gesamtErnaehrungBisher));
            }
        }

        /// <summary>
        /// Berechnungsfeld für die Gesamttagsdosis
        /// </summary>
        [WertBerechnetAttribute]
        [InsulintherapieInsulinEinheiten]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        public Double gesamttagesdosisBisher
        {
            // Computed on every read, never stored. For example, 18 prandial units plus 22 basal
            // units give 40. The unit setters notify this name, so bound views refresh it.
            get { return berechneGesamttagesdosis(prandialinsulinAnzahlEinheitenBisher, basalinsulinAnzahlEinheitenBisher); }
        }

        /// <summary>
        /// Getter/Setter für Feld prandialinsulinAnzahlEinheitenBisher
        /// </summary>
        [DataMember(Name = "b_ges_alt")]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieArt(insulinTyp.schnell)]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbTherapieBisher", "wbInsulinPrandial", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [VomBenutzerAenderbar]
        public Double prandialinsulinAnzahlEinheitenBisher
        {
            get
            {
                return _prandialinsulinAnzahlEinheitenBisher;
            }

            set
            {
                _prandialinsulinAnzahlEinheitenBisher = value;
                HinweisEigenschaftGeaendert(nameof(prandialinsulinAnzahlEinheitenBisher));
                // The total depends on this value, so its change is announced as well. Otherwise a
                // bound view would keep the old sum.
                HinweisEigenschaftGeaendert(nameof(gesamttagesdosisBisher));
            }
        }

        /// <summary>
        /// Getter/Setter für Feld basalinsulinAnzahlEinheitenBisher
        /// </summary>
        [DataMember(Name = "b_ges_verz")]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieArt(insulinTyp.verzoegert)]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbTherapieBisher", "wbInsulinBasal", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [VomBenutzerAenderbar]
        public Double basalinsulinAnzahlEinheitenBisher
        {
            get
            {
                return _basalinsulinAnzahlEinheitenBisher;
            }

            set
            {
                _basalinsulinAnzahlEinheitenBisher = value;
                HinweisEigenschaftGeaendert(nameof(basalinsulinAnzahlEinheitenBisher));
                // Raises the total's notification for the same reason as the prandial setter.
                HinweisEigenschaftGeaendert(nameof(gesamttagesdosisBisher));
            }
        }

        /// <summary>
        /// Setzt im Serialisierungsfall Feld prandialinsulintypBisher vom Typ 
        /// <see cref="InsulinTypKlar"/>.
        /// Holt im Deserialisierungsfall das Feld <see cref="prandialinsulintypBisher"/>
        /// </summary>
        [DataMember(Name = "b_typ_alt")]
        [Woerterbucheintrag("wbTherapieBisher", "wbInsulinSchnellAllgemeinArt", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public String prandialinsulintypBisherSrl
        {
            // The serialized form is the stored value of the type object. Loading turns the string
            // back through ladeInsulinTyp and the typed setter, so a change notification is raised
            // while loading too.
            get => InsulinTypKlar.holeSpeicherWert(prandialinsulintypBisher);
            set => prandialinsulintypBisher = InsulinTypKlar.ladeInsulinTyp(value);
        }

        /// <summary>
        /// Getter/Setter für Feld prandialinsulintypBisher
        /// </summary>
        [InsulintherapieArt(insulinTyp.schnell)]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTherapieBisher", "wbInsulinSchnellAllgemeinArt", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [WertLeer("---")]
        public InsulinTypKlar prandialinsulintypBisher
        {
            get
            {
                // The getter fills in the empty insulin type when the field is null. Reads,
                // serialization included, therefore always see an object, and setting null really
                // means "reset to empty".
                if (_prandialinsulintypBisher == null)
                {
                    _prandialinsulintypBisher = InsulinTypKlar.ladeInsulinTypLeer();
                }

                return _prandialinsulintypBisher;
            }
            set
            {
                _prandialinsulintypBisher = value;
                HinweisEigenschaftGeaendert(nameof(prandialinsulintypBisher));
            }
        }

        /// <summary>
        /// Setzt im Serialisierungsfall Feld basalinsulintypBisher vom Typ 
        /// <see cref="InsulinTypVerzoegert"/>.
        /// Holt im Deserialisierungsfall das Feld <see cref="basalinsulintypBisher"/>
        /// </summary>
        [DataMember(Name = "b_typ_verz")]
        [Woerterbucheintrag("wbTherapieBisher", "wbInsulinVerzoegArt", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public String basalinsulintypBisherSrl
        {
            get => InsulinTypVerzoegert.holeSpeicherWert(basalinsulintypBisher);
            set => basalinsulintypBisher = InsulinTypVerzoegert.ladeInsulinTyp(value);
        }

        /// <summary>
        /// Getter/Setter für Feld basalinsulintypBisher
        /// </summary>
        [InsulintherapieArt(insulinTyp.verzoegert)]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTherapieBisher", "wbInsulinVerzoegArt", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [WertLeer("---")]
        public InsulinTypVerzoegert basalinsulintypBisher
        {
            get
            {
                // The same lazy empty default as the prandial type. The pump setter depends on it
                // when it assigns null.
                if (_basalinsulintypBisher == null)
                {
                    _basalinsulintypBisher = InsulinTypVerzoegert.ladeInsulinTypLeer();
                }

                return _basalinsulintypBisher;
            }
            set
            {
                _basalinsulintypBisher = value;
                HinweisEigenschaftGeaendert(nameof(basalinsulintypBisher));
            }
        }

        /// <summary>
        /// Getter/Setter für Feld anzahlInjektionszeitpunkteBisher
        /// </summary>
        [DataMember(Name = "b_anz_inj")]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbTherapieBisher", "wbInjektionszeitpunkteAnzahl", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [VomBenutzerAenderbar]
        [ZahlNullMoeglich]
        public String anzahlInjektionszeitpunkteBisher
        {
            get
            {
                return _anzahlInjektionszeitpunkteBisher;
            }

            set
            {
                _anzahlInjektionszeitpunkteBisher = value;
                HinweisEigenschaftGeaendert(nameof(anzahlInjektionszeitpunkteBisher));
            }
        }

        /// <summary>
        /// Setzt im Serialisierungsfall Feld supBisher vom Typ Integer.
        /// Holt im Deserialisierungsfall das Feld <see cref="supBisher"/>
        /// </summary>
        [DataMember(Name = "sup_b")]
        [AnmerkungenWoerterbucheintrag("wbPumpeSensorUnterstuetzt")]
        [Woerterbucheintrag("wbTherapieBisher", "wbPumpeSensorUnterstuetztKurz", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public Int32 supBisherSrl
        {
            // The flag is stored as an integer through Umrechner. Deserialization passes through
            // the Boolean setter, so notifications fire there too.
            get => Umrechner.boolToInt(supBisher);
            set => supBisher = Umrechner.intToBool(value);
        }

        /// <summary>
        /// Getter/Setter für Feld supBisher
        /// </summary>
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTherapieBisher", "wbPumpeSensorUnterstuetztKurz", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [InsulinPumpenTechnik(artTechnikPumpe.sup)]
        public Boolean supBisher
        {
            get
            {
                return _supBisher;
            }

            set
            {
                _supBisher = value;
                HinweisEigenschaftGeaendert(nameof(supBisher));
            }
        }

        /// <summary>
        /// Setzt im Serialisierungsfall Feld lgsBisher vom Typ Integer.
        /// Holt im Deserialisierungsfall das Feld <see cref="lgsBisher"/>
        /// </summary>
        [DataMember(Name = "lgs_b")]
        [AnmerkungenWoerterbucheintrag("wbLGSInfoUmbruch")]
        [Woerterbucheintrag("wbTherapieBisher", "wbLGS", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public Int32 lgsBisherSrl
        {
            get => Umrechner.boolToInt(lgsBisher);
            set => lgsBisher = Umrechner.intToBool(value);
        }

        /// <summary>
        /// Getter/Setter für Feld lgsBisher
        /// </summary>
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTherapieBisher", "wbLGS", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [InsulinPumpenTechnik(artTechnikPumpe.lgs)]
        public Boolean lgsBisher
        {
            get
            {
                return _lgsBisher;
            }

            set
            {
                _lgsBisher = value;
                HinweisEigenschaftGeaendert(nameof(lgsBisher));
            }
        }

        /// <summary>
        /// Setzt im Serialisierungsfall Feld plgsBisher vom Typ Integer.
        /// Holt im Deserialisierungsfall das Feld <see cref="plgsBisher"/>
        /// </summary>
        [DataMember(Name = "plgs_b")]
        [AnmerkungenWoerterbucheintrag("wbPLGSInfoUmbruch")]
        [Woerterbucheintrag("wbTherapieBisher", "wbPLGS", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public Int32 plgsBisherSrl
        {
            get => Umrechner.boolToInt(plgsBisher);
            set => plgsBisher = Umrechner.intToBool(value);
        }

        /// <summary>
        /// Getter/Setter für Feld plgsBisher
        /// </summary>
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTherapieBisher", "wbPLGS", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [InsulinPumpenTechnik(artTechnikPumpe.plgs)]
        public Boolean plgsBisher
        {
            get
            {
                return _plgsBisher;
            }

            set
            {
                _plgsBisher = value;
                HinweisEigenschaftGeaendert(nameof(plgsBisher));
            }
        }

        /// <summary>
        /// Setzt im Serialisierungsfall Feld bolusrechnerBisher vom Typ Integer.
        /// Holt im Deserialisierungsfall das Feld <see cref="bolusrechnerBisher"/>
        /// </summary>
        [DataMember(Name = "bolr_b")]
        [Woerterbucheintrag("wbTherapieBisher", "wbBolusrechner", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public Int32 bolusrechnerBisherSrl
        {
            get => Umrechner.boolToInt(bolusrechnerBisher);
            set => bolusrechnerBisher = Umrechner.intToBool(value);
        }

        /// <summary>
        /// Getter/Setter für Feld bolusrechnerBisher
        /// </summary>
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTherapieBisher", "wbBolusrechner", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public Boolean bolusrechnerBisher
        {
            get
            {
                return _bolusrechnerBisher;
            }

            set
            {
                _bolusrechnerBisher = value;
                HinweisEigenschaftGeaendert(nameof(bolusrechnerBisher));
            }
        }

        /// <summary>
        /// Setzt im Serialisierungsfall Feld openAPSBisher vom Typ Integer.
        /// Holt im Deserialisierungsfall das Feld <see cref="openAPSBisher"/>
        /// </summary>
        [DataMember(Name = "oaps_b")]
        [Woerterbucheintrag("wbTherapieBisher", "wbOpenAPS", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [AnmerkungenWoerterbucheintrag("wbOpenAPSInfo")]
        public Int32 openAPSBisherSrl
        {
            get => Umrechner.boolToInt(openAPSBisher);
            set => openAPSBisher = Umrechner.intToBool(value);
        }

        /// <summary>
        /// Getter/Setter für Feld openAPSBisher
        /// </summary>
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbOpenAPSInfo")]
        [Woerterbucheintrag("wbTherapieBisher", "wbOpenAPS", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [InsulinPumpenTechnik(artTechnikPumpe.openAPS)]
        public Boolean openAPSBisher
        {
            get
            {
                return _openAPSBisher;
            }

            set
            {
                _openAPSBisher = value;
                HinweisEigenschaftGeaendert(nameof(openAPSBisher));
            }
        }

        /// <summary>
        /// Setzt im Serialisierungsfall Feld hybridClosedLoopBisher vom Typ Integer.
        /// Holt im Deserialisierungsfall das Feld <see cref="hybridClosedLoopBisher"/>
        /// </summary>
        [DataMember(Name = "hybr_b")]
        [Woerterbucheintrag("wbTherapieBisher", "wbHybridClosedLoop", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public Int32 hybridClosedLoopBisherSrl
        {
            get => Umrechner.boolToInt(hybridClosedLoopBisher);
            set => hybridClosedLoopBisher = Umrechner.intToBool(value);
        }

        /// <summary>
        /// Getter/Setter für Feld hybridClosedLoopBisher
        /// </summary>
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTherapieBisher", "wbHybridClosedLoop", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [InsulinPumpenTechnik(artTechnikPumpe.hybridClosedLoop)]
        public Boolean hybridClosedLoopBisher
        {
            get
            {
                return _hybridClosedLoopBisher;
            }

            set
            {
                _hybridClosedLoopBisher = value;
                HinweisEigenschaftGeaendert(nameof(hybridClosedLoopBisher));
            }
        }

        /// <summary>
        /// Getter/Setter für Feld pumpeBisher
        /// </summary>
        [DataMember(Name = "b_pumpe")]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbTherapieBisher", "wbPumpeAID", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [VomBenutzerAenderbar]
        public Boolean pumpeBisher
        {
            get
            {
                return _pumpeBisher;
            }

            set
            {
                _pumpeBisher = value;
                HinweisEigenschaftGeaendert(nameof(pumpeBisher));

                // Turning the pump on sets the injection count to the marker "P" and clears the
                // basal type. The basal getter then hands back the empty insulin type on its next
                // read, so a pump regimen never keeps a basal type.
                if (value)
                {
                    anzahlInjektionszeitpunkteBisher = "P";
                    basalinsulintypBisher = null;
                }
                else
                {
                    // Turning the pump off switches off every pump-technique flag of the previous
                    // regimen and zeroes the two pump readings. This keeps SUP, LGS, PLGS, OpenAPS
                    // and hybrid values from lingering without a pump.
                    deaktivierePumpenTechnikFelder(bisherEmpfohlen.bisher);
                    gesamttagesdosisAusgelesen = 0;
                    gesamtErnaehrungAusgelesen = 0;

                    // Only the "P" marker set above is cleared. A count the user typed in by hand
                    // stays as it was.
                    if (anzahlInjektionszeitpunkteBisher == "P")
                    {
                        anzahlInjektionszeitpunkteBisher = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Getter/Setter für Feld insulinpraeparatBisher
        /// </summary>
        [DataMember(Name = "b_praep")]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbTherapieBisher", "wbInsulinpraeparate", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [VomBenutzerAenderbar]
        [ZeichenkettenKonvertierung]
        public String insulinpraeparatBisher
        {
            get
            {
                return _insulinpraeparatBisher;
            }

            set
            {
                _insulinpraeparatBisher = value;
                HinweisEigenschaftGeaendert(nameof(insulinpraeparatBisher));
            }
        }

        #endregion Bisheriges Therapieregime

        #region Optional aus der Pumpe auslesbar

        /// <summary>
        /// Getter/Setter für Feld durchschnittlichAbweichendeDosis
        /// </summary>
        [DataMember(Name = "ins_abw")]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbInsulindosisAbweichend")]
        [AnmerkungenWoerterbucheintrag("wbInsulindosisAbweichendAnmerkung")]
        public Double durchschnittlichAbweichendeDosis
        {
            get
            {
                return _durchschnittlichAbweichendeDosis;
            }

            set
            {
                _durchschnittlichAbweichendeDosis = value;
                HinweisEigenschaftGeaendert(nameof(durchschnittlichAbweichendeDosis));
            }
        }

        /// <summary>
        /// Getter/Setter für Feld gesamttagesdosisAusgelesen
        /// </summary>
        [DataMember(Name = "dosausl")]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbTagesdosisGesamtAusgelesen")]
        [VomBenutzerAenderbar]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieArt(insulinTyp.schnell)]
        [AnmerkungenWoerterbucheintrag("wbTagesdosisGesamtAusgelesenLang")]
        public Double gesamttagesdosisAusgelesen
        {
            get
            {
                return _gesamttagesdosisAusgelesen;
            }

            set
            {
                _gesamttagesdosisAusgelesen = value;
                HinweisEigenschaftGeaendert(nameof(gesamttagesdosisAusgelesen));
            }
        }

        /// <summary>
        /// Getter/Setter für Feld gesamtKEAusgelesen
        /// </summary>
        [DataMember(Name = "gkhausl")]
        [BisherEmpfohlen(bisherEmpfohlen.bisher)]
        [Woerterbucheintrag("wbGesamtGrammKohlenhydratePumpeAusgelesen")]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbGesamtGrammKohlenhydratePumpeAusgelesenLang")]
        public Double gesamtErnaehrungAusgelesen
        {
            get
            {
                return _gesamtErnaehrungAusgelesen;
            }

            set
            {
                _gesamtErnaehrungAusgelesen = value;
                HinweisEigenschaftGeaendert(nameof(gesamtErnaehrungAusgelesen));
            }
        }

        #endregion Optional aus der Pumpe auslesbar

        #region Empfohlenes Therapieregime

        /// <summary>
        /// Getter/Setter für Feld gesamtkalorienempf
        /// </summary>
        [DataMember(Name = "e_ges_kal")]
        [BisherEmpfohlen(bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbTherapieEmpfohlen", "wbKalorienGesamt", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [VomBenutzerAenderbar]
        public Int32 gesamtkalorienEmpfohlen
        {
            get
            {
                return _gesamtkalorienEmpfohlen;
            }

            set
            {
                _gesamtkalorienEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(gesamtkalorienEmpfohlen));
            }
        }

        /// <summary>
        /// Getter/Setter für Feld gesamtErnaehrungEmpfohlen
        /// </summary>
        [DataMember(Name = "e_ges_be")]
        [InsulintherapieVerteilungErnaehrungAttribute]
        [BisherEmpfohlen(bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbTherapieEmpfohlen", "wbGesamtBindestrich", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [VomBenutzerAenderbar]
        public Double gesamtErnaehrungEmpfohlen
        {
            get
            {
                return _gesamtErnaehrungEmpfohlen;
            }

            set
            {
                _gesamtErnaehrungEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(gesamtErnaehrungEmpfohlen));
            }
        }

        /// <summary>
        /// Berechnungsfeld für die Gesamttagsdosis
        /// </summary>
        [WertBerechnetAttribute]
        [InsulintherapieInsulinEinheiten]
        [BisherEmpfohlen(bisherEmpfohlen.empfohlen)]
        public Double gesamttagesdosisEmpfohlen
        {
            // Prandial plus basal units of the recommended regimen. For example, 10 plus 14 give
            // 24.
            get { return berechneGesamttagesdosis(prandialinsulinAnzahlEinheitenEmpfohlen, basalinsulinAnzahlEinheitenEmpfohlen); }
        }

        /// <summary>
        /// Getter/Setter für Feld prandialinsulinAnzahlEinheitenEmpfohlen
        /// </summary>
        [DataMember(Name = "e_ges_alt")]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieArt(insulinTyp.schnell)]
        [BisherEmpfohlen(bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbTherapieEmpfohlen", "wbInsulinPrandial", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [VomBenutzerAenderbar]
        public Double prandialinsulinAnzahlEinheitenEmpfohlen
        {
            get
            {
                return _prandialinsulinAnzahlEinheitenEmpfohlen;
            }

            set
            {
                _prandialinsulinAnzahlEinheitenEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(prandialinsulinAnzahlEinheitenEmpfohlen));
                // Notifies the recommended total, which is computed from this value.
                HinweisEigenschaftGeaendert(nameof(gesamttagesdosisEmpfohlen));
            }
        }

        /// <summary>
        /// Getter/Setter für Feld basalinsulinAnzahlEinheitenEmpfohlen
        /// </summary>
        [DataMember(Name = "e_ges_verz")]
        [InsulintherapieInsulinEinheiten]
        [InsulintherapieArt(insulinTyp.verzoegert)]
        [BisherEmpfohlen(bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbTherapieEmpfohlen", "wbInsulinBasal", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [VomBenutzerAenderbar]
        public Double basalinsulinAnzahlEinheitenEmpfohlen
        {
            get
            {
                return _basalinsulinAnzahlEinheitenEmpfohlen;
            }

            set
            {
                _basalinsulinAnzahlEinheitenEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(basalinsulinAnzahlEinheitenEmpfohlen));
                // Notifies the recommended total, which is computed from this value.
                HinweisEigenschaftGeaendert(nameof(gesamttagesdosisEmpfohlen));
            }
        }

        /// <summary>
        /// Setzt im Serialisierungsfall Feld prandialinsulintypEmpfohlen vom Typ 
        /// <see cref="InsulinTypKlar"/>.
        /// Holt im Deserialisierungsfall das Feld <see cref="prandialinsulintypEmpfohlen"/>
        /// </summary>
        [DataMember(Name = "e_typ_alt")]
        [Woerterbucheintrag("wbTherapieEmpfohlen", "wbInsulinSchnellAllgemeinArt", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public String prandialinsulintypEmpfohlenSrl
        {
            get => InsulinTypKlar.holeSpeicherWert(prandialinsulintypEmpfohlen);
            set => prandialinsulintypEmpfohlen = InsulinTypKlar.ladeInsulinTyp(value);
        }

        /// <summary>
        /// Getter/Setter für Feld prandialinsulintypEmpfohlen
        /// </summary>
        [InsulintherapieArt(insulinTyp.schnell)]
        [BisherEmpfohlen(bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTherapieEmpfohlen", "wbInsulinSchnellAllgemeinArt", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [WertLeer("---")]
        public InsulinTypKlar prandialinsulintypEmpfohlen
        {
            get
            {
                if (_prandialinsulintypEmpfohlen == null)
                {
                    _prandialinsulintypEmpfohlen = InsulinTypKlar.ladeInsulinTypLeer();
                }

                return _prandialinsulintypEmpfohlen;
            }
            set
            {
                _prandialinsulintypEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(prandialinsulintypEmpfohlen));
            }
        }

        /// <summary>
        /// Setzt im Serialisierungsfall Feld basalinsulintypEmpfohlen vom Typ 
        /// <see cref="InsulinTypVerzoegert"/>.
        /// Holt im Deserialisierungsfall das Feld <see cref="basalinsulintypEmpfohlen"/>
        /// </summary>
        [DataMember(Name = "e_typ_verz")]
        [Woerterbucheintrag("wbTherapieEmpfohlen", "wbInsulinVerzoegArt", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public String basalinsulintypEmpfohlenSrl
        {
            get => InsulinTypVerzoegert.holeSpeicherWert(basalinsulintypEmpfohlen);
            set => basalinsulintypEmpfohlen = InsulinTypVerzoegert.ladeInsulinTyp(value);
        }

        /// <summary>
        /// Getter/Setter für Feld basalinsulintypEmpfohlen
        /// </summary>
        [InsulintherapieArt(insulinTyp.verzoegert)]
        [BisherEmpfohlen(bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTherapieEmpfohlen", "wbInsulinVerzoegArt", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [WertLeer("---")]
        public InsulinTypVerzoegert basalinsulintypEmpfohlen
        {
            get
            {
                if (_basalinsulintypEmpfohlen == null)
                {
                    _basalinsulintypEmpfohlen = InsulinTypVerzoegert.ladeInsulinTypLeer();
                }

                return _basalinsulintypEmpfohlen;
            }
            set
            {
                _basalinsulintypEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(basalinsulintypEmpfohlen));
            }
        }

        /// <summary>
        /// Getter/Setter für Feld anzahlInjektionszeitpunkteEmpfohlen
        /// </summary>
        [DataMember(Name = "e_anz_inj")]
        [BisherEmpfohlen(bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbTherapieEmpfohlen", "wbInjektionszeitpunkteAnzahl", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [VomBenutzerAenderbar]
        [ZahlNullMoeglich]
        public String anzahlInjektionszeitpunkteEmpfohlen
        {
            get
            {
                return _anzahlInjektionszeitpunkteEmpfohlen;
            }

            set
            {
                _anzahlInjektionszeitpunkteEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(anzahlInjektionszeitpunkteEmpfohlen));
            }
        }

        /// <summary>
        /// Setzt im Serialisierungsfall Feld supEmpfohlen vom Typ Integer.
        /// Holt im Deserialisierungsfall das Feld <see cref="supEmpfohlen"/>
        /// </summary>
        [DataMember(Name = "sup_e")]
        [AnmerkungenWoerterbucheintrag("wbPumpeSensorUnterstuetzt")]
        [Woerterbucheintrag("wbTherapieEmpfohlen", "wbPumpeSensorUnterstuetztKurz", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public Int32 supEmpfohlenSrl
        {
            get => Umrechner.boolToInt(supEmpfohlen);
            set => supEmpfohlen = Umrechner.intToBool(value);
        }

        /// <summary>
        /// Getter/Setter für Feld supEmpfohlen
        /// </summary>
        [BisherEmpfohlen(bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTherapieEmpfohlen", "wbPumpeSensorUnterstuetztKurz", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [InsulinPumpenTechnik(artTechnikPumpe.sup)]
        public Boolean supEmpfohlen
        {
            get
            {
                return _supEmpfohlen;
            }

            set
            {
                _supEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(supEmpfohlen));
            }
        }

        /// <summary>
        /// Setzt im Serialisierungsfall Feld lgsEmpfohlen vom Typ Integer.
        /// Holt im Deserialisierungsfall das Feld <see cref="lgsEmpfohlen"/>
        /// </summary>
        [DataMember(Name = "lgs_e")]
        [AnmerkungenWoerterbucheintrag("wbLGSInfoUmbruch")]
        [Woerterbucheintrag("wbTherapieEmpfohlen", "wbLGS", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public Int32 lgsEmpfohlenSrl
        {
            get => Umrechner.boolToInt(lgsEmpfohlen);
            set => lgsEmpfohlen = Umrechner.intToBool(value);
        }

        /// <summary>
        /// Getter/Setter für Feld lgsEmpfohlen
        /// </summary>
        [BisherEmpfohlen(bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTherapieEmpfohlen", "wbLGS", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [InsulinPumpenTechnikAttribute(artTechnikPumpe.lgs)]
        public Boolean lgsEmpfohlen
        {
            get
            {
                return _lgsEmpfohlen;
            }

            set
            {
                _lgsEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(lgsEmpfohlen));
            }
        }

        /// <summary>
        /// Setzt im Serialisierungsfall Feld plgsEmpfohlen vom Typ Integer.
        /// Holt im Deserialisierungsfall das Feld <see cref="plgsEmpfohlen"/>
        /// </summary>
        [DataMember(Name = "plgs_e")]
        [AnmerkungenWoerterbucheintrag("wbPLGSInfoUmbruch")]
        [Woerterbucheintrag("wbTherapieEmpfohlen", "wbPLGS", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public Int32 plgsEmpfohlenSrl
        {
            get => Umrechner.boolToInt(plgsEmpfohlen);
            set => plgsEmpfohlen = Umrechner.intToBool(value);
        }

        /// <summary>
        /// Getter/Setter für Feld plgsEmpfohlen
        /// </summary>
        [BisherEmpfohlen(bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTherapieEmpfohlen", "wbPLGS", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [InsulinPumpenTechnik(artTechnikPumpe.plgs)]
        public Boolean plgsEmpfohlen
        {
            get
            {
                return _plgsEmpfohlen;
            }

            set
            {
                _plgsEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(plgsEmpfohlen));
            }
        }

        /// <summary>
        /// Feld für die Nutzung vom Bolusrechner beim empfohlenen Therapieregime
        /// </summary>
        public Int32 bolusrechnerempf { get; set; }

        /// <summary>
        /// Setzt im Serialisierungsfall Feld bolusrechnerEmpfohlen vom Typ Integer.
        /// Holt im Deserialisierungsfall das Feld <see cref="bolusrechnerEmpfohlen"/>
        /// </summary>
        [DataMember(Name = "bolr_e")]
        [Woerterbucheintrag("wbTherapieEmpfohlen", "wbBolusrechner", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public Int32 bolusrechnerEmpfohlenSrl
        {
            // The stored value comes from the Boolean, so bolusrechnerempf has no effect on what
            // is written back.
            get => Umrechner.boolToInt(bolusrechnerEmpfohlen);
            set
            {
                // Besides the Boolean, the raw serialized integer is kept in bolusrechnerempf.
                // This is the only flag pair that keeps the stored number next to its converted
                // value.
                bolusrechnerempf = value;
                bolusrechnerEmpfohlen = Umrechner.intToBool(value);
            }
        }

        /// <summary>
        /// Getter/Setter für Feld bolusrechnerEmpfohlen
        /// </summary>
        [BisherEmpfohlen(bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTherapieEmpfohlen", "wbBolusrechner", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public Boolean bolusrechnerEmpfohlen
        {
            get
            {
                return _bolusrechnerEmpfohlen;
            }

            set
            {
                _bolusrechnerEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(bolusrechnerEmpfohlen));
            }
        }

        /// <summary>
        /// Setzt im Serialisierungsfall Feld openAPSEmpfohlen vom Typ Integer.
        /// Holt im Deserialisierungsfall das Feld <see cref="openAPSEmpfohlen"/>
        /// </summary>
        [DataMember(Name = "oaps_e")]
        [Woerterbucheintrag("wbTherapieEmpfohlen", "wbOpenAPS", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [AnmerkungenWoerterbucheintrag("wbOpenAPSInfo")]
        public Int32 openAPSEmpfohlenSrl
        {
            get => Umrechner.boolToInt(openAPSEmpfohlen);
            set => openAPSEmpfohlen = Umrechner.intToBool(value);
        }

        /// <summary>
        /// Getter/Setter für Feld openAPSEmpfohlen
        /// </summary>
        [BisherEmpfohlen(bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbOpenAPSInfo")]
        [Woerterbucheintrag("wbTherapieEmpfohlen", "wbOpenAPS", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [InsulinPumpenTechnik(artTechnikPumpe.openAPS)]
        public Boolean openAPSEmpfohlen
        {
            get
            {
                return _openAPSEmpfohlen;
            }

            set
            {
                _openAPSEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(openAPSEmpfohlen));
            }
        }

        /// <summary>
        /// Setzt im Serialisierungsfall Feld hybridClosedLoopEmpfohlen vom Typ Integer.
        /// Holt im Deserialisierungsfall das Feld <see cref="hybridClosedLoopEmpfohlen"/>
        /// </summary>
        [DataMember(Name = "hybr_e")]
        [Woerterbucheintrag("wbTherapieEmpfohlen", "wbHybridClosedLoop", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public Int32 hybridClosedLoopEmpfohlenSrl
        {
            get => Umrechner.boolToInt(hybridClosedLoopEmpfohlen);
            set => hybridClosedLoopEmpfohlen = Umrechner.intToBool(value);
        }

        /// <summary>
        /// Getter/Setter für Feld hybridClosedLoopEmpfohlen
        /// </summary>
        [BisherEmpfohlen(bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTherapieEmpfohlen", "wbHybridClosedLoop", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [InsulinPumpenTechnik(artTechnikPumpe.hybridClosedLoop)]
        public Boolean hybridClosedLoopEmpfohlen
        {
            get
            {
                return _hybridClosedLoopEmpfohlen;
            }

            set
            {
                _hybridClosedLoopEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(hybridClosedLoopEmpfohlen));
            }
        }

        /// <summary>
        /// Getter/Setter für Feld pumpeEmpfohlen
        /// </summary>
        [DataMember(Name = "e_pumpe")]
        [BisherEmpfohlen(bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbTherapieEmpfohlen", "wbPumpeAID", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [VomBenutzerAenderbar]
        public Boolean pumpeEmpfohlen
        {
            get
            {
                return _pumpeEmpfohlen;
            }

            set
            {
                _pumpeEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(pumpeEmpfohlen));

                // Same rule as pumpeBisher: with a pump the injection count becomes "P" and the
                // basal type is reset to empty.
                if (value)
                {
                    anzahlInjektionszeitpunkteEmpfohlen = "P";
                    basalinsulintypEmpfohlen = null;
                }
                else
                {
                    // Unlike the previous regimen, the recommended side has no pump readings of
                    // its own, so only the technique flags are reset here.
                    deaktivierePumpenTechnikFelder(bisherEmpfohlen.empfohlen);

                    // Only the pump marker is removed, so a manual injection count set before the
                    // pump was switched on is kept.
                    if (anzahlInjektionszeitpunkteEmpfohlen == "P")
                    {
                        anzahlInjektionszeitpunkteEmpfohlen = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Getter/Setter für Feld insulinpraeparatEmpfohlen
        /// </summary>
        [DataMember(Name = "e_praep")]
        [BisherEmpfohlen(bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbTherapieEmpfohlen", "wbInsulinpraeparate", AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [VomBenutzerAenderbar]
        [ZeichenkettenKonvertierung]
        public String insulinpraeparatEmpfohlen
        {
            get
            {
                return _insulinpraeparatEmpfohlen;
            }

            set
            {
                _insulinpraeparatEmpfohlen = value;
                HinweisEigenschaftGeaendert(nameof(insulinpraeparatEmpfohlen));
            }
        }

        #endregion Empfohlenes Therapieregime

        #region Für AWS Auswertung

        /// <summary>
        /// Feld für die Nutzung vom SUP-SUSPEND
        /// </summary>
        [DataMember(Name = "sup")]
        public Int32 supSrl
        {
            // These integer flags carry only serialization names. No code in this class reads or
            // writes them.
            get; set;
        }

        /// <summary>
        /// Feld für die Nutzung vom LGS
        /// </summary>
        [DataMember(Name = "lgs")]
        public Int32 lgsSrl
        {
            get; set;
        }

        /// <summary>
        /// Feld für die Nutzung vom PLGS
        /// </summary>
        [DataMember(Name = "plgs")]
        public Int32 plgsSrl
        {
            get; set;
        }

        /// <summary>
        /// Feld für die Nutzung vom Bolusrechner
        /// </summary>
        [DataMember(Name = "bolrech")]
        public Int32 bolusrechnerSrl
        {
            get; set;
        }

        /// <summary>
        /// Feld für die Nutzung vom openAPS
        /// </summary>
        [DataMember(Name = "oaps")]
        public Int32 openAPSSrl
        {
            get; set;
        }

        /// <summary>
        /// Feld für die Nutzung vom Hybrid Closed Loop
        /// </summary>
        [DataMember(Name = "hybr_cl")]
        public Int32 hybridClosedLoopSrl
        {
            get; set;
        }

        #endregion Für AWS Auswertung

        #region Building-Blocks

        /// <summary>
        /// Gibt den XML-Tag für die Klasse zurück
        /// </summary>
        [KopierenNichtErlaubt]
        public override String xmlAlias => BEZEICHNUNGXMLALIAS;

        /// <summary>
        /// gibt die Bezeichnung der Datentabelle DB_UNTERSUCHUNGSDATEN
        /// für die Klasse Datensatz zurück
        /// </summary>
        [KopierenNichtErlaubt]
        public override String bezeichnungTabelle => _bezeichnungTabelle;

        /// <summary>
        ///  Feld mit der Bezeichnung der Datentabelle Minimaldokumentation
        /// </summary>
        public static String _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblMinimaldokumentation");

        /// <summary>
        ///  Feld für den Prozedurnamen im SQL-Server für das Laden des Datensatzes
        /// </summary>
        public static String ProzedurDatenLaden = "datenzugriff";

        #endregion Building-Blocks

        #region öffentliche Methoden

        /// <summary>
        /// Leerkonstruktor
        /// </summary>
        public Minimaldokumentation()
        {
        }

        /// <summary>
        /// Konstruktor mit Patientennummer und Untersuchungsdatum
        /// </summary>
        /// <param name="patNum">Patientennummer</param>
        /// <param name="datum">Untersuchungsdatum</param>
        public Minimaldokumentation(Int32 patNum, DateTime datum)
        {
            // Only the key fields are set. Every other value keeps its type default, and the
            // insulin types fill in lazily.
            this.patnummer = patNum;
            this.untersuchungsdatum = datum;
        }

        /// <summary>
        /// Methode um im Falle, dass prandial und verzögert eingegeben sind, die Gesamttagesdosis
        /// zu berechnen.
        /// </summary>
        /// <param name="prandial">prandiale Insulindosis</param>
        /// <param name="basal">basale Insulindosis</param>
        /// <returns>Double</returns>
        private Double berechneGesamttagesdosis(Double prandial, Double basal)
        {
            // A plain sum with no rounding. Zero in both gives 0, which cannot be told apart from
            // "nothing entered".
            return prandial + basal;
        }

        /// <summary>
        /// Methode um alle Pumpentechnik-Felder eines bisherEmpfohlen zu deaktivieren
        /// </summary>
        private void deaktivierePumpenTechnikFelder(bisherEmpfohlen artTherapie)
        {
            // Collects every property of the given side that carries both a bisher/empfohlen tag
            // and a pump-technique tag, and sets each to false through its setter, so change
            // notifications fire. A new pump-technique flag is covered only if it carries both
            // attributes. Its setter must accept a Boolean, or SetValue throws.
            foreach (PropertyInfo eig in GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                        Attribute.IsDefined(eig, typeof(InsulinPumpenTechnikAttribute)) &&
                            ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(artTherapie)))
            {
                // Writing through the public property, not the backing field, raises
                // HinweisEigenschaftGeaendert for each flag the UI shows.
                eig.SetValue(this, false);
            }
        }

        /// <summary>
        /// Methode um die Standardwerte im Fall des Öffnens einer neuen Untersuchung im Editor zu setzen.
        /// </summary>
        protected override void setzeStandardwerte()
        {
        }

        /// <summary>
        /// Methode um zu ermitteln, ob in einem der therapieBisherEmpfohlen Werte eingetragen ist.
        /// </summary>
        /// <param name="therapieBisherEmpfohlen">Therapie bisher oder empfohlen?</param>
        /// <returns>Boolean</returns>
        public override Boolean pruefeObWerteEingegeben(bisherEmpfohlen therapieBisherEmpfohlen)
        {
            // Visits every property tagged for the given side, computed and serialization-free
            // ones included, and returns true once any one of them holds an entered value. The
            // loop does not stop early, so every property is still read.
            Boolean str = false;

            foreach (PropertyInfo f in GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                        ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(therapieBisherEmpfohlen)))
            {
                // What counts as "entered" for each data type is decided by
                // pruefeVollstaendigkeitEinheitTyp's sibling in the base class, not here.
                if (pruefeObWerteEingegebenDatentypPruefung(f))
                {
                    str = true;
                }
            }

            return str;
        }

        /// <summary>
        /// Methode um die Vollständigkeit der Eingabe zu prüfen
        /// </summary>
        /// <param name="bisherEmpfohlen">Therapie bisher oder empfohlen?</param>
        /// <returns>Boolean</returns>
        public override Boolean pruefeVollstaendigkeit(bisherEmpfohlen bisherEmpfohlen)
        {
            // A pump regimen is checked as one whole through the overloads without an insulin
            // kind. Without a pump, every value of insulinTyp is checked on its own. An unknown
            // side leaves pumpe false and falls into the per-kind check.
            Boolean pumpe = false;

            try
            {
                switch (bisherEmpfohlen)
                {
                    case bisherEmpfohlen.bisher:
                        pumpe = pumpeBisher;
                        break;

                    case bisherEmpfohlen.empfohlen:
                        pumpe = pumpeEmpfohlen;
                        break;
                }

                if (pumpe)
                {
                    Boolean einheitEing = istInsulinEinheitEingetragen(bisherEmpfohlen);
                    Boolean typEing = istInsulinTypEingetragen(bisherEmpfohlen);

                    // Returns false as soon as units and type do not match under
                    // pruefeVollstaendigkeitEinheitTyp. Later checks are skipped.
                    if (!pruefeVollstaendigkeitEinheitTyp(einheitEing, typEing)) return false;
                }
                else
                {
                    // Enum.GetValues walks every member of insulinTyp, so a member added later is
                    // checked here without changes to this method.
                    foreach (insulinTyp artInsulin in Enum.GetValues(typeof(insulinTyp)))
                    {
                        Boolean einheitEing;
                        Boolean typEing;

                        // The double assignment stores the same value twice and has no further
                        // effect.
                        einheitEing = einheitEing = istInsulinEinheitEingetragen(bisherEmpfohlen, artInsulin);
                        typEing = typEing = istInsulinTypEingetragen(bisherEmpfohlen, artInsulin);

                        if (!pruefeVollstaendigkeitEinheitTyp(einheitEing, typEing)) return false;
                    }
                }
            }
            catch (Exception exp)
            {
                // An exception is only reported. Control then reaches return true, so a check that
                // failed counts as complete.
                Fehlermeldungen.meldungNormal(exp);
            }

            return true;
        }

        /// <summary>
        /// Methode um notwendige Werte für die Übertragung der Daten zum Counter Tool für den CGM-Vergleich vorzubereiten
        /// </summary>
        /// <param name="ergebnis">die Instanz der <see cref="CT"/></param>
        /// <param name="bisherEmpfohlen">Therapie bisher oder empfohlen?</param>
        /// <returns>die Instanz der CT</returns>
        public override CT uebertrageNachCT(CT ergebnis, bisherEmpfohlen bisherEmpfohlen)
        {
            // The target is cleared for this side first, so values from an earlier transfer that
            // have no counterpart here cannot survive.
            ergebnis.leereFelderFuerUebertrag(bisherEmpfohlen);

            switch (bisherEmpfohlen)
            {
                case bisherEmpfohlen.bisher:
                    ergebnis.gesamtErnaehrungBisher = gesamtErnaehrungBisher;
                    ergebnis.gesamtkalorienBisher = gesamtkalorienBisher;
                    // A minimal record has no time-of-day split. The whole prandial and basal
                    // amounts go into the morning slots of CT and also into the total fields
                    // below.
                    ergebnis.altinsulinEinheitenMorgensBisher = prandialinsulinAnzahlEinheitenBisher;
                    ergebnis.verzoegerungsinsulinEinheitenMorgensBisher = basalinsulinAnzahlEinheitenBisher;
                    ergebnis.altinsulinArtMorgensBisher = prandialinsulintypBisher;
                    ergebnis.verzoegerungsinsulinArtMorgensBisher = basalinsulintypBisher;
                    ergebnis.insulinpraeparatBisher = insulinpraeparatBisher;
                    // Pen and smart pen are always false, because this record has no field for
                    // them.
                    ergebnis.PenBisher = false;
                    ergebnis.SmartPenBisher = false;
                    ergebnis.durchschnittlichAbweichendeInsulindosis = durchschnittlichAbweichendeDosis;
                    ergebnis.anzahlInjektionszeitpunkteBisher = anzahlInjektionszeitpunkteBisher;
                    // CT takes the pump as the text "j" or "n", not as a Boolean.
                    ergebnis.pumpe = pumpeBisher ? "j" : "n";
                    ergebnis.gesamttagesdosisBisher = gesamttagesdosisBisher;
                    ergebnis.prandialinsulinAnzahlEinheitenBisher = prandialinsulinAnzahlEinheitenBisher;
                    ergebnis.basalinsulinAnzahlEinheitenBisher = basalinsulinAnzahlEinheitenBisher;
                    // The pump readings and the dose deviation exist only for the previous
                    // regimen, so the recommended branch sends none of them.
                    ergebnis.gesamttagesdosisAusgelesen = gesamttagesdosisAusgelesen;
                    ergebnis.gesamtErnaehrungAusgelesen = gesamtErnaehrungAusgelesen;
                    break;

                case bisherEmpfohlen.empfohlen:
                    ergebnis.gesamtErnaehrungEmpfohlen = gesamtErnaehrungEmpfohlen;
                    ergebnis.gesamtkalorienEmpfohlen = gesamtkalorienEmpfohlen;
                    ergebnis.altinsulinEinheitenMorgensEmpfohlen = prandialinsulinAnzahlEinheitenEmpfohlen;
                    ergebnis.verzoegerungsinsulinEinheitenMorgensEmpfohlen = basalinsulinAnzahlEinheitenEmpfohlen;
                    ergebnis.altinsulinArtMorgensEmpfohlen = prandialinsulintypEmpfohlen;
                    ergebnis.verzoegerungsinsulinArtMorgensEmpfohlen = basalinsulintypEmpfohlen;
                    ergebnis.insulinpraeparatEmpfohlen = insulinpraeparatEmpfohlen;
                    ergebnis.PenEmpfohlen = false;
                    ergebnis.SmartPenEmpfohlen = false;
                    ergebnis.anzahlInjektionszeitpunkteEmpfohlen = anzahlInjektionszeitpunkteEmpfohlen;
                    ergebnis.gesamttagesdosisEmpfohlen = gesamttagesdosisEmpfohlen;
                    ergebnis.prandialinsulinAnzahlEinheitenEmpfohlen = prandialinsulinAnzahlEinheitenEmpfohlen;
                    ergebnis.basalinsulinAnzahlEinheitenEmpfohlen = basalinsulinAnzahlEinheitenEmpfohlen;
                    break;
            }

            // The proportions are computed only after all values for the side are copied. Calling
            // this earlier would use the values left by the clear above.
            ergebnis.berechneUebersichtAnteile(ergebnis, bisherEmpfohlen);

            return ergebnis;
        }

        /// <summary>
        /// Methode um die Therapie zu aktualisieren.
        /// </summary>
        public override void aktualisiereTherapie()
        {
        }

        /// <summary>
        /// Methode um Berechnungen im Editor durchzuführen.
        /// </summary>
        /// <param name="einheitErnaehrung">die Einheit der Ernährung</param>
        public override void FuehreBerechnungenDurch(Einheit einheitErnaehrung)
        {
        }

        /// <summary>
        /// Methode um eine Therapie von einer früheren Untersuchung in einer neuen Untersuchung zu übernehmen.
        /// </summary>
        /// <param name="insulintherapieUebernahme">die Datenklasse, in der die zu übernehmende Therapie hinterlegt ist</param>
        public override void uebernehmeTherapieFruehereUntersuchung(BasisInsulinTherapie insulintherapieUebernahme)
        {
            // Anything that is not a Minimaldokumentation is ignored without notice, so data from
            // other therapy kinds is never copied.
            if (insulintherapieUebernahme is Minimaldokumentation)
            {
                Minimaldokumentation uebernahme = ((Minimaldokumentation)insulintherapieUebernahme);
                // The injection count is copied before pumpeBisher. Setting the pump to true then
                // overwrites the count with "P" and clears the basal type. Setting it to false
                // removes a "P" and zeroes the pump readings.
                anzahlInjektionszeitpunkteBisher = uebernahme.anzahlInjektionszeitpunkteEmpfohlen;
                pumpeBisher = uebernahme.pumpeEmpfohlen;
                prandialinsulinAnzahlEinheitenBisher = uebernahme.prandialinsulinAnzahlEinheitenEmpfohlen;
                basalinsulinAnzahlEinheitenBisher = uebernahme.basalinsulinAnzahlEinheitenEmpfohlen;
                // The types are copied after the pump flag, so a basal type copied here overrides
                // the reset done by the pump setter.
                prandialinsulintypBisher = uebernahme.prandialinsulintypEmpfohlen;
                basalinsulintypBisher = uebernahme.basalinsulintypEmpfohlen;
                gesamtErnaehrungBisher = uebernahme.gesamtErnaehrungEmpfohlen;
                gesamtkalorienBisher = uebernahme.gesamtkalorienEmpfohlen;
                insulinpraeparatBisher = uebernahme.insulinpraeparatEmpfohlen;
                // The bolus calculator carries no pump-technique attribute, so it is copied by
                // hand. The tagged technique flags follow in uebernehmeInsulinpumpenTechnik.
                bolusrechnerBisher = uebernahme.bolusrechnerEmpfohlen;

                // Runs last, because switching the pump off above would otherwise reset the
                // technique flags it has just copied.
                uebernehmeInsulinpumpenTechnik(insulintherapieUebernahme);
            }
        }

        /// <summary>
        /// Methode um die Therapie von der bisherigen in die empfohlene Therapie zu übernehmen
        /// </summary>
        public override void uebernehmeTherapieBisher()
        {
            // The order follows uebernehmeTherapieFruehereUntersuchung: count, then pump, then
            // types, then technique flags. This lets the pump setter's side effects be overwritten
            // by the copied values.
            anzahlInjektionszeitpunkteEmpfohlen = anzahlInjektionszeitpunkteBisher;
            pumpeEmpfohlen = pumpeBisher;
            prandialinsulinAnzahlEinheitenEmpfohlen = prandialinsulinAnzahlEinheitenBisher;
            basalinsulinAnzahlEinheitenEmpfohlen = basalinsulinAnzahlEinheitenBisher;
            prandialinsulintypEmpfohlen = prandialinsulintypBisher;
            basalinsulintypEmpfohlen = basalinsulintypBisher;
            gesamtErnaehrungEmpfohlen = gesamtErnaehrungBisher;
            gesamtkalorienEmpfohlen = gesamtkalorienBisher;
            insulinpraeparatEmpfohlen = insulinpraeparatBisher;
            bolusrechnerEmpfohlen = bolusrechnerBisher;

            uebernehmeInsulinpumpenTechnik();
        }

        /// <summary>
        /// Methode um Präparat zu setzen
        /// </summary>
        /// <param name="bishEmpf">bisher oder empfohlen</param>
        /// <param name="praeparate">das Therapieregime</param>
        public override void setzeInsulinpraeparat(bisherEmpfohlen bishEmpf, String praeparate)
        {
            switch (bishEmpf)
            {
                case bisherEmpfohlen.bisher:
                    insulinpraeparatBisher = praeparate;
                    break;
                case bisherEmpfohlen.empfohlen:
                    insulinpraeparatEmpfohlen = praeparate;
                    break;
            }
        }

        /// <summary>
        /// Methode um in den Therapiedaten die Felder zu ermitteln, welche den DPV-Namen für die Medikation haben.
        /// </summary>
        /// <param name="therapieBisherEmpfohlen">Therapie bisher oder empfohlen?</param>
        public override List<String> ermittleFelderMedikation(bisherEmpfohlen therapieBisherEmpfohlen)
        {
            List<String> liste = new List<String>();

            try
            {
                // Selects the properties of the chosen side that name an insulin kind but are not
                // unit amounts. Those are the type properties. Each must hold an InsulinTyp, or
                // the cast below throws and ends the whole list.
                foreach (PropertyInfo eig in GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                        Attribute.IsDefined(eig, typeof(InsulintherapieArtAttribute)) &&
                        !Attribute.IsDefined(eig, typeof(InsulintherapieInsulinEinheitenAttribute)) &&
                            ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(therapieBisherEmpfohlen)))
                {
                    // The type getters never return null, because they fill in the empty type when
                    // needed. IstBefuelltUndDPVFeld then decides whether a DPV name is added.
                    InsulinTyp TypInsulin = (InsulinTyp)eig.GetValue(this, null);
                    if (InsulinTyp.IstBefuelltUndDPVFeld(TypInsulin)) liste.Add(TypInsulin.DPVFeld);
                }
            }
            catch (Exception exp)
            {
                // On an error the names gathered so far are still returned.
                Fehlermeldungen.meldungNormal(exp);
            }

            return liste;
        }

        /// <summary>
        /// Methode um die Berichtsdatei zu holen
        /// </summary>
        /// <returns><see cref="String"/></returns>
        public override String berichtsdatei() => String.Empty;

        /// <summary>
        /// Methode um die Arztbriefdatei zu holen
        /// </summary>
        /// <returns><see cref="String"/></returns>
        public override String holeArztbriefdatei() => DATEIARZTBRIEF;

        #endregion öffentliche Methoden

        #region statische Methoden

        /// <summary>
        /// Statische Methode um einen vollständig gefüllten Datensatz zu erhalten.
        /// </summary>
        /// <param name="stamm">Stammdaten des Patienten</param>
        /// <param name="datum">Datum der Untersuchung</param>
        /// <param name="signatur">Signatur</param>
        /// <returns>Minimaldokumentation</returns>
        public static Minimaldokumentation ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur) => ladeTherapieFuerBearbeitung(stamm.patnummer, datum, stamm.nachname, stamm.vorname, signatur);

        /// <summary>
        /// Statische Methode um einen vollständig gefüllten Datensatz zu erhalten.
        /// </summary>
        /// <param name="verlauf">aktuelle Instanz vom Verlauf</param>
        /// <param name="datum">Datum der Untersuchung</param>
        /// <returns>Minimaldokumentation</returns>
        public static Minimaldokumentation ladeDatensatz(Verlauf verlauf, DateTime datum) => ladeDatensatz(verlauf, datum, "");

        /// <summary>
        /// Statische Methode um einen vollständig gefüllten Datensatz zu erhalten.
        /// </summary>
        /// <param name="verlauf">aktuelle Instanz vom Verlauf</param>
        /// <param name="datum">Datum der Untersuchung</param>
        /// <param name="pfad">Netzpfad des Patienten</param>
        /// <returns>Minimaldokumentation</returns>
        public static Minimaldokumentation ladeDatensatz(Verlauf verlauf, DateTime datum, string pfad) => ladeTherapieFuerBearbeitung(verlauf.patnummer, datum, verlauf.nachname, verlauf.vorname, verlauf.signatur, pfad);

        /// <summary>
        /// Statische Methode um einen vollständig gefüllten Datensatz zu erhalten.
        /// </summary>
        /// <param name="patNum">Patientennummer</param>
        /// <param name="datum">Datum der Untersuchung</param>
        /// <returns>Minimaldokumentation</returns>
        private static Minimaldokumentation ladeTherapieFuerBearbeitung(Int32 patNum, DateTime datum, String nname, String vname, Signatur signatur, string pfad = "")
        {
            // An empty pfad is passed through unchanged. What the loader does with it is up to
            // DatenbehaelterUntersuchungsdaten.
            Minimaldokumentation therapie = DatenbehaelterUntersuchungsdaten.ladeDatensatz<MinimaldokumentationListe, Minimaldokumentation>(patNum, datum, pfad);

            return ladeDatensatzFuerBearbeitung<Minimaldokumentation>(therapie, patNum, nname, vname, datum, signatur);
        }

        /// <summary>
        /// Statische Methode um einen Eintrag für die Erstellung eines Berichtes zurückzugeben.
        /// </summary>
        /// <param name="patNum">Patientennummer</param>
        /// <param name="datum">Datum der Untersuchung</param>
        /// <returns>Minimaldokumentation</returns>
        public static Minimaldokumentation ladeTherapieFuerAusgabe(Int32 patNum, DateTime datum)
        {
            Minimaldokumentation therapie = DatenbehaelterUntersuchungsdaten.ladeDatensatz<MinimaldokumentationListe, Minimaldokumentation>(patNum, datum, String.Empty);
            // With no stored record, an empty one for this patient and date is made, so report
            // output never gets null. It is not saved here.
            if (therapie == null) therapie = new Minimaldokumentation(patNum, datum);

            // setzeStandardwerte does nothing in this class, so a new record keeps its type
            // defaults.
            therapie.setzeStandardwerte();

            return therapie;
        }

        /// <summary>
        /// Statische Methode um festzustellen, ob eine Insulintherapie Miminaldoku vorhanden ist
        /// </summary>
        /// <param name="patNum">Patientennummer</param>
        /// <param name="datum">Untersuchungsdatum der Miminaldoku</param>
        /// <returns>Boolean</returns>
        public static Boolean istDatensatzVorhanden(Int32 patNum, DateTime datum) => DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<MinimaldokumentationListe, Minimaldokumentation>(patNum, datum);

        /// <summary>
        /// Methode um den Datensatz zu speichern
        /// </summary>
        /// <param name="datensatz">der zu speichernde Datensatz</param>
        /// <param name="pfad">Netzpfad des Patienten</param>
        public static void speichereDatensatz(Minimaldokumentation datensatz, string pfad)
        {
            // datumOriginal is set once, on the first save, from the examination date. Later saves
            // keep it, so it can still point to the old entry after aendereUntersuchungsdatum.
            if (datensatz.datumOriginal == DateTime.MinValue)
                datensatz.datumOriginal = datensatz.untersuchungsdatum;

            DatenbehaelterUntersuchungsdaten.speichereDatensatzPfad<MinimaldokumentationListe, Minimaldokumentation>(datensatz, pfad);
        }

        /// <summary>
        /// Methode um das Untersuchungsdatum zu aktualisieren
        /// </summary>
        /// <param name="datensatz">der zu  editierende Datensatz</param>
        public static void aendereUntersuchungsdatum(Minimaldokumentation datensatz) => DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<MinimaldokumentationListe, Minimaldokumentation>(datensatz);

        /// <summary>
        /// Methode um die Miminaldoku zu löschen
        /// </summary>
        /// <param name="datensatz">der zu  löschende Datensatz</param>
        public static void loescheDatensatz(BasisInsulinTherapie datensatz)
        {
            // The cast throws InvalidCastException for any other BasisInsulinTherapie subtype.
            Minimaldokumentation minidoku = (Minimaldokumentation)datensatz;
            // Deletion goes by patient number and examination date only, through the XML alias and
            // table name of this class.
            loescheDatensatz(minidoku.patnummer, minidoku.untersuchungsdatum);
        }

        /// <summary>
        /// Methode um die Miminaldoku zu löschen
        /// </summary>
        /// <param name="patNr">Patientennummer</param>
        /// <param name="datum">Untersuchungsdatum</param>
        public static void loescheDatensatz(Int32 patNr, DateTime datum) => BasisUntersuchungsdatenPatient.loescheDatensatz(BEZEICHNUNGXMLALIAS, _bezeichnungTabelle, patNr, datum);

        #endregion statische Methoden
    }
}
