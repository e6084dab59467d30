using System.Windows;
using System.Windows.Input;
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Client.Allgemein.BasisKlassen.ViewModels
{
    /// <summary>
    /// Basis der Viewmodels des Clients: Angaben der Anwendung, Popup und die Eingriffe, die
    /// abgeleitete Viewmodels überschreiben.
    /// </summary>
    public abstract partial class VmClientBasis : VmBasis
    {
        private object _popupDataContext;

        /// <summary>
        /// Datenkontext des Popups, das die Ansicht öffnet
        /// </summary>
        public object popupDataContext
        {
            get { return _popupDataContext; }
            set
            {
                _popupDataContext = value;
                HinweisEigenschaftGeaendert(nameof(popupDataContext));
            }
        }

        /// <summary>
        /// Ist die Einrichtung ein SWEET-Zentrum (beim Start in den Eigenschaften der Anwendung abgelegt)
        /// </summary>
        public bool istSWEETZentrum
        {
            get
            {
                object wert = Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.istSWEETZentrum];
                return wert is bool && (bool)wert;
            }
        }

        /// <summary>
        /// Läuft das Programm als Demo-Installation
        /// </summary>
        public bool istDemo
        {
            get { return holeArtInstallation() == AuflistungenAllgemein.ArtInstallation.Demo; }
        }

        /// <summary>
        /// Läuft das Programm mit einer Test-Signatur
        /// </summary>
        public bool IstTestSignatur
        {
            get { return holeArtInstallation() == AuflistungenAllgemein.ArtInstallation.Test; }
        }

        /// <summary>
        /// Art der Installation, wie der Start sie aus der Einrichtung ermittelt hat (Diction.ErmittleArtInstallation)
        /// </summary>
        private static AuflistungenAllgemein.ArtInstallation holeArtInstallation()
        {
            return (AuflistungenAllgemein.ArtInstallation)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.artInstallation];
        }

        /// <summary>
        /// Verschiebt den Fokus vom aktuellen Eingabeelement zum nächsten, damit dessen Bindung
        /// den eingegebenen Wert in das Viewmodel schreibt.
        /// </summary>
        protected void verschiebeFokus()
        {
            UIElement element = Keyboard.FocusedElement as UIElement;
            if (element != null)
                element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }

        /// <summary>
        /// Lädt die Daten des Viewmodels neu, wenn es wieder angezeigt wird
        /// </summary>
        public virtual void ladeViewModelNeu()
        {
        }

        /// <summary>
        /// Öffnet eine neue E-Mail an die Adresse im E-Mail-Programm
        /// </summary>
        protected void erstelleEMail(string adresse)
        {
            System.Diagnostics.Process.Start("mailto:" + adresse);
        }

        private RelayCommand _kommandoAbbrechen;

        /// <summary>
        /// Bricht die Eingabe ab bzw. schließt das Modul (Knopf im Menü des Moduls)
        /// </summary>
        public RelayCommand kommandoAbbrechen => _kommandoAbbrechen ?? (_kommandoAbbrechen = new RelayCommand(eingabeAbbrechen));

        /// <summary>
        /// Bricht die Eingabe ab
        /// </summary>
        protected virtual void eingabeAbbrechen()
        {
        }
    }
}
