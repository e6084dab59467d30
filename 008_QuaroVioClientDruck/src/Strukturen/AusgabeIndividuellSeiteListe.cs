using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Client.Berichte.BasisKlassen;
using System.Collections.Generic;
using System.Windows;

namespace QuaroVio.Client.Druck.Strukturen
{
    /// <summary>
    /// Die Elemente einer Seite beim eigenen Seitenaufbau. Passt ein Element nicht mehr auf die Seite,
    /// wandern es und die Elemente danach auf die folgende Seite der Gesamtliste (die bei Bedarf
    /// angelegt wird).
    /// </summary>
    public class AusgabeIndividuellSeiteListe
    {
        #region Instanzvariablen

        /// <summary>
        /// Abstand Fußzeile / unterer Seitenrand in Logical Pixels (wie beim Seitenaufbau)
        /// </summary>
        private const double SEITENRANDUNTEN = 45.35;

        private readonly AusgabeIndivduellGesamtListe _gesamtListe;
        private readonly List<FrameworkElement> _liste = new List<FrameworkElement>();

        #endregion Instanzvariablen

        #region Eigenschaften

        /// <summary>
        /// Die Elemente der Seite in der Reihenfolge der Ausgabe
        /// </summary>
        public List<FrameworkElement> liste => _liste;

        /// <summary>
        /// Die vorherige Seite (null bei der ersten Seite)
        /// </summary>
        public AusgabeIndividuellSeiteListe vorherige { get; }

        /// <summary>
        /// Seitenrand oben dieser Seite
        /// </summary>
        public double seitenrandOben { get; set; }

        #endregion Eigenschaften

        #region Konstruktor

        public AusgabeIndividuellSeiteListe(AusgabeIndividuellSeiteListe vorherigeSeite, AusgabeIndivduellGesamtListe gesamtListe, double randOben)
        {
            vorherige = vorherigeSeite;
            _gesamtListe = gesamtListe;
            seitenrandOben = randOben;
        }

        #endregion Konstruktor

        #region Methoden

        /// <summary>
        /// Fügt das Element an der Stelle index ein; was danach nicht mehr auf die Seite passt, geht
        /// an den Anfang der folgenden Seite. Ein Element, das allein zu hoch für eine Seite ist,
        /// bleibt als einziges auf seiner Seite.
        /// </summary>
        public void ElementDazu(FrameworkElement element, int index)
        {
            if (element == null)
            {
                return;
            }
            _liste.Insert(index, element);

            List<FrameworkElement> ueberhang = new List<FrameworkElement>();
            while (_liste.Count > 1 && holeHoeheInhalt() > holeHoeheVerfuegbar())
            {
                FrameworkElement letztes = _liste[_liste.Count - 1];
                _liste.RemoveAt(_liste.Count - 1);
                ueberhang.Insert(0, letztes);
            }
            if (ueberhang.Count == 0)
            {
                return;
            }

            AusgabeIndividuellSeiteListe naechste = holeNaechsteSeite();
            for (int i = ueberhang.Count - 1; i >= 0; i--)
            {
                naechste.ElementDazu(ueberhang[i], 0);
            }
        }

        /// <summary>
        /// Entfernt das Element von der Seite
        /// </summary>
        public void ElementWeg(FrameworkElement element)
        {
            if (element != null)
            {
                _liste.Remove(element);
            }
        }

        /// <summary>
        /// Führt aufeinanderfolgende, beim Seitenumbruch geteilte Zeilen eines Fließtextes auf der
        /// Seite wieder zu einem Element zusammen
        /// </summary>
        public void FuegeZeilenZusammen()
        {
            for (int i = _liste.Count - 1; i > 0; i--)
            {
                UserControlBasisBerichte aktuell = _liste[i] as UserControlBasisBerichte;
                UserControlBasisBerichte vorher = _liste[i - 1] as UserControlBasisBerichte;
                if (aktuell == null || vorher == null || aktuell.GetType() != vorher.GetType())
                {
                    continue;
                }
                if (!aktuell.IstFliesstext || !vorher.IstFliesstext)
                {
                    continue;
                }
                string trennzeichen = vorher.HatZeilenumbruch ? System.Environment.NewLine : string.Empty;
                if (vorher.SchreibeTextMitUmbruch(trennzeichen + aktuell.HoleText()))
                {
                    vorher.HatZeilenumbruch = aktuell.HatZeilenumbruch;
                    _liste.RemoveAt(i);
                }
            }
        }

        private AusgabeIndividuellSeiteListe holeNaechsteSeite()
        {
            int index = _gesamtListe.IndexOf(this);
            if (index < _gesamtListe.Count - 1)
            {
                return _gesamtListe[index + 1];
            }
            AusgabeIndividuellSeiteListe naechste = new AusgabeIndividuellSeiteListe(this, _gesamtListe, _gesamtListe.seitenrandOben);
            _gesamtListe.Add(naechste);
            return naechste;
        }

        private double holeHoeheVerfuegbar()
        {
            return _gesamtListe.seitenHoehe - seitenrandOben - SEITENRANDUNTEN - _gesamtListe.hoeheFusszeile - _gesamtListe.hoeheUeberschrift;
        }

        private double holeHoeheInhalt()
        {
            double hoehe = 0;
            foreach (FrameworkElement element in _liste)
            {
                hoehe += element.berechneHoeheMitMargin();
            }
            return hoehe;
        }

        #endregion Methoden
    }
}
