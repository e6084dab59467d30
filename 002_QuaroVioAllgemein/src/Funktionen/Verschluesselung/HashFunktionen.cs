/*
 * Derives hex digests and numeric checksums from text and patient attributes. MD5 and SHA-512
 * results are uppercase hexadecimal without dashes. The key builders join sex, the birth date as
 * yyyyMMdd and name initials before hashing. For the SHA-512 key the initials are cleaned first:
 * escapes are decoded, symbols removed, leading digits and listed characters skipped, and the
 * birth name is preferred over the current surname. A separate CRC32 checksum covers the first
 * letter of the first name plus an insurance number, only when the country is "A".
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Konstanten;
using ICSharpCode.SharpZipLib.Checksum;
using Crc32 = ICSharpCode.SharpZipLib.Checksum.Crc32;

#endregion

namespace QuaroVio.Allgemein.Funktionen.Verschluesselung
{
    public class HashFunktionen
    {
        private const int MULTIPLIKATORPATIENTVERSCHLUESSELUNG = 2;

        private const int MULTIPLIKATORNACHNAMEVERSCHLUESSELUNG = 100;

        private const int
            ADDITIVEPATIENTENVERSCHLÜSSELUNG = 8675;

        public static string berechnePruefSumme(string text)
        {
            MD5CryptoServiceProvider md5Service = new();
            // Encoding.Default is the system code page on .NET Framework and UTF-8 on .NET Core,
            // so non-ASCII text can yield different bytes and a different hash.
            byte[] code = Encoding.Default.GetBytes(text);

            // The 16 hash bytes become 32 uppercase hex characters once the dashes are removed.
            return BitConverter.ToString(md5Service.ComputeHash(code)).Replace("-", "");
        }

        public static string BerechnePruefSummeSHA512(string text)
        {
            // Null, empty or whitespace-only text gives an empty string; any other input gives 128
            // hex characters.
            if (string.IsNullOrWhiteSpace(text))
                return string.Empty;

            byte[] bytes = UTF8Encoding.UTF8.GetBytes(text);
            byte[] hash;

            using (SHA512 sha512 = new SHA512Cng())
            {
                hash = sha512.ComputeHash(bytes);
            }

            return BitConverter.ToString(hash).Replace("-", "");
        }

        public static string SecureStringZuMD5Summe(SecureString value)
        {
            // Starts at the secret's length so that the clear in finally always has an array; it
            // is later replaced by the UTF-8 bytes.
            byte[] bytes = new byte[value.Length];
            var valueArr = new char[value.Length];
            var valuePtr = IntPtr.Zero;
            try
            {
                valuePtr = System.Runtime.InteropServices.Marshal.SecureStringToGlobalAllocUnicode(value);
                // Reads the unmanaged UTF-16 copy one 2-byte unit at a time into a clearable char
                // array.
                for (int i = 0; i < value.Length; i++)
                {
                    short unicodeChar =
                        System.Runtime.InteropServices.Marshal.ReadInt16(valuePtr, i * 2);
                    valueArr[i] = (char) unicodeChar;
                }

                bytes = System.Text.Encoding.UTF8.GetBytes(valueArr);

                // The chars go to UTF-8 and back to a string, which berechnePruefSumme then hashes
                // with Encoding.Default bytes.
                return berechnePruefSumme(new UTF8Encoding().GetString(bytes));
            }
            finally
            {
                // Zeroes and frees the unmanaged copy and clears both managed buffers, even when
                // hashing throws.
                System.Runtime.InteropServices.Marshal.ZeroFreeGlobalAllocUnicode(valuePtr);
                Array.Clear(valueArr, 0, valueArr.Length);
                Array.Clear(bytes, 0, bytes.Length);
            }
        }

        public static int patientenPruefsumme(char initialVorname, char initialNachname)
        {
            // Example: 'A' (65) and 'B' (66) give 2 * (65 + 6600 + 8675) = 30680.
            int wertVorname = initialVorname;
            int wertNachname = initialNachname * MULTIPLIKATORNACHNAMEVERSCHLUESSELUNG;
            return MULTIPLIKATORPATIENTVERSCHLUESSELUNG * (wertVorname + wertNachname +
                                                           ADDITIVEPATIENTENVERSCHLÜSSELUNG);
        }

        public static string berechneHashKeyCOACH(string geschlecht, DateTime geburtsdatum, string vorname,
            string nachname)
        {
            // The MD5 input is "D", the sex, yyyyMMdd and two uppercase initials, such as
            // "DM19800101AB"; an empty first name or surname makes Substring throw.
            string patientInstanzNeu = "D";
            string geburtsdatumZeichenkette = geburtsdatum.ToString("yyyyMMdd");
            string initialen = vorname.Substring(0, 1) + nachname.Substring(0, 1);
            initialen = initialen.ToUpper();
            return berechnePruefSumme(patientInstanzNeu + geschlecht + geburtsdatumZeichenkette + initialen);
        }

        public static string berechneChecksummeOesterreich(string vorname, string versicherungsnummer,
            string landEinrichtung)
        {
            // Only "A" gets a checksum; any other country, or a blank first name or number, gives
            // an empty string.
            if (landEinrichtung == ("A") &&
                !string.IsNullOrWhiteSpace(vorname) &&
                !string.IsNullOrWhiteSpace(versicherungsnummer))
            {
                Crc32 crc = new();
                byte[] data = Encoding.UTF8.GetBytes(vorname.Substring(0, 1) + versicherungsnummer);
                crc.Update(data);

                // The CRC32 value is returned as unsigned decimal, and the first character of
                // vorname is used untrimmed and in its original case.
                return crc.Value.ToString();
            }

            return string.Empty;
        }

        public static string BerechneDPVKey(string geschlecht, DateTime geburtsdatum, string vorname,
            string nachname,
            string geburtsname)
        {
            string initialen = HoleInitialen(vorname, nachname, geburtsname);

            // If no usable initial remains, or if sex is blank, the result is an empty string
            // rather than a hash.
            if (string.IsNullOrWhiteSpace(initialen))
                return string.Empty;

            if (string.IsNullOrWhiteSpace(geschlecht))
                return string.Empty;

            // Example: sex "W", 1 March 1975 and initials "MS" hash the text "W19750301MS".
            return BerechnePruefSummeSHA512(
                $"{geschlecht}{geburtsdatum:yyyyMMdd}{initialen}");
        }

        private static string HoleInitialen(string vorname, string nachname, string geburtsname)
        {
            List<string> listeZiffernSonderzeichen = new();
            listeZiffernSonderzeichen.AddRange(Sonstige.LISTEZIFFERN);
            listeZiffernSonderzeichen.AddRange(Sonstige.LISTESONDERZEICHEN);
            // The excluded characters come from the digit list, the special-character list and
            // code points from LISTEASCIIAUSSCHLUSS converted to strings.
            listeZiffernSonderzeichen.AddRange(Sonstige.LISTEASCIIAUSSCHLUSS.Select(x => char.ConvertFromUtf32(x)));


            // This is the same list instance under a second name; no copy is made.
            List<string> listeZiffernSonderzeichenNeu = listeZiffernSonderzeichen;
            string initialeVorname = HoleInitiale(vorname, listeZiffernSonderzeichenNeu);

            if (string.IsNullOrWhiteSpace(initialeVorname))
                return string.Empty;

            string initialeNachname = HoleInitialeNachname(nachname, geburtsname, listeZiffernSonderzeichenNeu);

            if (string.IsNullOrWhiteSpace(initialeNachname))
                return string.Empty;

            return initialeVorname + initialeNachname;
        }

        private static string HoleInitialeNachname(string nachname, string geburtsname,
            List<string> listeZiffernSonderzeichen)
        {
            string initialeNachnameAktuell = HoleInitiale(nachname, listeZiffernSonderzeichen);
            string initialeNachnameGeburt = HoleInitiale(geburtsname, listeZiffernSonderzeichen);

            if (string.IsNullOrWhiteSpace(initialeNachnameGeburt) && string.IsNullOrWhiteSpace(initialeNachnameAktuell))
                return string.Empty;

            // The birth-name initial wins when present; the current surname is used only as a
            // fallback.
            if (string.IsNullOrWhiteSpace(initialeNachnameGeburt))
                return initialeNachnameAktuell;

            return initialeNachnameGeburt;
        }

        private static string HoleInitiale(string name, List<string> listeZiffernSonderzeichen)
        {
            if (string.IsNullOrWhiteSpace(name))
                return string.Empty;

            string nameDecodiert = Kodierung.DecodeEncodedNonAsciiCharacters(name).Trim().ToUpper();
            // Removes Unicode "other symbol" characters and lone surrogate code units, which drops
            // emoji and other characters outside the basic plane.
            nameDecodiert = Regex.Replace(nameDecodiert, @"[\p{So}\p{Cs}]", string.Empty);
            nameDecodiert = EntferneZiffernSonderzeichen(nameDecodiert, listeZiffernSonderzeichen);

            if (string.IsNullOrEmpty(nameDecodiert))
                return string.Empty;

            return nameDecodiert.Substring(0, 1);
        }

        private static string EntferneZiffernSonderzeichen(string name, List<string> listeZiffernSonderzeichen)
        {
            // Strips leading excluded characters one at a time and trims after each, but always
            // keeps the last character; for example, "1 2MEIER" becomes "MEIER".
            while (name.Length > 1 && listeZiffernSonderzeichen.Contains(name.Substring(0, 1)))
            {
                name = name.Substring(1).Trim();
            }

            // A single character that is itself excluded leaves no usable letter, so the name
            // counts as empty.
            if (name.Length == 1 && listeZiffernSonderzeichen.Contains(name))
                name = string.Empty;

            return name;
        }
    }
}
