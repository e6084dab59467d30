using System;

using Strukturqualitaet = QuaroVio.Daten.Datenstrukturen.SonstigeDaten.Strukturqualitaet.Strukturqualitaet;
using QuaroVio.Mediator.Kommandos.Basisklassen;

namespace QuaroVio.Mediator.Kommandos
{
    /// <summary>
    /// Nachfrage vor dem Benchmarking Export (DPV): fehlt die Strukturqualität oder ist die letzte
    /// nicht mehr aktuell, wird zur Eingabe der Strukturparameter aufgefordert.
    /// </summary>
    public class AufrufNachfrageExportBenchmarkingDPV : AufrufNachfrageExportBenchmarkingBasis<DateTime>
    {
        public AufrufNachfrageExportBenchmarkingDPV(Action aktionAufrufDateneingabe) : base(aktionAufrufDateneingabe)
        {
        }

        protected override string ErstelleZusatzwertMeldung()
        {
            return aktuellsterWert.ToShortDateString();
        }

        public override string WoerterbuchMeldungNachfrage
        {
            get
            {
                return wurdenJeDatenEingetragen ? "wbStrukturQualitaetNachfrageExportBenchmarkingNichtAktuell" : "wbStrukturQualitaetNachfrageExportBenchmarkingNie";
            }
        }

        public override string WoerterbuchMeldungButtonEingabe
        {
            get { return "wbStrukturQualitaetZurMaske"; }
        }

        protected override string tabelleDatenbank
        {
            get { return Strukturqualitaet._bezeichnungTabelle; }
        }

        protected override string feldDatenbank
        {
            get { return "auf_dat"; }
        }

        protected override string ArtEingabeMaske
        {
            get { return "wbStrukturQualitaet"; }
        }

        /// <summary>
        /// der Export wird erst nach dem Speichern der Strukturqualität aufgerufen
        /// </summary>
        public override bool direkterAufrufExport
        {
            get { return false; }
        }

        /// <summary>
        /// aktuell ist eine Strukturqualität aus dem Vorjahr oder später
        /// </summary>
        protected override bool IstKeinAktuellerWertVorhanden(string wertDatenbank)
        {
            DateTime datum;
            if (!DateTime.TryParse(wertDatenbank, out datum))
            {
                return true;
            }
            aktuellsterWert = datum;
            return datum.Year < DateTime.Today.Year - 1;
        }
    }
}
