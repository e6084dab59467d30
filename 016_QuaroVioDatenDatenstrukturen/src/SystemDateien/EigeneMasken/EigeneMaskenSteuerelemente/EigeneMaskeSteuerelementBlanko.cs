using QuaroVio.Allgemein.Funktionen.Klassendefinition;
using System.Collections.Generic;
namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente
{
    /// <summary>
    /// Empty placeholder element that can always be deleted.
    /// </summary>
    public class EigeneMaskeSteuerelementBlanko : EigeneMaskeSteuerelement
    {
        public override bool pruefeObLoeschenMoeglich(List<EigeneMaskeSteuerelement> listeSteuerelemente)
        {
            return true;
        }
    }
}
