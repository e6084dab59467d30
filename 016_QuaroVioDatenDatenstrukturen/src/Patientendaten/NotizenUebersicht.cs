/*
 * Extends VerlaufTabelle with one Visibility value, sichtbarkeitVektor, which is stored and
 * returned unchanged and reports no change.
 */
using System.Windows;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    public class NotizenUebersicht : VerlaufTabelle
    {
        private Visibility _sichtbarkeitVektor;
        public Visibility sichtbarkeitVektor
        {
            get
            {
                return _sichtbarkeitVektor;
            }
            set
            {
                _sichtbarkeitVektor = value;
            }
        }
        public NotizenUebersicht()
        {
        }
    }
}
