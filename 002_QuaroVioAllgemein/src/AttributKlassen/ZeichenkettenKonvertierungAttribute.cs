/*
 * Data-free property marker with no arguments; its presence is its only information.
 */
using System;


namespace QuaroVio.Allgemein.AttributKlassen
{
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public class ZeichenkettenKonvertierungAttribute : Attribute
    {
        public ZeichenkettenKonvertierungAttribute() { }
    }
}
