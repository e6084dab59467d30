/*
 * Wraps a Land selection in the lazily loading FauleAuswahlOption base, supplying Land.HoleLand as
 * the asynchronous loader, Land.holeOption as the synchronous one and null as the default. Each
 * public getter calls the base setzeWert before it reads Wert. setzeStandardLandAusDiction can
 * fill an empty selection from the Land stored in the application properties.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;

namespace QuaroVio.Daten.Datenstrukturen.FauleKlassen.Allgemein
{
    public class LandFaul : FauleAuswahlOption<Land>
    {
        /// <summary>
        /// Fixed German postcode length of 5, independent of the per-country plzLaenge returned by
        /// holePLZLaenge.
        /// </summary>
        public const int LAENGEPOSTLEITZAHLDEUTSCHLAND = 5;

        #region Konstruktoren

        public LandFaul() : base()
        {

        }

        public LandFaul(Land land) : base()
        {
            this.Wert = land;
        }

        #endregion

        #region Variablen und Eigenschaften

        protected override Func<System.Threading.CancellationToken, string, Task<Land>> ladeFunktionAsynchron
        {
            get { return Land.HoleLand; }
        }

        protected override Func<string, Land> ladeFunktion
        {
            get { return Land.holeOption; }
        }

        protected override Land _standardWert
        {
            get { return null; }
        }

        #endregion

        #region öffentliche Methoden

        public void setzeStandardLandAusDiction()
        {
            // A non-blank stored value is kept. Only an empty or whitespace key is replaced by the
            // configured Land, which is cast from the application property and resolved again
            // through its storage value.
            if (string.IsNullOrWhiteSpace(holeSpeicherwert()))
            {
                this.Wert = Land.holeOption(AuswahlOption.holeAuswahlSpeicherWert((Land)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.landEinrichtung]));
            }

        }

        public Land holeLand()
        {
            setzeWert();

            return Wert;
        }

        public int holePLZLaenge()
        {
            setzeWert();

            return Wert.plzLaenge;
        }

        public string holeSpeicherwertLang()
        {
            setzeWert();
            // When Wert is still null after setzeWert, it is loaded through ladeFunktion with an
            // empty key before speicherwertLang is read.
            if (Wert == null)
            {
                Wert = ladeFunktion(string.Empty);
            }

            return Wert.speicherwertLang;
        }

        
        public override string erstelleTextWordArztbrief()
        {
            this.setzeWert();

            return this.Wert != null ? this.Wert.bezeichnungLang : string.Empty;
        }

        #endregion

        #region private Routinen

        protected override void HinweisEigenschaftGeandertAbhaengigeWerte()
        {

        }


        #endregion
    }
}
