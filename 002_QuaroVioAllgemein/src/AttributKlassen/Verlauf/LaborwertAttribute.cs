/*
 * Data-free property marker whose only information is its presence.
 */
using System;

namespace QuaroVio.Allgemein.AttributKlassen.Verlauf
{
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public class LaborwertAttribute : Attribute
    {
        public LaborwertAttribute() { }
    }
}
