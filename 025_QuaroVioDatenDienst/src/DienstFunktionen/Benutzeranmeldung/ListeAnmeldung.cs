/*
 * Keeps the in-memory list of client logins and, for each signature, a count of how many logins
 * share it. Adding or removing a login updates that count and raises events: the first login for a
 * signature raises Verschluesselung with direction verschluesseln, later ones raise
 * VerschluesselungLaueft, and removing the last raises entschluesseln. pruefeAnmeldungen pings
 * each client callback, drops logins whose channel is no longer open, and asks the service on the
 * local port to end that user's database connection. The events are invoked without null checks,
 * so handlers must be attached before logins are added or removed.
 */
using QuaroVio.Allgemein.Austausch;
using QuaroVio.Allgemein.EreignisArgumente;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Konstanten.Schluessel;
using QuaroVio.DatenKontrakt;
using QuaroVio.Konstanten;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;

namespace QuaroVio.DatenDienst.DienstFunktionen.Benutzeranmeldung
{
    public class ListeAnmeldung : IServerDiensteRueckruf
    {
        public delegate void ListeGeaendertEventHandler(object sender, ListeGeaendertEventArgs e);

        public delegate void VerschluesselungEventhHandler (object sender, VerschluesselungEventArgs e);

        public delegate void VerschluesselungLaueftEventHandler(object sender, VerschluesselungEventArgs e);

        private List<Anmeldung> _listeAnmeldungen;

        /// <summary>
        /// Reference count per signature; a key exists only while its count is above zero, because
        /// entferneSignatur removes it when the count reaches zero.
        /// </summary>
        private Dictionary<Signatur, int> _listeSignaturen;

        /// <summary>
        /// Port of the local net.tcp service that beendeDatenbankFuerAnwender connects to.
        /// </summary>
        private int _portDienst;

        public int Anzahl
        {
            get { return _listeAnmeldungen.Count; }
        }

        public event ListeGeaendertEventHandler ListeGeaendert;

        public event VerschluesselungEventhHandler Verschluesselung;
        public event VerschluesselungLaueftEventHandler VerschluesselungLaueft;

        public ListeAnmeldung(int port)
        {
            _portDienst = port;
            _listeAnmeldungen = new List<Anmeldung>();
            _listeSignaturen = new Dictionary<Signatur, int>();
        }

        /// <summary>
        /// Duplicates are not checked, so adding the same login twice counts its signature twice.
        /// The encryption event fires before ListeGeaendert.
        /// </summary>
        public void fuegeAnmeldungHinzu(Anmeldung anmeldung)
        {
            _listeAnmeldungen.Add(anmeldung);
            fuegeSignaturHinzu(anmeldung.benutzerDPV.signatur);
            rufeEventAufListeGeaendert();
        }

        /// <summary>
        /// Matches by idDPVInstanz and removes only the first match; ListeGeaendert fires even when
        /// nothing matched.
        /// </summary>
        public void entferneAnmeldung(DPVBenutzer benutzerDPV)
        {
            Anmeldung anmeldung = _listeAnmeldungen.FirstOrDefault(x => x.benutzerDPV.idDPVInstanz == benutzerDPV.idDPVInstanz);
            if (anmeldung != null)
            {
                entferneSignatur(anmeldung.benutzerDPV.signatur);
                _listeAnmeldungen.Remove(anmeldung);
            }
            rufeEventAufListeGeaendert();
        }

        /// <summary>
        /// Sends the processed file's name without extension and the message type to every login
        /// whose signature equals the event's. Only callbacks with an Opened channel are called,
        /// and a failing client is ignored so the others still receive the message.
        /// </summary>
        public void erstelleMitteilungDatei(DateiVerarbeitetEventArgs e)
        {
            _listeAnmeldungen.Where(x => x.benutzerDPV.signatur == e.signatur).ToList().ForEach(x =>
            {
                if ((x.clientRueckruf as ICommunicationObject).State == CommunicationState.Opened)
                {
                    try
                    {
                        x.clientRueckruf.uebermittleAktuellVerarbeiteteDatei(new AustauschAnmeldungBenachrichtigung(Path.GetFileNameWithoutExtension(e.dateiName), e.nachrichtArt));
                    }
                    catch { }
                }
            });
        }

        #region Benachrichtigungen

        private void rufeEventAufListeGeaendert()
        {
            ListeGeaendert(this, new ListeGeaendertEventArgs(_listeAnmeldungen.Count));
        }

        private void rufeEventAufVerschluesselung(Signatur signatur, AuflistungenVerschluesselung.richtungVerschluesselung richtung)
        {
            Verschluesselung(this, new VerschluesselungEventArgs(signatur, richtung));
        }

        #endregion

        #region Steuerung Verschlüsselung

        /// <summary>
        /// Example: the first login with signature S sets its count to 1 and raises verschluesseln;
        /// a second login raises VerschluesselungLaueft and makes the count 2.
        /// </summary>
        private void fuegeSignaturHinzu(Signatur signatur)
        {
            if (_listeSignaturen.ContainsKey(signatur))
            {
                bool aktiviereVerschluesselung = false;
                if (_listeSignaturen[signatur] == 0)
                {
                    aktiviereVerschluesselung = true;
                }
                _listeSignaturen[signatur] += 1;
                if (aktiviereVerschluesselung)
                {
                    rufeEventAufVerschluesselung(signatur, AuflistungenVerschluesselung.richtungVerschluesselung.verschluesseln);
                }
                else
                {
                    VerschluesselungLaueft(this, new VerschluesselungEventArgs(signatur));
                }
            }
            else
            {
                _listeSignaturen[signatur] = 1;
                rufeEventAufVerschluesselung(signatur, AuflistungenVerschluesselung.richtungVerschluesselung.verschluesseln);
            }
        }

        /// <summary>
        /// Example: a count going from 2 to 1 raises nothing, while 1 to 0 raises entschluesseln
        /// and drops the key. Unknown signatures are ignored.
        /// </summary>
        private void entferneSignatur(Signatur signatur)
        {
            if (_listeSignaturen.ContainsKey(signatur))
            {
                _listeSignaturen[signatur] -= 1;
                if (_listeSignaturen[signatur] == 0)
                {
                    rufeEventAufVerschluesselung(signatur, AuflistungenVerschluesselung.richtungVerschluesselung.entschluesseln);
                    _listeSignaturen.Remove(signatur);
                }
            }
        }

        #endregion

        #region Prüfung Verbindung

        public void pruefeAnmeldungen()
        {
            Console.WriteLine("Prüfung um " + DateTime.Now.ToShortTimeString());
            // Iterates backwards because entferneAnmeldung removes entries during the loop, which
            // keeps the remaining indices valid.
            for (int i = _listeAnmeldungen.Count - 1; i >= 0; i--)
            {   
                Anmeldung listeEintrag = _listeAnmeldungen[i];
                Console.WriteLine($"Prüfe Anmeldung für {listeEintrag.benutzerDPV.dpvBenutzerName} - {listeEintrag.benutzerDPV.idDPVInstanz}");
                ICommunicationObject cmObj = listeEintrag.clientRueckruf as ICommunicationObject;
                try
                {
                    // The dummy message forces a round trip; for an unreachable client the call
                    // throws and can leave the channel in a state other than Opened, which the
                    // following check detects.
                    listeEintrag.clientRueckruf.uebermittleNachricht("Dummy");
                }
                catch { }
                if (cmObj.State != CommunicationState.Opened)
                {   
                    Console.WriteLine($"Entferne Anmeldung um {DateTime.Now} - {listeEintrag.benutzerDPV.dpvBenutzerName} - {listeEintrag.benutzerDPV.idDPVInstanz}");
                    // Removing the login lowers the signature count and may raise entschluesseln
                    // before the service is asked to close the user's database connection.
                    entferneAnmeldung(listeEintrag.benutzerDPV);
                    beendeDatenbankFuerAnwender(listeEintrag.benutzerDPV);
                }
            }
        }

        /// <summary>
        /// Aufruf der Funktion im Datendienst um die DBA für den Anwender zu beenden
        /// Wird bei der automatischen Prüfung auf inaktive Nutzer aufgerufen
        /// </summary>
        private void beendeDatenbankFuerAnwender(DPVBenutzer benutzerDPV)
        {
            // Builds a duplex channel to the local service with security mode None and passes this
            // object as the callback instance context; the proxy is disposed after the single
            // call.
            EndpointAddress endpoint = new EndpointAddress($"net.tcp://localhost:{_portDienst}/QuaroVioServerDienste");
            TcpTransportSecurity ts = new TcpTransportSecurity() { ClientCredentialType = TcpClientCredentialType.None };
            MessageSecurityOverTcp ms = new MessageSecurityOverTcp() { ClientCredentialType = MessageCredentialType.None };
            NetTcpSecurity ns = new NetTcpSecurity() { Mode = SecurityMode.None, Transport = ts, Message = ms };
            NetTcpBinding ntcp = new NetTcpBinding() { Security = ns };
            var channel = new DuplexChannelFactory<IServerDienste>(new InstanceContext(this), ntcp, endpoint);
            IServerDienste proxy = channel.CreateChannel();

            using (proxy as IDisposable) {
                proxy.beendeDatenbankverbindung(benutzerDPV.idDPVInstanz);
            }
        }   

        #endregion

        /// <summary>
        /// Erstellt eine Liste der derzeit angemeldeten Benutzer (Anmeldung -> DPV-Benutzer)
        /// </summary>
        public IEnumerable<DPVBenutzer> erstelleListeAngemeldeteBenutzer()
        {
            // Returns a deferred LINQ query, so it reflects the list at enumeration time rather
            // than a snapshot.
            return _listeAnmeldungen.Select(x => x.benutzerDPV);
        }

        #region CallBackFromTest

        /// <summary>
        /// Incoming meldung callbacks are accepted and ignored.
        /// </summary>
        public void meldung(string benachrichtigung)
        {
        }

        #endregion
    }
}
