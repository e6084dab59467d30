using System.Windows;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Mediator.ImportAbgleich
{
    /// <summary>
    /// Klasse dient für das Zusammenspielen von Kostenträgerdatensätzen
    /// </summary>
    public class ImportAbgleichZusammenfuehrenKostentraeger : ImportAbgleichDatenBasis
    {
        protected override bool SollProtokolliertWerden { get { return false; } }
        protected override string WoerterbuchschluesselBezeichnungPerson { get { return "wbKostentraeger"; } }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ImportAbgleichZusammenfuehrenKostentraeger()
            : base(AuflistungenPatiententransfer.artImport.zusammenspielen)
        {
        }

        /// <summary>
        /// Das Zusammenspielen der Kostenträger wird vorbereitet und angestoßen
        /// </summary>
        /// <param name="kostentraegerA">1. Kostenträger</param>
        /// <param name="kostentraegerB">2. Kostenträger</param>
        public void kostentraegerZusammenspielen(Kostentraeger kostentraegerA, Kostentraeger kostentraegerB)
        {
            // Payer A is kept and payer B is merged into it and removed; both IDs are read before
            // B is changed.
            int kostentraegerIdOriginal = kostentraegerA.kostentraegerId;
            int kostentraegerIdImport = kostentraegerB.kostentraegerId;
            // No import file path exists for a merge of existing records.
            _pfadMitDaten = string.Empty;

            importDatenUebernehmenKostentraeger(kostentraegerA, kostentraegerB);

            // References to B are moved to A's ID before B is deleted, so no record is left
            // pointing to a removed payer.
            importAnpassungKostentraeger(kostentraegerIdImport, kostentraegerIdOriginal, false);
            Kostentraeger.loescheKostentraeger(kostentraegerIdImport);
        }

        /// <summary>
        /// Das Überschreiben der jeweiligen Datensätze vom Kostenträger wird angestossen.
        /// </summary>
        /// <param name="kostentraegerOriginal">Original-Kostenträger</param>
        /// <param name="kostentraegerImport">Import-Kostenträger</param>
        private void importDatenUebernehmenKostentraeger(Kostentraeger kostentraegerOriginal, Kostentraeger kostentraegerImport)
        {
            // The record passed as import is aligned with the original and saved, so the combined
            // data lands in B's object.
            kostentraegerImport.gleicheKostentraegerAn(kostentraegerOriginal);
            FuehreDatenangleichSonstigeDurch(kostentraegerImport, kostentraegerOriginal, kostentraegerOriginal.ausgabeAbgleich);
            Kostentraeger.speichereKostentraeger(kostentraegerImport);
        }
    }
}
