/*
 * View model for the heart (KHK) sub-mask of a patient data sheet. It exposes fixed option lists
 * and edits the Herz record that the parent data sheet holds as its sub-mask data. Two commands
 * act on the family history: one marks it as having no events, the other copies it from an earlier
 * examination. For copying, the patient's earlier appointments are loaded and kept only where some
 * family-history field is filled. They are sorted newest first and offered in a selection window,
 * and the chosen record's family history is copied into the current record. The inherited fields
 * lstTermineUntermaske, lstDatenUebernahme and _ausgewaehlterDatensatzUebernahme carry state
 * between these steps.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.KHK;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Mediator.Kommandos;
using System.Collections.Generic;

namespace QuaroVio.Client.Patient.ViewModels
{
    public class VmHerz : Patient.BasisKlassen.VmEingabeUntermaskenBasis
    {
        // *********************
        #region Variablen
        // *********************

        private Daten.Datenstrukturen.Patientendaten.Herz _khk;

        /// <summary>
        /// Both commands are created on first access, so each getter returns the same instance
        /// afterwards.
        /// </summary>
        private RelayCommand _kommandoKeineEreignisseFamilienanamnese;
        private RelayCommand _kommandoFamilienanamneseUebernahme;
        #endregion

        // *********************
        #region Properties
        // *********************

        public GradKHKListe gradKHK { get { return _gradKHK; } }
        /// <summary>
        /// Each option list is loaded once per view model instance, when it is constructed.
        /// </summary>
        private readonly GradKHKListe _gradKHK = GradKHK.ladeListe();

        public TherapieKHKListe therapieKHK { get { return _therapieKHK; } }
        private readonly TherapieKHKListe _therapieKHK = TherapieKHK.ladeListe();

        public EchokardiographieKHKListe echoSystolisch { get { return _echoSystolisch; } }
        private readonly EchokardiographieKHKListe _echoSystolisch = EchokardiographieKHK.ladeListe();

        public Daten.Datenstrukturen.Patientendaten.Herz khk { get { return _khk; } set { _khk = value; } }

        public RelayCommand kommandoKeineEreignisseFamilienanamnese
        {
            get { if (_kommandoKeineEreignisseFamilienanamnese == null) _kommandoKeineEreignisseFamilienanamnese = new RelayCommand(setzeKeineEreignisseFamilienanamnese); return _kommandoKeineEreignisseFamilienanamnese; }
        }

        public RelayCommand kommandoFamilienanamneseUebernahme
        {
            get { if (_kommandoFamilienanamneseUebernahme == null) _kommandoFamilienanamneseUebernahme = new RelayCommand(uebernehmeFamilienanamnese); return _kommandoFamilienanamneseUebernahme; }
        }

        #endregion

        // *********************
        #region Konstruktoren
        // *********************

        public VmHerz(VmDatenblatt vmDatenblattUebergeordnet)
        {
            _vmUebergeordnet = vmDatenblattUebergeordnet;
            _vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;
            // The parent's sub-mask data must be a Herz object, otherwise this cast throws
            // InvalidCastException.
            khk = (Daten.Datenstrukturen.Patientendaten.Herz)_vmDatenblattUebergeordnet.datenUntermaske;
        }
        #endregion

        // *********************
        #region Methoden
        // *********************        

        private void setzeKeineEreignisseFamilienanamnese()
        {
            khk.setzeFamilienanamneseKeineEreignisse();
        }

        private void uebernehmeFamilienanamnese()
        {
            // Each call reloads the appointment list, so the candidates reflect the current
            // examination date.
            ladeListeTermineUntermaske();

            if (lstDatenUebernahme == null) return;
            
            filtereFamilienanamneseBefuellt();
            // Stops if filtering left no appointment to copy from.
            if (!lstDatenUebernahme.pruefeEnthaeltDaten(true)) return;

            // Newest first, so the most recent filled family history is listed at the top of the
            // selection window.
            lstDatenUebernahme.sortiereListeDatum(AuflistungenAllgemein.richtungSortierung.Absteigend);
            uebernehmeUntersuchung();
        }

        private void ladeListeTermineUntermaske()
        {
            // This handler is static, so it is shared by all instances and is set here just before
            // the list is loaded.
            Daten.Datenstrukturen.Patientendaten.BasisUntersuchungsdatenPatient._handlerLadeDatenUebernahme = Daten.Datenstrukturen.Patientendaten.Herz.ladeDaten;

            lstTermineUntermaske = ladeTerminListeAllerUntersuchungen(_vmDatenblattUebergeordnet,
                                                                      typeof(Daten.Datenstrukturen.Patientendaten.Herz),
                                                                      ((Daten.Datenstrukturen.Patientendaten.BasisUntersuchungsdatenPatient)khk).patnummer);
            // Only appointments dated before the current examination are kept as copy candidates.
            lstDatenUebernahme = lstTermineUntermaske.filtereFruehereTermine(((Daten.Datenstrukturen.Patientendaten.BasisUntersuchungsdatenPatient)khk).untersuchungsdatum);
        }

        private void filtereFamilienanamneseBefuellt()
        {
            if (lstDatenUebernahme == null) return;

            List<Termin> filteredList = lstDatenUebernahme.FindAll(
              delegate (Termin t)
              {
                  // An appointment is kept if at least one of the four family-history answers is
                  // filled. For example, one with only familieHerz filled is kept, and one with
                  // none filled is dropped.
                  if (JaNein.istWertBefuellt(t.khk.familieDiabetes)
                      || JaNein.istWertBefuellt(t.khk.familieHerz)
                      || JaNein.istWertBefuellt(t.khk.familieHypertonie)
                      || JaNein.istWertBefuellt(t.khk.familieInsult))
                  {
                      return true;
                  }
                  else
                  {
                      return false;
                  }
              }
          );
            // FindAll returns a plain List, so it is converted back to a TerminListe for the later
            // sort and window call.
            lstDatenUebernahme = TerminListe.konvertiereListe(filteredList);
        }

        private void setzeAusgewaehlterDatensatzUebernahme(Daten.Datenstrukturen.Patientendaten.Termin terminUebernahme)
        {
            if (terminUebernahme != null)
            {
                _ausgewaehlterDatensatzUebernahme = terminUebernahme.khk;
                // If the appointment carries no heart data, the Herz record is taken from the full
                // list by the appointment's examination date.
                if (_ausgewaehlterDatensatzUebernahme == null)
                {
                    //// Werte aus der Untersuchungen die auf diesen Tag datiert sind
                    _ausgewaehlterDatensatzUebernahme = lstTermineUntermaske.holeTermin(terminUebernahme.untersuchungsDatum).khk;

                    //// Objekte in das Terminobjekt im übergeordneten View-Modell schreiben
                    terminUebernahme.khk = (Daten.Datenstrukturen.Patientendaten.Herz)_ausgewaehlterDatensatzUebernahme;
                    // The completed appointment is also written back into the transfer list.
                    lstDatenUebernahme.fuegeHinzuOriginal(terminUebernahme);
                }
            }
            else
            {
                // A null selection clears any earlier choice, so the caller copies nothing.
                _ausgewaehlterDatensatzUebernahme = null;
            }
        }

        protected override void uebernehmeUntersuchung()
        {
            // The selection window shows the filtered candidates, and the appointment it returns
            // becomes the selected source record.
            setzeAusgewaehlterDatensatzUebernahme(AufrufUebernahmeLetzteUntersuchung.RufeFensterUebernahmeUntersuchungAuf(lstDatenUebernahme));

            if (_ausgewaehlterDatensatzUebernahme == null) return;

            khk.uebernehmeFamilienanamneseFruehereUntersuchung(_ausgewaehlterDatensatzUebernahme);
        }

        /// <summary>
        /// Always succeeds, because this mask has no fields that need checking.
        /// </summary>
        public override bool validiereDaten()
        {
            //// Bei diesem VM muss nichts geprüft werden
            return true;
        }

        #endregion
}
}
