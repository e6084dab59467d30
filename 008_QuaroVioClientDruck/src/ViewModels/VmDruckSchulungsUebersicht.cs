/*
 * Print view model for a training overview: from one Schulung the constructor loads the training
 * programmes and training contents once and exposes them, with a yes/no option list, a letterhead
 * control, page numbers and a fixed column count, as properties for binding. Every property except
 * lstJaNein and anzahlSpalten has a setter, so printing code can replace the loaded lists or set
 * page numbers after construction.
 */
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Schulung;
using System.Collections.Generic;
using System.Windows.Controls;
using QuaroVio.Allgemein.Erweiterungen;

namespace QuaroVio.Client.Druck.ViewModels
{
    public class VmDruckSchulungsUebersicht: VmDruckBasis
    {
        #region Felder

        /// <summary>
        /// Loaded once per instance by the field initializer, before the constructor body runs.
        /// </summary>
        private readonly JaNeinListe _lstJaNein = JaNein.ladeListe();

        private QuaroVio.Daten.Datenstrukturen.SystemDateien.Schulung.SchulungsinhaltListe _lstSchulungsinhalt;
        private List<QuaroVio.Daten.Datenstrukturen.SystemDateien.Schulung.SchulungsinhaltListe> _lstSchulungsinhalte;
        private QuaroVio.Daten.Datenstrukturen.SystemDateien.Schulung.SchulungsprogrammListeListe _lstSchulungsprogramme;
        private UserControl _briefkopf;
        private int _seite;
        private int _seiten;
        private Schulung _schulung;
        /// <summary>
        /// Fixed at 3; anzahlSpalten only reads it and has no setter.
        /// </summary>
        private readonly int _anzahlSpalten = 3;

        #endregion Felder

        #region Eigenschaften
        public JaNeinListe lstJaNein
        {
            get { return _lstJaNein; }
        }
        public SchulungsinhaltListe lstSchulungsinhalt
        {
            get { return _lstSchulungsinhalt; }
            set { _lstSchulungsinhalt = value; }
        }
        public List<SchulungsinhaltListe> lstSchulungsinhalte
        {
            get => _lstSchulungsinhalte;
            set => _lstSchulungsinhalte = value;
        }
        public SchulungsprogrammListeListe lstSchulungsprogramme
        {
            get { return _lstSchulungsprogramme; }
            set { _lstSchulungsprogramme = value; }
        }
        public UserControl briefkopf
        {
            get { return _briefkopf; }
            set { _briefkopf = value; }
        }
        public int seite
        {
            get { return _seite; }
            set { _seite = value; }
        }
        public int seiten
        {
            get { return _seiten; }
            set { _seiten = value; }
        }
        public Schulung schulung
        {
            get { return _schulung; }
            set { _schulung = value; }
        }
        public int anzahlSpalten
        {
            get
            {
                return _anzahlSpalten;
            }
        }

        #endregion Eigenschaften

        #region Konstruktor

        public VmDruckSchulungsUebersicht(Schulung schulung) : base()
        {
            this.schulung = schulung;
            // Both lists are loaded from the Schulung just assigned, so schulung must be set
            // before these calls.
            this.lstSchulungsprogramme = Schulungsprogramm.ladeListe(this.schulung);
            this.lstSchulungsinhalt = Schulungsinhalt.ladeListe(this.schulung);

            // lstSchulungsinhalte starts with exactly one entry; assigning lstSchulungsinhalt
            // later does not change this list.
            lstSchulungsinhalte = new List<SchulungsinhaltListe>() { lstSchulungsinhalt };
            // Called last, once schulung and all lists are set.
            ladeAngabeSweetZentrum();
        }

        #endregion Konstruktor
    }
}
