using System.Windows.Controls;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Styles.Vorlagen
{
    /// <summary>
    /// RadioButton einer CntRadioGruppe, der die Auswahloption kennt, für die er steht.
    /// </summary>
    public class RadioKnopf : RadioButton
    {
        public AuswahlOption bindingWert { get; set; }
    }
}
