/*
 * A print-oriented patient search for the diabetes pass mask. Executing the selection puts the
 * current patient into the pass print selection and switches to the diabetes pass output module,
 * which is given the search form and menu to return to. Selection is allowed only while a current
 * patient exists, and exceptions are shown as normal error messages.
 */
using System;
using System.Windows;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Druck.EreignisAnhaeufung;
using QuaroVio.Client.Suche.ViewModels.BasisViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Client.Suche.ViewModels;

public class VmPatientSucheDiabetespass : VmPatientSucheDruckBasis
{
    protected override string BezeichnungArbeitsbereich => "FrmPatientSuche";

    protected override string BezeichnungMenue => "MnPatientSuche";

    public VmPatientSucheDiabetespass() : base(AuflistungenSuche.suchmaske.diabetesPass)
    {
    }

    /// <summary>
    /// Reuses the print selection held by the base class, cast to the pass type, rather than
    /// building a new one.
    /// </summary>
    private void diabetesPass()
    {
        try
        {
            DiabetesPassAuswahl paramDiabetesPass =
                _druckAuswahl as DiabetesPassAuswahl;
            // The output works on a patient list, so the single current patient is wrapped in a
            // one-element list, replacing any earlier contents.
            paramDiabetesPass.patienten = new PatientListe { aktuellerPatient };
            RufeAnderesModulAufGenerisch(
                new CmdZeigeModulAusgabe("MdlDiabetesPass",
                        "FrmDiabetesPass",
                        "MnDiabetesPass"),
                paramDiabetesPass, "FrmPatientSuche", "MnPatientSuche");
        }
        catch (Exception ex)
        {
            Fehlermeldungen.meldungNormal(ex);
        }
    }

    protected override void FuehreAuswahlAus()
    {
        diabetesPass();
    }

    protected override void AendereSelektionPatient(Patient patient)
    {
    }

    protected override bool KannPatientAusgewaehltWerden()
    {
        return aktuellerPatient != null;
    }
}
