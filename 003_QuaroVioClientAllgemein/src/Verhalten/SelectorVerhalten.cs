using System.Windows.Controls.Primitives;
namespace QuaroVio.Client.Allgemein.Verhalten
{
    /// <summary>
    ///     Stellt eine Basisklasse für alle <see cref="SelectorVerhalten">Selektoren</see> dar.
    /// </summary>
    /// <remarks>Die Klasse unterstützt das Binden von Eigenschaften auf Ereignisse.</remarks>
    public class SelectorVerhalten : ControlVerhalten
    {
        #region Konstruktoren

        /// <summary>
        /// Adds nothing of its own. Enter navigation and background handling come from
        /// ControlVerhalten.
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
        }
        #endregion
    }
}
