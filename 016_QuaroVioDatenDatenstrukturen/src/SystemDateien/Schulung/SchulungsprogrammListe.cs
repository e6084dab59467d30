/*
 * A list of training programs of one type. It stores that type, gets a display label for it from
 * the language dictionary, sorts entries by reihenfolge and writes each entry's value into the
 * patient record.
 */
using System.Collections.Generic;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenSchulung;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Schulung
{
    public class SchulungsprogrammListe : List<Schulungsprogramm>
    {
        #region private Felder
        private AuflistungenSchulung.Schulungsprogramm _artSchulungsprogramm;
        private string _bezeichnungKategorie;
        #endregion

        public AuflistungenSchulung.Schulungsprogramm artSchulungsprogramm
        {
            get
            {
                return _artSchulungsprogramm;
            }
            set
            {
                _artSchulungsprogramm = value;
            }
        }

        public string bezeichnungKategorie
        {
            get
            {
                return _bezeichnungKategorie;
            }
            set
            {
                _bezeichnungKategorie = value;
            }
        }

        /// <summary> Sortiert nach der Reihenfolge </summary>
        public void sortiereReihenfolge()
        {
            // Ascending by reihenfolge; List.Sort is not stable, so equal numbers may change
            // order.
            Sort(delegate(Schulungsprogramm a, Schulungsprogramm b) { return a.reihenfolge.CompareTo(b.reihenfolge); });
        }

        public void setzeBezeichnungKategorie(AuflistungenSchulung.Schulungsprogramm art)
        {
            artSchulungsprogramm = art;
            // The label comes from the dictionary entry for the enum value, so each enum member
            // needs a matching dictionary entry for a label to appear.
            bezeichnungKategorie = SprachDateien.ladeWoerterbuchEintragAusEnum<AuflistungenSchulung.Schulungsprogramm>(art);
        }

        public void schreibeSchulungsWerte(Patientendaten.Schulung schulung)
        {
            foreach (Schulungsprogramm item in this)
            {
                // Writes each entry under its bezEigenschaft name into the record, in the current
                // list order.
                schulung.setzeObjekt(item.bezEigenschaft,item.wertSchulung);
            }
        }
    }

}
