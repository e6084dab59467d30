using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.Ausgaben;
using QuaroVio.Allgemein.Funktionen.Internationalisierung;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    /// <summary>
    /// Liste auf der eine Vielzahl der CGMS-Daten liegen.
    /// Eigene Liste, um daraus leichter eine Serialisierung zu erstellen.
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class CGMSListe : List<CGMS>
    {
        /// <summary>
        /// Parameterloser Konstruktor. 
        /// </summary>
        public CGMSListe() : base() { }
    }
}
