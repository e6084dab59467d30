using QuaroVio.Allgemein.Funktionen.Klassendefinition;
using System.Collections.Generic;
namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente
{
    /// <summary>
    /// Empty placeholder element that can always be deleted.
    /// </summary>
    public class EigeneMaskeSteuerelementBlanko : EigeneMaskeSteuerelement
    {
        /// <summary>
        /// Wie bei den übrigen Steuerelementen: ohne bisheriges Element ein neues, sonst dessen
        /// Angaben in ein neues Blankoelement kopiert.
        /// </summary>
        protected override EigeneMaskeSteuerelement erstelleNeuesSteuerelement(EigeneMaskeSteuerelement steuerelementBisher)
        {
            if (steuerelementBisher == null)
            {
                return new EigeneMaskeSteuerelementBlanko();
            }
            else
            {
                return (steuerelementBisher.erstelleKopie(new EigeneMaskeSteuerelementBlanko()) as EigeneMaskeSteuerelementBlanko);
            }
        }

        public override bool pruefeObLoeschenMoeglich(List<EigeneMaskeSteuerelement> listeSteuerelemente)
        {
            return true;
        }
    }
}
