using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.IO;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Insulinpumpentherapie einer Untersuchung (Therapieart pumpe, Tabelle pumpe). Die Bolus-Angaben
    /// je Tageszeit teilt sie mit der ICT; dazu kommen die aus der Pumpe ausgelesenen Tagessummen.
    /// Geladen, gespeichert und gelöscht wird wie bei den anderen Insulintherapien über
    /// DatenbehaelterUntersuchungsdaten.
    /// </summary>
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [Woerterbucheintrag("wbPumpeAID")]
    [DatenVonPatient()]
    [KlassenListeAttribute(typeof(PumpeListe))]
    public class Pumpe : ICT
    {
        public static new string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblInsulinPumpe");
        public static new string ProzedurDatenLaden = "datenzugriff";
        public new const string DATEIARZTBRIEF = "ArztbriefInsulintherapiePumpe";

        private double _gesamttagesdosisAusgelesen;
        private double _gesamtErnaehrungAusgelesen;
        private double _gesamtBasalrateBisher;
        private double _gesamtBasalrateEmpfohlen;
        private int _boli;
        private bool _aufrufBasalrateBisher;
        private bool _aufrufBasalrateEmpfohlen;

        public Pumpe() : base() { }

        public Pumpe(int patNum, DateTime datum) : base(patNum, datum) { }

        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle => _bezeichnungTabelle;

        /// <summary>
        /// der Abschnitt der Pumpentherapie im Arztbrief
        /// </summary>
        public override string holeArztbriefdatei()
        {
            return DATEIARZTBRIEF;
        }

        /// <summary>
        /// aus der Pumpe ausgelesene Gesamttagesdosis
        /// </summary>
        [DataMember(Name = "dosausl")]
        public double gesamttagesdosisAusgelesen
        {
            get => _gesamttagesdosisAusgelesen;
            set { _gesamttagesdosisAusgelesen = value; HinweisEigenschaftGeaendert(nameof(gesamttagesdosisAusgelesen)); }
        }

        /// <summary>
        /// aus der Pumpe ausgelesene Kohlenhydrate des Tages
        /// </summary>
        [DataMember(Name = "gkhausl")]
        public double gesamtErnaehrungAusgelesen
        {
            get => _gesamtErnaehrungAusgelesen;
            set { _gesamtErnaehrungAusgelesen = value; HinweisEigenschaftGeaendert(nameof(gesamtErnaehrungAusgelesen)); }
        }

        /// <summary>
        /// Gesamtmenge der bisherigen Basalrate pro Tag
        /// </summary>
        [DataMember(Name = "basal_b")]
        public double gesamtBasalrateBisher
        {
            get => _gesamtBasalrateBisher;
            set { _gesamtBasalrateBisher = value; HinweisEigenschaftGeaendert(nameof(gesamtBasalrateBisher)); }
        }

        /// <summary>
        /// Gesamtmenge der empfohlenen Basalrate pro Tag
        /// </summary>
        [DataMember(Name = "basal_e")]
        public double gesamtBasalrateEmpfohlen
        {
            get => _gesamtBasalrateEmpfohlen;
            set { _gesamtBasalrateEmpfohlen = value; HinweisEigenschaftGeaendert(nameof(gesamtBasalrateEmpfohlen)); }
        }

        /// <summary>
        /// Boli pro Tag (aus den eingelesenen Basalratendaten, Attribut boli_tag)
        /// </summary>
        [DataMember(Name = "boli_tag")]
        public int boli
        {
            get => _boli;
            set { _boli = value; HinweisEigenschaftGeaendert(nameof(boli)); }
        }

        /// <summary>
        /// wahr, solange die bisherige Therapie aus der Basalraten-Maske heraus geprüft wird
        /// </summary>
        [KopierenNichtErlaubt]
        public bool aufrufBasalrateBisher => _aufrufBasalrateBisher;

        /// <summary>
        /// wahr, solange die empfohlene Therapie aus der Basalraten-Maske heraus geprüft wird
        /// </summary>
        [KopierenNichtErlaubt]
        public bool aufrufBasalrateEmpfohlen => _aufrufBasalrateEmpfohlen;

        /// <summary>
        /// Setzt die Markierung Aufruf aus der Basalrate für bisher oder empfohlen;
        /// bei anderen Werten von bishEmpf bleibt alles unverändert.
        /// </summary>
        /// <param name="bishEmpf">bisher oder empfohlen</param>
        /// <param name="aufrufBasalrate">wahr: Aufruf aus der Basalraten-Maske</param>
        public void setzeAufrufBasalrate(AuflistungenInsulinTherapie.bisherEmpfohlen bishEmpf, bool aufrufBasalrate)
        {
            switch (bishEmpf)
            {
                case AuflistungenInsulinTherapie.bisherEmpfohlen.bisher:
                    _aufrufBasalrateBisher = aufrufBasalrate;
                    break;
                case AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen:
                    _aufrufBasalrateEmpfohlen = aufrufBasalrate;
                    break;
            }
        }

        /// <summary>
        /// Teilt die ausgelesenen Tagesmengen durch den Verdünnungsfaktor des Insulins (wie die
        /// Basalrate); ein Faktor von 1, 0 oder kleiner lässt die Werte unverändert.
        /// </summary>
        public void BerechneVerduennteInsulinwerte(int faktorVerduennung)
        {
            if (faktorVerduennung != 1 && faktorVerduennung > 0)
            {
                gesamttagesdosisAusgelesen = BerechneVerduennung(gesamttagesdosisAusgelesen, faktorVerduennung);
                gesamtBasalrateBisher = BerechneVerduennung(gesamtBasalrateBisher, faktorVerduennung);
            }
        }

        /// <summary>
        /// Pumpendaten aus einer eingelesenen Datei (Datenstrom) mit der Signatur der Einrichtung.
        /// </summary>
        public static PumpeListe ladeDaten(MemoryStream pumpenStream, Signatur signatur)
        {
            DatenbehaelterStream<PumpeListe, Pumpe> datenbehaelterStream = new DatenbehaelterStream<PumpeListe, Pumpe>
            {
                datenStromUebergabe = pumpenStream,
                signatur = signatur
            };
            return datenbehaelterStream.ladeListe();
        }

        public static new Pumpe ladeDatensatz(Verlauf verlauf, DateTime datum, string pfad)
        {
            Pumpe pumpe = ladeDatensatzFuerBearbeitung<Pumpe>(DatenbehaelterUntersuchungsdaten.ladeDatensatz<PumpeListe, Pumpe>(verlauf.patnummer, datum, pfad),
                verlauf.patnummer, verlauf.nachname, verlauf.vorname, datum, verlauf.signatur);
            pumpe.leereInsulinTypCTICT(pumpe.GetType());
            return pumpe;
        }

        /// <summary>
        /// lädt ohne Prüfung der Signatur (nur Ausgabe); ohne Datensatz eine leere Pumpe
        /// </summary>
        public static new Pumpe ladeTherapieFuerAusgabe(int patNum, DateTime datum)
        {
            Pumpe pumpe = DatenbehaelterUntersuchungsdaten.ladeDatensatz<PumpeListe, Pumpe>(patNum, datum, string.Empty);
            if (pumpe == null)
            {
                pumpe = new Pumpe(patNum, datum);
            }
            pumpe.setzeStandardwerte();
            pumpe.leereInsulinTypCTICT(pumpe.GetType());
            return pumpe;
        }

        public static new void loescheDatensatz(int patNr, DateTime datum)
        {
            loescheDatensatz(BEZEICHNUNGXMLALIAS, _bezeichnungTabelle, patNr, datum);
        }
    }
}
