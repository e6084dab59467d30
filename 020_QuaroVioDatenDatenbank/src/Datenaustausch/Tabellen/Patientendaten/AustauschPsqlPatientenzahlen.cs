/*
 * Patientenzahlen exchange object adding one int parameter to the inherited database information;
 * it reads 0 until set.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datenaustausch;

namespace QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten
{/// <summary>
/// Patientenzahlen
/// </summary>
    public class AustauschPsqlPatientenzahlen : DatenaustauschPsqlBasis
    {

        public int Parameter1 { get; set; }






    }
}
