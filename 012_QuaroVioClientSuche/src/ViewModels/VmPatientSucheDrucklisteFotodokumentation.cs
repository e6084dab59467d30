/*
 * View model that picks a patient and one of its photo-documentation appointments for printing.
 * When a patient is selected, its photo documentation is loaded once and turned into an
 * appointment list, newest first, which is cached on the patient. Confirming a selection needs
 * both a patient and an appointment. When an appointment becomes the current one, its image
 * preview is loaded.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenSuche;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Suche.ViewModels.BasisViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System;

namespace QuaroVio.Client.Suche.ViewModels
{
  public class VmPatientSucheDrucklisteFotodokumentation : VmPatientSucheDruckBasis
  {
    protected override string BezeichnungArbeitsbereich { get { return "FrmDruckListeFotos"; } }


    protected override string BezeichnungMenue { get { return "MnPatientSuche"; } }

    
    public VmPatientSucheDrucklisteFotodokumentation() : base(suchmaske.druckFotodokumentation)
    {
    }


    private void ladeTermineFotodokumentation(Patient patient)
    {
      // A null patient returns at once, so termineGefunden is not called.
      if (patient == null)
        return;

      try
      {
        // An existing list is reused, so the loading and conversion happen only the first time a
        // patient is selected.
        if (patient.listeTermine == null)
        {
          FotodokumentationListe fotodokumentationListe = Fotodokumentation.LadeListe(patient.stamm.patnummer);
          patient.listeTermine = FotodokumentationListe.konvertiereListe(fotodokumentationListe);
          patient.listeTermine.sortiereListeDatum(richtungSortierung.Absteigend);
        }
      }
      catch (Exception e)
      {
        // A loading error is reported through both error channels and is not rethrown, so
        // termineGefunden still runs with whatever list the patient has.
        BenachrichtigungFehler.meldung(e);
        Fehlermeldungen.meldungNormal(e);
      }

      termineGefunden(patient);
    }

    protected override void FuehreAuswahlAus()
    {
      druckTerminAuswaehlen();
    }


    protected override void AendereSelektionPatient(Patient patient)
    {
      ladeTermineFotodokumentation(patient);
    }

    protected override bool KannPatientAusgewaehltWerden()
    {
      return (aktuellerPatient != null) && (aktuellerTermin != null);
    }

    protected override void bereiteSetzenAktuellerTerminNach(Termin termin)
    {
      if (termin != null)
      {
        // Only appointments that carry photo documentation get a preview loaded.
        termin.fotodokumentation?.LadeBildvorschau();
      }
    }

  }
}
