/*
 * Lists stored text snippets grouped by category and lets the user create, edit, delete and
 * recategorize them, or pass the selected snippets to a memo field. The constructor loads the
 * categories once and fills each with its snippets through ladeViewModelNeu, which reruns after
 * every delete or category change. The caller's settings arrive later through a one-time
 * AufrufTextbausteine event that picks the call kind and the starting category. The command
 * predicates gate actions by selection: most need exactly one selected row, while adopting needs
 * at least one. Adopting joins the selected texts, publishes them as MemofeldBearbeiten and closes
 * the module.
 */
namespace QuaroVio.Client.Systemmenue.ViewModels;

using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using AuflistungenEingabemasken = QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using AuflistungenSuche = QuaroVio.Allgemein.Auflistungen.AuflistungenSuche;

using Client.Allgemein.BasisKlassen;
using Client.Allgemein.BasisKlassen.ViewModels;
using Client.Allgemein.Befehle;
using Client.Allgemein.PrismBibliothek;
using Client.Allgemein.EreignisAnhaeufung;

using Daten.AuswahlOptionen.BasisKlassen;
using Daten.Datenstrukturen.SystemDateien;
using Daten.Datenintegritaet;
using Daten.Funktionen.Kopierer;

using Mediator.Kommandos;

using Prism.Events;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

public class VmTextbausteinVerwaltung : Client.Allgemein.BasisKlassen.ViewModels.VmDatenLoeschenMitUebergabeBasis
{
    #region private Eigenschaften
    /// <summary>
    /// Category value received with the AufrufTextbausteine event; uebernehmeTextbaustein sends it
    /// back unchanged in the MemofeldBearbeiten event.
    /// </summary>
    private QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken.TextbausteineKategorie _kategorie;
    /// <summary>
    /// Call kind from the AufrufTextbausteine event; MedOpAufruf switches the grid to single
    /// selection and hides the assign button, and any other value keeps extended selection.
    /// </summary>
    private AuflistungenSuche.artAufrufUebersicht _artSuche;
    /// <summary>
    /// Every loaded snippet; the per-category lists are filtered from it, and DatensatzAnlegen
    /// appends new records here.
    /// </summary>
    private Daten.Datenstrukturen.SystemDateien.TextbausteinListe _lstTextbausteine;
    private TextbausteineKategorie _aktuelleKategorie;
    private Textbaustein _datensatzAktuell;
    private IList _listeTextbausteineSelektiert;
    /// <summary>
    /// Filled once in the constructor; ladeViewModelNeu only replaces each category's
    /// lstTextbausteine, so the category objects themselves stay the same.
    /// </summary>
    private readonly TextbausteineKategorieListe _lstTextbausteineKategorie;
    private Visibility _sichtbarkeitTextbausteineNichtVorhanden;

    private RelayCommand _kommandoDatensatzAnlegen;
    private RelayCommand _kommandoDatensatzBearbeiten;
    private RelayCommand _kommandoDatensatzLoeschen;
    private RelayCommand _kommandoUebernehmen;
    private RelayCommand _kommandoKategorie;


    #endregion
    #region Konstruktoren

    public VmTextbausteinVerwaltung()
    {
        // Must come before ladeViewModelNeu, which walks this list to distribute the snippets.
        this._lstTextbausteineKategorie = TextbausteineKategorie.ladeListeKategorienAlphabetisch();

        // The handler unsubscribes itself on the first message, so only the first call configures
        // this view model.
        PrismObjekte.eventAggregator.GetEvent<PubSubEvent<AufrufTextbausteine>>().Subscribe(this.beimUebergebenZugeordneteDaten);

        PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(this.merkeVorherigesViewModel);

        this.eigenesMenue = "MnTextbausteine";
        this.eigenerArbeitsbereich = "FrmTextbausteine";
        // The caller's starting category is set later, when the AufrufTextbausteine event arrives.
        this.ladeViewModelNeu();
    }

    #endregion
    #region Eigenschaften
    public TextbausteineKategorie aktuelleKategorie
    {
        get
        {

            return this._aktuelleKategorie;
        }
        set
        {
            this._aktuelleKategorie = value;
            this.HinweisEigenschaftGeaendert("aktuelleKategorie");

            // The hint shows for a null or empty list and hides otherwise: a category with 3
            // snippets collapses it, one with 0 makes it visible.
            if(this._aktuelleKategorie.lstTextbausteine is not null and
                {Count: > 0})
            {
                this.sichtbarkeitTextbausteineNichtVorhanden = Visibility.Collapsed;
            }
            else
            {
                this.sichtbarkeitTextbausteineNichtVorhanden = Visibility.Visible;
            }

        }
    }

    public Textbaustein DatensatzAktuell
    {
        get
        {

            return this._datensatzAktuell;
        }
        set
        {
            this._datensatzAktuell = value;
            this.HinweisEigenschaftGeaendert("DatensatzAktuell");
        }
    }

    /// <summary>
    /// Selected grid rows as a non-generic list; the predicates count its items: exactly 1 for
    /// edit, delete and category change, at least 1 for adopting.
    /// </summary>
    public IList listeTextbausteineSelektiert
    {
        get
        {

            return this._listeTextbausteineSelektiert;
        }
        set
        {
            this._listeTextbausteineSelektiert = value;
            this.HinweisEigenschaftGeaendert("_listeTextbausteineSelektiert");
        }
    }

    public TextbausteineKategorieListe lstTextbausteineKategorie
    {
        get
        {
            return this._lstTextbausteineKategorie;
        }
    }

    public Visibility buttonZuordnungSichtbar
    {
        get
        {
            if(this._artSuche.Equals(AuflistungenSuche.artAufrufUebersicht.MedOpAufruf))
            {
                return Visibility.Collapsed;
            }
            return Visibility.Visible;
        }
    }

    public DataGridSelectionMode modusAuswahlDataGrid
    {
        get
        {
            if(this._artSuche.Equals(AuflistungenSuche.artAufrufUebersicht.MedOpAufruf))
            {
                return DataGridSelectionMode.Single;
            }
            return DataGridSelectionMode.Extended;
        }
    }

    /// <summary>
    /// Hole die Sichtbarkeit des Hinweises, dass noch keine Textbausteine für die selektierte Kategorie angelegt wurden
    /// </summary>
    public Visibility sichtbarkeitTextbausteineNichtVorhanden
    {
        get
        {

            return this._sichtbarkeitTextbausteineNichtVorhanden;
        }
        set
        {
            this._sichtbarkeitTextbausteineNichtVorhanden = value;
            this.HinweisEigenschaftGeaendert("sichtbarkeitTextbausteineNichtVorhanden");
        }
    }

    public RelayCommand KommandoDatensatzAnlegen
    {
        get
        {
            // Commands are created on first access; the second delegate is the can-execute check,
            // so creating needs a real category, and editing and changing the category need a
            // single selection.
            return this._kommandoDatensatzAnlegen ??= new(this.DatensatzAnlegen, this.kategorieIstAusgewaehlt);
        }
    }
    public RelayCommand KommandoDatensatzBearbeiten
    {
        get
        {
            return this._kommandoDatensatzBearbeiten ??= new(this.DatensatzBearbeiten, this.IstDatensatzAusgewaehlt);
        }
    }

    public RelayCommand KommandoDatensatzLoeschen
    {
        get
        {
            return this._kommandoDatensatzLoeschen ??= new(this.DatensatzLoeschen, this.KannDatensatzGeloeschtWerden);
        }
    }

    public RelayCommand kommandoUebernehmen
    {
        get
        {
            return this._kommandoUebernehmen ??= new(this.uebernehmeTextbaustein, this.textbausteinListeIstAusgewaehlt);
        }
    }

    public RelayCommand kommandoKategorie
    {
        get
        {
            return this._kommandoKategorie ??= new(this.aendereKategorie, this.IstDatensatzAusgewaehlt);
        }
    }
    #endregion
    #region public Methoden



    public void uebernehmeTextbaustein()
    {
        try
        {
            this.verschiebeFokus();

            PubSubEvent<MemofeldBearbeiten> ereignisEvent = PrismObjekte.eventAggregator.GetEvent<PubSubEvent<MemofeldBearbeiten>>();
            List<string> textErgebnis = new();

            // Items are joined in the order of the selection list: two selected snippets with
            // contents A and B give A, a line break, then B.
            foreach(Textbaustein textbaustein in this.listeTextbausteineSelektiert)
            {
                textErgebnis.Add(textbaustein.textbausteinInhalt);
            }

            MemofeldBearbeiten ereignis = new(string.Join(Environment.NewLine, textErgebnis),
                                              this._kategorie);
            ereignisEvent.Publish(ereignis);

            // The module closes only after a successful publish; on an exception it stays open and
            // the error is reported twice.
            this.schliesseModul();
        }
        catch(Exception ausnahme)
        {
            BenachrichtigungFehler.meldung(ausnahme);
            Fehlermeldungen.meldungNormal(ausnahme);
        }
    }

    #endregion
    #region private Methoden
    private void DatensatzAnlegen()
    {
        try
        {
            // -1 means no new ID could be obtained; an error message is shown and nothing is
            // created.
            int textbausteinSrl = Textbaustein.holeNeueTextbausteinID();
            if(textbausteinSrl == -1)
            {
                BenachrichtigungFehler.meldungZeichenkette(
                    ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerNeuAnlegen",
                                                                               SprachDateien.ladeZeichenKetten("wbTextbausteineGenitiv")));
                return;
            }

            // The new record takes the current category's storage value; kategorieIstAusgewaehlt
            // has already excluded a null category and the two placeholder categories.
            this.DatensatzAktuell = new(textbausteinSrl, AuswahlOption.holeAuswahlSpeicherWert(this.aktuelleKategorie));

            this._lstTextbausteine.Add(this.DatensatzAktuell);
            // The editor gets the result of erstelleKopie rather than the list entry itself. The
            // new entry shows up in a category list only after the next ladeViewModelNeu.
            this.rufeMemofeldBearbeitenAuf(BasisDatenKopierer.erstelleKopie<Textbaustein>(this.DatensatzAktuell), AuflistungenEingabemasken.modusBearbeitung.neu);

        }
        catch(Exception ausnahme)
        {
            Fehlermeldungen.meldungNormal(ausnahme);
        }
    }

    private void DatensatzBearbeiten()
    {
        try
        {
            if(this.DatensatzAktuell is null)
            {
                return;
            }

            // Reloads the record by its ID and reports whether it is locked. A locked record opens
            // the lock window instead of the editor.
            Textbaustein? aenderungsDatensatz = Textbaustein.ladeTextbaustein(this.DatensatzAktuell.tbID,
                                                                              out bool gesperrt);
            if(gesperrt)
            {
                AufrufDatensatzGesperrt.rufeFensterDatensatzsperreAuf(this.DatensatzAktuell);
                return;
            }

            this.rufeMemofeldBearbeitenAuf(aenderungsDatensatz, AuflistungenEingabemasken.modusBearbeitung.bearbeiten);
        }
        catch(Exception ausnahme)
        {
            Fehlermeldungen.meldungNormal(ausnahme);
        }
    }
    private void DatensatzLoeschen()
    {
        try
        {
            // Any answer other than Yes cancels the delete.
            if(!MeldungFrage.meldungFrage(SprachDateien.ladeZeichenKetten("wbMeldungLoeschenTextbaustein"),
                                         SprachDateien.ladeZeichenKetten("wbTextbausteinLoeschen"))
                       .Equals(MessageBoxResult.Yes))
            {
                return;
            }

            // A lock stops the reload and shows the lock window; only a successful delete reloads
            // all categories.
            Textbaustein.loescheTextbaustein(this.DatensatzAktuell, out bool gesperrt);

            if(gesperrt)
            {
                AufrufDatensatzGesperrt.rufeFensterDatensatzsperreAuf(this.DatensatzAktuell);
                return;
            }

            this.ladeViewModelNeu();
        }
        catch(Exception ausnahme)
        {
            Fehlermeldungen.meldungNormal(ausnahme);
        }
    }

    private void aendereKategorie()
    {
        try
        {
            // The dialog reports through datenGeaendert whether a new category was chosen; only
            // then is kategorieSrl replaced by the new storage value, saved and all lists
            // reloaded.
            TextbausteineKategorie neueKategorieDaten = AufrufTextbausteinKategorie.rufeFensterTextbausteinKategorieAuf(this.aktuelleKategorie , this.DatensatzAktuell, out bool datenGeaendert);

            if (datenGeaendert)
            {
                this.DatensatzAktuell.kategorieSrl = neueKategorieDaten.speicherWert;
                Textbaustein.speichereTextbaustein(this.DatensatzAktuell);

                this.ladeViewModelNeu();
            }
        }
        catch (Exception ausnahme)
        {
            Fehlermeldungen.meldungNormal(ausnahme);
        }
    }

    protected bool IstDatensatzAusgewaehlt()
    {
        // Requires both a current record and exactly one selected row, so a multi-selection
        // disables edit, delete and category change.
        return this.DatensatzAktuell is not null
               && this.listeTextbausteineSelektiert is not null
               && this.listeTextbausteineSelektiert.Count == 1;
    }

    public bool textbausteinListeIstAusgewaehlt()
    {
        return this.listeTextbausteineSelektiert is not null
               && this.listeTextbausteineSelektiert.Count > 0;
    }

    private bool KannDatensatzGeloeschtWerden()
    {
        // Deleting also needs admin rights, checked before the selection.
        return this.adminrechteVorhanden && this.IstDatensatzAusgewaehlt();
    }

    /// <summary>
    /// The placeholder categories Keine and nichtUeberArztbriefErreichbar cannot
    /// receive new snippets.
    /// </summary>
    public bool kategorieIstAusgewaehlt()
    {
        return this.aktuelleKategorie is not null
            && this.aktuelleKategorie.kategorieAuflistung != AuflistungenEingabemasken.TextbausteineKategorie.Keine
            && this.aktuelleKategorie.kategorieAuflistung != AuflistungenEingabemasken.TextbausteineKategorie.nichtUeberArztbriefErreichbar;
    }

    public bool kategorieZuTextbausteinIstAusgewaehlt()
    {
        // True only when exactly one snippet is selected and the current category accepts new
        // snippets.
        return this.IstDatensatzAusgewaehlt()
               && this.kategorieIstAusgewaehlt();
    }

    private void rufeMemofeldBearbeitenAuf(Textbaustein? tbs, AuflistungenEingabemasken.modusBearbeitung modus)
    {
        try
        {
            // Opens the memo editor module, passing the record and the mode, neu for creation and
            // bearbeiten for editing.
            this.RufeAnderesModulAufGenerisch(new CmdZeigeModulEingabeWeitere("MdlTextbaustein", "FrmDatensatzMemoBearbeiten", "MnDatensatzMemoBearbeiten"),
                                              new TextbausteinBearbeiten(tbs,
                                              modus));
        }
        catch(Exception ausnahme)
        {
            Fehlermeldungen.meldungNormal(ausnahme);
        }
    }

    public override void ladeViewModelNeu()
    {
        this._lstTextbausteine = Textbaustein.ladeTextBausteine();

        // If nothing could be loaded, the categories keep their previous lists.
        if(this._lstTextbausteine is null)
        {
            return;
        }

        foreach(TextbausteineKategorie kategorie in this.lstTextbausteineKategorie)
        {
            // Each category gets the subset whose category matches its speicherWert.
            kategorie.lstTextbausteine = this._lstTextbausteine.filtereKategorie(kategorie.speicherWert);
        }

        // Assigning through the setter looks the current category up in the list again and
        // recomputes the empty-list hint after the lists have changed.
        this.aktuelleKategorie = this.lstTextbausteineKategorie.holeKategorie(this.aktuelleKategorie);
    }

    [SuppressMessage("CodeQuality",
                     "IDE0051:Nicht verwendete private Member entfernen",
                     Justification = "Prism macht das")]
    protected override void eingabeAbbrechen()
    {
        this.schliesseModul();
    }

    [SuppressMessage("CodeQuality",
                     "IDE0051:Nicht verwendete private Member entfernen",
                     Justification = "Prism macht das")]
    protected void beimUebergebenZugeordneteDaten(AufrufTextbausteine obj)
    {
        // Unsubscribing first means later AufrufTextbausteine publications no longer change the
        // call kind or category.
        PrismObjekte.eventAggregator.GetEvent<PubSubEvent<AufrufTextbausteine>>().Unsubscribe(this.beimUebergebenZugeordneteDaten);

        this._artSuche = obj.artAufruf;
        this._kategorie = obj.kategorie;

        // If the requested category is not in the list, the Allgemein category is used instead.
        this.aktuelleKategorie = this.lstTextbausteineKategorie.holeKategorie(this._kategorie)
                                 ?? this.lstTextbausteineKategorie.holeKategorie(AuflistungenEingabemasken.TextbausteineKategorie.Allgemein);
    }
    #endregion
}
