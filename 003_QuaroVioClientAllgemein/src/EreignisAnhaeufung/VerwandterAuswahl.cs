/*
 * Carries a chosen VerwandteStamm, two VerwandtePatient records, a display label and the call
 * mode. The modusAufruf type comes in through a using static import, so its name appears
 * unqualified.
 */
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class VerwandterAuswahl
    {
        public VerwandteStamm verwandterStamm { get; set; }

        public VerwandtePatient verwandterBeziehung { get; set; }

        public VerwandtePatient patientBeziehung { get; set; }

        public string bezeichnungPatinfo { get; set; }

        public modusAufruf modusAufruf { get; set; }
    }
}
