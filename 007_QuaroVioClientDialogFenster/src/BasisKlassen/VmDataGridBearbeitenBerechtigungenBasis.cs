/*
 * Variant of the list-editing base in which create, edit, extra edit and extra action also require
 * administrator rights. Each override wraps the base check in IstButtonKlickbar. For example,
 * editing then needs both rights and a selection.
 */
using QuaroVio.Daten.Datenstrukturen;
using System;

namespace QuaroVio.Client.DialogFenster.BasisKlassen
{
    public abstract class VmDataGridBearbeitenBerechtigungenBasis : VmDataGridBearbeitenBasis
    {
        protected override Boolean kannDatensatzAngelegtWerden()
        {
            return IstButtonKlickbar(base.kannDatensatzAngelegtWerden);
        }
        protected override Boolean kannDatensatzBearbeitetWerden()
        {
            return IstButtonKlickbar(base.kannDatensatzBearbeitetWerden);
        }
        protected override bool kannZusatzButtonGedruecktWerden()
        {
            return IstButtonKlickbar(base.kannZusatzButtonGedruecktWerden);
        }
        protected override bool kannZusatzaktionAusgefuehrtWerden()
        {
            return IstButtonKlickbar(base.kannZusatzaktionAusgefuehrtWerden);
        }
    }
}
