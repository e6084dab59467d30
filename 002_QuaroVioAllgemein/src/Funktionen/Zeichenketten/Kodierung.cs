using QuaroVio.Allgemein.Funktionen.Verschluesselung;
using System;
using System.Text;
using System.Text.RegularExpressions;


namespace QuaroVio.Allgemein.Funktionen.Zeichenketten
{
    /// <summary>
    /// Diese Klasse bietet Funktionen für die Kodierung von Objekten.
    /// </summary>
    public class Kodierung
    {
        /// <summary>
        /// Kodiert Sonderzeichen in umlaute. e.g. Ñ => \u00d1.
        /// </summary>
        public static string EncodeNonAsciiCharacters( string value )
        {
            if ( String.IsNullOrEmpty( value ) )
            {
                return value;
            }

            StringBuilder sb = new StringBuilder();

            foreach ( char c in value )
            {
                // Characters up to 255, the Latin-1 range including umlauts, stay as they are.
                // Only those above are escaped, so Ñ (0xD1) is not encoded.
                if ( c > 255 )
                {
                    string encodedValue = "\\u" + ( (int)c ).ToString( "x4" );

                    sb.Append( encodedValue );
                }
                else
                {
                    sb.Append( c );
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Decodededed Sonderzeichen aus umlaute. e.g. \u00d1 => Ñ.
        /// </summary>
        public static string DecodeEncodedNonAsciiCharacters( string value )
        {
            if ( String.IsNullOrEmpty( value ) )
            {
                return value;
            }
            return Regex.Replace(
                value,
                @"\\u(?<Value>[a-fA-F0-9]{4})",
                m =>
                {
                    return ( (char)int.Parse( m.Groups["Value"].Value, System.Globalization.NumberStyles.HexNumber ) ).ToString();
                } );
        }



        /// <summary>
        /// Dekodiert die Zeichenkette und wandelt diese in einen 
        /// Base64 String um.
        /// </summary>
        public static string ZeichenketteAlsBase64( string zeichenkette )
        {
            // Escapes are resolved before the UTF-8 bytes are taken. A null input throws in
            // GetBytes.
            string inBase64 = Convert.ToBase64String( Encoding.UTF8.GetBytes( DecodeEncodedNonAsciiCharacters( zeichenkette ) ) );

            return inBase64;
        }

        /// <summary>
        /// Verschlüsselt eine Verbindungszeichenkette für die Postgresql-Datenbank
        /// </summary>
        public static string VerschluesseleMitCodierung( string zeichenkette )
        {
            string verschluesselungsKennung = Convert.ToBase64String( QuaroVio.Konstanten.Sonstige.KODIERUNGDATENBANKPOSTGRESQL );
            IVerschluesselungsdienst tmpVerschl = new Verschluesselungsdienst();

            // Escapes are resolved first so that the cipher text stands for the real characters.
            zeichenkette = DecodeEncodedNonAsciiCharacters( zeichenkette );

            return tmpVerschl.Verschluessele( zeichenkette , verschluesselungsKennung );
        }
    }
}
