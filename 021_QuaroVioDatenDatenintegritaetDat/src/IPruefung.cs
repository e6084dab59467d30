/*
 * Declares the contract for one data-integrity check: its subheading and error texts, success and
 * selection flags, a protocol for checking and one for cleanup, and the patient and record lists
 * it works on.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenDatenintegritaet;
using QuaroVio.Allgemein.Funktionen.Protokollierung;
using static QuaroVio.Allgemein.Konstanten.IndizierungStrukturen;

namespace QuaroVio.Daten.Datenintegritaet.Datenstrukturen
{
    public interface IPruefung
    {
        #region Eigenschaften

        string TextZwischenueberschrift { get; }

        string TextFehler { get; }

        bool IstErfolgreich { get; set; }

        bool AllePatientenSelektiert { get; set; }

        bool SollProtokollErstelltWerden { get;}

        Protokoll ProtokollPruefung { get; set; }

        Protokoll ProtokollBereinigung { get; set; }

        DatenintegritaetPatientListe ListePatient { get; set; }

        DatenintegritaetDatensatzListe ListeDatensaetze { get; set; }

        #endregion


        #region Methoden

        void StartePruefung();

        void BereitePatientenlisteAuf();

        /// <summary>
        /// Returns an Erfolgsmeldung, whose values Erfolg, Fehler and Abbruch let a caller tell a
        /// cancelled cleanup from a failed one.
        /// </summary>
        Erfolgsmeldung FuehreBereinigungDurch();

        bool SindPatientenSelektiert();
        #endregion
    }
}
