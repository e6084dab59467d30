/*
 * View model for the health apps sub-mask, editing the GesundheitsApps record held as the parent
 * data sheet's sub-mask data. It builds a three-level list with one group per approval status that
 * has apps, and each group holds that status's apps. A command, created on first read, loads
 * appointments carrying health app data and filters them by the current record's examination date.
 * It then sorts them newest first and opens a selection window. The chosen record is copied in and
 * the list rebuilt. Validation writes the list's selections back into the record.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Daten;
using QuaroVio.Daten.AuswahlOptionen.Medikation;
using QuaroVio.Daten.AuswahlOptionen.Sensor;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.GesundheitsApps;
using QuaroVio.Mediator.Kommandos;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;

namespace QuaroVio.Client.Patient.ViewModels
{
    public class VmGesundheitsApps : VmEingabeUntermaskenBasis
    {

        #region Felder

        /// <summary>
        /// Outer level: one GesundheitsAppListeListe per approval status that yielded at least one
        /// app.
        /// </summary>
        private GesundheitsAppListeListeListe _lstGesundheitsApps;

        private GesundheitsApps _gesundheitsApps;

        private RelayCommand _kommandoUebernahmeGesundheitsApps;

        #endregion Felder

        #region Eigenschaften

        public GesundheitsAppListeListeListe LstGesundheitsApps
        {
            get
            {
                return _lstGesundheitsApps;
            }
            set
            {
                // Notifies the view so it rebinds when LadeListeAppsGesamt assigns a new list.
                _lstGesundheitsApps = value;
                HinweisEigenschaftGeaendert();
            }
        }

        public GesundheitsApps GesundheitsApps
        {
            get
            {
                return _gesundheitsApps;
            }
            set
            {
                _gesundheitsApps = value;
            }
        }

        public RelayCommand KommandoUebernahmeGesundheitsApps
        {
            get
            {
                if (_kommandoUebernahmeGesundheitsApps == null)
                {
                    _kommandoUebernahmeGesundheitsApps = new RelayCommand(uebernehmeGesundheitsApps);
                }
                return _kommandoUebernahmeGesundheitsApps;
            }
        }

        #endregion Eigenschaften

        #region Methoden


        public VmGesundheitsApps(VmDatenblatt vmDatenblattUebergeordnet)
        {
            _vmUebergeordnet = vmDatenblattUebergeordnet; // Notwendig für Datenaustausch mit Ansicht
            _vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;
            GesundheitsApps = (GesundheitsApps)_vmDatenblattUebergeordnet.datenUntermaske;
            LadeListeAppsGesamt();
        }

        private void uebernehmeGesundheitsApps()
        {
            ladeListeTermineUntermaske();
            // A null list ends silently. A list for which pruefeEnthaeltDaten(true) returns false
            // also ends without a selection window.
            if (lstDatenUebernahme != null)
            {
                if (!lstDatenUebernahme.pruefeEnthaeltDaten(true))
                {
                    return;
                }
                lstDatenUebernahme.sortiereListeDatum(AuflistungenAllgemein.richtungSortierung.Absteigend);
                uebernehmeUntersuchung();
            }
        }

        protected void ladeListeTermineUntermaske()
        {
            // Set right before the list is built. The static handler is shared by all sub-mask
            // types, and VmBasisVerlaufTherapie, for example, sets it to the Verlauf loader.
            BasisUntersuchungsdatenPatient._handlerLadeDatenUebernahme = GesundheitsApps.ladeDaten;
            lstTermineUntermaske = ladeTerminListeAllerUntersuchungen(_vmDatenblattUebergeordnet, typeof(GesundheitsApps), GesundheitsApps.patnummer);

            // lstTermineUntermaske stays available after this, because the selection step looks up
            // records in it by date.
            lstDatenUebernahme = lstTermineUntermaske.filtereFruehereTermine(GesundheitsApps.untersuchungsdatum);
        }

        private void setzeAusgewaehlterDatensatzUebernahme(QuaroVio.Daten.Datenstrukturen.Patientendaten.Termin terminUebernahme)
        {
            if (terminUebernahme != null)
            {
                _ausgewaehlterDatensatzUebernahme = terminUebernahme.GesundheitsApps;
                if (_ausgewaehlterDatensatzUebernahme == null) // noch nicht geladene Datenelemente nachladen
                {
                    // A record that is not yet loaded is fetched from the full appointment list by
                    // date. It is stored on the appointment, and the appointment is added to
                    // lstDatenUebernahme.
                    _ausgewaehlterDatensatzUebernahme = lstTermineUntermaske.holeTermin(terminUebernahme.untersuchungsDatum).GesundheitsApps;
                    terminUebernahme.GesundheitsApps = (GesundheitsApps)_ausgewaehlterDatensatzUebernahme;
                    lstDatenUebernahme.fuegeHinzuOriginal(terminUebernahme);
                }
            }
            else
            {
                _ausgewaehlterDatensatzUebernahme = null;
            }
        }

        public void uebernehmeWerteFruehereUntersuchung(BasisUntersuchungsdatenPatient datenUebernahme)
        {
            GesundheitsApps.uebernehmeGesundheitsAppsFruehereUntersuchung((GesundheitsApps)datenUebernahme);
            // Rebuilt after copying, because each group is produced by LadeListeApps from the
            // record.
            LadeListeAppsGesamt();
        }

        public void LadeListeAppsGesamt()
        {
            GesundheitsAppListeListeListe lstGesAppListeListe = new GesundheitsAppListeListeListe();
            // Enum.GetValues yields the values in ascending numeric order, so the groups appear in
            // that order. For statuses A, B and C where B has no apps, the result holds the A and
            // C groups.
            foreach (AuflistungenGesundheitsApps.ZulassungBfArM zul in System.Enum.GetValues(typeof(AuflistungenGesundheitsApps.ZulassungBfArM)))
            {
                GesundheitsAppListeListe lstGesAppListe = LadeListeApps(GesundheitsApps, zul);
                if (lstGesAppListe != null && lstGesAppListe.Count > 0)
                {
                    lstGesAppListeListe.Add(lstGesAppListe);
                }
            }

            // A new list instance is assigned through the property, and the setter raises the
            // change notification.
            GesundheitsAppListeListeListe lst = new GesundheitsAppListeListeListe();
            lst.AddRange(lstGesAppListeListe);
            LstGesundheitsApps = lst;
        }

        public GesundheitsAppListeListe LadeListeApps(GesundheitsApps gesundheitsApps, AuflistungenGesundheitsApps.ZulassungBfArM zulassung)
        {
            GesundheitsAppListeListe lstGesAppListe = new GesundheitsAppListeListe();
            GesundheitsAppListe lstGesAppListeTeil = GesundheitsApp.LadeListeApps(gesundheitsApps, zulassung);
            if (lstGesAppListeTeil != null && lstGesAppListeTeil.Count > 0)
            {
                lstGesAppListeTeil.SichtbarkeitTrenner = lstGesAppListe.Count == 0 ? Visibility.Collapsed : Visibility.Visible;
                lstGesAppListe.Add(lstGesAppListeTeil);
            }
            // The caption is set even when no apps were found. The loop above then drops that
            // group because its Count is 0.
            lstGesAppListe.BeschriftungZulassung = SprachDateien.ladeWoerterbuchEintragAusEnum(zulassung);
            return lstGesAppListe;
        }

        public override bool validiereDaten()
        {
            // Copies the selections from the grouped list into the record before reporting
            // success. LstGesundheitsApps must already be built, which the constructor does.
            LstGesundheitsApps.schreibeGesundheitsAppsWerte(GesundheitsApps);
            return true;
        }

        protected override void uebernehmeUntersuchung()
        {
            setzeAusgewaehlterDatensatzUebernahme(AufrufUebernahmeLetzteUntersuchung.RufeFensterUebernahmeUntersuchungAuf(lstDatenUebernahme));
            // A null choice from the window, or an appointment that still has no record, leaves
            // the current values unchanged.
            if (_ausgewaehlterDatensatzUebernahme == null)
            {
                return;
            }
            uebernehmeWerteFruehereUntersuchung(_ausgewaehlterDatensatzUebernahme);
        }

        #endregion Methoden
    }
}
