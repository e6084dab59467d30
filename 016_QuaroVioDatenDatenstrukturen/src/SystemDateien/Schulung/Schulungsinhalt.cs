/*
 * Training-content entries come from the patient's training record, not from an XML store.
 * ladeListe sorts them by reihenfolge when the record returns a list and passes null through
 * unchanged.
 */
using QuaroVio.Daten.AuswahlOptionen.Klassen.Schulung;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Schulung
{
    public class Schulungsinhalt : SchulungBasis
    {

        public static SchulungsinhaltListe ladeListe(Patientendaten.Schulung schulung)
        {
            SchulungsinhaltListe auswahlListe = schulung.holeListeSchulungsinhalt();
            if (auswahlListe != null)
            {
                auswahlListe.sortiereReihenfolge();
            }
            return auswahlListe;
        }


        public static Schulungsinhalt holeOption(string wertSpeicherung)
        {
            return null;
        }

    }
}
