/*
 * Event data for a changed lab examination property: the examination date, weight, admission
 * weight and height. There is no constructor, so all four start at DateTime.MinValue or 0 until
 * the raiser assigns them, and a 0 may simply mean "not set".
 */
using System;

namespace QuaroVio.Allgemein.EreignisArgumente
{
    public class VerlaufEigenschaftLaboruntersuchungGeaendertEventArgs : EventArgs
    {
        private DateTime _untersuchungsdatum;
        public DateTime Untersuchungsdatum
        {
            get { return _untersuchungsdatum; }
            set { _untersuchungsdatum = value; }
        }

        private double _gewicht;
        public double Gewicht
        {
            get { return _gewicht; }
            set { _gewicht = value; }
        }

        private double _gewichtAufnahme;
        public double GewichtAufnahme
        {
            get { return _gewichtAufnahme; }
            set { _gewichtAufnahme = value; }
        }

        private double _groesse;
        public double Groesse
        {
            get { return _groesse; }
            set { _groesse = value; }
        }
    }
}
