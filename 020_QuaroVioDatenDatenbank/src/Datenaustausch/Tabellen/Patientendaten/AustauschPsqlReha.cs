/*
 * Reha exchange object adding a DateTime and an int parameter to the inherited database
 * information; unset, they hold DateTime.MinValue and 0.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datenaustausch;
using System;

namespace QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten
{/// <summary>
/// Reha
/// </summary>
    public class AustauschPsqlReha : DatenaustauschPsqlBasis
    {

        public DateTime Parameter1 { get; set; }
        public int Parameter2 { get; set; }






    }
}
