/*
 * Hands the selected patient over as a relative. FuehreAuswahlAus builds a
 * PatientZuordnungVerwandter event in mode neu whose patient entry and relationship entry are both
 * filled from the same master record: number, last name, first name and gender value. It then
 * cancels the input and publishes the event through the Prism event aggregator. Any exception on
 * this path is reported and not rethrown.
 */
using System;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Client.Suche.ViewModels.BasisViewModels;
using Prism.Events;

namespace QuaroVio.Client.Suche.ViewModels
{
    public class VmPatientSucheZuordnungVerwandte : VmPatientSucheZuordnungBasis
    {
        public VmPatientSucheZuordnungVerwandte() : base(AuflistungenSuche.suchmaske.zuordnungVerwandte)
        {
        }

        private void ordneAlsVerwandterZu()
        {
            try
            {
                var ereigniss = PrismObjekte.eventAggregator.GetEvent<PubSubEvent<PatientZuordnungVerwandter>>();
                var _ereigniss = new PatientZuordnungVerwandter
                {
                    zugeordnteterDPVPatient = VerwandtePatient.setzeDPVPatient(aktuellerPatient.stamm.patnummer, aktuellerPatient.stamm.nachname,
                        aktuellerPatient.stamm.vorname, aktuellerPatient.stamm.geschlechtFaul.Wert),
                    verwandterBeziehung = VerwandtePatient.setzeDPVPatientAlsVerwandten(aktuellerPatient.stamm.patnummer, true, 
                        aktuellerPatient.stamm.nachname, aktuellerPatient.stamm.vorname, aktuellerPatient.stamm.geschlechtFaul.Wert),
                    modusAufruf = AuflistungenEingabemasken.modusAufruf.neu
                };

                // As with the patient assignment, the input is cancelled before subscribers
                // receive the event.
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
            ordneAlsVerwandterZu();
        }

        /// <summary>
        /// This override is left empty, so closing this search removes no regions.
        /// </summary>
        protected override void EntferneRegionsBeimSchliessen()
        {
        }
    }
}
