/*
 * Marker attribute that holds no data, allowed once per property and not inherited; only its
 * presence can be tested.
 */
using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
    [AttributeUsage (AttributeTargets.Property,
                     Inherited = false,
                     AllowMultiple = false)]
    public class IstVerschluesseltAttribute : Attribute
    {
        public IstVerschluesseltAttribute()
        {
        }
    }
}
