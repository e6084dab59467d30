/*
 * Pairs a list of patient master records with a list of found group data records; the constructor
 * stores both lists as given.
 */
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class PatientengruppeFreiWaehlbarAuswahl
    {
        private StammListe _lstStamm;
        /// <summary>
        /// Backing field for gefundeneDatensaetze. The field name differs from the property name,
        /// so search for both names when renaming.
        /// </summary>
        private PatientengruppeDatensatzListe _gefundenePatienten;

        public StammListe lstStamm
        {
            get { return _lstStamm; }
            set { _lstStamm = value; }
        }

        public PatientengruppeDatensatzListe gefundeneDatensaetze
        {
            get { return _gefundenePatienten; }
            set { _gefundenePatienten = value; }
        }
        public PatientengruppeFreiWaehlbarAuswahl(StammListe patienten, PatientengruppeDatensatzListe lstDatensaetze)
        {
            lstStamm = patienten;
            gefundeneDatensaetze = lstDatensaetze;
        }
    }
}
