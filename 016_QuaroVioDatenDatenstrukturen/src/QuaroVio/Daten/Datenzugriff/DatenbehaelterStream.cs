/*
 * Turns XML handed over as an in-memory stream into a typed list without a server call. ladeListe
 * decodes datenStromUebergabe as UTF-8 into xmlErgebnis and, unless the text is empty, passes it
 * to serialisiere; setzeDatenstrom supplies the stream form of that text. Single-element loading,
 * the existence check and the date query throw NotSupportedException.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.BasisDatenzugriff.Datenzugriff;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace QuaroVio.Daten.Datenzugriff
{
    public class DatenbehaelterStream<T, U> : DatenbehaelterBasis<T, U>
                                              where T : System.Collections.Generic.List<U>
    {
        private string _xmlErgebnis;
        private artEinlesenPumpe _pumpeArtEinlesen;
        /// <summary>
        /// Source bytes for ladeListe; ToArray copies the whole content regardless of Position, so
        /// a stream that was read or written earlier need not be rewound.
        /// </summary>
        private MemoryStream _datenStromUebergabe;
        private Signatur _signatur;

        public string xmlErgebnis { get => _xmlErgebnis; set => _xmlErgebnis = value; }
        public artEinlesenPumpe pumpeArtEinlesen { get => _pumpeArtEinlesen; set => _pumpeArtEinlesen = value; }
        public MemoryStream datenStromUebergabe { get => _datenStromUebergabe; set => _datenStromUebergabe = value; }
        public Signatur signatur { get => _signatur; set => _signatur = value; }

        public override T ladeListe(T wert)
        {
            T ausgabe = default(T);

            xmlErgebnis = Encoding.UTF8.GetString(datenStromUebergabe.ToArray());

            // An empty handover skips serialisiere and returns default(T), which is null for the
            // list type.
            if (!(xmlErgebnis.Equals(string.Empty)))
            {
                ausgabe = serialisiere();
            }

            return ausgabe;
        }

        private void ladeDatenAusStreamPumpe()
        {
            xmlErgebnis = "";

            string xmlErgebnisKomprimiert = string.Empty;
            xmlErgebnis = Komprimierung.dekomprimiereZeichenkette(xmlErgebnisKomprimiert);
        }

        private void ladeDatenAusStreamCGMS()
        {
            xmlErgebnis = "";

            string xmlErgebnisKomprimiert = string.Empty; 
            xmlErgebnis = Komprimierung.dekomprimiereZeichenkette(xmlErgebnisKomprimiert);
        }

        protected override U ladeListenElement(T liste)
        {
            throw new NotSupportedException();
        }

        protected override void setzeDatenstrom()
        {
            // Builds a fresh stream from xmlErgebnis on each call, without the special-character
            // cleanup that the DBF variant applies.
            _datenStrom = new MemoryStream(Encoding.UTF8.GetBytes(xmlErgebnis));
        }

        public override bool istDatensatzVorhanden()
        {
            throw new NotSupportedException();
        }

        public override DateTime? HoleDatum()
        {
            throw new NotSupportedException();
        }
    }
}
