using System;
using System.Collections.Generic;
using System.Linq;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Konstanten;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEinheitendefinition;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef
{
    /// <summary> Liste ist relevant für die Holung der korrekten Einheit.
    /// Es werden in dieser Datei eventuelle Verbesserungen vorgenommen, ohne dass die Änderung schon für deie gesamte QUAROVIO gelten
    /// </summary>
    public class EinheitendefinitionListe : List<Einheitendefinition>
    {
        public EinheitendefinitionListe()
        {
        }

        /// <summary> Absteigend nach Datum sortieren der Listeneinträge</summary>
        public void sortiereDatum()
        {
            // Arguments are swapped in the comparison (b against a) to get descending order,
            // newest definition first.
            Sort(delegate(Einheitendefinition a, Einheitendefinition b) { return b.datumEinheitendefinition.CompareTo(a.datumEinheitendefinition); });
        }


        /// <summary> Holt die passenden Einheit anhand des  Feldnamens (Bezeichnung Property) und des heutigen Datums </summary>
        public Einheit holeEinheitObjektZuDatum(string feld)
        {
            // Uses the date without time of day, so today's definitions still fail the strict
            // "earlier than" test in suchePassendesDatum.
            return holeEinheitObjektZuDatum(feld, DateTime.Today);
        }

        /// <summary> Holt die passenden Einheit anhand des  Feldnamens (Bezeichnung Property) und des Datums </summary>
        public Einheit holeEinheitObjektZuDatum(string feld,DateTime datum)
        {
            return passendeEinheitendefinition(datum).ladeEinheitenObjekt(feld);
        }


        /// <summary> Holt die passenden Einheit anhand des Enum-Wertes und des heutigen Datums </summary>
        public Einheit holeEinheitObjektZuDatum(einheitendefinitionParameter einheitParam)
        {
            return holeEinheitObjektZuDatum(einheitParam,DateTime.Today);
        }

        /// <summary> Holt die passenden Einheit anhand des Enum-Wertes und des Datums </summary>
        public Einheit holeEinheitObjektZuDatum(einheitendefinitionParameter einheitParam, DateTime datum)
        {
            return passendeEinheitendefinition(datum).holeEinheit(einheitParam);
        }



        /// <summary> Bestimmt das aktuelleste Datum </summary>
        /// <remarks>"Datum des aktuellsten Eintrages</remarks>
        public DateTime holeAktuellstesDatum()
        {
            // Throws InvalidOperationException on an empty list.
            return this.Max(einh => einh.datumEinheitendefinition);           
        }


        #region Suche nach passendem Datum
        /// <summary> Sucht ein passendes Datum. Als passend gilt, dass er der Untersuchung am neusten ist, aber auch nicht nach dem Untersuchungsdatum liegt </summary>
        /// <remarks> Existiert noch nicht für Referenzwerte</remarks>
        /// <param name="datum">Untersuchungsdatum</param>
        /// <returns>passendes Datum</returns>
        private DateTime suchePassendesDatum(DateTime datum)
        {
            // Fallback result, kept whenever the date is too early or the search throws.
            DateTime erg = Sonstige.DATUMSTANDARDEINHEIT;
            try
            {
                // Dates on or before the standard unit date skip the search and fall back to the
                // standard date directly.
                if (datum > Sonstige.DATUMSTANDARDEINHEIT)
                {

                    // Only entries strictly before the examination date count, so a definition
                    // dated on the examination day itself is not chosen. If none is earlier, Max
                    // on the empty sequence throws, the error is reported and the standard date is
                    // returned.
                    erg = this.Where(eintrag => eintrag.datumEinheitendefinition < datum).Max(einh => einh.datumEinheitendefinition);

                }
            }
            catch (Exception fehler)
            {
                Fehlermeldungen.meldungNormal(fehler);
            }
            return erg;


        }

        /// <summary> Prfüft, ob es einen Datensatz mit  dem angegebenen Datum gibt </summary>
        /// <param name="datum">gesuchtes Datum</param>
        /// <returns>existiert oder existiert nicht</returns>
        public bool enthaeltDatum(DateTime datum)
        {
            bool istDatumVorhanden = false;
            // Exact DateTime comparison, including the time part.
            if (this.Where(t => t.datumEinheitendefinition.Equals(datum)).Count() > 0)
            {
                istDatumVorhanden = true;
            }
            return istDatumVorhanden;
        }

        /// <summary>  Holt die Einheitendefeintion aus der Liste</summary>
        /// <remarks>Es kann keine oder auch null zurückgegeben werden </remarks>
        /// <param name="datum">Gesuchtes Datum</param>
        /// <returns>Einheitendefinition. Null oder keine Ergebnis möglich</returns>
        public Einheitendefinition holeEinheitendefinition(DateTime datum)
        {
            Einheitendefinition erg = null;
            // Exact DateTime equality, so the time part must match as well as the day.
            IEnumerable<Einheitendefinition> erw = this.Where<Einheitendefinition>(einh => einh.datumEinheitendefinition.Equals(datum));
            if (erw.Count() > 0)
            {
                // With duplicate dates the first entry in current list order wins, which depends
                // on whether sortiereDatum ran before.
                erg = erw.First<Einheitendefinition>();
            }
            return erg;
        }

        /// <summary> Bestimmt für ein Datum eine Einheitendefinition anhand des am nächsten liegenden Datums </summary>
        /// <param name="untersuchungsdatum">Datum, an dem eine Untersuchung/Referenzbereich durchgeführt wurde</param>
        /// <returns>passende Einheitendefinition</returns>
        public Einheitendefinition passendeEinheitendefinition(DateTime untersuchungsdatum)
        {
            // If no definition carries the found date, holeEinheitendefinition returns null and
            // the callers below would fail dereferencing it.
            DateTime datum = suchePassendesDatum(untersuchungsdatum);
            return holeEinheitendefinition(datum);
        }
    #endregion

        /// <summary> Holt die Einheit anhand des Feldnamens und des heutigen Datums.
        /// Wenn es keine Felder gibt, wird der Feldname zurückgegeben </summary>
        public string holeEinheitzuDatum(string feld)
        {
            return holeEinheitzuDatum(feld, DateTime.Today);
        }

        /// <summary> Holt die Einheit anhand der enum-Objekte und des heutigen Datums.
        /// Wenn es keine Felder gibt, wird der Feldname zurückgegeben </summary>
        public string holeEinheitzuDatum(einheitendefinitionParameter einheitParam)
        {
            return holeEinheitzuDatum(einheitParam,DateTime.Today);
        }

        /// <summary> Holt die Einheit anhand des Feldnamens und eines Datums </summary>
        /// <remarks>Wenn es keine Felder gibt, wird der Feldname zurückgegeben </remarks>
        public string holeEinheitzuDatum(string feld,DateTime datum)
        {
            return passendeEinheitendefinition(datum).ladeEinheit(feld);
        }

        /// <summary> Holt die Einheit anhand der enum-Objekte und eines Datums </summary>
        /// <remarks>Wenn es keine Felder gibt, wird der Feldname zurückgegeben </remarks>
        public string holeEinheitzuDatum(einheitendefinitionParameter einheitParam, DateTime datum)
        {
            // The unit object is reduced to its short label here, unlike the string-field
            // overload, which asks the definition directly.
            return AuswahlOption.holeAuswahlOptionKurz(passendeEinheitendefinition(datum).holeEinheit(einheitParam));
        }


        /// <summary> Holt die in der Einheit enthaltene String-Zeichenkette </summary>
        /// <remarks>keine passende Einheit => leere Zeichenkette der Property</remarks>
        public string ladeReferenzbereich(DateTime datum, string feld)
        {
            return passendeEinheitendefinition(datum).ladeReferenzbereich(feld);
        }


    }
}
