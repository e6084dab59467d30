/*
 * Defines the short free-text control of a custom mask. Unlike the long variant it does not
 * override the clearing of unneeded fields, so the base behaviour applies unchanged. Copying
 * follows the common pattern, and deletion is always allowed.
 */
using QuaroVio.Allgemein.Funktionen.Klassendefinition;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente
{
    [DataContract(Name = "EigeneMaskeSteuerelementFreitextKurz", Namespace = "")]
    public class EigeneMaskeSteuerelementFreitextKurz : EigeneMaskeSteuerelement
    {
        protected override EigeneMaskeSteuerelement erstelleNeuesSteuerelement(EigeneMaskeSteuerelement steuerelementBisher)
        {
            if (steuerelementBisher == null)
            {
                return new EigeneMaskeSteuerelementFreitextKurz();
            }
            else
            {
                return (steuerelementBisher.erstelleKopie(new EigeneMaskeSteuerelementFreitextKurz()) as EigeneMaskeSteuerelementFreitextKurz);
            }
        }

        public override bool pruefeObLoeschenMoeglich(List<EigeneMaskeSteuerelement> listeSteuerelemente)
        {
            return true;
        }
    }
}
