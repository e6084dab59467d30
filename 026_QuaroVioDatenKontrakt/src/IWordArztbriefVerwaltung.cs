/*
 * Declares a session-based duplex WCF contract for templates: checking and releasing a template by
 * Guid, loading and saving template content as a MemoryStream, and listing templates under a path,
 * with text messages returned through the meldung callback.
 */
#region --- Using Statements ---

using static QuaroVio.Allgemein.Auflistungen.AuflistungenFehler;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;

#endregion --- Using Statements ---

namespace QuaroVio.DatenKontrakt
{
    [ServiceContract
        (Name = "QuaroVio.ArztbriefServer"
        , Namespace = "http://hochschule.example/QuaroVio.QuaroVioArztbriefServer"
        , SessionMode = SessionMode.Required
        , CallbackContract = typeof(IWordArztbriefVerwaltungRueckruf)
        )]
    public interface IWordArztbriefVerwaltung
    {
        [OperationContract(IsOneWay = false, IsInitiating = true)]
        bool pruefeObVorlageVerfuegbar(Guid guid, string pfadVorlage, Signatur signatur);

        [OperationContract(IsOneWay = false, IsInitiating = true)]
        void vorlageFreigeben(Guid guid);

        [OperationContract]
        MemoryStream ladeVorlage(string pfadVorlage, Signatur signatur);

        /// <summary>
        /// Saving reports its outcome as a FehlerDateiSpeichern value from the AuflistungenFehler
        /// static import.
        /// </summary>
        [OperationContract]
        FehlerDateiSpeichern SpeichereVorlage(string pfad, MemoryStream speicherStrom);

        [OperationContract]
        List<string> ladeVorlagenTemplates(string pfad);
    } //class IWordArztbriefVerwaltung

    /// <summary>
    /// Callback operations are request-reply, so the server blocks on meldung until the client
    /// handler returns.
    /// </summary>
    public interface IWordArztbriefVerwaltungRueckruf
    {
        [OperationContract]
        void meldung(string benachrichtigung);
    } //class IWordArztbriefVerwaltungRueckruf

} //namespace QuaroVio.DatenKontrakt
