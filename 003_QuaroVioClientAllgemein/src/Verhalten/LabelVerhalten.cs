using System.Windows.Controls;

namespace QuaroVio.Client.Allgemein.Verhalten
{
    /// <summary>
    ///     Diese Klasse erstellt ein Verhalten für <see cref="Label">Labels</see>.
    /// </summary>
    public class LabelVerhalten : ControlVerhalten
    {
        /// <summary>
        /// Adds nothing; a Label gets Enter navigation and background handling from
        /// ControlVerhalten.
        /// </summary>
        public LabelVerhalten() { }
    }
}
