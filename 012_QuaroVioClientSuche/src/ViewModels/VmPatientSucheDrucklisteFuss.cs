/*
 * View model that picks a patient and one of its foot-documentation appointments for printing. On
 * selection it loads all of the patient's appointments from a table whose name, and whose
 * date-field name, it reads by reflection from public fields of the element type. The list is
 * sorted newest first and cached on the patient. Confirming a selection needs both a patient and
 * an appointment.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenSuche;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Suche.ViewModels.BasisViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System;
using System.Reflection;

namespace QuaroVio.Client.Suche.ViewModels
{
  public class VmPatientSucheDrucklisteFuss : VmPatientSucheDruckBasis
  {
    protected override string BezeichnungArbeitsbereich { get { return "FrmDruckListeTermin"; } }


    protected override string BezeichnungMenue { get { return "MnPatientSuche"; } }


    public VmPatientSucheDrucklisteFuss() : base(suchmaske.druckFuss)
    {
    }


    private void ladeTermineUntermaske(Patient patient, Type elementTyp)
    {
      if (patient == null)
        return;

      try
      {
        if (patient.listeTermine == null)
        {
          // If the type has no public field named _bezeichnungTabelle, the table name stays an
          // empty string.
          string bezeichnungTabelle = string.Empty;
          FieldInfo feldBezeichnungTabelle = elementTyp.GetField("_bezeichnungTabelle");
          if (feldBezeichnungTabelle != null)
            bezeichnungTabelle = (string)feldBezeichnungTabelle.GetValue(null);

          // Default date-field name, used when the type has no field named BEZEICHNUNGFELDAUFDAT.
          string bezeichnungAufdat = "auf_dat";
          FieldInfo feldBezeichnungAufdat = elementTyp.GetField("BEZEICHNUNGFELDAUFDAT");
          if (feldBezeichnungAufdat != null)
            bezeichnungAufdat = (string)feldBezeichnungAufdat.GetValue(null);

          TerminListe termine = Termin.ladeAlleTermine(patient.stamm.patnummer, bezeichnungTabelle, bezeichnungAufdat);
          termine.sortiereListeDatum(richtungSortierung.Absteigend);
          // The sorted list is stored through kopiereListe and cached, so later selections of this
          // patient skip the database load.
          patient.listeTermine = termine.kopiereListe();
        }
      }
      catch (Exception e)
      {
        // Errors, including reflection or load failures, are reported and swallowed, and
        // termineGefunden still runs afterwards.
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
      // Fussdoku supplies the table name and the date-field name through the reflection above.
      ladeTermineUntermaske(patient, typeof(Fussdoku));
    }
    
    protected override bool KannPatientAusgewaehltWerden()
    {
      return (aktuellerPatient != null) && 
             (aktuellerTermin != null);
    }
  }
}
