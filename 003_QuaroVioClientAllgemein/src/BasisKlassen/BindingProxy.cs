/*
 * A Freezable that holds one object of any type in its Data dependency property. Placed as a
 * resource, it lets header cells of a WPF grid bind to a value they cannot reach directly.
 */
using System.Windows;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    /// <summary>
    /// Klasse zum Binden in Headerfeldern des WPF-Grids anhand eines Proxy
    /// </summary>
    public class BindingProxy : Freezable
    {
        #region Overrides of Freezable

        /// <summary>
        /// Freezable calls this factory to create new instances, for example when cloning; it
        /// returns a proxy with Data unset.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new BindingProxy();
        }

        #endregion


        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register("Data", typeof(object), typeof(BindingProxy));



        public object Data
        {
            get { return GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }
    }
}
