/*
 * Gives a property a heading text and an integer order. The constructor requires both, and the
 * public setters also allow named attribute arguments to replace them.
 */
using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
    [AttributeUsage (AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public class CsvUeberschriftAttribute : Attribute
    {
        private string _ueberschrift;
        public string ueberschrift
        {
            set { _ueberschrift = value; }
            get { return _ueberschrift; }
        }

        private int _reihenfolge;
        public int reihenfolge
        {
            set { _reihenfolge = value; }
            get { return _reihenfolge; }
        }

        public CsvUeberschriftAttribute(string ueberschrift, int reihenfolge)
        {
            this.ueberschrift = ueberschrift;
            this.reihenfolge = reihenfolge;
        }
    }
}
