/*
 * Abstract base for screens that list, create, edit, delete, assign or merge further data records.
 * The value of artSuche decides which buttons are visible, which list loader ladeListe calls, and
 * whether status text and headings are replaced. Commands are created lazily and call virtual
 * hooks that are empty here or return false. Until a derived class overrides them, edit, assign,
 * select, delete and merge commands stay disabled. datensaetzeGefunden and setzeDatensatzVorhanden
 * turn a hit count into status bar text and the visibility of the no-records hint.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenSuche;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.DialogFenster;
using System;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.Suche.ViewModels.BasisViewModels
{
    public abstract class VmWeitereDatenVerwaltungBasis : VmDatenLoeschenMitUebergabeBasis
    {

        #region Properties

        #region DatensatzVorhanden
        /// <summary>
        /// Like the A and B variants, this starts Collapsed. setzeDatensatzVorhanden sets it
        /// Visible for zero hits; this class never changes the A and B variants.
        /// </summary>
        private Visibility _datensatzVorhanden = Visibility.Collapsed;

        public Visibility datensatzVorhanden
        {
            set
            {
                _datensatzVorhanden = value;
                HinweisEigenschaftGeaendert("datensatzVorhanden");
            }
            get => _datensatzVorhanden;
        }
        #endregion DatensatzVorhanden

        private Visibility _datensatzVorhandenA = Visibility.Collapsed;

        public Visibility datensatzVorhandenA
        {
            set
            {
                _datensatzVorhandenA = value;
                HinweisEigenschaftGeaendert("datensatzVorhandenA");
            }
            get => _datensatzVorhandenA;
        }

        private Visibility _datensatzVorhandenB = Visibility.Collapsed;

        public Visibility datensatzVorhandenB
        {
            set
            {
                _datensatzVorhandenB = value;
                HinweisEigenschaftGeaendert("datensatzVorhandenB");
            }
            get => _datensatzVorhandenB;
        }

        #region buttonZuordnungSichtbar
        /// <summary>
        /// Computed from artSuche on every read. It is Visible only for uebersichtFuerZuordnung and
        /// demPatientenZugeordnet; every other mode, including auswahlSuche, falls to Collapsed.
        /// </summary>
        public Visibility buttonZuordnungSichtbar
        {
            get
            {
                switch (artSuche)
                {
                    case suchmaskeWeitere.uebersicht:
                        return Visibility.Collapsed;
                    case suchmaskeWeitere.uebersichtFuerZuordnung:
                        return Visibility.Visible;
                    case suchmaskeWeitere.demPatientenZugeordnet:
                        return Visibility.Visible;
                    case suchmaskeWeitere.zuordnungDoppelt:
                        return Visibility.Collapsed;
                    default:
                        return Visibility.Collapsed;
                }
            }
        }
        #endregion buttonZuordnungSichtbar

        #region buttonNeuSichtbar
        public Visibility buttonNeuSichtbar
        {
            get
            {
                // Creating records, like deleting them below, is hidden only when the list shows
                // records already assigned to the patient.
                if (artSuche.Equals(suchmaskeWeitere.demPatientenZugeordnet))
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }
        #endregion buttonNeuSichtbar


        #region buttonBearbeitenSichtbar
        public Visibility buttonBearbeitenSichtbar => Visibility.Visible;
        #endregion buttonBearbeitenSichtbar

        #region buttonLoeschenSichtbar
        public Visibility buttonLoeschenSichtbar
        {
            get
            {
                if (artSuche.Equals(suchmaskeWeitere.demPatientenZugeordnet))
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }
        #endregion buttonLoeschenSichtbar

        #region ueberschriftRibbon
        private string _ueberschriftRibbon;

        public string ueberschriftRibbon
        {
            set
            {
                _ueberschriftRibbon = value;
                HinweisEigenschaftGeaendert("ueberschriftRibbon");
            }

            get => _ueberschriftRibbon;
        }
        #endregion ueberschriftRibbon

        #region vorlageVektor
        private ControlTemplate _vorlageVektorZusammenspielen;

        public ControlTemplate vorlageVektorZusammenspielen
        {
            set
            {
                _vorlageVektorZusammenspielen = value;
                HinweisEigenschaftGeaendert("vorlageVektorZusammenspielen");
            }

            get => _vorlageVektorZusammenspielen;
        }
        #endregion vorlageVektor

        #region artSuche
        private suchmaskeWeitere _artSuche;

        public suchmaskeWeitere artSuche
        {
            set
            {
                _artSuche = value;
                HinweisEigenschaftGeaendert("artSuche");
            }

            get => _artSuche;
        }
        #endregion artSuche

        #region KommandoZuordnenPatient
        private RelayCommand _kommandoZuordnenPatient;

        public RelayCommand kommandoZuordnenPatient
        {
            get
            {
                if (_kommandoZuordnenPatient == null)
                {
                    // Assigning needs a selected record. Because IstDatensatzAusgewaehlt returns
                    // false here, the command is disabled until a derived class overrides it.
                    _kommandoZuordnenPatient = new RelayCommand(datensatzZuordnen, IstDatensatzAusgewaehlt);
                }
                return _kommandoZuordnenPatient;
            }
        }
        #endregion KommandoZuordnenPatient

        #region KommandoDatensatzAnlegen
        private RelayCommand _kommandoDatensatzAnlegen;

        public RelayCommand KommandoDatensatzAnlegen
        {
            get
            {
                if (_kommandoDatensatzAnlegen == null)
                {
                    _kommandoDatensatzAnlegen = new RelayCommand(DatensatzAnlegen);
                }
                return _kommandoDatensatzAnlegen;
            }
        }
        #endregion KommandoDatensatzAnlegen

        #region KommandoDatensatzBearbeiten
        private RelayCommand _kommandoDatensatzBearbeiten;

        public RelayCommand KommandoDatensatzBearbeiten
        {
            get
            {
                if (_kommandoDatensatzBearbeiten == null)
                {
                    _kommandoDatensatzBearbeiten = new RelayCommand(DatensatzBearbeiten, IstDatensatzAusgewaehlt);
                }
                return _kommandoDatensatzBearbeiten;
            }
        }
        #endregion KommandoDatensatzBearbeiten

        #region KommandoDatensatzLoeschen
        private RelayCommand _kommandoDatensatzLoeschen;

        public RelayCommand KommandoDatensatzLoeschen
        {
            get
            {
                if (_kommandoDatensatzLoeschen == null)
                {
                    // Deleting needs both admin rights and a selected record; see
                    // KannDatensatzGeloeschtWerden.
                    _kommandoDatensatzLoeschen = new RelayCommand(DatensatzLoeschen, KannDatensatzGeloeschtWerden);
                }
                return _kommandoDatensatzLoeschen;
            }
        }
        #endregion KommandoDatensatzLoeschen

        #region KommandoSucheAlle
        private RelayCommand _kommandoSucheAlle;

        public RelayCommand kommandoSucheAlle
        {
            get
            {
                if (_kommandoSucheAlle == null)
                {
                    _kommandoSucheAlle = new RelayCommand(sucheAlle);
                }
                return _kommandoSucheAlle;
            }
        }
        #endregion KommandoSucheAlle

        #region KommandoSuche
        private RelayCommand _kommandoSuche;

        public RelayCommand kommandoSuche
        {
            get
            {
                if (_kommandoSuche == null)
                {
                    _kommandoSuche = new RelayCommand(sucheDatensaetze);
                }

                return _kommandoSuche;
            }
        }
        #endregion KommandoSuche

        #region KommandoDatenZusammenfuehren
        private RelayCommand _kommandoDatensaetzeZusammenfuehren;

        public RelayCommand kommandoDatensaetzeZusammenfuehren
        {
            get
            {
                if (_kommandoDatensaetzeZusammenfuehren == null)
                {
                    // Merging is disabled unless a derived class overrides
                    // datensaetzeKoennenZusammengespieltWerden.
                    _kommandoDatensaetzeZusammenfuehren = new RelayCommand(fuehreDoppelteDatensaetzeZusammen, datensaetzeKoennenZusammengespieltWerden);
                }

                return _kommandoDatensaetzeZusammenfuehren;
            }
        }
        #endregion KommandoDatenZusammenfuehren

        #region KommandoDatensaetzeAuswaehlen
        private RelayCommand _kommandoDatensatzAuswaehlen;

        public RelayCommand kommandoDatensatzAuswaehlen
        {
            get
            {
                if (_kommandoDatensatzAuswaehlen == null)
                {
                    _kommandoDatensatzAuswaehlen = new RelayCommand(waehleDatensatzAus, IstDatensatzAusgewaehlt);
                }

                return _kommandoDatensatzAuswaehlen;
            }
        }
        #endregion KommandoDatensaetzeAuswaehlen

        #endregion Properties

        #region Methoden

        protected virtual void datensatzZuordnen()
        {

        }

        protected virtual void DatensatzAnlegen()
        {

        }

        protected virtual void DatensatzBearbeiten()
        {

        }

        protected virtual void DatensatzLoeschen()
        {

        }

        protected virtual void sucheAlle()
        {

        }

        protected virtual void sucheDatensaetze()
        {
            
        }

        protected virtual void fuehreDoppelteDatensaetzeZusammen()
        {
            
        }

        protected virtual void waehleDatensatzAus()
        {
            
        }

        /// <summary>
        /// The default false blocks every command that uses this check as its can-execute
        /// condition.
        /// </summary>
        protected virtual bool IstDatensatzAusgewaehlt()
        {
            return false;
        }

        private bool KannDatensatzGeloeschtWerden()
        {
            // Admin rights are checked first, so without them the selection check is never called.
            return adminrechteVorhanden && IstDatensatzAusgewaehlt();
        }

        public virtual bool datensaetzeKoennenZusammengespieltWerden()
        {
            return false;
        }

        /// <summary>
        /// Dispatches to one loader per mode. Three modes share the plain record loader, and any
        /// other value loads nothing. setzeLeereListe then runs in every case, including the
        /// default.
        /// </summary>
        protected void ladeListe()
        {
            switch (artSuche)
            {
                case suchmaskeWeitere.uebersicht:
                case suchmaskeWeitere.zuordnungDoppelt:
                case suchmaskeWeitere.auswahlSuche:
                    ladeListeDatensaetze();
                    break;
                case suchmaskeWeitere.uebersichtFuerZuordnung:
                    ladeListeFuerZuordnung();
                    break;
                case suchmaskeWeitere.demPatientenZugeordnet:
                    SetzeListeDemPatientenZugeordnen();
                    break;
                default:
                    break;
            }

            setzeLeereListe();
        }

        protected virtual void ladeListeDatensaetze()
        {

        }

        protected virtual void ladeListeFuerZuordnung()
        {

        }

        protected virtual void SetzeListeDemPatientenZugeordnen()
        {

        }

        protected virtual void setzeLeereListe()
        {}

        /// <summary>
        /// In zuordnungDoppelt mode it returns early, leaving the status bar and the no-records
        /// hint unchanged. Otherwise 0 hits clears the text, 1 hit shows the singular text, and,
        /// for example, 5 hits inserts "5" into the plural text. Negative counts also take the
        /// plural branch.
        /// </summary>
        protected void datensaetzeGefunden(int anzahlTreffer, string wbSchluesselSingular, string wbSchluesselPlural)
        {
            if(artSuche == suchmaskeWeitere.zuordnungDoppelt)
            {
                return;
            }

            setzeDatensatzVorhanden(anzahlTreffer);

            switch (anzahlTreffer)
            {
                case 0:
                    statusBarText = string.Empty;
                    break;
                case 1:
                    statusBarText = ladeZeichenKetten(wbSchluesselSingular);
                    break;
                default:
                    statusBarText = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(wbSchluesselPlural, anzahlTreffer.ToString());
                    break;
            }
        }

        /// <summary>
        /// Any count of zero or below shows the no-records hint; positive counts hide it.
        /// </summary>
        protected void setzeDatensatzVorhanden(int anzahlTreffer)
        {
            if (anzahlTreffer > 0)
            {
                datensatzVorhanden = Visibility.Collapsed;
            }
            else
            {
                datensatzVorhanden = Visibility.Visible;
            }
        }

        /// <summary>
        /// The given key is loaded first. In zuordnungDoppelt mode the merge heading then replaces
        /// it, so two change notices are raised and the second wins.
        /// </summary>
        protected void setzeUeberschriftRibbon(string woerterbuchSchluessel)
        {
            ueberschriftRibbon = ladeZeichenKetten(woerterbuchSchluessel);

            if(artSuche == suchmaskeWeitere.zuordnungDoppelt)
            {
                ueberschriftRibbon = ladeZeichenKetten("wbZusammenfuehren");
            }
        }

        /// <summary>
        /// Empty hook that receives a record id; derived classes decide how the selection is passed
        /// on.
        /// </summary>
        protected virtual void auswahlVeroeffentlichen(int idDatensatz)
        {
            
        }

        #endregion Methoden
    }
}
