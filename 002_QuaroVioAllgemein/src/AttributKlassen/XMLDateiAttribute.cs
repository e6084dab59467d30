/*
 * Attaches a name string to a property or field; the value is stored exactly as passed.
 */
using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public class XMLDateiAttribute : Attribute
    {
        private string _bezeichnungXMLDatei;

        public string bezeichnungXMLDatei { get { return _bezeichnungXMLDatei; } set { _bezeichnungXMLDatei = value; } }

        /// <summary>
        /// Without an argument, the name is an empty string, not null.
        /// </summary>
        public XMLDateiAttribute()
        {
            bezeichnungXMLDatei = "";
        }
        public XMLDateiAttribute(string bezeichnung)
        {
            bezeichnungXMLDatei = bezeichnung;
        }
    }
}
