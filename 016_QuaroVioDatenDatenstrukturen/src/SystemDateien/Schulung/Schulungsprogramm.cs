/*
 * Builds the training-program groups from the patient's training record, one group per program
 * type. Each group is labelled and sorted before it is returned. The parameterless-art ladeListe
 * always adds four groups in a fixed order: pädiatrisch, internistisch, gestation, sonstige. A
 * group the record cannot supply is added as null, so the outer list keeps four positions, and
 * SchulungsprogrammListeListe.schreibeSchulungsWerte skips those null slots. statusBarText raises
 * a change notice when it is set.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Schulung;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Strukturen;

using static QuaroVio.Allgemein.Auflistungen.AuflistungenSchulung;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Schulung
{
    public class Schulungsprogramm : SchulungBasis
    {
         #region private Felder
        
        private string _statusBarText;
       
        #endregion

        #region Properties
        public string statusBarText
        {
            get
            {
                return _statusBarText;
            }
            set
            {
                _statusBarText = value;
                // The property name is passed as text, so it must stay the same as the property's
                // name for bindings to update.
                HinweisEigenschaftGeaendert("statusBarText");
            }
        }
        #endregion
        public static SchulungsprogrammListeListe ladeListe(Patientendaten.Schulung schulung)
        {
            SchulungsprogrammListeListe erg = new SchulungsprogrammListeListe();

            // The order of these four calls decides the position of each group in the result, and
            // callers that index the outer list depend on it.
            erg.Add(ladeListe(schulung,AuflistungenSchulung.Schulungsprogramm.pädiatrisch));
            erg.Add(ladeListe(schulung, AuflistungenSchulung.Schulungsprogramm.internistisch));
            erg.Add(ladeListe(schulung, AuflistungenSchulung.Schulungsprogramm.gestation));
            erg.Add(ladeListe(schulung, AuflistungenSchulung.Schulungsprogramm.sonstige));

            return erg;

        }

        
        public static SchulungsprogrammListe ladeListe(Patientendaten.Schulung schulung, AuflistungenSchulung.Schulungsprogramm art)
        {
           SchulungsprogrammListe sprogliste = schulung.holeListeSchulungsprogramm(art);
            if (sprogliste != null)
            {
                // The label is set before sorting, and both steps run only when the record
                // returned a list. A null result is returned as it is.
                sprogliste.setzeBezeichnungKategorie(art);
                sprogliste.sortiereReihenfolge();
            }
            return sprogliste;
        }



        public static Schulungsprogramm holeOption(string wertSpeicherung)
        {
            return null;
        }

    }
}
