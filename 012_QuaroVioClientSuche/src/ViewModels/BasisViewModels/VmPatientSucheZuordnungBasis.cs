/*
 * Turns a search into a patient assignment screen fed by a PatientenAuswahl event. The handler
 * detaches itself on its first call, stores the delivered patients and exclusions, and removes
 * excluded patients. It then resets the criteria, applies an optional surname, and runs the
 * search. Only the first selection published after construction is handled.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenSuche;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using Prism.Events;

namespace QuaroVio.Client.Suche.ViewModels.BasisViewModels
{
    public abstract class VmPatientSucheZuordnungBasis : VmPatientSucheAuswahlBasis
    {
        protected override bool SollInitialisierungViewModelDurchgefuehrtWerden => false;
        protected override string BezeichnungArbeitsbereich => "FrmPatientSuche";
        #region Konstruktor
        public VmPatientSucheZuordnungBasis(suchmaske druckSuche) : base(druckSuche)
        {
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<PatientenAuswahl>>().Subscribe(beiPatientenListeUebergeben);
        }

        private void beiPatientenListeUebergeben(PatientenAuswahl obj)
        {
            // Unsubscribing first means a later publication of the same event no longer reaches
            // this instance.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<PatientenAuswahl>>().Unsubscribe(beiPatientenListeUebergeben);
            listePatientenAusschluss = obj.lstAusschluss;
            listePatienten = (PatientListe)obj.patienten;

            // Exclusions are applied only when patients were passed; with null, the search runs on
            // criteria alone.
            if (listePatienten != null)
            {
                listePatienten.setzeAusschluss(obj.lstAusschluss);
                listePatienten.entferneAusschluss(obj.lstAusschluss);
            }

            suchKriterienZuruecksetzen();

            // The surname is applied only when one was passed; otherwise it stays as
            // suchKriterienZuruecksetzen left it.
            if (!string.IsNullOrEmpty(obj.suchkriteriumNachname))
            {
                sucheNachname = obj.suchkriteriumNachname;
            }

            suche();
        }
        #endregion Konstruktor

        /// <summary>
        /// Left empty, so changing the selected patient triggers no extra work in assignment mode.
        /// </summary>
        protected override void AendereSelektionPatient(Patient patient)
        {
            
        }

        /// <summary>
        /// Selection is allowed as soon as any patient is current.
        /// </summary>
        protected override bool KannPatientAusgewaehltWerden()
        {
            return aktuellerPatient != null;
        }
    }
}
