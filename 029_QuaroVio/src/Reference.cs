using System.ServiceModel;
using System.CodeDom.Compiler;
using QuaroVio.Allgemein.Austausch;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Auflistungen;
using System.Collections.Generic;
using System.IO;

[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[ServiceContract(Name = "QuaroVio.ArztbriefServer", Namespace = "http://hochschule.example/QuaroVio.QuaroVioArztbriefServer", ConfigurationName = "QuaroVioArztbriefServer", SessionMode = SessionMode.Required, CallbackContract = typeof(QuaroVioArztbriefServerCallback))]
public interface QuaroVioArztbriefServer
{
	[OperationContract(Action = "http://hochschule.example/QuaroVio.QuaroVioArztbriefServer/QuaroVio.ArztbriefServer/pruefeObVorlageVerfuegbar", ReplyAction = "http://hochschule.example/QuaroVio.QuaroVioArztbriefServer/QuaroVio.ArztbriefServer/pruefeObVorlageVerfuegbarResponse")]
	bool pruefeObVorlageVerfuegbar(System.Guid guid, string pfadVorlage, Signatur signatur);

	[OperationContract(Action = "http://hochschule.example/QuaroVio.QuaroVioArztbriefServer/QuaroVio.ArztbriefServer/vorlageFreigeben", ReplyAction = "http://hochschule.example/QuaroVio.QuaroVioArztbriefServer/QuaroVio.ArztbriefServer/vorlageFreigebenResponse")]
	void vorlageFreigeben(System.Guid guid);

	[OperationContract(Action = "http://hochschule.example/QuaroVio.QuaroVioArztbriefServer/QuaroVio.ArztbriefServer/ladeVorlage", ReplyAction = "http://hochschule.example/QuaroVio.QuaroVioArztbriefServer/QuaroVio.ArztbriefServer/ladeVorlageResponse")]
	System.IO.MemoryStream ladeVorlage(string pfadVorlage, Signatur signatur);

	[OperationContract(Action = "http://hochschule.example/QuaroVio.QuaroVioArztbriefServer/QuaroVio.ArztbriefServer/SpeichereVorlage", ReplyAction = "http://hochschule.example/QuaroVio.QuaroVioArztbriefServer/QuaroVio.ArztbriefServer/SpeichereVorlageResponse")]
	AuflistungenFehler.FehlerDateiSpeichern SpeichereVorlage(string pfad, System.IO.MemoryStream speicherStrom);

	[OperationContract(Action = "http://hochschule.example/QuaroVio.QuaroVioArztbriefServer/QuaroVio.ArztbriefServer/ladeVorlagenTemplates", ReplyAction = "http://hochschule.example/QuaroVio.QuaroVioArztbriefServer/QuaroVio.ArztbriefServer/ladeVorlagenTemplatesResponse")]
	System.Collections.Generic.List<string> ladeVorlagenTemplates(string pfad);
}

[GeneratedCode("System.ServiceModel", "4.0.0.0")]
public interface QuaroVioArztbriefServerCallback
{
	[OperationContract(Action = "http://hochschule.example/QuaroVio.QuaroVioArztbriefServer/QuaroVio.ArztbriefServer/meldung", ReplyAction = "http://hochschule.example/QuaroVio.QuaroVioArztbriefServer/QuaroVio.ArztbriefServer/meldungResponse")]
	void meldung(string benachrichtigung);
}
