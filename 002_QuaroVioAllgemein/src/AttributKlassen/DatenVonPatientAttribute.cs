using System;
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Allgemein.AttributKlassen
{
    /// <summary>
    /// für Klassen gedacht, die von der Klasse Patient erben und bereits vorhanden sind, so 
    /// dass nicht auf die Datenbank zugegriffen werden muss.
    /// Z. B. Anzeige des Patienten in einem Fenster
    /// </summary>
    [AttributeUsage (AttributeTargets.Class,
                     Inherited = false, AllowMultiple = false)]
    public class DatenVonPatientAttribute : Attribute
    {
        public DatenVonPatientAttribute()
        {
            
        }
    }
}
