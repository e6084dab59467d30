/*
 * Base for all password rules. A caller runs PruefeAnforderung and then reads ErgebnisPruefung and
 * BeschreibungPruefung. Each subclass supplies its own test and description.
 */
using System.Security;

using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;

namespace QuaroVio.Client.Allgemein.Funktionen.PasswortPruefung.PasswortKomplexitaet.BasisKlassen {
    public abstract class PasswortKomplexitaetBasis {
        private bool _ergebnisPruefung;


        /// <summary>
        /// Stays false until PruefeAnforderung has run. After that it holds the result of the most
        /// recent call.
        /// </summary>
        public bool ErgebnisPruefung {
            get {
                return _ergebnisPruefung;
            }
            private set {
                _ergebnisPruefung = value;
            }
        }

        public abstract string BeschreibungPruefung { get; }


        /// <summary>
        /// Stores the result instead of returning it.
        /// </summary>
        public void PruefeAnforderung(SecureString passwort) {
            ErgebnisPruefung = PruefeAnforderungIntern(passwort);
        }

        public abstract bool PruefeAnforderungIntern(SecureString passwort);
        
        /// <summary>
        /// Resolves a dictionary key to localized text for the descriptions in subclasses.
        /// </summary>
        protected string HoleUebersetzungFuerWoerterbuchEintrag(string eintragWoerterbuch) {
            return SprachDateien.ladeZeichenKetten(eintragWoerterbuch);
        }
    }
}
