/*
 * Holds the registered Server entries and raises ListeGeaendert with the new count after each add
 * or removal. All changes and the sweep in pruefeServer run under one lock object. Because C#
 * locks are reentrant, the Guid overload and the sweep can call the Server overload while already
 * holding it. Removing an entry first calls beendeDatenbank on it, and the sweep drops each entry
 * whose callback channel is not Opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using QuaroVio.Allgemein.EreignisArgumente;

namespace QuaroVio.DatenDienst.DienstFunktionen
{
    public class ListeServer
    {
        #region variable

        public delegate void ListeGeaendertEventHandler(
            object sender,
            ListeGeaendertEventArgs e);

        public event ListeGeaendertEventHandler ListeGeaendert;
        private List<Server> _listeServer;
        private readonly object _sperreListe = new object();

        public int Anzahl => _listeServer.Count;

        #endregion

        #region Construktor

        public ListeServer()
        {
            _listeServer = new List<Server>();
        }

        #endregion

        #region Methoden

        public void fuegeServerHinzu(
            Server server)
        {
            lock (_sperreListe)
            {
                _listeServer.Add(server);
                rufeEventAufListeGeaendert();
            }
        }

        public void entferneServer(
            Guid idClient)
        {
            lock (_sperreListe)
            {
                var elementServer = _listeServer.FirstOrDefault(x => x.guidClient == idClient);
                if (elementServer != null)
                {
                    // Re-enters the same lock without blocking, because this thread already holds
                    // it.
                    entferneServer(elementServer);
                }
            }
        }

        public void entferneServer(
            Server server)
        {
            lock (_sperreListe)
            {
                // An unknown server, or one already removed, is ignored and no event fires.
                if (!_listeServer.Contains(server))
                {
                    return;
                }
                server.beendeDatenbank();
                _listeServer.Remove(server);
                rufeEventAufListeGeaendert();
            }
        }

        private void rufeEventAufListeGeaendert()
        {
            // Handlers run on the caller's thread while _sperreListe is still held.
            ListeGeaendert(
                this,
                new ListeGeaendertEventArgs(_listeServer.Count));
        }

        public void pruefeServer()
        {
            lock (_sperreListe)
            {
                // Walks the list backwards, so removing the current entry does not shift entries
                // that are still to be visited.
                for (var i = _listeServer.Count - 1; i >= 0; i--)
                {
                    var serverElement = _listeServer[i];
                    if (((ICommunicationObject)serverElement.rueckruf).State != CommunicationState.Opened)
                    {
                        entferneServer(serverElement);
                    }
                }
            }
        }

        #endregion
    }
}
