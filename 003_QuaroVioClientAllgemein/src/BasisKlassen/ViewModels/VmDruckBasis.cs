namespace QuaroVio.Client.Allgemein.BasisKlassen.ViewModels
{
    /// <summary>
    /// Basis der Viewmodels eines Ausdrucks, die die Druckvorlagen als Datenkontext bekommen.
    /// </summary>
    public partial class VmDruckBasis : VmClientBasis
    {
        private bool _angabeSweetZentrum;

        /// <summary>
        /// Druckt der Ausdruck die Angaben eines SWEET-Zentrums (von ladeAngabeSweetZentrum gesetzt)
        /// </summary>
        public bool angabeSweetZentrum
        {
            get { return _angabeSweetZentrum; }
            set
            {
                _angabeSweetZentrum = value;
                HinweisEigenschaftGeaendert(nameof(angabeSweetZentrum));
            }
        }

        /// <summary>
        /// Lädt für den Ausdruck, ob die Einrichtung ein SWEET-Zentrum ist
        /// </summary>
        protected void ladeAngabeSweetZentrum()
        {
            angabeSweetZentrum = istSWEETZentrum;
        }
    }
}
