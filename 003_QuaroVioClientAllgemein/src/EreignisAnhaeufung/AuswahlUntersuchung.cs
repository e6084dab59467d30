/*
 * Holds the choice of an examination occasion. An abstract base keeps the chosen date, the call
 * mode and the signature. AuswahlUntersuchungVerwandte adds nothing, while
 * AuswahlUntersuchungPatient adds the examination kind and the external-appointment kind.
 */
using System;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class AuswahlUntersuchungVerwandte : AuswahlUntersuchungBasis
    {
        public AuswahlUntersuchungVerwandte() : base()
        {
        }
    }

    public class AuswahlUntersuchungPatient : AuswahlUntersuchungBasis
    {
        public AuflistungenVerlauf.artUntersuchung artUntersuchung { get; set; }
        public AuflistungenTermin.terminExtern artExtern { get; set; }

        public AuswahlUntersuchungPatient() : base()
        {
        }
    }

    /// <summary>
    /// Klasse gibt den ausgewählten Untersuchungsanlasss zurück
    /// </summary>
    public abstract class AuswahlUntersuchungBasis
    {
        /// <summary>
        /// Stays DateTime.MinValue until a caller sets it, because no constructor assigns it.
        /// </summary>
        public DateTime ausgewaehltesDatum { get; set; }

        public AuflistungenEingabemasken.modusAufruf modusAufruf { get; set; }

        public Signatur signatur { get; set; }

        /// <summary>
        /// Protected, so only derived types can be created.
        /// </summary>
        protected AuswahlUntersuchungBasis()
        {
        }
    }
}
