/*
 * Print view model for a summary document. For five sections it stores one heading list and one
 * element list each, plus two visibility switches, page number and total page count, a summary
 * profile and the text of the most recent chronic diagnosis. It has no logic of its own: callers
 * fill each property after construction. The setters assign the backing fields directly and raise
 * no change notification here, so a binding that read a value earlier gets no update from these
 * setters.
 */
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using System.Windows;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Zusammenfassung;

namespace QuaroVio.Client.Druck.ViewModels
{
    public class VmDruckZusammenfassung : VmDruckBasis
    {

        #region Felder

        /// <summary>
        /// Both Visibility fields default to Visibility.Visible, the enum's zero value, until a
        /// caller sets them.
        /// </summary>
        private Visibility _sichtbarkeitWeitere;
        private Visibility _sichtbarkeitManifestation;
        /// <summary>
        /// Both stay 0 until assigned; nothing here keeps seite within 1 to gesamtSeiten.
        /// </summary>
        private int _seite;
        private int _gesamtSeiten;
        /// <summary>
        /// Heading lists pair by name with the element lists below: listeUeberschriften with
        /// listeDaten, and each named section with the element list of the same suffix.
        /// </summary>
        private ZusammenfassungUeberschriftListe _listeUeberschriften;
        private ZusammenfassungUeberschriftListe _listeUeberschriftenUalbumin;
        private ZusammenfassungUeberschriftListe _listeUeberschriftenAugenuntersuchung;
        private ZusammenfassungUeberschriftListe _listeUeberschriftenLangzeitBlutdruck;
        private ZusammenfassungUeberschriftListe _listeUeberschriftenMessgeraetPruefung;
        /// <summary>
        /// All ten lists are null until assigned, so a section that is never filled reaches the
        /// view as null, not as an empty list.
        /// </summary>
        private ZusammenfassungElementListeListe _listeDaten;
        private ZusammenfassungElementListeListe _listeUalbumin;
        private ZusammenfassungElementListeListe _listeAugenuntersuchung;
        private ZusammenfassungElementListeListe _listeLangzeitBlutdruck;
        private ZusammenfassungElementListeListe _listeMessgeraetPruefung;

        /// <summary>
        /// Null until set, like the lists.
        /// </summary>
        private ZusammenfassungProfil _zusammenfassungProfil;

        private string _textAusgabeAktuellsteChronischeDiagnose;

        #endregion Felder

        #region Eigenschaften

        public Visibility sichtbarkeitWeitere
        {
            get { return _sichtbarkeitWeitere; }
            set { _sichtbarkeitWeitere = value; }
        }

        public Visibility sichtbarkeitManifestation
        {
            get { return _sichtbarkeitManifestation; }
            set { _sichtbarkeitManifestation = value; }
        }

        public int seite
        {
            get { return _seite; }
            set { _seite = value; }
        }

        public int gesamtSeiten
        {
            get { return _gesamtSeiten; }
            set { _gesamtSeiten = value; }
        }

        /// <summary>
        /// No property here is derived from another, so keeping headings and data of one section
        /// consistent is left to whoever fills them.
        /// </summary>
        public ZusammenfassungUeberschriftListe listeUeberschriften
        {
            get
            {
                return _listeUeberschriften;
            }

            set
            {
                _listeUeberschriften = value;
            }
        }

        public ZusammenfassungUeberschriftListe listeUeberschriftenUalbumin
        {
            get
            {
                return _listeUeberschriftenUalbumin;
            }

            set
            {
                _listeUeberschriftenUalbumin = value;
            }
        }

        public ZusammenfassungUeberschriftListe listeUeberschriftenAugenuntersuchung
        {
            get
            {
                return _listeUeberschriftenAugenuntersuchung;
            }

            set
            {
                _listeUeberschriftenAugenuntersuchung = value;
            }
        }

        public ZusammenfassungUeberschriftListe listeUeberschriftenLangzeitBlutdruck
        {
            get
            {
                return _listeUeberschriftenLangzeitBlutdruck;
            }

            set
            {
                _listeUeberschriftenLangzeitBlutdruck = value;
            }
        }

        public ZusammenfassungUeberschriftListe listeUeberschriftenMessgeraetPruefung
        {
            get
            {
                return _listeUeberschriftenMessgeraetPruefung;
            }

            set
            {
                _listeUeberschriftenMessgeraetPruefung = value;
            }
        }

        public ZusammenfassungElementListeListe listeDaten
        {
            get
            {
                return _listeDaten;
            }

            set
            {
                _listeDaten = value;
            }
        }

        public ZusammenfassungElementListeListe listeUalbumin
        {
            get
            {
                return _listeUalbumin;
            }

            set
            {
                _listeUalbumin = value;
            }
        }

        public ZusammenfassungElementListeListe listeAugenuntersuchung
        {
            get
            {
                return _listeAugenuntersuchung;
            }

            set
            {
                _listeAugenuntersuchung = value;
            }
        }

        public ZusammenfassungElementListeListe listeLangzeitBlutdruck
        {
            get
            {
                return _listeLangzeitBlutdruck;
            }

            set
            {
                _listeLangzeitBlutdruck = value;
            }
        }

        public ZusammenfassungElementListeListe listeMessgeraetPruefung
        {
            get
            {
                return _listeMessgeraetPruefung;
            }

            set
            {
                _listeMessgeraetPruefung = value;
            }
        }

        /// <summary>
        /// The profile is stored as given; this class neither creates nor reads it.
        /// </summary>
        public ZusammenfassungProfil zusammenfassungProfil
        {
            get
            {
                return _zusammenfassungProfil;
            }

            set
            {
                _zusammenfassungProfil = value;
            }
        }

        /// <summary>
        /// Plain text, stored as assigned and null until set.
        /// </summary>
        public string textAusgabeAktuellsteChronischeDiagnose
        {
            get
            {
                return _textAusgabeAktuellsteChronischeDiagnose;
            }

            set
            {
                _textAusgabeAktuellsteChronischeDiagnose = value;
            }
        }

        #endregion Eigenschaften
    }
}
