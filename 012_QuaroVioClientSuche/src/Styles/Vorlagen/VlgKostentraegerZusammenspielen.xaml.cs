/*
 * A template control derived from ZusammenspielenBasis that adds one bindable dependency property,
 * KostentraegerListe, holding a KostentraegerListe with a null default. The wrapper only forwards
 * to GetValue and SetValue, and the constructor loads the XAML markup.
 */
using QuaroVio.Client.Suche.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System.Windows;

namespace QuaroVio.Client.Suche.Styles.Vorlagen
{
    public partial class VlgKostentraegerZusammenspielen : ZusammenspielenBasis
    {
        /// <summary>
        /// The property shares its name with its type, and the registered string
        /// "KostentraegerListe" must stay equal to the wrapper's name.
        /// </summary>
        public static readonly DependencyProperty kostentraegerListeEigenschaft = DependencyProperty.Register("KostentraegerListe", typeof(KostentraegerListe), typeof(VlgKostentraegerZusammenspielen), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None));

        public KostentraegerListe KostentraegerListe
        {
            get { return (KostentraegerListe)GetValue(kostentraegerListeEigenschaft); }
            set { SetValue(kostentraegerListeEigenschaft, value); }
        }

        public VlgKostentraegerZusammenspielen()
        {
            InitializeComponent();
        }
    }
}
