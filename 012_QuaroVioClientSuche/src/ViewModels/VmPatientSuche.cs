/*
 * A patient search view model for the patient search mask that opens the selected patient's record
 * in edit mode. On selection it loads the patient's master data and stops with a locked-record
 * dialog if the tables are locked. Otherwise it publishes the patient number application-wide,
 * attaches the patient's doctor-letter recipients and hands everything to the patient module.
 * Selection is possible only while a current patient exists, and that patient is always re-read
 * from the filtered list.
 */
using System;
using System.Windows;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Suche.ViewModels.BasisViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Konstanten;

namespace QuaroVio.Client.Suche.ViewModels;

public class VmPatientSuche : VmPatientSucheAuswahlBasis
{
    protected override string BezeichnungArbeitsbereich => "FrmPatientSuche";
    protected override bool SollInitialisierungViewModelDurchgefuehrtWerden => true;

    public VmPatientSuche() : base(AuflistungenSuche.suchmaske.patient)
    {
    }

    /// <summary>
    /// Runs in a fixed order: load with lock check, mark the patient as selected, attach
    /// recipients, switch module; any exception along the way is shown as a normal error message.
    /// </summary>
    private void patientAuswaehlen()
    {
        try
        {
            PatientAuswahl patientAuswahl =
                new PatientAuswahl
                {
                    patientenAuswahl = Stamm.ladePatient(aktuellerPatient.stamm.patnummer,
                        out var tabellenGesperrt),
                    modusAufruf = AuflistungenEingabemasken.modusAufruf.bearbeiten
                };
            // The lock check comes before the application property is written, so a locked patient
            // is never published as the selected one.
            if (tabellenGesperrt)
            {
                zeigeDialogFensterDatensatzGesperrt();
                return;
            }

            // Stores the patient number under a shared application-wide key, so other parts of the
            // client can see which patient is open.
            Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.patientAusgewaehlt] =
                aktuellerPatient.stamm.patnummer;
            patientAuswahl.patientenAuswahl.lstArztbriefempfaenger =
                EmpfaengerArztListe.ladeListeArztbriefempfaenger(
                    aktuellerPatient.stamm.patnummer, "empfaengersuche");
            RufeAnderesModulAufGenerisch(
                new CmdZeigeModulPatient(), patientAuswahl, "FrmPatientSuche", "MnPatientSuche");
        }
        catch (Exception ex)
        {
            Fehlermeldungen.meldungNormal(ex);
        }
    }

    protected override void FuehreAuswahlAus()
    {
        patientAuswaehlen();
    }

    protected override void AendereSelektionPatient(Patient patient)
    {
        //nichts machen
    }

    protected override bool KannPatientAusgewaehltWerden()
    {
        return aktuellerPatient != null;
    }

    /// <summary>
    /// A search number above -1 takes precedence over the passed patient; e.g. 42 looks up patient
    /// 42 even when a different patient object is passed. With -1 and a null patient the result is
    /// null, which then blocks selection.
    /// </summary>
    protected override Patient? ErmittleAktuellenPatient(int patNummerSuche, Patient patient)
    {
        if (patNummerSuche > -1)
        {
            patient = listePatientenFilter.holePatient(patNummerSuche);
        }
        else if (patient != null)
        {
            patient = listePatientenFilter.holePatient(patient.stamm.patnummer);
        }

        return patient;
    }
}
