/*
 * StationaereTage exchange object: the inherited database information plus one DateTime and two
 * int parameters; unset, these read DateTime.MinValue, 0 and 0.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datenaustausch;
using System;

namespace QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten
{/// <summary>
/// StationäreTage
/// </summary>
    public class AustauschPsqlStationaereTage : DatenaustauschPsqlBasis
    {

        public DateTime Parameter1 { get; set; }
        public int Parameter2 { get; set; }
        public int Parameter3 { get; set; }






    }
}
