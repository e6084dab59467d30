using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
    /// <summary>
    /// Attribut um die Ausprägung zu markieren, die nicht krankhaft ist, zum Beispiel die Normalwerte
    /// </summary>
    [AttributeUsage (AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public class AuspraegungNichtPathologischAttribute : Attribute
    {
        private string _bezeichnungAuspraegung;

        public string bezeichnungAuspraegung
        {
            get { return _bezeichnungAuspraegung; }
            set { _bezeichnungAuspraegung = value; }
        }

        public AuspraegungNichtPathologischAttribute (string bezeichnung)
        {
            bezeichnungAuspraegung = bezeichnung;
        }
    }
}
