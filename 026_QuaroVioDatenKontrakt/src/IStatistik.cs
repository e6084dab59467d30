/*
 * Declares a session-based duplex WCF contract for statistics that offers subscribe and
 * unsubscribe, a Signatur setter, a check, a calculation taking a filter string, cancel and
 * overview operations. AustauschStatistikBenachrichtigung messages return to the client through
 * the SendeNachricht callback.
 */
#region --- Using Statements ---

using QuaroVio.Allgemein.Austausch;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using System.ServiceModel;

#endregion --- Using Statements ---

namespace QuaroVio.DatenKontrakt
{
    [ServiceContract
        (Name = "QuaroVio.StatistikServer"
        , Namespace = "http://hochschule.example/QuaroVio.QuaroVioStatistikServer"
        , SessionMode = SessionMode.Required
        , CallbackContract = typeof(IStatistikRueckruf)
        )]
    public interface IStatistik
    {
        [OperationContract(IsOneWay = false, IsInitiating = true)]
        void statistikAbonnieren();

        [OperationContract(IsOneWay = false, IsInitiating = true)]
        void statistikAbbestellen();

        [OperationContract]
        bool pruefeStatistik();

        [OperationContract]
        void setzePfadSignatur(Signatur signatur);

        [OperationContract]
        void berechneStatistik(string filter);

        /// <summary>
        /// abbruchStatistik is request-reply on the same session, so under WCF's default
        /// ConcurrencyMode.Single it is only processed after a running berechneStatistik call has
        /// returned.
        /// </summary>
        [OperationContract]
        void abbruchStatistik();

        [OperationContract]
        void ueberblickStatistik();
    } //class IStatistik

    public interface IStatistikRueckruf
    {
        [OperationContract]
        void SendeNachricht(AustauschStatistikBenachrichtigung nachricht);
    } //class IStatistikRueckruf
} //namepsace QuaroVio.DatenKontrakt
