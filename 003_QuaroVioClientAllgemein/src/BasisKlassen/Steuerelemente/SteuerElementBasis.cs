/*
 * Abstract control base on top of UserControlBasis that adds three WPF dependency properties: two
 * string properties and one object property. Each CLR property only forwards to GetValue or
 * SetValue on its registered DependencyProperty, so XAML, styles and bindings can set the values
 * as well as code. Both string properties default to an empty string.
 */
using System;
using System.Windows;

namespace QuaroVio.Client.Allgemein.BasisKlassen.Steuerelemente
{
    public abstract class SteuerElementBasis : UserControlBasis
    {
        /// <summary>
        /// The registered name must stay the same as the wrapper property's name, because XAML and
        /// bindings find the dependency property by that name.
        /// </summary>
        public static DependencyProperty BeschriftungLabelEigenschaft = DependencyProperty.Register("BeschriftungLabel", typeof(string), typeof(SteuerElementBasis), new FrameworkPropertyMetadata(String.Empty));

        public string BeschriftungLabel
        {
            get
            {
                return (string)GetValue(BeschriftungLabelEigenschaft);
            }
            set
            {
                SetValue(BeschriftungLabelEigenschaft, value);
            }
        }

        public static DependencyProperty BeschriftungLabel2Eigenschaft = DependencyProperty.Register("BeschriftungLabel2", typeof(string), typeof(SteuerElementBasis), new FrameworkPropertyMetadata(String.Empty));

        public string BeschriftungLabel2
        {
            get
            {
                return (string)GetValue(BeschriftungLabel2Eigenschaft);
            }
            set
            {
                SetValue(BeschriftungLabel2Eigenschaft, value);
            }
        }

        /// <summary>
        /// No default value is given, so KommandoParameter starts as null.
        /// </summary>
        public static DependencyProperty KommandoParameterEigenschaft = DependencyProperty.Register("KommandoParameter", typeof(object), typeof(SteuerElementBasis), new FrameworkPropertyMetadata((PropertyChangedCallback)null));

        public object KommandoParameter
        {
            get
            {
                return (object)GetValue(KommandoParameterEigenschaft);
            }
            set
            {
                SetValue(KommandoParameterEigenschaft, value);
            }
        }

        protected SteuerElementBasis()
        {
        }
    }
}
