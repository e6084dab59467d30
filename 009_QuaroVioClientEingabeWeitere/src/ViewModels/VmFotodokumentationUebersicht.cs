using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.EingabeWeitere.BasisKlassen;
using Prism.Events;
using System.Windows;

namespace QuaroVio.Client.EingabeWeitere.ViewModels
{
    /// <summary>
    /// Das ViewModel für die <b>Übersicht der Fotodokumentationen</b>.
    /// </summary>
    public class VmFotodokumentationUebersicht : VmFotodokumentationVerwaltungBasis
    {
        /// <summary>
        /// Setzt die <see cref="ButtonZuordnungSichtbar"/> für diese Klasse auf Collapsed zurück.
        /// </summary>
        public override Visibility ButtonZuordnungSichtbar => Visibility.Collapsed;

        /// <summary>
        /// Initialisierung der Klasse, erstellt die Listen und lädt die entsprechenden Inhalte.
        /// </summary>
        public VmFotodokumentationUebersicht()
        {
        }

        /// <summary>
        /// Das Kommando <b>Eingabe abbrechen</b>.
        /// </summary>
        protected override void eingabeAbbrechen()
        {
            // Sends the full, possibly changed list back to the caller before closing, so that the
            // caller takes over every change made here.
            PubSubEvent<FotodokumentationAktualisierung> ereignis = PrismObjekte.eventAggregator.GetEvent<PubSubEvent<FotodokumentationAktualisierung>>();
            FotodokumentationAktualisierung uebergabeObjekt = new FotodokumentationAktualisierung(LstfotodokumentationAlle);
            ereignis.Publish(uebergabeObjekt);

            schliesseModul();
        }
    }
}
