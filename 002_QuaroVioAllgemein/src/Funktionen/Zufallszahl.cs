using System;

namespace QuaroVio.Allgemein.Funktionen
{
    /// <summary>
    /// The shared generator is seeded from the first 8 hex digits of a new GUID instead of the
    /// default time-based seed.
    /// </summary>
    public class Zufallszahl
    {
        // Mit Random ist das Ergebnis zu vorhersehbar
        private static Random rnd = new Random( int.Parse( Guid.NewGuid().ToString().Substring( 0 , 8 ) , System.Globalization.NumberStyles.HexNumber ) );

        /// <summary>
        /// Holt eine Zufällige Zahl
        /// </summary>        
        /// <param name="min">Der kleinste zu prüfende Wert</param>
        /// <param name="max">Der größte zu prüfende Wert</param>
        public static int holeZufalligszahl( int min , int max )
        {
            // max is exclusive, and min must not exceed max or an exception is thrown. The static
            // Random is not synchronised across threads.
            return rnd.Next( min , max );
        }
    }
}
