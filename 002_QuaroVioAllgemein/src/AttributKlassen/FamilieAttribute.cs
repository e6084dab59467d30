/*
 * Tags a property with one AuflistungenStammdaten.familie value. The constructor writes
 * this.familie because the parameter has the same name as the property.
 */
using System;
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Allgemein.AttributKlassen
{
    [AttributeUsage (AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public class FamilieAttribute : Attribute
    {
        private AuflistungenStammdaten.familie _familie;
        public AuflistungenStammdaten.familie familie
        {
            get { return _familie; }
            set { _familie = value; }
        }

        public FamilieAttribute(AuflistungenStammdaten.familie familie)
        {
            this.familie = familie;
        }
    }
}
