/*
 * Holds one patient's psychological and psychiatric co-care data for an examination date. It
 * covers four kinds of care (team, guideline therapy, psychiatric treatment, other), each with an
 * ongoing flag and a start and end date of stated precision, plus an overall intervention period
 * and four yes/no care categories. For every date, the FuzzyDatum property is the value the
 * getters report; the DateTime? and precision-kind properties read from it and rebuild it when
 * set, and the DataMember string and int members convert to and from those. Every FuzzyDatum
 * setter checks the new value against its partner date with validiereDatumStartEnde and keeps the
 * old value if that fails, and setting a start that leaves the stored start null also assigns null
 * to its end. arztbriefPsychologischePsychiatrischeMitbetreuung builds letter text,
 * uebernehmeDatum copies one kind's start and flags from another record, and the static methods
 * hand loading and saving to DatenbehaelterUntersuchungsdaten.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using System.Windows;
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Klasse, welche die Datenstruktur der Daten der psychologischen/psychiatrischen Mitbetreuung enthält
    /// </summary>
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [DatenVonPatient]
    [KlassenListe(typeof(PsychologischPsychiatrischeMitbetreuungListe))]
    [Vektor("vktMitbetreuung")]
    [Woerterbucheintrag("wbPsychologischePsychiatrischeMitbetreuung")]
    public class PsychologischPsychiatrischeMitbetreuung : BasisUntersuchungsdatenPatient
    {
        /// <summary>
        /// State for team co-care: an ongoing flag, then start and end, each kept as a DateTime?, a
        /// precision kind and the FuzzyDatum that combines both.
        /// </summary>
        private bool _mitbetreuungTeamAndauernd;
        private DateTime? _mitbetreuungTeamSeit;
        private AuflistungenAllgemein.artFuzzyDatum _mitbetreuungTeamSeitFuzzy;
        private FuzzyDatum _mitbetreuungTeamSeitFuzzyDatum;
        private DateTime? _mitbetreuungTeamBeendet;
        private AuflistungenAllgemein.artFuzzyDatum _mitbetreuungTeamBeendetFuzzy;
        private FuzzyDatum _mitbetreuungTeamBeendetFuzzyDatum;
        /// <summary>
        /// Guideline therapy adds two setting flags, single and group, to the same flag, start and
        /// end layout as the team block.
        /// </summary>
        private bool _richtlinienTherapieAndauernd;
        private bool _richtlinienTherapieEinzeln;
        private bool _richtlinienTherapieGruppe;
        private DateTime? _richtlinienTherapieSeit;
        private AuflistungenAllgemein.artFuzzyDatum _richtlinienTherapieSeitFuzzy;
        private FuzzyDatum _richtlinienTherapieSeitFuzzyDatum;
        private DateTime? _richtlinienTherapieBeendet;
        private AuflistungenAllgemein.artFuzzyDatum _richtlinienTherapieBeendetFuzzy;
        private FuzzyDatum _richtlinienTherapieBeendetFuzzyDatum;
        /// <summary>
        /// Psychiatric/psychological treatment also carries a count of clinic days, kept as text.
        /// </summary>
        private bool _psychologischeBetreeungAndauernd;
        /// <summary>
        /// Held as a string, so this class neither parses the number of days nor checks its range;
        /// any text the serializer or the user supplies is stored as is.
        /// </summary>
        private string _anzahlTagePsychiatriePsychosomatik;
        private DateTime? _psychologischeBetreeungSeit;
        private AuflistungenAllgemein.artFuzzyDatum _psychologischeBetreeungSeitFuzzy;
        private FuzzyDatum _psychologischeBetreeungSeitFuzzyDatum;
        private DateTime? _psychologischeBetreeungBeendet;
        private AuflistungenAllgemein.artFuzzyDatum _psychologischeBetreeungBeendetFuzzy;
        private FuzzyDatum _psychologischeBetreeungBeendetFuzzyDatum;
        /// <summary>
        /// Other care follows the same layout; its end precision field is named
        /// _sonstigeTherapieBeendetFuzz and matches the sonstigeTherapieBeendetFuzz property.
        /// </summary>
        private bool _sonstigeAndauernd;
        private DateTime? _sonstigeTherapieSeit;
        private AuflistungenAllgemein.artFuzzyDatum _sonstigeTherapieSeitFuzzy;
        private FuzzyDatum _sonstigeTherapieSeitFuzzyDatum;
        private DateTime? _sonstigeTherapieBeendet;
        private AuflistungenAllgemein.artFuzzyDatum _sonstigeTherapieBeendetFuzz;
        private FuzzyDatum _sonstigeTherapieBeendetFuzzyDatum;
        /// <summary>
        /// The overall intervention period has start and end but no ongoing flag, so accepting its
        /// end changes no other member.
        /// </summary>
        private DateTime? _start;
        private AuflistungenAllgemein.artFuzzyDatum _startFuzzy;
        private FuzzyDatum _startFuzzyDatum;
        private DateTime? _ende;
        private AuflistungenAllgemein.artFuzzyDatum _endeFuzzy;
        private FuzzyDatum _endeFuzzyDatum;
        /// <summary>
        /// The four care categories are plain yes/no values, serialized as int through their *Srl
        /// counterparts.
        /// </summary>
        private bool _anfangsberatung;
        private bool _psychodiagnostik;
        private bool _psychotherapie;
        private bool _dauerbetreuung;        
           
        /// <summary>
        /// Name der Tabelle in Datenbank
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblPsychologischPsychiatrischeMitbetreuung");

        /// <summary>
        /// Definition der Prozedurnamen zur Trennung von Datenzugriff und Datenhaltung
        /// </summary>
        public static string ProzedurDatenLaden = "datenzugriff";

        /// <summary>
        /// Gibt/legt fest ob seit Einführung des Diabetesteams ein- oder mehrmals Mitbetreuung stattfindet
        /// </summary>
        [DataMember(Name = "team_a")]
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbMitbetreuungDiabetesTeam", "wbAndauernd", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public bool mitbetreuungTeamAndauernd
        {
            // This flag is set false by mitbetreuungTeamBeendetFuzzyDatum when an end of other
            // than day precision is accepted, so it can change without the user touching it.
            get { return _mitbetreuungTeamAndauernd; }
            set
            {
                _mitbetreuungTeamAndauernd = value;
                // The change notice lets bound views refresh; nameof keeps the announced name in
                // step if the property is renamed.
                HinweisEigenschaftGeaendert(nameof(mitbetreuungTeamAndauernd));
            }
        }


        /// <summary>
        /// Gibt/legt den Zeitpunkt der Einführung des Diabetesteams
        /// </summary>
        [DataMember(Name = "team_s")]
        [Woerterbucheintrag("wbMitbetreuungDiabetesTeam", "wbSeit", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string mitbetreuungTeamSeitSrl
        {
            // Serialized form of the start. The getter turns the date, read through the
            // FuzzyDatum, into a string with Umrechner.holeDatum. The setter parses it back with
            // Umrechner.setzeDatum and goes through mitbetreuungTeamSeit, so loaded values pass
            // the same validation as user input.
            get { return Umrechner.holeDatum(mitbetreuungTeamSeit); }
            set { mitbetreuungTeamSeit = Umrechner.setzeDatum(value); }
        }

        /// <summary>
        /// Gibt/legt den Zeitpunkt der Einführung des Diabetesteams
        /// </summary>
        [Woerterbucheintrag("wbMitbetreuungDiabetesTeam", "wbSeit", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public DateTime? mitbetreuungTeamSeit
        {
            // Reads the date out of the FuzzyDatum rather than the _mitbetreuungTeamSeit field, so
            // the reported date is always the one the validated FuzzyDatum setter accepted.
            get { return FuzzyDatum.ladeDatum(mitbetreuungTeamSeitFuzzyDatum); }
            set
            {
                _mitbetreuungTeamSeit = value;
                // This notice fires before validation; if the new date is then rejected, listeners
                // still see the old one, and the FuzzyDatum setter announces mitbetreuungTeamSeit
                // again afterwards.
                HinweisEigenschaftGeaendert(nameof(mitbetreuungTeamSeit));
                // Combines the new date with the precision kind read back from the current
                // FuzzyDatum, so changing the date keeps the chosen precision; the assignment
                // below runs the start/end validation.
                mitbetreuungTeamSeitFuzzyDatum = new FuzzyDatum(mitbetreuungTeamSeitFuzzy, value);
            }
        }


        /// <summary>
        /// Gibt/legt die Art der Genauigkeit der Datumsangabe des Beginns der Mitbetreuung durch ein Team
        /// </summary>
        [Woerterbucheintrag("wbGenauigkeitAngabeMitbetreuungDiabetesTeamBeginn")]
        [DataMember(Name = "team_sf")]
        public string mitbetreuungTeamSeitFuzzySrl
        {
            // The precision kind is serialized as the text from SprachDateien.ladeEnumMemberWert
            // and parsed back with FuzzyDatum.ladeArtFuzzy, then routed through the enum property
            // so the FuzzyDatum is rebuilt.
            get { return SprachDateien.ladeEnumMemberWert<AuflistungenAllgemein.artFuzzyDatum>(mitbetreuungTeamSeitFuzzy); }
            set { mitbetreuungTeamSeitFuzzy = FuzzyDatum.ladeArtFuzzy(value); }
        }


        /// <summary>
        /// Gibt/legt die Art der Genauigkeit der Datumsangabe des Beginns der Mitbetreuung durch ein Team
        /// </summary>
        [Woerterbucheintrag("wbGenauigkeitAngabeMitbetreuungDiabetesTeamBeginn")]
        public AuflistungenAllgemein.artFuzzyDatum mitbetreuungTeamSeitFuzzy
        {
            // Like the date, the kind is read from the FuzzyDatum, not from the
            // _mitbetreuungTeamSeitFuzzy field.
            get { return FuzzyDatum.ladeArtFuzzy(mitbetreuungTeamSeitFuzzyDatum); }
            set
            {
                _mitbetreuungTeamSeitFuzzy = value;
                // Mirrors the date setter: it rebuilds the FuzzyDatum from the new kind and the
                // current date. Whichever of date and kind is assigned last therefore builds from
                // the other's value as read back from the FuzzyDatum in place.
                mitbetreuungTeamSeitFuzzyDatum = new FuzzyDatum(value, mitbetreuungTeamSeit);
            }
        }


        /// <summary>
        /// Gibt/legt mit welcher Genauigkeit der/das Beginn der Mitbetreuung durch das Team bekannt ist
        /// </summary>
        [VomBenutzerAenderbar()]
        public FuzzyDatum mitbetreuungTeamSeitFuzzyDatum
        {
            get { return _mitbetreuungTeamSeitFuzzyDatum; }
            set
            {
                // Start and end are validated as a pair: the incoming start against the stored
                // end. If validiereDatumStartEnde returns false, nothing is stored and the
                // previous start remains.
                if (validiereDatumStartEnde(value, mitbetreuungTeamBeendetFuzzyDatum))
                {
                    _mitbetreuungTeamSeitFuzzyDatum = value;
                    // Keeps the plain DateTime? field in step with the accepted FuzzyDatum.
                    _mitbetreuungTeamSeit = FuzzyDatum.ladeDatum(value);
                }

                // Tests the stored field, not value. The end is cleared whenever the stored start
                // is null afterwards: after an accepted null start, and also when a rejected start
                // leaves an earlier null in place.
                if (_mitbetreuungTeamSeitFuzzyDatum == null)
                {
                    // Goes through the end's setter, so the null end is validated and announced
                    // like any other end assignment.
                    mitbetreuungTeamBeendetFuzzyDatum = null;
                }

                // Both names are announced because the DateTime? view is derived from this
                // FuzzyDatum.
                HinweisEigenschaftGeaendert(nameof(mitbetreuungTeamSeitFuzzyDatum));
                HinweisEigenschaftGeaendert(nameof(mitbetreuungTeamSeit));
            }
        }


        /// <summary>
        /// Gibt/legt das Ende der Mitbetreuung durch das Diabetesteam
        /// </summary>
        [DataMember(Name = "team_b")]
        [Woerterbucheintrag("wbMitbetreuungDiabetesTeam", "wbEnde", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string mitbetreuungTeamBeendetSrl
        {
            // Serialized end, handled like mitbetreuungTeamSeitSrl: Umrechner string conversion in
            // both directions, with the setter routed through the validated date property.
            get { return Umrechner.holeDatum(mitbetreuungTeamBeendet); }
            set { mitbetreuungTeamBeendet = Umrechner.setzeDatum(value); }
        }

        /// <summary>
        /// Gibt/legt das Ende der Mitbetreuung durch das Diabetesteam
        /// </summary>
        [Woerterbucheintrag("wbMitbetreuungDiabetesTeam", "wbEnde", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public DateTime? mitbetreuungTeamBeendet
        {
            get { return FuzzyDatum.ladeDatum(mitbetreuungTeamBeendetFuzzyDatum); }
            set
            {
                _mitbetreuungTeamBeendet = value;
                HinweisEigenschaftGeaendert(nameof(mitbetreuungTeamBeendet));
                // Combines the new end date with the stored end precision and hands it to the
                // validated FuzzyDatum setter.
                mitbetreuungTeamBeendetFuzzyDatum = new FuzzyDatum(mitbetreuungTeamBeendetFuzzy, value);
            }
        }


        /// <summary>
        /// Gibt/legt die Art der Genauigkeit der Datumsangabe des Endes der Mitbetreuung durch ein Team
        /// </summary>
        [Woerterbucheintrag("wbGenauigkeitAngabeMitbetreuungDiabetesTeamEnde")]
        [DataMember(Name = "team_bf")]
        public string mitbetreuungTeamBeendetFuzzySrl
        {
            // End precision as serialized text, converted the same way as the start precision.
            get { return SprachDateien.ladeEnumMemberWert<AuflistungenAllgemein.artFuzzyDatum>(mitbetreuungTeamBeendetFuzzy); }
            set { mitbetreuungTeamBeendetFuzzy = FuzzyDatum.ladeArtFuzzy(value); }
        }


        /// <summary>
        /// Gibt/legt die Art der Genauigkeit der Datumsangabe des Endes der Mitbetreuung durch ein Team
        /// </summary>
        [Woerterbucheintrag("wbGenauigkeitAngabeMitbetreuungDiabetesTeamEnde")]
        public AuflistungenAllgemein.artFuzzyDatum mitbetreuungTeamBeendetFuzzy
        {
            get { return FuzzyDatum.ladeArtFuzzy(mitbetreuungTeamBeendetFuzzyDatum); }
            set
            {
                _mitbetreuungTeamBeendetFuzzy = value;
                // Rebuilds the end FuzzyDatum from the new kind and the current end date, the same
                // way as for the start.
                mitbetreuungTeamBeendetFuzzyDatum = new FuzzyDatum(value, mitbetreuungTeamBeendet);
            }
        }


        /// <summary>
        /// Gibt/legt mit welcher Genauigkeit der/das Ende der Mitbetreuung durch das Team bekannt ist
        /// </summary>
        [VomBenutzerAenderbar()]
        public FuzzyDatum mitbetreuungTeamBeendetFuzzyDatum
        {
            get { return _mitbetreuungTeamBeendetFuzzyDatum; }
            set
            {
                // The incoming end is checked against the stored start. A rejected end is not
                // stored, but the notification below is still raised.
                if (validiereDatumStartEnde(mitbetreuungTeamSeitFuzzyDatum, value))
                {
                    _mitbetreuungTeamBeendetFuzzyDatum = value;

                    // Here the flag is cleared only when the end was accepted. A non-null end
                    // whose precision is anything other than tagesGenau sets
                    // mitbetreuungTeamAndauernd to false; a day-precise or null end leaves the
                    // flag unchanged.
                    if (value != null && value.fuzzyArt != AuflistungenAllgemein.artFuzzyDatum.tagesGenau)
                    {
                        mitbetreuungTeamAndauernd = false;
                    }
                }

                HinweisEigenschaftGeaendert(nameof(mitbetreuungTeamBeendetFuzzyDatum));
            }
        }


        /// <summary>
        /// Gibt/legt fest, ob die Richtlinienpsychotherapie andauert
        /// </summary>
        [DataMember(Name = "richt_a")]
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbPsychotherapieRichtlinientherapie", "wbAndauernd", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public bool richtlinienTherapieAndauernd
        {
            // Ongoing flag for guideline therapy; richtlinienTherapieBeendetFuzzyDatum may set it
            // to false, as described there.
            get { return _richtlinienTherapieAndauernd; }
            set
            {
                _richtlinienTherapieAndauernd = value;
                HinweisEigenschaftGeaendert(nameof(richtlinienTherapieAndauernd));
            }
        }


        /// <summary>
        /// Gibt/legt fest, ob die Richtlinienpsychotherapie als Einzeltherapie stattfindet
        /// </summary>
        [DataMember(Name = "richt_e")]
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbPsychotherapieRichtlinientherapie", "wbTherapieEinzel", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public bool richtlinienTherapieEinzeln
        {
            // Single and group setting are independent flags; nothing in this class makes them
            // exclusive, so both may be true.
            get { return _richtlinienTherapieEinzeln; }
            set
            {
                _richtlinienTherapieEinzeln = value;
                HinweisEigenschaftGeaendert(nameof(richtlinienTherapieEinzeln));
            }
        }


        /// <summary>
        /// Gibt/legt fest, ob die Richtlinienpsychotherapie als Gruppentherapie stattfindet
        /// </summary>
        [DataMember(Name = "richt_g")]
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbPsychotherapieRichtlinientherapie", "wbTherapieGruppe", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public bool richtlinienTherapieGruppe
        {
            // Group flag; its setter only stores and announces, with no link to the single flag or
            // the dates.
            get { return _richtlinienTherapieGruppe; }
            set
            {
                _richtlinienTherapieGruppe = value;
                HinweisEigenschaftGeaendert(nameof(richtlinienTherapieGruppe));
            }
        }


        /// <summary>
        /// Gibt/legt den Beginn der Richtlinienpsychotherapie
        /// </summary>
        [DataMember(Name = "richt_s")]
        [Woerterbucheintrag("wbPsychotherapieRichtlinientherapie", "wbSeit", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string richtlinienTherapieSeitSrl
        {
            // Serialized start of guideline therapy, converted through Umrechner and routed
            // through richtlinienTherapieSeit so loading is validated.
            get { return Umrechner.holeDatum(richtlinienTherapieSeit); }
            set { richtlinienTherapieSeit = Umrechner.setzeDatum(value); }
        }

        /// <summary>
        /// Gibt/legt den Beginn der Richtlinienpsychotherapie
        /// </summary>
        [Woerterbucheintrag("wbPsychotherapieRichtlinientherapie", "wbSeit", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public DateTime? richtlinienTherapieSeit
        {
            // Reported from the FuzzyDatum, so a start rejected by validation does not show here.
            get { return FuzzyDatum.ladeDatum(richtlinienTherapieSeitFuzzyDatum); }
            set
            {
                _richtlinienTherapieSeit = value;
                HinweisEigenschaftGeaendert(nameof(richtlinienTherapieSeit));
                // The precision already stored is kept and combined with the new date before
                // validation.
                richtlinienTherapieSeitFuzzyDatum = new FuzzyDatum(richtlinienTherapieSeitFuzzy, value);
            }
        }


        /// <summary>
        /// Gibt/legt die Art der Genauigkeit der Datumsangabe des Beginns der Richtlinienpsychotherapie
        /// </summary>
        [Woerterbucheintrag("wbGenauigkeitAngabeRichtlinienpsychotherapieBeginn")]
        [DataMember(Name = "richt_sf")]
        public string richtlinienTherapieSeitFuzzySrl
        {
            // Text form of the start precision for serialization, parsed with
            // FuzzyDatum.ladeArtFuzzy.
            get { return SprachDateien.ladeEnumMemberWert<AuflistungenAllgemein.artFuzzyDatum>(richtlinienTherapieSeitFuzzy); }
            set { richtlinienTherapieSeitFuzzy = FuzzyDatum.ladeArtFuzzy(value); }
        }


        /// <summary>
        /// Gibt/legt die Art der Genauigkeit der Datumsangabe des Beginns der Richtlinienpsychotherapie
        /// </summary>
        [Woerterbucheintrag("wbGenauigkeitAngabeRichtlinienpsychotherapieBeginn")]
        public AuflistungenAllgemein.artFuzzyDatum richtlinienTherapieSeitFuzzy
        {
            get { return FuzzyDatum.ladeArtFuzzy(richtlinienTherapieSeitFuzzyDatum); }
            set
            {
                _richtlinienTherapieSeitFuzzy = value;
                // Changing only the precision rebuilds the FuzzyDatum around the current date,
                // which then passes the same start/end check.
                richtlinienTherapieSeitFuzzyDatum = new FuzzyDatum(value, richtlinienTherapieSeit);
            }
        }


        /// <summary>
        /// Gibt/legt mit welcher Genauigkeit der/das Beginn der Mitbetreuung-Richtlinienpsychotherapie bekannt ist
        /// </summary>
        [VomBenutzerAenderbar()]
        public FuzzyDatum richtlinienTherapieSeitFuzzyDatum
        {
            get { return _richtlinienTherapieSeitFuzzyDatum; }
            set
            {
                // Same pair validation as the team start: the new start against the stored
                // guideline-therapy end.
                if (validiereDatumStartEnde(value, richtlinienTherapieBeendetFuzzyDatum))
                {
                    _richtlinienTherapieSeitFuzzyDatum = value;
                    _richtlinienTherapieSeit = FuzzyDatum.ladeDatum(value);
                }

                // A null stored start removes the end too, so no end is kept without a start.
                if (_richtlinienTherapieSeitFuzzyDatum == null)
                {
                    richtlinienTherapieBeendetFuzzyDatum = null;
                }

                // Announces both the FuzzyDatum and its derived DateTime? view.
                HinweisEigenschaftGeaendert(nameof(richtlinienTherapieSeitFuzzyDatum));
                HinweisEigenschaftGeaendert(nameof(richtlinienTherapieSeit));
            }
        }


        /// <summary>
        /// Gibt/legt das Ende der Richtlinienpsychotherapie
        /// </summary>
        [Woerterbucheintrag("wbPsychotherapieRichtlinientherapie", "wbEnde", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "richt_b")]
        public string richtlinienTherapieBeendetSrl
        {
            // Serialized end of guideline therapy, with the same conversion as the start.
            get { return Umrechner.holeDatum(richtlinienTherapieBeendet); }
            set { richtlinienTherapieBeendet = Umrechner.setzeDatum(value); }
        }

        /// <summary>
        /// Gibt/legt das Ende der Richtlinienpsychotherapie
        /// </summary>
        [Woerterbucheintrag("wbPsychotherapieRichtlinientherapie", "wbEnde", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public DateTime? richtlinienTherapieBeendet
        {
            get { return FuzzyDatum.ladeDatum(richtlinienTherapieBeendetFuzzyDatum); }
            set
            {
                _richtlinienTherapieBeendet = value;
                HinweisEigenschaftGeaendert(nameof(richtlinienTherapieBeendet));
                // New end date combined with the stored end precision, then validated in the
                // FuzzyDatum setter.
                richtlinienTherapieBeendetFuzzyDatum = new FuzzyDatum(richtlinienTherapieBeendetFuzzy, value);
            }
        }


        /// <summary>
        /// Gibt/legt die Art der Genauigkeit der Datumsangabe des Endes der Richtlinienpsychotherapie
        /// </summary>
        [Woerterbucheintrag("wbGenauigkeitAngabeRichtlinienpsychotherapieEnde")]
        [DataMember(Name = "richt_bf")]
        public string richtlinienTherapieBeendetFuzzySrl
        {
            get { return SprachDateien.ladeEnumMemberWert<AuflistungenAllgemein.artFuzzyDatum>(richtlinienTherapieBeendetFuzzy); }
            // End precision text, parsed and routed through richtlinienTherapieBeendetFuzzy.
            set { richtlinienTherapieBeendetFuzzy = FuzzyDatum.ladeArtFuzzy(value); }
        }


        /// <summary>
        /// Gibt/legt die Art der Genauigkeit der Datumsangabe des Endes der Richtlinienpsychotherapie
        /// </summary>
        [Woerterbucheintrag("wbGenauigkeitAngabeRichtlinienpsychotherapieEnde")]
        public AuflistungenAllgemein.artFuzzyDatum richtlinienTherapieBeendetFuzzy
        {
            get { return FuzzyDatum.ladeArtFuzzy(richtlinienTherapieBeendetFuzzyDatum); }
            set
            {
                _richtlinienTherapieBeendetFuzzy = value;
                // Rebuilds the end FuzzyDatum around the current end date.
                richtlinienTherapieBeendetFuzzyDatum = new FuzzyDatum(value, richtlinienTherapieBeendet);
            }
        }


        /// <summary>
        /// Gibt/legt mit welcher Genauigkeit der/das Ende der Mitbetreuung-Richtlinienpsychotherapie bekannt ist
        /// </summary>
        [VomBenutzerAenderbar()]
        public FuzzyDatum richtlinienTherapieBeendetFuzzyDatum
        {
            get { return _richtlinienTherapieBeendetFuzzyDatum; }
            set
            {
                // The incoming end is checked against the stored start; on failure the previous
                // end remains.
                if (validiereDatumStartEnde(richtlinienTherapieSeitFuzzyDatum, value))
                {
                    _richtlinienTherapieBeendetFuzzyDatum = value;
                }

                // This test sits outside the validation branch. A non-null end of other than day
                // precision sets richtlinienTherapieAndauernd to false even when that end was just
                // rejected.
                if (value != null && value.fuzzyArt != AuflistungenAllgemein.artFuzzyDatum.tagesGenau)
                {
                    richtlinienTherapieAndauernd = false;
                }

                HinweisEigenschaftGeaendert(nameof(richtlinienTherapieBeendetFuzzyDatum));
            }
        }


        /// <summary>
        /// Gibt/legt fest, ob die psychiatrische/psychologische Behandlung andauert
        /// </summary>
        [DataMember(Name = "psych_a")]
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbBehandlungPsychiatrisch", "wbAndauernd", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public bool psychologischeBetreeungAndauernd
        {
            // Ongoing flag for psychiatric/psychological treatment;
            // psychologischeBetreeungBeendetFuzzyDatum may set it to false.
            get { return _psychologischeBetreeungAndauernd; }
            set
            {
                _psychologischeBetreeungAndauernd = value;
                HinweisEigenschaftGeaendert(nameof(psychologischeBetreeungAndauernd));
            }
        }


        /// <summary>
        /// Gibt/legt die Tage in der psychiatrisch/psychologischen Klinik
        /// </summary>
        [DataMember(Name = "wgpsych")]
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbBehandlungPsychiatrisch", "wbAuswaertigeKlinikPsychiatrie", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string anzahlTagePsychiatriePsychosomatik
        {
            // The clinic-days text is stored and announced without conversion or checks.
            get { return _anzahlTagePsychiatriePsychosomatik; }
            set
            {
                _anzahlTagePsychiatriePsychosomatik = value;
                HinweisEigenschaftGeaendert(nameof(anzahlTagePsychiatriePsychosomatik));
            }
        }


        /// <summary>
        /// Gibt/legt den Beginn der psychiatrischen/psychologischen Behandlung
        /// </summary>
        [Woerterbucheintrag("wbBehandlungPsychiatrisch", "wbSeit", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "psych_s")]
        public string psychologischeBetreeungSeitSrl
        {
            // Serialized treatment start, converted through Umrechner and routed through the
            // validated date property.
            get { return Umrechner.holeDatum(psychologischeBetreeungSeit); }
            set { psychologischeBetreeungSeit = Umrechner.setzeDatum(value); }
        }

        /// <summary>
        /// Gibt/legt den Beginn der psychiatrischen/psychologischen Behandlung
        /// </summary>
        [Woerterbucheintrag("wbBehandlungPsychiatrisch", "wbSeit", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public DateTime? psychologischeBetreeungSeit
        {
            // Derived from the FuzzyDatum, so it reflects only accepted starts.
            get { return FuzzyDatum.ladeDatum(psychologischeBetreeungSeitFuzzyDatum); }
            set
            {
                _psychologischeBetreeungSeit = value;
                HinweisEigenschaftGeaendert(nameof(psychologischeBetreeungSeit));
                // Keeps the current start precision and hands the combined value to validation.
                psychologischeBetreeungSeitFuzzyDatum = new FuzzyDatum(psychologischeBetreeungSeitFuzzy, value);
            }
        }


        /// <summary>
        /// Gibt/legt die Art der Genauigkeit der Datumsangabe des Beginns der psychiatrischen/psychologischen Mitbetreuung
        /// </summary>
        [Woerterbucheintrag("wbGenauigkeitAngabePsychiatrischeBehandlungBeginn")]
        [DataMember(Name = "psych_sf")]
        public string psychologischeBetreeungSeitFuzzySrl
        {
            // Start precision in serialized text form.
            get { return SprachDateien.ladeEnumMemberWert<AuflistungenAllgemein.artFuzzyDatum>(psychologischeBetreeungSeitFuzzy); }
            set { psychologischeBetreeungSeitFuzzy = FuzzyDatum.ladeArtFuzzy(value); }
        }


        /// <summary>
        /// Gibt/legt die Art der Genauigkeit der Datumsangabe des Beginns der psychiatrischen/psychologischen Mitbetreuung
        /// </summary>
        [Woerterbucheintrag("wbGenauigkeitAngabePsychiatrischeBehandlungBeginn")]
        public AuflistungenAllgemein.artFuzzyDatum psychologischeBetreeungSeitFuzzy
        {
            get { return FuzzyDatum.ladeArtFuzzy(psychologischeBetreeungSeitFuzzyDatum); }
            set
            {
                _psychologischeBetreeungSeitFuzzy = value;
                // Rebuilds the start FuzzyDatum from the new kind and the current start date.
                psychologischeBetreeungSeitFuzzyDatum = new FuzzyDatum(value, psychologischeBetreeungSeit);
            }
        }


        /// <summary>
        /// Gibt/legt mit welcher Genauigkeit der/das Beginn der psychiatrischen/psychologischen Mitbetreuung bekannt ist
        /// </summary>
        [VomBenutzerAenderbar()]
        public FuzzyDatum psychologischeBetreeungSeitFuzzyDatum
        {
            get { return _psychologischeBetreeungSeitFuzzyDatum; }
            set
            {
                // The incoming start is validated against the stored treatment end before anything
                // is stored.
                if (validiereDatumStartEnde(value, psychologischeBetreeungBeendetFuzzyDatum))
                {
                    _psychologischeBetreeungSeitFuzzyDatum = value;
                    _psychologischeBetreeungSeit = FuzzyDatum.ladeDatum(value);
                }

                // Clears the end whenever no start is stored after this assignment.
                if (_psychologischeBetreeungSeitFuzzyDatum == null)
                {
                    psychologischeBetreeungBeendetFuzzyDatum = null;
                }

                HinweisEigenschaftGeaendert(nameof(psychologischeBetreeungSeitFuzzyDatum));
                HinweisEigenschaftGeaendert(nameof(psychologischeBetreeungSeit));
            }
        }


        /// <summary>
        /// Gibt/legt das Ende der psychiatrischen/psychologischen Behandlung
        /// </summary>
        [Woerterbucheintrag("wbBehandlungPsychiatrisch", "wbEnde", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "psych_b")]
        public string psychologischeBetreeungBeendetSrl
        {
            // Serialized treatment end, same pattern as the start.
            get { return Umrechner.holeDatum(psychologischeBetreeungBeendet); }
            set { psychologischeBetreeungBeendet = Umrechner.setzeDatum(value); }
        }

        /// <summary>
        /// Gibt/legt das Ende der psychiatrischen/psychologischen Behandlung
        /// </summary>
        [Woerterbucheintrag("wbBehandlungPsychiatrisch", "wbEnde", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public DateTime? psychologischeBetreeungBeendet
        {
            get { return FuzzyDatum.ladeDatum(psychologischeBetreeungBeendetFuzzyDatum); }
            set
            {
                _psychologischeBetreeungBeendet = value;
                HinweisEigenschaftGeaendert(nameof(psychologischeBetreeungBeendet));
                // Combines the new end date with the stored end precision before validation.
                psychologischeBetreeungBeendetFuzzyDatum = new FuzzyDatum(psychologischeBetreeungBeendetFuzzy, value);
            }
        }


        /// <summary>
        /// Gibt/legt die Art der Genauigkeit der Datumsangabe des Endes der Psychologisch/Psychiatrischen Behandlung
        /// </summary>
        [Woerterbucheintrag("wbGenauigkeitAngabePsychiatrischeBehandlungEnde")]
        [DataMember(Name = "psych_bf")]
        public string psychologischeBetreeungBeendetFuzzySrl
        {
            // End precision in serialized text form.
            get { return SprachDateien.ladeEnumMemberWert<AuflistungenAllgemein.artFuzzyDatum>(psychologischeBetreeungBeendetFuzzy); }
            set { psychologischeBetreeungBeendetFuzzy = FuzzyDatum.ladeArtFuzzy(value); }
        }


        /// <summary>
        /// Gibt/legt die Art der Genauigkeit der Datumsangabe des Endes der Psychologisch/Psychiatrischen Behandlung
        /// </summary>
        [Woerterbucheintrag("wbGenauigkeitAngabePsychiatrischeBehandlungEnde")]
        public AuflistungenAllgemein.artFuzzyDatum psychologischeBetreeungBeendetFuzzy
        {
            get { return FuzzyDatum.ladeArtFuzzy(psychologischeBetreeungBeendetFuzzyDatum); }
            set
            {
                _psychologischeBetreeungBeendetFuzzy = value;
                // Rebuilds the end FuzzyDatum around the current end date.
                psychologischeBetreeungBeendetFuzzyDatum = new FuzzyDatum(value, psychologischeBetreeungBeendet);
            }
        }


        /// <summary>
        /// Gibt/legt mit welcher Genauigkeit der/das Ende der psychiatrischen/psychologischen Mitbetreuung bekannt ist
        /// </summary>
        [VomBenutzerAenderbar()]
        public FuzzyDatum psychologischeBetreeungBeendetFuzzyDatum
        {
            get { return _psychologischeBetreeungBeendetFuzzyDatum; }
            set
            {
                // The incoming end is checked against the stored start; a failing end is not
                // stored.
                if (validiereDatumStartEnde(psychologischeBetreeungSeitFuzzyDatum, value))
                {
                    _psychologischeBetreeungBeendetFuzzyDatum = value;
                }

                // Runs whether or not the end was accepted: a non-null end whose precision is not
                // tagesGenau sets psychologischeBetreeungAndauernd to false.
                if (value != null && value.fuzzyArt != AuflistungenAllgemein.artFuzzyDatum.tagesGenau)
                {
                    psychologischeBetreeungAndauernd = false;
                }

                HinweisEigenschaftGeaendert(nameof(psychologischeBetreeungBeendetFuzzyDatum));
            }
        }


        /// <summary>
        /// Gibt/legt fest, ob die sonstige psychologische Betreuung/Beratung andauert
        /// </summary>
        [DataMember(Name = "sonst_a")]
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbPsychologischeBetreuungBeratungSonstige", "wbAndauernd", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public bool sonstigeAndauernd
        {
            // Ongoing flag for other care; sonstigeTherapieBeendetFuzzyDatum may set it to false.
            get { return _sonstigeAndauernd; }
            set
            {
                _sonstigeAndauernd = value;
                HinweisEigenschaftGeaendert(nameof(sonstigeAndauernd));
            }
        }


        /// <summary>
        /// Gibt/legt den Beginn der sonstigen psychologischen Betreuung/Beratung
        /// </summary>
        [Woerterbucheintrag("wbPsychologischeBetreuungBeratungSonstige", "wbSeit", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "sonst_s")]
        public string sonstigeTherapieSeitSrl
        {
            // Serialized start of other care, converted through Umrechner and routed through
            // sonstigeTherapieSeit.
            get { return Umrechner.holeDatum(sonstigeTherapieSeit); }
            set { sonstigeTherapieSeit = Umrechner.setzeDatum(value); }
        }

        /// <summary>
        /// Gibt/legt den Beginn der sonstigen psychologischen Betreuung/Beratung
        /// </summary>
        [Woerterbucheintrag("wbPsychologischeBetreuungBeratungSonstige", "wbSeit", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public DateTime? sonstigeTherapieSeit
        {
            get { return FuzzyDatum.ladeDatum(sonstigeTherapieSeitFuzzyDatum); }
            set
            {
                _sonstigeTherapieSeit = value;
                HinweisEigenschaftGeaendert(nameof(sonstigeTherapieSeit));
                // Keeps the stored start precision and validates the combined value.
                sonstigeTherapieSeitFuzzyDatum = new FuzzyDatum(sonstigeTherapieSeitFuzzy, value);
            }
        }


        /// <summary>
        /// Gibt/legt die Art der Genauigkeit der Datumsangabe des Beginns der sonstigen psychologischen Beratung
        /// </summary>
        [Woerterbucheintrag("wbGenauigkeitAngabePsychologischeBeratungSonstigeBeginn")]
        [DataMember(Name = "sonst_sf")]
        public string sonstigeTherapieSeitFuzzySrl
        {
            // Start precision in serialized text form.
            get { return SprachDateien.ladeEnumMemberWert<AuflistungenAllgemein.artFuzzyDatum>(sonstigeTherapieSeitFuzzy); }
            set { sonstigeTherapieSeitFuzzy = FuzzyDatum.ladeArtFuzzy(value); }
        }


        /// <summary>
        /// Gibt/legt die Art der Genauigkeit der Datumsangabe des Beginns der sonstigen psychologischen Beratung
        /// </summary>
        [Woerterbucheintrag("wbGenauigkeitAngabePsychologischeBeratungSonstigeBeginn")]
        public AuflistungenAllgemein.artFuzzyDatum sonstigeTherapieSeitFuzzy
        {
            get { return FuzzyDatum.ladeArtFuzzy(sonstigeTherapieSeitFuzzyDatum); }
            set
            {
                _sonstigeTherapieSeitFuzzy = value;
                // Rebuilds the start FuzzyDatum from the new kind and the current start date.
                sonstigeTherapieSeitFuzzyDatum = new FuzzyDatum(value, sonstigeTherapieSeit);
            }
        }


        /// <summary>
        /// Gibt/legt mit welcher Genauigkeit der/das Beginn der sonstigen psychologischen Beratung bekannt ist
        /// </summary>
        [VomBenutzerAenderbar()]
        public FuzzyDatum sonstigeTherapieSeitFuzzyDatum
        {
            get { return _sonstigeTherapieSeitFuzzyDatum; }
            set
            {
                // The incoming start is validated against the stored end of other care.
                if (validiereDatumStartEnde(value, sonstigeTherapieBeendetFuzzyDatum))
                {
                    _sonstigeTherapieSeitFuzzyDatum = value;
                    _sonstigeTherapieSeit = FuzzyDatum.ladeDatum(value);
                }

                // Removes the end when the stored start ends up null.
                if (_sonstigeTherapieSeitFuzzyDatum == null)
                {
                    sonstigeTherapieBeendetFuzzyDatum = null;
                }

                HinweisEigenschaftGeaendert(nameof(sonstigeTherapieSeitFuzzyDatum));
                HinweisEigenschaftGeaendert(nameof(sonstigeTherapieSeit));
            }
        }


        /// <summary>
        /// Gibt/legt das Ende der sonstigen psychologischen Betreuung/Beratung
        /// </summary>
        [Woerterbucheintrag("wbPsychologischeBetreuungBeratungSonstige", "wbEnde", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [DataMember(Name = "sonst_b")]
        public string sonstigeTherapieBeendetDat
        {
            // sonstigeTherapieBeendetDat fills the same serialized-string role as the *Srl date
            // members; its setter goes through sonstigeTherapieBeendet and so through validation.
            get { return Umrechner.holeDatum(sonstigeTherapieBeendet); }
            set { sonstigeTherapieBeendet = Umrechner.setzeDatum(value); }
        }

        /// <summary>
        /// Gibt/legt das Ende der sonstigen psychologischen Betreuung/Beratung
        /// </summary>
        [Woerterbucheintrag("wbPsychologischeBetreuungBeratungSonstige", "wbEnde", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public DateTime? sonstigeTherapieBeendet
        {
            get { return FuzzyDatum.ladeDatum(sonstigeTherapieBeendetFuzzyDatum); }
            set
            {
                _sonstigeTherapieBeendet = value;
                HinweisEigenschaftGeaendert(nameof(sonstigeTherapieBeendet));
                // Combines the new end with the precision from sonstigeTherapieBeendetFuzz, which
                // reads it back from the end FuzzyDatum.
                sonstigeTherapieBeendetFuzzyDatum = new FuzzyDatum(sonstigeTherapieBeendetFuzz, value);
            }
        }


        /// <summary>
        /// Gibt/legt die Art der Genauigkeit der Datumsangabe des Endes der sonstigen Psychologischen Beratung
        /// </summary>
        [Woerterbucheintrag("wbGenauigkeitAngabePsychologischeBeratungSonstigeEnde")]
        [DataMember(Name = "sonst_bf")]
        public string sonstigeTherapieBeendetFuzzySrl
        {
            // Serialized end precision, read from and written to sonstigeTherapieBeendetFuzz.
            get { return SprachDateien.ladeEnumMemberWert<AuflistungenAllgemein.artFuzzyDatum>(sonstigeTherapieBeendetFuzz); }
            set { sonstigeTherapieBeendetFuzz = FuzzyDatum.ladeArtFuzzy(value); }
        }


        /// <summary>
        /// Gibt/legt die Art der Genauigkeit der Datumsangabe des Endes der sonstigen Psychologischen Beratung
        /// </summary>
        [Woerterbucheintrag("wbGenauigkeitAngabePsychologischeBeratungSonstigeEnde")]
        public AuflistungenAllgemein.artFuzzyDatum sonstigeTherapieBeendetFuzz
        {
            get { return FuzzyDatum.ladeArtFuzzy(sonstigeTherapieBeendetFuzzyDatum); }
            set
            {
                _sonstigeTherapieBeendetFuzz = value;
                // Rebuilds the end FuzzyDatum around the current end date.
                sonstigeTherapieBeendetFuzzyDatum = new FuzzyDatum(value, sonstigeTherapieBeendet);
            }
        }


        /// <summary>
        /// Gibt/legt mit welcher Genauigkeit der/das Ende der sonstigen psychologischen Beratung bekannt ist
        /// </summary>
        [VomBenutzerAenderbar()]
        public FuzzyDatum sonstigeTherapieBeendetFuzzyDatum
        {
            get { return _sonstigeTherapieBeendetFuzzyDatum; }
            set
            {
                // The incoming end is checked against the stored start of other care.
                if (validiereDatumStartEnde(sonstigeTherapieSeitFuzzyDatum, value))
                {
                    _sonstigeTherapieBeendetFuzzyDatum = value;
                }

                // Outside the validation branch: a non-null, non-day-precise end sets
                // sonstigeAndauernd to false even if the end itself was refused.
                if (value != null && value.fuzzyArt != AuflistungenAllgemein.artFuzzyDatum.tagesGenau)
                {
                    sonstigeAndauernd = false;
                }

                HinweisEigenschaftGeaendert(nameof(sonstigeTherapieBeendetFuzzyDatum));
            }
        }


        /// <summary>
        /// Gibt/legt den Beginn der psychologischen/psychiatrischen Intervention
        /// </summary>
        [DataMember(Name = "start")]
        [Woerterbucheintrag("wbPsychologischePsychiatrischeIntervention", "wbStartdatum", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string startDat
        {
            // Serialized intervention start; the setter goes through start and so through the
            // validated startFuzzyDatum.
            get { return Umrechner.holeDatum(start); }
            set { start = Umrechner.setzeDatum(value); }
        }

        /// <summary>
        /// Gibt/legt den Beginn der psychologischen/psychiatrischen Intervention
        /// </summary>
        [Woerterbucheintrag("wbPsychologischePsychiatrischeIntervention", "wbStartdatum", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public DateTime? start
        {
            // Reported from startFuzzyDatum; arztbriefPsychologischePsychiatrischeMitbetreuung
            // reads the same FuzzyDatum for the letter.
            get { return FuzzyDatum.ladeDatum(startFuzzyDatum); }
            set
            {
                _start = value;
                HinweisEigenschaftGeaendert(nameof(start));
                // Keeps the stored start precision and validates the combined value.
                startFuzzyDatum = new FuzzyDatum(startFuzzy, value);
            }
        }

        /// <summary>
        /// Gibt/legt die Art der Genauigkeit der Datumsangabe des Beginns der psychologischen/psychiatrischen Intervention
        /// </summary>
        [DataMember(Name = "startfuz")]
        [Woerterbucheintrag("wbGenauigkeitAngabePsychologischePsychiatrischeInterventionBeginn")]
        public string startFuzzySrl
        {
            // Start precision in serialized text form.
            get { return SprachDateien.ladeEnumMemberWert<AuflistungenAllgemein.artFuzzyDatum>(startFuzzy); }
            set { startFuzzy = FuzzyDatum.ladeArtFuzzy(value); }
        }


        /// <summary>
        /// Gibt/legt die Art der Genauigkeit der Datumsangabe des Beginns der psychologischen/psychiatrischen Intervention
        /// </summary>
        [Woerterbucheintrag("wbGenauigkeitAngabePsychologischePsychiatrischeInterventionBeginn")]
        public AuflistungenAllgemein.artFuzzyDatum startFuzzy
        {
            get { return FuzzyDatum.ladeArtFuzzy(startFuzzyDatum); }
            set
            {
                _startFuzzy = value;
                // Rebuilds the start FuzzyDatum from the new kind and the current start.
                startFuzzyDatum = new FuzzyDatum(value, start);
            }
        }

        /// <summary>
        /// Gibt/legt mit welcher Genauigkeit der/das Beginn der psychologischen/psychiatrischen Intervention bekannt ist
        /// </summary>
        [VomBenutzerAenderbar()]
        public FuzzyDatum startFuzzyDatum
        {
            get { return _startFuzzyDatum; }
            set
            {
                // The incoming start is validated against the stored intervention end.
                if (validiereDatumStartEnde(value, endeFuzzyDatum))
                {
                    _startFuzzyDatum = value;
                    _start = FuzzyDatum.ladeDatum(value);
                }

                // An intervention end is not kept without a stored start.
                if (_startFuzzyDatum == null)
                {
                    endeFuzzyDatum = null;
                }

                HinweisEigenschaftGeaendert(nameof(startFuzzyDatum));
                HinweisEigenschaftGeaendert(nameof(start));
            }
        }
             

        /// <summary>
        /// Gibt/legt das Ende der psychologischen/psychiatrischen Intervention
        /// </summary>
        [DataMember(Name = "ende")]
        [Woerterbucheintrag("wbPsychologischePsychiatrischeIntervention", "wbEnde", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string endDat
        {
            // Serialized intervention end, same conversion as the start.
            get { return Umrechner.holeDatum(ende); }
            set { ende = Umrechner.setzeDatum(value); }
        }

        /// <summary>
        /// Gibt/legt das Ende der psychologischen/psychiatrischen Intervention
        /// </summary>
        [Woerterbucheintrag("wbPsychologischePsychiatrischeIntervention", "wbEnde", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public DateTime? ende
        {
            get { return FuzzyDatum.ladeDatum(endeFuzzyDatum); }
            set
            {
                _ende = value;
                HinweisEigenschaftGeaendert(nameof(ende));
                // Combines the new end date with the stored end precision before validation.
                endeFuzzyDatum = new FuzzyDatum(endeFuzzy, value);
            }
        }

        /// <summary>
        /// Gibt/legt die Art der Genauigkeit der Datumsangabe des Endes der psychologischen/psychiatrischen Intervention
        /// </summary>
        [DataMember(Name = "endefuz")]
        [Woerterbucheintrag("wbGenauigkeitAngabePsychologischePsychiatrischeInterventionEnde")]
        public string endeFuzzySrl
        {
            // End precision in serialized text form.
            get { return SprachDateien.ladeEnumMemberWert<AuflistungenAllgemein.artFuzzyDatum>(endeFuzzy); }
            set { endeFuzzy = FuzzyDatum.ladeArtFuzzy(value); }
        }


        /// <summary>
        /// Gibt/legt die Art der Genauigkeit der Datumsangabe des Endes der psychologischen/psychiatrischen Intervention
        /// </summary>
        [Woerterbucheintrag("wbGenauigkeitAngabePsychologischePsychiatrischeInterventionEnde")]
        public AuflistungenAllgemein.artFuzzyDatum endeFuzzy
        {
            get { return FuzzyDatum.ladeArtFuzzy(endeFuzzyDatum); }
            set
            {
                _endeFuzzy = value;
                // Rebuilds the end FuzzyDatum around the current end date.
                endeFuzzyDatum = new FuzzyDatum(value, ende);
            }
        }


        /// <summary>
        /// Gibt/legt mit welcher Genauigkeit der/das Ende der psychologischen/psychiatrischen Intervention bekannt ist
        /// </summary>
        [VomBenutzerAenderbar()]
        public FuzzyDatum endeFuzzyDatum
        {
            get { return _endeFuzzyDatum; }
            set
            {
                // Validated against the stored start; with no ongoing flag for this period,
                // accepting an end has no further effect.
                if (validiereDatumStartEnde(startFuzzyDatum, value))
                {
                    _endeFuzzyDatum = value;
                }

                HinweisEigenschaftGeaendert(nameof(endeFuzzyDatum));
            }
        }


        /// <summary>
        /// Gibt/legt an ob Anfangsberatung stattgefunden hat
        /// </summary>
        [DataMember(Name = "anfangsber")]
        [Woerterbucheintrag("wbAnfangsberatung")]
        public int anfangsberatungSrl
        {
            // Umrechner.boolToInt and intToBool carry the flag in the int form used for
            // serialization.
            get { return Umrechner.boolToInt(anfangsberatung); }
            set { anfangsberatung = Umrechner.intToBool(value); }
        }

        /// <summary>
        /// Gibt/legt an ob Anfangsberatung stattgefunden hat
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbAnfangsberatung")]
        public bool anfangsberatung
        {
            // Unlike the date and flag properties above, these four category setters raise no
            // change notification, so views bound to them are not told of changes made in code.
            get { return _anfangsberatung; }
            set { _anfangsberatung = value; }
        }


        /// <summary>
        /// Gibt/legt an ob Psychodiagnostik kein.Diag.HK stattgefunden hat
        /// </summary>
        [DataMember(Name = "diagnostik")]
        [Woerterbucheintrag("wbPsychodiagnostik")]
        public int psychodiagnostikSrl
        {
            // Int form of the psychodiagnostics flag, converted by Umrechner.
            get { return Umrechner.boolToInt(psychodiagnostik); }
            set { psychodiagnostik = Umrechner.intToBool(value); }
        }

        /// <summary>
        /// Gibt/legt an ob Psychodiagnostik kein.Diag.HK stattgefunden hat
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbPsychodiagnostik")]
        public bool psychodiagnostik
        {
            get { return _psychodiagnostik; }
            set { _psychodiagnostik = value; }
        }


        /// <summary>
        /// Gibt/legt an ob Psychotherapie (Einzelsitzungen) stattgefunden hat
        /// </summary>
        [DataMember(Name = "therapie")]
        [Woerterbucheintrag("wbPsychotherapie")]
        public int psychotherapieSrl
        {
            // Int form of the psychotherapy flag, converted by Umrechner.
            get { return Umrechner.boolToInt(psychotherapie); }
            set { psychotherapie = Umrechner.intToBool(value); }
        }

        /// <summary>
        /// Gibt/legt an ob Psychotherapie (Einzelsitzungen) stattgefunden hat
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbPsychotherapie")]
        public bool psychotherapie
        {
            get { return _psychotherapie; }
            set { _psychotherapie = value; }
        }


        /// <summary>
        /// Gibt/legt an ob Dauerbetreuung besteht
        /// </summary>
        [DataMember(Name = "dauerbetr")]
        [Woerterbucheintrag("wbDauerbetreuung")]
        public int dauerbetreuungSrl
        {
            // Int form of the long-term care flag, converted by Umrechner.
            get { return Umrechner.boolToInt(dauerbetreuung); }
            set { dauerbetreuung = Umrechner.intToBool(value); }
        }

        /// <summary>
        /// Gibt/legt an ob Dauerbetreuung besteht
        /// </summary>
        [VomBenutzerAenderbar()]
        [Woerterbucheintrag("wbDauerbetreuung")]
        public bool dauerbetreuung
        {
            get { return _dauerbetreuung; }
            set { _dauerbetreuung = value; }
        }



        /// <summary>
        /// Gibt an, ob das Datenobjekt vom Verlauf abhängig ist
        /// </summary>
        [KopierenNichtErlaubt()]
        public override bool istVonVerlaufAbhaenging { get { return false; } }

        /// <summary>
        /// Alias des Datenobjekts für die XML-Ausgabe
        /// </summary>
        [KopierenNichtErlaubt()]
        public override string xmlAlias { get { return BEZEICHNUNGXMLALIAS; } }

        /// <summary>
        /// Name der Tabelle in Datenbank
        /// </summary>
        [KopierenNichtErlaubt()]
        public override string bezeichnungTabelle { get { return _bezeichnungTabelle; } }

        /// <summary>
        /// leerer Konstruktor zum Deserialisieren
        /// </summary>
        public PsychologischPsychiatrischeMitbetreuung()
        {
        }


        /// <summary>
        /// Konstruktor zum Erzeugen eines fertig ausgefüllten Objekts
        /// </summary>
        /// <param name="patNum">patient</param>
        /// <param name="untersdat">Datum des Datensatz</param>
        public PsychologischPsychiatrischeMitbetreuung(int patNum, DateTime untersdat)
        {
            // Sets the base-class patient number and examination date; all care data stays at
            // field defaults until assigned.
            patnummer = patNum;
            untersuchungsdatum = untersdat;
        }


        /// <summary>
        /// Builds the letter paragraph: a heading, then one line with the intervention start and
        /// end, then the selected care categories separated by commas. If there are neither dates
        /// nor categories, a fixed sentence is added instead.
        /// </summary>
        public string arztbriefPsychologischePsychiatrischeMitbetreuung()
        {
            // The heading is the localized name of this data type followed by a colon and a line
            // break.
            var inhalt = SprachDateien.ladeZeichenKetten("wbPsychologischePsychiatrischeMitbetreuung") + ":" + Environment.NewLine;

            // Each part is empty unless its FuzzyDatum holds a date, so missing dates leave
            // nothing behind, not a label without a value.
            string startpsyFuzzy = holeFuzzyArztbrief("wbBeginn", startFuzzyDatum);
            string endepsyFuzzy = holeFuzzyArztbrief("wbEnde", endeFuzzyDatum);

            // The space is added only after a non-empty start. Start and end give "<Beginn>:
            // <start> <Ende>: <end>"; an end alone has no leading space; a start alone ends with
            // the separator space.
            var behandlung = startpsyFuzzy +
                             (!string.IsNullOrEmpty(startpsyFuzzy) ? " " : String.Empty)
                             + endepsyFuzzy;
            inhalt += behandlung;
            // A line break follows the date line only if there is one; note the literal "\r\n"
            // here versus Environment.NewLine after the heading.
            inhalt += !string.IsNullOrEmpty(behandlung) ? "\r\n" : String.Empty;

            string kategorieBeratung = String.Empty;

            // The accumulated text is passed in so each helper call knows whether a comma is
            // needed. With anfangsberatung and psychotherapie true and the others false, the
            // result is "<Anfangsberatung>, <Psychotherapie>" with no leading comma.
            kategorieBeratung += fuegeArztbriefBeratungHinzu(kategorieBeratung, anfangsberatung, nameof(anfangsberatung));
            kategorieBeratung += fuegeArztbriefBeratungHinzu(kategorieBeratung, psychodiagnostik, nameof(psychodiagnostik));
            kategorieBeratung += fuegeArztbriefBeratungHinzu(kategorieBeratung, psychotherapie, nameof(psychotherapie));
            kategorieBeratung += fuegeArztbriefBeratungHinzu(kategorieBeratung, dauerbetreuung, nameof(dauerbetreuung));

            inhalt += kategorieBeratung;
            // Checks the date line and the categories, not the heading, so the fallback appears
            // only when neither contributed text.
            if (string.IsNullOrEmpty(behandlung) && string.IsNullOrEmpty(kategorieBeratung))
            {
                inhalt += SprachDateien.ladeZeichenKetten("wbPsychologischePsychiatrischeMitbetreuungFindetStatt");
            }

            return inhalt;

        }

        /// <summary>
        /// Returns the localized label for wbeintrag, ": ", and the FuzzyDatum's own textAusgabe,
        /// which presents the date at its stored precision. It returns an empty string for a null
        /// FuzzyDatum or one whose datum is null.
        /// </summary>
        private string holeFuzzyArztbrief(string wbeintrag, FuzzyDatum fd)
        {
            var rueckgabe = String.Empty;
            if (fd != null)
            {
                if (fd.datum != null)
                {
                    rueckgabe = SprachDateien.ladeZeichenKetten(wbeintrag) + ": " + fd.textAusgabe;
                }
            }
            return rueckgabe;
        }

        /// <summary>
        /// Returns an empty string when wert is false. Otherwise it prefixes ", " if beratung
        /// already holds text and appends the Woerterbucheintrag text of the property named by
        /// name.
        /// </summary>
        private string fuegeArztbriefBeratungHinzu(string beratung, bool wert, string name)
        {
            string rueckgabe = String.Empty;
            if (wert)
            {
                // The label is found by reflection on the runtime type, so the property named by
                // name must exist and keep its Woerterbucheintrag attribute; the nameof arguments
                // keep the names in step when renaming.
                rueckgabe = (!string.IsNullOrEmpty(beratung) ? ", " : String.Empty) +
                            SprachDateien.holeAttributwertWoerterbucheintrag(GetType().GetProperty(name));
            }

            return rueckgabe;
        }

        /// <summary>
        /// Returns true only if both dates pass the base class's patient-related check and
        /// FuzzyDatum.vergleicheDatum accepts their order. It stops at the first failing check, so
        /// later checks do not run.
        /// </summary>
        private bool validiereDatumStartEnde(FuzzyDatum datumStart, FuzzyDatum datumEnde)
        {
            if (!validiereDatumPatientenbezogen(datumStart))
            {
                return false;
            }
            if (!validiereDatumPatientenbezogen(datumEnde))
            {
                return false;
            }

            // The message key and the localized end and start labels go to vergleicheDatum, which
            // builds any message about the two dates' order from them.
            if (!FuzzyDatum.vergleicheDatum(datumStart, datumEnde, "wbMeldungDatumVorDatum", SprachDateien.ladeZeichenKetten("wbEnddatum"), SprachDateien.ladeZeichenKetten("wbStartdatum")))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies one kind of care from another record into this one: only its start FuzzyDatum and
        /// its flags, never the end.
        /// </summary>
        public void uebernehmeDatum(BasisUntersuchungsdatenPatient datenUebernahme, AuflistungenPsychosozialeMitbetreuung.uebernahmeArtTherapie artUebernahmeTherapie)
        {
            // An explicit cast: an argument of another BasisUntersuchungsdatenPatient type throws
            // InvalidCastException, and a null argument passes the cast but fails at the first
            // member access.
            var mitbetreeung = (PsychologischPsychiatrischeMitbetreuung)datenUebernahme;

            switch (artUebernahmeTherapie)
            {
                case AuflistungenPsychosozialeMitbetreuung.uebernahmeArtTherapie.team:
                    {
                        // Goes through the validated setter, so a copied start that fails against
                        // this record's own end is not taken over, while the flag below is still
                        // copied; a null source start also clears this record's team end.
                        mitbetreuungTeamSeitFuzzyDatum = mitbetreeung.mitbetreuungTeamSeitFuzzyDatum;
                        mitbetreuungTeamAndauernd = mitbetreeung.mitbetreuungTeamAndauernd;
                        return;
                    }

                case AuflistungenPsychosozialeMitbetreuung.uebernahmeArtTherapie.richtlinientherapie:
                    {
                        // Guideline therapy copies its start and all three flags: ongoing, single
                        // and group.
                        richtlinienTherapieSeitFuzzyDatum = mitbetreeung.richtlinienTherapieSeitFuzzyDatum;
                        richtlinienTherapieAndauernd = mitbetreeung.richtlinienTherapieAndauernd;
                        richtlinienTherapieEinzeln = mitbetreeung.richtlinienTherapieEinzeln;
                        richtlinienTherapieGruppe = mitbetreeung.richtlinienTherapieGruppe;
                        return;
                    }

                case AuflistungenPsychosozialeMitbetreuung.uebernahmeArtTherapie.psychiatrischeBehandlung:
                    {
                        // Psychiatric treatment copies its start and ongoing flag; the clinic-days
                        // text is not copied.
                        psychologischeBetreeungSeitFuzzyDatum = mitbetreeung.psychologischeBetreeungSeitFuzzyDatum;
                        psychologischeBetreeungAndauernd = mitbetreeung.psychologischeBetreeungAndauernd;
                        return;
                    }

                case AuflistungenPsychosozialeMitbetreuung.uebernahmeArtTherapie.sonstige:
                    {
                        // Other care copies its start and ongoing flag, with the same validation
                        // effects as the team case.
                        sonstigeTherapieSeitFuzzyDatum = mitbetreeung.sonstigeTherapieSeitFuzzyDatum;
                        sonstigeAndauernd = mitbetreeung.sonstigeAndauernd;
                        return;
                    }

                // Any other uebernahmeArtTherapie value leaves the record unchanged; the
                // intervention period and the care categories are never copied here.
                default:
                    return;
            }

        }

        /// <summary>
        /// Werte werden auf Standart eingestellt.
        /// </summary>
        protected override void setzeStandardwerte()
        {
            
        }




        #region Datenbankzugriffe

        /// <summary>
        /// Diese Methode lädt den Datensatz aus der Datenbank. Wenn der zu ladende Wert nicht in der Datenbank vorhanden ist, 
        /// wird null zurückgegeben.
        /// </summary>
        /// <param name="stamm">Stamm </param>
        /// <param name="datum">Datum des zu ladenen Datensatzes</param>
        /// <param name="signatur">Signatur des einloggenden Benutzers</param>
        /// <returns>Datensatz oder null</returns>
        public static PsychologischPsychiatrischeMitbetreuung ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
        {
            // Loads the record for the given date through the generic container, parameterized
            // with this type and its list type; the result can be null.
            return DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<PsychologischPsychiatrischeMitbetreuungListe, PsychologischPsychiatrischeMitbetreuung>(stamm, datum, signatur);
        }

        /// <summary>
        /// Diese Methode prüft, ob der Datensatz in der Datenbank vorhanden ist. Das Ergebnis wird als bool zurückgegeben.
        /// </summary>
        /// <param name="patNum">Patientennummer</param>
        /// <param name="datum">Datum des zu ladenen Datensatzes</param>
        /// <returns>bool ob Datensatz vorhanden</returns>
        public static bool istDatensatzVorhanden(int patNum, DateTime datum)
        {
            // Existence check by patient number and date, using the same generic container and
            // list type.
            return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<PsychologischPsychiatrischeMitbetreuungListe, PsychologischPsychiatrischeMitbetreuung>(patNum, datum);
        }

        /// <summary>
        /// Diese Methode lädt alle Daten zu einem Patienten aus der Datenbank. Das Ergebnis wird als Liste zurückgegeben.
        /// </summary>
        /// <param name="patNum">Patientennummer</param>
        /// <returns>Liste der Datensätze</returns>
        public static TerminListe ladeDaten(int patNum)
        {
            // Termin._handlerTerminUntermaske is shared static state, so it is assigned here
            // before loading, and the next ladeDaten that assigns it replaces this handler.
            Termin._handlerTerminUntermaske = new Termin.SetzenUntermaskeHandler(Termin.setzePsychologischPsychiatrischeMitbetreuung);

            // Loads the patient's records as a TerminListe, passing "uebernahmeMitbetreuung" along
            // to the container.
            return DatenbehaelterUntersuchungsdaten.ladeTermineZuUntermaske<PsychologischPsychiatrischeMitbetreuungListe, PsychologischPsychiatrischeMitbetreuung>(patNum, "uebernahmeMitbetreuung");
        }

        /// <summary>
        /// Diese Methode speichert die Änderungen oder den neuen Datensatz ab
        /// </summary>
        /// <param name="datensatz">Datensatz</param>
        public static void speichereDatensatz(PsychologischPsychiatrischeMitbetreuung datensatz)
        {
            // Saving, whether insert or update, is left entirely to the generic container.
            DatenbehaelterUntersuchungsdaten.speichereDatensatz<PsychologischPsychiatrischeMitbetreuungListe, PsychologischPsychiatrischeMitbetreuung>(datensatz);
        }

        /// <summary>
        /// Diese Methode ändert das Untersuchungsdatum von eine PsychologischPsychiatrischeMitbetreuung
        /// </summary>
        /// <param name="datensatz">Datensatz</param>
        public static void aendereUntersuchungsdatum(PsychologischPsychiatrischeMitbetreuung datensatz)
        {
            // Changing the examination date is delegated to the generic container with this type
            // and its list type.
            DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<PsychologischPsychiatrischeMitbetreuungListe, PsychologischPsychiatrischeMitbetreuung>(datensatz);
        }


        #endregion
    }
}
