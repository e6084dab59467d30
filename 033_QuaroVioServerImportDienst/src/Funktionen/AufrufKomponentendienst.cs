/*
 * Wraps one duplex session with the server service. The constructor opens the session under a
 * fresh Guid and binds it to a signature, the overloads forward procedure calls, and Dispose ends
 * the session, so callers create one in a using block for each unit of work.
 */
using System;
using System.ServiceModel;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;

namespace QuaroVio.Server.ImportDienst.Funktionen
{
    public class AufrufKomponentendienst : IDisposable, QuaroVioServerDiensteCallback
    {
        private QuaroVioServerDiensteClient _serverDienstClient;

        public QuaroVioServerDiensteClient serverDienstClient
        {
            private set { _serverDienstClient = value; }
            get { return _serverDienstClient; }
        }

        public AufrufKomponentendienst(Signatur signatur)
        {
            // The instance itself is the callback target of the duplex channel, which is why it
            // implements the callback interface with an empty meldung.
            serverDienstClient = new QuaroVioServerDiensteClient(new InstanceContext(this));
            serverDienstClient.starteServer(Guid.NewGuid());
            serverDienstClient.setzePfadSignatur(signatur);
        }

        public object rufeProzedurAuf(string bezeichnungProzedur,
            object parameter1)
        {
            // The shorter overloads pad missing parameters with null, and the service call always
            // receives ten parameters after the name, the last five null.
            return rufeProzedurAuf(bezeichnungProzedur, parameter1, null, null);
        }


        public object rufeProzedurAuf(string bezeichnungProzedur,
            object parameter1, object parameter2, object parameter3)
        {
            return rufeProzedurAuf(bezeichnungProzedur, parameter1, parameter2, parameter3, null, null);
        }

        public object rufeProzedurAuf(string bezeichnungProzedur,
            object parameter1, object parameter2, object parameter3,
            object parameter4, object parameter5)
        {
            return serverDienstClient.rufeProzedurAuf(bezeichnungProzedur, parameter1, parameter2, parameter3, parameter4,
                parameter5, null, null, null, null, null);
        }

        public void meldung(string benachrichtigung)
        {
        }

        public void Dispose()
        {
           // beendeServer has to run before Abort, because once the channel is aborted it can no
           // longer carry calls.
           serverDienstClient.beendeServer();
           // Die Sitzung ist mit beendeServer beendet; Close eines Duplex-Kanals wartet unter Mono eine Minute und wirft dann TimeoutException
           serverDienstClient.Abort();
        }
    }
}
