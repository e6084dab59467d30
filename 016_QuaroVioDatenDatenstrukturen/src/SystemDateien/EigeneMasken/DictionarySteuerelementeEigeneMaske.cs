/*
 * Holds a mask layout as a grid of controls keyed by position. The constructor fills every column
 * and row cell with a blank control, then places the loaded controls over them. Grids grow or
 * shrink one whole line at a time, with reflection choosing whether that line is a row or a
 * column. Readers return only the non-blank controls.
 */
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken {
    public class DictionarySteuerelementeEigeneMaske : Dictionary<GridPosition, EigeneMaskeSteuerelement> {
        private readonly int _anzahlSpalten;
        private readonly int _anzahlZeilen;
        private readonly EigeneMaskeSteuerelementeListe _listeSteuerelemente;

        public DictionarySteuerelementeEigeneMaske(int anzahlSpalten, int anzahlZeilen) : this(anzahlSpalten, anzahlZeilen, new EigeneMaskeSteuerelementeListe()) {}

        /// <summary>
        /// The blanks must be created first so that loaded controls replace them at their own
        /// positions.
        /// </summary>
        public DictionarySteuerelementeEigeneMaske(int anzahlSpalten, int anzahlZeilen, EigeneMaskeSteuerelementeListe listeGeladeneElemente) {
            _anzahlSpalten = anzahlSpalten;
            _anzahlZeilen = anzahlZeilen;
            _listeSteuerelemente = listeGeladeneElemente;
            initialisiereEintraege();
            positioniereGeladeneElemente();
        }

        /// <summary>
        /// Copies every value, blanks included, and passes the largest column and row indices as
        /// the counts. The copied controls are then placed back at their own positions in the new
        /// instance. On an empty dictionary, Max throws.
        /// </summary>
        public DictionarySteuerelementeEigeneMaske dictionaryNeuLaden() {
            var liste = new EigeneMaskeSteuerelementeListe();
            liste.AddRange(Values.Select(x => x));
            return new DictionarySteuerelementeEigeneMaske(Keys.Max(x => x.spalte), Keys.Max(x => x.zeile), liste);
        }

        /// <summary>
        /// Both names must be int properties of GridPosition. For example, with columns 0..2 and
        /// rows 0..1, a call with +1, "zeile" and "spalte" adds blanks at (0,2), (1,2) and (2,2).
        /// </summary>
        public void aendereAnzahlgrid(int differenzZuVorher, string eigenschaftSelbst, string eigenschaftGegenpart) {
            var propertyInfoGegenpart = typeof(GridPosition).GetProperty(eigenschaftGegenpart);
            var propertyInfoSelbst = typeof(GridPosition).GetProperty(eigenschaftSelbst);
            if (differenzZuVorher > 0) {
                for (var i = 0; i < differenzZuVorher; i++) {
                    var maximalwertGegenpart = Keys.Max(x => (int) propertyInfoGegenpart.GetValue(x)) +1;
                    var maximalerWertSelbst = Keys.Max(x => (int) propertyInfoSelbst.GetValue(x)) +1;
                    for (var k = 0; k < maximalwertGegenpart; k++) {
                        var position = new GridPosition();
                        propertyInfoGegenpart.SetValue(position, k);
                        propertyInfoSelbst.SetValue(position, maximalerWertSelbst);
                        this[position] = EigeneMaskeSteuerelement.erstelleBlankoSteuerelement(position);
                    }
                }
            }

            else if (differenzZuVorher < 0) {
                for (var i = 0; i < Math.Abs(differenzZuVorher); i++) {
                    // Each pass removes every key on the current highest line. ToList fixes the
                    // set of keys before Remove changes the dictionary.
                    foreach (var position in Keys.Where(x => (int) propertyInfoSelbst.GetValue(x) == Keys.Max(y => (int) propertyInfoSelbst.GetValue(y))).ToList()) {
                        Remove(position);
                    }
                }
            }
        }

        public EigeneMaskeSteuerelementeListe holeSteuerelementeAusGridVonHinten(int anzahlVomEnde, string eigenschaftSelbst) {
            var propertyInfoSelbst = typeof(GridPosition).GetProperty(eigenschaftSelbst);
            var positionMax = Keys.Max(x => (int) propertyInfoSelbst.GetValue(x));
            var steuerelemente = new EigeneMaskeSteuerelementeListe();
            steuerelemente.AddRange(this.Where(x => (int) propertyInfoSelbst.GetValue(x.Key) > positionMax - anzahlVomEnde && !x.Value.blankoSteuerelement).Select(_selektorWert).ToList());
            return steuerelemente;
        }

        public EigeneMaskeSteuerelementeListe holeSteuerelemente() {
            var steuerelemente = new EigeneMaskeSteuerelementeListe();
            steuerelemente.AddRange(this.Where(x => !x.Value.blankoSteuerelement).Select(_selektorWert).ToList());
            return steuerelemente;
        }

        private EigeneMaskeSteuerelement _selektorWert(KeyValuePair<GridPosition, EigeneMaskeSteuerelement> x) => x.Value;

        private void initialisiereEintraege() {
            // Rows form the outer loop. A count of zero or less creates no entries.
            for (var zeilenIndex = 0; zeilenIndex <= _anzahlZeilen - 1; zeilenIndex++) {
                for (var spaltenIndex = 0; spaltenIndex <= _anzahlSpalten - 1; spaltenIndex++) {
                    this[new GridPosition(spaltenIndex, zeilenIndex)] = EigeneMaskeSteuerelement.erstelleBlankoSteuerelement(spaltenIndex, zeilenIndex);
                }
            }
        }

        private void positioniereGeladeneElemente() {
            foreach (var m in _listeSteuerelemente) {
                // If two controls map to the same position, the later one wins. A position outside
                // the grid adds a new key.
                this[m.erstellePositionFuerGrid()] = m;
            }
        }
    }
}
