/*
 * Backs the patient screen that records coping questionnaire answers together with KickCovid
 * survey data. The constructor takes the coping record from the parent data-sheet view model
 * through aktualisiereVM, then loads the KickCovid record for the same examination date from the
 * base field _vmDatenblattUebergeordnet. The date properties do not store the typed value
 * directly: they pass it through the base class helper setzeDatumUnabhaengig and then raise change
 * notification. Fixed answer-option lists, localized group-box headers and a command that opens
 * the traffic-light interpretation window for the coping record make up the rest of what the view
 * binds to.
 */
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen;
using QuaroVio.Allgemein.Funktionen.Ausgaben;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;
using QuaroVio.Mediator.Kommandos;

namespace QuaroVio.Client.Patient.ViewModels
{
    /// <summary>
    /// Sub-mask view model built on VmEingabeUntermaskenUnabhaengigBasis; it overrides
    /// validiereDaten, and its date setters use the base helpers setzeDatumUnabhaengig and
    /// HinweisEigenschaftGeaendert.
    /// </summary>
    public class VmCoping : VmEingabeUntermaskenUnabhaengigBasis
    {
        // Eigenschaften für die Eingabe allgemeiner Informationen zu Coping
        // -----------------------------------------------------------------
        #region EigenschaftenCoping

        /// <summary>
        /// Klasse Coping
        /// </summary>
        private Coping _coping;
        /// <summary>
        /// Replacing the record raises notification only for "coping"; bindings to copingDatum
        /// refresh through that property's own setter.
        /// </summary>
        public Coping coping
        {
            get { return _coping; }
            set
            {
                _coping = value;
                HinweisEigenschaftGeaendert("coping");
            }
        }

        // Eigenschaften für die Eingabe allgemeiner Informationen zu KickCovid
        // -----------------------------------------------------------------
        #region EigenschaftenKickCovid

        /// <summary>
        /// Klasse KickCovid
        /// </summary>
        private KickCovid _kickCovid;
        /// <summary>
        /// Assigned by holeAbhaengigeUntermasken during construction, after coping; the KickCovid
        /// date properties dereference it, so it must be set before they are read or written.
        /// </summary>
        public KickCovid kickCovid
        {
            get { return _kickCovid; }
            set
            {
                _kickCovid = value;
                HinweisEigenschaftGeaendert("kickCovid");
            }
        }

        #endregion

        /// <summary>
        /// Datum
        /// </summary>
        public DateTime? copingDatum
        {
            get
            {
                // Reads straight through to the record, so this getter throws if coping has not
                // been assigned yet.
                return (coping.copingDatum);
            }
            set
            {
                // The stored date is whatever setzeDatumUnabhaengig returns, given the old date,
                // the requested value, the owning record and 100, so it can differ from value;
                // notification follows so the view shows the stored result.
                coping.copingDatum = (setzeDatumUnabhaengig(coping.copingDatum, value, coping, 100));
                HinweisEigenschaftGeaendert("copingDatum");
            }
        }

        public DateTime? kickCovidDatumJugendliche
        {
            get
            {
                return (kickCovid.erhebungsdatumJugendliche);
            }
            set
            {
                // Same pattern as copingDatum, but the owning record passed to the helper is
                // kickCovid, and the adolescents' survey date is the field written.
                kickCovid.erhebungsdatumJugendliche = (setzeDatumUnabhaengig(kickCovid.erhebungsdatumJugendliche, value, kickCovid, 100));
                // Debug output of the stored adolescents' date next to the record's
                // untersuchungsdatum, so the two can be compared after each change.
                Testausgabe.schreibeZeile_rranz("VmCoping.kickCovidDatumJugendliche set", kickCovid.erhebungsdatumJugendliche, kickCovid.untersuchungsdatum);
                HinweisEigenschaftGeaendert("kickCovidDatumJugendliche");
            }
        }

        public DateTime? kickCovidDatumEltern
        {
            get
            {
                return (kickCovid.erhebungsdatumEltern);
            }
            set
            {
                // Parents' survey date, set through the same helper and record as the adolescents'
                // date, so both dates are handled independently.
                kickCovid.erhebungsdatumEltern = (setzeDatumUnabhaengig(kickCovid.erhebungsdatumEltern, value, kickCovid, 100));
                Testausgabe.schreibeZeile_rranz("VmCoping.kickCovidDatumEltern set", kickCovid.erhebungsdatumEltern, kickCovid.untersuchungsdatum);
                HinweisEigenschaftGeaendert("kickCovidDatumEltern");
            }
        }

        #endregion


        #region Auswahlmöglichkeiten (WBF = Wellbeing Five, GAD = Generalized Anxiety Disorder 7-item, PHQ9 = Patient Health Questionnaire-9, PAID = Problem Areas in Diabetes)

        /// <summary>
        /// Each option list is built once when the view model is created and kept in a readonly
        /// field; the getters hand out that same instance on every call.
        /// </summary>
        private readonly CopingWellbeingFiveListe _lstWellbeingFive = CopingWellbeingFive.ladeListe();

        /// <summary>
        /// Same Wellbeing Five options as _lstWellbeingFive, but loaded in reverse order for the
        /// KickCovid part of the screen.
        /// </summary>
        private readonly CopingWellbeingFiveListe _lstWellbeingFiveKickCovid = CopingWellbeingFive.ladeListeReihenfolgeUmgekehrt();
        public CopingWellbeingFiveListe lstWellbeingFive
        {
            get { return _lstWellbeingFive; }
        }

        public CopingWellbeingFiveListe lstWellbeingFiveKickCovid
        {
            get { return _lstWellbeingFiveKickCovid; }
        }

        private readonly CopingGAD7Liste _lstGAD7 = CopingGAD7.ladeListe();
        public CopingGAD7Liste lstGAD7
        {
            get { return _lstGAD7; }
        }

        private readonly CopingPHQ9Liste _lstPHQ9 = CopingPHQ9.ladeListe();
        public CopingPHQ9Liste lstPHQ9
        {
            get { return _lstPHQ9; }
        }

        /// <summary>
        /// Additional PHQ-9 options held in a list of their own, separate from the PHQ-9 item
        /// answers in _lstPHQ9.
        /// </summary>
        private readonly CopingPHQ9ZusatzListe _lstPHQ9Zusatz = CopingPHQ9Zusatz.ladeListe();
        public CopingPHQ9ZusatzListe lstPHQ9Zusatz
        {
            get { return _lstPHQ9Zusatz; }
        }

        private readonly CopingPAIDListe _lstPAID = CopingPAID.ladeListe();
        public CopingPAIDListe lstPAID
        {
            get { return _lstPAID; }
        }

        /// <summary>
        /// KickCovid option lists follow the same load-once pattern as the coping lists above.
        /// </summary>
        private readonly KickCovidAllgemeinListe _lstKickCovidAllgemein = KickCovidAllgemein.ladeListe();
        public KickCovidAllgemeinListe lstKickCovidAllgemein
        {
            get { return _lstKickCovidAllgemein; }
        }

        private readonly KickCovidJugendlicheSchulsituationListe _lstKickCovidJugendlicheSchulsituation = KickCovidJugendlicheSchulsituation.ladeListe();
        public KickCovidJugendlicheSchulsituationListe lstKickCovidJugendlicheSchulsituation
        {
            get { return _lstKickCovidJugendlicheSchulsituation; }
        }

        private readonly KickCovidJugendlicheZeitListe _lstKickCovidJugendlicheZeit = KickCovidJugendlicheZeit.ladeListe();
        public KickCovidJugendlicheZeitListe lstKickCovidJugendlicheZeit
        {
            get { return _lstKickCovidJugendlicheZeit; }
        }

        private readonly KickCovidSprechstundeListe _lstKickCovidSprechstunde = KickCovidSprechstunde.ladeListe();
        public KickCovidSprechstundeListe lstKickCovidSprechstunde
        {
            get { return _lstKickCovidSprechstunde; }
        }

        private readonly KickCovidAusfallAngeboteListe _lstKickCovidAusfallAngebote = KickCovidAusfallAngebote.ladeListe();
        public KickCovidAusfallAngeboteListe lstKickCovidAusfallAngebote
        {
            get { return _lstKickCovidAusfallAngebote; }
        }

        private readonly KickCovidElternteilListe _lstKickCovidElternteil = KickCovidElternteil.ladeListe();
        public KickCovidElternteilListe lstKickCovidElternteil
        {
            get { return _lstKickCovidElternteil; }
        }

        #endregion

        #region Eigenschaften für die Bildschirmausgaben

        public string headerGAD7
        {
            get
            {
                // Built anew on every read from the language files; if the two entries resolve to
                // "A" and "B", the header is "A (B)".
                return (erstelleBeschriftungGroupBox("wbGAD7", "wbAngst"));
            }
        }

        public string headerPHQ9
        {
            get
            {
                return (erstelleBeschriftungGroupBox("wbPHQ9", "wbDepression"));
            }
        }

        public string headerPAID
        {
            get
            {
                return (erstelleBeschriftungGroupBox("wbPAID", "wbPAIDAusgeschrieben"));
            }
        }

        /// <summary>
        /// Hinweistexte im AmpelInterpretation-Fenster anzeigen (EventHandler)
        /// </summary>
        private RelayCommand _kommandoHinweistext;
        public RelayCommand kommandoHinweistext
        {
            get
            {
                // Created lazily on first access; later reads return the same RelayCommand, so
                // bindings share one instance.
                if (_kommandoHinweistext == null)
                    _kommandoHinweistext = new RelayCommand(aufrufHinweistext);
                return _kommandoHinweistext;
            }
        }

        #endregion

        /// <summary>
        /// Konstruktor für VmCoping
        /// 
        /// Holt die VM für das Datenblatt, sowie die für die Auswahlfelder verwendeten Listen.
        /// Anschließend werden die Masken der Eingabe vollständig initialisiert.
        /// Der Zugriff kann über die jeweiligen Eigenschaften erfolgen.
        /// </summary>
        public VmCoping(VmDatenblatt vmDatenblattUebergeordnet)
        {
            // Initiale Zuordnung der gesuchten Ressource
            coping = aktualisiereVM<Coping>(vmDatenblattUebergeordnet);

            // Must run after coping is assigned, because it reads the base field
            // _vmDatenblattUebergeordnet instead of the constructor argument.
            holeAbhaengigeUntermasken();
        }

        /// <summary>
        /// Zeigt die Fenster mit der Ampel-Interpretation an (EventHandler für Buttonklick)
        /// </summary>
        private void aufrufHinweistext()
        {
            // Only the coping record is passed to the interpretation window; KickCovid data is not
            // part of this call.
            AufrufAmpelInterpretation.rufeFensterAmpelInterpretationAuf(coping);
        }

        private string erstelleBeschriftungGroupBox(string woerterbucheintrag1, string woerterbucheintrag2)
        {
            // Joins the two looked-up strings as "first (second)", with a space before the opening
            // parenthesis.
            return (SprachDateien.ladeZeichenKetten(woerterbucheintrag1) + " (" + SprachDateien.ladeZeichenKetten(woerterbucheintrag2) + ")");
        }

        /// <summary>
        /// Lädt die abhängigen Untermasken durch entsprechende Aufrufe der ViewModels
        /// 
        /// Hier erfolgt die Initialisierung der ViewModels, die von der aktuellen Maske abhängig sind.
        /// </summary>
        private void holeAbhaengigeUntermasken()
        {
            // Fetches the KickCovid record that matches the parent data sheet's examination date,
            // so both records on the screen belong to the same examination.
            kickCovid = _vmDatenblattUebergeordnet.ladeDatenZuUntersuchungsdatum<KickCovid>();
        }

        /// <summary>
        /// Validiert die Eingabe der Maske
        /// </summary>
        /// <returns>
        ///     true  - Eingabe ist gültig 
        ///     false - Eingabe ist ungültig
        /// </returns>
        public override bool validiereDaten()
        {
            // Accepts every input: no field of coping or kickCovid is checked.
            return (true);
        }
    }
}
