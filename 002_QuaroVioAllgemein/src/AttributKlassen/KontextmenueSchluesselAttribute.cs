/*
 * Stores one integer key given to the constructor. With no AttributeUsage it follows the defaults:
 * any target, one instance per target, inherited.
 */
using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
    public class KontextmenueSchluesselAttribute : Attribute
    {
        private int _schluesselKontextmenue;

        public int schluesselKontextmenue
        {
            get { return _schluesselKontextmenue; }
            set { _schluesselKontextmenue = value; }
        }

        public KontextmenueSchluesselAttribute(int schluessel)
        {
            schluesselKontextmenue = schluessel;
        }
    }
}
