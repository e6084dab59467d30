/*
 * View model for printing per-patient lists. Selecting a patient loads nothing. Any non-null
 * patient can be confirmed, and confirming calls druckAuswaehlen.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenSuche;
using QuaroVio.Client.Suche.ViewModels.BasisViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.Suche.ViewModels
{
  public class VmPatientSucheDrucklistePatient : VmPatientSucheDruckOptionenBasis
  {
    protected override string BezeichnungArbeitsbereich { get { return "FrmDruckListePatient"; } }


    public VmPatientSucheDrucklistePatient() : base(suchmaske.druckPatient)
    {
    }


    protected override void FuehreAuswahlAus()
    {
      druckAuswaehlen();
    }


    /// <summary>
    /// Left empty on purpose, since this print works on the patient alone and needs no
    /// appointments.
    /// </summary>
    protected override void AendereSelektionPatient(Patient patient)
    {

    }

    protected override bool KannPatientAusgewaehltWerden()
    {
      return (aktuellerPatient != null);
    }
  }
}
