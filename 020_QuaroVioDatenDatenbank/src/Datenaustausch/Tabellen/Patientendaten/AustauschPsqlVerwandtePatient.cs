/*
 * VerwandtePatient exchange object adding a bool and two int parameters to the inherited database
 * information; unset, they read false, 0 and 0.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datenaustausch;

namespace QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten
{/// <summary>
/// VerwandtePatient
/// </summary>
    public class AustauschPsqlVerwandtePatient : DatenaustauschPsqlBasis
    {

        public bool Parameter1 { get; set; }
        public int Parameter2 { get; set; }
        public int Parameter3 { get; set; }






    }
}
