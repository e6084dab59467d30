using System;
using System.Collections.Generic;

using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Client.DialogFenster.ViewModels.Korrekturlauf
{
    /// <summary>
    /// ViewModel für Fenster "Korrekturlauf Datum Geburt"
    /// </summary>
    public class VmKorrekturDatumGeburt : VmKorrekturDatumBasis
    {
        /// <summary>
        /// Auswahl des Wörterbucheintrags für die Meldung
        /// </summary>
        protected override string WoerterbucheintragMeldung => "wbMeldungDatumVorGeburtsdatum";

        /// <summary>
        /// Auswahl des Wörterbucheintrags für die Meldungsüberschrift
        /// </summary>
        protected override string WoerterbucheintragMeldungUeberschrift => "wbMeldungDatumVorDatum";

        /// <summary>
        /// überschriebener Konstruktor
        /// </summary>
        /// <param name="datum">Hauptdatum</param>
        /// <param name="lstUntersuchungen">Liste mit Untersuchungen</param>
        /// <param name="bezName">Bezeichnung des Patienten</param>
        /// <param name="lstAlleTermine">Liste mit allen Untersuchungsdaten zum Vergleich</param>
        /// <param name="beschriftung">Hinweis: Anzuzeigender Wörterbucheintrag bei Datei 9-68</param>
        public VmKorrekturDatumGeburt(DateTime datum, Dictionary<DateTime, DateTime> lstUntersuchungen, string bezName, List<DateTime> lstAlleTermine, string beschriftung) :
            base(datum, lstUntersuchungen, bezName, lstAlleTermine)
        {
            // The caption is stored as passed, while the main date's label is loaded from the
            // dictionary.
            Beschriftung = beschriftung;
            BeschriftungDatumVergleich = SprachDateien.ladeZeichenKetten("wbGeburtsdatum");
        }

        /// <summary>
        /// Prüfung der Datumsanagabe auf Korrektheit
        /// </summary>
        /// <returns>Datumsangabe ist korrekt/falsch</returns>
        protected override bool PruefeDatumsangaben()
        {
            foreach (KeyValuePair<DateTime, DateTime> tmpParameter in ListeUntersuchungen)
            {
                // No examination may fall before the date of birth. The same day is allowed,
                // because only an earlier date fails. Example: birth 10.05, an examination on
                // 10.05 passes, 09.05 fails.
                if (tmpParameter.Value < DatumVergleich)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
