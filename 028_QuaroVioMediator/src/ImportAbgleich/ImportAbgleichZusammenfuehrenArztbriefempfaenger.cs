using System.Windows;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Mediator.ImportAbgleich
{
    /// <summary>
    /// Klasse dient für das Zusammenspielen von Arztdatensätzen
    /// </summary>
    public class ImportAbgleichZusammenfuehrenArztbriefempfaenger : ImportAbgleichDatenBasis
    {
        protected override bool SollProtokolliertWerden { get { return false; } }
        protected override string WoerterbuchschluesselBezeichnungPerson { get { return "wbArzt"; } }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ImportAbgleichZusammenfuehrenArztbriefempfaenger()
            : base(AuflistungenPatiententransfer.artImport.zusammenspielen)
        {
        }

        /// <summary>
        /// Das Zusammenspielen der Ärzte wird vorbereitet und angestoßen
        /// </summary>
        /// <param name="arztA">1. Arzt</param>
        /// <param name="arztB">2. Arzt</param>
        public void aerzteZusammenspielen(EmpfaengerArzt arztA, EmpfaengerArzt arztB)
        {
            // Doctor A is kept and doctor B is merged into it and then deleted; the IDs are saved
            // first because B is changed before it is removed.
            int arztIdOriginal = arztA.arztID;
            int arztIdImport = arztB.arztID;
            // Merging works on existing records, so no import data path is used.
            _pfadMitDaten = string.Empty;

            // Data must be taken over before references are moved and B is deleted, otherwise B's
            // details would be lost.
            importDatenUebernehmenArzt(arztA, arztB);

            importAnpassungAerzte(arztIdImport, arztIdOriginal, false);
            // Deletion comes last, after all references to B have been moved to A's ID.
            EmpfaengerArzt.loescheArztbriefempfaenger(arztIdImport);
        }

        /// <summary>
        /// Das Überschreiben der jeweiligen Datensätze vom Arzt wird angestossen.
        /// </summary>
        /// <param name="arztOriginal">Original-Arzt</param>
        /// <param name="arztImport">Import-Arzt</param>
        private void importDatenUebernehmenArzt(EmpfaengerArzt arztOriginal, EmpfaengerArzt arztImport)
        {
            // Despite the parameter names, the record passed as import (B) is aligned with the
            // original (A) and then saved.
            arztImport.gleicheAerzteAn(arztOriginal);
            FuehreDatenangleichSonstigeDurch(arztImport, arztOriginal, arztOriginal.bezeichnungArzt);
            EmpfaengerArzt.speichereEmpfaenger(arztImport);
        }
    }
}
