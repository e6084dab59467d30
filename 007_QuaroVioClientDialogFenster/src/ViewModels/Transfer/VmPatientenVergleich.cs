/*
 * Builds the view model for a side-by-side comparison of a local and an external patient record.
 * It loads the "vlgPatientenVergleich" template and hands the external record to data context A
 * and the local one to B. The similarity score chosen by the caller decides the wording. Any score
 * other than keine turns the dialog into an identification question with a likelihood message.
 * With keine it shows the merge heading and merge question instead.
 */
using System.Windows;
using QuaroVio.Allgemein.AttributKlassen.Datenaustausch;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Arztstatus;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Funktionen.Verzeichnisstruktur;

namespace QuaroVio.Client.DialogFenster.ViewModels.Transfer
{
    /// <summary>
    /// ViewModel für den Vergleich unterschiedlicher Patienten (A) beim Import aus einer Quelle (B).
    /// </summary>
    public class VmPatientenVergleich : VmDatenabgleichBasis
    {
        #region Eigenschaften

        private readonly Stamm _patientLokal;
        /// <summary>
        /// Getter für den lokalen Patienten.
        /// </summary>
        public Stamm patientLokal
        {
            get
            {
                return _patientLokal;
            }
        }

        private readonly Stamm _patientExtern;
        /// <summary>
        /// Getter für den externen Patienten.
        /// </summary>
        public Stamm patientExtern
        {
            get
            {
                return _patientExtern;
            }
        }

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Convenience constructor that forwards keine as the similarity, so a dialog built this
        /// way always gets the merge wording and never the likelihood message.
        /// </summary>
        public VmPatientenVergleich(Stamm patientA, Stamm patientB) : this(patientA, patientB, AuflistungenStammdaten.scoreVergleichAehnlichkeit.keine)
        {
        }

        /// <summary>
        /// Konstruktor für den Vergleich zweier Patienten.
        /// </summary>
        /// <param name="patLokal">Der Patient A zum Vergleich.</param>
        /// <param name="patExtern">Der Patient B zum Vergleich.</param>
        public VmPatientenVergleich(Stamm patLokal, Stamm patExtern, AuflistungenStammdaten.scoreVergleichAehnlichkeit aehnlichkeitPatienten)
        {
            _patientLokal = patLokal;
            _patientExtern = patExtern;

            ladeVorlage("vlgPatientenVergleich");

            // External goes to A and local to B, the reverse of the constructor's parameter order,
            // so swapping these two lines swaps the records' roles in the base class.
            datenKontextA = patientExtern;
            datenKontextB = patientLokal;

            if(aehnlichkeitPatienten != AuflistungenStammdaten.scoreVergleichAehnlichkeit.keine)
            {
                ueberschrift = SprachDateien.ladeZeichenKetten("wbPatientIdentifizieren");
                textNachfrage = SprachDateien.ladeZeichenKetten("wbPatientIdentischNachfrage");
                // The similarity enum is turned into its dictionary text and substituted into the
                // likelihood message; meldungGleichheit is only assigned in this branch, so with
                // keine it keeps whatever value the base class holds.
                meldungGleichheit = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungPatientenIdentischWahrscheinlichkeit", SprachDateien.ladeWoerterbuchEintragAusEnum(aehnlichkeitPatienten));
            }
            else
            {
                ueberschrift = SprachDateien.ladeZeichenKetten("wbPatientenZusammenfuehren");
                textNachfrage = SprachDateien.ladeZeichenKetten("wbPatientenZusammenfuehrenNachfrage");
            }
        }

        #endregion
    }
}
