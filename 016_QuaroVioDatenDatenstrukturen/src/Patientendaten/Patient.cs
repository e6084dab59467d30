/*
 * Groups the data loaded for one patient: the Stamm master record; appointment, quarter, print,
 * recipient and letter lists; chart element lists; DDG missing-data and watchdog results; and a
 * relative flag. Only stamm, listeTermine and listeQuartale report their changes through
 * HinweisEigenschaftGeaendert; the other properties just store the value. KonvertierePatient
 * combines stamm with listeTerminArztbrief into a DruckTerminArztbrief for letter printing.
 */
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Allgemein.KlassenAusgabe;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Dmp;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.DDG;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Watchdog;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Grafiken;
using System.Collections.Generic;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    public class Patient : BasisDaten
    {
        private Stamm _stamm;
        private TerminListe _listeTermine;
        private DmpQuartalListe _listeQuartale;
        private TerminListe _druckListe;
        private EmpfaengerArztListe _listeEmpfaenger;
        private EmpfaengerListe _listeArztbriefEmpfaenger;
        private TerminArztbriefListe _listeTerminArztbrief;
        private List<GrafikElementListe> _grafikListe;
        private DDGFehlendeDaten _unvollstaendigeDatenDDGAnerkennung;
        private WatchdogPruefungPatient _watchdogPruefung;
        private bool _istAlsVerwandterZugeordnet;

        public Stamm stamm
        {
            get
            {
                return _stamm;
            }
            set
            {
                _stamm = value;
                HinweisEigenschaftGeaendert(nameof(stamm));
            }
        }
        public TerminListe listeTermine
        {
            get { return _listeTermine; }
            set
            {
                _listeTermine = value;
                HinweisEigenschaftGeaendert(nameof(listeTermine));
            }
        }

        public DmpQuartalListe listeQuartale
        {
            get
            {
                return _listeQuartale;
            }
            set
            {
                _listeQuartale = value;
                HinweisEigenschaftGeaendert(nameof(listeQuartale));
            }
        }

        public TerminListe druckListe
        {
            get
            {
                return _druckListe;
            }
            set
            {
                // From druckListe onward, setters only store the value and report no change, so
                // replacing one of these objects is not announced the way stamm, listeTermine and
                // listeQuartale are.
                _druckListe = value;
            }
        }

        public EmpfaengerArztListe listeEmpfaenger
        {
            get
            {
                return _listeEmpfaenger;
            }
            set
            {
                _listeEmpfaenger = value;
            }
        }

        public EmpfaengerListe listeArztbriefEmpfaenger
        {
            get
            {
                return _listeArztbriefEmpfaenger;
            }
            set
            {
                _listeArztbriefEmpfaenger = value;
            }
        }
        public TerminArztbriefListe listeTerminArztbrief
        {
            get
            {
                return _listeTerminArztbrief;
            }
            set
            {
                _listeTerminArztbrief = value;
            }
        }

        /// <summary>
        /// Each element is itself a GrafikElementListe, so this is a list of lists; it stays null
        /// until assigned.
        /// </summary>
        public List<GrafikElementListe> grafikListe
        {
            get
            {
                return _grafikListe;
            }
            set
            {
                _grafikListe = value;
            }
        }

        public DDGFehlendeDaten unvollstaendigeDatenDDGAnerkennung
        {
            get
            {
                return _unvollstaendigeDatenDDGAnerkennung;
            }
            set
            {
                _unvollstaendigeDatenDDGAnerkennung = value;
            }
        }

        public WatchdogPruefungPatient watchdogPruefung
        {
            get
            {
                return _watchdogPruefung;
            }
            set
            {
                _watchdogPruefung = value;
            }
        }

        public bool istAlsVerwandterZugeordnet
        {
            get
            {
                return _istAlsVerwandterZugeordnet;
            }
            set
            {
                _istAlsVerwandterZugeordnet = value;
            }
        }

        #region methodenZurNutzung

        /// <summary>
		/// Patientendaten aus Datenbankfile ermitteln
		/// und in Klass für den Briefdruck darstellen.
		/// </summary>
		/// <returns></returns>
		public DruckTerminArztbrief KonvertierePatient()
        {
            // Starts with an empty DruckTerminArztbrief, which is returned unchanged when
            // listeTerminArztbrief is null or empty.
            DruckTerminArztbrief datenarztbrief = new DruckTerminArztbrief();
            if ((listeTerminArztbrief != null) && (listeTerminArztbrief.Count > 0))
            {
                foreach (TerminArztbrief terminArztbrief in listeTerminArztbrief)
                {
                    // Each pass builds a new object from stamm and the current entry and
                    // overwrites datenarztbrief, so the returned object holds the data of the last
                    // entry. For example, with three entries, datumVon, datumBis, idDruckliste and
                    // anzahlKopien come from the third. stamm and stamm.betreuenderArzt are
                    // dereferenced here, so both must be set whenever the list has entries.
                    datenarztbrief = new DruckTerminArztbrief()
                    {
                        Patientennummer = stamm.patnummer,
                        nachname = stamm.nachname,
                        vorname = stamm.vorname,
                        betreuenderArzt = stamm.betreuenderArzt.bezeichnungArzt,
                        datumVon = terminArztbrief.termin.untersuchungsDatum,
                        datumBis = terminArztbrief.termin.datumTerminBis,
                        idDruckliste = terminArztbrief.idDruckliste,
                        anzahlKopien = terminArztbrief.anzahlKopien
                    };
                }
            }
            return datenarztbrief;
        }
        #endregion
    }
}
