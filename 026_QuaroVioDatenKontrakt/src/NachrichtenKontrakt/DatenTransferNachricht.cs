/*
 * Defines a WCF message contract that carries one file, with the virtual path as a message header
 * and the content as the body stream; IServerDienste.speicherDatei takes it as its only parameter.
 */
#region --- Using Statements ---

using System.IO;
using System.ServiceModel;

#endregion --- Using Statements ---

namespace QuaroVio.DatenKontrakt.NachrichtenKontrakt
{
    /// <summary>
    /// Darstellung einer Nachricht zur Übermittlung einer Datei zwischen Client und Server
    /// mittels WebServices.
    /// </summary>
    [MessageContract]
    public class DatenTransferNachricht
    {
        #region --- Felder ---

        private string _virtuellerPfad;
        private Stream _dateiStrom;

        #endregion --- Felder ---

        #region --- Konstruktor ---
        #endregion --- Konstruktor ---

        #region --- Öffentliche Methoden ---

        /// <summary>
        /// MustUnderstand = true makes a receiver that cannot process this header reject the whole
        /// message.
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public string virtuellerPfad
        {
            get { return _virtuellerPfad; }
            set { _virtuellerPfad = value; }
        }

        /// <summary>
        /// Keeping the stream as the sole body member, with the path in a header, fits WCF's rule
        /// that a streamed body holds only the stream.
        /// </summary>
        [MessageBodyMember(Order = 1)]
        public Stream dateiStrom
        {
            get { return _dateiStrom; }
            set { _dateiStrom = value; }
        }

        #endregion --- Öffentliche Methoden ---

        #region --- Private Methoden ---
        #endregion --- Private Methoden ---
    } //class DatenTransferNachricht

} //namespace QuaroVio.DatenKontrakt.NachrichtenKontrakt
