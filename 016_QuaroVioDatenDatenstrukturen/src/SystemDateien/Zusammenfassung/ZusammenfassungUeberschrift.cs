/*
 * Describes one column header of a summary view, with its label, its width and whether it holds a
 * date, and builds header lists for the two kinds of summary. ladeUeberschriften puts a spacer
 * column before each field, while ladeUberschriftenWeitere adds only the listed columns. Both
 * finish by having the list derive each relative width from the raw width.
 */
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.Datenbank;
using QuaroVio.Daten.Allgemein.Strukturen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Zusammenfassung;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Zusammenfassung.Unterdefinition;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Zusammenfassung
{
    [DataContract(Name = "zusfasueb", Namespace = "")]
    public class ZusammenfassungUeberschrift
    {
        private string _beschriftung;

        [DataMember(Name = "beschriftung")]
        public string beschriftung
        {
            get { return _beschriftung; }
            set { _beschriftung = value; }
        }

        private double _breite;

        [DataMember(Name = "breite")]
        public double breite
        {
            get { return _breite; }
            set { _breite = value; }
        }

        private bool _datumsfeld;

        [DataMember(Name = "datfeld")]
        public bool datumsfeld
        {
            get { return _datumsfeld; }
            set { _datumsfeld = value; }
        }

        private double _relativeBreite;

        /// <summary>
        /// Not serialized; ZusammenfassungUeberschriftListe.berechneBreiten fills it from breite.
        /// </summary>
        public double relativeBreite
        {
            get { return _relativeBreite; }
            set { _relativeBreite = value; }
        }

        /// <summary>
        /// The int overload lets callers pass whole widths such as the spacer width 3; both
        /// overloads store the width as a double.
        /// </summary>
        public ZusammenfassungUeberschrift(string beschriftung, int breite, bool datumsfeld)
        {
            this.beschriftung = beschriftung;
            this.breite = breite;
            this.datumsfeld = datumsfeld;
        }

        public ZusammenfassungUeberschrift(string beschriftung, double breite, bool datumsfeld)
        {
            this.beschriftung = beschriftung;
            this.breite = breite;
            this.datumsfeld = datumsfeld;
        }

        public static ZusammenfassungUeberschriftListe ladeUeberschriften(struktZusammenfassung artZusammenfassung,
            ZusammenfassungFeldVFPListe lstFelderZusammenfassung)
        {
            var ueberschriften = new ZusammenfassungUeberschriftListe();
            foreach (var zusammenfassungFeldVfp in lstFelderZusammenfassung)
            {
                // Each field is preceded by an empty, non-date spacer column of width 3.
                ueberschriften.Add(new ZusammenfassungUeberschrift(string.Empty, 3, false));
                ueberschriften.Add(new ZusammenfassungUeberschrift(
                    AuswahlOption.holeAuswahlOptionKurz(zusammenfassungFeldVfp.zusammenfassungFeld),
                    ZusammenfassungFeldXML.holeBreite(zusammenfassungFeldVfp.zusammenfassungFeld),
                    ZusammenfassungFeldXML.holeAngabeDatum(zusammenfassungFeldVfp.zusammenfassungFeld)));
            }
            // The first spacer is set to width 0 so the leading spacer takes no width. For
            // example, two fields give spacer 0, field A, spacer 3, field B.
            if (ueberschriften.Count > 0)
                ueberschriften[0].breite = 0;
            ueberschriften.berechneBreiten();
            return ueberschriften;
        }

        public static ZusammenfassungUeberschriftListe ladeUberschriftenWeitere(
            AuflistungenZusammenfassung.zusammenfassungWeitere artWeitere)
        {
            var ueberschriften = new ZusammenfassungUeberschriftListe();
            foreach (var optWeitere in ZusammenfassungWeitere.ladeListe(artWeitere))
            {
                ueberschriften.Add(new ZusammenfassungUeberschrift(AuswahlOption.holeAuswahlOptionKurz(optWeitere),
                    ZusammenfassungWeitere.holeBreite(optWeitere), ZusammenfassungWeitere.holeAngabeDatum(optWeitere)));
            }
            ueberschriften.berechneBreiten();
            return ueberschriften;
        }
    }
}
