/*
 * Strukturqualitaet exchange object adding a single int parameter to the inherited database
 * information; it holds 0 until assigned.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datenaustausch;

namespace QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten
{/// <summary>
/// Strukturqualität
/// </summary>
    public class AustauschPsqlStrukturqualitaet : DatenaustauschPsqlBasis
    {

        public int Parameter1 { get; set; }






    }
}
