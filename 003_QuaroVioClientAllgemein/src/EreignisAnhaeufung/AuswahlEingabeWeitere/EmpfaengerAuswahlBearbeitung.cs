/*
 * Bundles an EmpfaengerArzt record with a processing mode; the constructor stores both unchanged,
 * without checks.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere
{
    public class EmpfaengerAuswahlBearbeitung
    {
        public EmpfaengerArzt Datensatz { get; set; }
        
        /// <summary>
        /// Not set by the constructor, so it stays 0 until a caller assigns it.
        /// </summary>
        public int empfaengerAuswahlID { get; set; }

        public modusBearbeitung modusAufruf { get; set; }
        
        public EmpfaengerAuswahlBearbeitung( EmpfaengerArzt empf, modusBearbeitung modus) 
        {
        Datensatz = empf;
        modusAufruf = modus;

        }
    }
}
