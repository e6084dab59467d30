/*
 * Pairs a client's login callback channel with the DPVBenutzer it belongs to. The constructor
 * stores both through the public properties, which stay writable and can be replaced later without
 * any checks.
 */
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.DatenKontrakt;

namespace QuaroVio.DatenDienst.DienstFunktionen.Benutzeranmeldung
{
    public class Anmeldung
    {
        private IAnmeldungRueckruf _clientRueckruf;
        private DPVBenutzer _benutzerDPV;
        public IAnmeldungRueckruf clientRueckruf
        {
            get { return _clientRueckruf; }
            set { _clientRueckruf = value; }
        }

        public DPVBenutzer benutzerDPV
        {
            get { return _benutzerDPV; }
            set { _benutzerDPV = value; }
        }

        public Anmeldung(IAnmeldungRueckruf rueckrufClient, DPVBenutzer benutzer)
        {
            clientRueckruf = rueckrufClient;
            benutzerDPV = benutzer;
        }
    }
}
