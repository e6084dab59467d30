/*
 * A template control derived from ZusammenspielenBasis that adds one bindable dependency property,
 * EmpfaengerListe, holding an EmpfaengerArztListe with a null default. The wrapper only forwards
 * to GetValue and SetValue, and the constructor loads the XAML.
 */
using QuaroVio.Client.Suche.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System.Windows;

namespace QuaroVio.Client.Suche.Styles.Vorlagen
{
    public partial class VlgArztZusammenspielen : ZusammenspielenBasis
    {
        /// <summary>
        /// The list stays null until it is bound or set.
        /// </summary>
        public static readonly DependencyProperty empfaengerListeEigenschaft = DependencyProperty.Register("EmpfaengerListe", typeof(EmpfaengerArztListe), typeof(VlgArztZusammenspielen), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None));

        public EmpfaengerArztListe EmpfaengerListe
        {
            get { return (EmpfaengerArztListe)GetValue(empfaengerListeEigenschaft); }
            set { SetValue(empfaengerListeEigenschaft, value); }
        }

        public VlgArztZusammenspielen()
        {
            InitializeComponent();
        }
    }
}
