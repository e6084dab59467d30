/*
 * Merges identical master records of one patient by handing the patient number to the
 * import-matching object the base class creates, returning its save-or-cancel result.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Mediator.ImportAbgleich;
using System.Windows;

namespace QuaroVio.Mediator.Zusammenfuehren
{
    public class ZusammenfuehrenDoppelteStammdatensaetze : ZusammenfuehrenDoppelterDatenBasis<ImportAbgleichZusammenfuehrenDoppelteDatensaetzeStamm>
    {
        public ZusammenfuehrenDoppelteStammdatensaetze() : base()
        {

        }

        public AuflistungenEingabemasken.speichernAbbruch FuehreIdentischeStammdatenZusammen(int patNum)
        {
            return _importAbgleichObjekt.FuehreIdentischeStammdatenZusammen(patNum);
        }
    }
}
