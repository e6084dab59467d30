/*
 * Data-free property marker whose only information is its presence on a property.
 */
using System;


namespace QuaroVio.Allgemein.AttributKlassen.Termin
{
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public class IstUntermaskeAttribute : Attribute
    {
        public IstUntermaskeAttribute() { }
    }
}
