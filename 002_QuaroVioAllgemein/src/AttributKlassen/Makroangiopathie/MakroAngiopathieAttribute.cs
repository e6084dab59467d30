/*
 * Two parameterless marker attributes for single properties; they carry no data, so only their
 * presence, found by reflection, has meaning.
 */
using System;

namespace QuaroVio.Allgemein.AttributKlassen.Makroangiopathie
{
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public class LaesionAttribute : Attribute
    {
        public LaesionAttribute() { }
    }

    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public class AmputationAttribute : Attribute
    {
        public AmputationAttribute() { }
    }
}
