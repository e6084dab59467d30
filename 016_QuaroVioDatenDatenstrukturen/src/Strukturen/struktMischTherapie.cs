/*
 * Groups a time point, an insulin amount and its Insulin type; the constructor chains to this() so
 * the auto-properties can be assigned.
 */
using QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie;

namespace QuaroVio.Daten.Datenstrukturen.Strukturen
{
    public struct struktMischTherapie
    {
        public struktMischTherapie(string zeitpunkt, double ins, Insulin typins)
            : this()
        {
            zp = zeitpunkt;
            insulin = ins;
            instyp = typins;
        }

        public string zp { get; set; }

        public double insulin { get; set; }

        public Insulin instyp { get; set; }
    }
}
