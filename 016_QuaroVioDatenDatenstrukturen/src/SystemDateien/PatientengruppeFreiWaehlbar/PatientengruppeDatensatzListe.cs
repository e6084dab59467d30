using QuaroVio.Allgemein.Funktionen;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar
{
    /// <summary>
    /// Gefundene Datensätze der frei wählbaren Patientengruppe
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class PatientengruppeDatensatzListe : List<PatientengruppeDatensatz>
    {
        /// <summary>
        /// Patientennummern der Datensätze (Standardfeld wbPatientennummer) kommagetrennt, wie
        /// Stamm.ladePatientengruppe sie erwartet
        /// </summary>
        public string listePatienten()
        {
            string bezeichnungPatientennummer = SprachDateien.ladeZeichenKetten("wbPatientennummer");

            return string.Join(",", this.Select(x => x[bezeichnungPatientennummer]));
        }

        /// <summary>
        /// Ergebnistabelle der Datensätze: eine Spalte je Feld (in der Reihenfolge des ersten
        /// Vorkommens), eine Zeile je Datensatz
        /// </summary>
        public static explicit operator DataTable(PatientengruppeDatensatzListe liste)
        {
            DataTable tabelle = new DataTable();
            foreach (PatientengruppeDatensatz datensatz in liste)
            {
                foreach (string feld in datensatz.GetDynamicMemberNames())
                {
                    if (!tabelle.Columns.Contains(feld))
                    {
                        tabelle.Columns.Add(feld, typeof(object));
                    }
                }
            }
            foreach (PatientengruppeDatensatz datensatz in liste)
            {
                DataRow zeile = tabelle.NewRow();
                foreach (string feld in datensatz.GetDynamicMemberNames())
                {
                    zeile[feld] = datensatz[feld] ?? DBNull.Value;
                }
                tabelle.Rows.Add(zeile);
            }
            return tabelle;
        }
    }
}
