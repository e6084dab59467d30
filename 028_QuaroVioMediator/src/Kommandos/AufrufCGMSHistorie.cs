/*
 * Shows the sensor profiles built from a patient's read-in CGM measurements, or an information
 * message naming the patient when none result. Patient and measurements are held from the
 * constructor until rufeHistorieAuf builds the view model.
 */
using System.Collections.Generic;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.DialogFenster.Fenster;
using ViewModel = QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Mediator.Kommandos
{
    public class AufrufCGMSHistorie
    {
        private Stamm _patient;
        private List<CGMEinzelmessung> _listeEingeleseneMesswerte;

        public AufrufCGMSHistorie(Stamm patient, List<CGMEinzelmessung> eingeleseneMesswerte)
        {
            _patient = patient;
            _listeEingeleseneMesswerte = eingeleseneMesswerte;
        }

        public void rufeHistorieAuf()
        {
            var vmCGMS = new ViewModel.VmCGMSEingeleseneWerte(_patient, _listeEingeleseneMesswerte);

            // The profile list comes from the view model's construction; when it is empty the
            // message replaces the window.
            if (vmCGMS.listeProfile.Count > 0)
            {
                new FnstrCGMSEingeleseneWerte()
                {
                    DataContext = vmCGMS
                }.ShowDialog();
            }
            else
                MeldungInformation.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                    "wbMeldungSensorprofilKeineVorhanden", _patient.bezeichnungNameKomplett));
        }
    }
}
