using System;

using QuaroVio.Daten.Datenstrukturen.SonstigeDaten;
using QuaroVio.Mediator.Kommandos.Basisklassen;

namespace QuaroVio.Mediator.Kommandos
{
    /// <summary>
    /// Nachfrage vor dem Benchmarking Export (SWEET): fehlen die Patientenzahlen oder sind die letzten
    /// nicht mehr aktuell, wird zur Eingabe der Patientenzahlen aufgefordert.
    /// </summary>
    public class AufrufNachfrageExportBenchmarkingSWEET : AufrufNachfrageExportBenchmarkingBasis<int>
    {
        public AufrufNachfrageExportBenchmarkingSWEET(Action aktionAufrufDateneingabe) : base(aktionAufrufDateneingabe)
        {
        }

        protected override string ErstelleZusatzwertMeldung()
        {
            return aktuellsterWert.ToString();
        }

        public override string WoerterbuchMeldungNachfrage
        {
            get
            {
                return wurdenJeDatenEingetragen ? "wbPatientenzahlenNachfrageExportBenchmarkingNichtAktuell" : "wbPatientenzahlenNachfrageExportBenchmarkingNie";
            }
        }

        public override string WoerterbuchMeldungButtonEingabe
        {
            get { return "wbPatientenzahlenZurEingabe"; }
        }

        protected override string tabelleDatenbank
        {
            get { return Patientenzahlen._bezeichnungTabelle; }
        }

        protected override string feldDatenbank
        {
            get { return "jahr"; }
        }

        protected override string ArtEingabeMaske
        {
            get { return "wbPatientenzahlen"; }
        }

        /// <summary>
        /// die Patientenzahlen werden im Dialog eingegeben, danach folgt der Export direkt
        /// </summary>
        public override bool direkterAufrufExport
        {
            get { return true; }
        }

        /// <summary>
        /// aktuell sind Patientenzahlen des Vorjahres oder später
        /// </summary>
        protected override bool IstKeinAktuellerWertVorhanden(string wertDatenbank)
        {
            int jahr;
            if (!int.TryParse(wertDatenbank, out jahr))
            {
                return true;
            }
            aktuellsterWert = jahr;
            return jahr < DateTime.Today.Year - 1;
        }
    }
}
