/*
 * Tags a property with one bisherEmpfohlen value, given to the only constructor and readable or
 * replaceable through the property of the same name. The attribute may appear once per property
 * and is not inherited.
 */
using System;
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Allgemein.AttributKlassen
{
    [AttributeUsage (AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public class BisherEmpfohlenAttribute : Attribute
    {
        private AuflistungenInsulinTherapie.bisherEmpfohlen _bisherEmpfohlen;

        public AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen
        {
            get { return _bisherEmpfohlen; }
            set { _bisherEmpfohlen = value; }
        }

        public BisherEmpfohlenAttribute(AuflistungenInsulinTherapie.bisherEmpfohlen bezeichnung)
        {
            bisherEmpfohlen = bezeichnung;
        }
    }
}
