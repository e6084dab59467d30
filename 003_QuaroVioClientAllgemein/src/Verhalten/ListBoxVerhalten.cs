using System.Windows.Controls;


namespace QuaroVio.Client.Allgemein.Verhalten
{
    /// <summary>
    ///     Stellt ein Verhalten für die <see cref="ListBox">ListBox</see> in der DPV zur
    ///     Verfügung.
    /// </summary>
    public class ListBoxVerhalten : SelectorVerhalten
    {

        #region Konstruktoren

        public ListBoxVerhalten()
        {
        }

        #endregion

        #region Methoden

        /// <summary>
        ///     Beim Beginn der Verhaltensanhaftung wird die Methode aufgerufen und
        ///     richtet für den Benutzer freundliche Verhalten für die Objekte haft.
        /// </summary>
        protected override void OnAttached()
        {
            // Only passes through to SelectorVerhalten and so to ControlVerhalten. Enter
            // navigation and background colouring therefore also apply to the ListBox and its
            // items.
            base.OnAttached();
        }

        /// <summary>
        ///     Beim Ende der Verhaltensanhaftung wird die Methode aufgerufen und
        ///     richtet die Verhalten für die Objekte wieder zurück.
        /// </summary>
        protected override void OnDetaching()
        {
            base.OnDetaching();
        }
        #endregion
    }
}
