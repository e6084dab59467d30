/*
 * Encrypts and decrypts strings with AES in GCM mode through BouncyCastle, taking the key as
 * Base64 text. Every encryption draws a fresh random nonce and prepends it to the ciphertext and
 * tag. Decryption reads the nonce back by its configured length, so both sides must use the same
 * nonce and tag sizes. Ciphertext travels as Base64 and plaintext as UTF-8.
 */
#region Usings

using System;
using System.IO;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

#endregion

namespace QuaroVio.Allgemein.Funktionen.Verschluesselung
{
    /// <summary>
    /// Eine Klasse, die Methoden zur Ver- und Entschlüsselung
    /// von Nachrichten bereitstellt.
    /// </summary>
    public class Verschluesselungsdienst : IVerschluesselungsdienst
    {
        #region Felder

        private readonly int _laengeSchluessel;
        private readonly int _laengeMac;
        private readonly int _laengeNonce;
        private readonly SecureRandom _random;

        /// <summary>
        /// With the defaults, every message grows by a 16-byte nonce and a 16-byte tag.
        /// </summary>
        private const int DEFAULT_SCHLUESSEL_BIT_LAENGE = 256;
        private const int DEFAULT_MAC_BIT_LAENGE = 128;
        private const int DEFAULT_NONCE_BIT_LAENGE = 128;

        #endregion

        #region Konstruktoren

        public Verschluesselungsdienst() : this(
            DEFAULT_SCHLUESSEL_BIT_LAENGE,
            DEFAULT_MAC_BIT_LAENGE,
            DEFAULT_NONCE_BIT_LAENGE)
        {
        }

        /// <summary>
        /// Sizes are given in bits; the nonce size is divided by 8 and the tag size goes to GCM in
        /// bits, so both must be multiples of 8.
        /// </summary>
        public Verschluesselungsdienst(
            int schluesselGroesseBit,
            int macGroesseBit,
            int nonceGroesseBit)
        {
            _random = new SecureRandom();
            _laengeSchluessel = schluesselGroesseBit;
            _laengeMac = macGroesseBit;
            _laengeNonce = nonceGroesseBit;
        }

        #endregion

        #region Methoden

        #region Methoden auf privater Ebene

        private byte[] Verschluessele(byte[] nachricht, byte[] schluessel)
        {
            // Each call needs a new nonce, because GCM must never reuse a nonce with the same key.
            byte[] nonce = new byte[_laengeNonce / 8];
            _random.NextBytes(nonce, 0, nonce.Length);

            // AES takes 16-, 24- or 32-byte keys; any other length makes Init throw.
            IBlockCipher cipher = new AesEngine();

            GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(cipher);
            AeadParameters parameter = new AeadParameters(
                new KeyParameter(schluessel),
                _laengeMac,
                nonce);

            gcmBlockCipher.Init(true, parameter);

            // The output size is the message length plus the tag bytes, for example 10 + 16 = 26.
            byte[] verschluesselteNachricht = new byte[gcmBlockCipher.GetOutputSize(nachricht.Length)];
            int len = gcmBlockCipher.ProcessBytes(
                nachricht,
                0,
                nachricht.Length,
                verschluesselteNachricht,
                0);

            // DoFinal writes the remaining ciphertext and appends the authentication tag after the
            // first len bytes.
            gcmBlockCipher.DoFinal(verschluesselteNachricht, len);

            // Erstelle den endgültigen Chiffretext durch
            // Nonce und eigentliche Ausgabe zu verknüpfen:
            using MemoryStream strom = new MemoryStream();
            using BinaryWriter writer = new BinaryWriter(strom);
            // BinaryWriter writes arrays as raw bytes without a length prefix: the nonce, then the
            // ciphertext with its tag. With the defaults, a 10-byte message becomes 42 bytes, or
            // 56 Base64 characters.
            writer.Write(nonce);
            writer.Write(verschluesselteNachricht);

            return strom.ToArray();
        }

        private byte[] Entschluessele(byte[] verschluesselteNachricht, byte[] schluessel)
        {
            using MemoryStream strom = new MemoryStream(verschluesselteNachricht);
            using BinaryReader reader = new BinaryReader(strom);

            // Nonce wird schon nach Länge lesen:
            byte[] nonce = reader.ReadBytes(_laengeNonce / 8);

            // Initialisiere den Dienst für die Entschlüsselung:
            GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());

            AeadParameters parameter = new AeadParameters(
                new KeyParameter(schluessel),
                _laengeMac,
                nonce);

            // false selects decryption; the tag is checked in DoFinal.
            gcmBlockCipher.Init(false, parameter);

            // Entschlüssele den Teil der Nachricht,
            // der nicht die Nonce hat:
            byte[] verschluesseltePublicAPINachricht = reader.ReadBytes(
                verschluesselteNachricht.Length - nonce.Length);

            // GetOutputSize subtracts the tag, so 26 bytes of input give 10 bytes of plaintext.
            byte[] klartextNachricht = new byte[gcmBlockCipher.GetOutputSize(verschluesseltePublicAPINachricht.Length)];
            int len = gcmBlockCipher.ProcessBytes(
                verschluesseltePublicAPINachricht,
                0,
                verschluesseltePublicAPINachricht.Length,
                klartextNachricht,
                0);

            // If the data, key or nonce does not match, tag verification fails here and
            // BouncyCastle throws InvalidCipherTextException.
            gcmBlockCipher.DoFinal(klartextNachricht, len);

            return klartextNachricht;
        }

        #endregion

        #region Methoden auf öffentlicher Ebene

        /// <summary>
        /// Verschlüsselt eine Nachricht.
        /// </summary>
        /// <param name="nachrichtKlartext">Die Nachricht, der am Ende verschlüsselt werden soll.</param>
        /// <param name="schluessel">Der Schlüssel, der für die Verschlüsselung benötigt wird.</param>
        public string Verschluessele(string nachrichtKlartext, string schluessel)
        {
            // Null or empty plaintext returns an empty string instead of an encrypted empty
            // message; a key that is not valid Base64 throws FormatException.
            if (String.IsNullOrEmpty(nachrichtKlartext))
                return string.Empty;

            byte[] schluesselByteArray = Convert.FromBase64String(schluessel);
            byte[] nachrichtByteArray = Encoding.UTF8.GetBytes(nachrichtKlartext);
            return Convert.ToBase64String(Verschluessele(nachrichtByteArray, schluesselByteArray));
        }

        /// <summary>
        /// Entschlüsselt die Nachricht.
        /// </summary>
        /// <param name="nachrichtVerschluesselt">Die verschlüsselte Nachricht.</param>
        /// <param name="schluessel">Der Schlüssel, der benötigt wird.</param>
        public string Entschluessele(string nachrichtVerschluesselt, string schluessel)
        {
            // Empty input gives empty output, as in Verschluessele; otherwise both arguments must
            // be valid Base64.
            if (String.IsNullOrEmpty(nachrichtVerschluesselt))
                return string.Empty;

            byte[] schluesselByteArray = Convert.FromBase64String(schluessel);
            byte[] verschluesselteNachrichtByteArray = Convert.FromBase64String(nachrichtVerschluesselt);

            byte[] nachrichtKlartext =
                Entschluessele(verschluesselteNachrichtByteArray, schluesselByteArray);

            // This is reached only after the tag has been verified, because a failed check throws
            // in the byte-level method.
            return Encoding.UTF8.GetString(nachrichtKlartext);
        }

        #endregion

        #endregion
    }
}
