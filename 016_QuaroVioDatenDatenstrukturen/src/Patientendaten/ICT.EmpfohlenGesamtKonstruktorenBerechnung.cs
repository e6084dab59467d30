/*
 * Holds the recommended values of an ICT insulin therapy: delayed-insulin types for the ZM2,
 * midday, ZM3, evening and late daytimes, flags for a bolus calculator and a smart pen, total
 * calories, the insulin preparation, a computed nutrition total and a calculation-direction flag.
 * Each object-typed or bool value that is stored in another form is paired with a DataMember
 * shadow property. That shadow property converts through InsulinTypVerzoegert or Umrechner, so
 * stored data stays a plain string or int while the program works with objects. Every setter
 * stores its value and then reports the property name to HinweisEigenschaftGeaendert. Private
 * helpers read the attributes on the public properties by reflection to average correction
 * factors, to count injections per daytime and per day, and to pick a preferred insulin type from
 * several candidates.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie;
using QuaroVio.Daten.BasisDatenzugriff.Klassen;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using System.Reflection;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Allgemein.Strukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.BaseKlassen;
using System.Data;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Klasse basisuntersuchungsdaten VFP (Voll fakultativ parametisiert: alle Werte sind separat von der Steuertabelle steuerbar)
    /// </summary>
    public partial class ICT : BasisInsulintherapieInsulinmengeVerhaeltnis
    {
        #region Felder ohne gleichnamige Eigenschaft (z.B. AL:früher int-Werte im Dataset, heute enum im Programm), gefülllt beim laden/Speichern
        /// <summary>
        /// Serialisiertens Bolusrechner
        /// </summary>
        [DataMember(Name = "bolrech")]
        public int bolusrechnerSrl { get; set; }
        #endregion

        #region Properties für Felder
        /// <summary>
        /// Ersatzwert für serialisieren von verzoegerungsinsulinArtZM2Empfohlen
        /// </summary>
        [DataMember(Name = "typk_zm2e")]
        [Woerterbucheintrag("wbInsulinVerzoegArt",
            AuflistungenInsulinTherapie.tageszeiten.zm2,
            AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public string verzoegerungsinsulinArtZM2EmpfohlenSrl
        {
            // Reads through the public property rather than the backing field, so an unset field
            // is first replaced by the empty type before holeSpeicherWert turns it into the string
            // stored under "typk_zm2e".
            get { return InsulinTypVerzoegert.holeSpeicherWert(verzoegerungsinsulinArtZM2Empfohlen); }
            // Loading assigns through the public setter, not the field, so reading this value from
            // stored data also raises the change notice for verzoegerungsinsulinArtZM2Empfohlen.
            set { verzoegerungsinsulinArtZM2Empfohlen = InsulinTypVerzoegert.ladeInsulinTyp(value); }
        }
        /// <summary>
        /// Verzögertes Insulin, Typ, ZM2 (Empfohlene Therapie)
        /// </summary>
        [InsulintherapieStandard]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.zm2)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbInsulinVerzoegArt",
            AuflistungenInsulinTherapie.tageszeiten.zm2,
            AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [WertLeer("---")]
        public InsulinTypVerzoegert verzoegerungsinsulinArtZM2Empfohlen
        {
            get
            {
                // A field that was never assigned, or was set to null, is filled on first read
                // with the result of ladeInsulinTypLeer, so callers and the Srl getter get that
                // object instead of null.
                if (_verzoegerungsinsulinArtZM2Empfohlen == null)
                {
                    // This substitution happens quietly: unlike the setter, no change notice is
                    // raised when the empty type is put in place.
                    _verzoegerungsinsulinArtZM2Empfohlen = InsulinTypVerzoegert.ladeInsulinTypLeer();
                }
                return _verzoegerungsinsulinArtZM2Empfohlen;
            }
            set
            {
                // A null assigned here is stored as is; the next read through the getter swaps it
                // for the empty type.
                _verzoegerungsinsulinArtZM2Empfohlen = value;
                // The string must match the property name exactly, because it is the only link
                // between this setter and the notice; renaming the property without changing the
                // string sends a name that no longer exists on the class.
                HinweisEigenschaftGeaendert("verzoegerungsinsulinArtZM2Empfohlen");
            }
        }

        /// <summary>
        /// Ersatzwert für serialisieren von verzoegerungsinsulinArtMittagEmpfohlen
        /// </summary>
        [DataMember(Name = "typk_mie")]
        [Woerterbucheintrag("wbInsulinVerzoegArt",
            AuflistungenInsulinTherapie.tageszeiten.mittag,
            AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public string verzoegerungsinsulinArtMittagEmpfohlenSrl
        {
            // Same pattern as the ZM2 value, stored under "typk_mie"; the read goes through the
            // getter so an unset midday type is written as the empty type.
            get { return InsulinTypVerzoegert.holeSpeicherWert(verzoegerungsinsulinArtMittagEmpfohlen); }
            // Assigning through the property keeps the change notice on load, as for the other
            // daytimes.
            set { verzoegerungsinsulinArtMittagEmpfohlen = InsulinTypVerzoegert.ladeInsulinTyp(value); }
        }
        /// <summary>
        /// Verzögertes Insulin, Typ, Mittag (Empfohlene Therapie)
        /// </summary>
        [InsulintherapieStandard]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.mittag)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbInsulinVerzoegArt",
            AuflistungenInsulinTherapie.tageszeiten.mittag,
            AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [WertLeer("---")]
        public InsulinTypVerzoegert verzoegerungsinsulinArtMittagEmpfohlen
        {
            get
            {
                // Same lazy fallback to ladeInsulinTypLeer as for ZM2, without any notice.
                if (_verzoegerungsinsulinArtMittagEmpfohlen == null)
                {
                    _verzoegerungsinsulinArtMittagEmpfohlen = InsulinTypVerzoegert.ladeInsulinTypLeer();
                }
                return _verzoegerungsinsulinArtMittagEmpfohlen;
            }
            set
            {
                _verzoegerungsinsulinArtMittagEmpfohlen = value;
                // The notified name is the midday property, not the Srl shadow property that may
                // have triggered the assignment.
                HinweisEigenschaftGeaendert("verzoegerungsinsulinArtMittagEmpfohlen");
            }
        }

        /// <summary>
        /// Ersatzwert für serialisieren von verzoegerungsinsulinArtZM3Empfohlen
        /// </summary>
        [DataMember(Name = "typk_zm3e")]
        [Woerterbucheintrag("wbInsulinVerzoegArt",
            AuflistungenInsulinTherapie.tageszeiten.zm3,
            AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public string verzoegerungsinsulinArtZM3EmpfohlenSrl
        {
            // Stored under "typk_zm3e"; conversion in both directions runs through
            // InsulinTypVerzoegert.
            get { return InsulinTypVerzoegert.holeSpeicherWert(verzoegerungsinsulinArtZM3Empfohlen); }
            set { verzoegerungsinsulinArtZM3Empfohlen = InsulinTypVerzoegert.ladeInsulinTyp(value); }
        }
        /// <summary>
        /// Verzögertes Insulin, Typ, ZM3 (Empfohlene Therapie)
        /// </summary>
        [InsulintherapieStandard]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.zm3)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbInsulinVerzoegArt",
            AuflistungenInsulinTherapie.tageszeiten.zm3,
            AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [WertLeer("---")]
        public InsulinTypVerzoegert verzoegerungsinsulinArtZM3Empfohlen
        {
            get
            {
                // Unset ZM3 type becomes the empty type on first read.
                if (_verzoegerungsinsulinArtZM3Empfohlen == null)
                {
                    _verzoegerungsinsulinArtZM3Empfohlen = InsulinTypVerzoegert.ladeInsulinTypLeer();
                }
                return _verzoegerungsinsulinArtZM3Empfohlen;
            }
            set
            {
                _verzoegerungsinsulinArtZM3Empfohlen = value;
                // Notice carries the ZM3 property name.
                HinweisEigenschaftGeaendert("verzoegerungsinsulinArtZM3Empfohlen");
            }
        }

        /// <summary>
        /// Ersatzwert für serialisieren von verzoegerungsinsulinArtAbendEmpfohlen
        /// </summary>
        [DataMember(Name ="typk_abe")]
        [Woerterbucheintrag("wbInsulinVerzoegArt",
            AuflistungenInsulinTherapie.tageszeiten.abend,
            AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public string verzoegerungsinsulinArtAbendEmpfohlenSrl
        {
            // Stored under "typk_abe"; the getter supplies the empty type when nothing was set.
            get { return InsulinTypVerzoegert.holeSpeicherWert(verzoegerungsinsulinArtAbendEmpfohlen); }
            set { verzoegerungsinsulinArtAbendEmpfohlen = InsulinTypVerzoegert.ladeInsulinTyp(value); }
        }
        /// <summary>
        /// Verzögertes Insulin, Typ, Abend (Empfohlene Therapie)
        /// </summary>
        [InsulintherapieStandard]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.abend)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbInsulinVerzoegArt",
            AuflistungenInsulinTherapie.tageszeiten.abend,
            AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [WertLeer("---")]
        public InsulinTypVerzoegert verzoegerungsinsulinArtAbendEmpfohlen
        {
            get
            {
                if (_verzoegerungsinsulinArtAbendEmpfohlen == null)
                {
                    // Unset evening type becomes the empty type on first read.
                    _verzoegerungsinsulinArtAbendEmpfohlen = InsulinTypVerzoegert.ladeInsulinTypLeer();
                }
                return _verzoegerungsinsulinArtAbendEmpfohlen;
            }
            set
            {
                _verzoegerungsinsulinArtAbendEmpfohlen = value;
                // Notice carries the evening property name.
                HinweisEigenschaftGeaendert("verzoegerungsinsulinArtAbendEmpfohlen");
            }
        }

        /// <summary>
        /// Ersatzwert für serialisieren von verzoegerungsinsulinArtSpaetEmpfohlen
        /// </summary>
        [DataMember(Name ="typk_spe")]
        [Woerterbucheintrag("wbInsulinVerzoegArt",
            AuflistungenInsulinTherapie.tageszeiten.spaet,
            AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        public string verzoegerungsinsulinArtSpaetEmpfohlenSrl
        {
            // Stored under "typk_spe"; same conversion as the other four daytime types.
            get { return InsulinTypVerzoegert.holeSpeicherWert(verzoegerungsinsulinArtSpaetEmpfohlen); }
            set { verzoegerungsinsulinArtSpaetEmpfohlen = InsulinTypVerzoegert.ladeInsulinTyp(value); }
        }
        /// <summary>
        /// Verzögertes Insulin, Typ, Spät (Empfohlene Therapie)
        /// </summary>
        [InsulintherapieStandard]
        [InsulintherapieArt(AuflistungenInsulinTherapie.insulinTyp.verzoegert)]
        [InsulintherapieTageszeit(AuflistungenInsulinTherapie.tageszeiten.spaet)]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbInsulinVerzoegArt",
            AuflistungenInsulinTherapie.tageszeiten.spaet,
            AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [WertLeer("---")]
        public InsulinTypVerzoegert verzoegerungsinsulinArtSpaetEmpfohlen
        {
            get
            {
                if (_verzoegerungsinsulinArtSpaetEmpfohlen == null)
                {
                    // Unset late type becomes the empty type on first read.
                    _verzoegerungsinsulinArtSpaetEmpfohlen = InsulinTypVerzoegert.ladeInsulinTypLeer();
                }
                return _verzoegerungsinsulinArtSpaetEmpfohlen;
            }
            set
            {
                _verzoegerungsinsulinArtSpaetEmpfohlen = value;
                // Notice carries the late property name.
                HinweisEigenschaftGeaendert("verzoegerungsinsulinArtSpaetEmpfohlen");
            }
        }

        /// <summary>
        /// Ersatzwert für serialisieren von bolusrechnerEmpfohlen
        /// </summary>
        [DataMember(Name = "bolr_e")]
        [Woerterbucheintrag("wbTherapieEmpfohlen",
            "wbBolusrechner",
            AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public int bolusrechnerEmpfohlenSrl
        {
            // Converts the flag with Umrechner.boolToInt, so the value stored under "bolr_e" is an
            // integer; the summary of bolusrechnerEmpfohlen describes it as 0 for no and 1 for
            // yes.
            get { return Umrechner.boolToInt(bolusrechnerEmpfohlen); }
            // Goes through the bool setter, so loading this integer also raises the notice for
            // bolusrechnerEmpfohlen.
            set { bolusrechnerEmpfohlen = Umrechner.intToBool(value); }
        }
        /// <summary>
        /// Wird ein Bolusrechner empfohlen? (0=nein, 1=ja)
        /// </summary>
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTherapieEmpfohlen",
            "wbBolusrechner",
            AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public bool bolusrechnerEmpfohlen
        {
            get { return _bolusrechnerEmpfohlen; }
            set
            {
                _bolusrechnerEmpfohlen = value;
                // Raised on every assignment, even when the new value equals the old one.
                HinweisEigenschaftGeaendert("bolusrechnerEmpfohlen");
            }
        }

        /// <summary>
        /// Wird ein SmartPen empfohlen?
        /// </summary>
        [DataMember(Name = "smrtpn_e")]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbTherapieEmpfohlen",
            "wbSmartPen",
            AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        public bool SmartPenEmpfohlen
        {
            get { return _smartPenEmpfohlen; }
            set
            {
                // Unlike the bolus calculator flag, this bool is serialized directly under
                // "smrtpn_e" with no int shadow property.
                _smartPenEmpfohlen = value;
                HinweisEigenschaftGeaendert("SmartPenEmpfohlen");
            }
        }
        /// <summary>
        /// Gesamtkalorien (empfohlen) in kcal
        /// </summary>
        [DataMember(Name ="gkal_e")]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbTherapieEmpfohlen",
            "wbKalorienGesamt",
            AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [VomBenutzerAenderbar]
        public double gesamtkalorienEmpfohlen
        {
            get { return _gesamtkalorienEmpfohlen; }
            set
            {
                // Stored as given; no range or unit check is made here, and the summary names kcal
                // as the unit.
                _gesamtkalorienEmpfohlen = value;
                HinweisEigenschaftGeaendert("gesamtkalorienEmpfohlen");
            }
        }

        /// <summary>
        /// Insulinpräparat (Empfohlene Therapie)
        /// </summary>
        [DataMember(Name = "praep_e")]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbTherapieEmpfohlen",
            "wbInsulinpraeparate",
            AuflistungenAllgemein.artWoerterbuchErsetzung.ersetzung)]
        [VomBenutzerAenderbar]
        [ZeichenkettenKonvertierung]
        public string insulinpraeparatEmpfohlen
        {
            get { return _insulinpraeparatEmpfohlen; }
            set
            {
                // Any string, including null, is accepted and stored unchanged.
                _insulinpraeparatEmpfohlen = value;
                HinweisEigenschaftGeaendert("insulinpraeparatEmpfohlen");
            }
        }

        /// <summary>
        /// Gesamt Ernährung (empfohlen)
        /// </summary>
        [WertBerechnet]
        [InsulintherapieVerteilungErnaehrung]
        [BisherEmpfohlen(AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
        [Woerterbucheintrag("wbErnaehrungEinheitenGesamtEmpfohlen")]
        public double gesamtErnaehrungEmpfohlen
        {
            get { return _gesamtErnaehrungEmpfohlen; }
            set
            {
                // Marked WertBerechnet, so both reflection helpers below skip it; it also has no
                // daytime attribute and therefore never feeds the per-daytime injection count.
                _gesamtErnaehrungEmpfohlen = value;
                HinweisEigenschaftGeaendert("gesamtErnaehrungEmpfohlen");
            }
        }

        /// <summary>
        /// Richtung der Berechnung GKH
        /// </summary>
        [DataMember(Name = "rechnegkh")]
        [Woerterbucheintrag("wbPumpeRichtungBerechnungGKH")]
        public bool berechnungGKH
        {
            get { return _berechnungGKH; }
            set 
                { 
                    // Stored under "rechnegkh" with its own notice; nothing in this file reads it.
                    _berechnungGKH = value; 
                    HinweisEigenschaftGeaendert("berechnungGKH"); 
                }
        }
        #endregion

        #region Liste in der Therapie gehalten werden kann
        /// <summary>
        /// Liste der Therapie
        /// </summary>
        public List<struktICTTherapie> lstTherapie
        {
            // Returns the instance itself, so anything added to or read from lstTherapie works on
            // this object's own rows, not on a copy.
            get { return this; }
        }
        #endregion

        #region Properties Allgemein
        /// <summary>
        /// XML-Alias
        /// </summary>
        [KopierenNichtErlaubt]
        public override string xmlAlias => BEZEICHNUNGXMLALIAS;

        /// <summary>
        /// Bezeichnung der Tabelle, Tabelle im Datenbankcontext
        /// </summary>
        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle => _bezeichnungTabelle;
        #endregion

        #region Konstruktoren
        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public ICT() : base() { }
        #endregion

        #region Konstruktoren zusätzlich
        /// <summary>
        /// 2020-09-16
        /// Konstruktor, gezielt für Test
        /// </summary>
        /// <param name="patNum">Patientennummer</param>
        /// <param name="datum">Datum der Untersuchung</param>
        public ICT(int patNum, DateTime datum)
        {
            // The parameterless base constructor still runs implicitly before these assignments,
            // so any state it sets up exists before patient number and examination date are filled
            // in.
            this.patnummer = patNum;
            this.untersuchungsdatum = datum;
        }
        #endregion

        #region ************************************************* Berechnung Korrektfaktoren
        /// <summary>
        /// erfragt die durchschnittlichen CT-Faktor-Einträge (keine 0-Werte)
        /// </summary>
        /// <param name="bisherEmpfohlen">bisherEmpfohlen</param>
        /// <returns></returns>
        private int berechneKorrekturfaktorCT(AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen)
        {
            // Running sum of all selected values, zeros included.
            double wert = 0;
            // Counts only positive values; it is the divisor of the average.
            int zaehl = 0;
            double durchschnitt = 0;

            // Selects public properties of the runtime type that are marked as correction factor
            // and whose BisherEmpfohlen attribute equals the requested therapy, leaving out
            // computed ones.
            foreach (PropertyInfo eig in from eig in GetType().GetProperties()
                                         where Attribute.IsDefined(eig, typeof(InsulintherapieKorrekturfaktorAttribute)) &&
                                                Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                                             ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(bisherEmpfohlen) &&
                                                !Attribute.IsDefined(eig, typeof(WertBerechnetAttribute))
                                         select eig)
            {
                // The unboxing cast requires every selected property to be a double, otherwise an
                // InvalidCastException is thrown.
                wert = wert + (double)eig.GetValue(this, null);
                // Zeros add nothing to the sum and are not counted, so they do not pull the
                // average down: 40, 0 and 50 give 90 / 2 = 45.
                if ((double)eig.GetValue(this, null) > 0)
                {
                    zaehl = zaehl + 1;
                }
            }
            // With no positive entry the divisor stays 0, and the result stays 0 instead of a
            // division by zero.
            if (zaehl > 0)
            {
                durchschnitt = wert / zaehl;
            }
            // Math.Round with its default midpoint rule rounds to the even neighbour, so 44.5
            // becomes 44 and 45.5 becomes 46.
            return (int)(Math.Round(durchschnitt, 0));
        }

        /// <summary>
        /// erfragt die Anzahl Injektionen
        /// </summary>
        /// <param name="therapieBisherEmpfohlen">therapie[bisher|empfohlen]</param>
        /// <returns></returns>
        private string berechneAnzahlInjektionen(AuflistungenInsulinTherapie.bisherEmpfohlen therapieBisherEmpfohlen)
        {
            int zaehl = 0;

            // Adds the counts of all seven daytimes from frueh to spaet; each call scans the
            // properties again by reflection.
            zaehl += berechneAnzahlInjektionen(therapieBisherEmpfohlen, AuflistungenInsulinTherapie.tageszeiten.frueh);
            zaehl += berechneAnzahlInjektionen(therapieBisherEmpfohlen, AuflistungenInsulinTherapie.tageszeiten.zm1);
            zaehl += berechneAnzahlInjektionen(therapieBisherEmpfohlen, AuflistungenInsulinTherapie.tageszeiten.zm2);
            zaehl += berechneAnzahlInjektionen(therapieBisherEmpfohlen, AuflistungenInsulinTherapie.tageszeiten.mittag);
            zaehl += berechneAnzahlInjektionen(therapieBisherEmpfohlen, AuflistungenInsulinTherapie.tageszeiten.zm3);
            zaehl += berechneAnzahlInjektionen(therapieBisherEmpfohlen, AuflistungenInsulinTherapie.tageszeiten.abend);
            zaehl += berechneAnzahlInjektionen(therapieBisherEmpfohlen, AuflistungenInsulinTherapie.tageszeiten.spaet);

            // The total is handed back as text, so a total of 4 becomes "4".
            return zaehl.ToString();
        }
        /// <summary>
        /// erfragt die Anzahl Injektionen einer Tageszeit
        /// </summary>
        /// <param name="therapieBisherEmpfohlen">therapie[bisher|empfohlen]</param>
        /// <param name="tageszeit">Tageszeit</param>
        /// <returns></returns>
        private int berechneAnzahlInjektionen(AuflistungenInsulinTherapie.bisherEmpfohlen therapieBisherEmpfohlen,
            AuflistungenInsulinTherapie.tageszeiten tageszeit)
        {
            // Fast-acting units for this daytime; it stays 0 if no matching property exists.
            double wertK = 0;
            // Delayed units for this daytime; it also defaults to 0.
            double wertM = 0;
            // Nutrition distribution for this daytime; with 0 the fast-acting units drop out of
            // the product below.
            double vErnaehrung = 0;

            // Keeps properties of the requested therapy and daytime, and drops correction factors
            // and computed values.
            foreach (PropertyInfo eig in from eig in GetType().GetProperties()
                                         where Attribute.IsDefined(eig, typeof(BisherEmpfohlenAttribute)) &&
                                                Attribute.IsDefined(eig, typeof(InsulintherapieTageszeitAttribute)) &&
                                             ((BisherEmpfohlenAttribute)Attribute.GetCustomAttribute(eig, typeof(BisherEmpfohlenAttribute))).bisherEmpfohlen.Equals(therapieBisherEmpfohlen) &&
                                             ((InsulintherapieTageszeitAttribute)Attribute.GetCustomAttribute(eig, typeof(InsulintherapieTageszeitAttribute))).tageszeiten.Equals(tageszeit) &&
                                                !Attribute.IsDefined(eig, typeof(InsulintherapieKorrekturfaktorAttribute)) &&
                                                !Attribute.IsDefined(eig, typeof(WertBerechnetAttribute))
                                         select eig)
            {
                // Only properties with the units attribute supply insulin amounts. The type
                // properties in this file have daytime and kind attributes but no units attribute,
                // so they pass the filter yet are never read.
                if (Attribute.IsDefined(eig, typeof(InsulintherapieInsulinEinheitenAttribute)))
                {
                    // Looks up the kind attribute with inheritance enabled; a property without it
                    // gives null and is skipped in both checks.
                    InsulintherapieArtAttribute insuArt = ((InsulintherapieArtAttribute)Attribute.
                        GetCustomAttribute(eig, typeof(InsulintherapieArtAttribute), true));
                    if (insuArt != null)
                    {
                        // Assignment, not addition: if several fast-acting unit properties share
                        // this daytime and therapy, the last one returned by GetProperties wins.
                        if (insuArt.insulintyp.Equals(AuflistungenInsulinTherapie.insulinTyp.schnell))
                        {
                            wertK = (double)eig.GetValue(this, null);
                        }
                    }
                    if (insuArt != null)
                    {
                        if (insuArt.insulintyp.Equals(AuflistungenInsulinTherapie.insulinTyp.verzoegert))
                        {
                            // Same last-wins rule for delayed units; the cast again requires a
                            // double.
                            wertM = (double)eig.GetValue(this, null);
                        }
                    }
                }
                // Checked apart from the units branch, so the distribution is read from whichever
                // matching property carries that attribute.
                if (Attribute.IsDefined(eig, typeof(InsulintherapieVerteilungErnaehrungAttribute)))
                {
                    vErnaehrung = (double)eig.GetValue(this, null);
                }
            }

            // Fast-acting units are scaled by the nutrition distribution and delayed units are
            // added: wertK 1.5, vErnaehrung 4 and wertM 10 give 1.5 × 4 + 10 = 16.
            // holeAnzahlInjektionen turns that amount into this daytime's count.
            return holeAnzahlInjektionen(wertK * vErnaehrung + wertM);
        }
        #endregion

        #region ************************************************* Abfragen InsulintypKlar/Verzoegert
        /// <summary>
        /// sucht in der Liste der Insulintypen einen mit analogen Eigenschaften und gibt diesen zurück
        /// !!! es wird immer der erste Typ der Liste zurückgegeben, wenn kein bevorzugter Typ gefunden wird!!!
        /// </summary>
        /// <param name="arrInsulintyp">kommagetrennt nacheinander kurzwirksam und verzoegert (0,1)</param>
        /// <returns></returns>
        private InsulinTypKlar holeInsulintypKlar(params InsulinTyp[] arrInsulintyp)
        {
            // The cast requires the chosen element to be an InsulinTypKlar. Since any argument may
            // be chosen, every argument must be one, or an InvalidCastException is thrown.
            return (InsulinTypKlar)holeInsulintyp(arrInsulintyp);
        }

        /// <summary>
        /// sucht in der Liste der Insulintypen einen mit analogen Eigenschaften und gibt diesen zurück
        /// !!! es wird immer der erste Typ der Liste zurückgegeben, wenn kein bevorzugter Typ gefunden wird!!!
        /// </summary>
        /// <param name="arrInsulintyp">kommagetrennt nacheinander kurzwirksam und verzoegert (0,1)</param>
        /// <returns></returns>
        private InsulinTypVerzoegert holeInsulintypVerzoegert(params InsulinTyp[] arrInsulintyp)
        {
            // Same rule for InsulinTypVerzoegert: each argument must be of that type for the cast
            // to hold.
            return (InsulinTypVerzoegert)holeInsulintyp(arrInsulintyp);
        }

        /// <summary>
        /// sucht in der Liste der Insulintypen einen mit analogen Eigenschaften und gibt diesen zurück
        /// !!! es wird immer der erste Typ der Liste zurückgegeben, wenn kein bevorzugter Typ gefunden wird!!!
        /// </summary>
        /// <param name="arrInsulintyp">kommagetrennt nacheinander kurzwirksam und verzoegert (0,1)</param>
        /// <returns></returns>
        private InsulinTyp holeInsulintyp(params InsulinTyp[] arrInsulintyp)
        {
            // First pass: the first analog candidate wins, whatever its position; with (A not
            // analog, B analog) the result is B.
            foreach (InsulinTyp ins in arrInsulintyp)
            {
                if (InsulinTyp.istAnalog(ins))
                {
                    return ins;
                }
            }
            // Second pass, reached only without any analog: the first candidate that is neither
            // analog nor empty, so (empty, C not analog) gives C.
            foreach (InsulinTyp ins in arrInsulintyp)
            {
                if (InsulinTyp.istKeinAnalog(ins) && !InsulinTyp.istLeer(ins))
                {
                    return ins;
                }
            }
            //Standard
            return arrInsulintyp[0];
        }
        #endregion

        #region ************************************************* Initialwerte instanziieren
        /// <summary>
        /// Für frei einstellbare Felder für folgende Jahre muss hier der Standardwert gesetzt werden
        /// </summary>
        protected override void setzeStandardwerte()
        {
            // Only delegates to the base implementation, so this class adds no default values of
            // its own.
            base.setzeStandardwerte();
        }
        #endregion
    }
}
