using System.Globalization;

namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
    /// <summary>
    /// Größenangabe aus einer XML-Datei (z. B. Maße des Diabetespasses), als Text gespeichert
    /// ("10.5cm", "3in", "12pt", "40px" oder eine Zahl in Bildschirmpunkten) und als Größe in
    /// geräteunabhängigen Pixeln (1/96 Zoll) für den Druck gelesen.
    /// </summary>
    public class AngabeGroesse
    {
        private readonly string _angabe;
        private readonly double _groesse;

        /// <summary>
        /// Größe in geräteunabhängigen Pixeln
        /// </summary>
        public double groesse
        {
            get { return _groesse; }
        }

        public AngabeGroesse(string angabe)
        {
            _angabe = angabe;
            _groesse = berechneGroesse(angabe);
        }

        /// <summary>
        /// Liefert die Angabe als Text, so wie sie gelesen wurde
        /// </summary>
        public static string holeGroesse(AngabeGroesse angabeGroesse)
        {
            return angabeGroesse?._angabe;
        }

        private static double berechneGroesse(string angabe)
        {
            if (string.IsNullOrWhiteSpace(angabe))
            {
                return 0;
            }

            string text = angabe.Trim().ToLowerInvariant();
            double faktor = 1.0;

            if (text.EndsWith("px"))
            {
                text = text.Substring(0, text.Length - 2);
            }
            else if (text.EndsWith("in"))
            {
                faktor = 96.0;
                text = text.Substring(0, text.Length - 2);
            }
            else if (text.EndsWith("cm"))
            {
                faktor = 96.0 / 2.54;
                text = text.Substring(0, text.Length - 2);
            }
            else if (text.EndsWith("pt"))
            {
                faktor = 96.0 / 72.0;
                text = text.Substring(0, text.Length - 2);
            }

            return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture) * faktor;
        }
    }
}
