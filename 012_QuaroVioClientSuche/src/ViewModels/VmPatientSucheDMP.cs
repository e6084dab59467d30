/*
 * View model for the DMP search mask: it exports the selected patient's DMP data in the form
 * chosen by the export type. The export type arrives once, through a Prism event that the
 * constructor subscribes to. Selecting a patient loads its appointments and then its DMP quarters,
 * and the first quarter becomes the default. Whether a selection may be confirmed depends on the
 * export type. Confirming builds the matching exporter, runs it, and then clears the patient and
 * the dDoc start date.
 */
using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenDmp;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenSuche;
using QuaroVio.Client.Allgemein;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Suche.ViewModels.BasisViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Dmp;
using QuaroVio.Mediator.DmpExport;
using Prism.Events;
using System;

namespace QuaroVio.Client.Suche.ViewModels
{
  public class VmPatientSucheDMP : VmPatientSucheAuswahlBasis
  {
    private artDmpExport _dmpExportArt;
    private DmpQuartal _aktuellesQuartalDmpExport;
    private DateTime? _datumAbExportDDoc;

    public artDmpExport dmpExportArt
    {
      get { return _dmpExportArt; }
      private set
      {
        _dmpExportArt = value;
        HinweisEigenschaftGeaendert(nameof(dmpExportArt));
      }
    }

    public DmpQuartal aktuellesQuartalDmpExport
    {
      get { return _aktuellesQuartalDmpExport; }
      set
      {
        _aktuellesQuartalDmpExport = value;
        HinweisEigenschaftGeaendert(nameof(aktuellesQuartalDmpExport));
      }
    }

    public DateTime? datumAbExportDDoc
    {
      get { return _datumAbExportDDoc; }
      set
      {
        _datumAbExportDDoc = value;
        HinweisEigenschaftGeaendert(nameof(datumAbExportDDoc));
      }
    }
    
    protected override bool SollInitialisierungViewModelDurchgefuehrtWerden {  get { return true; } }


    protected override string BezeichnungArbeitsbereich { get { return "FrmPatientSuche"; } }


    protected override string BezeichnungMenue { get { return "MnPatientSuche"; } }


    public VmPatientSucheDMP() : base(suchmaske.dmp)
    {
      // The handler unsubscribes itself on its first call, so only the first export-type choice
      // published after construction reaches this instance.
      PrismObjekte.eventAggregator.GetEvent<PubSubEvent<ArtDmpExportAuswahl>>().Subscribe(beiDmpExportArtGewaehlt);
    }


    private void beiDmpExportArtGewaehlt(ArtDmpExportAuswahl dmpExportArtAuswahl)
    {
      PrismObjekte.eventAggregator.GetEvent<PubSubEvent<ArtDmpExportAuswahl>>().Unsubscribe(beiDmpExportArtGewaehlt);
      // The setter is private, so this handler is the only place the export type can change after
      // construction.
      dmpExportArt = dmpExportArtAuswahl.dmpExportArt;
    }


    private void exportDmp()
    {
      verschiebeFokus();

      // Stays null for any export type other than the two handled below, so nothing is exported in
      // that case.
      DmpExportBasis dmpExport = null;

      switch (dmpExportArt)
      {
        case artDmpExport.emilDMP:
        {
          // This reads the quarter's date without a null check and relies on
          // KannPatientAusgewaehltWerden demanding a quarter for this export type.
          dmpExport = new EmilDMPExport(aktuellerPatient.stamm, aktuellesQuartalDmpExport.datumQuartal);
          break;
        }
        case artDmpExport.ddoc:
        {
          dmpExport = new DDocExport(aktuellerPatient.stamm, datumAbExportDDoc);
          break;
        }
        default:
          break;
      }

      dmpExport?.starteExport();

      // Resets the patient and the dDoc date after each export, so the next export needs a fresh
      // selection. The chosen quarter is kept.
      aktuellerPatient = null;
      datumAbExportDDoc = null;
    }


    private void setzeQuartale(Patient patient)
    {
      // The quarter list is cached on the patient and built only once, from the patient's
      // appointments and DMP date.
      if (patient.listeQuartale == null)
      {
        patient.listeQuartale = DmpQuartalListe.ladeQuartale(
          patient.listeTermine, 
          patient.stamm.dmpDatum);
      }

      // The first quarter is the default. An empty list leaves no quarter, which blocks an emilDMP
      // selection.
      if (patient.listeQuartale.Count > 0)
      {
        aktuellesQuartalDmpExport = patient.listeQuartale[0];
      }
      else
      {
        aktuellesQuartalDmpExport = null;
      }
    }


    protected override void FuehreAuswahlAus()
    {
      exportDmp();
    }


    protected override void AendereSelektionPatient(Patient patient)
    {
      // A null selection does nothing. Appointments are loaded before the quarters because
      // setzeQuartale builds them from patient.listeTermine.
      if (patient != null)
      {
        termineLaden(patient);
        setzeQuartale(patient);
      }
    }


    protected override bool KannPatientAusgewaehltWerden()
    {
      bool datenOK = false;

      // Example: for ddoc with a patient but no quarter this returns true, for emilDMP it returns
      // false, and for any other type it always returns false.
      switch (dmpExportArt)
      {
        case artDmpExport.emilDMP:
        {
          datenOK = (aktuellerPatient != null) && (aktuellesQuartalDmpExport != null);
          break;
        }
        case artDmpExport.ddoc:
        {
          datenOK = (aktuellerPatient != null);
          break;
        }
        default:
          break;
      }

      return datenOK;
    }

    protected override string HoleKriteriumStammdatenLaden()
    {
      return "dmppatsuch";
    }

  }

}
