using System;
using System.Collections.Generic;

using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Client.DialogFenster.ViewModels.Korrekturlauf
{
    /// <summary>
    /// ViewModel für Fenster "Korrekturlauf Datum Tod"
    /// </summary>
    public class VmKorrekturDatumTod : VmKorrekturDatumBasis
    {
        /// <summary>
        /// Auswahl des Wörterbucheintrags für die Meldung
        /// </summary>
        protected override string WoerterbucheintragMeldung => "wbMeldungDatumNachTodestag";

        /// <summary>
        /// Auswahl des Wörterbucheintrags für die Meldungsüberschrift
        /// </summary>
        protected override string WoerterbucheintragMeldungUeberschrift => "wbMeldungDatumNachDatum";

        /// <summary>
        /// überschriebener Konstruktor
        /// </summary>
        /// <param name="datum">Hauptdatum</param>
        /// <param name="lstUntersuchungen">Liste mit Untersuchungen</param>
        /// <param name="bezName">Bezeichnung des Patienten</param>
        /// <param name="lstAlleTermine">Liste mit allen Untersuchungsdaten zum Vergleich</param>
        /// <param name="beschriftung">Hinweis: Anzuzeigender Wörterbucheintrag bei Daten 9-68, 9-69</param>
        public VmKorrekturDatumTod(DateTime datum, Dictionary<DateTime, DateTime> lstUntersuchungen, string bezName, List<DateTime> lstAlleTermine, string beschriftung) :
            base(datum, lstUntersuchungen, bezName, lstAlleTermine)
        {
            // The caption is stored as passed, while the main date's label is loaded from the
            // dictionary.
            Beschriftung = beschriftung;
            BeschriftungDatumVergleich = SprachDateien.ladeZeichenKetten("wbTodesdatum");
        }

        /// <summary>
        /// Prüfung der Datumsanagabe auf Korrektheit
        /// </summary>
        /// <returns>Datumsangabe ist korrekt/falsch</returns>
        protected override bool PruefeDatumsangaben()
        {
            foreach (KeyValuePair<DateTime, DateTime> tmpParameter in ListeUntersuchungen)
            {
                // No examination may fall after the date of death. The same day is allowed,
                // because only a later date fails. Example: death 10.05, an examination on 10.05
                // passes, 11.05 fails.
                if (tmpParameter.Value > DatumVergleich)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
