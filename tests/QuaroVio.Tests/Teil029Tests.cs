/*
 * Checks that each WCF proxy contract matches its service contract by comparing the
 * ContractDescriptions built from both types: contract name and namespace, then operations by
 * name, with their direction, actions, wrappers and message parts. A second test makes a real
 * net.tcp call. It hosts a local service under a nested contract with the same name and namespace
 * as the server contract, calls speicherDatei through the generated duplex client and reads back
 * the path and bytes the service received.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Description;
using QuaroVio.DatenKontrakt;
using QuaroVio.DatenKontrakt.NachrichtenKontrakt;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Regeln aus 029 (QuaroVio.Proxy): die Client-Verträge treffen die Dienstverträge aus 026.
    /// </summary>
    public class Teil029Tests
    {
        /// <summary>
        /// Jede Operation des Proxys muss Name, Namespace, Action und Nachrichtenteile der
        /// Operation im Dienstvertrag haben, sonst weist der Server den Aufruf ab.
        /// </summary>
        [Theory]
        [InlineData(typeof(IServerDienste), typeof(QuaroVioServerDienste))]
        [InlineData(typeof(IAnmeldeDienst), typeof(QuaroVioAnmeldeServer))]
        [InlineData(typeof(IStatistik), typeof(QuaroVioStatistikServer))]
        [InlineData(typeof(IWatchdog), typeof(QuaroVioWatchdogServer))]
        [InlineData(typeof(IDDGAnerkennung), typeof(QuaroVioDDGServer))]
        [InlineData(typeof(IDatensicherungTransferDienst), typeof(QuaroVioDatensicherungTransferServer))]
        [InlineData(typeof(IWordArztbriefVerwaltung), typeof(QuaroVioArztbriefServer))]
        public void ProxyVertragTrifftDienstvertrag(Type dienst, Type proxy)
        {
            // GetContract reflects over the contract attributes, so the comparison sees the same
            // names and actions that WCF puts on the wire.
            ContractDescription server = ContractDescription.GetContract(dienst);
            ContractDescription client = ContractDescription.GetContract(proxy);

            Assert.Equal(server.Name, client.Name);
            Assert.Equal(server.Namespace, client.Namespace);
            Assert.Equal(server.Operations.Count, client.Operations.Count);

            foreach (OperationDescription operationClient in client.Operations)
            {
                // Equal counts plus Single by name mean every client operation has exactly one
                // server operation of that name; a missing or duplicated name throws here.
                OperationDescription operationServer = server.Operations.Single(x => x.Name == operationClient.Name);
                Assert.Equal(operationServer.IsOneWay, operationClient.IsOneWay);
                Assert.Equal(operationServer.Messages.Count, operationClient.Messages.Count);

                // Messages are compared by position: the request first, then the reply unless the
                // operation is one-way.
                for (int i = 0; i < operationServer.Messages.Count; i++)
                {
                    MessageDescription nachrichtServer = operationServer.Messages[i];
                    MessageDescription nachrichtClient = operationClient.Messages[i];
                    Assert.Equal(nachrichtServer.Action, nachrichtClient.Action);
                    Assert.Equal(nachrichtServer.Body.WrapperName, nachrichtClient.Body.WrapperName);
                    Assert.Equal(nachrichtServer.Body.WrapperNamespace, nachrichtClient.Body.WrapperNamespace);
                    Assert.Equal(Teile(nachrichtServer), Teile(nachrichtClient));
                }
            }
        }

        /// <summary>
        /// speicherDatei(pfad, strom) des Clients legt den Pfad in den Kopf und den Strom in den
        /// Rumpf der DatenTransferNachricht, die der Server liest.
        /// </summary>
        [Fact]
        public void SpeicherDateiKommtMitPfadUndInhaltBeimServerAn()
        {
            // Loopback address on a free port, so the host does not collide with a running server.
            string adresse = $"net.tcp://127.0.0.1:{Testumgebung.holeFreienPort()}/QuaroVioServerDienste";
            NetTcpBinding bindung = new NetTcpBinding(SecurityMode.None);
            // The instance is handed to ServiceHost, which needs InstanceContextMode.Single; after
            // the call the test reads the fields of this same object.
            DateiDienst dienst = new DateiDienst();

            ServiceHost host = new ServiceHost(dienst);
            host.AddServiceEndpoint(typeof(IDateiDienst), bindung, adresse);
            host.Open();
            try
            {
                // The duplex client needs an InstanceContext with a callback object, because the
                // contract declares IServerDiensteRueckruf as its callback.
                QuaroVioServerDiensteClient client = new QuaroVioServerDiensteClient(new InstanceContext(new Rueckruf()), bindung, new EndpointAddress(adresse));
                // The operation is not one-way, so the call waits for the service to finish and
                // the fields are set before the asserts run.
                client.speicherDatei(@"Datenbank\Daten\test.txt", new MemoryStream(new byte[] { 1, 2, 3 }));
                client.Abort();
            }
            finally
            {
                // The host is closed in finally, so the port is released even if the call throws.
                host.Close();
            }

            Assert.Equal(@"Datenbank\Daten\test.txt", dienst.pfad);
            Assert.Equal(new byte[] { 1, 2, 3 }, dienst.inhalt);
        }

        /// <summary>
        /// Flattens headers (prefixed "kopf"), body parts with namespace, name and type, and any
        /// return type (prefixed "rueckgabe") into one ordered array, so one Assert.Equal compares
        /// order and types together.
        /// </summary>
        private static string[] Teile(MessageDescription nachricht)
        {
            return nachricht.Headers.Select(x => "kopf " + x.Namespace + " " + x.Name)
                .Concat(nachricht.Body.Parts.Select(x => x.Namespace + " " + x.Name + " " + x.Type))
                .Concat(nachricht.Body.ReturnValue == null ? new string[0] : new[] { "rueckgabe " + nachricht.Body.ReturnValue.Type })
                .ToArray();
        }

        /// <summary>
        /// Der Dateiteil von IServerDienste (gleicher Name und Namespace, Nachricht aus 026).
        /// </summary>
        [ServiceContract(Name = "QuaroVio.ServerDienste", Namespace = "http://hochschule.example/QuaroVio.QuaroVioServerDienste", SessionMode = SessionMode.Required, CallbackContract = typeof(IServerDiensteRueckruf))]
        public interface IDateiDienst
        {
            /// <summary>
            /// The service takes the whole DatenTransferNachricht as a message contract; the
            /// client's speicherDatei(pfad, strom) must map onto its header and body.
            /// </summary>
            [OperationContract]
            void speicherDatei(DatenTransferNachricht nachricht);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class DateiDienst : IDateiDienst
        {
            /// <summary>
            /// Written during the call and read by the test after the host has closed.
            /// </summary>
            public string pfad;
            public byte[] inhalt;

            public void speicherDatei(DatenTransferNachricht nachricht)
            {
                pfad = nachricht.virtuellerPfad;
                // The stream is copied into bytes inside the operation, so the content is still
                // available to compare after the call has returned.
                MemoryStream speicher = new MemoryStream();
                nachricht.dateiStrom.CopyTo(speicher);
                inhalt = speicher.ToArray();
            }
        }

        /// <summary>
        /// Satisfies the callback contract for the duplex client; the test sends no notifications,
        /// so meldung does nothing.
        /// </summary>
        public class Rueckruf : QuaroVioServerDiensteCallback
        {
            public void meldung(string benachrichtigung)
            {
            }
        }
    }
}
