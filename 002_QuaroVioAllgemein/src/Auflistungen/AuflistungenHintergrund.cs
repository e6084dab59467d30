/*
 * Numbers the Profile members explicitly from 1 to 4, so no member has the default value 0.
 */
namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenHintergrund
    {
        public AuflistungenHintergrund()
        {
        }

        public enum Profile
        {
            profilRENLENIXPaed = 1,
            profilRENLENIXErw = 2,
            profilDMP = 3,
            profilSWEET = 4,
        }
    }
}
