/*
 * Implements a WPF user control for entering a patient's diabetes type and its dates: the
 * manifestation date and the dates of type 1 stages 1 and 2. Changing Diabetestyp first passes
 * CoerceDiabetestyp, which checks the type against Geschlecht. BeiAendernWertDiabetestyp then
 * calls PruefeDiabetestypSetzen, which may clear date fields that no longer fit or ask the user
 * for confirmation. If that check passes, SetzeAbhaengigeWerte recomputes the visibilities, labels
 * and grid column widths, and the Stammdaten object is told to refresh. If it fails, the old type
 * is put back. The birth date, taken from its fuzzy date, decides whether the date fields are
 * enabled.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Diabetestyp;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    /// <summary>
    /// Holds two kinds of state. Dependency properties carry the bound data, display mode and
    /// commands. Plain fields are exposed through INotifyPropertyChanged and carry the derived
    /// visibilities, label texts and column widths that SetzeAbhaengigeWerte writes.
    /// </summary>
    public class DiabetesAngaben : UserControl, INotifyPropertyChanged
    {
        #region Eigenschaften

        #region Eigenschaften Klasse Procedere

        /// <summary>
        /// These backing fields start as Visibility.Visible, the enum's default, and keep that
        /// value until SetzeAbhaengigeWerte runs for the first time.
        /// </summary>
        private Visibility _sichtbarkeitButtonDiabetesUntertyp;
        private Visibility _sichtbarkeitButtonManifestation;
        private Visibility _sichtbarkeitManifestationsdatum;
        private Visibility _sichtbarkeitStadium1;
        private Visibility _sichtbarkeitStadium2;

        // Eigenschaften UserControl
        private static readonly DependencyProperty ArtAnzeigeDiabetesEigenschaft = DependencyProperty.Register(
        "ArtAnzeigeDiabetes", typeof(AuflistungenStammdaten.anzeigeDiabetes), typeof(DiabetesAngaben),
        new FrameworkPropertyMetadata(AuflistungenStammdaten.anzeigeDiabetes.GANZE, BeiAendernWertArtAnzeigeDiabetes));

        /// <summary>
        /// Defaults to GANZE. Its change callback runs only when the value actually changes, so
        /// assigning GANZE to a fresh control does not recompute the derived values.
        /// </summary>
        public AuflistungenStammdaten.anzeigeDiabetes ArtAnzeigeDiabetes
        { get { return (AuflistungenStammdaten.anzeigeDiabetes)GetValue(ArtAnzeigeDiabetesEigenschaft); } set { SetValue(ArtAnzeigeDiabetesEigenschaft, value); } }

        private static readonly DependencyProperty StammdatenEigenschaft = DependencyProperty.Register(
        "Stammdaten", typeof(Stamm), typeof(DiabetesAngaben));

        public Stamm Stammdaten
        { get { return (Stamm)GetValue(StammdatenEigenschaft); } set { SetValue(StammdatenEigenschaft, value); } }

        private string _beschriftungManifestationsdatum;
        private string _beschriftungButtonUntertyp;
        private string _statusBarTextManifestationsdatum;
        private string _statusBarTextButtonUntertyp;

        #endregion Eigenschaften Klasse Procedere

        #region Eigenschaften Diabetestyp

        private static readonly DependencyProperty ListeDiabetestypenEigenschaft = DependencyProperty.Register(
        "ListeDiabetestypen", typeof(DiabTypListe), typeof(DiabetesAngaben));

        public DiabTypListe ListeDiabetestypen
        { get { return (DiabTypListe)GetValue(ListeDiabetestypenEigenschaft); } set { SetValue(ListeDiabetestypenEigenschaft, value); } }

        /// <summary>
        /// Every assignment goes through CoerceDiabetestyp before BeiAendernWertDiabetestyp runs. A
        /// value that fails validation is replaced by the current type, so no change is raised.
        /// </summary>
        private static readonly DependencyProperty DiabetestypEigenschaft = DependencyProperty.Register(
        "Diabetestyp", typeof(DiabTyp), typeof(DiabetesAngaben),
        new FrameworkPropertyMetadata(null, BeiAendernWertDiabetestyp, CoerceDiabetestyp));

        public DiabTyp Diabetestyp
        { get { return (DiabTyp)GetValue(DiabetestypEigenschaft); } set { SetValue(DiabetestypEigenschaft, value); } }

        #endregion Eigenschaften Diabetestyp

        #region Eigenschaften Datum

        /// <summary>
        /// Normally fed from GeburtsdatumFuzzyDatum. Each change recomputes
        /// SindDatumsfelderEnabled.
        /// </summary>
        private static readonly DependencyProperty GeburtsdatumEigenschaft = DependencyProperty.Register(
         "Geburtsdatum", typeof(DateTime?), typeof(DiabetesAngaben),
         new FrameworkPropertyMetadata(null, BeiAendernWertGeburtsdatum));

        public DateTime? Geburtsdatum
        { get { return (DateTime?)GetValue(GeburtsdatumEigenschaft); } set { SetValue(GeburtsdatumEigenschaft, value); } }

        /// <summary>
        /// Whenever this changes, its datum is copied into Geburtsdatum, and null is copied as
        /// null.
        /// </summary>
        private static readonly DependencyProperty GeburtsdatumFuzzyDatumEigenschaft = DependencyProperty.Register(
        "GeburtsdatumFuzzyDatum", typeof(FuzzyDatum), typeof(DiabetesAngaben),
        new FrameworkPropertyMetadata(null, BeiAendernWertGeburtsdatumFuzzy));

        public FuzzyDatum GeburtsdatumFuzzyDatum
        { get { return (FuzzyDatum)GetValue(GeburtsdatumFuzzyDatumEigenschaft); } set { SetValue(GeburtsdatumFuzzyDatumEigenschaft, value); } }

        private static readonly DependencyProperty GeschlechtEigenschaft = DependencyProperty.Register(
        "Geschlecht", typeof(Geschlecht), typeof(DiabetesAngaben));

        public Geschlecht Geschlecht
        { get { return (Geschlecht)GetValue(GeschlechtEigenschaft); } set { SetValue(GeschlechtEigenschaft, value); } }

        /// <summary>
        /// Backs SindDatumsfelderEnabled, which is true exactly when Geburtsdatum is not null.
        /// </summary>
        private bool _sindDatumsfelderEnabled;

        private static readonly DependencyProperty ManifestationFuzzyDatumEigenschaft = DependencyProperty.Register(
        "ManifestationFuzzyDatum", typeof(FuzzyDatum), typeof(DiabetesAngaben));

        public FuzzyDatum ManifestationFuzzyDatum
        { get { return (FuzzyDatum)GetValue(ManifestationFuzzyDatumEigenschaft); } set { SetValue(ManifestationFuzzyDatumEigenschaft, value); } }

        private static readonly DependencyProperty DiabetesTyp1Stadium1FuzzyDatumEigenschaft = DependencyProperty.Register(
        "DiabetesTyp1Stadium1FuzzyDatum", typeof(FuzzyDatum), typeof(DiabetesAngaben));

        public FuzzyDatum DiabetesTyp1Stadium1FuzzyDatum
        { get { return (FuzzyDatum)GetValue(DiabetesTyp1Stadium1FuzzyDatumEigenschaft); } set { SetValue(DiabetesTyp1Stadium1FuzzyDatumEigenschaft, value); } }

        private static readonly DependencyProperty DiabetesTyp1Stadium2FuzzyDatumEigenschaft = DependencyProperty.Register(
        "DiabetesTyp1Stadium2FuzzyDatum", typeof(FuzzyDatum), typeof(DiabetesAngaben));

        public FuzzyDatum DiabetesTyp1Stadium2FuzzyDatum
        { get { return (FuzzyDatum)GetValue(DiabetesTyp1Stadium2FuzzyDatumEigenschaft); } set { SetValue(DiabetesTyp1Stadium2FuzzyDatumEigenschaft, value); } }

        /// <summary>
        /// Registered under the name SollNachfrageUnterbundenWerden. This class sets it to true
        /// only for the duration of its own programmatic clearing of date fields and resets it to
        /// false right afterwards.
        /// </summary>
        private static readonly DependencyProperty SollNachfrageErfolgenEigenschaft = DependencyProperty.RegisterAttached(
        "SollNachfrageUnterbundenWerden", typeof(bool), typeof(DiabetesAngaben));

        public bool SollNachfrageUnterbundenWerden
        { get { return (bool)GetValue(SollNachfrageErfolgenEigenschaft); } set { SetValue(SollNachfrageErfolgenEigenschaft, value); } }

        /// <summary>
        /// When true, switching to a type 1 preliminary stage adds a message about the
        /// manifestation record in GANZE mode and sets ArtVorgehenManifestationsdatensatz.
        /// </summary>
        private static readonly DependencyProperty IstManifestationsdatensatzVorhandenEigenschaft = DependencyProperty.RegisterAttached(
        "IstManifestationsdatensatzVorhanden", typeof(bool), typeof(DiabetesAngaben));

        public bool IstManifestationsdatensatzVorhanden
        { get { return (bool)GetValue(IstManifestationsdatensatzVorhandenEigenschaft); } set { SetValue(IstManifestationsdatensatzVorhandenEigenschaft, value); } }

        private static readonly DependencyProperty IstPraeventiveMedikationGeladenEigenschaft = DependencyProperty.RegisterAttached(
        "IstPraeventiveMedikationGeladen", typeof(bool), typeof(DiabetesAngaben));

        public bool IstPraeventiveMedikationGeladen
        { get { return (bool)GetValue(IstPraeventiveMedikationGeladenEigenschaft); } set { SetValue(IstPraeventiveMedikationGeladenEigenschaft, value); } }

        /// <summary>
        /// Written by SetzeDiabetestypAufVorstufeTyp1 and read back immediately after that write to
        /// decide whether the type change may go ahead.
        /// </summary>
        private static readonly DependencyProperty ArtVorgehenManifestationsdatensatzEigenschaft = DependencyProperty.RegisterAttached(
        "ArtVorgehenManifestationsdatensatz", typeof(AuflistungenStammdaten.ArtVorgehenManifestationsdatensatz), typeof(DiabetesAngaben));

        public AuflistungenStammdaten.ArtVorgehenManifestationsdatensatz ArtVorgehenManifestationsdatensatz
        { get { return (AuflistungenStammdaten.ArtVorgehenManifestationsdatensatz)GetValue(ArtVorgehenManifestationsdatensatzEigenschaft); } set { SetValue(ArtVorgehenManifestationsdatensatzEigenschaft, value); } }

        #endregion Eigenschaften Datum

        #region Kommandos

        private static readonly DependencyProperty KommandoUntertypEigenschaft = DependencyProperty.Register(
        "KommandoUntertyp", typeof(RelayCommand), typeof(DiabetesAngaben));

        public RelayCommand KommandoUntertyp
        { get { return (RelayCommand)GetValue(KommandoUntertypEigenschaft); } set { SetValue(KommandoUntertypEigenschaft, value); } }

        private static readonly DependencyProperty KommandoUntertypMonogenEigenschaft = DependencyProperty.Register(
        "KommandoUntertypMonogen", typeof(RelayCommand), typeof(DiabetesAngaben));

        public RelayCommand KommandoUntertypMonogen
        { get { return (RelayCommand)GetValue(KommandoUntertypMonogenEigenschaft); } set { SetValue(KommandoUntertypMonogenEigenschaft, value); } }

        private static readonly DependencyProperty KommandoAnsichtWechselnEigenschaft = DependencyProperty.Register(
        "KommandoAnsichtWechseln", typeof(RelayCommand), typeof(DiabetesAngaben));

        public RelayCommand KommandoAnsichtWechseln
        { get { return (RelayCommand)GetValue(KommandoAnsichtWechselnEigenschaft); } set { SetValue(KommandoAnsichtWechselnEigenschaft, value); } }

        private static readonly DependencyProperty KontextmenueDiabetestypEigenschaft = DependencyProperty.Register(
        "KontextmenueDiabetestyp", typeof(int), typeof(DiabetesAngaben));

        public int KontextmenueDiabetestyp
        { get { return (int)GetValue(KontextmenueDiabetestypEigenschaft); } set { SetValue(KontextmenueDiabetestypEigenschaft, value); } }

        private static readonly DependencyProperty KontextmenueManifestationEigenschaft = DependencyProperty.Register(
        "KontextmenueManifestation", typeof(int), typeof(DiabetesAngaben));

        public int KontextmenueManifestation
        { get { return (int)GetValue(KontextmenueManifestationEigenschaft); } set { SetValue(KontextmenueManifestationEigenschaft, value); } }

        private static readonly DependencyProperty KontextmenueTyp1Stadium1Eigenschaft = DependencyProperty.Register(
        "KontextmenueTyp1Stadium1", typeof(int), typeof(DiabetesAngaben));

        public int KontextmenueTyp1Stadium1
        { get { return (int)GetValue(KontextmenueTyp1Stadium1Eigenschaft); } set { SetValue(KontextmenueTyp1Stadium1Eigenschaft, value); } }

        private static readonly DependencyProperty KontextmenueTyp1Stadium2Eigenschaft = DependencyProperty.Register(
        "KontextmenueTyp1Stadium2", typeof(int), typeof(DiabetesAngaben));

        public int KontextmenueTyp1Stadium2
        { get { return (int)GetValue(KontextmenueTyp1Stadium2Eigenschaft); } set { SetValue(KontextmenueTyp1Stadium2Eigenschaft, value); } }

        #endregion Kommandos

        #endregion Eigenschaften

        /// <summary>
        /// Raised by HinweisEigenschaftGeaendert for the plain, non-dependency properties below.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #region Properties Klasse Procedere

        /// <summary>
        /// Like the other plain setters, this raises PropertyChanged on every assignment, even when
        /// the value is the same.
        /// </summary>
        public Visibility SichtbarkeitButtonsDiabetesUntertyp
        {
            get { return _sichtbarkeitButtonDiabetesUntertyp; }
            set
            {
                _sichtbarkeitButtonDiabetesUntertyp = value;
                HinweisEigenschaftGeaendert("SichtbarkeitButtonsDiabetesUntertyp");
            }
        }

        public Visibility SichtbarkeitButtonManifestation
        {
            get { return _sichtbarkeitButtonManifestation; }
            set
            {
                _sichtbarkeitButtonManifestation = value;
                HinweisEigenschaftGeaendert("SichtbarkeitButtonManifestation");
            }
        }

        public Visibility SichtbarkeitManifestationsdatum
        {
            get { return _sichtbarkeitManifestationsdatum; }
            set
            {
                _sichtbarkeitManifestationsdatum = value;
                HinweisEigenschaftGeaendert("SichtbarkeitManifestationsdatum");
            }
        }

        /// <summary>
        /// Besides notifying, this setter recomputes the three preliminary-stage column widths, so
        /// setting it also changes BreiteSpalte1 to 3Vorstufen.
        /// </summary>
        public Visibility SichtbarkeitStadium1
        {
            get { return _sichtbarkeitStadium1; }
            set
            {
                _sichtbarkeitStadium1 = value;
                HinweisEigenschaftGeaendert("SichtbarkeitStadium1");
                // Passes the new value together with the stored stage 2 visibility. The layout
                // that results depends on the stage 1 visibility.
                SetzeBreiteSpaltenVorstufen(value, SichtbarkeitStadium2);
            }
        }

        public Visibility SichtbarkeitStadium2
        {
            get { return _sichtbarkeitStadium2; }
            set
            {
                _sichtbarkeitStadium2 = value;
                HinweisEigenschaftGeaendert("SichtbarkeitStadium2");
                // Passes the stored stage 1 visibility, so the column widths set here match the
                // current stage 1 state.
                SetzeBreiteSpaltenVorstufen(SichtbarkeitStadium1, value);
            }
        }

        public string BeschriftungManifestationsdatum
        {
            get { return _beschriftungManifestationsdatum; }
            set
            {
                _beschriftungManifestationsdatum = value;
                HinweisEigenschaftGeaendert("BeschriftungManifestationsdatum");
            }
        }

        public string BeschriftungButtonUntertyp
        {
            get { return _beschriftungButtonUntertyp; }
            set
            {
                _beschriftungButtonUntertyp = value;
                HinweisEigenschaftGeaendert("BeschriftungButtonUntertyp");
            }
        }

        public string StatusBarTextManifestationsdatum
        {
            get { return _statusBarTextManifestationsdatum; }
            set
            {
                _statusBarTextManifestationsdatum = value;
                HinweisEigenschaftGeaendert("StatusBarTextManifestationsdatum");
            }
        }

        public string StatusBarTextButtonUntertyp
        {
            get { return _statusBarTextButtonUntertyp; }
            set
            {
                _statusBarTextButtonUntertyp = value;
                HinweisEigenschaftGeaendert("StatusBarTextButtonUntertyp");
            }
        }

        #endregion Properties Klasse Procedere

        #region Properties Diabetestyp

        /// <summary>
        /// These are WPF grid star widths. "*" takes a share of the remaining space, and "0*" gives
        /// the column a weight of 0, so it gets no width.
        /// </summary>
        private const string STANDARDBREITESPALTEGRID = "*";
        private const string BREITESPALTEGRID0 = "0*";

        /// <summary>
        /// The initial widths match the layout that SetzeBreiteSpaltenVorstufen produces when stage
        /// 1 is visible: two equal columns and a third column of width 0.
        /// </summary>
        private string _breiteSpalte1Vorstufen = "*";
        private string _breiteSpalte2Vorstufen = "*";
        private string _breiteSpalte3Vorstufen = "0*";
        public string BreiteSpalte1Vorstufen
        {
            get
            {
                return _breiteSpalte1Vorstufen;
            }

            set
            {
                _breiteSpalte1Vorstufen = value;
                HinweisEigenschaftGeaendert("BreiteSpalte1Vorstufen");
            }
        }

        public string BreiteSpalte2Vorstufen
        {
            get
            {
                return _breiteSpalte2Vorstufen;
            }

            set
            {
                _breiteSpalte2Vorstufen = value;
                HinweisEigenschaftGeaendert("BreiteSpalte2Vorstufen");
            }
        }

        public string BreiteSpalte3Vorstufen
        {
            get
            {
                return _breiteSpalte3Vorstufen;
            }

            set
            {
                _breiteSpalte3Vorstufen = value;
                HinweisEigenschaftGeaendert("BreiteSpalte3Vorstufen");
            }
        }

        #endregion Properties Diabetestyp

        #region Properties Datum

        /// <summary>
        /// Bound by the date fields. SetzeDatumsfelderEnabled keeps it equal to Geburtsdatum !=
        /// null.
        /// </summary>
        public bool SindDatumsfelderEnabled
        {
            get
            {
                return _sindDatumsfelderEnabled;
            }

            set
            {
                _sindDatumsfelderEnabled = value;
                HinweisEigenschaftGeaendert("SindDatumsfelderEnabled");
            }
        }

        #endregion Properties Datum

        #region Methoden Allgemein

        /// <summary>
        /// Visibilities are recomputed before the texts. Both depend only on the current
        /// ArtAnzeigeDiabetes and Diabetestyp, so this can be called again at any time.
        /// </summary>
        public void SetzeAbhaengigeWerte()
        {
            SetzeSichtbarkeiten();
            SetzeTexte();
        }

        /// <summary>
        /// With no birth date (null), the date fields are disabled. Any birth date enables them.
        /// </summary>
        public void SetzeDatumsfelderEnabled()
        {
            SindDatumsfelderEnabled = Geburtsdatum != null;
        }

        #endregion Methoden Allgemein

        #region Methoden Diabetestyp

        /// <summary>
        /// Runs only from the MONOGEN branch of PruefeDiabetestypSetzen. It clears the date fields
        /// that the new type does not use and leaves the others untouched.
        /// </summary>
        private void LeereDatumsfelderNichtZuDiabetestypPassend(DiabTyp diabTyp)
        {
            // neuer Diabetestyp ==> im GUI eingetragene Datumsfelder, die besser zum (alten) Diabetestyp passen?
            if (DiabTyp.IstTyp1(diabTyp))
            {
                // Each type 1 stage keeps only its own date. Stage 1 keeps the stage 1 date, stage
                // 2 keeps the stage 2 date, and stage 3 keeps the manifestation date. A type 1
                // value that matches none of these three stage checks clears nothing.
                if (DiabTyp.IstTyp1Stadium1(diabTyp))
                {
                    DiabetesTyp1Stadium2FuzzyDatum = null;
                    ManifestationFuzzyDatum = null;
                }
                else if (DiabTyp.IstTyp1Stadium2(diabTyp))
                {
                    DiabetesTyp1Stadium1FuzzyDatum = null;
                    ManifestationFuzzyDatum = null;
                }
                else if (DiabTyp.IstTyp1Stadium3(diabTyp))
                {
                    DiabetesTyp1Stadium1FuzzyDatum = null;
                    DiabetesTyp1Stadium2FuzzyDatum = null;
                }
            }
            else
            {
                // Any type other than type 1 keeps the manifestation date and loses both stage
                // dates.
                DiabetesTyp1Stadium1FuzzyDatum = null;
                DiabetesTyp1Stadium2FuzzyDatum = null;
            }
        }

        /// <summary>
        /// Decides whether a type change may go ahead, clearing dates or asking the user along the
        /// way. Returns false only when the user answers a question with something other than Yes,
        /// or when the manifestation record is flagged to stay deleted. The branches are checked in
        /// order, and the first one that matches decides.
        /// </summary>
        public bool PruefeDiabetestypSetzen(DiabTyp diabetestypAlt, DiabTyp diabetestypNeu)
        {
            bool rueckgabe = true;

            // A null old type, such as on the first assignment, is always accepted without
            // clearing anything.
            if (diabetestypAlt == null)
                rueckgabe =  true;
            else if (ArtAnzeigeDiabetes == AuflistungenStammdaten.anzeigeDiabetes.MONOGEN)
            {
                // In MONOGEN mode nothing is asked. The fitting dates are cleared only when the
                // stored values of the old and new type differ, and the change is always allowed.
                if (AuswahlOption.holeAuswahlSpeicherWert(diabetestypAlt).Equals(AuswahlOption.holeAuswahlSpeicherWert(diabetestypNeu)) == false)
                    LeereDatumsfelderNichtZuDiabetestypPassend(diabetestypNeu);
                rueckgabe = true;
            }
            // War Typ1-Vorstufe-Button gedrückt?
            else if (DiabTyp.IstVorstufeTyp1(diabetestypAlt) == false && DiabTyp.IstVorstufeTyp1(diabetestypNeu))
            {
                rueckgabe = SetzeDiabetestypAufVorstufeTyp1(diabetestypNeu);
            }
            // Keine Vorstufe gedrückt
            else
            {
                // Behandelt folgenden Fall:  
                // - Geburtsdatum = null (trotzdem schon Diabetestyp 1 Stadium 1 vorhanden)
                // - Stadium 1 vorhanden (ist gecoerced!), Stadium 2 vorhanden
                // - User klickt Button Typ 1 Stadium 2 (ist ok bzg. Geburtsdatum = null)
                // - User klickt Button Typ 1 Stadium 3 (Datum Typ 1 Stadium 1 muss gelöscht werden, da hier datumlos geht)
                if (DiabTyp.IstTyp1(diabetestypAlt) && DiabTyp.IstTyp1(diabetestypNeu) == false
                    && ((DiabetesTyp1Stadium1FuzzyDatum?.datum != null) || (DiabetesTyp1Stadium2FuzzyDatum?.datum != null)))
                {
                    // This branch is entered only when the stage 1 or stage 2 date is set, so the
                    // matching FuzzyDatum is not null and a key is found. For example, with only a
                    // stage 2 date, the key is wbMeldungAendernDiabetestypDatumStadium2Loeschen.
                    string hinweisBenutzerlerntemplate = HoleWoerterbuchschluesselLoeschenStadien();
                    if (string.IsNullOrEmpty(hinweisBenutzerlerntemplate) == false)
                    {
                        if (StelleFrageAendernDiabetestypUeberWoerterbucheintrag(hinweisBenutzerlerntemplate, diabetestypNeu).Equals(System.Windows.MessageBoxResult.Yes))
                        {
                            // The suppression flag is true while both stage dates are cleared and
                            // false again before the method returns.
                            SollNachfrageUnterbundenWerden = true;
                            DiabetesTyp1Stadium1FuzzyDatum = null;
                            DiabetesTyp1Stadium2FuzzyDatum = null;
                            SollNachfrageUnterbundenWerden = false;
                            rueckgabe = true;
                        }
                        else
                            rueckgabe=  false;
                    }
                }
                // Behandelt wenn
                // - Stadium1 + Stadium 2 vorhanden
                // - Button "Typ 1 Stadium 1" gedrückt ==> Stadium 2 löschen?
                else if (DiabTyp.IstTyp1Stadium1(diabetestypAlt) == false && DiabTyp.IstTyp1Stadium1(diabetestypNeu)
                    && DiabetesTyp1Stadium2FuzzyDatum?.datum != null)
                {
                    // Moving onto stage 1 while a stage 2 date exists asks whether to clear the
                    // stage 2 date. A No answer rejects the whole type change.
                    if (StelleFrageAendernDiabetestypUeberWoerterbucheintrag("wbMeldungAendernDiabetestypDatumStadium2Loeschen", diabetestypNeu).Equals(System.Windows.MessageBoxResult.Yes))
                    {
                        SollNachfrageUnterbundenWerden = true;
                        DiabetesTyp1Stadium2FuzzyDatum = null;
                        SollNachfrageUnterbundenWerden = false;
                        rueckgabe = true;
                    }
                    else
                        rueckgabe = false;
                }
            }

            // If none of the cases above matched, rueckgabe keeps its initial true, so the change
            // goes ahead without a question.
            return rueckgabe;
        }

        #endregion Methoden Diabetestyp

        #region Methoden Klasse Procedere

        /// <summary>
        /// Result by mode: GANZE and STUDIENTEILNAHME show the subtype buttons, while MONOGEN and
        /// any other value hide them.
        /// </summary>
        private Visibility HoleSichtbarkeitButtonsDiabetesUntertyp()
        {
            switch (ArtAnzeigeDiabetes)
            {
                case AuflistungenStammdaten.anzeigeDiabetes.GANZE:
                    return Visibility.Visible;

                case AuflistungenStammdaten.anzeigeDiabetes.MONOGEN:
                    return Visibility.Collapsed;

                case AuflistungenStammdaten.anzeigeDiabetes.STUDIENTEILNAHME:
                    return Visibility.Visible;

                default:
                    return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Shown only in GANZE mode, and even there it is hidden while the type is a type 1
        /// preliminary stage.
        /// </summary>
        private Visibility HoleSichtbarkeitButtonManifestation()
        {
            Visibility rueckgabe = Visibility.Collapsed;
            if (ArtAnzeigeDiabetes.Equals(AuflistungenStammdaten.anzeigeDiabetes.GANZE))
            {
                rueckgabe = Visibility.Visible;

                if (DiabTyp.IstVorstufeTyp1(Diabetestyp))
                    rueckgabe = Visibility.Collapsed;
            }

            return rueckgabe;
        }

        /// <summary>
        /// Visible in every mode, except that it is hidden for type 1 preliminary stages.
        /// </summary>
        private Visibility HoleSichtbarkeitManifestationsdatum()
        {
            Visibility rueckgabe = Visibility.Visible;
            if (DiabTyp.IstVorstufeTyp1(Diabetestyp))
                rueckgabe = Visibility.Collapsed;
            return rueckgabe;
        }

        /// <summary>
        /// In GANZE and STUDIENTEILNAHME, the stage 1 date is shown for any type 1 value. MONOGEN
        /// shows it only for stage 1, and any other mode hides it.
        /// </summary>
        private Visibility HoleSichtbarkeitStadium1()
        {
            Visibility rueckgabe = Visibility.Collapsed;

            switch (ArtAnzeigeDiabetes)
            {
                case AuflistungenStammdaten.anzeigeDiabetes.GANZE:
                case AuflistungenStammdaten.anzeigeDiabetes.STUDIENTEILNAHME:
                    if (DiabTyp.IstTyp1(Diabetestyp))
                        rueckgabe = Visibility.Visible;
                    break;

                case AuflistungenStammdaten.anzeigeDiabetes.MONOGEN:
                    if (DiabTyp.IstTyp1Stadium1(Diabetestyp))
                        rueckgabe = Visibility.Visible;
                    break;
            }

            return rueckgabe;
        }

        /// <summary>
        /// In GANZE and STUDIENTEILNAHME, the stage 2 date is shown for stage 2 and stage 3.
        /// MONOGEN shows it only for stage 2. Other modes hide it.
        /// </summary>
        private Visibility HoleSichtbarkeitStadium2()
        {
            Visibility rueckgabe = Visibility.Collapsed;

            switch (ArtAnzeigeDiabetes)
            {
                case AuflistungenStammdaten.anzeigeDiabetes.GANZE:
                case AuflistungenStammdaten.anzeigeDiabetes.STUDIENTEILNAHME:
                    if (DiabTyp.IstTyp1Stadium2(Diabetestyp) || DiabTyp.IstTyp1Stadium3(Diabetestyp))
                        rueckgabe = Visibility.Visible;
                    break;

                case AuflistungenStammdaten.anzeigeDiabetes.MONOGEN:
                    if (DiabTyp.IstTyp1Stadium2(Diabetestyp))
                        rueckgabe = Visibility.Visible;
                    break;
            }

            return rueckgabe;
        }

        /// <summary>
        /// Builds the messages shown before switching to a type 1 preliminary stage. The list holds
        /// 0, 1 or 2 entries, and an empty list means there is nothing to lose, so the change is
        /// allowed without asking.
        /// </summary>
        private List<string> HoleMeldungDiabetestypVonManifestiertZuVorstufe()
        {
            List<string> meldung = new List<string>();

            if (ManifestationFuzzyDatum?.datum != null)
            {
                // Stammdaten is dereferenced here without a null check, so this path needs the
                // Stammdaten property to be set.
                List<string> stammdatenDiabetesmanifestation = Stammdaten.HoleListeFeldbezeichnungenVonManinfestationsdatumAbhaengig();
                if (stammdatenDiabetesmanifestation != null && stammdatenDiabetesmanifestation.Count > 0)
                {
                    string überschrift = SprachDateien.ladeZeichenKetten("wbMeldungAendernDiabetestypDatumManifestationUndWeitereLoeschen");
                    string trenner = "\r\n - ";
                    // With the fields ["A", "B"], the message becomes heading + "\r\n - " +
                    // manifestation label + "\r\n - A\r\n - B", which gives one bullet line per
                    // affected field.
                    string weitereFelder = string.Join(trenner, stammdatenDiabetesmanifestation);
                    meldung.Add(überschrift + trenner + SprachDateien.ladeZeichenKetten("wbManifestationsdatum") + trenner + weitereFelder);
                }
                else
                    meldung.Add(SprachDateien.ladeZeichenKetten("wbMeldungAendernDiabetestypDatumManifestationLoeschen"));
            }

            // The manifestation record message is added only in GANZE mode, and only when a record
            // exists. This holds even when no manifestation date is set.
            if (ArtAnzeigeDiabetes == AuflistungenStammdaten.anzeigeDiabetes.GANZE && IstManifestationsdatensatzVorhanden)
                meldung.Add(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungAendernDiabetestypDatensatzManifestationLoeschen", SprachDateien.ladeZeichenKetten("wbManifestationDetails")));

            return meldung;
        }

        /// <summary>
        /// Picks the message key for the stage dates that are present: both, stage 1 only, or stage
        /// 2 only. It returns an empty string when neither FuzzyDatum object exists.
        /// </summary>
        private string HoleWoerterbuchschluesselLoeschenStadien()
        {
            string hinweisBenutzerlerntemplate = string.Empty;

            if ((DiabetesTyp1Stadium1FuzzyDatum != null) && (DiabetesTyp1Stadium2FuzzyDatum != null))
                hinweisBenutzerlerntemplate = "wbMeldungAendernDiabetestypDatumStadienLoeschen";
            else if (DiabetesTyp1Stadium1FuzzyDatum != null)
                hinweisBenutzerlerntemplate = "wbMeldungAendernDiabetestypDatumStadium1Loeschen";
            else if (DiabetesTyp1Stadium2FuzzyDatum != null)
                hinweisBenutzerlerntemplate = "wbMeldungAendernDiabetestypDatumStadium2Loeschen";

            return hinweisBenutzerlerntemplate;
        }

        /// <summary>
        /// Loads the message text for the key and uses a single space as the separator between
        /// heading and message.
        /// </summary>
        private MessageBoxResult StelleFrageAendernDiabetestypUeberWoerterbucheintrag(string woerterbuchschluessel, DiabTyp diabetestypNeu)
        {
            return StelleFrageAendernDiabetestyp(SprachDateien.ladeZeichenKetten(woerterbuchschluessel), diabetestypNeu, " ");
        }

        /// <summary>
        /// Changes the entries of the list it is given. With more than one entry, each entry gets a
        /// "... " prefix and the heading ends in " ...". For example, ["x", "y"] becomes "...
        /// x\r\n... y" after heading + " ...\r\n". A single entry is appended after a plain space.
        /// </summary>
        private MessageBoxResult StelleFrageAendernDiabetestyp(List<string> liste, DiabTyp diabetestypNeu)
        {
            string trenner = liste.Count > 1 ? " ...\r\n" : " ";
            if (liste.Count > 1)
                for (int i = 0; i < liste.Count; i++)
                    liste[i] = "... " + liste[i];

            return StelleFrageAendernDiabetestyp(string.Join("\r\n", liste), diabetestypNeu, trenner);
        }

        /// <summary>
        /// Final text: a heading naming the new type's long name, the separator, the message, a
        /// blank line, and the confirmation question. diabetestypNeu must not be null because its
        /// bezeichnungLang is read.
        /// </summary>
        private MessageBoxResult StelleFrageAendernDiabetestyp(string meldung, DiabTyp diabetestypNeu, string trenner)
        {
            string ueberschrift = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungAendernDiabetestyp", diabetestypNeu.bezeichnungLang);

            string meldungFrage = SprachDateien.ladeZeichenKetten("wbMeldungFrageAendernDiabetestyp");
            string meldungFrageDetails = ueberschrift + trenner + meldung + "\r\n\r\n" + meldungFrage;

            // The caller proceeds only when the result is MessageBoxResult.Yes. Any other answer
            // counts as a refusal.
            MessageBoxResult ergebnis = StelleFrageMitWarnung(meldungFrageDetails, SprachDateien.ladeZeichenKetten("wbAendernDiabetestyp"));
            return ergebnis;
        }

        private MessageBoxResult StelleFrageMitWarnung(string meldungFrage, string ueberschrift)
        {
            return MeldungFrage.meldungFrage(meldungFrage, ueberschrift, MessageBoxImage.Exclamation);
        }

        /// <summary>
        /// Handles a switch from a non-preliminary type onto a type 1 preliminary stage. If there
        /// is something to lose, the user must confirm. The manifestation date is then cleared, and
        /// for stage 1 the stage 2 date is cleared as well.
        /// </summary>
        private bool SetzeDiabetestypAufVorstufeTyp1(DiabTyp diabetestypNeu)
        {
            // When the list is empty, no question is shown and the method returns true.
            List<string> meldung = HoleMeldungDiabetestypVonManifestiertZuVorstufe();
            if (meldung != null && meldung.Count > 0)
            {
                // 1. Meldung: L:-Inhalt "wbMeldungAendernDiabetestyp" plus "wbMeldungFrageAendernDiabetestyp"
                // 2. bisherige Dateneingaben werden gelöscht. Weitermachen?
                if (StelleFrageAendernDiabetestyp(meldung, diabetestypNeu).Equals(System.Windows.MessageBoxResult.Yes))
                {
                    bool istSetzenErlaubt = true;
                    if (IstManifestationsdatensatzVorhanden)
                    {
                        // The property is assigned before it is read. The check below can
                        // therefore only refuse if its effective value differs from the one just
                        // written after the assignment, for example because a binding or another
                        // property handler changed it.
                        ArtVorgehenManifestationsdatensatz = AuflistungenStammdaten.ArtVorgehenManifestationsdatensatz.KONZENTRATSDATENLOESCHTMERKERGESETZT;
                        if (ArtVorgehenManifestationsdatensatz.Equals(AuflistungenStammdaten.ArtVorgehenManifestationsdatensatz.DATENSATZMUSSGELOESCHTBLEIBEN))
                            istSetzenErlaubt = false;
                    }

                    if (istSetzenErlaubt)
                    {
                        // kein Message-Box-Aufruf
                        SollNachfrageUnterbundenWerden = true;
                        // The suppression flag wraps the clearing so that the flag reads true
                        // while these dates are set to null.
                        ManifestationFuzzyDatum = null;
                        if (DiabTyp.IstTyp1Stadium1(diabetestypNeu))
                            DiabetesTyp1Stadium2FuzzyDatum = null;
                        SollNachfrageUnterbundenWerden = false;
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            else
                return true;
        }

        #endregion Methoden Klasse Procedere

        #region Methoden Klasse Procedere (Hilfsmethoden)

        /// <summary>
        /// Stage 1 is set before stage 2. Each setter recomputes the column widths, and both passes
        /// yield the same widths, because they depend on the stage 1 visibility.
        /// </summary>
        private void SetzeSichtbarkeiten()
        {
            SichtbarkeitButtonsDiabetesUntertyp = HoleSichtbarkeitButtonsDiabetesUntertyp();
            SichtbarkeitButtonManifestation = HoleSichtbarkeitButtonManifestation();
            SichtbarkeitStadium1 = HoleSichtbarkeitStadium1();
            SichtbarkeitStadium2 = HoleSichtbarkeitStadium2();
            SichtbarkeitManifestationsdatum = HoleSichtbarkeitManifestationsdatum();
        }

        /// <summary>
        /// Picks dictionary keys from the type. The defaults are the "since" label and empty button
        /// texts. Type 0 changes the date label and the button texts, stage 3 of type 1 changes
        /// only the date label, and type 3 changes only the button texts.
        /// </summary>
        private void SetzeTexte()
        {
            string woerterbcuchSchluesselManifestation = "wbDiabetesSeit";
            string woerterbcuchSchluesselButton = string.Empty;
            string woerterbcuchSchluesselButtonInfo = string.Empty;

            if (DiabTyp.IstTyp0(Diabetestyp))
            {
                woerterbcuchSchluesselManifestation = "wbDiagnoseAm";
                woerterbcuchSchluesselButton = "wbDiabetestyp0Untertyp";
                woerterbcuchSchluesselButtonInfo = "wbDiabetestyp0UntertypInfo";
            }
            if (DiabTyp.IstTyp1Stadium3(Diabetestyp))
                woerterbcuchSchluesselManifestation = "wbStadium3Seit";
            if (DiabTyp.IstTyp3(Diabetestyp))
            {
                woerterbcuchSchluesselButton = "wbDiabetestyp3Untertyp";
                woerterbcuchSchluesselButtonInfo = "wbDiabetestyp3UntertypInfo";
            }

            BeschriftungManifestationsdatum = LadeWoerterbucheintrag(woerterbcuchSchluesselManifestation);
            // The type's short date name serves as a dictionary key. With no type set, the key is
            // null, LadeWoerterbucheintrag returns an empty string, and that empty string is what
            // gets substituted into the template.
            StatusBarTextManifestationsdatum = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbDatumFuzzyNachGeburtInfo", LadeWoerterbucheintrag(Diabetestyp?.BezeichnungDiabetesDatumKurz));
            // An empty key, which any type other than 0 and 3 leaves here, produces an empty
            // button label and an empty status text.
            BeschriftungButtonUntertyp = LadeWoerterbucheintrag(woerterbcuchSchluesselButton);
            StatusBarTextButtonUntertyp = LadeWoerterbucheintrag(woerterbcuchSchluesselButtonInfo);
        }

        /// <summary>
        /// A null or empty key returns string.Empty without asking the language files, so the
        /// labels stay blank instead of failing.
        /// </summary>
        private string LadeWoerterbucheintrag(string woerterbuchschluessel)
        {
            string rueckgabe = string.Empty;
            if (string.IsNullOrEmpty(woerterbuchschluessel) == false)
                rueckgabe = SprachDateien.ladeZeichenKetten(woerterbuchschluessel);
            return rueckgabe;
        }

        /// <summary>
        /// When stage 1 is visible, columns 1 and 2 share the space equally and column 3 gets width
        /// 0. Otherwise column 1 gets width 0 and columns 2 and 3 share the space.
        /// </summary>
        private void SetzeBreiteSpaltenVorstufen(Visibility sichtbarkeitStadium1, Visibility sichtbarkeitStadium2)
        {
            if (sichtbarkeitStadium1 == Visibility.Visible)
            {
                BreiteSpalte1Vorstufen = "*";
                BreiteSpalte2Vorstufen = "*";
                BreiteSpalte3Vorstufen = BREITESPALTEGRID0;
            }
            else
            {
                BreiteSpalte1Vorstufen = BREITESPALTEGRID0;
                BreiteSpalte2Vorstufen = "*";
                BreiteSpalte3Vorstufen = "*";
            }
        }

        #endregion Methoden Klasse Procedere (Hilfsmethoden)

        #region Methoden

        /// <summary>
        /// With no subscriber, nothing happens. The null-conditional call protects against an event
        /// that has no handlers.
        /// </summary>
        protected void HinweisEigenschaftGeaendert(string eigenschaft)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(eigenschaft));
        }
        #endregion Methoden

        #region Ereignisse

        /// <summary>
        /// Any change of display mode recomputes the visibilities and texts. Exceptions are
        /// reported and do not escape the property system.
        /// </summary>
        private static void BeiAendernWertArtAnzeigeDiabetes(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (d is DiabetesAngaben diabetesangaben)
                {
                    if (e.NewValue is AuflistungenStammdaten.anzeigeDiabetes anzeigeDiabetes)
                    {
                        diabetesangaben.SetzeAbhaengigeWerte();
                    }
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Runs after coercion. A null new value is ignored, so clearing the type skips the checks,
        /// the derived values and the Stammdaten refresh.
        /// </summary>
        private static void BeiAendernWertDiabetestyp(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (d is DiabetesAngaben diabetesangaben)
                {
                    if (e.NewValue is DiabTyp diabetestypNeu)
                    {
                        // The old value can be null on the first assignment, and
                        // PruefeDiabetestypSetzen accepts that case directly.
                        DiabTyp diabetestypAlt = (DiabTyp)e.OldValue;
                        // On rejection, the old type is assigned back. That assignment re-enters
                        // this callback with old and new swapped, so PruefeDiabetestypSetzen runs
                        // again for the reverse change.
                        if (diabetesangaben.PruefeDiabetestypSetzen(diabetestypAlt, diabetestypNeu))
                        {
                            diabetesangaben.SetzeAbhaengigeWerte();
                            // Stammdaten may be unset, in which case the null-conditional calls
                            // skip the refresh. The derived values of this control are still
                            // updated.
                            diabetesangaben.Stammdaten?.AktualisierePatientenInfoDiabetes();
                            diabetesangaben.Stammdaten?.PruefeStudienteilnahmeVorstufen();
                        }
                        else
                            diabetesangaben.Diabetestyp = diabetestypAlt;
                    }
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// A DateTime? arrives here either boxed as a DateTime or as null, so each change
        /// recomputes whether the date fields are enabled.
        /// </summary>
        private static void BeiAendernWertGeburtsdatum(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (d is DiabetesAngaben diabetesangaben)
                {
                    if (e.NewValue is DateTime || e.NewValue == null)
                        diabetesangaben.SetzeDatumsfelderEnabled();
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Forwards only the datum part of the fuzzy birth date, which in turn triggers
        /// BeiAendernWertGeburtsdatum.
        /// </summary>
        private static void BeiAendernWertGeburtsdatumFuzzy(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (d is DiabetesAngaben diabetesangaben)
                {
                    if (e.NewValue is FuzzyDatum geburtsdatum)
                        diabetesangaben.Geburtsdatum = geburtsdatum.datum;
                    else if (e.NewValue == null)
                    {
                        diabetesangaben.Geburtsdatum = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Coercion callback for Diabetestyp. It returns the proposed value unless the gender check
        /// fails, and on an exception the proposed value passes through unchanged.
        /// </summary>
        private static object CoerceDiabetestyp(DependencyObject d, object value)
        {
            object rueckagabe = value;
            try
            {
                if (d is DiabetesAngaben diabetesangaben)
                {
                    if (value is DiabTyp diabetestyp)
                    {
                        // Returning the current type when validation fails leaves the effective
                        // value unchanged, so BeiAendernWertDiabetestyp is not called for the
                        // refused value.
                        if (!BasisEingabeStammdaten.ValidiereGeschlechtDiabetestyp(true, diabetestyp, diabetesangaben.Geschlecht))
                            rueckagabe = diabetesangaben.Diabetestyp;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is reported, and execution continues so that the proposed value is
                // still returned.
                Fehlermeldungen.meldungNormal(ex);
            }

            return rueckagabe;
        }

        #endregion Ereignisse
    }
}
