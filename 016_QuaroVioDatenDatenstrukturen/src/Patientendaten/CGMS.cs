/*
 * Stores one patient's CGM sensor examination and keeps its glucose percentage shares consistent
 * while they are typed. Every typed double? setter validates first and only then writes to the
 * base class. On the 100% level, the shares marked Hoch, TimeInRange and Niedrig must not sum
 * above 100, and once two are known the third is derived. On each side, the total equals
 * intermediate plus very high/low, and a single missing one of those three is derived. Derived
 * values are written back by reflection through the same setters, so guard flags and a
 * pending-input entry keep those nested calls from recalculating or reading stale values.
 */
using QuaroVio.Allgemein.AttributKlassen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenCGMS;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Sensor;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.CGM;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Serialized under this data-contract name with an empty namespace, so the element names come
    /// only from the DataMember names below.
    /// </summary>
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [DatenVonPatient()]
    [KlassenListe(typeof(CGMSListe)), Vektor("vktCGMS"), Woerterbucheintrag("wbCGMS")]
    public class CGMS : CGMWerteBasis
    {
        /// <summary>
        /// Re-entry guard for the 100% calculation. It is set to Berechnung while
        /// BerechneSetzeAnteileGlukoseFuer100Prozent runs, so a derived share written through its
        /// setter is stored without being recalculated.
        /// </summary>
        private ArtBerechnung _berechnungGesamtAnteilGlukoseInnerhalbNormLaeuft;

        /// <summary>
        /// Per-side re-entry guard for the high side. It is read and set through
        /// ErmittleArtBerechnung and SetzeArtBerechnung while BerechneSetzeAnteileGlukose writes
        /// derived values.
        /// </summary>
        private ArtBerechnung _artBechnungAnteilGlukoseHoch;

        /// <summary>
        /// Same guard for the low side.
        /// </summary>
        private ArtBerechnung _artBechnungAnteilGlukoseNiedrig;

        /// <summary>
        /// Name and new value of the property whose setter is currently validating. Setters check
        /// before they store to the base, so holeWertUndWbSchluessel substitutes this value for the
        /// still-stored old one. It is filled only when empty, so the outermost setter's input
        /// wins.
        /// </summary>
        private DictionaryEntry _bezeichnungEigenschaftEingabe;

        private string _indikation;

        private CGMSGeraet _geraet;

        /// <summary>
        /// Which high-side field (Zwischenbereich, SehrExtrem or Gesamtwert) was derived rather
        /// than typed; Keiner means none yet. ErmittleZuBerechnendenAnteil returns it directly, so
        /// later edits of the other two fields keep recomputing this same field.
        /// </summary>
        private AnteilGlukoseEingruppierungExtreme _wertBerechnetAnteilGlukoseHoch;

        /// <summary>
        /// Same derived-field marker for the low side.
        /// </summary>
        private AnteilGlukoseEingruppierungExtreme _wertBerechnetAnteilGlukoseNiedrig;

        /// <summary>
        /// Marker for the 100% level, naming which of the Hoch, TimeInRange and Niedrig shares is
        /// derived.
        /// </summary>
        private AnteilGlukoseEingruppierung _wertBerechnetAnteilGlukose;

        [DataMember(Name = "indikation")]
        [Woerterbucheintrag("wbIndikation")]
        public string indikation
        {
            get { return _indikation; }
            set { _indikation = value; }
        }

        /// <summary>
        /// Serialized form of the device. Reading returns its stored selection value; assigning
        /// rebuilds the CGMSGeraet from that value and goes through the geraet setter, so the scan
        /// rule there applies.
        /// </summary>
        [DataMember(Name = "geraet")]
        [Woerterbucheintrag("wbGeraet")]
        public string geraetSrl
        {
            get
            {
                return AuswahlOption.holeAuswahlSpeicherWert(geraet);
            }

            set
            {
                geraet = CGMSGeraet.ladeCGMSGeraet(value);
            }
        }

        /// <summary>
        /// Assigning a device that cannot scan discards the stored scans per day; a null device
        /// leaves them unchanged. The change notification is raised in every case.
        /// </summary>
        [VomBenutzerAenderbar, Woerterbucheintrag("wbGeraet")]
        public CGMSGeraet geraet
        {
            get { return _geraet; }
            set
            {
                _geraet = value;

                if (value != null && !value.scanMoeglich)
                {
                    sensorScansProTag = null;
                }

                HinweisEigenschaftGeaendert("geraet");
            }
        }

        /// <summary>
        /// String form of the high share for the data contract, always in en-GB number format so
        /// the decimal separator does not depend on the UI culture. Assigning parses the text and
        /// passes it to the validating double? setter, which may refuse it.
        /// </summary>
        [DataMember(Name = "hoch_gl")]
        [Woerterbucheintrag(ArtAnteilGlukose.Hoch)]
        public string sensorAnteilGlukoseHochSrl
        {
            get
            {
                return Umrechner.doubleNullableToStringEnGB(sensorAnteilGlukoseHoch);
            }

            set
            {
                sensorAnteilGlukoseHoch = Umrechner.StringToDoubleNullableEnGB(value);
            }
        }

        /// <summary>
        /// Same en-GB string wrapper for the intermediate high share; its assignment also runs that
        /// share's validating setter.
        /// </summary>
        [DataMember(Name = "zhoch_gl")]
        [Woerterbucheintrag(ArtAnteilGlukose.HochZwischenbereich)]
        [ZahlNullMoeglich]
        public string sensorAnteilGlukoseHochZwischenbereichSrl
        {
            get
            {
                return Umrechner.doubleNullableToStringEnGB(sensorAnteilGlukoseHochZwischenbereich);
            }

            set
            {
                sensorAnteilGlukoseHochZwischenbereich = Umrechner.StringToDoubleNullableEnGB(value);
            }
        }

        /// <summary>
        /// En-GB string wrapper for the very high share, validated through its typed setter.
        /// </summary>
        [DataMember(Name = "shoch_gl")]
        [Woerterbucheintrag(ArtAnteilGlukose.SehrHoch)]
        [ZahlNullMoeglich]
        public string sensorAnteilGlukoseSehrHochSrl
        {
            get
            {
                return Umrechner.doubleNullableToStringEnGB(sensorAnteilGlukoseSehrHoch);
            }

            set
            {
                sensorAnteilGlukoseSehrHoch = Umrechner.StringToDoubleNullableEnGB(value);
            }
        }

        /// <summary>
        /// Persisted marker of the derived high-side field, so after reloading the same field stays
        /// the calculated one. It carries CGMSEingabeManuell, so setzeStandardWerteManuelleEingabe
        /// resets it together with the shares.
        /// </summary>
        [DataMember(Name = "rech_glh")]
        [CGMSEingabeManuell()]
        public AnteilGlukoseEingruppierungExtreme wertBerechnetAnteilGlukoseHoch
        {
            get { return _wertBerechnetAnteilGlukoseHoch; }
            set
            {
                _wertBerechnetAnteilGlukoseHoch = value;

                HinweisEigenschaftGeaendert("wertBerechnetAnteilGlukoseHoch");
            }
        }

        /// <summary>
        /// En-GB string wrapper for time in range; assigning it runs the 100% calculation through
        /// the typed setter.
        /// </summary>
        [DataMember(Name = "tir")]
        [AnmerkungenWoerterbucheintrag("wbTimeInRangeInfo")]
        [Woerterbucheintrag(ArtAnteilGlukose.TimeInRange)]
        [ZahlNullMoeglich]
        public string sensorTimeInRangeSrl
        {
            get
            {
                return Umrechner.doubleNullableToStringEnGB(sensorTimeInRange);
            }

            set
            {
                sensorTimeInRange = Umrechner.StringToDoubleNullableEnGB(value);
            }
        }

        /// <summary>
        /// En-GB string wrapper for the low share, validated and possibly warned about through the
        /// typed setter.
        /// </summary>
        [DataMember(Name = "nied_gluk")]
        [Woerterbucheintrag(ArtAnteilGlukose.Niedrig)]
        public string sensorAnteilGlukoseNiedrigSrl
        {
            get
            {
                return Umrechner.doubleNullableToStringEnGB(sensorAnteilGlukoseNiedrig);
            }

            set
            {
                sensorAnteilGlukoseNiedrig = Umrechner.StringToDoubleNullableEnGB(value);
            }
        }

        [DataMember(Name = "znied_gl")]
        [Woerterbucheintrag(ArtAnteilGlukose.NiedrigZwischenbereich)]
        [ZahlNullMoeglich]
        public string sensorAnteilGlukoseNiedrigZwischenbereichSrl
        {
            get
            {
                return Umrechner.doubleNullableToStringEnGB(sensorAnteilGlukoseNiedrigZwischenbereich);
            }

            set
            {
                sensorAnteilGlukoseNiedrigZwischenbereich = Umrechner.StringToDoubleNullableEnGB(value);
            }
        }

        [DataMember(Name = "snied_gluk")]
        [Woerterbucheintrag(ArtAnteilGlukose.SehrNiedrig)]
        [ZahlNullMoeglich]
        public string sensorAnteilGlukoseSehrNiedrigSrl
        {
            get
            {
                return Umrechner.doubleNullableToStringEnGB(sensorAnteilGlukoseSehrNiedrig);
            }

            set
            {
                sensorAnteilGlukoseSehrNiedrig = Umrechner.StringToDoubleNullableEnGB(value);
            }
        }

        /// <summary>
        /// Persisted derived-field marker of the low side, reset like the high one.
        /// </summary>
        [DataMember(Name = "rech_gln")]
        [CGMSEingabeManuell()]
        public AnteilGlukoseEingruppierungExtreme wertBerechnetAnteilGlukoseNiedrig
        {
            get { return _wertBerechnetAnteilGlukoseNiedrig; }
            set
            {
                _wertBerechnetAnteilGlukoseNiedrig = value;

                HinweisEigenschaftGeaendert("wertBerechnetAnteilGlukoseNiedrig");
            }
        }

        /// <summary>
        /// Persisted marker of the share derived on the 100% level.
        /// </summary>
        [DataMember(Name = "rech_gl")]
        [CGMSEingabeManuell()]
        public AnteilGlukoseEingruppierung wertBerechnetAnteilGlukose
        {
            get { return _wertBerechnetAnteilGlukose; }
            set
            {
                _wertBerechnetAnteilGlukose = value;

                HinweisEigenschaftGeaendert("wertBerechnetAnteilGlukose");
            }
        }

        [DataMember(Name = "varkoeff")]
        [Woerterbucheintrag("wbVariationskoeffizient")]
        [ZahlNullMoeglich]
        public string sensorVariationskoeffizientSrl
        {
            get
            {
                return Umrechner.doubleNullableToStringEnGB(sensorVariationskoeffizient);
            }

            set
            {
                sensorVariationskoeffizient = Umrechner.StringToDoubleNullableEnGB(value);
            }
        }

        /// <summary>
        /// Scans per day; the geraet setter empties it for devices without scanning.
        /// </summary>
        [DataMember(Name = "scanstag")]
        [Woerterbucheintrag("wbScansAnzahlProTag")]
        [ZahlNullMoeglich]
        public string sensorScansProTagSrl
        {
            get
            {
                return Umrechner.doubleNullableToStringEnGB(sensorScansProTag);
            }

            set
            {
                sensorScansProTag = Umrechner.StringToDoubleNullableEnGB(value);
            }
        }


        /// <summary>
        /// Hides the base property, so every assignment, including reflection writes of derived
        /// values, passes PruefeSetzenGlukoseAnteilHochNiedrigInnerhalbNorm first. A refused value
        /// leaves the stored share unchanged, and the getter just reads the base.
        /// </summary>
        [Arztbrief(nameof(CGMMesswerte.arztbriefSensorAnteilGlukoseHoch), 9, "wbZeichenProzent"), VomBenutzerAenderbar, Woerterbucheintrag(ArtAnteilGlukose.Hoch)]
        public double? sensorAnteilGlukoseHoch
        {
            get
            {
                return base.sensorAnteilGlukoseHoch;
            }

            set
            {
                if (PruefeSetzenGlukoseAnteilHochNiedrigInnerhalbNorm(nameof(sensorAnteilGlukoseHoch), value))
                {
                    base.sensorAnteilGlukoseHoch = value;
                }
            }
        }

        /// <summary>
        /// Intermediate high share. The new value is passed both as itself and in place of the high
        /// share, so the 100% check adds it to time in range and the stored low share. For example,
        /// 30 with time in range 65 and low 10 gives 105, and the value is refused.
        /// </summary>
        [Arztbrief(nameof(CGMMesswerte.arztbriefSensorAnteilGlukoseHochZwischenbereich), 8, "wbZeichenProzent"), VomBenutzerAenderbar, Woerterbucheintrag(ArtAnteilGlukose.HochZwischenbereich)]
        [CGMSEingabeManuell(ArtAnteilGlukose = AnteilGlukose.hoch,
            ArtAnteilGlukoseEingruppierungExtreme = AnteilGlukoseEingruppierungExtreme.Zwischenbereich, SchluesselWoerterbuchKurz = "wbGlukoseAnteilHochZwischenbereichKurz",
            Grenzwert = AnteilGlukoseGrenzwerte.hoch, Grenzwert2 = AnteilGlukoseGrenzwerte.sehrHoch)]
        public double? sensorAnteilGlukoseHochZwischenbereich
        {
            get
            {
                return base.sensorAnteilGlukoseHochZwischenbereich;
            }

            set
            {
                if (PruefeSetzenGlukoseAnteilAusserhalbNormUndBerechnungen(nameof(sensorAnteilGlukoseHochZwischenbereich), value, value, sensorAnteilGlukoseNiedrig))
                {
                    base.sensorAnteilGlukoseHochZwischenbereich = value;
                }
            }
        }

        /// <summary>
        /// Very high share, checked like the intermediate one. Its attribute gives it the
        /// SehrExtrem role on the high side, and that role is what the side calculation uses.
        /// </summary>
        [Arztbrief(nameof(CGMMesswerte.arztbriefSensorAnteilGlukoseSehrHoch), 7, "wbZeichenProzent"), VomBenutzerAenderbar, Woerterbucheintrag(ArtAnteilGlukose.SehrHoch)]
        [CGMSEingabeManuell(ArtAnteilGlukose = AnteilGlukose.hoch,
            ArtAnteilGlukoseEingruppierungExtreme = AnteilGlukoseEingruppierungExtreme.SehrExtrem, SchluesselWoerterbuchKurz = "wbGlukoseAnteilGroesserKurz",
            Grenzwert = AnteilGlukoseGrenzwerte.sehrHoch)]
        public double? sensorAnteilGlukoseSehrHoch
        {
            get
            {
                return base.sensorAnteilGlukoseSehrHoch;
            }

            set
            {
                if (PruefeSetzenGlukoseAnteilAusserhalbNormUndBerechnungen(nameof(sensorAnteilGlukoseSehrHoch), value, value, sensorAnteilGlukoseNiedrig))
                {
                    base.sensorAnteilGlukoseSehrHoch = value;
                }
            }
        }

        /// <summary>
        /// Time in range only takes part in the 100% calculation (istBestandteilBerechnungAnteile).
        /// It has no side, so the per-side checks never run for it.
        /// </summary>
        [Arztbrief(nameof(CGMMesswerte.arztbriefSensorTimeInRange), 10, "wbZeichenProzent"), VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbTimeInRangeInfo")]
        [Woerterbucheintrag(ArtAnteilGlukose.TimeInRange)]
        [CGMSEingabeManuell(istBestandteilBerechnungAnteile = true, ArtAnteilGlukoseEingruppierung = AnteilGlukoseEingruppierung.TimeInRange)]
        public double? sensorTimeInRange
        {
            get
            {
                return base.sensorTimeInRange;
            }

            set
            {
                if (PruefeSetzenGlukoseAnteilTimeInRange(nameof(sensorTimeInRange), value))
                {
                    base.sensorTimeInRange = value;
                }
            }
        }

        /// <summary>
        /// Low share: same checks as the high share, then a plausibility warning if the property
        /// carries a CGMSEingabeManuell attribute and the value reaches its GrenzwertNiedrigeWerte.
        /// </summary>
        [Arztbrief(nameof(CGMMesswerte.arztbriefSensorAnteilGlukoseNiedrig), 11, "wbZeichenProzent"), VomBenutzerAenderbar, Woerterbucheintrag(ArtAnteilGlukose.Niedrig)]
        public double? sensorAnteilGlukoseNiedrig
        {
            get
            {
                return base.sensorAnteilGlukoseNiedrig;
            }

            set
            {
                if (PruefeSetzenGlukoseAnteilHochNiedrigInnerhalbNorm(nameof(sensorAnteilGlukoseNiedrig), value))
                {
                    base.sensorAnteilGlukoseNiedrig = value;

                    // Runs only after the value is stored, so the warning is informational and
                    // never takes the value back.
                    BenachrichtigeBeiUnplausibelHoherNiedrigerGlukose(nameof(sensorAnteilGlukoseNiedrig), value);
                }
            }
        }

        /// <summary>
        /// Low-side parts pass the stored high share, and the new value as the low share, to the
        /// 100% check. GrenzwertNiedrigeWerte 20 makes any stored entry of 20 or more raise a
        /// warning.
        /// </summary>
        [VomBenutzerAenderbar, Arztbrief(nameof(CGMMesswerte.arztbriefSensorAnteilGlukoseNiedrigZwischenbereich), 12, "wbZeichenProzent"), Woerterbucheintrag(ArtAnteilGlukose.NiedrigZwischenbereich)]
        [CGMSEingabeManuell(ArtAnteilGlukose = AnteilGlukose.niedrig,
            ArtAnteilGlukoseEingruppierungExtreme = AnteilGlukoseEingruppierungExtreme.Zwischenbereich, SchluesselWoerterbuchKurz = "wbGlukoseAnteilNiedrigZwischenbereichKurz",
            Grenzwert = AnteilGlukoseGrenzwerte.sehrNiedrig, Grenzwert2 = AnteilGlukoseGrenzwerte.niedrig, GrenzwertNiedrigeWerte = 20)]
        public double? sensorAnteilGlukoseNiedrigZwischenbereich
        {
            get
            {
                return base.sensorAnteilGlukoseNiedrigZwischenbereich;
            }

            set
            {
                if (PruefeSetzenGlukoseAnteilAusserhalbNormUndBerechnungen(nameof(sensorAnteilGlukoseNiedrigZwischenbereich), value, sensorAnteilGlukoseHoch, value))
                {
                    base.sensorAnteilGlukoseNiedrigZwischenbereich = value;

                    BenachrichtigeBeiUnplausibelHoherNiedrigerGlukose(nameof(sensorAnteilGlukoseNiedrigZwischenbereich), value);
                }
            }
        }

        /// <summary>
        /// With threshold 10 here, for example, 12 is stored and then warned about, while 0 is
        /// never warned about.
        /// </summary>
        [Arztbrief(nameof(CGMMesswerte.arztbriefSensorAnteilGlukoseSehrNiedrig), 13, "wbZeichenProzent"), VomBenutzerAenderbar, Woerterbucheintrag(ArtAnteilGlukose.SehrNiedrig)]
        [CGMSEingabeManuell(ArtAnteilGlukose = AnteilGlukose.niedrig,
            ArtAnteilGlukoseEingruppierungExtreme = AnteilGlukoseEingruppierungExtreme.SehrExtrem, SchluesselWoerterbuchKurz = "wbGlukoseAnteilKleinerKurz",
            Grenzwert = AnteilGlukoseGrenzwerte.sehrNiedrig, GrenzwertNiedrigeWerte = 10)]
        public double? sensorAnteilGlukoseSehrNiedrig
        {
            get
            {
                return base.sensorAnteilGlukoseSehrNiedrig;
            }

            set
            {
                if (PruefeSetzenGlukoseAnteilAusserhalbNormUndBerechnungen(nameof(sensorAnteilGlukoseSehrNiedrig), value, sensorAnteilGlukoseHoch, value))
                {
                    base.sensorAnteilGlukoseSehrNiedrig = value;

                    BenachrichtigeBeiUnplausibelHoherNiedrigerGlukose(nameof(sensorAnteilGlukoseSehrNiedrig), value);
                }
            }
        }

        [KopierenNichtErlaubt]
        public override bool istVonVerlaufAbhaenging
        {
            get { return true; }
        }

        [KopierenNichtErlaubt]
        public override string xmlAlias
        {
            get
            {
                return BEZEICHNUNGXMLALIAS;
            }
        }

        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle
        {
            get
            {
                return _bezeichnungTabelle;
            }
        }

        /// <summary>
        /// Loaded once at type initialization from the language files under this key, and shared by
        /// all instances.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblCGMS");

        public static string ProzedurDatenLaden = "datenzugriff";

        public CGMS()
        {
        }

        /// <summary>
        /// Besides patient number and date, this registers ladeDaten in a static handler of
        /// BasisUntersuchungsdatenPatient, so the registration affects all records, not only this
        /// instance.
        /// </summary>
        public CGMS(int patNum, DateTime untersdat)
        {
            this.patnummer = patNum;
            this.untersuchungsdatum = untersdat;
            BasisUntersuchungsdatenPatient._handlerLadeDatenUebernahme = ladeDaten;
        }

        /// <summary>
        /// Copies only the device from another record. The argument must be a CGMS; otherwise the
        /// failed cast is logged and the user sees the takeover error message instead of an
        /// exception. Assigning through geraet applies its scan rule.
        /// </summary>
        public void uebernehmeGeraet(BasisUntersuchungsdatenPatient datenUebernahme)
        {
            try
            {
                CGMS daten = (CGMS)datenUebernahme;

                geraet = daten.geraet;
            }
            catch (Exception e)
            {
                Fehlermeldungen.meldungNormal(e);
                BenachrichtigungFehler.meldungWoerterbucheintrag("wbMeldungFehlerUebernahme");
            }
        }

        /// <summary>
        /// Accepts a derived value only if it exists and is not negative, without any warning on
        /// refusal. For example, total 10 minus very high 12 gives -2 and is refused. When the
        /// derived field is the side total, time in range plus that total must also stay at or
        /// below 100.
        /// </summary>
        private bool pruefeErgebnisAnteileGlukose(double? ergebnisBerechnung, AnteilGlukoseEingruppierungExtreme feldBerechnung, double? anteilGesamt)
        {
            bool tmpWert = false;

            if (ergebnisBerechnung.HasValue && ergebnisBerechnung >= 0)
            {
                tmpWert = true;

                if (feldBerechnung.Equals(AnteilGlukoseEingruppierungExtreme.Gesamtwert))
                {
                    tmpWert = PruefeSummeKleinerGleich100Prozent(sensorTimeInRange, anteilGesamt);
                }
            }

            return tmpWert;
        }

        /// <summary>
        /// Checks a new side total against that side's intermediate and very high/low values, each
        /// read with the pending input substituted. Either part larger than the total fails with a
        /// warning. Only the label is used from the total's tuple; the value compared is
        /// wertGesamtNeu.
        /// </summary>
        private bool pruefungAnteileGlukoseGesamtwert(double? wertGesamtNeu, AnteilGlukose artHochNiedrig)
        {
            Tuple<double?, string> tmpWertGesamt = holeWertUndWbSchluessel(artHochNiedrig, AnteilGlukoseEingruppierungExtreme.Gesamtwert);
            Tuple<double?, string> tmpWertZwischenbereich = holeWertUndWbSchluessel(artHochNiedrig, AnteilGlukoseEingruppierungExtreme.Zwischenbereich);
            Tuple<double?, string> tmpWertExtrem = holeWertUndWbSchluessel(artHochNiedrig, AnteilGlukoseEingruppierungExtreme.SehrExtrem);

            return pruefeAnteileGlukose(wertGesamtNeu, tmpWertGesamt.Item2, tmpWertZwischenbereich) &&
                    pruefeAnteileGlukose(wertGesamtNeu, tmpWertGesamt.Item2, tmpWertExtrem);
        }

        /// <summary>
        /// Side-level step for a changed total: the ordering check must pass before
        /// BerechneSetzeAnteileGlukose derives the side's missing part. The side comes from the
        /// property's CGMSEingabeManuell attribute, or is 0 without one.
        /// </summary>
        private bool PruefeGesamtWertUndZugehoerigeAnteile(PropertyInfo eigenschaft, double? wertGesamtNeu)
        {
            bool tmp = false;
            AnteilGlukose tmpArtAnteilGlukose = HoleAnteilGlukose(eigenschaft);

            if (pruefungAnteileGlukoseGesamtwert(wertGesamtNeu, tmpArtAnteilGlukose))
            {
                tmp = BerechneSetzeAnteileGlukose(tmpArtAnteilGlukose, eigenschaft, wertGesamtNeu);
            }

            return tmp;
        }

        /// <summary>
        /// Resolves both labels through the language files before comparing.
        /// </summary>
        private bool pruefeAnteileGlukose(double? anteilHoeher, string wbSchluesselHoeher, Tuple<double?, string> tupleNiedriger)
        {
            return pruefeAnteileGlukose(anteilHoeher, tupleNiedriger.Item1, SprachDateien.ladeZeichenKetten(wbSchluesselHoeher),
                        SprachDateien.ladeZeichenKetten(tupleNiedriger.Item2));
        }

        /// <summary>
        /// Returns false with a warning only when validation is on, both values exist and the
        /// lower-ranked one is larger, for example total 10 with part 12. A missing value on either
        /// side passes.
        /// </summary>
        private bool pruefeAnteileGlukose(double? anteilHoeher, double? anteilNiedriger, string bezHoeher, string bezNiedriger)
        {
            if (validierungErlaubt &&
                anteilHoeher.HasValue && anteilNiedriger.HasValue &&
                anteilNiedriger > anteilHoeher)
            {
                MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungWertZuNiedrigNichtGroesser", bezNiedriger, bezHoeher));

                return false;
            }

            return true;
        }

        /// <summary>
        /// Check for a value derived on the 100% level: the other two shares must not exceed 100
        /// together. If the derived share is a high or low total, it must also not be smaller than
        /// its side's parts; a derived time in range needs only the sum check.
        /// </summary>
        private bool pruefeErgebnisSummeAnteil(double? summeWerte, AnteilGlukoseEingruppierung feldBerechnung, double? ergebnisBerechnung)
        {
            bool tmpPruefung = false;

            // For example, other shares 60 and 50 give 110, which fails with the sum warning, so
            // the derived -10 is never written.
            if (PruefeSummeKleinerGleich100Prozent(summeWerte))
            {
                if (feldBerechnung.Equals(AnteilGlukoseEingruppierung.Hoch) ||
                        feldBerechnung.Equals(AnteilGlukoseEingruppierung.Niedrig))
                {
                    if (pruefungAnteileGlukoseGesamtwert(ergebnisBerechnung, wandleAuflistungAnteilGlukoseEingruppierungUm(feldBerechnung)))
                    {
                        tmpPruefung = true;
                    }
                }
                else
                {
                    tmpPruefung = true;
                }
            }

            return tmpPruefung;
        }

        /// <summary>
        /// Fallback when nothing can be derived: builds a high total, time in range and low total
        /// with the new value in its place, then requires their sum to stay at or below 100. It
        /// returns false when the property has no CGMSEingabeManuell attribute.
        /// </summary>
        private bool PruefeSummeAnteileOhneBerechnung(PropertyInfo eigenschaftEingabe, double? wertNeu)
        {
            bool tmp = false;

            CGMSEingabeManuellAttribute cgmsAttribut = HoleCGMSAttribut(eigenschaftEingabe);

            if (cgmsAttribut != null)
            {
                // For the side not being edited this start value is unused, because
                // holeWertGesamtOhneBerechnung then sums that side's stored parts.
                double? tmpWertHoch = 0;
                double? tmpWertNieder = 0;
                double? tmpWertTIR = sensorTimeInRange;

                switch (cgmsAttribut.ArtAnteilGlukoseEingruppierung)
                {
                    // Parts have no 100% grouping, so the new value goes to their side, whose
                    // total calculation substitutes it for the part's stored value.
                    case AnteilGlukoseEingruppierung.Keiner:
                        switch (cgmsAttribut.ArtAnteilGlukose)
                        {
                            case AnteilGlukose.hoch:
                                tmpWertHoch = wertNeu;
                                break;
                            case AnteilGlukose.niedrig:
                                tmpWertNieder = wertNeu;
                                break;
                        }
                        break;
                    case AnteilGlukoseEingruppierung.Hoch:
                        tmpWertHoch = wertNeu;
                        break;
                    case AnteilGlukoseEingruppierung.TimeInRange:
                        tmpWertTIR = wertNeu;
                        break;
                    case AnteilGlukoseEingruppierung.Niedrig:
                        tmpWertNieder = wertNeu;
                        break;
                }

                // Each total is the sum of intermediate and very high/low, unless the input itself
                // is that side's total. For example, parts 15+5, time in range 70 and low parts
                // 8+4 give 102 and fail.
                double? tmpGesamtHoch = holeWertGesamtOhneBerechnung(cgmsAttribut, AnteilGlukose.hoch, tmpWertHoch, eigenschaftEingabe);
                double? tmpGesamtNiedrig = holeWertGesamtOhneBerechnung(cgmsAttribut, AnteilGlukose.niedrig, tmpWertNieder, eigenschaftEingabe);

                tmp = PruefeSummeKleinerGleich100Prozent(tmpGesamtHoch, tmpWertTIR, tmpGesamtNiedrig);
            }

            return tmp;
        }

        /// <summary>
        /// Sums the 100% shares except the one to derive, using wertNeu for the input property and
        /// skipping empty ones. For example, deriving time in range with high 20 and low 5 gives
        /// 25, and the caller derives 75.
        /// </summary>
        private double? BerechneSummenAnteileGlukose(PropertyInfo eigenschaftEingabe, double? wertNeu, AnteilGlukoseEingruppierung feldBerechnung)
        {
            double? tmpErgebnis = 0;

            foreach (PropertyInfo eigenschaft in (from eig in GetType().GetProperties()
                                                  where Attribute.IsDefined(eig, typeof(CGMSEingabeManuellAttribute)) &&
                                                            ((CGMSEingabeManuellAttribute)Attribute.
                                                    GetCustomAttribute(eig, typeof(CGMSEingabeManuellAttribute))).istBestandteilBerechnungAnteile &&
                                                            !((CGMSEingabeManuellAttribute)Attribute.GetCustomAttribute
                                                    (eig, typeof(CGMSEingabeManuellAttribute))).ArtAnteilGlukoseEingruppierung.Equals(feldBerechnung)
                                                  select eig))
            {
                double? tmpWert = null;

                if (eigenschaft.Name == eigenschaftEingabe.Name)
                {
                    tmpWert = wertNeu;
                }
                else
                {
                    tmpWert = (double?)eigenschaft.GetValue(this);
                }

                if (tmpWert != null)
                {
                    tmpErgebnis = tmpErgebnis + tmpWert;
                }
            }

            return tmpErgebnis;
        }

        /// <summary>
        /// Reads the three fields of one side, substituting the new value for the input property
        /// and converting with Umrechner.doubleNullableToDouble, then derives the requested field.
        /// The rules are: total = intermediate + very high/low, intermediate = total − very
        /// high/low, very high/low = total − intermediate. It returns the result and the total; for
        /// a derived total both are the new sum.
        /// </summary>
        private Tuple<double?, double?> BerechneGlukoseAnteil
            (AnteilGlukose artAnteilGlukose, PropertyInfo eigenschaftEingabe, double? wertNeu, AnteilGlukoseEingruppierungExtreme feldBerechnung)
        {
            double? tmpErgebnis = null;
            double tmpWertGesamt = 0;
            // Despite the names, tmpWertExtremeSumme ends up holding the intermediate value and
            // tmpWertDifferenz the very high/low value.
            double tmpWertExtremeSumme = 0;
            double tmpWertDifferenz = 0;

            // Selects this side's properties by their CGMSEingabeManuell side, so the three roles
            // come from attributes, not from property names.
            foreach (PropertyInfo eigenschaft in (from eig in GetType().GetProperties()
                                                  where Attribute.IsDefined(eig, typeof(CGMSEingabeManuellAttribute)) &&
                                                            ((CGMSEingabeManuellAttribute)Attribute.
                                                    GetCustomAttribute(eig, typeof(CGMSEingabeManuellAttribute))).ArtAnteilGlukose.Equals(artAnteilGlukose)
                                                  select eig))
            {
                CGMSEingabeManuellAttribute cgmsAttribut = eigenschaft.GetCustomAttribute<CGMSEingabeManuellAttribute>(true);

                if (cgmsAttribut != null)
                {
                    AnteilGlukoseEingruppierungExtreme tmpFeldAnteilGlukose = cgmsAttribut.ArtAnteilGlukoseEingruppierungExtreme;

                    double tmpWert = 0;

                    if (eigenschaft.Name == eigenschaftEingabe.Name)
                    {
                        tmpWert = Umrechner.doubleNullableToDouble(wertNeu);
                    }
                    else
                    {
                        tmpWert = Umrechner.doubleNullableToDouble((double?)eigenschaft.GetValue(this));
                    }

                    switch (tmpFeldAnteilGlukose)
                    {
                        case AnteilGlukoseEingruppierungExtreme.Gesamtwert:
                            tmpWertGesamt = tmpWert;

                            break;
                        case AnteilGlukoseEingruppierungExtreme.Zwischenbereich:
                            tmpWertExtremeSumme = tmpWert;

                            break;
                        case AnteilGlukoseEingruppierungExtreme.SehrExtrem:
                            tmpWertDifferenz = tmpWert;

                            break;
                    }
                }
            }

            switch (feldBerechnung)
            {
                case AnteilGlukoseEingruppierungExtreme.Gesamtwert:
                    // The total read in the loop is replaced here, so the returned total is always
                    // the parts' sum in this case.
                    tmpWertGesamt = tmpWertExtremeSumme + tmpWertDifferenz;
                    tmpErgebnis = tmpWertGesamt;

                    break;
                case AnteilGlukoseEingruppierungExtreme.Zwischenbereich:
                    tmpWertExtremeSumme = tmpWertGesamt - tmpWertDifferenz;
                    tmpErgebnis = tmpWertExtremeSumme;

                    break;
                // For example, total 25 and intermediate 18 give 7.
                case AnteilGlukoseEingruppierungExtreme.SehrExtrem:
                    tmpWertDifferenz = tmpWertGesamt - tmpWertExtremeSumme;
                    tmpErgebnis = tmpWertDifferenz;

                    break;
                // Keiner leaves the result null, which pruefeErgebnisAnteileGlukose refuses.
                default:
                    break;
            }

            Tuple<double?, double?> tmpRueckgabe = new Tuple<double?, double?>(tmpErgebnis, tmpWertGesamt);

            return tmpRueckgabe;
        }

        /// <summary>
        /// Setter gate for the intermediate and very high/low shares. With validation off
        /// everything passes, an unknown property name refuses the value, and a call made while
        /// this side's calculation runs is a derived write-back that passes unchecked. Otherwise
        /// the part must not exceed the side total, the 100% sum must hold, and then the side
        /// calculation runs.
        /// </summary>
        private bool PruefeSetzenGlukoseAnteilAusserhalbNormUndBerechnungen(string bezEigenschaftEingabeAusserhalbNorm, double? wertNeu,
                        double? anteilGlukoseHoch, double? anteilGlukoseNiedrig)
        {
            if (!validierungErlaubt)
            {
                return true;
            }

            PropertyInfo tmpEigenschaft = GetType().GetProperty(bezEigenschaftEingabeAusserhalbNorm);

            if (tmpEigenschaft == null)
            {
                return false;
            }

            AnteilGlukose tmpArtAnteilGlukose = HoleAnteilGlukose(tmpEigenschaft);

            // This check must come before the pending-input entry is recorded, so a derived
            // write-back never replaces the user's input there.
            if (ErmittleArtBerechnung(tmpArtAnteilGlukose).Equals(ArtBerechnung.Berechnung))
            {
                return true;
            }

            // Only the outermost input is recorded, so nested setter calls keep reading the value
            // that was typed.
            if (_bezeichnungEigenschaftEingabe.Key == null && _bezeichnungEigenschaftEingabe.Value == null)
            {
                _bezeichnungEigenschaftEingabe = new DictionaryEntry(tmpEigenschaft.Name, wertNeu);
            }

            bool tmpRueckgabe = false;

            // The && order means the side calculation, which may write other fields, runs only
            // after both checks have passed.
            if (PruefeSetzenGlukoseAnteilAusserhalbNorm(tmpEigenschaft, wertNeu, tmpArtAnteilGlukose, anteilGlukoseHoch, anteilGlukoseNiedrig) &&
                    BerechneSetzeAnteileGlukose(tmpArtAnteilGlukose, tmpEigenschaft, wertNeu))
            {
                tmpRueckgabe = true;
            }

            // Cleared before returning, so the next input starts without a pending entry.
            _bezeichnungEigenschaftEingabe.Key = null;
            _bezeichnungEigenschaftEingabe.Value = null;

            return tmpRueckgabe;
        }

        /// <summary>
        /// Setter gate for the high and low shares. First comes the 100% calculation, which may
        /// derive time in range or the other share; only if that passes do the side checks and the
        /// side calculation for this share run.
        /// </summary>
        private bool PruefeSetzenGlukoseAnteilHochNiedrigInnerhalbNorm(string bezEigenschaftEingabeInnerhalbNorm, double? wertNeu)
        {
            if (!validierungErlaubt)
            {
                return true;
            }

            PropertyInfo tmpEigenschaftAnteilInnerhalbNorm = GetType().GetProperty(bezEigenschaftEingabeInnerhalbNorm);

            if (tmpEigenschaftAnteilInnerhalbNorm == null)
            {
                return false;
            }

            if (_bezeichnungEigenschaftEingabe.Key == null && _bezeichnungEigenschaftEingabe.Value == null)
            {
                _bezeichnungEigenschaftEingabe = new DictionaryEntry(tmpEigenschaftAnteilInnerhalbNorm.Name, wertNeu);
            }

            bool tmpRueckgabe = false;

            // A derived high or low total re-enters this method through its setter. The 100% guard
            // then passes straight on to the side step, so a derived total still fills its side's
            // missing part.
            if (BerechneSetzeAnteileGlukoseFuer100Prozent(tmpEigenschaftAnteilInnerhalbNorm, wertNeu))
            {
                tmpRueckgabe = PruefeGesamtWertUndZugehoerigeAnteile(tmpEigenschaftAnteilInnerhalbNorm, wertNeu);
            }

            _bezeichnungEigenschaftEingabe.Key = null;
            _bezeichnungEigenschaftEingabe.Value = null;

            return tmpRueckgabe;
        }

        /// <summary>
        /// Time in range has no side, so only the 100% calculation applies.
        /// </summary>
        private bool PruefeSetzenGlukoseAnteilTimeInRange(string bezEigenschaftTIR, double? wertTIRNeu)
        {
            if (!validierungErlaubt)
            {
                return true;
            }

            PropertyInfo tmpEigenschaftTimeInRange = GetType().GetProperty(bezEigenschaftTIR);

            if (tmpEigenschaftTimeInRange == null)
            {
                return false;
            }

            return BerechneSetzeAnteileGlukoseFuer100Prozent(tmpEigenschaftTimeInRange, wertTIRNeu);
        }

        /// <summary>
        /// Derives or clears one side's missing field after a change. The flag is set first because
        /// the derived value is written through its own setter, which would otherwise run this
        /// again; it is reset at the end so the next input is handled.
        /// </summary>
        private bool BerechneSetzeAnteileGlukose(AnteilGlukose artHochNiedrig, PropertyInfo eigenschaftEingabe, double? wertNeu)
        {
            if (ErmittleArtBerechnung(artHochNiedrig).Equals(ArtBerechnung.Berechnung))
            {
                return true;
            }

            SetzeArtBerechnung(artHochNiedrig, ArtBerechnung.Berechnung);

            bool tmpRueckgabe;
            // Value still stored before the assignment, since the calling setter has not yet
            // written to the base.
            double? tmpWert = HoleWert(eigenschaftEingabe);

            // Emptying a field clears the field derived for this side and resets its marker to
            // Keiner, so that field can be typed again.
            if (WurdeFeldGeleert(tmpWert, wertNeu))
            {
                LeereZuBerechnendenWertAnteilGlukose(artHochNiedrig, ErmittleBerechnetHochNiedrig(artHochNiedrig));

                tmpRueckgabe = true;
            }
            else
            {
                // Returns Keiner unless a field was already derived or exactly two of the three
                // fields hold values.
                AnteilGlukoseEingruppierungExtreme tmpFeldZuSetzen = ErmittleZuBerechnendenAnteil(artHochNiedrig, eigenschaftEingabe, wertNeu);

                if (!tmpFeldZuSetzen.Equals(AnteilGlukoseEingruppierungExtreme.Keiner))
                {
                    Tuple<double?, double?> tmpErgebnisUndWertBerechnung =
                                    BerechneGlukoseAnteil(artHochNiedrig, eigenschaftEingabe, wertNeu, tmpFeldZuSetzen);

                    double? tmpErgebnis = tmpErgebnisUndWertBerechnung.Item1;
                    double? tmpWertGesamtZwischenbereich = tmpErgebnisUndWertBerechnung.Item2;

                    // The derived value is written and remembered as the derived field only if it
                    // passes; otherwise nothing is written and the setter refuses the input.
                    tmpRueckgabe = pruefeErgebnisAnteileGlukose(tmpErgebnis, tmpFeldZuSetzen, tmpWertGesamtZwischenbereich);

                    if (tmpRueckgabe)
                    {
                        SetzeZuBerechnendenWertAnteilGlukose(artHochNiedrig, tmpFeldZuSetzen, tmpErgebnis, tmpFeldZuSetzen);
                    }
                }
                else
                {
                    // Parts of a share set to 0 were forced to 0 by the 100% calculation. Raising
                    // that value from 0, for example 0 to 5, empties both parts so they do not
                    // stay pinned at 0.
                    if (tmpWert != null && tmpWert == 0)
                    {
                        if (wertNeu > tmpWert)
                        {
                            LeereWerteExtreme(artHochNiedrig);
                        }
                    }

                    // Whether or not parts were emptied, the input must still keep the 100% sum.
                    tmpRueckgabe = PruefeSummeAnteileOhneBerechnung(eigenschaftEingabe, wertNeu);
                }
            }

            // Reset on every path after the guard, including refusal, so a refused input does not
            // block later calculations.
            SetzeArtBerechnung(artHochNiedrig, ArtBerechnung.Keine);

            return tmpRueckgabe;
        }

        /// <summary>
        /// 100% counterpart of BerechneSetzeAnteileGlukose for the high, time in range and low
        /// shares, guarded by its own flag for the same re-entry reason.
        /// </summary>
        private bool BerechneSetzeAnteileGlukoseFuer100Prozent(PropertyInfo eigenschaftEingabeInnerhalbNorm, double? wertNeuInnerhalbNorm)
        {
            if (_berechnungGesamtAnteilGlukoseInnerhalbNormLaeuft.Equals(ArtBerechnung.Berechnung))
            {
                return true;
            }

            _berechnungGesamtAnteilGlukoseInnerhalbNormLaeuft = ArtBerechnung.Berechnung;
            bool tmpRueckgabe;

            if (WurdeFeldGeleert(eigenschaftEingabeInnerhalbNorm, wertNeuInnerhalbNorm))
            {
                // Emptying a share clears whichever share was derived and resets the marker, so
                // all three are typed freely again.
                LeereErgebnisSummeAnteilGlukose(wertBerechnetAnteilGlukose);

                tmpRueckgabe = true;
            }
            else
            {
                AnteilGlukoseEingruppierung tmpFeldBerechnung = ermittleZuBerechnendenWert100Prozent(eigenschaftEingabeInnerhalbNorm, wertNeuInnerhalbNorm);

                if (!tmpFeldBerechnung.Equals(AnteilGlukoseEingruppierung.Keiner))
                {
                    double? tmpErgebnisSumme = BerechneSummenAnteileGlukose(eigenschaftEingabeInnerhalbNorm, wertNeuInnerhalbNorm, tmpFeldBerechnung);
                    // For example, high 20 and low 5 with time in range to derive give 100 − 25 =
                    // 75.
                    double? tmpErgebnis = 100 - tmpErgebnisSumme;

                    tmpRueckgabe = pruefeErgebnisSummeAnteil(tmpErgebnisSumme, tmpFeldBerechnung, tmpErgebnis);

                    if (tmpRueckgabe)
                    {
                        SetzeErgebnisSummeAnteilGlukose(tmpFeldBerechnung, tmpErgebnis, tmpFeldBerechnung);

                        // A share entered as 0 sets its side's intermediate and very high/low
                        // parts to 0 and resets that side's marker. The side is taken from the
                        // input property's attribute.
                        if (wertNeuInnerhalbNorm == 0)
                        {
                            AnteilGlukose tmpArtBerechnung = HoleAnteilGlukose(eigenschaftEingabeInnerhalbNorm);

                            SetzeWerteExtreme(tmpArtBerechnung, 0, AnteilGlukoseEingruppierungExtreme.Keiner);
                        }
                    }
                }
                else
                {
                    // With fewer than two values present, or a third typed after all three are
                    // filled, only the sum limit is enforced.
                    tmpRueckgabe = PruefeSummeAnteileOhneBerechnung(eigenschaftEingabeInnerhalbNorm, wertNeuInnerhalbNorm);
                }
            }

            // Cleared on every path after the guard, so a refusal does not leave the 100% level
            // locked.
            _berechnungGesamtAnteilGlukoseInnerhalbNormLaeuft = ArtBerechnung.Keine;

            return tmpRueckgabe;
        }

        /// <summary>
        /// Warns, without blocking, when a low share reaches its attribute's
        /// GrenzwertNiedrigeWerte. Nothing happens with validation off, for an empty or 0 value, or
        /// when the property has no CGMSEingabeManuell attribute.
        /// </summary>
        private void BenachrichtigeBeiUnplausibelHoherNiedrigerGlukose(string bezEigenschaftPruefung, double? wertEingabe)
        {
            if (!validierungErlaubt)
            {
                return;
            }

            if (!wertEingabe.HasValue || wertEingabe == 0)
            {
                return;
            }

            CGMSEingabeManuellAttribute cgmsAttribut = HoleCGMSAttribut(GetType().GetProperty(bezEigenschaftPruefung));

            if (cgmsAttribut != null && wertEingabe >= cgmsAttribut.GrenzwertNiedrigeWerte)
            {
                MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungGlukoseSensorAnteilNiedrig",
                                                        wertEingabe.Value, ermittleBezeichnungGlukoseAnteilAttribut(cgmsAttribut)));
            }
        }

        /// <summary>
        /// Builds the bulleted list of the 100% shares' dictionary entries for the sum warning,
        /// each on its own CRLF line with a leading " - ". Every such property must carry a
        /// Woerterbucheintrag attribute for the cast.
        /// </summary>
        private string erstelleBenachrichtigungSummeAnteile()
        {
            IEnumerable<string> tmpAnteile = from eigenschaft in GetType().GetProperties()
                                             where Attribute.IsDefined(eigenschaft, typeof(CGMSEingabeManuellAttribute)) &&
                                                        ((CGMSEingabeManuellAttribute)eigenschaft.
                                                GetCustomAttribute(typeof(CGMSEingabeManuellAttribute))).istBestandteilBerechnungAnteile
                                             select ((WoerterbucheintragAttribute)eigenschaft.
                                                GetCustomAttribute(typeof(WoerterbucheintragAttribute))).eintragWoerterbuch;

            return "\r\n - " + String.Join("\r\n - ", tmpAnteile) + "\r\n";
        }

        /// <summary>
        /// Decides which side field to derive: the remembered one if any, otherwise the single
        /// empty field when exactly two of the side's fields hold values, using the new value for
        /// the input. For example, total 25 and very high 7 with intermediate empty picks
        /// Zwischenbereich; with fewer values, or all filled, it returns Keiner.
        /// </summary>
        private AnteilGlukoseEingruppierungExtreme ErmittleZuBerechnendenAnteil(AnteilGlukose artHochNiedrig, PropertyInfo eigenschaftEingabe, double? wertNeu)
        {
            AnteilGlukoseEingruppierungExtreme tmpFeldZuSetzen = ErmittleBerechnetHochNiedrig(artHochNiedrig);

            if (tmpFeldZuSetzen.Equals(AnteilGlukoseEingruppierungExtreme.Keiner))
            {
                int tmpAnzahlWerteVorhanden = 0;
                AnteilGlukoseEingruppierungExtreme tmpFeldZuSetzenWertLeer = AnteilGlukoseEingruppierungExtreme.Keiner;

                foreach (PropertyInfo eigenschaft in (from eig in GetType().GetProperties()
                                                      where Attribute.IsDefined(eig, typeof(CGMSEingabeManuellAttribute)) &&
                                                                ((CGMSEingabeManuellAttribute)Attribute.
                                                        GetCustomAttribute(eig, typeof(CGMSEingabeManuellAttribute))).ArtAnteilGlukose.Equals(artHochNiedrig)
                                                      select eig))
                {
                    CGMSEingabeManuellAttribute cgmsAttribut = eigenschaft.GetCustomAttribute<CGMSEingabeManuellAttribute>(true);

                    if (cgmsAttribut != null)
                    {
                        AnteilGlukoseEingruppierungExtreme tmpFeldAnteilGlukose = cgmsAttribut.ArtAnteilGlukoseEingruppierungExtreme;

                        double? tmpWert = null;

                        if (eigenschaft.Name == eigenschaftEingabe.Name)
                        {
                            tmpWert = wertNeu;
                        }
                        else
                        {
                            tmpWert = (double?)eigenschaft.GetValue(this);
                        }

                        if (tmpWert.HasValue)
                        {
                            tmpAnzahlWerteVorhanden++;
                        }
                        else
                        {
                            tmpFeldZuSetzenWertLeer = tmpFeldAnteilGlukose;
                        }
                    }
                }

                // With three fields per side, two present leaves exactly one empty, and that one
                // was stored in tmpFeldZuSetzenWertLeer.
                if (tmpAnzahlWerteVorhanden == 2)
                {
                    tmpFeldZuSetzen = tmpFeldZuSetzenWertLeer;
                }
            }

            return tmpFeldZuSetzen;
        }

        /// <summary>
        /// Same rule on the 100% level: the remembered derived share, or the only empty share once
        /// exactly two of them hold values.
        /// </summary>
        private AnteilGlukoseEingruppierung ermittleZuBerechnendenWert100Prozent(PropertyInfo eigenschaftEingabe, double? wertNeu)
        {
            AnteilGlukoseEingruppierung tmpFeldBerechnung = wertBerechnetAnteilGlukose;

            if (tmpFeldBerechnung.Equals(AnteilGlukoseEingruppierung.Keiner))
            {
                int tmpAnzahlWerteVorhanden = 0;
                AnteilGlukoseEingruppierung tmpFeldZuSetzenWertLeer = AnteilGlukoseEingruppierung.Keiner;

                foreach (PropertyInfo eigenschaft in (from eig in GetType().GetProperties()
                                                      where Attribute.IsDefined(eig, typeof(CGMSEingabeManuellAttribute)) &&
                                                                ((CGMSEingabeManuellAttribute)Attribute.
                                                        GetCustomAttribute(eig, typeof(CGMSEingabeManuellAttribute))).istBestandteilBerechnungAnteile
                                                      select eig))
                {
                    CGMSEingabeManuellAttribute tmpAttribut = eigenschaft.GetCustomAttribute<CGMSEingabeManuellAttribute>(true);

                    if (tmpAttribut != null)
                    {
                        AnteilGlukoseEingruppierung tmpFeldAnteilGlukose =
                                                            tmpAttribut.ArtAnteilGlukoseEingruppierung;

                        double? tmpWert = null;

                        if (eigenschaft.Name == eigenschaftEingabe.Name)
                        {
                            tmpWert = wertNeu;
                        }
                        else
                        {
                            tmpWert = (double?)eigenschaft.GetValue(this);
                        }

                        if (tmpWert.HasValue)
                        {
                            tmpAnzahlWerteVorhanden++;
                        }
                        else
                        {
                            tmpFeldZuSetzenWertLeer = tmpFeldAnteilGlukose;
                        }
                    }
                }

                if (tmpAnzahlWerteVorhanden == 2)
                {
                    tmpFeldBerechnung = tmpFeldZuSetzenWertLeer;
                }
            }

            return tmpFeldBerechnung;
        }

        /// <summary>
        /// Maps a side to its derived-field marker; any other value yields Keiner.
        /// </summary>
        private AnteilGlukoseEingruppierungExtreme ErmittleBerechnetHochNiedrig(AnteilGlukose artHochNiedrig)
        {
            AnteilGlukoseEingruppierungExtreme tmpFeldBerechnung = AnteilGlukoseEingruppierungExtreme.Keiner;

            switch (artHochNiedrig)
            {
                case AnteilGlukose.niedrig:
                    tmpFeldBerechnung = wertBerechnetAnteilGlukoseNiedrig;
                    break;
                case AnteilGlukose.hoch:
                    tmpFeldBerechnung = wertBerechnetAnteilGlukoseHoch;
                    break;
            }

            return tmpFeldBerechnung;
        }

        /// <summary>
        /// Maps a side to its guard flag; any other value counts as not running.
        /// </summary>
        private ArtBerechnung ErmittleArtBerechnung(AnteilGlukose anteilGlukoseHochNiedrig)
        {
            ArtBerechnung tmpRueckgabe = ArtBerechnung.Keine;

            switch (anteilGlukoseHochNiedrig)
            {
                case AnteilGlukose.niedrig:
                    tmpRueckgabe = _artBechnungAnteilGlukoseNiedrig;
                    break;
                case AnteilGlukose.hoch:
                    tmpRueckgabe = _artBechnungAnteilGlukoseHoch;
                    break;
            }

            return tmpRueckgabe;
        }

        /// <summary>
        /// Empties the field and resets the side's marker to Keiner.
        /// </summary>
        private void LeereZuBerechnendenWertAnteilGlukose(AnteilGlukose artAnteilGlukose, AnteilGlukoseEingruppierungExtreme zuBerechnendesFeld)
        {
            SetzeZuBerechnendenWertAnteilGlukose(artAnteilGlukose, zuBerechnendesFeld, null, AnteilGlukoseEingruppierungExtreme.Keiner);
        }

        /// <summary>
        /// Writes the value first, through its setter while the side's flag is set, and then
        /// records wertBerechnung as the side's marker.
        /// </summary>
        private void SetzeZuBerechnendenWertAnteilGlukose(AnteilGlukose artAnteilGlukose,
            AnteilGlukoseEingruppierungExtreme zuBerechnendesFeld, double? ergebnisBerechnung, AnteilGlukoseEingruppierungExtreme wertBerechnung)
        {
            SetzeWert(artAnteilGlukose, zuBerechnendesFeld, ergebnisBerechnung);

            switch (artAnteilGlukose)
            {
                case AnteilGlukose.niedrig:
                    wertBerechnetAnteilGlukoseNiedrig = wertBerechnung;
                    break;
                case AnteilGlukose.hoch:
                    wertBerechnetAnteilGlukoseHoch = wertBerechnung;
                    break;
            }
        }

        private void SetzeArtBerechnung(AnteilGlukose anteilGlukoseHochNiedrig, ArtBerechnung wertSetzen)
        {
            switch (anteilGlukoseHochNiedrig)
            {
                case AnteilGlukose.niedrig:
                    _artBechnungAnteilGlukoseNiedrig = wertSetzen;
                    break;
                case AnteilGlukose.hoch:
                    _artBechnungAnteilGlukoseHoch = wertSetzen;
                    break;
            }
        }

        /// <summary>
        /// Sets both parts of a side to one value, then sets the side's marker to the given state.
        /// </summary>
        private void SetzeWerteExtreme(AnteilGlukose artAnteilGlukose, double? wertNeu, AnteilGlukoseEingruppierungExtreme berechnung)
        {
            SetzeZuBerechnendenWertAnteilGlukose(artAnteilGlukose, AnteilGlukoseEingruppierungExtreme.Zwischenbereich, wertNeu, berechnung);
            SetzeZuBerechnendenWertAnteilGlukose(artAnteilGlukose, AnteilGlukoseEingruppierungExtreme.SehrExtrem, wertNeu, berechnung);
        }

        private void LeereWerteExtreme(AnteilGlukose artAnteilGlukose)
        {
            LeereZuBerechnendenWertAnteilGlukose(artAnteilGlukose, AnteilGlukoseEingruppierungExtreme.Zwischenbereich);
            LeereZuBerechnendenWertAnteilGlukose(artAnteilGlukose, AnteilGlukoseEingruppierungExtreme.SehrExtrem);
        }

        /// <summary>
        /// Writes by reflection to every property of the side with the given grouping, so the write
        /// goes through the validating setters.
        /// </summary>
        private void SetzeWert(AnteilGlukose artAnteilGlukose, AnteilGlukoseEingruppierungExtreme eingruppierungExtreme, double? wert)
        {
            foreach (PropertyInfo eigen in (from eig in GetType().GetProperties()
                                            where Attribute.IsDefined(eig, typeof(CGMSEingabeManuellAttribute)) &&
                                                        ((CGMSEingabeManuellAttribute)Attribute.
                                                        GetCustomAttribute(eig, typeof(CGMSEingabeManuellAttribute))).ArtAnteilGlukose.Equals(artAnteilGlukose) &&
                                                        ((CGMSEingabeManuellAttribute)Attribute.
                                                        GetCustomAttribute(eig, typeof(CGMSEingabeManuellAttribute))).ArtAnteilGlukoseEingruppierungExtreme.Equals(eingruppierungExtreme)
                                            select eig))
            {
                eigen.SetValue(this, wert);
            }
        }

        private void LeereErgebnisSummeAnteilGlukose(AnteilGlukoseEingruppierung zuBerechnendesFeld)
        {
            SetzeErgebnisSummeAnteilGlukose(zuBerechnendesFeld, null, AnteilGlukoseEingruppierung.Keiner);
        }

        /// <summary>
        /// 100%-level write of every share in the given grouping, after which the marker is
        /// updated.
        /// </summary>
        private void SetzeErgebnisSummeAnteilGlukose(AnteilGlukoseEingruppierung zuBerechnendesFeld, double? wert, AnteilGlukoseEingruppierung zuBerechnendesFeldNeu)
        {
            foreach (PropertyInfo eigenschaft in (from eig in GetType().GetProperties()
                                                  where Attribute.IsDefined(eig, typeof(CGMSEingabeManuellAttribute)) &&
                                                            ((CGMSEingabeManuellAttribute)Attribute.
                                                    GetCustomAttribute(eig, typeof(CGMSEingabeManuellAttribute))).istBestandteilBerechnungAnteile &&
                                                            ((CGMSEingabeManuellAttribute)Attribute.
                                                    GetCustomAttribute(eig, typeof(CGMSEingabeManuellAttribute))).ArtAnteilGlukoseEingruppierung.Equals(zuBerechnendesFeld)
                                                  select eig))
            {
                eigenschaft.SetValue(this, wert);
            }

            wertBerechnetAnteilGlukose = zuBerechnendesFeldNeu;
        }

        /// <summary>
        /// Empties every CGMSEingabeManuell property, including the derived-field markers, with
        /// validation switched off so the setters neither check nor derive from a half-cleared
        /// state. The previous validation setting is restored before the labels are set.
        /// </summary>
        public void setzeStandardWerteManuelleEingabe()
        {
            bool tmpValidierung = validierungErlaubt;

            validierungErlaubt = false;

            foreach (PropertyInfo eigenschaft in (from eig in GetType().GetProperties()
                                                  where Attribute.IsDefined(eig, typeof(CGMSEingabeManuellAttribute))
                                                  select eig))
            {
                eigenschaft.SetValue(this, null);
            }

            validierungErlaubt = tmpValidierung;

            setzeBeschriftungen();
        }

        private bool WurdeFeldGeleert(PropertyInfo eigenschaft, double? wertNeu)
        {
            return WurdeFeldGeleert(HoleWert(eigenschaft), wertNeu);
        }

        /// <summary>
        /// True only when a value is removed: the new value is empty while the old one had a value.
        /// Null to null does not count as clearing.
        /// </summary>
        private bool WurdeFeldGeleert(double? wertBisher, double? wertNeu)
        {
            if (wertNeu.HasValue)
            {
                return false;
            }
            else if (wertBisher.HasValue)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Part checks: the part must not exceed its side total, and the 100% sum with the caller's
        /// high and low values must hold.
        /// </summary>
        private bool PruefeSetzenGlukoseAnteilAusserhalbNorm(
                PropertyInfo eigenschaft, double? wertNeuAusserhalbNorm, AnteilGlukose artAnteilGlukose, double? anteilGlukoseHoch, double? anteilGlukoseNiedrig)
        {
            if (PruefeWertAusserhalbNormKleinerGesamtwert(eigenschaft, wertNeuAusserhalbNorm, artAnteilGlukose) &&
                    PruefeSummeKleinerGleich100Prozent(anteilGlukoseHoch, sensorTimeInRange, anteilGlukoseNiedrig))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Skipped when the total is the field to derive, because it will be recomputed from the
        /// parts. Otherwise the stored total is compared with the new part, and a missing total
        /// passes.
        /// </summary>
        private bool PruefeWertAusserhalbNormKleinerGesamtwert(PropertyInfo eigenschaftEingabe, double? wertNeuAusserhalbNorm, AnteilGlukose artAnteilGlukose)
        {
            bool tmpPruefung = true;

            if (ErmittleZuBerechnendenAnteil(artAnteilGlukose, eigenschaftEingabe, wertNeuAusserhalbNorm) != AnteilGlukoseEingruppierungExtreme.Gesamtwert)
            {
                PropertyInfo tmpEigenschaftGesamt = HoleEigenschaftGesamt(artAnteilGlukose);
                double? tmpWertGesamt = null;

                if (tmpEigenschaftGesamt != null)
                {
                    tmpWertGesamt = (double?)tmpEigenschaftGesamt.GetValue(this);
                }
                string tmpAnteileBezeichnungEigenschaftGesamt = ermittleBezeichnungGlukoseAnteilAttribut(tmpEigenschaftGesamt);
                string tmpAnteileBezeichnungEigenschaftEingabe = ermittleBezeichnungGlukoseAnteilAttribut(eigenschaftEingabe);

                tmpPruefung = pruefeAnteileGlukose(tmpWertGesamt, wertNeuAusserhalbNorm, tmpAnteileBezeichnungEigenschaftGesamt, tmpAnteileBezeichnungEigenschaftEingabe);
            }

            return tmpPruefung;
        }

        /// <summary>
        /// Enumerable.Sum over nullable values skips nulls, so empty shares count as nothing and
        /// all empty gives 0.
        /// </summary>
        private bool PruefeSummeKleinerGleich100Prozent(params double?[] werteAnteile)
        {
            return PruefeSummeKleinerGleich100Prozent(werteAnteile.ToList().Sum(x => x));
        }

        /// <summary>
        /// A null sum compares as not greater than 100 and passes.
        /// </summary>
        private bool PruefeSummeKleinerGleich100Prozent(double? summe)
        {
            if (validierungErlaubt && summe > 100)
            {
                MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungSummeAnteileGroesser100", erstelleBenachrichtigungSummeAnteile()));

                return false;
            }

            return true;
        }

        /// <summary>
        /// Null-safe read; a missing property gives null rather than an exception.
        /// </summary>
        private double? HoleWert(PropertyInfo eigenschaft)
        {
            double? tmpWert = null;

            if (eigenschaft != null)
            {
                tmpWert = (double?)eigenschaft.GetValue(this, null);
            }

            return tmpWert;
        }

        /// <summary>
        /// First property of the side marked Gesamtwert, or null if none exists.
        /// </summary>
        private PropertyInfo HoleEigenschaftGesamt(AnteilGlukose artAnteilGlukose)
        {
            PropertyInfo tmpPropertyInfo = null;

            foreach (PropertyInfo eigenschaft in (from eig in GetType().GetProperties()
                                                  where Attribute.IsDefined(eig, typeof(CGMSEingabeManuellAttribute)) &&
                                                            ((CGMSEingabeManuellAttribute)Attribute.GetCustomAttribute
                                                    (eig, typeof(CGMSEingabeManuellAttribute))).ArtAnteilGlukose.Equals(artAnteilGlukose) &&
                                                            ((CGMSEingabeManuellAttribute)Attribute.GetCustomAttribute
                                                    (eig, typeof(CGMSEingabeManuellAttribute))).ArtAnteilGlukoseEingruppierungExtreme.Equals(AnteilGlukoseEingruppierungExtreme.Gesamtwert)
                                                  select eig))
            {
                return eigenschaft;
            }

            return tmpPropertyInfo;
        }

        /// <summary>
        /// Inherited attributes are included; a null property gives null.
        /// </summary>
        private CGMSEingabeManuellAttribute HoleCGMSAttribut(PropertyInfo eigenschaft)
        {
            CGMSEingabeManuellAttribute cgmsAttribut = null;

            if (eigenschaft != null)
            {
                cgmsAttribut = eigenschaft.GetCustomAttribute<CGMSEingabeManuellAttribute>(true);
            }

            return cgmsAttribut;
        }

        /// <summary>
        /// Gives 0, the enum default, when no attribute is found.
        /// </summary>
        private AnteilGlukose HoleAnteilGlukose(PropertyInfo eigenschaft)
        {
            AnteilGlukose tmpArtHochNiedrigEigenschaft = 0;
            CGMSEingabeManuellAttribute cgmsAttribut = HoleCGMSAttribut(eigenschaft);

            if (cgmsAttribut != null)
            {
                tmpArtHochNiedrigEigenschaft = cgmsAttribut.ArtAnteilGlukose;
            }

            return tmpArtHochNiedrigEigenschaft;
        }

        private string ermittleBezeichnungGlukoseAnteilAttribut(PropertyInfo eigenschaft)
        {
            string tmpRueckgabe = string.Empty;
            CGMSEingabeManuellAttribute cgmsAttribut = HoleCGMSAttribut(eigenschaft);

            if (cgmsAttribut != null)
            {
                tmpRueckgabe = ermittleBezeichnungGlukoseAnteilAttribut(cgmsAttribut);
            }

            return tmpRueckgabe;
        }

        /// <summary>
        /// Side total for the plain sum check. It is the new value itself if the input is this
        /// side's total, otherwise the sum of the side's intermediate and very high/low with the
        /// new value substituted for the input.
        /// </summary>
        private double? holeWertGesamtOhneBerechnung(CGMSEingabeManuellAttribute cgmsAttribut,
            AnteilGlukose artHochNiedrig, double? tmpWertBerechnung, PropertyInfo eigenschaftEingabe)
        {
            double? tmpGesamt;

            if (cgmsAttribut.ArtAnteilGlukoseEingruppierungExtreme == AnteilGlukoseEingruppierungExtreme.Gesamtwert &&
                    cgmsAttribut.ArtAnteilGlukose == artHochNiedrig)
            {
                tmpGesamt = tmpWertBerechnung;
            }
            else
            {
                tmpGesamt = BerechneGlukoseAnteil(artHochNiedrig, eigenschaftEingabe, tmpWertBerechnung, AnteilGlukoseEingruppierungExtreme.Gesamtwert).Item2;
            }

            return tmpGesamt;
        }

        /// <summary>
        /// Value and label of the side field in the given grouping. For the property being set, the
        /// pending input value is used, because its setter has not stored it yet. If several
        /// properties match the last one wins; none gives null and an empty label.
        /// </summary>
        private Tuple<double?, string> holeWertUndWbSchluessel(AnteilGlukose anteilGlukose, AnteilGlukoseEingruppierungExtreme eingruppierungExtreme)
        {
            double? tmpWert = null;
            string tmpWbBezeichnung = string.Empty;

            foreach (PropertyInfo eigenschaft in (from eig in GetType().GetProperties()
                                                  where Attribute.IsDefined(eig, typeof(CGMSEingabeManuellAttribute)) &&
                                                            ((CGMSEingabeManuellAttribute)Attribute.
                                                    GetCustomAttribute(eig, typeof(CGMSEingabeManuellAttribute))).ArtAnteilGlukose.Equals(anteilGlukose) &&
                                                            ((CGMSEingabeManuellAttribute)Attribute.
                                                    GetCustomAttribute(eig, typeof(CGMSEingabeManuellAttribute))).ArtAnteilGlukoseEingruppierungExtreme.Equals(eingruppierungExtreme)
                                                  select eig))
            {
                if (eigenschaft.Name == (string)_bezeichnungEigenschaftEingabe.Key)
                {
                    tmpWert = (double?)_bezeichnungEigenschaftEingabe.Value;
                }
                else
                {
                    tmpWert = (double?)eigenschaft.GetValue(this);
                }

                tmpWbBezeichnung = ermittleBezeichnungGlukoseAnteilAttribut(eigenschaft);
            }

            return new Tuple<double?, string>(tmpWert, tmpWbBezeichnung);
        }

        /// <summary>
        /// Maps the 100% grouping to a side; Keiner and TimeInRange have no side and give 0.
        /// </summary>
        private AnteilGlukose wandleAuflistungAnteilGlukoseEingruppierungUm(AnteilGlukoseEingruppierung tmpWert)
        {
            AnteilGlukose tmpRueckgabe = 0;

            switch (tmpWert)
            {
                case AnteilGlukoseEingruppierung.Keiner:
                    tmpRueckgabe = 0;
                    break;
                case AnteilGlukoseEingruppierung.Hoch:
                    tmpRueckgabe = AnteilGlukose.hoch;
                    break;
                case AnteilGlukoseEingruppierung.TimeInRange:
                    tmpRueckgabe = 0;
                    break;
                case AnteilGlukoseEingruppierung.Niedrig:
                    tmpRueckgabe = AnteilGlukose.niedrig;
                    break;
            }

            return tmpRueckgabe;
        }

        /// <summary>
        /// Expects "value|date": the value is parsed in en-GB format and the date with
        /// DateTime.Parse in the current culture. The berechneGMI result is rounded to two decimals
        /// and formatted in the current culture. An empty or null parameter yields an empty field,
        /// and a parameter without '|' throws on the second index.
        /// </summary>
        public FeldDefinition gmiArztbrief(string parameter)
        {
            string tmpWert = string.Empty;

            if (!string.IsNullOrEmpty(parameter))
            {
                string[] tmpParameter = parameter.Split('|');

                double tmpWertSensorglukose = Umrechner.StringToDoubleEnGB(tmpParameter[0]);
                DateTime tmpWertUntersuchungsDatum = DateTime.Parse(tmpParameter[1]);

                tmpWert = Math.Round(berechneGMI(tmpWertSensorglukose, tmpWertUntersuchungsDatum), 2).ToString();
            }

            return new FeldDefinition
            {
                wert = tmpWert,
            };
        }

        /// <summary>
        /// Defaults here only set the labels; no share is given a value.
        /// </summary>
        protected override void setzeStandardwerte()
        {
            setzeBeschriftungen();
        }

        /// <summary>
        /// Loading, the existence check, saving and the date change all delegate to
        /// DatenbehaelterUntersuchungsdaten, with CGMSListe as the list type.
        /// </summary>
        public static CGMS ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
        {
            return DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<CGMSListe, CGMS>(stamm, datum, signatur);
        }

        public static bool istDatensatzVorhanden(int patNum, DateTime datum)
        {
            return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<CGMSListe, CGMS>(patNum, datum);
        }

        /// <summary>
        /// Sets the static appointment handler to Termin.setzeCGMS before loading. The handler
        /// stays set for later calls, because it is static.
        /// </summary>
        public static TerminListe ladeDaten(int patNum)
        {
            Termin._handlerTerminUntermaske = Termin.setzeCGMS;

            return DatenbehaelterUntersuchungsdaten.ladeTermineZuUntermaske<CGMSListe, CGMS>(patNum, "uebernahmeCGMS");
        }

        public static void speichereDatensatz(CGMS datensatz)
        {
            DatenbehaelterUntersuchungsdaten.speichereDatensatz<CGMSListe, CGMS>(datensatz);
        }

        public static void aendereUntersuchungsdatum(CGMS datensatz)
        {
            DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<CGMSListe, CGMS>(datensatz);
        }

        public static double berechneAnteilHoch(double summeAnteile)
        {
            double tmpAnteilHoch = 0;

            return tmpAnteilHoch;
        }
    }
}
