/*
 * Finds the password rules by reflection, runs each against a password, and reports whether all
 * passed. Each rule stores its own result. ErstelleListeVerstoesseKomplexitaet therefore shows the
 * outcome of the most recent IstPasswortAusreichendKomplex call, paired with each rule's
 * description. Dispose clears a password given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;

using QuaroVio.Allgemein.Funktionen;

using QuaroVio.Client.Allgemein.Funktionen.PasswortPruefung.PasswortKomplexitaet.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Funktionen.PasswortPruefung {
    public class PruefungPasswort : IDisposable {
        /// <summary>
        /// The password from the constructor. The parameterless constructor leaves it null.
        /// </summary>
        private SecureString _passwort { get; set; }

        private List<PasswortKomplexitaetBasis> _listePruefungenKomplexitaet { get; set; }


        public PruefungPasswort() : this(null) { }

        public PruefungPasswort(SecureString passwort) {
            _passwort = passwort;
            _listePruefungenKomplexitaet = ErstelleListePruefungenKomplexitaet();
        }


        public bool IstPasswortAusreichendKomplex() {
            return IstPasswortAusreichendKomplex(_passwort);
        }

        /// <summary>
        /// Every rule runs, even after one fails, so each rule's result is current for the report.
        /// </summary>
        public bool IstPasswortAusreichendKomplex(SecureString passwort) {
            foreach (var pruefung in _listePruefungenKomplexitaet) {
                pruefung.PruefeAnforderung(passwort);
            }

            // With no rules loaded, All returns true.
            return _listePruefungenKomplexitaet.All(x => x.ErgebnisPruefung == true);
        }

        /// <summary>
        /// The sequence is lazy, so results and descriptions are read when it is enumerated, not
        /// when this method is called.
        /// </summary>
        public IEnumerable<Tuple<bool, string>> ErstelleListeVerstoesseKomplexitaet() {
            _listePruefungenKomplexitaet.Select(x => new Tuple<bool, string>(x.ErgebnisPruefung, x.BeschreibungPruefung)).ToList();

            return _listePruefungenKomplexitaet.Select(x => new Tuple<bool, string>(x.ErgebnisPruefung, x.BeschreibungPruefung));
        }

        private List<PasswortKomplexitaetBasis> ErstelleListePruefungenKomplexitaet() {
            var liste = new List<PasswortKomplexitaetBasis>();

            // Only public, non-sealed types from that namespace are used. Each one is created
            // through its parameterless constructor and cast to the rule base class.
            var typen = AllgemeineFunktionen.ladeKlassen("QuaroVio.Client.Allgemein.Funktionen.PasswortPruefung.PasswortKomplexitaet").Where(x => x.IsVisible && x.IsSealed == false).ToList();
            foreach (var typ in typen) {
                liste.Add((PasswortKomplexitaetBasis)Activator.CreateInstance(typ));
            }

            return liste;
        }


        /**************************************************************************
         * IDisposable
         **************************************************************************/
        public void Dispose() {
            // The null check skips clearing when no password was stored.
            _passwort?.Clear();

        }
        /* IDisposable - Ende
         **************************************************************************/
    }
}
