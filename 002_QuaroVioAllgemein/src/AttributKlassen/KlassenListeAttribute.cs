/*
 * Links a class to a Type passed to the constructor and exposed through typKlassenListe. A null
 * type is stored as passed.
 */
using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
    [AttributeUsage (AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public class KlassenListeAttribute : Attribute
    {
        private Type _typKlassenListe;

        public Type typKlassenListe
        {
            get { return _typKlassenListe; }
            set { _typKlassenListe = value; }
        }

        public KlassenListeAttribute(Type typListe)
        {
            typKlassenListe = typListe;
        }
        
    }
}
