/*
 * Attaches a data type name as free text to a property or field. The text is stored exactly as
 * passed and can be replaced through BezeichnungDatentyp.
 */
using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
    [AttributeUsage (AttributeTargets.Property |
                     AttributeTargets.Field,
                     Inherited = false, AllowMultiple = false)]
    public class DatentypAttribute : Attribute
    {
        private string _bezeichnungDatentyp;
        public string BezeichnungDatentyp
        {
            get { return _bezeichnungDatentyp; }
            set { _bezeichnungDatentyp = value; }
        }

        public DatentypAttribute(string bezDatentyp)
        {
            BezeichnungDatentyp = bezDatentyp;
        }
    }
}
