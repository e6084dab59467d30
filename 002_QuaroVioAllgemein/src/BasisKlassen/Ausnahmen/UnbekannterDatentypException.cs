/*
 * Exception whose Message combines a text with the name of a type.
 */
using System;

namespace QuaroVio.Allgemein.BasisKlassen.Ausnahmen
{
    public class UnbekannterDatentypException :Exception
    {

        private string _meldung;

        public string Meldung
        {
            get { return _meldung; }
            set { _meldung = value; }
        }
        public override string Message
        {
            get { return Meldung; }
        }

        /// <summary>
        /// "Nicht unterstützt" with typeof(int) gives "Nicht unterstützt (Typ: System.Int32)",
        /// while a null type leaves the parentheses empty.
        /// </summary>
        public UnbekannterDatentypException(string meldungAnzeige, Type typ)
        {
            string typAnzeige = string.Empty;
            if (typ != null) typAnzeige = typ.ToString();

            this.Meldung = meldungAnzeige + " (Typ: " + typAnzeige + ")";
        }
    }
}
