using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Dictionaries
{
    /// <summary>
    /// Zusammenfassung der Daten von Diagnosen nach der Reihenfolge der Untersuchungen
    /// Dieses Dictionary muss wegen des Kopierens der Diagnosen in einen NFC-Tag von der Ableitung des Dictionaries <string, Diagnose> abgeleitet
    /// sein. Sonst fehlen die Werte nach dem Deserialisieren.
    /// public class Diabetes : Diagnosen ist eine weitere Möglichkeit, aber die Schreibweise x.Diagnosen im Code erscheint unpraktisch.
    /// </summary>
    public class DictionaryDiagnosen : Dictionary<string, Diagnose>
    {
        #region Properties

        /// <summary>
        /// soll die Diagnose in die kombinierten Diagnosen aufgenommen werden
        /// </summary>
        private bool _kombination;

        /// <summary>
        /// soll die Diagnose in die kombinierten Diagnosen aufgenommen werden
        /// </summary>
        public bool kombination
        {
            // The private setter ignores the assigned value and always stores true. Once set
            // through the initializer, kombination stays on.
            get => _kombination;
            private set => _kombination = true;
        }
        #endregion

        #region Methoden

        #region öffentliche Methoden

        /// <summary>
        /// kapseln, weil im Fall eines verpolt eingestellten Vorgangs für eine Folgeuntersuchung mit einem Erstvorgang geprüft wird, und im DictionatyDiagnosen Diagnosen gesucht werden, die hier noch nicht abgelegt worden sind. Fehlermeldungen wurden angezeigt, weil der faule Datentyp Diagnose nur noch den ICD-Code gespeichert hat.
        /// </summary>
        /// <param name="d">iterierendes Objekt</param>
        /// <returns></returns>
        public Diagnose ladeDiagnose(Diagnose d, Stamm stammdaten,
            QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur)=>
            this.ladeDiagnose(d.icdCode, d.icdBeschriftung, stammdaten, signatur);        
        

        /// <summary>
        /// Rückgabe eines Datensatzes aus dem Dictionary, Neuanlage eines Datensatzes, wenn die Diagnose noch nicht im Dictionary enthalten ist.
        /// </summary>
        /// <param name="schluessel">ICD-Code als Schlüssel der Diagnose</param>
        /// <param name="stammdaten">aktuell bekannte Stammdaten</param>
        /// <param name="signatur">Autor als Vorbelegung der Signatur bei Neuanlage</param>
        public Diagnose ladeDiagnose(string schluessel, string beschreibung,  Stamm stammdaten,
            QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur)
        {
            // An existing entry is returned as the same instance. A new diagnosis is returned
            // without being added to the dictionary.
            if (ContainsKey(schluessel))
            {
                // die Diagnose ist bereits im Dictionary enthalten
                return this[schluessel];
            }

            // neue Diagnose anlegen, Beschriftung mitgeben, weil diese für nicht geladene Untersuchungsdaten noch unbekannt ist
            var neueDiagnose = new Diagnose(schluessel, beschreibung, stammdaten, signatur);

            // Wenn es sich um die angezeigten kombinierten Diagnosen handelt, muss das Datum der Untersuchung auf das Systemdatum gesetzt werden, weil sich
            // das Untersuchungsdatum sonst aus einem zufällig durchlaufenen "prev" oder "next" in der Datenbankreihenfolge ergibt.
            if (kombination)
            {
                // Only for a combined dictionary is a new diagnosis dated today. Otherwise the
                // date is left as the Diagnose constructor sets it.
                neueDiagnose.untersuchungsdatum = DateTime.Today;
            }

            return neueDiagnose;
        }



        /// <summary>
        /// Rückgabe der zuletzt gesicherten Diagnose
        /// </summary>
        public Diagnose ladeAktuellsteGesicherteDiagnose()
          => Values.Where(x => AuswahlOption.holeAuswahlSpeicherWert(x.statusDiagnose) == "G").OrderByDescending(x => x.datumDokumentation).FirstOrDefault();

        /// <summary>
        /// in das Dictionary werden die Diagnosen aus einem anderen Dictionary gesammelt. Existiert eine Diagnose
        /// bereits, wird sie überschrieben. Die zuletzt durchlaufene ist immer die aktuellste bestätigte.
        /// </summary>
        public void fuegeDiagnosenHinzu(Dictionary<string, Diagnose> diagnosen)
        {
            if (diagnosen != null)
            {
                diagnosen.ToList().ForEach(x =>
                {
                    // Later dictionaries overwrite earlier ones with the same ICD key. The last
                    // one passed wins, so callers must pass the most current one last.
                    this[x.Key] = x.Value;
                });
            }
        }

        /// <summary>
        /// Only marks an existing entry with the same ICD code. Unknown codes are ignored and
        /// nothing is removed.
        /// </summary>
        public void alsGeloeschtMarkieren(Diagnose d)
        {
            if (ContainsKey(d.icdCode)) this[d.icdCode].alsGeloeschtMarkiert = true;
        }

        /// <summary>
        /// die Diagnosen ins Verlaufsscreen laden, die nicht als gelöscht markiert sind
        /// </summary>
        public ListeDiagnosen ladeDiagnosen(bool kombinierteDiagnosen = false)
        {
            var listeDiabetes = new ListeDiagnosen { anzeigeKombiniert = kombinierteDiagnosen };
            // Diagnoses marked as deleted stay in the dictionary but are left out of the displayed
            // list.
            listeDiabetes.AddRange(Values.Where(x => x.alsGeloeschtMarkiert == false));
            return listeDiabetes;
        }

        /// <summary>
        /// Kombinierung von Diagnosen verschiedner Untersuchungen, die dem Screen Verlauf angezeigt werden sollen
        /// </summary>
        /// <param name="diagnosen">abgerufene Diagnosen aus mehreren Untersuchungen</param>
        public static DictionaryDiagnosen kombiniereDiagnosen(params DictionaryDiagnosen[] diagnosen)
        {
            // die Zusammenfassung immer mit dem aktuellsten Vorschlag arbeiten - Reihenfolge der Bearbeitung ist alphabetisch
            DictionaryDiagnosen ergebnis = new DictionaryDiagnosen { kombination = true };

            // noch nicht terminierte Diagnosen (z. B. aus DDP) zusammenführen
            diagnosen.ToList().ForEach(x =>
            {
                // Merged in the order of the params array. For example, with (a, b) where both
                // contain E11, b's E11 is kept. A null element is skipped.
                ergebnis.fuegeDiagnosenHinzu(x);
            });

            return ergebnis;
        }

        #endregion

        #endregion

    }
}
