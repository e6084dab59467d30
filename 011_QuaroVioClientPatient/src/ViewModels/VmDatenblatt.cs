/*
 * Holds the state of a patient data-sheet view model: selection lists for dropdown fields, the
 * loaded patient records, child view models for the individual input masks, descriptive values of
 * the current mask and examination, ribbon visibility values and lazily created commands. Most
 * setters call HinweisEigenschaftGeaendert so bound views refresh. Some setters also announce
 * computed properties that depend on them: aktuelleMaskeName announces sichtbarkeitDatenImport,
 * signatur announces istExtern, and listeEigeneMasken announces sichtbarkeitRibbonEigeneMasken.
 * Each command is built on first read, cached in its field, and forwards to a method of this
 * class. Several getters (patnum, listeDiagnosen, istExtern) dereference stamm or signatur, so
 * those must be assigned before the view reads them.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Windows.Controls.Primitives;

using QuaroVio.Mediator.Kommandos;

using QuaroVio.Allgemein.Auflistungen;

using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.Strukturen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Grafiken;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Systemeinstellungen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Zusammenfassung;

using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.BasisKlassen;

using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Client.Patient.Funktionen.UebernahmeBasalrateInsulindaten;

using QuaroVio.Client.Zeitstrahl.ViewModels;

using QuaroVio.Allgemein.BasisKlassen.Strukturen;

namespace QuaroVio.Client.Patient.ViewModels
{
  public partial class VmDatenblatt : VmEingabeBasis
  {
    #region Felder

    bool _kopieArztbriefPatient;

    Assembly _assemblyDaten;
    Assembly _assemblyPatient;

    /// <summary>
    /// Readonly fixes only the list reference once the constructor has assigned it; entries can
    /// still be added or removed later.
    /// </summary>
    readonly List<Type> _listeTypGeladenFuerZeitstrahl;
    TerminListe _lstBefuellteUntermasken;
    #endregion

    #region Konstanten

    /// <summary>
    /// Mask names kept as plain strings. BEZMASKESTAMMDATEN is compared with aktuelleMaskeName in
    /// sichtbarkeitDatenImport using the string != operator, which is ordinal and case-sensitive,
    /// so a mask name must match exactly to count as the master-data mask.
    /// </summary>
    const string BEZMASKEBASALRATE = "FrmBasalrate";
    const string BEZMASKEFUSSDOKUDDG = "FrmFussdokuDDG";
    const string BEZMASKEINSULINTHERAPIE = "FrmInsulintherapie";
    const string BEZMASKELABORWERTEWEITERE = "FrmLaborwerteWeitere";
    const string BEZMASKEMAKROANGIOPATHIE = "FrmMakroangiopathie";
    const string BEZMASKEMANIFESTATION = "FrmManifestation";
    const string BEZMASKEMEDIKATIONBISHER = "FrmMedikationBisher";
    const string BEZMASKEMEDIKATIONPRAEVENTIV = "FrmMedikationPraeventiv";
    const string BEZMASKEMEDIKAMENTE = "FrmMedikamente";
    const string BEZMASKESTAMMDATEN = "FrmStammdaten";
    const string BEZMASKESTATIONAERETAGE = "FrmStationaereTage";
    const string BEZMASKESWEET = "FrmSWEET";
    const string BEZMASKEVERLAUF = "FrmVerlauf";
    #endregion

    #region Auflistungen

    AuflistungenEingabemasken.modusAufruf _modusAufruf;
    AuflistungenEingabemasken.artAufruf _artAufruf;

    DateTime _datumManifestation;

    /// <summary>
    /// These readonly lists are exposed through getters only. Because their references never change
    /// after construction, no change notification is needed for them.
    /// </summary>
    readonly JaNeinListe _lstJaNein;
    readonly JaNeinListe _lstNeinJa;
    readonly JaNeinLeerListe _jaNeinLeer;
    readonly JaNeinKeineAngabeListe _jaNeinKeineAngabe;
    readonly JaNeinKontraindikationListe _jaNeinKontraindikation;
    readonly JaNeinUnbekanntListe _jaNeinUnbekannt;
    /// <summary>
    /// Starts as null and is filled on the first read of lstEinheitenKohlenhydrate.
    /// </summary>
    Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe _lstEinheitenKohlenhydrate;

    GrafikProfilListe _listeGrafikProfile;
    ZusammenfassungProfilListe _listeZusammenfassungProfile;
    VerlaufListe _lstDatenVerlauf;
    EigeneMaskenListe _listeEigeneMasken;
    BasisUntersuchungsdatenPatientListe _lstDatenUntermasken;
    FotodokumentationListe _lstfotodokumentation;

    /// <summary>
    /// Listenobjekt mit den Zweigstrukturen <see cref="JaNeinListe"/>, sortierung für die Darstellung von Auflistungsfeldern
    /// </summary>
    public JaNeinListe lstJaNein
    {
      get { return _lstJaNein; }
    }

    /// <summary>
    /// Listenobjekt mit den Zweigstrukturen <see cref="JaNeinListe"/>, sortierung für die Darstellung von Auflistungsfeldern
    /// </summary>
    public JaNeinListe lstNeinJa
    {
      get { return _lstNeinJa; }
    }

    /// <summary>
    /// Listenobjekt mit den Inhalten <see cref="JaNeinLeerListe"/>, für die Darstellung von Auflistungsfeldern
    /// </summary>
    public JaNeinLeerListe jaNeinLeer
    {
      get { return _jaNeinLeer; }
    }

    /// <summary>
    /// Listenobjekt mit den Inhalten <see cref="JaNeinKeineAngabeListe"/>, für die Darstellung von Auflistungsfeldern
    /// </summary>
    public JaNeinKeineAngabeListe jaNeinKeineAngabe
    {
      get { return _jaNeinKeineAngabe; }
    }

    /// <summary>
    /// Listenobjekt mit den Inhalten <see cref="JaNeinKontraindikationListe"/>, für die Darstellung von Auflistungsfeldern
    /// </summary>
    public JaNeinKontraindikationListe jaNeinKontraindikation
    {
      get { return _jaNeinKontraindikation; }
    }

    /// <summary>
    /// Listenobjekt mit den Inhalten <see cref="JaNeinUnbekanntListe"/>, für die Darstellung von Auflistungsfeldern
    /// </summary>
    public JaNeinUnbekanntListe jaNeinUnbekannt
    {
      get { return _jaNeinUnbekannt; }
    }

    /// <summary>
    /// Einheiten der Kohlenhydrate (Einheiten.Einheit_be), für die Auswahl der Einheit der Ernährung des Verlaufs (einheitErnaehrung)
    /// </summary>
    public Daten.AuswahlOptionen.Klassen.Einheiten.EinheitListe lstEinheitenKohlenhydrate
    {
      // The ??= operator loads the unit list with key "Einheiten.Einheit_be" on the first read and
      // then reuses the cached instance. If ladeEinheiten returns null, the next read tries the
      // load again.
      get { return _lstEinheitenKohlenhydrate ??= Daten.AuswahlOptionen.Klassen.Einheiten.Einheit.ladeEinheiten("Einheiten.Einheit_be"); }
    }

    public ListeDiagnosen listeDiagnosen
    {
      get
      {
        // Nothing is cached here: every read calls ladeDiagnosen(false) again, so each binding
        // refresh reloads the diagnoses. The call dereferences stamm, so stamm must be set first,
        // and assigning stamm does not announce this property.
        return stamm.chronischeDiagnosen.ladeDiagnosen(false);
      }
    }

    /// <summary>
    /// Assigning a new profile list raises a notification, so bound selectors switch to the new
    /// instance.
    /// </summary>
    public GrafikProfilListe listeGrafikProfile
    {
      get { return _listeGrafikProfile; }
      set
      {
        _listeGrafikProfile = value;
        HinweisEigenschaftGeaendert(nameof(listeGrafikProfile));
      }
    }

    public ZusammenfassungProfilListe listeZusammenfassungProfile
    {
      get { return _listeZusammenfassungProfile; }
      set
      {
        _listeZusammenfassungProfile = value;
        HinweisEigenschaftGeaendert(nameof(listeZusammenfassungProfile));
      }
    }

    /// <summary>
    /// Has no setter, so the field can only be replaced inside this class, and this property raises
    /// no notification of its own.
    /// </summary>
    public VerlaufListe lstDatenVerlauf
    {
      get { return _lstDatenVerlauf; }
    }

    public EigeneMaskenListe listeEigeneMasken
    {
      get { return _listeEigeneMasken; }
      // The private setter raises two notifications because sichtbarkeitRibbonEigeneMasken is
      // computed from this list and would otherwise show a stale value.
      private set
      {
        _listeEigeneMasken = value;
        HinweisEigenschaftGeaendert(nameof(listeEigeneMasken));
        HinweisEigenschaftGeaendert(nameof(sichtbarkeitRibbonEigeneMasken));
      }
    }

    /// <summary>
    /// Sichtbarkeit der Gruppe der eigenen Masken
    /// </summary>
    public Visibility sichtbarkeitRibbonEigeneMasken
    {
      // Collapsed for a null list or an empty one; for example, Count 0 gives Collapsed and Count
      // 3 gives Visible. The value is re-announced only when the list is reassigned through the
      // setter, so adding to or clearing the existing list does not by itself update the ribbon
      // group.
      get
      {
        if (listeEigeneMasken == null)
        {
          return Visibility.Collapsed;
        }
        else
        {
          if (listeEigeneMasken.Count <= 0)
          {
            return Visibility.Collapsed;
          }
          else
          {
            return Visibility.Visible;
          }
        }
      }
    }

    public BasisUntersuchungsdatenPatientListe lstDatenUntermasken
    {
      get { return _lstDatenUntermasken; }
    }

    public FotodokumentationListe Lstfotodokumentation
    {
      get { return _lstfotodokumentation; }
      // The field is assigned before entferneZuordnungenFotodoku runs, so that call sees the new
      // list. No property-change notification is raised for Lstfotodokumentation.
      set
      {
        _lstfotodokumentation = value;

        entferneZuordnungenFotodoku();
      }
    }

    #endregion Auflistungen

    #region Datenstammsätze

    Stamm _stamm;
    public Stamm stamm
    {
      get { return _stamm; }
      // Only stamm itself is announced. The dependent getters patnum and listeDiagnosen are not,
      // so views bound to them read new values only when refreshed by other means.
      set
      {
        _stamm = value;

        HinweisEigenschaftGeaendert(nameof(stamm));
      }
    }

    Verlauf _verlauf;
    public Verlauf verlauf
    {
      get { return _verlauf; }
      // Raises a notification so bound views show the newly assigned record.
      set
      {
        _verlauf = value;
        HinweisEigenschaftGeaendert(nameof(verlauf));
      }
    }

    BasisUntersuchungsdatenPatient _datenUntermaske;
    public BasisUntersuchungsdatenPatient datenUntermaske
    {
      get { return _datenUntermaske; }
      // Raises a notification so bound views show the newly assigned sub-mask data.
      set
      {
        _datenUntermaske = value;
        HinweisEigenschaftGeaendert(nameof(datenUntermaske));
      }
    }

    Termin _terminBefuellteUntermasken;
    public Termin terminBefuellteUntermasken
    {
      get { return _terminBefuellteUntermasken; }
      set
      {
        _terminBefuellteUntermasken = value;
        HinweisEigenschaftGeaendert(nameof(terminBefuellteUntermasken));
      }
    }

    Verlauf _verlaufMedikationBisher;
    public Verlauf verlaufMedikationBisher
    {
      get { return _verlaufMedikationBisher; }
      // Unlike most setters in this class, this one raises no notification, so views bound to
      // verlaufMedikationBisher do not update when it is reassigned.
      set
      {
        _verlaufMedikationBisher = value;
      }
    }

    Medikation _medikationBisher;
    public Medikation medikationBisher
    {
      get { return _medikationBisher; }
      // Raises no notification; a new value reaches a bound view only when that view reads the
      // property again.
      set
      {
        _medikationBisher = value;
      }
    }

    MedikationPraeventiv _medikationPraeventiv;
    /// <summary>
    /// The property has the same name as its type. IstPraeventiveMedikationGeladen is computed from
    /// it but is not announced when it changes.
    /// </summary>
    public MedikationPraeventiv MedikationPraeventiv
    {
      get { return _medikationPraeventiv; }
      set
      {
        _medikationPraeventiv = value;
        HinweisEigenschaftGeaendert(nameof(MedikationPraeventiv));
      }
    }

    KennzeichenInstitution _kennzeichenInstitution;
    public KennzeichenInstitution kennzeichenInstitution
    {
      get { return _kennzeichenInstitution; }
      // Stored without notification.
      set
      {
        _kennzeichenInstitution = value;
      }
    }

    AufrufICDDiagnosen _aufrufICDDiagnosen;
    public AufrufICDDiagnosen aufrufICDDiagnosen
    {
      get { return _aufrufICDDiagnosen; }
      // Stored without notification.
      set
      {
        _aufrufICDDiagnosen = value;
      }
    }
    #endregion Datenstammsätze

    #region ViewModels

    /// <summary>
    /// Each child view-model property below raises a notification on assignment, so a view bound to
    /// it switches to the newly set instance.
    /// </summary>
    VmZeitstrahl _vmZeitstrahl;
    public VmZeitstrahl vmZeitstrahl
    {
      get { return _vmZeitstrahl; }
      set
      {
        _vmZeitstrahl = value;
        HinweisEigenschaftGeaendert(nameof(vmZeitstrahl));
      }
    }

    VmInsulintherapie _vmInsulintherapie;
    public VmInsulintherapie vmInsulintherapie
    {
      get { return _vmInsulintherapie; }
      set
      {
        _vmInsulintherapie = value;
        HinweisEigenschaftGeaendert(nameof(vmInsulintherapie));
      }
    }

    VmEingabeUntermaskenBasis _vmEingabeBasis;
    public VmEingabeUntermaskenBasis vmEingabeBasis
    {
      get { return _vmEingabeBasis; }
      set
      {
        _vmEingabeBasis = value;
        HinweisEigenschaftGeaendert(nameof(vmEingabeBasis));
      }
    }

    VmEingabePatientendatenBasis _vmEingabePatientendatenBasis;
    public VmEingabePatientendatenBasis VmEingabePatientendatenBasis
    {
      get { return _vmEingabePatientendatenBasis; }
      set
      {
        _vmEingabePatientendatenBasis = value;
        HinweisEigenschaftGeaendert(nameof(VmEingabePatientendatenBasis));
      }
    }

    VmStammdaten _vmStammdaten;
    public VmStammdaten vmStammdaten
    {
      get { return _vmStammdaten; }
      set
      {
        _vmStammdaten = value;
        HinweisEigenschaftGeaendert(nameof(vmStammdaten));
      }
    }

    VmVerlauf _vmVerlauf;
    public VmVerlauf vmVerlauf
    {
      get { return _vmVerlauf; }
      set
      {
        _vmVerlauf = value;
        HinweisEigenschaftGeaendert(nameof(vmVerlauf));
      }
    }

    VmVerwandteUebersicht _vmVerwandteUebersicht;
    public VmVerwandteUebersicht vmVerwandteUebersicht
    {
      get { return _vmVerwandteUebersicht; }
      set
      {
        _vmVerwandteUebersicht = value;
        HinweisEigenschaftGeaendert(nameof(vmVerwandteUebersicht));
      }
    }

    VmStationaereTage _vmStationaereTage;
    public VmStationaereTage vmStationaereTage
    {
      get { return _vmStationaereTage; }
      set
      {
        _vmStationaereTage = value;
        HinweisEigenschaftGeaendert(nameof(vmStationaereTage));
      }
    }
    #endregion ViewModels

    #region beschreibende Parameter

    public int patnum
    {
      // Reads the number from stamm on every call and throws a NullReferenceException while stamm
      // is null.
      get { return stamm.patnummer; }
    }

    /// <summary>
    /// Backing fields for the properties below.
    /// </summary>
    string _aktuelleMaske;
    string _aktuelleMaskeName;
    DateTime _ausgewaehltesUntersuchungsdatum;

    Signatur _signatur;

    AuflistungenVerlauf.artUntersuchung _artUntersuchung;

    AnsichtWechseln _aufrufEingabemaske;

    /// <summary>
    /// aktuell geladene E/A-Maske
    /// </summary>
    public string aktuelleMaske
    {
      get { return _aktuelleMaske; }
      set
      {
        // Holds the loaded mask; aktuelleMaskeName is the separate value used for the comparison
        // in sichtbarkeitDatenImport.
        _aktuelleMaske = value;
        HinweisEigenschaftGeaendert(nameof(aktuelleMaske));
      }
    }

    /// <summary>
    /// Dateiname der aktuellen E/A-Maske zum Vergleichen, ab wann der Bereich für Datenimport sichtbar wird
    /// </summary>
    public string aktuelleMaskeName
    {
      get { return _aktuelleMaskeName; }
      set
      {
        // sichtbarkeitDatenImport is also announced because it is computed from this name, so the
        // import area appears or disappears as soon as the mask changes.
        _aktuelleMaskeName = value;
        HinweisEigenschaftGeaendert(nameof(aktuelleMaskeName));
        HinweisEigenschaftGeaendert(nameof(sichtbarkeitDatenImport));
      }
    }

    /// <summary>
    /// ausgewähltes Untersuchungsdatum
    /// </summary>
    public DateTime ausgewaehltesUntersuchungsdatum
    {
      get { return _ausgewaehltesUntersuchungsdatum; }
      set
      {
        _ausgewaehltesUntersuchungsdatum = value;
        HinweisEigenschaftGeaendert(nameof(ausgewaehltesUntersuchungsdatum));
      }
    }

    /// <summary>
    /// Objekt mit der Signatur der aktuellen Untersuchung
    /// </summary>
    public Signatur signatur
    {
      get { return _signatur; }
      set
      {
        // istExtern is also announced because its value is computed from the signature object.
        _signatur = value;
        HinweisEigenschaftGeaendert(nameof(signatur));
        HinweisEigenschaftGeaendert(nameof(istExtern));
      }
    }

    /// <summary>
    /// Untersuchungsart des aktuellen Datums
    /// </summary>
    public AuflistungenVerlauf.artUntersuchung artUntersuchung
    {
      get { return _artUntersuchung; }
      set
      {
        _artUntersuchung = value;
        HinweisEigenschaftGeaendert(nameof(artUntersuchung));
      }
    }

    /// <summary>
    /// Read-only; the value is set only inside this class.
    /// </summary>
    public AnsichtWechseln aufrufEingabemaske
    {
      get { return _aufrufEingabemaske; }
    }

    double _abstandLineSeparator;
    public double abstandLineSeparator
    {
      get { return _abstandLineSeparator; }
      // Stored without notification.
      set
      {
        _abstandLineSeparator = value;
      }
    }

    public bool istExtern
    {
      // Evaluated on every read by calling IstSignaturAusAndererEinrichtung on signatur, which
      // throws while signatur is null.
      get { return signatur.IstSignaturAusAndererEinrichtung(); }
    }
    #endregion beschreibende Parameter

    AuflistungenStammdaten.ArtVorgehenManifestationsdatensatz _artVorgehenManifestationsdatensatz;

    public bool IstManifestationsdatensatzVorhanden
    {
      // Not cached: each read calls PruefeManifestationsdatensatzVorhanden again.
      get { return PruefeManifestationsdatensatzVorhanden(); }
    }

    public bool IstPraeventiveMedikationGeladen
    {
      // True exactly when MedikationPraeventiv is non-null.
      get { return (MedikationPraeventiv != null); }
    }

    public AuflistungenStammdaten.ArtVorgehenManifestationsdatensatz ArtVorgehenManifestationsdatensatz
    {
      get
      {
        return _artVorgehenManifestationsdatensatz;
      }
      set
      {
        // The value nachfrage is never stored directly. The result of
        // StelleFrageManifestationsdatensatz is stored instead and passed to
        // aendereManifestationsdatensatz. For example, if the question returns value X, the field
        // becomes X and aendereManifestationsdatensatz(X) runs.
        if (value == AuflistungenStammdaten.ArtVorgehenManifestationsdatensatz.nachfrage)
        {
          _artVorgehenManifestationsdatensatz = StelleFrageManifestationsdatensatz();
          aendereManifestationsdatensatz(_artVorgehenManifestationsdatensatz);
        }
        else
        {
          // Any other value is stored as given, and aendereManifestationsdatensatz is not called.
          _artVorgehenManifestationsdatensatz = value;
        }

        // The notification is raised on both branches, including when the stored value did not
        // change.
        HinweisEigenschaftGeaendert(nameof(ArtVorgehenManifestationsdatensatz));
      }
    }

    public Visibility sichtbarkeitSpeichernEmilDMP
    {
      get
      {
        // The SWEET check comes first, so for such a centre the export button is hidden without
        // reading the Diction settings.
        if (istSWEETZentrum)
        {
          return Visibility.Collapsed;
        }

        // Diction.ladeDaten(false) is called on every read. The button is hidden only when the
        // path equals the empty string; a null path is not equal to "", so it falls through to
        // Visible.
        if (Diction.ladeDaten(false).pfadEmilDMP == "")
        {
          return Visibility.Collapsed;
        }
        else
        {
          return Visibility.Visible;
        }
      }
    }

    public Visibility sichtbarkeitSpeichernDDOC
    {
      get
      {
        // Same order as the EmilDMP case: the SWEET check comes before the settings are loaded.
        if (istSWEETZentrum)
        {
          return Visibility.Collapsed;
        }

        // The button is hidden when the DDoc path is the empty string and shown otherwise.
        if (Diction.ladeDaten(false).pfadDDoc == "")
        {
          return Visibility.Collapsed;
        }
        else
        {
          return Visibility.Visible;
        }
      }
    }

    /// <summary>
    /// Sichtbarkeit des Datenimports, nur in der Stammdatenmaske
    /// </summary>
    public Visibility sichtbarkeitDatenImport
    {
      get
      {
        // istSWEETZentrum overrides the mask check, and a change of istSWEETZentrum is not
        // announced here.
        if (istSWEETZentrum)
        {
          return Visibility.Collapsed;
        }

        // For example, "FrmVerlauf" gives Collapsed, while "FrmStammdaten" gives Visible when the
        // centre is not a SWEET centre.
        if (aktuelleMaskeName != BEZMASKESTAMMDATEN)
        {
          return Visibility.Collapsed;
        }
        else
        {
          return Visibility.Visible;
        }
      }
    }

    #region Basalratenübernahme

    /// <summary>
    /// Ergebnis der gegebenenfalls durchgeführten Übernahme von im Insulintypenfenster neu angelegten Insulindaten zur Basalrate
    /// </summary>
    UebernahmeBasalrate _uebernahmeBasalrate;
    /// <summary>
    /// Read-only access to the basal rate transfer result; the field is assigned only inside this
    /// class.
    /// </summary>
    public UebernahmeBasalrate BasalrateUebernahme
    {
      get { return _uebernahmeBasalrate; }
    }

    /// <summary>
    /// Ergebnis der gegebenenfalls durchgeführten Übernahme von im Insulintypenfenster neu angelegten Insulindaten zur Insulintypzuordnung
    /// </summary>
    UebernahmeInsulindaten _uebernahmeInsulindaten;
    /// <summary>
    /// Read-only access to the insulin data transfer result; the field is assigned only inside this
    /// class.
    /// </summary>
    public UebernahmeInsulindaten UebernahmeInsulindaten
    {
      get { return _uebernahmeInsulindaten; }
    }

    /// <summary>
    /// Basalratendaten der Basalratenübernahme
    /// </summary>
    public struktBasalrateBoli? basalratendatenUebernahme { get; set; }

    /// <summary>
    /// Insulindatendaten der Insulinübernahme
    /// </summary>
    public PumpeListe datenPumpeUebernahme { get; set; }
    #endregion

    #region Kommandos

    /// <summary>
    /// Command fields stay null until their property is first read.
    /// </summary>
    RelayCommand _kommandoAnsichtWechseln;
    RelayCommand _kommandoUntersuchungsdatumAuswaehlen;
    RelayCommand _kommandoAnzeigeCGMSHistorie;

    RelayCommand _bearbeiteDiagnoseKommandoStammdaten;
    RelayCommand _loescheDiagnoseKommandoStammdaten;
    RelayCommand _uebernahmeStrukturierteDiagnosenKommandoStammdaten;
    RelayCommand _kommandoICDSucheStammdaten;
    RelayCommand _kommandoICDKatalogStammdaten;

    RelayCommand _behandlungsplanKommando;
    RelayCommand _zusammenfassungKommando;
    RelayCommand _schulungsuebersichtKommando;
    RelayCommand _verlaufsgrafikenKommando;
    RelayCommand _arztbriefKommando;
    RelayCommand _kommandoEmilDMPExport;
    RelayCommand _kommandoDDOCExport;
    RelayCommand _kommandoNotizenDrucken;
    RelayCommand _kommandoVordruckStammdaten;

    RelayCommand _kommandoAusdruckFussbogen;
    RelayCommand _kommandoAusdruckFotodokumentation;

    RelayCommand _kommandoBlankoPatientenanschreibenHbA1c;

    RelayCommand _kommandoErstelleEMail;
    RelayCommand _kommandoLeseVersichertenkarte;

    /// <summary>
    /// Built on first read and then cached, so every binding to this property receives the same
    /// command instance. The same pattern applies to each command property below.
    /// </summary>
    public RelayCommand kommandoAnsichtWechseln
    {
      get
      {
        if (_kommandoAnsichtWechseln == null)
        {
          _kommandoAnsichtWechseln = new RelayCommand(() => ansichtWechseln());
        }

        return _kommandoAnsichtWechseln;
      }
    }

    public RelayCommand kommandoUntersuchungsdatumAuswaehlen
    {
      get
      {
        if (_kommandoUntersuchungsdatumAuswaehlen == null)
        {
          // The lambda forwards to untersuchungsdatumAuswaehlen and passes no command parameter.
          _kommandoUntersuchungsdatumAuswaehlen = new RelayCommand(() =>
          {
            untersuchungsdatumAuswaehlen();
          });
        }

        return _kommandoUntersuchungsdatumAuswaehlen;
      }
    }

    public RelayCommand kommandoAnzeigeCGMSHistorie
    {
      get
      {
        if (_kommandoAnzeigeCGMSHistorie == null)
        {
          // Forwards to cgmsHistorieAnzeigen when executed.
          _kommandoAnzeigeCGMSHistorie = new RelayCommand(() =>
          {
            cgmsHistorieAnzeigen();
          });
        }

        return _kommandoAnzeigeCGMSHistorie;
      }
    }

    /// <summary>
    /// RelayCommand zum Bearbeiten einer Diagnose
    /// </summary>
    public RelayCommand BearbeiteDiagnoseKommandoStammdaten
    {
      get
      {
        if (_bearbeiteDiagnoseKommandoStammdaten == null)
        {
          // Forwards to bearbeiteDiagnoseStammdaten and passes no command parameter, so the method
          // has to find the target diagnosis from the view-model state itself.
          _bearbeiteDiagnoseKommandoStammdaten = new RelayCommand(() => bearbeiteDiagnoseStammdaten());
        }

        return _bearbeiteDiagnoseKommandoStammdaten;
      }
    }

    /// <summary>
    /// RelayCommand zum Löschen einer Diagnose
    /// </summary>
    public RelayCommand LoescheDiagnoseKommandoStammdaten
    {
      get
      {
        if (_loescheDiagnoseKommandoStammdaten == null)
        {
          // Forwards to loescheDiagnoseStammdaten, which likewise receives no parameter from the
          // command.
          _loescheDiagnoseKommandoStammdaten = new RelayCommand(() => loescheDiagnoseStammdaten());
        }

        return _loescheDiagnoseKommandoStammdaten;
      }
    }

    /// <summary>
    /// RelayCommand zur Übernahme der strukturierten Diagnosen
    /// </summary>
    public RelayCommand UebernahmeStrukturierteDiagnosenKommandoStammdaten
    {
      get
      {
        if (_uebernahmeStrukturierteDiagnosenKommandoStammdaten == null)
        {
          // Forwards to uebernehmeDiagnosenStrukturiertStammdaten.
          _uebernahmeStrukturierteDiagnosenKommandoStammdaten = new RelayCommand(() => uebernehmeDiagnosenStrukturiertStammdaten());
        }

        return _uebernahmeStrukturierteDiagnosenKommandoStammdaten;
      }
    }

    public RelayCommand kommandoICDSucheStammdaten
    {
      get
      {
        if (_kommandoICDSucheStammdaten == null)
        {
          // Forwards to icdSucheStammdaten.
          _kommandoICDSucheStammdaten = new RelayCommand(() =>
          {
            icdSucheStammdaten();
          });
        }

        return _kommandoICDSucheStammdaten;
      }
    }

    public RelayCommand kommandoICDKatalogStammdaten
    {
      get
      {
        if (_kommandoICDKatalogStammdaten == null)
        {
          // Forwards to icdKatalogStammdaten.
          _kommandoICDKatalogStammdaten = new RelayCommand(() =>
          {
            icdKatalogStammdaten();
          });
        }

        return _kommandoICDKatalogStammdaten;
      }
    }

    public RelayCommand behandlungsplanKommando
    {
      get
      {
        if (_behandlungsplanKommando == null)
        {
          // Forwards to aufrufBehandlungsplan.
          _behandlungsplanKommando = new RelayCommand(() => aufrufBehandlungsplan());
        }

        return _behandlungsplanKommando;
      }
    }

    public RelayCommand zusammenfassungKommando
    {
      get
      {
        if (_zusammenfassungKommando == null)
        {
          _zusammenfassungKommando = new RelayCommand(() => aufrufZusammenfassung());
        }

        return _zusammenfassungKommando;
      }
    }

    public RelayCommand schulungsuebersichtKommando
    {
      get
      {
        if (_schulungsuebersichtKommando == null)
        {
          _schulungsuebersichtKommando = new RelayCommand(() => aufrufSchulungsuebersicht());
        }

        return _schulungsuebersichtKommando;
      }
    }

    public RelayCommand verlaufsgrafikenKommando
    {
      get
      {
        if (_verlaufsgrafikenKommando == null)
        {
          _verlaufsgrafikenKommando = new RelayCommand(() => aufrufVerlaufsgrafiken());
        }

        return _verlaufsgrafikenKommando;
      }
    }

    public RelayCommand arztbriefKommando
    {
      get
      {
        if (_arztbriefKommando == null)
        {
          // Forwards to aufrufArztbrief.
          _arztbriefKommando = new RelayCommand(() => aufrufArztbrief());
        }

        return _arztbriefKommando;
      }
    }

    public RelayCommand kommandoEmilDMPExport
    {
      get
      {
        if (_kommandoEmilDMPExport == null)
        {
          // Forwards to aufrufEmilDMPExport. Its ribbon button is also governed by
          // sichtbarkeitSpeichernEmilDMP.
          _kommandoEmilDMPExport = new RelayCommand(() => aufrufEmilDMPExport());
        }

        return _kommandoEmilDMPExport;
      }
    }

    public RelayCommand kommandoDDOCExport
    {
      get
      {
        if (_kommandoDDOCExport == null)
        {
          // Forwards to aufrufDDOCExport. Its ribbon button is also governed by
          // sichtbarkeitSpeichernDDOC.
          _kommandoDDOCExport = new RelayCommand(() => aufrufDDOCExport());
        }

        return _kommandoDDOCExport;
      }
    }

    public RelayCommand kommandoNotizenDrucken
    {
      get
      {
        if (_kommandoNotizenDrucken == null)
        {
          // The notes print command forwards to aufrufPatientennotizen.
          _kommandoNotizenDrucken = new RelayCommand(() => aufrufPatientennotizen());
        }

        return _kommandoNotizenDrucken;
      }
    }

    public RelayCommand kommandoVordruckStammdaten
    {
      get
      {
        if (_kommandoVordruckStammdaten == null)
        {
          _kommandoVordruckStammdaten = new RelayCommand(() => aufrufVordruckStammdaten());
        }

        return _kommandoVordruckStammdaten;
      }
    }

    public RelayCommand kommandoAusdruckFussbogen
    {
      get
      {
        if (_kommandoAusdruckFussbogen == null)
        {
          _kommandoAusdruckFussbogen = new RelayCommand(() => aufrufAusdruckFussbogen());
        }

        return _kommandoAusdruckFussbogen;
      }
    }

    public RelayCommand kommandoAusdruckFotodokumentation
    {
      get
      {
        if (_kommandoAusdruckFotodokumentation == null)
        {
          _kommandoAusdruckFotodokumentation = new RelayCommand(() => aufrufAusdruckFotodokumentation());
        }

        return _kommandoAusdruckFotodokumentation;
      }
    }

    public RelayCommand kommandoBlankoPatientenanschreibenHbA1c
    {
      get
      {
        if (_kommandoBlankoPatientenanschreibenHbA1c == null)
        {
          _kommandoBlankoPatientenanschreibenHbA1c = new RelayCommand(() => rufePatientenanschreibenHbA1cAuf());
        }

        return _kommandoBlankoPatientenanschreibenHbA1c;
      }
    }

    public RelayCommand kommandoErstelleEMail
    {
      get
      {
        if (_kommandoErstelleEMail == null)
        {
          // This is the only command in the list created with a second delegate, istEMailDa,
          // passed alongside the erstelleEMail action.
          _kommandoErstelleEMail = new RelayCommand(() => erstelleEMail(), () => istEMailDa());
        }

        return _kommandoErstelleEMail;
      }
    }

    public RelayCommand kommandoLeseVersichertenkarte
    {
      get
      {
        if (_kommandoLeseVersichertenkarte == null)
        {
          // Forwards to leseVersichertenkarte, using the same lazy creation as the other commands.
          _kommandoLeseVersichertenkarte = new RelayCommand(() => leseVersichertenkarte());
        }

        return _kommandoLeseVersichertenkarte;
      }
    }
    #endregion Kommandos
  }
}
