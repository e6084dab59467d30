/*
 * Declares a session-based duplex WCF contract with subscribe and unsubscribe operations, a
 * Signatur setter and two preparation operations, with AustauschDDGBenachrichtigung messages sent
 * back over the callback channel. Only subscribe and unsubscribe state IsInitiating explicitly;
 * the rest use the WCF default, which also lets them start a session.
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
        (Name = "QuaroVio.DDGServer"
        , Namespace = "http://hochschule.example/QuaroVio.QuaroVioDDGAnerkennung"
        , SessionMode = SessionMode.Required
        , CallbackContract = typeof(IDDGAnerkennungRueckruf)
        )]
    public interface IDDGAnerkennung
    {
        [OperationContract(IsOneWay = false, IsInitiating = true)]
        void ddgAnerkennungAbbonieren();

        [OperationContract(IsOneWay = false, IsInitiating = true)]
        void ddgAnerkennungAbbestellen();

        [OperationContract]
        void setzePfadSignatur(Signatur signatur);

        /// <summary>
        /// artAnerkennung and stufeAnerkennung are plain strings, so the contract itself enforces
        /// no allowed values for them.
        /// </summary>
        [OperationContract]
        void starteDatenaufbereitung(string artAnerkennung, string stufeAnerkennung, DateTime bezugsDatum);

        [OperationContract]
        void ueberblickDatenaufbereitung();
    } //class IDDGAnerkennung

    public interface IDDGAnerkennungRueckruf
    {
        [OperationContract]
        void sendeDDGNachricht(AustauschDDGBenachrichtigung nachricht);
    } //class IDDGAnerkennungRueckruf
} //namespace QuaroVio.DatenKontrakt
