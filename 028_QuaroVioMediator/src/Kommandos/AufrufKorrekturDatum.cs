/*
 * Opens the correction dialog for a birth or death date, together with the linked examination
 * dates, and returns the outcome as a tuple. The two public methods differ only in the view model
 * they build. Both pass it to RufeKorrekturDatumAuf, which shows the shared window modally. The
 * tuple holds the comparison date, the examination date mapping, speichern or abbrechen, and the
 * trimmed log, read as Item1 to Item4. When the dialog ends without a true or false result, null
 * is returned, so callers must check for null.
 */
#region Using

using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using QuaroVio.Client.DialogFenster.Fenster.Korrekturlauf;
using QuaroVio.Client.DialogFenster.ViewModels.Korrekturlauf;
using System;
using System.Collections.Generic;

#endregion

namespace QuaroVio.Mediator.Kommandos
{
    /// <summary>
    /// Ruft die Korrektur des Geburts- bzw. Todesdatums auf
    /// </summary>
    public class AufrufKorrekturDatum
    {
        /// <summary>
        /// Builds the birth-date variant of the view model from the arguments and shows the shared
        /// dialog.
        /// </summary>
        public static Tuple<DateTime, Dictionary<DateTime, DateTime>, speichernAbbruch, string> RufeKorrekturDatumGeburtAuf(
                                                                                                DateTime datumVergleich,
                                                                                                Dictionary<DateTime, DateTime> lstUntersuchungen,
                                                                                                string bezName,
                                                                                                List<DateTime> lstAlleTermine,
                                                                                                string beschriftung)
        {
            VmKorrekturDatumGeburt vmKorrekturDatum = new VmKorrekturDatumGeburt(datumVergleich,
                                                                                 lstUntersuchungen,
                                                                                 bezName,
                                                                                 lstAlleTermine,
                                                                                 beschriftung);
            return RufeKorrekturDatumAuf(datumVergleich, lstUntersuchungen, vmKorrekturDatum);
        }

        /// <summary>
        /// Same as the birth-date method, but with the death-date view model.
        /// </summary>
        public static Tuple<DateTime, Dictionary<DateTime, DateTime>, speichernAbbruch, string> RufeKorrekturDatumTodAuf(
                                                                                               DateTime datumVergleich,
                                                                                               Dictionary<DateTime, DateTime> lstUntersuchungen,
                                                                                               string bezName,
                                                                                               List<DateTime> lstAlleTermine,
                                                                                               string beschriftung)
        {
            VmKorrekturDatumTod vmKorrekturDatum = new VmKorrekturDatumTod(datumVergleich,
                                                                           lstUntersuchungen,
                                                                           bezName,
                                                                           lstAlleTermine,
                                                                           beschriftung);
            return RufeKorrekturDatumAuf(datumVergleich, lstUntersuchungen, vmKorrekturDatum);
        }

        private static Tuple<DateTime, Dictionary<DateTime, DateTime>, speichernAbbruch, string> RufeKorrekturDatumAuf(
                                                                                    DateTime datumVergleich,
                                                                                    Dictionary<DateTime, DateTime> lstUntersuchungen,
                                                                                    VmKorrekturDatumBasis vmKorrekturDatum)
        {
            var fenster = new FnstrKorrekturDatum {DataContext = vmKorrekturDatum};
            fenster.ShowDialog();
            // dialogErgebnis is a nullable bool, so == true matches only true, and null passes
            // both branches.
            if (vmKorrekturDatum.dialogErgebnis == true)
            {
                // On confirm, the date and the mapping come from the view model, so the corrected
                // values replace the ones passed in.
                return new Tuple<DateTime, Dictionary<DateTime, DateTime>, speichernAbbruch, string>
                       (vmKorrekturDatum.DatumVergleich,
                        vmKorrekturDatum.ListeUntersuchungen,
                        speichernAbbruch.speichern,
                        vmKorrekturDatum.Protokoll.HoleProtokollTrim());
            }
            // On cancel, the dates passed in come back unchanged together with abbrechen. The log is
            // still returned.
            if (vmKorrekturDatum.dialogErgebnis == false)
            {
                return new Tuple<DateTime, Dictionary<DateTime, DateTime>, speichernAbbruch, string>
                       (datumVergleich,
                        lstUntersuchungen,
                        speichernAbbruch.abbrechen,
                        vmKorrekturDatum.Protokoll.HoleProtokollTrim());
            }
            // Reached only when dialogErgebnis is null.
            return null;
        }
    }
}
