/*
 * Defines the long free-text control of a custom mask. It supplies fresh or copied instances, and
 * when unneeded fields are cleared it also zeroes the digits before the decimal point after the
 * base clearing. Deletion is always allowed.
 */
using QuaroVio.Allgemein.Funktionen.Klassendefinition;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente
{
    [DataContract(Name = "EigeneMaskeSteuerelementFreitextLang", Namespace = "")]
    public class EigeneMaskeSteuerelementFreitextLang : EigeneMaskeSteuerelement
    {
        protected override EigeneMaskeSteuerelement erstelleNeuesSteuerelement(EigeneMaskeSteuerelement steuerelementBisher)
        {
            if (steuerelementBisher == null)
            {
                return new EigeneMaskeSteuerelementFreitextLang();
            }
            else
            {
                return (steuerelementBisher.erstelleKopie(new EigeneMaskeSteuerelementFreitextLang()) as EigeneMaskeSteuerelementFreitextLang);
            }
        }

        protected override void leereNichtbenoetigteFelder()
        {
            base.leereNichtbenoetigteFelder();
            // Runs after the base call, so the zero is what remains.
            this.anzahlStellenVorKomma = 0;
        }

        public override bool pruefeObLoeschenMoeglich(List<EigeneMaskeSteuerelement> listeSteuerelemente)
        {
            return true;
        }
    }
}
