/*
 * Declares a sessionless WCF contract for creating, downloading, deleting and restoring data
 * backups and for setting a Signatur. erstelleSicherung returns a string, while ladeSicherung and
 * loescheSicherung each take a pfadSicherung string.
 */
#region --- Using Statements ---

using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using System.IO;
using System.ServiceModel;

#endregion --- Using Statements ---

namespace QuaroVio.DatenKontrakt
{
    [ServiceContract
        (Name = "QuaroVio.DatensicherungTransferServer"
        , Namespace = "http://hochschule.example/QuaroVio.QuaroVioDatensicherungTransferServer"
        , SessionMode = SessionMode.NotAllowed
        )]
    public interface IDatensicherungTransferDienst
    {
        [OperationContract]
        string erstelleSicherung(Signatur signatur, bool anonym);

        [OperationContract]
        Stream ladeSicherung(string pfadSicherung);

        [OperationContract]
        void loescheSicherung(string pfadSicherung);

        [OperationContract]
        void setzePfadSignatur(Signatur signatur);

        /// <summary>
        /// With SessionMode.NotAllowed no session links calls, so this restore receives both the
        /// Signatur and signaturAktuell as arguments.
        /// </summary>
        [OperationContract]
        void sicherungZurueckspielen(MemoryStream speicherstromSicherung, string nameSicherung, Signatur signatur, Signatur signaturAktuell, string sprache);
    } //class IDatensicherungTransferDienst
} //namespace QuaroVio.DatenKontrakt
