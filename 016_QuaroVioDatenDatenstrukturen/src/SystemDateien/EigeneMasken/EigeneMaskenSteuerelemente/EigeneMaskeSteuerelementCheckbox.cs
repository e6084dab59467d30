/*
 * Defines the checkbox control of a custom mask. It has no validation or property definition of
 * its own: it only supplies a fresh or copied instance, zeroes the digits before the decimal point
 * when unneeded fields are cleared, and always permits deletion.
 */
using QuaroVio.Allgemein.Funktionen.Klassendefinition;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente
{
    [DataContract(Name = "EigeneMaskeSteuerelementCheckbox", Namespace = "")]
    public class EigeneMaskeSteuerelementCheckbox : EigeneMaskeSteuerelement
    {
        protected override EigeneMaskeSteuerelement erstelleNeuesSteuerelement(EigeneMaskeSteuerelement steuerelementBisher)
        {
            if (steuerelementBisher == null)
            {
                return new EigeneMaskeSteuerelementCheckbox();
            }
            else
            {
                return (steuerelementBisher.erstelleKopie(new EigeneMaskeSteuerelementCheckbox()) as EigeneMaskeSteuerelementCheckbox);
            }
        }

        protected override void leereNichtbenoetigteFelder()
        {
            base.leereNichtbenoetigteFelder();
            // Set after the base clearing, so the base call cannot overwrite the zero.
            this.anzahlStellenVorKomma = 0;
        }

        public override bool pruefeObLoeschenMoeglich(List<EigeneMaskeSteuerelement> listeSteuerelemente)
        {
            return true;
        }
    }
}
