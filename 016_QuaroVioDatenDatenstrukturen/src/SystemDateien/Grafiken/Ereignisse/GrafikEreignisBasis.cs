/*
 * Shared base for chart event sources. It holds the event type that subclasses set in their
 * constructors, and the event list that ladeEvents fills for a patient number.
 */
using QuaroVio.Daten.Allgemein.Strukturen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenGrafiken;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Grafiken.Ereignisse
{
    public abstract class GrafikEreignisBasis
    {
        private GrafikEreignisTyp _typ;
        private ListeGrafikEreignis _ereignisse;

        public GrafikEreignisTyp typ 
        { 
            get=>_typ; 
            set => _typ = value; 
        }

        public ListeGrafikEreignis ereignisse { get => _ereignisse; set => _ereignisse = value; }
        public abstract void ladeEvents(int patNummer);
    }
}
