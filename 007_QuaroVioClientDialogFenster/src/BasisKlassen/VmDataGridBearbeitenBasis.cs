/*
 * Base view model for dialogs that show a list of records and edit one record at a time. The two
 * flags listeAktiv and bearbeitungAktiv switch between list mode and edit mode. Creating or
 * editing a record enters edit mode, putting a new record or a copy of the selected one into
 * datensatzBearbeitung. Both initialisiere and cancel reload the list through ladeDaten and return
 * to list mode. _modusBearbeitung records whether the current edit is of a new or an existing
 * record. Commands are created lazily, and the edit commands are enabled by a selection. Delete
 * additionally needs administrator rights.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.DialogFenster.BasisKlassen
{
    public abstract class VmDataGridBearbeitenBasis : VmDialogFensterEingabeBasis
    {
        /// <summary>
        /// Starts as bearbeiten. datensatzAnlegen switches it to neu, while bearbeiteDatensatz,
        /// bearbeiteDatensatzZusatz and initialisiere set it back to bearbeiten.
        /// </summary>
        protected modusBearbeitung _modusBearbeitung = modusBearbeitung.bearbeiten;
        private BasisEingabe _datensatzSelektiert;
        private BasisEingabe _datensatzBearbeitung;
        private List<Daten.Datenstrukturen.BasisEingabe> _listeDaten;
        /// <summary>
        /// Both flags start false. initialisiere sets list mode, and the create and edit methods
        /// flip both flags to edit mode.
        /// </summary>
        private Boolean _listeAktiv = false;
        private Boolean _bearbeitungAktiv = false;
        private ControlTemplate _vorlageVektorButton;
        /// <summary>
        /// The management controls start visible and the extra button starts collapsed; subclasses
        /// change these through the notifying setters.
        /// </summary>
        private Visibility _sichtbarkeitSteuerelementeVerwaltung = Visibility.Visible;
        private Visibility _sichtbarkeitButtonZusatz = Visibility.Collapsed;
        private RelayCommand _kommandoAnlegenEintrag;
        private RelayCommand _kommandoBearbeiteEintrag;
        private RelayCommand _kommandoBearbeiteEintragZusatz;
        private RelayCommand _kommandoAktionEintragZusatz;
        private RelayCommand _kommandoLoescheEintrag;
        public VmDataGridBearbeitenBasis()
        {
            // This runs in the base constructor, so quelleVektor is a virtual call made before the
            // derived constructor body runs. An override must therefore not depend on state that
            // the derived constructor sets.
            vorlageVektorButton = ladeRessource<ControlTemplate>(quelleVektor);
        }
        public abstract string quelleVektor { get; }
        /// <summary>
        /// These defaults return empty strings; subclasses override them to supply a title or the
        /// dictionary keys for the extra buttons.
        /// </summary>
        public virtual string beschriftungTitel { get { return string.Empty; } }
        protected abstract string textBeschriftungButton { get; }
        public virtual string wbSchluesselButtonZusatz { get { return string.Empty; } }
        public virtual string wbSchluesselButtonAktionZusatz { get { return string.Empty; } }
        public BasisEingabe datensatzSelektiert
        {
            get
            {
                return _datensatzSelektiert;
            }
            set
            {
                _datensatzSelektiert = value;
                HinweisEigenschaftGeaendert(nameof(datensatzSelektiert));
            }
        }
        public BasisEingabe datensatzBearbeitung
        {
            get
            {
                return _datensatzBearbeitung;
            }
            set
            {
                _datensatzBearbeitung = value;
                HinweisEigenschaftGeaendert(nameof(datensatzBearbeitung));
            }
        }
        public List<BasisEingabe> listeDaten
        {
            get
            {
                return _listeDaten;
            }
            set
            {
                _listeDaten = value;
                HinweisEigenschaftGeaendert(nameof(listeDaten));
            }
        }
        public Boolean listeAktiv
        {
            get
            {
                return _listeAktiv;
            }
            set
            {
                _listeAktiv = value;
                HinweisEigenschaftGeaendert(nameof(listeAktiv));
            }
        }
        public Boolean bearbeitungAktiv
        {
            get
            {
                return _bearbeitungAktiv;
            }
            set
            {
                _bearbeitungAktiv = value;
                HinweisEigenschaftGeaendert(nameof(bearbeitungAktiv));
            }
        }
        public ControlTemplate vorlageVektorButton
        {
            get
            {
                return _vorlageVektorButton;
            }
            // The setter raises no change notification; the value is assigned in the constructor.
            protected set
            {
                _vorlageVektorButton = value;
            }
        }
        public Visibility sichtbarkeitSteuerelementeVerwaltung
        {
            get
            {
                return _sichtbarkeitSteuerelementeVerwaltung;
            }
            set
            {
                _sichtbarkeitSteuerelementeVerwaltung = value;
                HinweisEigenschaftGeaendert(nameof(sichtbarkeitSteuerelementeVerwaltung));
            }
        }
        public Visibility SichtbarkeitButtonZusatz
        {
            get
            {
                return _sichtbarkeitButtonZusatz;
            }
            set
            {
                _sichtbarkeitButtonZusatz = value;
                HinweisEigenschaftGeaendert(nameof(SichtbarkeitButtonZusatz));
            }
        }
        public string beschriftungButtonHinzufuegen
        {
            get
            {
                // Each caption passes its action key, together with the resolved text of
                // textBeschriftungButton, to erstelleBeschriftungButton.
                return erstelleBeschriftungButton("wbMeldungHinzufuegen");
            }
        }
        public string beschriftungButtonBearbeiten
        {
            get
            {
                return erstelleBeschriftungButton("wbMeldungBearbeiten");
            }
        }
        public string beschriftungButtonBearbeitenZusatz
        {
            get
            {
                // Uses the overridable key, which stays empty unless a subclass overrides
                // wbSchluesselButtonZusatz.
                return erstelleBeschriftungButton(wbSchluesselButtonZusatz);
            }
        }
        public string beschriftungButtonAktionZusatz
        {
            get
            {
                return erstelleBeschriftungButton(wbSchluesselButtonAktionZusatz);
            }
        }
        public string beschriftungButtonLoeschen
        {
            get
            {
                return erstelleBeschriftungButton("wbMeldungLoeschen");
            }
        }
        public RelayCommand kommandoAnlegenEintrag
        {
            get
            {
                // Each command below is built once on first access, pairing an action with its
                // can-execute check, and is then reused.
                if (_kommandoAnlegenEintrag == null)
                {
                    _kommandoAnlegenEintrag = new RelayCommand(datensatzAnlegen,
                        kannDatensatzAngelegtWerden);
                }
                return _kommandoAnlegenEintrag;
            }
        }
        public RelayCommand kommandoBearbeiteEintrag
        {
            get
            {
                if (_kommandoBearbeiteEintrag == null)
                {
                    _kommandoBearbeiteEintrag = new RelayCommand(bearbeiteDatensatz,
                        kannDatensatzBearbeitetWerden);
                }
                return _kommandoBearbeiteEintrag;
            }
        }
        public RelayCommand kommandoBearbeiteEintragZusatz
        {
            get
            {
                if (_kommandoBearbeiteEintragZusatz == null)
                {
                    _kommandoBearbeiteEintragZusatz = new RelayCommand(bearbeiteDatensatzZusatz,
                        kannZusatzButtonGedruecktWerden);
                }
                return _kommandoBearbeiteEintragZusatz;
            }
        }
        public RelayCommand kommandoAktionEintragZusatz
        {
            get
            {
                if (_kommandoAktionEintragZusatz == null)
                {
                    _kommandoAktionEintragZusatz = new RelayCommand(AktionEintragZusatz,
                        kannZusatzaktionAusgefuehrtWerden);
                }
                return _kommandoAktionEintragZusatz;
            }
        }
        public RelayCommand kommandoLoescheEintrag
        {
            get
            {
                if (_kommandoLoescheEintrag == null)
                {
                    _kommandoLoescheEintrag = new RelayCommand(loescheDatensatz,
                        kannDatensatzGeloeschtWerden);
                }
                return _kommandoLoescheEintrag;
            }
        }
        protected void datensatzAnlegen()
        {
            // The steps run in order: the flags flip, the mode is set, the new record is created,
            // and then the subclass hook runs. As a result, datensatzAnlegenPost already sees edit
            // mode and the new datensatzBearbeitung.
            listeAktiv = false;
            bearbeitungAktiv = true;
            _modusBearbeitung = modusBearbeitung.neu;
            datensatzBearbeitung = erstelleNeuenDatensatz();
            datensatzAnlegenPost();
        }
        protected void bearbeiteDatensatz()
        {
            bearbeitungAktiv = true;
            listeAktiv = false;
            _modusBearbeitung = modusBearbeitung.bearbeiten;
            // The record being edited comes from erstelleKopieSelektiertesElement, not from
            // datensatzSelektiert directly.
            datensatzBearbeitung = erstelleKopieSelektiertesElement();
            datensatzBearbeitenPost();
        }
        /// <summary>
        /// Performs the same steps as bearbeiteDatensatz, but ends with the separate hook
        /// datensatzBearbeitenZusatzPost.
        /// </summary>
        private void bearbeiteDatensatzZusatz()
        {
            bearbeitungAktiv = true;
            listeAktiv = false;
            _modusBearbeitung = modusBearbeitung.bearbeiten;
            datensatzBearbeitung = erstelleKopieSelektiertesElement();
            datensatzBearbeitenZusatzPost();
        }
        /// <summary>
        /// Empty by default; the extra action command calls it whenever its can-execute check
        /// passes.
        /// </summary>
        protected virtual void AktionEintragZusatz() { }
        protected abstract void loescheDatensatz();
        protected abstract List<Daten.Datenstrukturen.BasisEingabe> ladeDaten();
        protected abstract BasisEingabe erstelleKopieSelektiertesElement();
        protected abstract BasisEingabe erstelleNeuenDatensatz();
        protected abstract void datensatzAnlegenPost();
        protected abstract void datensatzBearbeitenPost();
        protected abstract void datensatzBearbeitenZusatzPost();
        protected abstract void setzeValidierungErlaubt();
        /// <summary>
        /// By default, creating is always allowed, and the edit and extra checks need only a
        /// selection. These virtual checks can be tightened by overrides, as
        /// VmDataGridBearbeitenBerechtigungenBasis does.
        /// </summary>
        protected virtual Boolean kannDatensatzAngelegtWerden()
        {
            return true;
        }
        protected virtual Boolean kannDatensatzBearbeitetWerden()
        {
            return IstDatensatzSelektiert();
        }
        protected virtual Boolean kannZusatzButtonGedruecktWerden()
        {
            return IstDatensatzSelektiert();
        }
        protected virtual Boolean kannZusatzaktionAusgefuehrtWerden()
        {
            return IstDatensatzSelektiert();
        }
        /// <summary>
        /// This check is private and not virtual, so delete always needs both administrator rights
        /// and a selection, whatever a subclass overrides.
        /// </summary>
        private Boolean kannDatensatzGeloeschtWerden()
        {
            return IstButtonKlickbar(IstDatensatzSelektiert);
        }
        private Boolean IstDatensatzSelektiert()
        {
            return datensatzSelektiert != null;
        }
        protected Boolean IstButtonKlickbar(Func<bool> funktionBasisklasse)
        {
            // The && short-circuits, so the passed check runs only when rights are present. For
            // example, with rights but no selection, IstButtonKlickbar(IstDatensatzSelektiert)
            // returns false.
            return adminrechteVorhanden && funktionBasisklasse();
        }
        protected virtual void initialisiere()
        {
            // The list is reloaded first; then the view returns to list mode, the edited record is
            // cleared and the mode is reset.
            listeAktualisieren();
            bearbeitungAktiv = false;
            listeAktiv = true;
            datensatzBearbeitung = null;
            _modusBearbeitung = modusBearbeitung.bearbeiten;
        }
        private string erstelleBeschriftungButton(string woerterbucheintragBeschriftung)
        {
            // The action key and the resolved caption text are handed to
            // ersetzeZeichenketteBenachrichtigung, whose result becomes the button label.
            return ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(woerterbucheintragBeschriftung, ladeZeichenKetten(textBeschriftungButton));
        }
        protected void listeAktualisieren()
        {
            // Replaces listeDaten with whatever ladeDaten returns, which raises change
            // notification for the whole list.
            listeDaten = ladeDaten();
        }
        protected override void eingabeAbbrechen()
        {
            // Cancel here reinitialises, which discards the edited record and reloads the list,
            // instead of setting dialogErgebnis to false as VmDialogFensterBasis does.
            initialisiere();
        }
    }
}
