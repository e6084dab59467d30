/*
 * Holds the values for comparing a patient's own glucose meter with a laboratory reading. It keeps
 * fasting and postprandial glucose, both readings, a percentage deviation, display labels, the
 * glucose unit, a context-menu key and a handling hint, each as a WPF dependency property. Markup
 * and bindings set and read them through the dependency property system. One lazily created
 * command takes a value passed along with it and writes it into MesswertLabor, so anything bound
 * to that property updates.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;

namespace QuaroVio.Client.Patient.BasisKlassen
{
    public class AbgleichMessgeraetPatient : UserControl
    {
        #region Eigenschaften
        //Eigenschaften im Anhang als Dependency-Properties abgelegt
        public static DependencyProperty BlutzuckerNuechternProperty = DependencyProperty.Register("BlutzuckerNuechtern", typeof(double), typeof(AbgleichMessgeraetPatient));
        public static DependencyProperty BlutzuckerPostprandialProperty = DependencyProperty.Register("BlutzuckerPostprandial", typeof(double), typeof(AbgleichMessgeraetPatient));
        public static DependencyProperty MesswertGeraetPatientProperty = DependencyProperty.Register("MesswertGeraetPatient", typeof(double), typeof(AbgleichMessgeraetPatient));
        public static DependencyProperty MesswertLaborProperty = DependencyProperty.Register("MesswertLabor", typeof(double), typeof(AbgleichMessgeraetPatient));
        /// <summary>
        /// The type is nullable double with no metadata, so the default is null. That keeps "no
        /// deviation available" distinct from a real deviation of 0, which the plain double
        /// properties above cannot express because they default to 0.0.
        /// </summary>
        public static DependencyProperty AbweichungProzentualProperty = DependencyProperty.Register("AbweichungProzentual", typeof(double?), typeof(AbgleichMessgeraetPatient));
        /// <summary>
        /// The String.Empty default means text bindings see an empty label rather than null until
        /// one is set. The two other label properties use the same default.
        /// </summary>
        public static DependencyProperty BeschriftungMessgeraetPatientProperty = DependencyProperty.Register("BeschriftungMessgeraetPatient", typeof(string), typeof(AbgleichMessgeraetPatient), new FrameworkPropertyMetadata(String.Empty));
        public static DependencyProperty BeschriftungHinweisProperty = DependencyProperty.Register("BeschriftungHinweis", typeof(string), typeof(AbgleichMessgeraetPatient), new FrameworkPropertyMetadata(String.Empty));
        /// <summary>
        /// Both unit properties default to null, so consumers must tolerate a missing unit until
        /// one is assigned.
        /// </summary>
        public static DependencyProperty BlutzuckerEinheitParameterProperty = DependencyProperty.Register("BlutzuckerEinheitParameter", typeof(EinheitParameter), typeof(AbgleichMessgeraetPatient), new FrameworkPropertyMetadata(null));
        public static DependencyProperty BlutzuckerEinheitProperty = DependencyProperty.Register("BlutzuckerEinheit", typeof(Einheit), typeof(AbgleichMessgeraetPatient), new FrameworkPropertyMetadata(null));
        /// <summary>
        /// XAML and bindings resolve this property by its registered name SchluesselKontextmenue,
        /// which matches the wrapper property below. Its default key is 0.
        /// </summary>
        public static DependencyProperty SchluesselKonetxmenueProperty = DependencyProperty.Register("SchluesselKontextmenue", typeof(int), typeof(AbgleichMessgeraetPatient), new FrameworkPropertyMetadata(0));
        public static DependencyProperty BeschriftungHinweisHandhabungProperty = DependencyProperty.Register("BeschriftungHinweisHandhabung", typeof(String), typeof(AbgleichMessgeraetPatient), new FrameworkPropertyMetadata(String.Empty));
        /// <summary>
        /// Stays null until kommandoUebernahmeBlutzuckerLabor is first read; from then on it holds
        /// the one command instance.
        /// </summary>
        private RelayCommand _kommandoUebernameBlutzuckerLabor;
        /// <summary>
        /// These wrappers only forward to GetValue and SetValue. WPF bindings and XAML write
        /// through the dependency property system directly, so any extra logic added to a setter
        /// would be skipped for those writes.
        /// </summary>
        public double BlutzuckerNuechtern
        {
            get { return (double)GetValue(BlutzuckerNuechternProperty); }
            set { SetValue(BlutzuckerNuechternProperty, value); }
        }
        public double BlutzuckerPostprandial
        {
            get { return (double)GetValue(BlutzuckerPostprandialProperty); }
            set { SetValue(BlutzuckerPostprandialProperty, value); }
        }
        public double MesswertGeraetPatient
        {
            get { return (double)GetValue(MesswertGeraetPatientProperty); }
            set { SetValue(MesswertGeraetPatientProperty, value); }
        }
        public double MesswertLabor
        {
            get { return (double)GetValue(MesswertLaborProperty); }
            set { SetValue(MesswertLaborProperty, value); }
        }
        public double? AbweichungProzentual
        {
            get { return (double?)GetValue(AbweichungProzentualProperty); }
            set { SetValue(AbweichungProzentualProperty, value); }
        }
        public string BeschriftungMessgeraetPatient
        {
            get { return (string)GetValue(BeschriftungMessgeraetPatientProperty); }
            set { SetValue(BeschriftungMessgeraetPatientProperty, value); }
        }
        public string BeschriftungHinweis
        {
            get { return (string)GetValue(BeschriftungHinweisProperty); }
            set { SetValue(BeschriftungHinweisProperty, value); }
        }
        public EinheitParameter BlutzuckerEinheitParameter
        {
            get { return (EinheitParameter)GetValue(BlutzuckerEinheitParameterProperty); }
            set { SetValue(BlutzuckerEinheitParameterProperty, value); }
        }

        public Einheit BlutzuckerEinheit
        {
            get { return (Einheit)GetValue(BlutzuckerEinheitProperty); }
            set { SetValue(BlutzuckerEinheitProperty, value); }
        }

        public int SchluesselKontextmenue
        {
            get { return (int)GetValue(SchluesselKonetxmenueProperty); }
            set { SetValue(SchluesselKonetxmenueProperty, value); }
        }

        public String BeschriftungHinweisHandhabung
        {
            get { return (String)GetValue(BeschriftungHinweisHandhabungProperty); }
            set { SetValue(BeschriftungHinweisHandhabungProperty, value); }
        }

        /// <summary>
        /// The command is built on first access and then reused, so every binding that reads this
        /// property gets the same RelayCommand, wired to uebernahmeBlutzuckerLabor.
        /// </summary>
        public RelayCommand kommandoUebernahmeBlutzuckerLabor
        {
            get
            {
                if (_kommandoUebernameBlutzuckerLabor == null)
                {
                    _kommandoUebernameBlutzuckerLabor = new RelayCommand(uebernahmeBlutzuckerLabor);
                }
                return _kommandoUebernameBlutzuckerLabor;
            }
        }
        #endregion

        #region Methoden
        private void uebernahmeBlutzuckerLabor()
        {
            // Reads the value carried by this same command and casts it to double. The cast
            // succeeds only if the value stored there is a double. Writing it to MesswertLabor
            // through the dependency property notifies everything bound to the lab reading.
            double temp = (double)kommandoUebernahmeBlutzuckerLabor.uebergabeParameter;
            this.MesswertLabor = temp;
        }
        #endregion

    }
}
