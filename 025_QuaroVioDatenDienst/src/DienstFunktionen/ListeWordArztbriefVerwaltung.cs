/*
 * Tracks which Word template each client session has open, with one Guid per entry, and raises
 * ListeGeaendert with the entry count after every add or removal. pruefeVorlageGeladen tells a
 * caller whether a template path is already in use for a signature. pruefeVerwaltung drops entries
 * whose callback channel has left the Opened state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using QuaroVio.Allgemein.EreignisArgumente;

namespace QuaroVio.DatenDienst.DienstFunktionen
{
    public class ListeWordArztbriefVerwaltung
    {
        #region variable

        public delegate void ListeGeaendertEventHandler(object sender, ListeGeaendertEventArgs e);
        public event ListeGeaendertEventHandler ListeGeaendert;
        private List<WordVorlageBearbeitenElement> _listeWordVorlageBearbeitenElemente;

        #endregion


        #region Construktor
        public ListeWordArztbriefVerwaltung()
        {
            _listeWordVorlageBearbeitenElemente = new List<WordVorlageBearbeitenElement>();
        }
        #endregion

        #region Methoden

        public void fuegeVerwaltungHinzu(WordVorlageBearbeitenElement element)
        {
            _listeWordVorlageBearbeitenElemente.Add(element);
            rufeEventAufListeGeaendert();
        }
        public void entferneVerwaltung(Guid guid)
        {
            var element = _listeWordVorlageBearbeitenElemente.FirstOrDefault(x => x.kennung == guid);
            if (element != null)
            {
                _listeWordVorlageBearbeitenElemente.Remove(element);
            }
            // The event fires even when no entry matched the Guid and then reports the unchanged
            // count.
            rufeEventAufListeGeaendert();
        }

        private void rufeEventAufListeGeaendert()
        {
            ListeGeaendert(this, new ListeGeaendertEventArgs(_listeWordVorlageBearbeitenElemente.Count));
        }

        public bool pruefeVorlageGeladen(string pfadVorlage, Allgemein.BasisKlassen.Strukturen.Signatur signatur)
        {
            bool ergebnis = false;
            // A template counts as loaded only when both values match: the path by exact,
            // case-sensitive string comparison and the signature by Signatur's == operator.
            var element = _listeWordVorlageBearbeitenElemente.FirstOrDefault(x => x.vorlage == pfadVorlage && x.signatur == signatur);
            if (element != null)
            {
                ergebnis = true;
            }
            return ergebnis;
        }

        public void pruefeVerwaltung()
        {
            // Iterates over a ToList copy because entferneVerwaltung removes from the live list
            // during the loop. Changing a list while enumerating it directly would throw
            // InvalidOperationException.
            foreach (var ersteller in _listeWordVorlageBearbeitenElemente.ToList())
            {
                if (((ICommunicationObject)ersteller.rueckruf).State != CommunicationState.Opened)
                {
                    entferneVerwaltung(ersteller.kennung);
                }
            }
        }
        #endregion
    }
}
