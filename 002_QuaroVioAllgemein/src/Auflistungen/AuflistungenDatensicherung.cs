/*
 * Lists the artPeriodischeSicherung modes; keineSicherung is 0, so a default or unset value
 * selects it.
 */
namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenDatensicherung
    {
        public AuflistungenDatensicherung()
        {
        }

        public enum artPeriodischeSicherung
        {
            keineSicherung,
            sicherungAutomatisch,
            sicherungManuell,
        }
    }
}
