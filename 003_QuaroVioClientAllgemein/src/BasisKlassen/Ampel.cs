/*
 * A WPF user control for a traffic light that exposes an IAmpel object, a layout orientation and a
 * RelayCommand as dependency properties, so XAML can set or bind each of them. The IAmpel value
 * can also be written directly as the element's XAML content. It binds two-way by default and
 * pushes changes to its source right away. A change callback writes each new value back through
 * the CLR wrapper.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using QuaroVio.Daten.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    /// <summary>
    /// The child content given to this element in XAML is assigned to AmpelInterface.
    /// </summary>
    [ContentProperty("AmpelInterface")]
    public class Ampel : UserControl
    {
        /// <summary>
        /// Bindings to this property are two-way unless stated otherwise, send their value on every
        /// change, and a change triggers a new render.
        /// </summary>
        public static DependencyProperty AmpelInterfaceEigenschaft =
            DependencyProperty.Register(BEZEICHNUNGAMPELINTERFACE, typeof(IAmpel), typeof(Ampel),
                    new FrameworkPropertyMetadata(null,
                            new PropertyChangedCallback(beiInterfaceGeaendert))
                    {
                        BindsTwoWayByDefault = true,
                        AffectsRender = true,
                        DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                    });

        /// <summary>
        /// A new Ampel is laid out vertically unless Ausrichtung is set.
        /// </summary>
        public static readonly DependencyProperty AusrichtungEigenschaft =
            DependencyProperty.Register(BEZEICHNUNGAUSRICHTUNG, typeof(Orientation), typeof(Ampel),
                    new PropertyMetadata(Orientation.Vertical));

        public static readonly DependencyProperty KommandoEigenschaft =
            DependencyProperty.Register(BEZEICHNUNGKOMMANDO, typeof(RelayCommand), typeof(Ampel));

        /// <summary>
        /// These names are compile-time constants, so the registrations above can use them even
        /// though they are declared later.
        /// </summary>
        private const string BEZEICHNUNGAMPELINTERFACE = "AmpelInterface";
        private const string BEZEICHNUNGAMPELFARBE = "Ampelfarbe";
        private const string BEZEICHNUNGAUSRICHTUNG = "Ausrichtung";
        private const string BEZEICHNUNGKOMMANDO = "Kommando";


        public IAmpel AmpelInterface
        {
            get
            {
                return (IAmpel)GetValue(AmpelInterfaceEigenschaft);
            }
            set
            {
                SetValue(AmpelInterfaceEigenschaft, value);
            }
        }

        public Orientation Ausrichtung
        {
            get
            {
                return (Orientation)GetValue(AusrichtungEigenschaft);
            }
            set
            {
                SetValue(AusrichtungEigenschaft, value);
            }
        }

        public RelayCommand Kommando
        {
            get
            {
                return (RelayCommand)GetValue(KommandoEigenschaft);
            }
            set
            {
                SetValue(KommandoEigenschaft, value);
            }
        }

        /// <summary>
        /// When a change arrives, it is stored again through the setter. The stored value already
        /// equals the new one, so WPF raises no further change and the callback does not loop.
        /// </summary>
        private static void beiInterfaceGeaendert(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Ampel ampel = (Ampel)d;
            ampel.AmpelInterface = (IAmpel)e.NewValue;
        }
    }
}
