/*
 * Groups import field mappings of one kind under a display label and finds which other DPV fields
 * already use a given lab code.
 */
using QuaroVio.Allgemein.AttributKlassen;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class ImportFeldkennungListe
       : List<ImportFeldkennung>
    {
        private string _beschriftung;
        public string beschriftung
        {
            get
            {
                return _beschriftung;
            }
            set
            {
                _beschriftung = value;
            }
        }

        /// <summary>
        /// Compares case-insensitively, trimming stored codes but not kennungEingabe. Entries with
        /// the same DPV code as feldDPV are skipped, and an entry is listed once per matching code.
        /// </summary>
        public List<string> HoleDPVFelderMitSelberKennung(string kennungEingabe, string feldDPV)
        {
            var zuGebende = new List<string>();
            foreach (var k in this)
            {
                if (string.IsNullOrWhiteSpace(k.kennungLabor))
                {
                    continue;
                }
                foreach (var label in k.kennungLabor.Split(',').ToList())
                {
                    if (label.ToLower().Trim() == kennungEingabe.ToLower())
                    {
                        if(k.kennungDPV.ToLower() != feldDPV.ToLower())
                        {
                            zuGebende.Add(k.beschriftung);
                        }
                    }
                }
            }
            return zuGebende;
        }
    }
}
