/*
 * View model for printing a single appointment. Selecting a patient loads its appointments through
 * termineLaden. Confirming the selection needs both a patient and a current appointment, and then
 * calls druckTerminAuswaehlen.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenSuche;
using QuaroVio.Client.Suche.ViewModels.BasisViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.Suche.ViewModels
{
  public class VmPatientSucheDrucklisteTermin : VmPatientSucheDruckOptionenBasis
  {
    protected override string BezeichnungArbeitsbereich { get { return "FrmDruckListeTermin"; } }


    public VmPatientSucheDrucklisteTermin() : base(suchmaske.druckTermin)
    {
    }


    protected override void FuehreAuswahlAus()
    {
      druckTerminAuswaehlen();
    }


    protected override void AendereSelektionPatient(Patient patient)
    {
      termineLaden(patient);
    }


    protected override bool KannPatientAusgewaehltWerden()
    {
      // A patient alone is not enough, because the print works on the current appointment.
      return (aktuellerPatient != null) && 
             (aktuellerTermin != null);
    }
  }
}
