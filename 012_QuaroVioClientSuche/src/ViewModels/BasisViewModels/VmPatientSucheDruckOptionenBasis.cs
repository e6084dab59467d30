/*
 * Adds a number-of-copies setting and a menu key on top of the print base. The count is exposed as
 * a string for binding and stored in the base's _anzahlAusdrucke, which druckeBericht passes on
 * with the selection.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenSuche;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using Prism.Events;
using System;

namespace QuaroVio.Client.Suche.ViewModels.BasisViewModels
{
    public abstract class VmPatientSucheDruckOptionenBasis : VmPatientSucheDruckBasis
    {

        #region Properties

        #region anzahlAusdrucke
        public String AnzahlAusdrucke
        {
            set
            {
                // Convert.ToInt32 turns null into 0. Text that is not an integer throws a
                // FormatException, and the stored count stays unchanged.
                _anzahlAusdrucke = Convert.ToInt32(value);
                HinweisEigenschaftGeaendert("AnzahlAusdrucke");
            }

            get => _anzahlAusdrucke.ToString();
        }
        #endregion anzahlAusdrucke
        #endregion Properties

        /// <summary>
        /// Names the menu that belongs to views with print options.
        /// </summary>
        protected override string BezeichnungMenue => "MnPatientSucheDruckoptionen";
        #region Konstruktor
        public VmPatientSucheDruckOptionenBasis(suchmaske artSuche) : base(artSuche)
        {
            // Replaces the subscription made in the base constructor, so the handler runs once.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<DruckAuswahlBasis>>().Unsubscribe(beiDruckGewaehlt);
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<DruckAuswahlBasis>>().Subscribe(beiDruckGewaehlt);
        }
        #endregion Konstruktor
    }
}
