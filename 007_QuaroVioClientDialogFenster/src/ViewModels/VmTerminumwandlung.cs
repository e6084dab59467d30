/*
 * Prepares the choice of a new examination type for an appointment being converted. The
 * constructor records the current type and the date, then loads the follow-up examination types
 * and removes the current one. This way the current type cannot be chosen again. Setting
 * TerminArtNeu also sets ArtNeu through TerminArt.holeArt, and kannAusgewaehltWerden allows the
 * selection only once a TerminArtNeu is set.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using System;
using System.Runtime.CompilerServices;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    public class VmTerminumwandlung : VmDialogFensterAuswahlBasis
    {
        #region Eigenschaften – XAML

        private AuflistungenVerlauf.artUntersuchung _artBisher;

        public AuflistungenVerlauf.artUntersuchung ArtBisher
        {
            get { return _artBisher; }
            set
            {
                _artBisher = value;
                HinweisEigenschaftGeaendert("ArtBisher");
            }
        }

        private AuflistungenVerlauf.artUntersuchung _artNeu;

        public AuflistungenVerlauf.artUntersuchung ArtNeu
        {
            get { return _artNeu; }
            set
            {
                _artNeu = value;
                HinweisEigenschaftGeaendert("ArtNeu");
            }
        }

        private DateTime _untersuchungsdatum;

        public DateTime Untersuchungsdatum
        {
            get { return _untersuchungsdatum; }
            set
            {
                _untersuchungsdatum = value;
                HinweisEigenschaftGeaendert("Untersuchungsdatum");
            }
        }

        /// <summary>
        /// Has no setter and no change notification; ladeListeArtUntersuchung fills it once and
        /// afterwards it is only changed in place.
        /// </summary>
        private TerminArtListe _lstArtVerlaufsuntersuchung;

        public TerminArtListe lstArtVerlaufsuntersuchung
        {
            get { return _lstArtVerlaufsuntersuchung; }
        }

        private TerminArt _terminArtNeu;

        public TerminArt TerminArtNeu
        {
            get { return _terminArtNeu; }
            set
            {
                _terminArtNeu = value;
                HinweisEigenschaftGeaendert("TerminArtNeu");
                // ArtNeu is derived here, so setting TerminArtNeu raises notifications for both
                // properties, TerminArtNeu first.
                ArtNeu = TerminArt.holeArt(value);
            }
        }

        #endregion Eigenschaften – XAML

        #region Konstruktoren

        public VmTerminumwandlung(AuflistungenVerlauf.artUntersuchung artBisher, DateTime datum)
        {
            ArtBisher = artBisher;
            Untersuchungsdatum = datum;
            // Must run after ArtBisher is set, because the removal uses it.
            ladeListeArtUntersuchung();
        }

        #endregion // Konstruktoren


        #region private Methoden

        private void ladeListeArtUntersuchung()
        {
            _lstArtVerlaufsuntersuchung = TerminArt.ladeListeArtVerlaufsuntersuchung();
            // entferneElement receives the artUntersuchung value ArtBisher, not a TerminArt
            // object.
            lstArtVerlaufsuntersuchung.entferneElement(ArtBisher);
        }

        /// <summary>
        /// Es muss auf jeden Fall eine neue Terminart angegeben werden
        /// </summary>
        protected override bool kannAusgewaehltWerden()
        {
            return TerminArtNeu != null;
        }
        #endregion // private Methoden
    }
}
