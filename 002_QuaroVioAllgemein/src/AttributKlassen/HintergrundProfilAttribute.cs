/*
 * Holds one AuflistungenHintergrund.Profile value. With no AttributeUsage it follows the defaults:
 * any target, one instance per target, inherited by derived classes.
 */
using System;
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Allgemein.AttributKlassen
{
    public class HintergrundProfilAttribute : Attribute
    {
        private AuflistungenHintergrund.Profile _profil;
        
        public AuflistungenHintergrund.Profile profil
        {
            get { return _profil; }
            set { _profil = value; }
        }

        public HintergrundProfilAttribute (AuflistungenHintergrund.Profile wert)
        {
            profil = wert;
        }
    }
}
