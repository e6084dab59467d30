using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// View-Model für die Auswahl der abhängigen Untermasken; Markierung und Beschriftungen setzt der
    /// Aufrufer (AufrufAuswahlUntermasken, Teil 028) nach der Art des Aufrufs.
    /// </summary>
    public class VmAuswahlMaskenAbhaengig : VmAuswahlMaskenAbhaengigBasis
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="lstMasken">Liste der Masken, die zur Auswahl stehen</param>
        public VmAuswahlMaskenAbhaengig(BasisUntersuchungsdatenPatientListe lstMasken)
            : base(lstMasken)
        {
        }
    }
}
