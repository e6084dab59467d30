using QuaroVio.Allgemein.Auflistungen;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Daten.Funktionen.Datenaustausch
{
    /// <summary>
    /// eine Liste von Datenabgleichen und zusätzliche Merkmale
    /// </summary>
    public class DatenabgleichListe : List<Datenabgleich>
    {
        #region Eigenschaften
        private Type _typKlasse;
        /// <summary>
        /// Datentyp, welcher ausgetauscht wird
        /// </summary>
        public Type TypKlasse
        {
            get => _typKlasse;
            set => _typKlasse = value;
        }

        private DateTime _terminAbgleich;
        /// <summary>
        /// Datum des Abgleichs
        /// </summary>
        public DateTime terminAbgleich
        {
            get => _terminAbgleich;
            set => _terminAbgleich = value;
        }

        private string _terminZusatz;
        /// <summary>
        /// zusätzlicher Termin bzw. Zeitangabe, Beispiel SerienID = Datum des Schemawechsels
        /// </summary>
        public string TerminZusatz
        {
            get => _terminZusatz;
            set => _terminZusatz = value;
        }
        #endregion

        #region Konstruktoren
        /// <summary>
        /// Without a date, terminAbgleich is DateTime.MinValue and TerminZusatz is empty.
        /// </summary>
        public DatenabgleichListe(Type typ) : this(typ, DateTime.MinValue)
        { }

        public DatenabgleichListe(Type typ, DateTime datum) : this(typ, datum, string.Empty)
        { }

        public DatenabgleichListe(Type typ, DateTime datum, string zusatz)
        {
            TypKlasse = typ;
            terminAbgleich = datum;
            TerminZusatz = zusatz;
        }
        #endregion

        #region Methoden
        /// <summary>
        /// setzt das Merkmal für den Zusatz bei allen Abgleichen der Liste
        /// </summary>
        public void SetzeMerkmalZusatz(string merkmalZusatz)
        {
            // Overwrites any earlier value on every current entry. Entries added afterwards are
            // not touched.
            foreach (var abgleich in this)
            {
                abgleich.merkmalZusatz = merkmalZusatz;
            }
        }

        /// <summary>
        /// erstellt eine Liste der Abgleiche, die im Abgleichfenster angezeigt werden
        /// </summary>
        public DatenabgleichListe HoleListeAbgleichFenster()
        {
            // Only entries asking for a manual decision, per record or per single value, go to the
            // window.
            var datenabgleichFenster = this.Where(x => x.artNachfrageAbgleich == AuflistungenPatiententransfer.artAbgleichNachfrageBenutzer.manuellDatensatz || x.artNachfrageAbgleich == AuflistungenPatiententransfer.artAbgleichNachfrageBenutzer.manuellEinzelwert).ToList();

            // Type, date and addition are carried over so the window list keeps the same context.
            var abgleichfenster = new DatenabgleichListe(TypKlasse, terminAbgleich, TerminZusatz);
            abgleichfenster.AddRange(datenabgleichFenster);

            return abgleichfenster;
        }

        /// <summary>
        /// prüft, ob in der Liste für die angegebene Art des Datenabgleichs ein Eintrag vorhanden ist
        /// </summary>
        public bool IstElementEnthalten(AuflistungenPatiententransfer.artAbgleichNachfrageBenutzer artAbgleichNachfrageBenutzer)
        {
            // Returns false for an empty list.
            return this.Exists(x => x.artNachfrageAbgleich == artAbgleichNachfrageBenutzer);
        }
        #endregion
    }
}
