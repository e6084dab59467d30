using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
    /// <summary>
    /// für IstMemo gekennzeichnete Felder werden sie als Memo gekennzeichneten Dateien in der Datenbank angelegt
    /// </summary>
    [AttributeUsage (AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public class IstMemoAttribute : Attribute
    {
        public IstMemoAttribute()
        {
        }
    }
}
