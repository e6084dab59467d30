/*
 * Carries a selected Stamm record and the call mode; the record is null until set.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class PatientAuswahl
    {
        public Stamm patientenAuswahl { get; set; }
        public AuflistungenEingabemasken.modusAufruf modusAufruf { get; set; }
    }
}
