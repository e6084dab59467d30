/*
 * Holds the data for a doctor's letter tied to one appointment: recipients, letter blocks,
 * attending doctor, signature, a list of appointments, a display flag, a copy count and a print
 * list id. On construction it stores the appointment, loads a Diction through ladeDaten and
 * derives the copy count from that object's ambulant and stationary copy values via
 * ermittleAnzahlKopien. Only the copy count and the print list id report their changes through
 * HinweisEigenschaftGeaendert.
 */
using System;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System.Linq;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.BasisDatenzugriff;
using QuaroVio.Allgemein;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.BasisDatenordnung;
using QuaroVio.Daten.Datenstrukturen.Pfade;
using QuaroVio.Daten.Allgemein;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    public class TerminArztbrief : QuaroVio.Daten.Allgemein.BasisKlassen.BasisDaten
    {
        #region Variablen/Properties
        private EmpfaengerListe _listeEmpfaenger = null;
        public EmpfaengerListe listeEmpfaenger
        {
            get { return _listeEmpfaenger; }
            set { _listeEmpfaenger = value; }
        }
        private ArztbriefBlockListe _listeArztbriefBloecke = null;
        public ArztbriefBlockListe listeArztbriefBloecke
        {
            get { return _listeArztbriefBloecke; }
            set { _listeArztbriefBloecke = value; }
        }
        private Termin _termin = null;
        public Termin termin
        {
            get { return _termin; }
            set { _termin = value; }
        }
        private string _betreuenderArzt = null;
        public string betreuenderArzt
        {
            get { return _betreuenderArzt; }
            set { _betreuenderArzt = value; }
        }
        private QuaroVio.Daten.Allgemein.BasisKlassen.UnterschriftArztbrief _arztbriefUnterschrift = null;
        public QuaroVio.Daten.Allgemein.BasisKlassen.UnterschriftArztbrief arztbriefUnterschrift
        {
            get { return _arztbriefUnterschrift; }
            set { _arztbriefUnterschrift = value; }
        }
        private Boolean _anzeigeStammdetail = false;
        public Boolean anzeigeStammdetail
        {
            get { return _anzeigeStammdetail; }
            set { _anzeigeStammdetail = value; }
        }
        private TerminListe _lstTermine = null;
        public TerminListe lstTermine
        {
            get { return _lstTermine; }
            set { _lstTermine = value; }
        }
        /// <summary>
        /// Every set raises a change notice through HinweisEigenschaftGeaendert, as idDruckliste
        /// also does; all other properties here just assign their field without any notice.
        /// </summary>
        private int _anzahlKopien = 0;
        public int anzahlKopien
        {
            get { return _anzahlKopien; }
            set
            {
                _anzahlKopien = value;
                this.HinweisEigenschaftGeaendert("anzahlKopien");
            }
        }
        private Guid _idDruckliste = new Guid();
        public Guid idDruckliste
        {
            get { return _idDruckliste; }
            set
            {
                _idDruckliste = value;
                this.HinweisEigenschaftGeaendert("idDruckliste");
            }
        }
        #endregion

        #region Konstruktoren
        /// <summary>
        /// The appointment must be stored before the copy count is computed, because
        /// ermittleAnzahlKopien reads this.termin; passing null for t makes that call throw a
        /// NullReferenceException.
        /// </summary>
        public TerminArztbrief(Termin t)
        {
            this.termin = t;
            QuaroVio.Daten.Datenstrukturen.SystemDateien.Diction d = QuaroVio.Daten.Datenstrukturen.SystemDateien.Diction.ladeDaten(false);
            // Assigning through the property rather than the field means the derived count is
            // already announced via HinweisEigenschaftGeaendert while the object is being
            // constructed.
            this.anzahlKopien = this.ermittleAnzahlKopien(d.anzahlKopienArztbriefAmbulant, d.anzahlKopienArztbriefStationaer);
        }
        #endregion

        #region Methoden zur Klassifizierung
        /// <summary>
        /// Chooses between the two given counts from the current appointment's aggregiert flag and
        /// art, so termin must not be null when this is called.
        /// </summary>
        public int ermittleAnzahlKopien(int anzKopienAmb, int anzKopienStat)
        {
            int anzahlKopien = 0;
            // An aggregated appointment takes the larger of the two counts whatever its art, e.g.
            // ambulant 2 and stationary 3 gives 3.
            if (this.termin.aggregiert == true) { anzahlKopien = Math.Max(anzKopienAmb, anzKopienStat); }
            else
            {
                // An art other than ambulant or stationaer matches no case and leaves the result
                // at its initial 0.
                switch (this.termin.art)
                {
                    case AuflistungenVerlauf.artUntersuchung.ambulant:
                        anzahlKopien = anzKopienAmb;
                        break;
                    case AuflistungenVerlauf.artUntersuchung.stationaer:
                        anzahlKopien = anzKopienStat;
                        break;
                }
            }
            return anzahlKopien;
        }
        #endregion
    }
}
