/*
 * Registers two attached properties that any WPF element can carry, a text label and a boolean
 * value, each with a static Get/Set pair so XAML can set them. Values are stored on the element
 * passed in, and an element that was never set returns the registered default, an empty string or
 * false.
 */
using System.Windows;

namespace QuaroVio.Client.Allgemein.Eigenschaften
{
    public static class CheckBox
    {
        /// <summary>
        /// Same text as the literal in the registration below; both must change together with the
        /// accessor names, since XAML finds GetBezeichnungCheckBox and SetBezeichnungCheckBox by
        /// that name.
        /// </summary>
        private const string BEZEICHNUNGCHECKBOX = "BezeichnungCheckBox";
        /// <summary>
        /// Abhängigkeitseigenschaft für BezeichnungCheckBox
        /// </summary>
        private static readonly DependencyProperty bezeichnungCheckBoxEigenschaft =
        DependencyProperty.RegisterAttached("BezeichnungCheckBox", typeof(string), typeof(CheckBox), new UIPropertyMetadata(""));

        public static string GetBezeichnungCheckBox(DependencyObject quelle) 
        { 
        return (string) quelle.GetValue(bezeichnungCheckBoxEigenschaft);    
        }

       
        public static void SetBezeichnungCheckBox(DependencyObject quelle, string wert) 
        {
            quelle.SetValue(bezeichnungCheckBoxEigenschaft, wert);
        }

        /// <summary>
        /// Abhängigkeitseigenschaft für  WertCheckBox  
        /// </summary>
        private static readonly DependencyProperty wertCheckBoxEigenschaft =
        DependencyProperty.RegisterAttached(WERTCHECKBOX, typeof(bool), typeof(CheckBox), new UIPropertyMetadata(false));
        
        /// <summary>
        /// Declared after its use in the registration above, which works because a const is
        /// substituted at compile time instead of being initialised in order.
        /// </summary>
        private const string WERTCHECKBOX = "WertCheckBox";

        public static bool GetWertCheckBox(DependencyObject quelle)
        {
            return (bool)quelle.GetValue(wertCheckBoxEigenschaft);
        }


        public static void SetWertCheckBox(DependencyObject quelle, bool wert)
        {
            quelle.SetValue(wertCheckBoxEigenschaft, wert);
        }

    }
}
