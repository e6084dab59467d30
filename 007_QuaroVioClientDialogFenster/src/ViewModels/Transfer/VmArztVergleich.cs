using System.Windows;
using QuaroVio.Allgemein.AttributKlassen.Datenaustausch;
using QuaroVio.Allgemein.Funktionen.Sonstiges;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Arztstatus;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Client.DialogFenster.ViewModels.Transfer
{
    /// <summary>
    /// ViewModel für das Vergleichen zweier Ärzte.
    /// </summary>
    public class VmArztVergleich : VmDatenabgleichBasis
    {
        #region Eigenschaften

        private EmpfaengerArzt _arztLokal;
        /// <summary>
        /// Getter und Setter für den lokalen Arzt.
        /// </summary>
        public EmpfaengerArzt arztLokal
        {
            get { return _arztLokal; }
            private set { _arztLokal = value; }
        }

        private EmpfaengerArzt _arztExtern;
        /// <summary>
        /// Getter und Setter für den externen Arzt.
        /// </summary>
        public EmpfaengerArzt arztExtern
        {
            get { return _arztExtern; }
            private set { _arztExtern = value; }
        }

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Konstruktor für den Vergleich zweier Ärzte.
        /// </summary>
        /// <param name="arztA">Der erste Arzt A zum Vergleich.</param>
        /// <param name="arztB">Der zweite Arzt B zum Vergleich.</param>
        public VmArztVergleich(EmpfaengerArzt arztA, EmpfaengerArzt arztB)
        {
            // The parameter order is kept as given: arztA becomes the local physician and arztB
            // the external one.
            arztLokal = arztA;
            arztExtern = arztB;

            // The template is loaded before the data contexts and texts are set.
            ladeVorlage("VlgArztVergleich");

            // Side A of the comparison shows the external physician and side B the local one, so
            // the columns are reversed against the constructor parameters.
            datenKontextA = arztExtern;
            datenKontextB = arztLokal;

            ueberschrift = SprachDateien.ladeZeichenKetten("wbZusammenfuehrenAerzte");
            textNachfrage = SprachDateien.ladeZeichenKetten("wbZusammenfuehrenNachfrage");
        }

        #endregion
    }
}
