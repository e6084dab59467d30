/*
 * Merges duplicate inpatient-day records of one date per treatment-day number and saves them as a
 * complete list. Loaded records are grouped by stationaererBehandlungstag. Groups with several
 * entries are compared under a label built from "wbTag" and the day number, and single entries are
 * kept unchanged. Unless cancelled, the stored data are deleted under the alias
 * "vfpbasisuntersuchungsdaten" and the list is written with SpeichereStationaereDaten.
 */
using System.Collections.Generic;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System.Linq;

namespace QuaroVio.Mediator.ImportAbgleich
{    
    public class ImportAbgleichZusammenfuehrenDoppelteDatensaetzeStationaereTage : ImportAbgleichZusammenfuehrenDoppelteDatensaetzeUntersuchungEinDatentypBasis
    {
        public ImportAbgleichZusammenfuehrenDoppelteDatensaetzeStationaereTage()
        {
        }
        
        private StationaereTageListe abgleichStationaereTage(List<BasisUntersuchungsdatenPatient> listeDatensaetze)
        {
            // Example: entries for days 1, 1 and 2 give two groups, and only day 1 is compared.
            List<IGrouping<int, BasisUntersuchungsdatenPatient>> qGroup = listeDatensaetze.GroupBy(x => ((StationaereTage)x).stationaererBehandlungstag).ToList();
            StationaereTageListe lstStationaereTage = new StationaereTageListe();
            
            foreach (IGrouping<int, BasisUntersuchungsdatenPatient> grouped in qGroup)
            {
                List<BasisUntersuchungsdatenPatient> lstDoppelteDatensaetze = grouped.ToList();
                BasisUntersuchungsdatenPatient BehandlungstagAlt = (StationaereTage)lstDoppelteDatensaetze[0];
                if (lstDoppelteDatensaetze.Count > 1)
                {
                    BehandlungstagAlt = gleicheDoppelteDatensaetzeAb(lstDoppelteDatensaetze, ErstelleDatenabgleichDatumZusatz("wbTag", grouped.Key));
                }
                lstStationaereTage.Add((StationaereTage)BehandlungstagAlt);
            }                   

            return lstStationaereTage;
        }

        /// <summary>
        /// Replaces the base template because the result is a list rather than one record.
        /// </summary>
        protected override void FuehreDatenabgleichDurchUndSpeichereZuBehaltendenDatensatz()
        {          
            List<BasisUntersuchungsdatenPatient> listeDatensaetze = LadeDoppelteDatensaetze(_typ);
            StationaereTageListe lstStationaereTageNeu = abgleichStationaereTage(listeDatensaetze);    
            lstStationaereTageNeu.datenGeladen = true;
            // Checks the value left by the last comparison; if no group needed a comparison, it
            // still holds the value from before this merge.
            if (_speichernAbbruch != AuflistungenEingabemasken.speichernAbbruch.abbrechen)
            {
                LoescheDatensatz("vfpbasisuntersuchungsdaten");
                StationaereTage.SpeichereStationaereDaten(lstStationaereTageNeu, _patientennummer, _datum);
            }
        }
    }
}
