using System;
using System.Collections.Generic;

namespace QuaroVio.Daten.Allgemein.Strukturen
{
    /// <summary>
    /// Ein Termin eines Patienten in der Druckliste
    /// </summary>
    public struct struktDruckTermin
    {
        public DateTime datumVon { get; set; }

        public DateTime datumBis { get; set; }

        public int Patientennummer { get; set; }

        public string nachname { get; set; }

        public string vorname { get; set; }
    }

    /// <summary>
    /// Druckliste der Termine
    /// </summary>
    public class ListeDruckTermin : List<struktDruckTermin>
    {
    }
}
