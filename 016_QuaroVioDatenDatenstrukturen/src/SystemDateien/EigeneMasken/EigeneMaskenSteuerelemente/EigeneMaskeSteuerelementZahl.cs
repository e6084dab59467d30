/*
 * Defines the number control of a custom mask. Its input format is derived from the digits before
 * and after the decimal point. Deletion is refused while any calculated field in the passed list
 * uses this field's name in its formula, and the user is then warned with the names of those
 * fields.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen.Klassendefinition;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Funktionen.Berechnung;
using System.Runtime.Serialization;
using System.Linq;
using QuaroVio.Daten.Funktionen.Klassendefinition;
using System.Collections.Generic;
using QuaroVio.Allgemein.Funktionen.Meldungen;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente
{
    [DataContract(Name = "EigeneMaskeSteuerelementZahl", Namespace = "")]
    public class EigeneMaskeSteuerelementZahl : EigeneMaskeSteuerelement
    {
        [KopierenNichtErlaubt]
        public string eingabeFormat
        {
            get
            {
                // Each digit becomes a '9': 3 before and 2 after the point gives "999.99", while 4
                // and 0 gives "9999" with no point.
                return (ZeichenkettenVervielfaeltigung.vervielfaeltigeZeichenkette('9', anzahlStellenVorKomma) + (anzahlStellenNachKomma >
                    0 ? ("." + ZeichenkettenVervielfaeltigung.vervielfaeltigeZeichenkette('9', anzahlStellenNachKomma)) : string.Empty));
            }
        }

        protected override EigeneMaskeSteuerelement erstelleNeuesSteuerelement(EigeneMaskeSteuerelement steuerelementBisher)
        {
            if (steuerelementBisher == null)
            {
                return new EigeneMaskeSteuerelementZahl();
            }
            else
            {
                return (steuerelementBisher.erstelleKopie(new EigeneMaskeSteuerelementZahl()) as EigeneMaskeSteuerelementZahl);
            }
        }

        public override bool pruefeObLoeschenMoeglich(List<EigeneMaskeSteuerelement> listeSteuerelemente)
        {
            // Exact type comparison, so only controls whose type is exactly
            // EigeneMaskeSteuerelementRechenfeld are checked.
            var listeSteuerelementeRechenfeld = listeSteuerelemente.Where(x => x.GetType() == typeof(EigeneMaskeSteuerelementRechenfeld)).Cast<EigeneMaskeSteuerelementRechenfeld>().ToList();
            if (listeSteuerelementeRechenfeld.Any(x => x.pruefeFeldBestandteilBerechnung(feldnameDatenbank, listeSteuerelemente)))
            {
                EigeneMaskeSteuerelementeListe listeSteuerelementeRechenfeldBestandteil = new EigeneMaskeSteuerelementeListe();
                // Each formula is parsed again to collect every dependent calculated field for the
                // warning text.
                listeSteuerelementeRechenfeldBestandteil.AddRange(listeSteuerelementeRechenfeld.Where(x => x.pruefeFeldBestandteilBerechnung(feldnameDatenbank, listeSteuerelemente)));
                MeldungWarnung.meldung(QuaroVio.Allgemein.Funktionen.Zeichenketten.ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungEigeneMaskeFeldLoeschenZahlBestandteilBerechnung", erstelleBeschriftung(), listeSteuerelementeRechenfeldBestandteil.erstelleListeFeldnamen()));
                // Deletion is refused only after the warning has been shown.
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
