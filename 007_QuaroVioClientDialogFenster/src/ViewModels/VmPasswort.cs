/*
 * Dialog view model that adds no state or behaviour to what VmDialogFensterBasis already supplies.
 */
using System.Windows;
using System.Windows.Controls;

using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.Allgemein.Funktionen;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    public class VmPasswort : VmDialogFensterBasis
    {
        #region Eigenschaften

        #endregion

        public VmPasswort()
        {
        }
    }
}
