using System;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Allgemein.AttributKlassen.Fotodokumentation
{
    /// <summary>
    /// Bezeichnung einer Fotoart in Berichten; der Text wird beim Erzeugen des Attributs aus dem
    /// Wörterbuch geladen.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public class WoerterbucheintragFotoBerichtAttribute : Attribute
    {
        private string _eintragWoerterbuch;

        public string eintragWoerterbuch { get { return _eintragWoerterbuch; } set { _eintragWoerterbuch = value; } }

        public WoerterbucheintragFotoBerichtAttribute(string eintrag)
        {
            eintragWoerterbuch = SprachDateien.ladeZeichenKetten(eintrag);
        }
    }
}
