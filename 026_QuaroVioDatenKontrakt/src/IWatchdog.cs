/*
 * Declares a session-based duplex WCF contract shaped like IDDGAnerkennung: subscribe,
 * unsubscribe, a Signatur setter, a preparation start and an overview request, with
 * AustauschWatchdogBenachrichtigung messages returned through the sendeWatchdogNachricht callback.
 */
#region --- Using Statements ---

using QuaroVio.Allgemein.Austausch;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using System;
using System.ServiceModel;

#endregion --- Using Statements ---

namespace QuaroVio.DatenKontrakt
{
    [ServiceContract
        (Name = "QuaroVio.WatchdogServer"
        , Namespace = "http://hochschule.example/QuaroVio.QuaroVioWatchdogServer"
        , SessionMode = SessionMode.Required
        , CallbackContract = typeof(IWatchdogRueckruf)
        )]
    public interface IWatchdog
    {
        [OperationContract(IsOneWay = false, IsInitiating = true)]
        void watchdogAbbonieren();

        [OperationContract(IsOneWay = false, IsInitiating = true)]
        void watchdogAbbestellen();

        [OperationContract]
        void setzePfadSignatur(Signatur signatur);

        /// <summary>
        /// Unlike its IDDGAnerkennung counterpart, starteDatenaufbereitung here takes only the
        /// reference date, with no type or level strings.
        /// </summary>
        [OperationContract]
        void starteDatenaufbereitung(DateTime bezugsDatum);

        [OperationContract]
        void ueberblickDatenaufbereitung();
    } //class IWatchdog

    public interface IWatchdogRueckruf
    {
        [OperationContract]
        void sendeWatchdogNachricht(AustauschWatchdogBenachrichtigung nachricht);
    } //class IWatchdogRueckruf
} //namespace QuaroVio.DatenKontrakt
