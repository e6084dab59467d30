using QuaroVio.Client.Allgemein.Verhalten;
using System.Windows;

namespace QuaroVio.Client.Patient.Verhalten
{
    /// <summary>
    /// Drag and drop list for malformations that accepts at most three entries.
    /// </summary>
    public class ListBoxSchwangerschaftFehlbildungVerhalten : SelectorDragDropBasisVerhalten
    {
        #region Konstanten

        /// <summary>
        /// Die maximale Länge
        /// </summary>
        private const int MAXIMALELAENGE = 3;

        #endregion

        #region Methoden

        /// <summary>
        /// überprüft, ob Drag von der Quelle erlaubt ist
        /// </summary>
        /// <param name="wertDrag">der Wert, welcher versetzt werden soll.</param>
        /// <param name="position">die Position, von welcher es aus versetzt wird</param>
        /// <returns>Gibt an, ob Drag von der Quelle erlaubt ist</returns>
        public override bool pruefeDragErlaubt(object wertDrag, Point position)
        {
            return ErlaubeDrag;
        }


        /// <summary>
        /// überprüft, ob Drop in das Ziel erlaubt ist
        /// </summary>
        /// <param name="wertDrop">der Wert, welcher versetzt werden soll.</param>
        /// <returns>Gibt an, ob Drop in das Ziel erlaubt ist</returns>
        public override bool pruefeDropErlaubt(object wertDrop)
        {
            // Refuses a drop once the target already holds three items, so the list never exceeds
            // three.
            if (_selectorZielDrop.Items.Count >= MAXIMALELAENGE)
            {
                return false;
            }

            return true;
        }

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
