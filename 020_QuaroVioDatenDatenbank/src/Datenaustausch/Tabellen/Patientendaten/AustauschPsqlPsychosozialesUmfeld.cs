/*
 * PsychosozialesUmfeld exchange object carrying inherited database information, a DateTime
 * parameter and an int parameter, both non-nullable, so unset values read DateTime.MinValue and 0.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datenaustausch;
using System;

namespace QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten
{/// <summary>
/// Psychosoziales Umfeld
/// </summary>
    public class AustauschPsqlPsychosozialesUmfeld : DatenaustauschPsqlBasis
    {

        public DateTime Parameter1 { get; set; }
        public int Parameter2 { get; set; }






    }
}
