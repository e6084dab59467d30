using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.Austausch;
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ServiceModel;

[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[ServiceContract(Name = "QuaroVio.AnmeldeServer", Namespace = "http://hochschule.example/QuaroVio.QuaroVioAnmeldeServer", ConfigurationName = "QuaroVioAnmeldeServer", SessionMode = SessionMode.Required, CallbackContract = typeof(QuaroVioAnmeldeServerCallback))]
public interface QuaroVioAnmeldeServer
{
	[OperationContract(Action = "http://hochschule.example/QuaroVio.QuaroVioAnmeldeServer/QuaroVio.AnmeldeServer/clientAnmelden", ReplyAction = "http://hochschule.example/QuaroVio.QuaroVioAnmeldeServer/QuaroVio.AnmeldeServer/clientAnmeldenResponse")]
	void clientAnmelden(DPVBenutzer benutzerDPV);

	[OperationContract(Action = "http://hochschule.example/QuaroVio.QuaroVioAnmeldeServer/QuaroVio.AnmeldeServer/clientAbmelden", ReplyAction = "http://hochschule.example/QuaroVio.QuaroVioAnmeldeServer/QuaroVio.AnmeldeServer/clientAbmeldenResponse")]
	void clientAbmelden(DPVBenutzer benutzerDPV);

	[OperationContract(Action = "http://hochschule.example/QuaroVio.QuaroVioAnmeldeServer/QuaroVio.AnmeldeServer/erstelleListeAngemeldeterBenutzer", ReplyAction = "http://hochschule.example/QuaroVio.QuaroVioAnmeldeServer/QuaroVio.AnmeldeServer/erstelleListeAngemeldeterBenutzerResponse")]
	System.Collections.Generic.IEnumerable<DPVBenutzer> erstelleListeAngemeldeterBenutzer();
}

[GeneratedCode("System.ServiceModel", "4.0.0.0")]
public interface QuaroVioAnmeldeServerCallback
{
	[OperationContract(Action = "http://hochschule.example/QuaroVio.QuaroVioAnmeldeServer/QuaroVio.AnmeldeServer/uebermittleAktuellVerarbeiteteDatei", ReplyAction = "http://hochschule.example/QuaroVio.QuaroVioAnmeldeServer/QuaroVio.AnmeldeServer/uebermittleAktuellVerarbeiteteDateiResponse")]
	void uebermittleAktuellVerarbeiteteDatei(AustauschAnmeldungBenachrichtigung benachrichtigung);

	[OperationContract(Action = "http://hochschule.example/QuaroVio.QuaroVioAnmeldeServer/QuaroVio.AnmeldeServer/uebermittleNachricht", ReplyAction = "http://hochschule.example/QuaroVio.QuaroVioAnmeldeServer/QuaroVio.AnmeldeServer/uebermittleNachrichtResponse")]
	void uebermittleNachricht(string dummyNachricht);
}
