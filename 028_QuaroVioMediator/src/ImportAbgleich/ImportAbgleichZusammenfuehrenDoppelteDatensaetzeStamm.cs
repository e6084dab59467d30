/*
 * Merges all master-data records stored under one patient number into one. The list is folded left
 * to right through gleicheStammdatenAn. Only if the last comparison ended with speichern are the
 * stored records deleted and the merged record saved. The save/cancel value is returned to the
 * caller.
 */
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Funktionen.Datenaustausch;
using QuaroVio.Allgemein.Funktionen.Formatierungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Mediator.ImportAbgleich
{
    public class ImportAbgleichZusammenfuehrenDoppelteDatensaetzeStamm : ImportAbgleichZusammenfuehrenDoppelteDatensaetze
    {
        protected override bool SollProtokolliertWerden
        {
            get { return true; }
        }

        public ImportAbgleichZusammenfuehrenDoppelteDatensaetzeStamm()
        {
        }

        public AuflistungenEingabemasken.speichernAbbruch FuehreIdentischeStammdatenZusammen(int patNum)
        {
            _patientennummer = patNum;
            _protokoll = new Allgemein.Funktionen.Protokollierung.Protokoll(false);
            StammListe stammListe = Stamm.ladeStammdaten(patNum);
            // Expects at least one loaded record, because an empty list fails at index 0.
            Stamm stamm = stammListe[0];
            // Example: with three records, the first is merged with the second and that result
            // with the third. With one record the loop does not run.
            for (int i = 1; i < stammListe.Count; i++)
            {
                stamm = gleicheStammdatenAn(stamm, stammListe[i]);
            }

            // Deletion comes before saving, so the merged record replaces every stored version of
            // the patient.
            if (_speichernAbbruch == AuflistungenEingabemasken.speichernAbbruch.speichern)
            {
                Stamm.loescheDatensatz(patNum, true);
                Stamm.speicherePatientZusammenfuehren(stamm);
            }
            return _speichernAbbruch;
        }
    }
}
