/*
 * Edits a Word template inside the client by embedding a Word window. The constructor starts the
 * Word management server and waits for one WordVorlageAuswahl event. That event loads the template
 * either from a passed memory stream or from the server by file name, into a local working file
 * shown through WordSerienbrief and a window host. Saving stores the template and closes the
 * module; cancelling asks first, with a stronger prompt once Word has saved. Closing stops the
 * server and deletes the working file. When the template came as a stream, closing first publishes
 * the file's contents as a WordVorlageStream event.
 */
namespace QuaroVio.Client.Systemmenue.ViewModels;

using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Automationen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using Allgemein.Funktionen.Word;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;

using Client.Allgemein.BasisKlassen;
using Client.Allgemein.BasisKlassen.ViewModels;
using Client.Allgemein.Funktionen;
using Client.Allgemein.Funktionen.Word;
using Client.Allgemein.PrismBibliothek;
using Client.Allgemein.EreignisAnhaeufung;

using Daten.Allgemein.BasisKlassen;
using Daten.Datenstrukturen;

using Proxy.BriefkopfFunktionen;

using Prism.Events;

using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Security.Policy;
using System.IO.Compression;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using Microsoft.Office.Interop.Word;

using Window = System.Windows.Window;

public partial class VmWordVorlageBearbeiten : VmEingabeBasis
{
    #region private Felder
    private Microsoft.Office.Interop.Word.Document _wordDokument;
    private Microsoft.Office.Interop.Word.Application _wordApplikation;
    /// <summary>
    /// Set by the before-save handler; eingabeAbbrechen uses it to choose between the
    /// save-or-discard question and the plain abort question.
    /// </summary>
    private bool _manuellGespeichert;
    private ArztbriefFunktionen _arztbrieffunktionen;
    /// <summary>
    /// True only when the template arrived as a memory stream. datenSpeichern then passes false to
    /// speichereWordVorlage, and schliesseModul publishes the edited contents back as a stream.
    /// </summary>
    private bool _ubergabeStrom;
    /// <summary>
    /// Local working file; loescheTemporaereDatei removes it when the module closes.
    /// </summary>
    private string _pfadWordDatei;
    private WordSerienbrief _wordArztbrief;
    private HWindHostErweiterung _wordReferenz;
    private RelayCommand<WebBrowser> _webBrowserNavigiertKommando;
    #endregion
    #region Eigenschaften
    public string pfadWordDatei
    {
        get
        {
            return this._pfadWordDatei;
        }
        set
        {
            this._pfadWordDatei = value;
            this.HinweisEigenschaftGeaendert("pfadWordDatei");
        }
    }

    public WordSerienbrief wordArztbrief
    {
        get
        {
            return this._wordArztbrief;
        }
        set
        {
            this._wordArztbrief = value;
        }
    }

    public HWindHostErweiterung wordReferenz
    {
        get
        {
            return this._wordReferenz;
        }
        set
        {
            this._wordReferenz = value;
            this.HinweisEigenschaftGeaendert("wordReferenz");
        }
    }

    public RelayCommand<WebBrowser> webBrowserNavigiertKommando
    {
        get
        {
            return this._webBrowserNavigiertKommando ??= new((browser) => this.webBrowserNavigiert(browser));
        }
    }

    #endregion
    #region Konstruktoren
    public VmWordVorlageBearbeiten()
    {
        PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(this.merkeVorherigesViewModel);

        PrismObjekte.eventAggregator.GetEvent<PubSubEvent<WordVorlageAuswahl>>().Subscribe(this.beiWordVorlageUebergeben);

        this._arztbrieffunktionen = new();
        this._arztbrieffunktionen.starteWordVerwaltungServer();

        this.eigenesMenue = "MnWordVorlageBearbeiten";

        this.eigenerArbeitsbereich = "FrmWordVorlageBearbeiten";
    }
    #endregion
    #region private Methoden

    [SuppressMessage("CodeQuality",
                     "IDE0051:Nicht verwendete private Member entfernen",
                     Justification = "Prism macht das")]
    private void beiWordVorlageUebergeben(WordVorlageAuswahl obj)
    {
        PrismObjekte.eventAggregator.GetEvent<PubSubEvent<WordVorlageAuswahl>>().Unsubscribe(this.beiWordVorlageUebergeben);
        // Three cases: a server document with a stream loads from the stream; a server document
        // without one loads by its file name; otherwise the chosen file name is used.
        if(obj.GewaehlteWordVorlage?.WorddokumentServerClient != null)
        {
            if(obj.SpeicherStrom is not null)
            {
                this._ubergabeStrom = true;
                this.ladeStreamVorlage(obj.SpeicherStrom, obj.Worddokument);
            }
            else
            {
                this.ladeStreamVorlageServer(obj.Worddokument.Dateiname!);
            }
        }
        else
        {
            this.ladeStreamVorlageServer(obj.gewaehlterDateiname);
        }
    }

    [SuppressMessage("CodeQuality",
                     "IDE0051:Nicht verwendete private Member entfernen",
                     Justification = "Prism macht das")]
    private void _wordApplikation_DocumentBeforeSave(Microsoft.Office.Interop.Word.Document Doc, ref bool SaveAsUI, ref bool Cancel)
    {
        this._manuellGespeichert = true;
    }
    private void ladeStreamVorlageServer(string dateiname)
    {
        // An empty or null name stops with a message and closes the module before the server is
        // asked.
        if(string.IsNullOrEmpty(dateiname))
        {
            MeldungStop.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungWordVorlageNichtGeladen",
                                                                                            dateiname));
            this.schliesseModul();
            return;
        }

        // Returns the local path and two flags. A locked template and a refused access each show a
        // message and close the module without displaying anything.
        string pfadVorlage = this._arztbrieffunktionen.ladeWordVorlage(dateiname, out bool isLocked, out bool noAccess);

        if(isLocked)
        {
            MeldungStop.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungWordVorlageGesperrt",
                                                                                            dateiname));
            this.schliesseModul();
            return;
        }
        if(noAccess)
        {
            MeldungStop.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungWordVorlageNichtGeladen",
                                                                                            dateiname));
            this.schliesseModul();
            return;
        }

        this.zeigeVorlage(pfadVorlage);
    }
    private void ladeStreamVorlage(MemoryStream speicherStrom, Worddokument worddokument)
    {
        // The input is read from its start into a new stream, so the caller's position does not
        // matter and the caller's stream is not passed on.
        MemoryStream memoryStream = new();
        speicherStrom.Seek(0, SeekOrigin.Begin);
        speicherStrom.CopyTo(memoryStream);

        string pfadVorlage = this._arztbrieffunktionen.ladeWordVorlage(worddokument.Dateiname!, memoryStream, out bool noAccess);
        if(noAccess)
        {
            MeldungStop.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungWordVorlageNichtGeladen",
                                                                                                worddokument.PfadAbsolut));
            this.schliesseModul();
            return;
        }

        this.zeigeVorlage(pfadVorlage);
    }
    private void zeigeVorlage(string pfadVorlage)
    {
        // Closes the download window before the document is shown.
        AutomationBenutzeroberflaeche.downloadFensterSchliessen();

        this.pfadWordDatei = pfadVorlage;
        this.wordArztbrief = new(this.pfadWordDatei, true);

        // Wraps the Word window reference in the host element; setting the property notifies the
        // view that shows it.
        this.wordReferenz = new(this.wordArztbrief.ladeWordFensterReferenz()!);
    }

    private void wordVorlageFreigeben()
    {
        if(this._wordDokument != null)
        {
            this._arztbrieffunktionen.vorlageFreigeben(this.pfadWordDatei);
        }
    }
    private void beendeWordUndSchliesseModul()
    {

        // wordArztbrief stays null when loading stopped before zeigeVorlage, so only the release
        // and the close run.
        if (this.wordArztbrief is not null)
        {
            this.wordArztbrief.beendeWord(true); // spart eine Rückfrage ob man speichern will
        }

        this.wordVorlageFreigeben();

        this.schliesseModul();

    }

    [SuppressMessage("CodeQuality",
                     "IDE0051:Nicht verwendete private Member entfernen",
                     Justification = "Prism macht das")]
    protected override void eingabeAbbrechen()

    {
        // After a save in Word the question defaults to Yes. Yes stores the template through
        // datenSpeichern, and No quits Word and closes. Without a save, only a Yes to the abort
        // question closes, and No keeps editing.
        if(this._manuellGespeichert)
        {
            if(MeldungFrage.meldungFrage(SprachDateien.ladeZeichenKetten("wbMeldungWordVorlageAbbruchGespeichert"),
                                              SprachDateien.ladeZeichenKetten("wbWordVorlageSpeichern"),
                                              MessageBoxButton.YesNo,
                                              MessageBoxImage.Warning,
                                              MessageBoxResult.Yes)
                      .Equals(MessageBoxResult.Yes))
            {
                this.datenSpeichern();
            }
            else
            {
                this.beendeWordUndSchliesseModul();
            }

        }
        else
        {
            if(MeldungFrage.frageAbbruchDateneingabe()
                           .Equals(MessageBoxResult.Yes))
            {
                this.beendeWordUndSchliesseModul();
            }
        }
    }
    [SuppressMessage("CodeQuality",
                     "IDE0051:Nicht verwendete private Member entfernen",
                     Justification = "Prism macht das")]
    protected override void datenSpeichern()
    {
        // The document is saved and Word quit before the working path is handed to
        // speichereWordVorlage. The second argument is true only for templates loaded from the
        // server.
        this.wordArztbrief.speichereDokument();
        this.wordArztbrief.beendeWord(true);

        this._arztbrieffunktionen.speichereWordVorlage(this.pfadWordDatei, this._ubergabeStrom is false);

        this.wordVorlageFreigeben();

        this.schliesseModul();
    }

    private void loescheTemporaereDatei()
    {
        // Only IOException is caught here; other exceptions from File.Delete reach the caller.
        try
        {
            if (File.Exists(this.pfadWordDatei))
            {
                File.Delete(this.pfadWordDatei);
            }
        }
        catch (IOException ausnahme)
        {
            Fehlermeldungen.meldungNormal(ausnahme);
            BenachrichtigungFehler.meldungZeichenkette(ausnahme.Message);
        }
    }

    protected override void schliesseModul()
    {

        try
        {
            // In the stream case the stream is built from the working file before that file is
            // deleted, then published. Reversing these steps would leave no file to read.
            this._arztbrieffunktionen.beendeWordVerwaltungServer();
            if(this._ubergabeStrom)
            {
                PubSubEvent<WordVorlageStream> ereignis = PrismObjekte.eventAggregator.GetEvent<PubSubEvent<WordVorlageStream>>();
                WordVorlageStream argumente = new(this._arztbrieffunktionen.ErstelleSpeicherStrom(this.pfadWordDatei));

                this.loescheTemporaereDatei();

                ereignis.Publish(argumente);
            }
            else
            {
                this.loescheTemporaereDatei();
            }

            // Any exception above is reported and skips the base close.
            base.schliesseModul();
        }
        catch(Exception ausnahme)
        {
            Fehlermeldungen.meldungNormal(ausnahme);
        }

    }

    public override void aufraeumarbeiten()
    {

        // Cleanup first quits Word, releases the template and closes the module, then runs the
        // base cleanup.
        this.beendeWordUndSchliesseModul();

        base.aufraeumarbeiten();
    }



    #endregion
}
