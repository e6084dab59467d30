/*
 * A view model for a freely configurable patient group search. It builds the search from pages of
 * criteria elements and a time range given either as a date span or as a number of months back
 * from today. Every change to the range is pushed through the ZeitraumGeaendert event to the page
 * list, which the constructor subscribes to that event. A search collects matching records from
 * the activated elements, loads the patients' master data, reports the counts and opens the result
 * overview. Criterion values come either from modal dialogs or from other modules, whose answer
 * arrives later through a one-shot Prism event subscription.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Prism.Events;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.EreignisArgumente;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Mediator.Kommandos;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Konstanten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element;

namespace QuaroVio.Client.Suche.ViewModels;

public class VmPatientengruppeFreiWaehlbar : VmModulBasis
{
    /// <summary>
    /// The element waiting for a value from another module; the recipient and payer handlers write
    /// into it, so it must be set before those modules open.
    /// </summary>
    private PatientengruppeElementBasis _aktuellesElement;

    /// <summary>
    /// Decides which range fields suchePatienten uses: the date span or the month count.
    /// </summary>
    private AuflistungenPatientengruppeFreiWaehlbar.artAuswahlZeitraum _gewaehlterZeitraum;

    private PatientengruppeSeitenListe _seiten;

    /// <summary>
    /// Null means no lower bound; the search then falls back to
    /// Sonstige.DATUMMINIMUMPATIENTENGRUPPE.
    /// </summary>
    public DateTime? _datumVon;
    private DateTime _datumBis;
    /// <summary>
    /// Months counted back from today in months mode; 0 blocks the search while months mode is
    /// active.
    /// </summary>
    private int _monateZeitraum;
    private bool _aktiviertZeitraum;
    private bool _aktiviertMonate;
    private PatientengruppeSeite _gewaehltesItem;
    private PatientengruppeDatensatzListe _gefundenePatienten;
    private StammListe _patienten;
    private bool _patientenImZeitraumNichtDagewesen;
    private RelayCommand _patientenSuche;
    private RelayCommand _aufrufAuswahlSucheWertKommando;
    private RelayCommand _auswahlZeitraumKommando;

    public PatientengruppeSeitenListe seiten
    {
        get { return _seiten; }
        set
        {
            _seiten = value;
            HinweisEigenschaftGeaendert(nameof(seiten));
        }
    }

    /// <summary>
    /// Raises ZeitraumGeaendert before the property notification, so the page list has the new end
    /// date by the time the UI refreshes; datumVon, monateZeitraum and
    /// patientenImZeitraumNichtDagewesen follow the same pattern.
    /// </summary>
    public DateTime datumBis
    {
        get => _datumBis;
        set
        {
            _datumBis = value;
            ZeitraumGeaendert?.Invoke(this,
                new PatientengruppeZeitraumGeaendertEventArgs(datumVon, value, monateZeitraum,
                    _gewaehlterZeitraum, patientenImZeitraumNichtDagewesen));
            HinweisEigenschaftGeaendert(nameof(datumBis));
        }
    }

    public DateTime? datumVon
    {
        get => _datumVon;
        set
        {
            _datumVon = value;
            ZeitraumGeaendert?.Invoke(this,
                new PatientengruppeZeitraumGeaendertEventArgs(value, datumBis, monateZeitraum,
                    _gewaehlterZeitraum, patientenImZeitraumNichtDagewesen));
            HinweisEigenschaftGeaendert(nameof(datumVon));
        }
    }

    public int monateZeitraum
    {
        get => _monateZeitraum;
        set
        {
            _monateZeitraum = value;
            ZeitraumGeaendert?.Invoke(this,
                new PatientengruppeZeitraumGeaendertEventArgs(datumVon, datumBis, value,
                    _gewaehlterZeitraum, patientenImZeitraumNichtDagewesen));
            HinweisEigenschaftGeaendert(nameof(monateZeitraum));
        }
    }

    public bool aktiviertZeitraum
    {
        get => _aktiviertZeitraum;
        set
        {
            _aktiviertZeitraum = value;
            HinweisEigenschaftGeaendert(nameof(aktiviertZeitraum));
        }
    }

    public bool aktiviertMonate
    {
        get => _aktiviertMonate;
        set
        {
            _aktiviertMonate = value;
            HinweisEigenschaftGeaendert(nameof(aktiviertMonate));
        }
    }

    /// <summary>
    /// The first assignment ignores the passed value and selects page 0. Later changes are accepted
    /// only if the page being left passes pruefeSeite; otherwise a warning lists its missing
    /// criteria and the selection stays.
    /// </summary>
    public PatientengruppeSeite gewaehltesItem
    {
        get => _gewaehltesItem;
        set
        {
            if (_gewaehltesItem == null)
            {
                _gewaehltesItem = seiten[0]; //gerade damit noch keine Meldung kommt
                HinweisEigenschaftGeaendert(nameof(gewaehltesItem));
            }
            else if (seiten.pruefeSeite(_gewaehltesItem.schluessel))
            {
                _gewaehltesItem = value;
                HinweisEigenschaftGeaendert(nameof(gewaehltesItem));
            }
            else
            {
                MeldungWarnung.meldung(seiten.fehlendeSuchkriterien(_gewaehltesItem.schluessel));
            }
        }
    }

    public PatientengruppeDatensatzListe gefundeneDatensaetze
    {
        get => _gefundenePatienten;
        set
        {
            _gefundenePatienten = value;
            HinweisEigenschaftGeaendert(nameof(gefundeneDatensaetze));
        }
    }

    public StammListe patienten
    {
        get => _patienten;
        set
        {
            _patienten = value;
            HinweisEigenschaftGeaendert(nameof(patienten));
        }
    }

    public bool patientenImZeitraumNichtDagewesen
    {
        get => _patientenImZeitraumNichtDagewesen;
        set
        {
            _patientenImZeitraumNichtDagewesen = value;
            ZeitraumGeaendert?.Invoke(this,
                new PatientengruppeZeitraumGeaendertEventArgs(datumVon, datumBis,
                    monateZeitraum,
                    _gewaehlterZeitraum, value));
            HinweisEigenschaftGeaendert(nameof(patientenImZeitraumNichtDagewesen));
        }
    }

    /// <summary>
    /// Created lazily; its can-execute check is sucheMoeglich, so the search is disabled until
    /// pages and month count are valid.
    /// </summary>
    public RelayCommand patientenSuche
    {
        get
        {
            if (_patientenSuche == null)
                _patientenSuche = new RelayCommand(suchePatienten, sucheMoeglich);
            return _patientenSuche;
        }
    }

    public RelayCommand aufrufAuswahlSucheWertKommando
    {
        get
        {
            if (_aufrufAuswahlSucheWertKommando == null)
                _aufrufAuswahlSucheWertKommando = new RelayCommand(aufrufSuchWert);
            return _aufrufAuswahlSucheWertKommando;
        }
    }

    public RelayCommand auswahlZeitraumKommando
    {
        get
        {
            if (_auswahlZeitraumKommando == null)
            {
                _auswahlZeitraumKommando = new RelayCommand(auswahlZeitraum);
            }

            return _auswahlZeitraumKommando;
        }
    }

    public event ZeitraumGeaendertEventHandler? ZeitraumGeaendert;

    /// <summary>
    /// Sets the start values directly on the fields, without firing events: the range ends today
    /// and the mode is date span.
    /// </summary>
    public VmPatientengruppeFreiWaehlbar()
    {
        _datumBis = DateTime.Today;
        _aktiviertZeitraum = true;
        _gewaehlterZeitraum = AuflistungenPatientengruppeFreiWaehlbar.artAuswahlZeitraum.zeitraum;
        seiten = PatientengruppeSeite.ladeListe();
        // The page list must be subscribed before anything raises the event, or it would miss
        // range changes.
        ZeitraumGeaendert += seiten.VmPatientengruppeFreiWaehlbar_ZeitraumGeaendert;
        // With gewaehltesItem still null, this selects page 0 without checks.
        ladeViewModelNeu();
        PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>()
            .Subscribe(merkeVorherigesViewModel);
        eigenesMenue = "MnPatientengruppeFreiWaehlbar";
        // The invocation below cannot find a null event because of the subscription above. It
        // sends the starting state to the pages: no start date, today as end, 0 months, date span
        // mode.
        eigenerArbeitsbereich = "FrmPatientengruppeFreiWaehlbar";
        //Initiale Auswahl
        ZeitraumGeaendert!.Invoke(this,
            new PatientengruppeZeitraumGeaendertEventArgs(datumVon, datumBis, monateZeitraum,
                _gewaehlterZeitraum, patientenImZeitraumNichtDagewesen));
    }

    /// <summary>
    /// Turns the mode into a concrete from/to range, hands it to the pages, runs the search and
    /// either reports an empty result or reports counts and opens the result module.
    /// </summary>
    private void suchePatienten()
    {
        Mouse.SetCursor(Cursors.Wait);
        verschiebeFokus();
        // Both bounds default to today, which is the range used if the mode matches neither case
        // below.
        var datumVonIntern = DateTime.Today;
        var datumBisIntern = DateTime.Today;

        verschiebeFokus();
        switch (_gewaehlterZeitraum)
        {
            case AuflistungenPatientengruppeFreiWaehlbar.artAuswahlZeitraum.zeitraum:
                datumVonIntern = datumVon == null ? Sonstige.DATUMMINIMUMPATIENTENGRUPPE : datumVon.Value;
                datumBisIntern = datumBis;
                break;
            case AuflistungenPatientengruppeFreiWaehlbar.artAuswahlZeitraum.monate:
                datumBisIntern = DateTime.Today;
                // AddMonths counts calendar months back from today, e.g. 3 gives the span from
                // three months ago up to today; a missing day is clamped to the end of the shorter
                // month.
                datumVonIntern = datumBisIntern.AddMonths(-monateZeitraum);
                break;
        }

        // The range and the flag are stored on the pages before the search runs on their activated
        // elements.
        seiten.datumBis = datumBisIntern;
        seiten.datumVon = datumVonIntern;
        seiten.sucheEingeschraenktZeitraumNichtDagewesen = patientenImZeitraumNichtDagewesen;
        gefundeneDatensaetze = PatientengruppeDatensatz.sucheDatensaetze(seiten.aktivierteElemente());
        if (gefundeneDatensaetze.Count > 0)
        {
            // One patient can own several records, so patients are loaded from the record list's
            // patient list and counted separately.
            patienten = Stamm.ladePatientengruppe(gefundeneDatensaetze.listePatienten());
            String meldung;
            // Picks the message by both counts: one patient with one record gets the plain text;
            // one patient with 4 records is reported with {4}; 3 patients with 7 records with {3,
            // 7}.
            if (patienten.Count == 1)
            {
                if (gefundeneDatensaetze.Count == 1)
                    meldung = SprachDateien.ladeZeichenKetten("wbMeldungPatientDatensatzGefunden");
                else
                    meldung = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                        "wbMeldungPatientDatensaetzeGefunden",
                        new object[] { gefundeneDatensaetze.Count });
            }
            else
            {
                meldung = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                    "wbMeldungPatientenDatensaetzeGefunden",
                    new object[] { patienten.Count, gefundeneDatensaetze.Count });
            }

            MeldungInformation.meldung(meldung);

            // The result overview opens only when at least one record was found.
            wechsleZuErgebnis();
        }
        else
        {
            MeldungInformation.meldung(SprachDateien.ladeZeichenKetten("wbMeldungPatientenGefundenKeine"));
        }

        Mouse.SetCursor(Cursors.Arrow);
    }

    /// <summary>
    /// Passes patients and records together, so the result module gets the same counts that were
    /// reported.
    /// </summary>
    private void wechsleZuErgebnis()
    {
        try
        {
            RufeAnderesModulAufGenerisch(
                new CmdZeigeModulUebersicht("MdlPatientengruppeFreiWaehlbarErgebnisPatienten",
                    "FrmPatientengruppeErgebnisPatienten",
                    "MnPatientengruppeErgebnisPatienten"),
                new PatientengruppeFreiWaehlbarAuswahl(patienten, gefundeneDatensaetze));
        }
        catch (Exception ex)
        {
            Fehlermeldungen.meldungNormal(ex);
        }
    }

    /// <summary>
    /// The element comes as the command parameter; anything that is not an element is ignored.
    /// Dialog cases set the value at once. Recipient and payer cases only open another module and
    /// store the element for the later event handler.
    /// </summary>
    private void aufrufSuchWert()
    {
        var element = aufrufAuswahlSucheWertKommando.uebergabeParameter
            as PatientengruppeElementBasis;
        if (element == null) return;
        switch (element.kommando)
        {
            case AuflistungenPatientengruppeFreiWaehlbar.elementKommando.ArztbriefEmpfaenger:
                try
                {
                    _aktuellesElement = element;
                    // Unsubscribing before subscribing keeps at most one handler registered, even
                    // after repeated clicks.
                    PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EmpfaengerAuswahlZuordnung>>()
                        .Unsubscribe(beimZuordnenEmpfaenger);
                    PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EmpfaengerAuswahlZuordnung>>()
                        .Subscribe(beimZuordnenEmpfaenger);
                    RufeAnderesModulAuf(
                        new CmdZeigeModulSuche("MdlAuswahlEmpfaenger", "FrmArztbriefempfaengerUebersicht",
                            "MnEmpfaengerUebersicht"), "FrmPatientengruppeFreiWaehlbar",
                        "MnPatientengruppeFreiWaehlbar");
                }
                catch (Exception ex)
                {
                    Fehlermeldungen.meldungNormal(ex);
                }

                break;
            case AuflistungenPatientengruppeFreiWaehlbar.elementKommando.ICD:
                // Unlike the other cases, the ICD result is passed to the element without an
                // emptiness check.
                element.setzeSuchkriterium(AufrufICDDiagnosen.RufeFensterICDSucheAuf());
                break;
            case AuflistungenPatientengruppeFreiWaehlbar.elementKommando.Typ3Kategorie:
                FnstrDiabetesTyp3Kategorie fnstrKategorie = new();
                var vmKategorie = new VmDiabetesTyp3Kategorie();
                fnstrKategorie.DataContext = vmKategorie;
                fnstrKategorie.ShowDialog();
                // Only an explicitly confirmed dialog changes the element's text; a cancelled
                // dialog leaves the old value.
                if (vmKategorie.dialogErgebnis == true)
                {
                    element.kriteriumSucheText = vmKategorie.gewaehlteKategorie.bezeichnungLang;
                }

                fnstrKategorie.Close();
                break;
            case AuflistungenPatientengruppeFreiWaehlbar.elementKommando.Typ3SubTyp:
                // An empty return from the subtype dialog leaves the current criterion text
                // unchanged; the same rule applies to the two cases below.
                var rueckgabeTyp = AufrufDiabetesUntertypen.rufeFensterDiabetesUntertypenAufPatientengruppe("III");
                if (!string.IsNullOrEmpty(rueckgabeTyp))
                {
                    element.kriteriumSucheText = rueckgabeTyp;
                }

                break;
            case AuflistungenPatientengruppeFreiWaehlbar.elementKommando.Typ0SubTyp:
                var rueckgabeRegime = AufrufDiabetesUntertypen.rufeFensterDiabetesUntertypenAufPatientengruppe("0");
                if (!string.IsNullOrEmpty(rueckgabeRegime))
                {
                    element.kriteriumSucheText = rueckgabeRegime;
                }

                break;
            case AuflistungenPatientengruppeFreiWaehlbar.elementKommando.Kostentraeger:
                try
                {
                    _aktuellesElement = element;
                    PrismObjekte.eventAggregator.GetEvent<PubSubEvent<KostentraegerAuswahlZuordnung>>()
                        .Unsubscribe(beimZuordnenKostentraeger);
                    PrismObjekte.eventAggregator.GetEvent<PubSubEvent<KostentraegerAuswahlZuordnung>>()
                        .Subscribe(beimZuordnenKostentraeger);
                    RufeAnderesModulAuf(
                        new CmdZeigeModulSuche("MdlAuswahlKostentraeger", "FrmKostentraegerUebersicht",
                            "MnKostentraegerUebersicht"), "FrmPatientengruppeFreiWaehlbar",
                        "MnPatientengruppeFreiWaehlbar");
                }
                catch (Exception ex)
                {
                    Fehlermeldungen.meldungNormal(ex);
                }

                break;
            case AuflistungenPatientengruppeFreiWaehlbar.elementKommando.OrtBetreuungInitial:
                var rueckgabe = AufrufAuswahlliste.RufeAuswahllisteOrtBetreuungInitialAuf();
                if (!string.IsNullOrEmpty(rueckgabe))
                {
                    element.kriteriumSucheText = rueckgabe;
                }

                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The parameter is converted with ToString and Enum.Parse, so both an enum value and its name
    /// are accepted.
    /// </summary>
    private void auswahlZeitraum()
    {
        var kommando = (AuflistungenPatientengruppeFreiWaehlbar.artAuswahlZeitraum)
            Enum.Parse(typeof(AuflistungenPatientengruppeFreiWaehlbar.artAuswahlZeitraum),
                auswahlZeitraumKommando.uebergabeParameter.ToString());

        switch (kommando)
        {
            case AuflistungenPatientengruppeFreiWaehlbar.artAuswahlZeitraum.zeitraum:
                // The setters below raise ZeitraumGeaendert while _gewaehlterZeitraum still holds
                // the old mode. That is why the mode is assigned afterwards and the event is
                // raised once more with the new mode.
                monateZeitraum = 0;
                aktiviertMonate = false;
                aktiviertZeitraum = true;
                break;
            case AuflistungenPatientengruppeFreiWaehlbar.artAuswahlZeitraum.monate:
                // Months mode always counts back from today, so the end date is reset and the
                // start date is cleared.
                datumBis = DateTime.Today;
                datumVon = null;
                aktiviertMonate = true;
                aktiviertZeitraum = false;
                break;
        }

        _gewaehlterZeitraum = kommando;
        ZeitraumGeaendert?.Invoke(this,
            new PatientengruppeZeitraumGeaendertEventArgs(datumVon, datumBis, monateZeitraum,
                _gewaehlterZeitraum, patientenImZeitraumNichtDagewesen));
    }

    private bool sucheMoeglich()
    {
        return seiten.sucheMoeglich() && monatsAuswahlOkay();
    }

    /// <summary>
    /// For example, months mode with 0 months yields false; date span mode always passes, since
    /// switching to it resets the months to 0.
    /// </summary>
    private bool monatsAuswahlOkay()
    {
        var erg = true;
        if (aktiviertMonate && monateZeitraum == 0)
        {
            erg = false;
        }

        return erg;
    }

    /// <summary>
    /// Writes the chosen recipient's surname into the waiting element, then unsubscribes, so later
    /// recipient selections elsewhere don't change it.
    /// </summary>
    public void beimZuordnenEmpfaenger(EmpfaengerAuswahlZuordnung empfaenger)
    {
        _aktuellesElement.kriteriumSucheText =
            EmpfaengerArzt.ladeArztbriefempfaenger(empfaenger.empfaengerAuswahlID).nachname;
        PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EmpfaengerAuswahlZuordnung>>()
            .Unsubscribe(beimZuordnenEmpfaenger);
    }

    /// <summary>
    /// Same one-shot pattern as for recipients: the payer name goes into the waiting element, then
    /// the handler unsubscribes.
    /// </summary>
    public void beimZuordnenKostentraeger(KostentraegerAuswahlZuordnung kostentraegerAuswahl)
    {
        _aktuellesElement.kriteriumSucheText =
            Kostentraeger.ladeKostentraeger(kostentraegerAuswahl.ausgewaehlteID).kostentraegerName;
        PrismObjekte.eventAggregator.GetEvent<PubSubEvent<KostentraegerAuswahlZuordnung>>()
            .Unsubscribe(beimZuordnenKostentraeger);
    }

    /// <summary>
    /// Cancelling closes the module without searching; an error while closing is shown as a
    /// message.
    /// </summary>
    protected override void eingabeAbbrechen()
    {
        try
        {
            schliesseModul();
        }
        catch (Exception ex)
        {
            Fehlermeldungen.meldungNormal(ex);
        }
    }


    public delegate void ZeitraumGeaendertEventHandler(object sender,
        PatientengruppeZeitraumGeaendertEventArgs e);

    /// <summary>
    /// After the first call this goes through the page check in gewaehltesItem, so the reset to
    /// page 0 can be refused with a warning.
    /// </summary>
    public override void ladeViewModelNeu()
    {
        gewaehltesItem = seiten[0];
    }
}
