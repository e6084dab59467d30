/*
 * Lets the user move through, add and delete the stationary treatment days of a data sheet. The
 * days are held in lstStationaereTage, and the current one in stationaereTage. Navigation, adding
 * and deleting all end by assigning a day to stationaereTage, whose setter also announces the two
 * navigation flags. Days are numbered by stationaererBehandlungstag starting at 1, which the code
 * treats as matching their list position: holeTag takes that 1-based number while the indexer is
 * 0-based. The parent data sheet set by aktualisiereViewModel supplies patient, date and signature
 * for loading and adding days.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System.Windows;

namespace QuaroVio.Client.Patient.ViewModels
{
    /// <summary>
    /// ViewModel für die StationaereTage-Daten für die Maske Verlauf im Therapieplan
    /// </summary>
    public class VmStationaereTage : VmEingabeUntermaskenBasis
    {
        #region Eigenschaften
        private StationaereTageListe _lstStationaereTage;

        /// <summary>
        /// Gibt die Liste mit den Stationären Tagen zurück, oder legt diese fest
        /// </summary>
        public StationaereTageListe lstStationaereTage
        {
            get
            {
                return _lstStationaereTage;
            }
            set
            {
                _lstStationaereTage = value;
                // Raised on every assignment. The add, delete and refresh paths reassign the
                // result of aktualisiereListe, so the view is told that the list changed.
                HinweisEigenschaftGeaendert("lstStationaereTage");
            }
        }

        private StationaereTage _stationaereTage;

        /// <summary>
        /// Gibt den aktuell aufgerufenen Stationären Tag zurück, oder legt diesen fest
        /// </summary>
        public StationaereTage stationaereTage
        {
            get
            {
                return _stationaereTage;
            }
            set
            {
                _stationaereTage = value;
                HinweisEigenschaftGeaendert("stationaereTage");
                // The two navigation flags are derived from the current day, so they are announced
                // together with it.
                HinweisEigenschaftGeaendert("istWechselnMoeglichVor");
                HinweisEigenschaftGeaendert("istWechselnMoeglichZurueck");
            }
        }

        /// <summary>
        /// Gibt zurück, ob ein Wechsel auf den Vortag möglich ist
        /// </summary>
        public bool istWechselnMoeglichZurueck
        {
            get
            {
                if (stationaereTage == null)
                {
                    // With no current day, neither direction is offered.
                    return false;
                }

                // Example: day 1 gives false and day 2 gives true.
                return stationaereTage.stationaererBehandlungstag > 1;
            }
        }

        /// <summary>
        /// Gibt zurück, ob ein Wechsel auf den Folgetag möglich ist
        /// </summary>
        public bool istWechselnMoeglichVor
        {
            get
            {
                if (stationaereTage == null)
                {
                    return false;
                }

                // Example: with 3 days, day 2 gives true and day 3 gives false.
                // wechsleStationaerenTag can still step forward from the last day by offering to
                // add a new one.
                return stationaereTage.stationaererBehandlungstag < lstStationaereTage.Count;
            }
        }

        #endregion

        #region Kommandos

        private RelayCommand _kommandoWechsleStationaerenTag;

        /// <summary>
        /// Gibt das Relay-Kommando zum Wechseln des Stationären Tages zurück
        /// </summary>
        public RelayCommand kommandoWechsleStationaerenTag
        {
            get
            {
                // Created on first access and then reused, so every binding gets the same command
                // instance.
                if (_kommandoWechsleStationaerenTag == null)
                {
                    _kommandoWechsleStationaerenTag = new RelayCommand(wechsleStationaerenTag);
                }
                return _kommandoWechsleStationaerenTag;
            }
        }

        private RelayCommand _kommandoStationaererTagHinzufuegen;

        /// <summary>
        /// Gibt das Relay-Kommando zum hinzufügen eines neuen Stationären Tages zurück
        /// </summary>
        public RelayCommand kommandoStationaererTagHinzufuegen
        {
            get
            {
                if (_kommandoStationaererTagHinzufuegen == null)
                {
                    _kommandoStationaererTagHinzufuegen = new RelayCommand(fuegeStationaerenTagHinzu);
                }
                return _kommandoStationaererTagHinzufuegen;
            }
        }

        private RelayCommand _kommandoStationaererTagLoeschen;

        /// <summary>
        /// Gibt das Relay-Kommando zum Löschen eines Stationären Tages zurück
        /// </summary>
        public RelayCommand kommandoStationaererTagLoeschen
        {
            get
            {
                if (_kommandoStationaererTagLoeschen == null)
                {
                    // loeschenMoeglich enables delete only when the current day is the last one.
                    // It does not test for day 1, so with a single day the command stays enabled
                    // and loescheStationaerenTag refuses with a message.
                    _kommandoStationaererTagLoeschen = new RelayCommand(loescheStationaerenTag, loeschenMoeglich);
                }
                return _kommandoStationaererTagLoeschen;
            }
        }

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Konstruktor
        /// </summary>
        public VmStationaereTage()
        {
            // Starts with an empty list, a blank day and no parent view model.
            // aktualisiereViewModel is what sets the parent that adding a day reads.
            lstStationaereTage = new StationaereTageListe();
            stationaereTage = new StationaereTage();
        }

        /// <summary>
        /// Konstruktor zum direkten initialisieren bei Übergabe des ViewModels des Datenblatts
        /// </summary>
        /// <param name="vmDatenblattUebergeordnet">das ViewModel in welchem dieses ViewModel genutzt wird</param>
        public VmStationaereTage(VmDatenblatt vmDatenblattUebergeordnet)
        {
            // The list is created before the refresh because aktualisiereViewModel calls
            // aktualisiereListe on the existing instance.
            lstStationaereTage = new StationaereTageListe();
            aktualisiereViewModel(vmDatenblattUebergeordnet);
        }

        #endregion

        #region Methoden

        private void wechsleStationaerenTag()
        {
            verschiebeFokus();
            // The command parameter must be a PfeilRichtung. It is cast before the null check on
            // the current day.
            PfeilRichtung wechselZielTag = (PfeilRichtung)kommandoWechsleStationaerenTag.uebergabeParameter;
            if (stationaereTage == null)
            {
                return;
            }

            int anzahlTage = lstStationaereTage.Count;
            // Because the index starts at 1, Unveraendert and any unlisted direction select the
            // first day.
            int index = 1;
            switch (wechselZielTag)
            {
                case PfeilRichtung.ganzzurueck:
                    index = 1;
                    break;

                case PfeilRichtung.rueckwaerts:
                    // Example: from day 1 this gives 0, which is clamped back to 1.
                    index = stationaereTage.stationaererBehandlungstag - 1;
                    if (index < 1)
                    {
                        index = 1;
                    }

                    break;

                case PfeilRichtung.Unveraendert:
                default:
                    break;

                case PfeilRichtung.vorwaerts:
                    index = stationaereTage.stationaererBehandlungstag + 1;
                    // Past the last day, the user is asked whether to add one. Yes adds and
                    // selects the new day, then returns without calling holeTag; no stays on the
                    // last day. Example: day 3 of 3 gives 4, and after no it becomes 3 again.
                    if (index > anzahlTage)
                    {
                        MessageBoxResult antwortMehrtages = MeldungFrage.meldungFrage(
                            ladeZeichenKetten("wbMeldungNachfrageNeuanlegenWeitererStationaererTag"),
                            ladeZeichenKetten("wbNeuenTagAnlegen"));
                        if (antwortMehrtages.Equals(MessageBoxResult.Yes))
                        {
                            fuegeStationaerenTagHinzu();
                            return;
                        }
                        else
                        {
                            index = anzahlTage;
                        }
                    }

                    break;

                case PfeilRichtung.ganzvor:
                    index = anzahlTage;
                    break;
            }

            // holeTag takes the 1-based day number, not a 0-based list index.
            stationaereTage = lstStationaereTage.holeTag(index);
        }

        private void fuegeStationaerenTagHinzu()
        {
            verschiebeFokus();
            // Uses the parent sheet's patient, selected examination date and signature, whereas
            // the load in aktualisiereViewModel uses verlauf.signatur.
            lstStationaereTage.fuegeNeuenTagHinzu(_vmDatenblattUebergeordnet.stamm,
        _vmDatenblattUebergeordnet.ausgewaehltesUntersuchungsdatum, _vmDatenblattUebergeordnet.signatur);
            lstStationaereTage = lstStationaereTage.aktualisiereListe();
            // Selects the element at the end of the refreshed list as the newly added day.
            stationaereTage = lstStationaereTage[lstStationaereTage.Count - 1];
        }

        private void loescheStationaerenTag()
        {
            verschiebeFokus();
            if (stationaereTage == null || lstStationaereTage == null)
            {
                return;
            }

            // Only the last day may be deleted. Example: with 3 days, day 2 is refused here and
            // day 3 continues.
            if (stationaereTage.stationaererBehandlungstag != lstStationaereTage.Count)
            {
                MeldungStop.meldung(ladeZeichenKetten("wbMeldungLoeschenNurLetzterTag"));
                return;
            }

            // Day 1 is never deleted, so at least one day always remains. This branch is reached
            // only when day 1 is also the last day, that is, when the list has a single entry.
            if (stationaereTage.stationaererBehandlungstag == 1)
            {
                MeldungStop.meldung(ladeZeichenKetten("wbMeldungLoeschenErsterTag"),
                    ladeZeichenKetten("wbMeldungEintraegeZuWenig"));
                return;
            }

            MessageBoxResult antwortLoeschen = MeldungFrage.meldungFrage(
                ladeZeichenKetten("wbMeldungFrageLoeschenAktuellerTag"),
                ladeZeichenKetten("wbLoeschenLetzterTag"));
            if (antwortLoeschen.Equals(MessageBoxResult.Yes))
            {
                // After removal, the list is refreshed and the new last day is selected. Example:
                // deleting day 3 of 3 selects day 2.
                lstStationaereTage.Remove(stationaereTage);
                lstStationaereTage = lstStationaereTage.aktualisiereListe();
                stationaereTage = lstStationaereTage.holeTag(lstStationaereTage.Count);
            }
        }

        private bool loeschenMoeglich() => stationaereTage != null &&
            stationaereTage.stationaererBehandlungstag == lstStationaereTage.Count;

        /// <summary>
        /// Aktualisiert das ViewModel mit den aktuellen Daten aus dem übergeordneten ViewModel
        /// </summary>
        /// <param name="vmDatenblattUebergeordnet">das ViewModel in welchem dieses ViewModel genutzt wird</param>
        public void aktualisiereViewModel(VmDatenblatt vmDatenblattUebergeordnet)
        {
            _vmUebergeordnet = vmDatenblattUebergeordnet;
            _vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;

            // Rebuilds the list from the days held in the sheet's Verlauf. Only when the list
            // reports datenGeladen as false are the stored days loaded by patient, date and
            // signature and merged in.
            lstStationaereTage = lstStationaereTage.aktualisiereListe(
                _vmDatenblattUebergeordnet.verlauf.lstStationaereTage);
            if (lstStationaereTage.datenGeladen == false)
            {
                lstStationaereTage.fuegeZusammen(StationaereTage.ladeStationaereTage(
                    _vmDatenblattUebergeordnet.stamm, _vmDatenblattUebergeordnet.ausgewaehltesUntersuchungsdatum,
                    _vmDatenblattUebergeordnet.verlauf.signatur));
            }

            // Selects the first element, that is day 1, after every refresh, replacing any earlier
            // selection.
            stationaereTage = lstStationaereTage[0];
        }

        public override bool validiereDaten()
        {
            // No checks are made, so the days are always reported as valid.
            return true;
        }

        #endregion
    }
}
