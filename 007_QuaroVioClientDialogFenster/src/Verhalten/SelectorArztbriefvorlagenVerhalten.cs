using QuaroVio.Client.Allgemein.Verhalten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief;
using System.Windows;

namespace QuaroVio.Client.DialogFenster.Verhalten
{
    /// <summary>
    /// Klasse für die Drag und Drop Bedingungen der Arztbriefvorlagen
    /// </summary>
    public class SelectorArztbriefvorlagenVerhalten : SelectorDragDropBasisVerhalten
    {
        #region public Methoden

        /// <summary>
        /// Prüft, ob der Drag & Drop Vorgang ausgelöst werden darf
        /// </summary>
        /// <param name="wertDrag">Der Wert, an dem der Drag Vorgang gestartet wird</param>
        /// <param name="position">Die Position der Maus</param>
        /// <returns>Gibt an ob der Drag Vorgang zulässig ist</returns>
        public override bool pruefeDragErlaubt(object wertDrag, Point position)
        {
            // The drag depends only on the base setting; the item and position are not checked.
            return base.ErlaubeDrag;
        }

        /// <summary>
        /// Prüft, ob der Drop Vorgang an dem Ziel zulässig ist
        /// </summary>
        /// <param name="wertDrop">Der Wert, an welchem ein Drop Vorgang zulässig sein soll</param>
        /// <returns>Gibt an ob der Drop Vorgang am Ziel zulässig ist</returns>
        public override bool pruefeDropErlaubt(object wertDrop)
        {
            // Only Word templates accept a drop; every other target refuses it.
            if (wertDrop is Wordvorlagen)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region geerbte Methoden

        /// <summary>
        /// Aufruf, wenn das Behavior an das Zielobjekt angebunden ist
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();
        }

        /// <summary>
        /// Aufruf, wenn das Behavior von dem Zielobjekt getrennt wird
        /// </summary>
        protected override void OnDetaching()
        {
            base.OnDetaching();
        }

        #endregion
    }
}
