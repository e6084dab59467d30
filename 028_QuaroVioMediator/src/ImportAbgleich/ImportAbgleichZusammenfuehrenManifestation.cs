using QuaroVio.Allgemein.Attribute;
using QuaroVio.Allgemein.Attribute.ImportAbgleich;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Mediator.ImportAbgleich
{
    /// <summary>
    /// Klasse dient für das Zusammenspielen von Patientendaten im Manifestation-Programm
    /// </summary>
    public class ImportAbgleichZusammenfuehrenManifestation : ImportAbgleichPatientendatenBasis
    {
        protected override bool SollProtokolliertWerden { get { return false; } }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ImportAbgleichZusammenfuehrenManifestation()
            : base(AuflistungenPatiententransfer.artImport.zusammenspielenManifestation)
        {
        }

        /// <summary>
        /// Listenabgleich wird direkt aufgerufen und nicht über die Schnittstelle
        /// </summary>
        /// <param name="stamm">export Patient</param>
        /// <param name="datensatzImport">Zu abgleichender Datensatz im Import</param>
        /// <param name="datensatzBestehend">Zu abgleichender Datensatz Original</param>
        public void RufeListenAbgleichAuf(Stamm stamm, BasisUntersuchungsdatenPatient datensatzImport, BasisUntersuchungsdatenPatient datensatzBestehend)
        {
            // Exposes the protected list matching so the Manifestation program can merge two
            // records without running the full import.
            listenAbgleich(stamm, datensatzImport, datensatzBestehend);
        }
    }
}
