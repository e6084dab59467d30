/*
 * Sets up a dialog that compares a local cost bearer with an external one. The constructor stores
 * both records and loads the "VlgKostentraegerVergleich" template through the base class. It then
 * binds the external record to data context A and the local record to data context B. Finally it
 * fills the heading and the confirmation question from language-file strings.
 */
using System.Windows;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Transfer;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.DialogFenster.BasisKlassen;

namespace QuaroVio.Client.DialogFenster.ViewModels.Transfer
{
    public class VmKostentraegerVergleich : VmDatenabgleichBasis
    {
        #region Felder

        private Kostentraeger _kostentraegerLokal;
        private Kostentraeger _kostentraegertExtern;

        #endregion

        #region Eigenschaften

        public Kostentraeger kostentraegerLokal
        {
            get => _kostentraegerLokal;
            private set => _kostentraegerLokal = value;
        }

        public Kostentraeger kostentraegerExtern
        {
            get => _kostentraegertExtern;
            private set => _kostentraegertExtern = value;
        }

        #endregion

        #region Konstruktoren

        public VmKostentraegerVergleich(Kostentraeger kostentraegerA, Kostentraeger kostentraegerB)
        {
            kostentraegerLokal = kostentraegerA;
            kostentraegerExtern = kostentraegerB;
            ladeVorlage("VlgKostentraegerVergleich");
            // The mapping is crossed: the first constructor argument (local) ends up in context B,
            // and the second (external) in context A.
            datenKontextA = kostentraegerExtern;
            datenKontextB = kostentraegerLokal;
            ueberschrift = SprachDateien.ladeZeichenKetten("wbZusammenfuehrenKostentraeger");
            textNachfrage = SprachDateien.ladeZeichenKetten("wbZusammenfuehrenNachfrage");
        }
        #endregion
    }
}
