/*
 * Schwangerschaft exchange object carrying inherited database information, a DateTime parameter
 * and an int parameter, defaulting to DateTime.MinValue and 0.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datenaustausch;
using System;

namespace QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten
{/// <summary>
/// Schwangerschaft
/// </summary>
    public class AustauschPsqlSchwangerschaft : DatenaustauschPsqlBasis
    {

        public DateTime Parameter1 { get; set; }
        public int Parameter2 { get; set; }






    }
}
