/*
 * Hands a patient chosen in the search to the subscribers of the PatientAuswahl event.
 * FuehreAuswahlAus builds the event payload from the selected patient's master record, cancels the
 * input through eingabeAbbrechen, and then publishes the payload through the Prism event
 * aggregator. Any exception on this path is reported through Fehlermeldungen and not rethrown.
 */
using System;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Suche.ViewModels.BasisViewModels;
using Prism.Events;

namespace QuaroVio.Client.Suche.ViewModels
{
    public class VmPatientSucheZuordnungPatient : VmPatientSucheZuordnungBasis
    {
        public VmPatientSucheZuordnungPatient() : base(AuflistungenSuche.suchmaske.zuordnungPatient)
        {
        }

        //-------------------------------------------------------------
        // Kommandos
        //-------------------------------------------------------------

        private void patientZuordnen()
        {
            try
            {
                var ereigniss = PrismObjekte.eventAggregator.GetEvent<PubSubEvent<PatientAuswahl>>();
                var _ereigniss = new PatientAuswahl
                {
                    patientenAuswahl = aktuellerPatient.stamm
                };

                // The input is cancelled before publishing, so subscribers run only after the
                // search input has been closed.
                eingabeAbbrechen();
                ereigniss.Publish(_ereigniss);
            }
            catch (Exception exception)
            {
                Fehlermeldungen.meldungNormal(exception);
            }
        }

        protected override void FuehreAuswahlAus()
        {
            patientZuordnen();
        }
    }
}
