/*
 * Defines the calculated-field control, whose formula refers to other controls by their database
 * field names. The rename and membership checks both parse the stored formula again into an
 * operator list, using the field names of the passed controls and the loaded operators, and look
 * up the given name. A rename rewrites formelBerechnung in place, and the membership check lets
 * number fields block their own deletion. Validation only requires a non-empty formula.
 */
using QuaroVio.Allgemein.Funktionen.Klassendefinition;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Funktionen.Berechnung;
using QuaroVio.Daten.Funktionen.Klassendefinition;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente
{
    [DataContract(Name = "EigeneMaskeSteuerelementRechenfeld", Namespace = "")]
    public class EigeneMaskeSteuerelementRechenfeld : EigeneMaskeSteuerelement
    {
        public void pruefeUmbenennungOperandFeld(string feldnameNeu, string feldnameAlt, List<EigeneMaskeSteuerelement> listeBestehendeElemente)
        {
            // Built anew on every call, so the lookup reflects the current formula and the current
            // list of controls.
            var berechnungOperatorListe = new BerechnungOperatorListe(this.formelBerechnung, listeBestehendeElemente.Select(x => x.feldnameDatenbank).ToList(), Operator.ladeliste());
            var operatorFeldAlt = berechnungOperatorListe.holeOperatorAusFormel(feldnameAlt);
            // If the old name is not an operand of this formula, the formula stays unchanged.
            if (operatorFeldAlt != null)
            {
                // Umbenennung Beschriftung Operator
                operatorFeldAlt.beschriftungOperator = feldnameNeu;
                // Formel neu schreiben
                this.formelBerechnung = berechnungOperatorListe.erstelleFormelBerechnung(true);
            }
        }

        public bool pruefeFeldBestandteilBerechnung(string feldName, List<EigeneMaskeSteuerelement> listeBestehendeElemente)
        {
            var berechnungOperatorListe = new BerechnungOperatorListe(this.formelBerechnung, listeBestehendeElemente.Select(x => x.feldnameDatenbank).ToList(), Operator.ladeliste());
            var operatorFeld = berechnungOperatorListe.holeOperatorAusFormel(feldName);
            // True when the field name appears as an operand in this control's formula.
            return operatorFeld != null;
        }

        protected override bool validiereAngabeOption(bool ausgabeMeldung)
        {
            bool ergebnis = true;
            // Only presence is checked here; the formula's content is not parsed during
            // validation.
            if (string.IsNullOrEmpty(this.formelBerechnung))
            {
                ergebnis = false;
                erstelleMeldungValidierung(ausgabeMeldung, QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("wbMeldungEigeneMaskeBerechnungFehlt"));
            }
            return ergebnis;
        }

        protected override EigeneMaskeSteuerelement erstelleNeuesSteuerelement(EigeneMaskeSteuerelement steuerelementBisher)
        {
            if (steuerelementBisher == null)
            {
                return new EigeneMaskeSteuerelementRechenfeld();
            }
            else
            {
                return (steuerelementBisher.erstelleKopie(new EigeneMaskeSteuerelementRechenfeld()) as EigeneMaskeSteuerelementRechenfeld);
            }
        }

        protected override void leereNichtbenoetigteFelder()
        {
            base.leereNichtbenoetigteFelder();
            this.anzahlStellenVorKomma = 0;
        }

        public override DefinitionEigenschaftMethodeBasis erstelleDefinitionEigenschaftMethode(string nameEigeneMaske, List<EigeneMaskeSteuerelement> listeSteuerelemente)
        {
            // The definition receives the C# data type of the control kind, the field name, the
            // formula and the full control list.
            return new DefinitionEigenschaftMethodeBerechnung(steuerelementArt.datentypCsharp, feldnameDatenbank, formelBerechnung, listeSteuerelemente);
        }

        public override bool pruefeObLoeschenMoeglich(List<EigeneMaskeSteuerelement> listeSteuerelemente)
        {
            return true;
        }
    }
}
