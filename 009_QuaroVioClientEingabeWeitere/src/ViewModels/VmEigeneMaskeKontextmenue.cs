/*
 * A view model for a popup context menu. It holds the popup template, the menu entries, placement
 * at the mouse pointer and the control that was clicked. Running an entry's command raises
 * verarbeiteKontextMenue with this instance as sender and the entry's action. Closing the popup
 * raises the same event with a null sender and no action.
 */
using QuaroVio.Allgemein.EreignisArgumente;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Kontextmenue;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace QuaroVio.Client.EingabeWeitere.ViewModels
{
    public class VmEigeneMaskeKontextmenue : VmBasis
    {
        /// <summary>
        /// At least one handler must be attached before an entry is run or the popup closes,
        /// because the event is invoked without a null check.
        /// </summary>
        public event KontextMenueVerarbeitungEventHandler verarbeiteKontextMenue;

        private PlacementMode _popupPositionierungKontextMenue;
        public PlacementMode popupPositionierungKontextMenue
        {
            get => _popupPositionierungKontextMenue;
            set
            {
                _popupPositionierungKontextMenue = value;
                HinweisEigenschaftGeaendert(nameof(popupPositionierungKontextMenue));
            }
        }

        private ControlTemplate _popupControlTemplate;
        public ControlTemplate popupControlTemplate
        {
            get => _popupControlTemplate;
            set
            {
                _popupControlTemplate = value;
                HinweisEigenschaftGeaendert(nameof(popupControlTemplate));
            }
        }

        private KontextmenueElementListe _listeKontextMenue;
        public KontextmenueElementListe listeKontextMenue
        {
            get => _listeKontextMenue;
            set
            {
                _listeKontextMenue = value;
                HinweisEigenschaftGeaendert(nameof(listeKontextMenue));
            }
        }

        /// <summary>
        /// The right-clicked control, passed back in every event so the receiver can find the cell
        /// again.
        /// </summary>
        private UIElement _kontextMenueSteuerelement;
        public UIElement kontextMenueSteuerelement
        {
            get => _kontextMenueSteuerelement;
            set
            {
                _kontextMenueSteuerelement = value;
                HinweisEigenschaftGeaendert(nameof(kontextMenueSteuerelement));
            }
        }

        private bool _popupGeoeffnetKontextMenue;
        public bool popupGeoeffnetKontextMenue
        {
            get => _popupGeoeffnetKontextMenue;
            set
            {
                _popupGeoeffnetKontextMenue = value;
                // Closing the popup raises the event with a null sender. VmEigeneMaskeBearbeiten
                // reads that as closed without a choice and only resets the panel's mark.
                if (!value)
                {
                    verarbeiteKontextMenue.Invoke(null, new EigeneMaskeKontextMenueEventArgs(kontextMenueSteuerelement));
                }
                HinweisEigenschaftGeaendert(nameof(popupGeoeffnetKontextMenue));
            }
        }

        private RelayCommand<KontextmenueElement> _kommandoKontextMenueAufruf;
        public RelayCommand<KontextmenueElement> kommandoKontextMenueAufruf
        {
            get
            {
                if (_kommandoKontextMenueAufruf == null)
                {
                    _kommandoKontextMenueAufruf = new RelayCommand<KontextmenueElement>(kontextMenueAufruf);
                }
                return _kommandoKontextMenueAufruf;
            }
        }

        public VmEigeneMaskeKontextmenue(ControlTemplate popupTemplate, KontextmenueElementListe listeEintraegeKontextMenue, UIElement steuerelement)
        {
            // The popup opens at the mouse pointer.
            popupPositionierungKontextMenue = PlacementMode.MousePoint;
            popupControlTemplate = popupTemplate;
            listeKontextMenue = listeEintraegeKontextMenue;
            kontextMenueSteuerelement = steuerelement;
        }

        private void kontextMenueAufruf(KontextmenueElement element)
        {
            // The sender is this popup and the action is the clicked entry's element value. The
            // receiver uses that value to pick its handler.
            verarbeiteKontextMenue.Invoke(this, new EigeneMaskeKontextMenueEventArgs(kontextMenueSteuerelement, element.element));
        }

        public delegate void KontextMenueVerarbeitungEventHandler(object sender, EigeneMaskeKontextMenueEventArgs e);
    }
}
