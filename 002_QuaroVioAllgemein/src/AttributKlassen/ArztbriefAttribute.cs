/*
 * Carries four settings for a property or field: the flag SollInArztbrief, the method name
 * BezMethode, the position Reihenfolge and the unit text Einheit. Every shorter constructor chains
 * to the four-argument one, passing true for the flag and empty strings for omitted texts.
 */
using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
    [AttributeUsage (AttributeTargets.Property |
                     AttributeTargets.Field,
                     Inherited = false,
                     AllowMultiple = false)]
    public class ArztbriefAttribute : Attribute
    {
        private bool _sollInArztbrief;
        /// <summary>
        /// The Reihenfolge value -1, used by the parameterless constructor and the field
        /// initializer when no position is given. It is public, so reading code can test for it by
        /// name.
        /// </summary>
        public const int LEEREREIHENFOLGE = -1;
        public bool SollInArztbrief
        {
            get { return _sollInArztbrief; }
            set { _sollInArztbrief = value; }
        }

        public string BezMethode
        {
            get { return _bezMethode; }
            set { _bezMethode = value; }
        }

        public int Reihenfolge
        {
            set { _reihenfolge = value; }
            get { return _reihenfolge; }
        }

        public string Einheit
        {
            set { _einheit = value; }
            get { return _einheit; }
        }

        public ArztbriefAttribute()
            : this (true, string.Empty, LEEREREIHENFOLGE, string.Empty)
        {
        }

        public ArztbriefAttribute(string methode, int reihenfolge)
            : this (true, methode, reihenfolge, string.Empty)
        {
        }

        public ArztbriefAttribute(string methode, int reihenfolge, string einheit)
            : this(true, methode, reihenfolge, einheit)
        {
        }
        
        private string _bezMethode = string.Empty;
        private int _reihenfolge = LEEREREIHENFOLGE;
        private string _einheit = string.Empty;

        /// <summary>
        /// Only this constructor can set SollInArztbrief to false. A null methode or einheit is
        /// stored as null, not replaced by an empty string.
        /// </summary>
        public ArztbriefAttribute (bool bArztbrief, string methode, int reihenfolge, string einheit)
        {
            SollInArztbrief = bArztbrief;
            BezMethode = methode;
            Reihenfolge = reihenfolge;
            Einheit = einheit;
        }
    }
}
