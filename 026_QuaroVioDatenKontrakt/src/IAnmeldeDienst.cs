/*
 * Defines the duplex WCF contract through which clients register and deregister a DPVBenutzer and
 * fetch the registered users, plus the callback contract the server uses to push notifications
 * back. SessionMode.Required demands a binding that supports sessions, and every service operation
 * here may open that session.
 */
#region --- Using Statements ---

using QuaroVio.Allgemein.Austausch;
using QuaroVio.Allgemein.BasisKlassen;
using System.Collections.Generic;
using System.ServiceModel;

#endregion --- Using Statements ---

namespace QuaroVio.DatenKontrakt
{
    /// <summary>
    /// Aufbau und Überwachung der Client-Anmeldungen
    /// </summary>
    [ServiceContract
        (Name = "QuaroVio.AnmeldeServer"
        , Namespace = "http://hochschule.example/QuaroVio.QuaroVioAnmeldeServer"
        , SessionMode = SessionMode.Required
        , CallbackContract = typeof(IAnmeldungRueckruf)
        )]
    public interface IAnmeldeDienst
    {
        [OperationContract(IsOneWay = false, IsInitiating = true)]
		void clientAnmelden(DPVBenutzer benutzerDPV);

        [OperationContract(IsOneWay = false, IsInitiating = true)]
		void clientAbmelden(DPVBenutzer benutzerDPV);

        [OperationContract(IsOneWay = false, IsInitiating = true)]
		IEnumerable<DPVBenutzer> erstelleListeAngemeldeterBenutzer();
    } //interface IAnmeldeDienst

    /// <summary>
    /// Callback operations here are request-reply, so a server call into a client waits until that
    /// client's handler returns.
    /// </summary>
    public interface IAnmeldungRueckruf
    {
        [OperationContract]
		void uebermittleAktuellVerarbeiteteDatei(AustauschAnmeldungBenachrichtigung benachrichtigung);
		[OperationContract]
		void uebermittleNachricht(string dummyNachricht);
	} //interface IAnmeldungRueckruf
} //namepsace QuaroVio.DatenKontrakt
