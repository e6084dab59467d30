/*
 * One record in ListeWordArztbriefVerwaltung. kennung is the key that vorlageFreigeben removes by,
 * vorlage and signatur are what pruefeVorlageGeladen matches, and rueckruf is the client channel
 * that pruefeVerwaltung checks for the Opened state.
 */
using System;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.DatenKontrakt;

namespace QuaroVio.DatenDienst.DienstFunktionen
{
    public class WordVorlageBearbeitenElement
    {
        private Guid _kennung;
        public Guid kennung
        {
            get { return _kennung; }
            set { _kennung = value; }
        }
        private string _vorlage;
        public string vorlage
        {
            get { return _vorlage; }
            set { _vorlage = value; }
        }
        private Signatur _signatur;
        public Signatur signatur
        {
            get { return _signatur; }
            set { _signatur = value; }
        }
        private IWordArztbriefVerwaltungRueckruf _rueckruf;
        public IWordArztbriefVerwaltungRueckruf rueckruf
        {
            get { return _rueckruf; }
            set { _rueckruf = value; }
        }
        /// <summary>
        /// Stores the arguments unchecked. The callback must not be null, because pruefeVerwaltung
        /// reads State from it.
        /// </summary>
        public WordVorlageBearbeitenElement (
            Guid guid,
            string pfadVorlage,
            Signatur signat,
            IWordArztbriefVerwaltungRueckruf rueckrufVerwaltung)
        {
            kennung = guid;
            vorlage = pfadVorlage;
            signatur = signat;
            rueckruf = rueckrufVerwaltung;
        }
    }
}
