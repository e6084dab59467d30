/*
 * View model for a dialog that shows a patient's continuous glucose sensor profiles and the
 * measurements of the profiles that are selected. The list constructor loads the patient's stored
 * profiles, adds one profile for each newly read measurement, sorts them newest first and selects
 * the first one. The single-profile constructor shows just one given profile. Selecting profiles
 * runs auswahlListeGeandertKommando, which merges their measurements into listeMesswerte. Deleting
 * a profile asks for confirmation, deletes its stored measurements, rebuilds the list and selects
 * the first remaining profile.
 */
using System.Collections.Generic;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    public class VmCGMSEingeleseneWerte : VmDialogFensterBasis
    {
        #region Felder

        private Stamm _patient;
        private CGMSProfileListe _listeProfile;
        private CGMEinzelmessungListe _listeMesswerte;
        private CGMSProfil _ausgewaehltesProfil;
        private RelayCommand _auswahlListeGeaendertKommando;
        private RelayCommand _kommandoProfilLoeschen;

        #endregion Felder

        #region Eigenschaften

        public CGMSProfileListe listeProfile
        {
            get => _listeProfile;
            set
            {
                _listeProfile = value;
                HinweisEigenschaftGeaendert();
            }
        }

        public CGMEinzelmessungListe listeMesswerte
        {
            get => _listeMesswerte;
            set
            {
                _listeMesswerte = value;
                HinweisEigenschaftGeaendert();
            }
        }

        public CGMSProfil ausgewaehltesProfil
        {
            get => _ausgewaehltesProfil;
            set
            {
                _ausgewaehltesProfil = value;
                HinweisEigenschaftGeaendert();
            }
        }

        public RelayCommand auswahlListeGeandertKommando
        {
            get { return _auswahlListeGeaendertKommando ?? (_auswahlListeGeaendertKommando = new RelayCommand(auswahlListeGeandert)); }
        }

        public RelayCommand kommandoProfilLoeschen
        {
            get { return _kommandoProfilLoeschen ?? (_kommandoProfilLoeschen = new RelayCommand(loescheProfil)); }
        }

        #endregion Eigenschaften

        /// <summary>
        /// Konstruktor zur Anzeige und Auswahl einer Liste von Sensorprofilen
        /// </summary>
        public VmCGMSEingeleseneWerte(Stamm patient, List<CGMEinzelmessung> listeEingeleseneMesswerte)
        {
            _patient = patient;

            listeProfile = CGMSProfil.ladeListe(_patient.patnummer);

            foreach (var item in listeEingeleseneMesswerte)
            {
                listeProfile.Add(new CGMSProfil(item));
            }

            // Compares b to a, so the order is descending: a profile read in today sorts ahead of
            // one read in last week.
            listeProfile.Sort((a, b) => b.datumUntersuchungEingelesen.CompareTo(a.datumUntersuchungEingelesen));

            // Add and Sort changed the list in place after its setter had already notified, so the
            // change is announced again for bindings.
            HinweisEigenschaftGeaendert(nameof(listeProfile));

            // Must run after sorting, so that the newest profile is the one selected and its
            // measurements are loaded.
            selektiereErstesProfil();
        }

        /// <summary>
        /// Konstruktor zur Anzeige eines erstellten Sensorprofils
        /// </summary>
        /// <param name="profil">Anzuzeigendes Sensorprofil</param>
        public VmCGMSEingeleseneWerte(CGMSProfil profil)
        {
            // This constructor skips selektiereErstesProfil, so listeMesswerte stays unset until
            // the selection command runs.
            _patient = new Stamm(profil.patnum);
            var liste = new CGMSProfileListe() {  profil };
            listeProfile = liste;
            ausgewaehltesProfil = listeProfile[0];
        }



        private void selektiereErstesProfil()
        {
            if (listeProfile.Count > 0)
            {
                ausgewaehltesProfil = listeProfile[0];
                // Passes the selection as a one-element list, the same shape as a multi-selection,
                // which auswahlListeGeandert reads as an IList.
                auswahlListeGeandertKommando.Execute(new List<object>() { ausgewaehltesProfil });
            }
        }

        private void loescheProfil(CGMSProfil profil)
        {
            CGMEinzelmessung.loescheDatensatz(profil.patnum, profil.datumUntersuchungEingelesen);
        }


        private void auswahlListeGeandert()
        {
            // Every element of the selection must be a CGMSProfil; the foreach cast below throws
            // InvalidCastException for any other item.
            var erweiterteListe = (System.Collections.IList)auswahlListeGeandertKommando.uebergabeParameter;
            var gruppierungEingelesenAm = new CGMEinzelmessungListe();
            
            foreach (CGMSProfil item in erweiterteListe)
            {
                // Measurements are loaded lazily, once per profile; later selections reuse the
                // cached listeMesswerte of the profile.
                if (item.listeMesswerte == null)
                {
                    item.ladeMesswerte(_patient);
                }

                gruppierungEingelesenAm.AddRange(item.listeMesswerte);
            }

            // A new list instance is assigned on every selection, so the setter raises the change
            // even when the same profiles are chosen again.
            listeMesswerte = gruppierungEingelesenAm;
        }

        private void loescheProfil()
        {
            var profil = kommandoProfilLoeschen.uebergabeParameter as CGMSProfil;
            // Nothing happens when the parameter is not a profile or the user does not answer Yes;
            // No is the preselected button.
            if (profil != null && MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungSensorprofilLoeschen", profil.zeitraum), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxResult.No) == System.Windows.MessageBoxResult.Yes)
            {
                loescheProfil(profil);
                listeProfile.Remove(profil);
                // Remove changes the list in place, so a copy is assigned to fire the listeProfile
                // change notification before reselecting.
                erstelleListeProfileNeu();
                selektiereErstesProfil();
            }
        }

        private void erstelleListeProfileNeu()
        {
            CGMSProfileListe neueListe = new CGMSProfileListe();
            neueListe.AddRange(listeProfile);
            listeProfile = neueListe;
        }
    }
}
