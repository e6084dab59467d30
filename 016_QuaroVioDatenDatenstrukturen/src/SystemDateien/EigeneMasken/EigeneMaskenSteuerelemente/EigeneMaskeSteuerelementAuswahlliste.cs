/*
 * Defines the selection-list control of a custom mask. Validation requires a non-empty
 * comma-separated option text in which no option occurs more than once after trimming. The
 * property definition gets a data type name built from the mask name and the database field name.
 * Fresh or copied instances and field clearing follow the same override pattern as the other
 * control types, and deletion is always allowed.
 */
using QuaroVio.Allgemein.Funktionen.Klassendefinition;
using QuaroVio.Daten.Funktionen.Klassendefinition;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente
{
    [DataContract(Name = "EigeneMaskeSteuerelementAuswahlliste", Namespace = "")]
    public class EigeneMaskeSteuerelementAuswahlliste : EigeneMaskeSteuerelement
    {
        /// <summary>
        /// An option may occur at most this many times; any higher count makes validation fail.
        /// </summary>
        private const int ANZAHLVORKOMMENAUSWAHLLISTEOKAY = 1;

        private IEnumerable<System.Tuple<string, int>> holeVorkommenAuswahlliste()
        {
            // Splits on commas and keeps empty entries, so "rot, grün,rot" gives "rot" with 2 and
            // "grün" with 1, while "a,,b,," yields the empty string twice and is reported as a
            // duplicate. The query is lazy and is evaluated again each time it is enumerated.
            return auswahlOptionen.Split(new string[] { "," }, System.StringSplitOptions.None).GroupBy(x => x.Trim()).Select(x => new System.Tuple<string, int>(x.Key, x.ToList().Count));
        }

        private string erstelleDatentypAuswahlOption(string nameEigeneMaske)
        {
            // With mask "Kunde" and field "Farbe" the result is "KundeFarbeAuswahlOption".
            return nameEigeneMaske + this.feldnameDatenbank + "Auswahl" + "Option";
        }

        protected override bool validiereAngabeOption(bool ausgabeMeldung)
        {
            bool ergebnis = true;
            // A missing option text yields only the missing-list message; the duplicate check is
            // skipped.
            if (string.IsNullOrEmpty(this.auswahlOptionen))
            {
                ergebnis = false;
                erstelleMeldungValidierung(ausgabeMeldung, QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("wbMeldungEigeneMaskeAuswahllisteFehlt"));
            }
            else
            {
                var vorkommenAuswahlliste = holeVorkommenAuswahlliste();
                if (vorkommenAuswahlliste.Any(x => x.Item2 > ANZAHLVORKOMMENAUSWAHLLISTEOKAY))
                {
                    ergebnis = false;
                    // Builds one line per duplicated option, sorted by option text, each with its
                    // occurrence count.
                    string auswahloptionenMehrfach = string.Join(System.Environment.NewLine, vorkommenAuswahlliste.Where(x => x.Item2 > ANZAHLVORKOMMENAUSWAHLLISTEOKAY).OrderBy(x => x.Item1).Select(x => "- \"" + x.Item1 + "\" (" + QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("wbVorkommenAnzahl") + ": " + x.Item2.ToString() + ")"));
                    erstelleMeldungValidierung(ausgabeMeldung, QuaroVio.Allgemein.Funktionen.Zeichenketten.ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungEigeneMaskeAuswahllisteOptionMehrfach", auswahloptionenMehrfach));
                }
            }
            return ergebnis;
        }

        protected override EigeneMaskeSteuerelement erstelleNeuesSteuerelement(EigeneMaskeSteuerelement steuerelementBisher)
        {
            if (steuerelementBisher == null)
            {
                return new EigeneMaskeSteuerelementAuswahlliste();
            }
            else
            {
                return (steuerelementBisher.erstelleKopie(new EigeneMaskeSteuerelementAuswahlliste()) as EigeneMaskeSteuerelementAuswahlliste);
            }
        }

        protected override void leereNichtbenoetigteFelder()
        {
            base.leereNichtbenoetigteFelder();
            this.anzahlStellenVorKomma = 0;
        }

        public override DefinitionEigenschaftMethodeBasis erstelleDefinitionEigenschaftMethode(string nameEigeneMaske, List<EigeneMaskeSteuerelement> listeSteuerelemente)
        {
            return new DefinitionEigenschaftMethodeAuswahlOption(erstelleDatentypAuswahlOption(nameEigeneMaske), this.feldnameDatenbank);
        }

        public override bool pruefeObLoeschenMoeglich(List<EigeneMaskeSteuerelement> listeSteuerelemente)
        {
            return true;
        }
    }
}
