/*
 * Wraps each examination mask of a caller-supplied list in an AuswahlMaske that carries its own
 * mark, for a dialog where the user chooses which masks to keep. Setting standardWertAusgewaehlt
 * sets every wrapper's mark at once. On confirmation, auswaehlen removes the unmarked masks from
 * the caller's list object itself, so the caller reads the result from that list and not from a
 * return value.
 */
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Client.DialogFenster.BasisKlassen
{
    /// <summary>
    /// Basis der Auswahl, welche abhängigen Untermasken eines Termins mit geändert oder gelöscht werden.
    /// Die übergebene Liste wird beim Auswählen auf die markierten Untermasken verkleinert.
    /// </summary>
    public abstract class VmAuswahlMaskenAbhaengigBasis : VmDialogFensterAuswahlBasis
    {
        #region Felder

        /// <summary>
        /// The caller's own list, kept so that auswaehlen can shrink it in place.
        /// </summary>
        private readonly BasisUntersuchungsdatenPatientListe _lstMasken;
        /// <summary>
        /// Holds one wrapper per mask, built once in the constructor, so masks added to _lstMasken
        /// later do not appear here.
        /// </summary>
        private readonly List<AuswahlMaske> _listeAuswahl;
        private bool _standardWertAusgewaehlt;
        private string _beschriftungTitelFenster;
        private string _beschriftungFenster;

        #endregion

        #region Konstruktor

        /// <param name="lstMasken">Liste der Masken, die zur Auswahl stehen</param>
        protected VmAuswahlMaskenAbhaengigBasis(BasisUntersuchungsdatenPatientListe lstMasken)
        {
            _lstMasken = lstMasken;
            // Wrappers start unmarked because a bool field defaults to false. They share the mask
            // references held in _lstMasken, and auswaehlen relies on this to remove masks by
            // reference.
            _listeAuswahl = lstMasken.Select(x => new AuswahlMaske(x)).ToList();
        }

        #endregion

        #region öffentliche Eigenschaften

        /// <summary>
        /// Die Untermasken mit ihrer Markierung
        /// </summary>
        public List<AuswahlMaske> listeAuswahl
        {
            get { return _listeAuswahl; }
        }

        /// <summary>
        /// Sind die Untermasken zu Beginn markiert
        /// </summary>
        public bool standardWertAusgewaehlt
        {
            get { return _standardWertAusgewaehlt; }
            set
            {
                _standardWertAusgewaehlt = value;
                // Overwrites every individual mark, including ones the user has already changed.
                // For example, with two of three masks marked, setting false unmarks all three.
                _listeAuswahl.ForEach(x => x.ausgewaehlt = value);
                HinweisEigenschaftGeaendert(nameof(standardWertAusgewaehlt));
            }
        }

        public string beschriftungTitelFenster
        {
            get { return _beschriftungTitelFenster; }
            set
            {
                _beschriftungTitelFenster = value;
                HinweisEigenschaftGeaendert(nameof(beschriftungTitelFenster));
            }
        }

        public string beschriftungFenster
        {
            get { return _beschriftungFenster; }
            set
            {
                _beschriftungFenster = value;
                HinweisEigenschaftGeaendert(nameof(beschriftungFenster));
            }
        }

        #endregion

        #region geerbte Methoden

        /// <summary>
        /// Lässt in der Liste nur die markierten Untermasken
        /// </summary>
        protected override void auswaehlen()
        {
            // ToList collects the unmarked wrappers first, and Remove acts on _lstMasken rather
            // than _listeAuswahl, so the enumeration is not disturbed. Example: with three masks
            // and only the second marked, only the second stays in the list. If nothing is marked,
            // the list ends up empty.
            _listeAuswahl.Where(x => !x.ausgewaehlt).ToList().ForEach(x => _lstMasken.Remove(x.maske));
            // The caller's list is already reduced by the time the base selection logic runs.
            base.auswaehlen();
        }

        #endregion

        /// <summary>
        /// Eine Untermaske mit ihrer Markierung
        /// </summary>
        public class AuswahlMaske : VmBasis
        {
            private bool _ausgewaehlt;

            /// <summary>
            /// Wraps a single mask. bezeichnung and untersuchungsdatum read through to that mask on
            /// every access and are not copied.
            /// </summary>
            public AuswahlMaske(BasisUntersuchungsdatenPatient maske)
            {
                this.maske = maske;
            }

            public BasisUntersuchungsdatenPatient maske { get; }

            public string bezeichnung
            {
                get { return maske.bezeichnungTabelle; }
            }

            public DateTime untersuchungsdatum
            {
                get { return maske.untersuchungsdatum; }
            }

            public bool ausgewaehlt
            {
                get { return _ausgewaehlt; }
                set
                {
                    _ausgewaehlt = value;
                    // The notification lets a bound checkbox follow changes made through
                    // standardWertAusgewaehlt as well as changes made by the user.
                    HinweisEigenschaftGeaendert(nameof(ausgewaehlt));
                }
            }
        }
    }
}
