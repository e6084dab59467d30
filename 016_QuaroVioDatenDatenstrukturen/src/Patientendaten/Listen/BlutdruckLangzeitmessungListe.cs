using QuaroVio.Allgemein.Auflistungen;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    /// <summary>
    /// Hält die Daten der Blutdruck-Langzeitmessung im Programm verfügar.
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class BlutdruckLangzeitmessungListe : List<BlutdruckLangzeitmessung>
    {
        /// <summary>
        /// Parameterloser Konstruktor.
        /// </summary>
        public BlutdruckLangzeitmessungListe() : base() { }
    }
}
