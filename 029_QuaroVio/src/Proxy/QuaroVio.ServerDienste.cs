    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DatenTransferNachricht", WrapperNamespace="http://hochschule.example/QuaroVio.QuaroVioServerDienste", IsWrapped=true)]
    public partial class DatenTransferNachricht {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://hochschule.example/QuaroVio.QuaroVioServerDienste", MustUnderstand=true)]
        public string virtuellerPfad;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://hochschule.example/QuaroVio.QuaroVioServerDienste", Order=1)]
        public System.IO.Stream dateiStrom;
        
        public DatenTransferNachricht() {
        }
        
        public DatenTransferNachricht(string virtuellerPfad, System.IO.Stream dateiStrom) {
            this.virtuellerPfad = virtuellerPfad;
            this.dateiStrom = dateiStrom;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Name="speicherDateiResponse", Namespace="http://hochschule.example/QuaroVio.QuaroVioServerDienste")]
    public partial class speicherDateiResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private QuaroVio.Allgemein.Auflistungen.AuflistungenFehler.FehlerDateiSpeichern speicherFehlerField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public QuaroVio.Allgemein.Auflistungen.AuflistungenFehler.FehlerDateiSpeichern speicherFehler {
            get {
                return this.speicherFehlerField;
            }
            set {
                if ((this.speicherFehlerField.Equals(value) != true)) {
                    this.speicherFehlerField = value;
                    this.RaisePropertyChanged("speicherFehler");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Name="QuaroVio.ServerDienste", Namespace="http://hochschule.example/QuaroVio.QuaroVioServerDienste", ConfigurationName="QuaroVioServerDienste", CallbackContract=typeof(QuaroVioServerDiensteCallback), SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface QuaroVioServerDienste {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/starteServer", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/starteServerResponse")]
        void starteServer(System.Guid guidClient);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/beendeServer", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/beendeServerResponse")]
        void beendeServer();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/beendeDatenbankverbindung", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/beendeDatenbankverbindungResponse")]
        void beendeDatenbankverbindung(System.Guid guidClient);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/setzePfadSignatur", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/setzePfadSignaturResponse")]
        void setzePfadSignatur(QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/serverVersion", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/serverVersionResponse")]
        System.Version serverVersion();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/ErstelleDateiname", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/ErstelleDateinameResponse")]
        string ErstelleDateiname(string ordnerPruefung, string dateiEndung);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/HoleServerInstallationsverzeichnis", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/HoleServerInstallationsverzeichnisResponse")]
        string HoleServerInstallationsverzeichnis();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/HoleVerzeichnisDatensicherungIntern", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/HoleVerzeichnisDatensicherungInternResponse")]
        string HoleVerzeichnisDatensicherungIntern();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/ladeDatei", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/ladeDateiResponse")]
        System.IO.MemoryStream ladeDatei(string virtuellerPfad);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/speicherDatei", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/speicherDateiResponse")]
        void speicherDatei(DatenTransferNachricht request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/loescheDatei", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/loescheDateiResponse")]
        void loescheDatei(string virtuellerPfad);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/KopiereDatei", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/KopiereDateiResponse")]
        QuaroVio.Allgemein.Auflistungen.AuflistungenFehler.FehlerDateiKopieren KopiereDatei(string pfadDateiQuelle, string pfadDateiZiel, bool sollUeberschriebenWerden);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/dateiVorhanden", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/dateiVorhandenResponse")]
        bool dateiVorhanden(string virtuellerPfad);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/ladeDaten", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/ladeDatenResponse")]
        string ladeDaten(string xmlAufgabenDatei, string xmlAustauschDatei);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/datenSatzSperren", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/datenSatzSperrenResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(byte[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Uri>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.IO.MemoryStream))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.IO.Stream))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.IO.DriveInfo>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.IO.DriveInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.IO.DirectoryInfo>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.IO.DirectoryInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.IO.FileSystemInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.VerzeichnisZugriffFehler))]
        bool datenSatzSperren(string xmlAufgabenDatei);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/ladeBriefkopf", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/ladeBriefkopfResponse")]
        System.IO.MemoryStream ladeBriefkopf(QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/importiereBriefkopf", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/importiereBriefkopfResponse")]
        void importiereBriefkopf(System.IO.MemoryStream speicherstrom);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/speichereDaten", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/speichereDatenResponse")]
        void speichereDaten(string aufgabentext, string zuSpeichern);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/holeNeueID", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/holeNeueIDResponse")]
        int holeNeueID(string tabelle, string bezeichnungId, string sortierFeld);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/setzeIDZurueck", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/setzeIDZurueckResponse")]
        void setzeIDZurueck(int idZumZuruecksetzen, string bezeichnungFeldId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/erstelleSicherung", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/erstelleSicherungResponse")]
        System.IO.MemoryStream erstelleSicherung(bool anonym);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/erstellePatiententransfer", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/erstellePatiententransferResponse")]
        System.IO.MemoryStream erstellePatiententransfer(string listePatienten, QuaroVio.Allgemein.Auflistungen.AuflistungenPatiententransfer.artVerarbeitungInterneNotizen verarbeitungNotizenIntern);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/speicherePatiententransfer", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/speicherePatiententransferResponse")]
        string speicherePatiententransfer(System.IO.MemoryStream speicherStromPatiententransfer, QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/holeFehlerprotokoll", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/holeFehlerprotokollResponse")]
        System.IO.MemoryStream holeFehlerprotokoll();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/PruefeErstellungDatensicherungIntern", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/PruefeErstellungDatensicherungInternResponse")]
        bool PruefeErstellungDatensicherungIntern(QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/ErstelleDatensicherungIntern")]
        void ErstelleDatensicherungIntern(QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/sicherungZurueckspielenErmittleSignatur", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/sicherungZurueckspielenErmittleSignaturResponse")]
        QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur sicherungZurueckspielenErmittleSignatur(System.IO.MemoryStream speicherstromDiction);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/signaturEinspielen", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/signaturEinspielenResponse")]
        QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signaturEinspielen(System.IO.MemoryStream speicherstromSignatur);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/signaturAnmelden", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/signaturAnmeldenResponse")]
        void signaturAnmelden(System.IO.MemoryStream speicherstromSignatur, string sprache);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/ladePercentil", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/ladePercentilResponse")]
        string ladePercentil(string feld, double wert, double alter, string geschlecht);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/rufeProzedurAuf", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/rufeProzedurAufResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(byte[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.Uri>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.IO.MemoryStream))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.IO.Stream))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.IO.DriveInfo>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.IO.DriveInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<System.IO.DirectoryInfo>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.IO.DirectoryInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.IO.FileSystemInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.VerzeichnisZugriffFehler))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(byte[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(byte[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(byte[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(byte[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(byte[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(byte[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(byte[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(byte[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(byte[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(byte[]))]
        object rufeProzedurAuf(string bezeichnungProzedur, object p1, object p2, object p3, object p4, object p5, object p6, object p7, object p8, object p9, object p10);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/ladeDatenbankdatei", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/ladeDatenbankdateiResponse")]
        System.IO.MemoryStream ladeDatenbankdatei(string formatExport, string artExport, QuaroVio.Allgemein.BasisKlassen.ExportDatenbank.ExportDatenbankBasis datei, string artExportEigeneAuswertungen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/LadeListeDatenbankdateien", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/LadeListeDatenbankdateienResponse")]
        QuaroVio.Allgemein.BasisKlassen.ExportDatenbank.ExportDatenbankListe LadeListeDatenbankdateien(QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur, bool mitSensordaten);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/ladeListeStatistikdateien", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/ladeListeStatistikdateienResponse")]
        QuaroVio.Allgemein.BasisKlassen.ExportDatenbank.ExportDatenbankListe ladeListeStatistikdateien();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/ladeFestplatten", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/ladeFestplattenResponse")]
        System.Collections.Generic.List<System.IO.DriveInfo> ladeFestplatten();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/ladeVerzeichnisse", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/ladeVerzeichnisseResponse")]
        System.Collections.Generic.List<System.IO.DirectoryInfo> ladeVerzeichnisse(string pfad, out QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.VerzeichnisZugriffFehler zugriffFehler);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/starteImportDienstNeu", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/starteImportDienstNeuResponse")]
        bool starteImportDienstNeu(bool loescheDateien, QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/aufbereitungImportdaten", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/aufbereitungImportdatenResponse")]
        string aufbereitungImportdaten(System.IO.MemoryStream importDatei, QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur, System.DateTime zeitpunktFilterVon, System.DateTime zeitpunktFilterBis);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/speichereCGMDaten", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/speichereCGMDatenResponse")]
        System.IO.MemoryStream speichereCGMDaten(System.IO.MemoryStream cgmDaten, QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/erstelleListeVerwendeteTabellenNamen", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/erstelleListeVerwendeteTabellenNamenResponse")]
        System.Collections.Generic.List<string> erstelleListeVerwendeteTabellenNamen();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/info", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/infoResponse")]
        string info();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface QuaroVioServerDiensteCallback {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/meldung", ReplyAction="http://hochschule.example/QuaroVio.QuaroVioServerDienste/QuaroVio.ServerDienste/meldungResponse")]
        void meldung(string benachrichtigung);
    }
