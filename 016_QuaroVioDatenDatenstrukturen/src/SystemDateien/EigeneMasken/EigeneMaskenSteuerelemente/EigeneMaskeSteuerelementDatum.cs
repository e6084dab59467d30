/*
 * Defines the date control of a custom mask. It supplies fresh or copied instances and zeroes the
 * digits before the decimal point when unneeded fields are cleared. Deletion is always allowed,
 * and its property definition is a date definition built from the database field name alone.
 */
using QuaroVio.Allgemein.Funktionen.Klassendefinition;
using QuaroVio.Daten.Funktionen.Klassendefinition;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente
{
    [DataContract(Name = "EigeneMaskeSteuerelementDatum", Namespace = "")]
    public class EigeneMaskeSteuerelementDatum : EigeneMaskeSteuerelement
    {
        protected override EigeneMaskeSteuerelement erstelleNeuesSteuerelement(EigeneMaskeSteuerelement steuerelementBisher)
        {
            if (steuerelementBisher == null)
            {
                return new EigeneMaskeSteuerelementDatum();
            }
            else
            {
                return (steuerelementBisher.erstelleKopie(new EigeneMaskeSteuerelementDatum()) as EigeneMaskeSteuerelementDatum);
            }
        }

        protected override void leereNichtbenoetigteFelder()
        {
            base.leereNichtbenoetigteFelder();
            this.anzahlStellenVorKomma = 0;
        }

        public override DefinitionEigenschaftMethodeBasis erstelleDefinitionEigenschaftMethode(string nameEigeneMaske, List<EigeneMaskeSteuerelement> listeSteuerelemente)
        {
            // The mask name and the control list are ignored here; only the field name is passed
            // on.
            return new DefinitionEigenschaftMethodeDatum(this.feldnameDatenbank);
        }

        public override bool pruefeObLoeschenMoeglich(List<EigeneMaskeSteuerelement> listeSteuerelemente)
        {
            return true;
        }
    }
}
