/*
 * Attaches up to two ControlTemplate resources, loaded by key when the attribute is constructed,
 * to a class, property or field, and exposes them through settable properties.
 */
using QuaroVio.Allgemein.Funktionen;
using System;
using System.Windows.Controls;

namespace QuaroVio.Allgemein.AttributKlassen
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public class VektorAttribute :  Attribute
    {
        private ControlTemplate _vektor;
        private ControlTemplate _vektor2;


        public ControlTemplate vektor
        {
            get { return _vektor; }
            set { _vektor = value; }
        }
        public ControlTemplate vektor2
        {
            get { return _vektor2; }
            set { _vektor2 = value; }
        }

        /// <summary>
        /// Passes an empty second key, so both resource loads still run.
        /// </summary>
        public VektorAttribute(string schluessel) : this(schluessel, "")
        {

        }

        public VektorAttribute(string schluessel, string schluessel2)
        {
            // The loads happen each time reflection creates an attribute instance, not once per
            // declaration.
            vektor = SprachDateien.ladeRessource<ControlTemplate>(schluessel);
            vektor2 = SprachDateien.ladeRessource<ControlTemplate>(schluessel2);
        }
    }
}
