using System;
using System.Runtime.Serialization;
using System.Windows;
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Allgemein.BasisKlassen.Strukturen
{
    /// <summary>
    /// Signatur einer Einrichtung: bestimmt den Datenordner (Datenbank\Daten\&lt;Signatur&gt;) und
    /// den Namen der Datenbank. Zwei Signaturen sind gleich, wenn ihr Text gleich ist.
    /// </summary>
    [DataContract]
    public class Signatur
    {
        /// <summary>
        /// Signatur der Demo-Installation, deren Daten direkt im Ordner Daten liegen.
        /// </summary>
        private const string SIGNATURDEMO = "DEMO";

        /// <summary>
        /// Signatur für Daten, die aus einer anderen Einrichtung stammen.
        /// </summary>
        private const string SIGNATUREXTERN = "EXTERN";

        private const string PRAEFIXDATENBANK = "dpv_";

        [DataMember]
        private string _signatur;

        public static Signatur LeererWert { get { return new Signatur(string.Empty); } }

        public static Signatur Extern { get { return new Signatur(SIGNATUREXTERN); } }

        public Signatur(string signatur)
        {
            _signatur = signatur ?? string.Empty;
        }

        public static Signatur ErstelleDemoSignatur()
        {
            return new Signatur(SIGNATURDEMO);
        }

        /// <summary>
        /// Signatur der angemeldeten Einrichtung aus den Eigenschaften der Anwendung; ohne Anwendung
        /// (Server) der leere Wert.
        /// </summary>
        public static Signatur holeSignatur()
        {
            if (Application.Current != null && Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung] is Signatur signatur)
            {
                return signatur;
            }
            return LeererWert;
        }

        public static bool IsNullOrEmpty(Signatur signatur)
        {
            return signatur == null || string.IsNullOrEmpty(signatur._signatur);
        }

        /// <summary>
        /// Externe Daten erhalten die Signatur Extern, eigene die der angemeldeten Einrichtung.
        /// </summary>
        public static Signatur ErmittleSignatur(bool istExtern)
        {
            return istExtern ? Extern : holeSignatur();
        }

        public static Signatur ErmittleSignatur(AuflistungenTermin.terminExtern artExtern)
        {
            return ErmittleSignatur(artExtern == AuflistungenTermin.terminExtern.istextern);
        }

        public bool IstDemo()
        {
            return string.Equals(_signatur, SIGNATURDEMO, StringComparison.OrdinalIgnoreCase);
        }

        public bool IstSignaturExtern()
        {
            return string.Equals(_signatur, SIGNATUREXTERN, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Wahr, wenn die Signatur gesetzt ist und nicht die der angemeldeten Einrichtung ist.
        /// </summary>
        public bool IstSignaturAusAndererEinrichtung()
        {
            return !IsNullOrEmpty(this) && this != holeSignatur();
        }

        public AuflistungenTermin.terminExtern PruefeArtExtern()
        {
            if (IsNullOrEmpty(this))
            {
                return AuflistungenTermin.terminExtern.unbekannt;
            }
            return IstSignaturAusAndererEinrichtung() ? AuflistungenTermin.terminExtern.istextern : AuflistungenTermin.terminExtern.nichtextern;
        }

        /// <summary>
        /// Ordner unter Datenbank\Daten; die Demo-Daten liegen direkt in Daten.
        /// </summary>
        public string HoleOrdnerSignatur()
        {
            return IstDemo() ? string.Empty : _signatur;
        }

        public string HoleSignaturKleinbuchstaben()
        {
            return _signatur.ToLowerInvariant();
        }

        /// <summary>
        /// Name der Datenbank der Einrichtung, z. B. dpv_abc für die Signatur ABC.
        /// </summary>
        public string ErstelleNameDatenbank()
        {
            return PRAEFIXDATENBANK + HoleSignaturKleinbuchstaben();
        }

        public override string ToString()
        {
            return _signatur;
        }

        public override bool Equals(object obj)
        {
            return obj is Signatur andere && string.Equals(_signatur, andere._signatur, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(_signatur ?? string.Empty);
        }

        public static bool operator ==(Signatur links, Signatur rechts)
        {
            return Equals(links, rechts);
        }

        public static bool operator !=(Signatur links, Signatur rechts)
        {
            return !Equals(links, rechts);
        }
    }
}
