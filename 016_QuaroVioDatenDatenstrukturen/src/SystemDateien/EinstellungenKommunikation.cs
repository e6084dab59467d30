/*
 * Holds the bindable server address and port for the communication settings. Each time the port is
 * set, it is checked with Netzwerk.portFrei, and meldungPortNichtOk is switched so a view can show
 * or hide a warning. The constructor sets the defaults, so the check runs once at construction.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.NetzwerkKommunikation;
using QuaroVio.Daten.Datenstrukturen;
using System;
using System.Windows;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    public class EinstellungenKommunikation:BasisEingabe
    {
        private String _serverIp;
        /// <summary>
        /// Visibility of the port warning: Collapsed when the port was free at the last check,
        /// Visible otherwise.
        /// </summary>
        private Visibility _meldungPortNichtOk;
        private int _serverPort;


        public String serverIp
        {
            get
            {
                return _serverIp;
            }
            set
            {
                _serverIp = value;
                HinweisEigenschaftGeaendert("serverIp");
            }
        }

        public Visibility meldungPortNichtOk
        {
            get
            {
                return _meldungPortNichtOk;
            }
            set
            {
                _meldungPortNichtOk = value;
                HinweisEigenschaftGeaendert("meldungPortNichtOk");
            }
        }
        public int serverPort
        {
            get
            {
                return _serverPort;
            }
            set
            {
                _serverPort = value;
                HinweisEigenschaftGeaendert("serverPort");
                // Runs on every assignment, including the default set in the constructor, and
                // notifies meldungPortNichtOk through its own setter.
                if (Netzwerk.portFrei(value))
                {
                    meldungPortNichtOk = Visibility.Collapsed;
                }
                else
                {
                    meldungPortNichtOk = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Combines host and port, for example "localhost:3782"; no change notification is raised
        /// for it when either part changes.
        /// </summary>
        public String uebersichtEinstellungen
        {
            get
            {
                return serverIp + ":" + serverPort;
            }
        }

        public EinstellungenKommunikation()
        {
            serverPort = 3782;
            serverIp = "localhost";
        }
    }
}
