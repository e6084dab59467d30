using System.Collections.Generic;

namespace QuaroVio.Client.Allgemein.BasisKlassen.ViewModels
{
    /// <summary>
    /// Basis der Viewmodels eines TreeView-Elements. Ein Element, dessen Kinder erst beim Aufklappen
    /// geladen werden, trägt bis dahin ein Platzhalter-Kind (VmTreeViewItemDummy), damit die Ansicht
    /// es aufklappbar zeigt.
    /// </summary>
    public abstract class VmTreeViewItemBasis : VmBasis
    {
        private static readonly VmTreeViewItemBasis _dummyKind = new VmTreeViewItemDummy();

        private readonly VmTreeViewItemBasis _elternTeil;
        private List<VmTreeViewItemBasis> _kinder = new List<VmTreeViewItemBasis>();
        private bool _istAusgeklappt;
        private bool _istSelektiert;

        /// <summary>
        /// Das zuletzt selektierte Element aller TreeViews (z. B. der gewählte Ordner der Pfadauswahl)
        /// </summary>
        public static VmTreeViewItemBasis _selektiertesElement;

        protected VmTreeViewItemBasis(VmTreeViewItemBasis elternTeil, bool kinderNachLaden)
        {
            _elternTeil = elternTeil;
            if (kinderNachLaden)
                _kinder.Add(_dummyKind);
        }

        public VmTreeViewItemBasis elternTeil
        {
            get { return _elternTeil; }
        }

        public List<VmTreeViewItemBasis> kinder
        {
            get { return _kinder; }
        }

        /// <summary>
        /// Hat das Element ein Elternteil
        /// </summary>
        public bool elternTeilVorhanden
        {
            get { return _elternTeil != null; }
        }

        /// <summary>
        /// Ist das Elternteil von derselben Art wie das Element
        /// </summary>
        public bool elternTeilGleich()
        {
            return _elternTeil != null && _elternTeil.GetType() == GetType();
        }

        /// <summary>
        /// Trägt das Element noch den Platzhalter statt seiner Kinder
        /// </summary>
        private bool hatDummyKind
        {
            get { return _kinder.Count == 1 && _kinder[0] == _dummyKind; }
        }

        public bool istAusgeklappt
        {
            get { return _istAusgeklappt; }
            set
            {
                if (value != _istAusgeklappt)
                {
                    _istAusgeklappt = value;
                    HinweisEigenschaftGeaendert(nameof(istAusgeklappt));
                }

                // Beim Aufklappen auch die Eltern aufklappen
                if (_istAusgeklappt && _elternTeil != null)
                    _elternTeil.istAusgeklappt = true;

                entferneDummyLadeKinder();
            }
        }

        public virtual bool istSelektiert
        {
            get { return _istSelektiert; }
            set
            {
                if (value != _istSelektiert)
                {
                    _istSelektiert = value;
                    if (value)
                        _selektiertesElement = this;
                    HinweisEigenschaftGeaendert(nameof(istSelektiert));
                }
            }
        }

        /// <summary>
        /// Ersetzt den Platzhalter durch die geladenen Kinder
        /// </summary>
        protected void entferneDummyLadeKinder()
        {
            if (hatDummyKind)
            {
                _kinder.Remove(_dummyKind);
                ladeKinder();
                // Die Liste meldet keine Änderungen: die Ansicht bekommt eine neue Liste mit den geladenen Kindern
                _kinder = new List<VmTreeViewItemBasis>(_kinder);
                HinweisEigenschaftGeaendert(nameof(kinder));
            }
        }

        /// <summary>
        /// Lädt die Kinder des Elements in kinder
        /// </summary>
        protected virtual void ladeKinder()
        {
        }
    }
}
