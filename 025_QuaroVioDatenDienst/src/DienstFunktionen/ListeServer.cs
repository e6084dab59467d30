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
            _listeServer.Add(server);
            rufeEventAufListeGeaendert();
        }

        public void entferneServer(
            Guid idClient)
        {
            var elementServer = _listeServer.FirstOrDefault(x => x.guidClient == idClient);
            if (elementServer != null)
            {
                entferneServer(elementServer);
            }
        }

        public void entferneServer(
            Server server)
        {
            lock (new object())
            {
                server.beendeDatenbank();
                _listeServer.Remove(server);
                rufeEventAufListeGeaendert();
            }
        }

        private void rufeEventAufListeGeaendert()
        {
            ListeGeaendert(
                this,
                new ListeGeaendertEventArgs(_listeServer.Count));
        }

        public void pruefeServer()
        {
            for (var i = _listeServer.Count - 1; i >= 0; i--)
            {
                var serverElement = _listeServer[i];
                if (((ICommunicationObject)serverElement.rueckruf).State != CommunicationState.Opened)
                {
                    entferneServer(serverElement);
                }
            }
        }

        #endregion
    }
}
