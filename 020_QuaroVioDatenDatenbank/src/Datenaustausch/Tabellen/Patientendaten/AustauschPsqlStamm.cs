/*
 * Stamm exchange object adding a single int parameter to the inherited database information; it is
 * 0 unless set.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datenaustausch;

namespace QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten
{/// <summary>
/// Stamm
/// </summary>
    public class AustauschPsqlStamm : DatenaustauschPsqlBasis
    {

        public int Parameter1 { get; set; }






    }
}
