/*
 * Marker attribute for properties that holds no data, so reading code can only test whether it is
 * present.
 */
using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
    [AttributeUsage (AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public class AuswahlOptionAuflistungAttribute : Attribute
    {
        public AuswahlOptionAuflistungAttribute()
        {
        }
    }
}
