/*
 * Backs a folder picker that shows the drives as a tree and preselects a given path. The
 * constructor splits the previous path at the directory separator and finds the drive whose name
 * equals the first segment plus the separator. It then walks down the tree one segment at a time,
 * expanding each matching folder, and selects the last one reached. The selection lives in the
 * static VmTreeViewItemBasis._selektiertesElement, which both the enabling check and auswaehlen
 * read.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Client.DialogFenster.DatenModel;
using QuaroVio.Client.DialogFenster.ViewModels.TreeViewViewModels;
using static QuaroVio.Proxy.ServerStatisch;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    public class VmPfadAuswahl : VmDialogFensterAuswahlBasis
    {
        #region Membervariablen

        private List<VmTreeViewLaufwerk> _listeLaufwerke;

        private string _selektierterPfad;

        #endregion

        #region Eigenschaften

        public List<VmTreeViewLaufwerk> listeLaufwerke
        {
            get => _listeLaufwerke;
            set
            {
                _listeLaufwerke = value;

                HinweisEigenschaftGeaendert(nameof(listeLaufwerke));
            }
        }

        /// <summary>
        /// Holds the incoming path until auswaehlen replaces it with the selected element's text;
        /// it raises no change notification.
        /// </summary>
        public string selektierterPfad
        {
            get => _selektierterPfad;
            set => _selektierterPfad = value;
        }

        #endregion

        #region Konstruktor

        public VmPfadAuswahl(string pfadBisher) : base()
        {

            selektierterPfad = pfadBisher;

            List<VmTreeViewLaufwerk> tmpListe = new List<VmTreeViewLaufwerk>();

            funktionenClient.ladeFestplatten().ForEach(x => tmpListe.Add(new VmTreeViewLaufwerk(new Laufwerk(x.Name, x.DriveType))));

            listeLaufwerke = tmpListe;

            // On Windows, for example, C:\Daten\Berichte splits into the segments C:, Daten and
            // Berichte.
            List<string> unterverzeichnisse = pfadBisher.Split(Path.DirectorySeparatorChar).ToList();

            // Drive names end with the separator, so it is appended before comparing; if no drive
            // matches, nothing is expanded or selected.
            VmTreeViewLaufwerk wurzel = (listeLaufwerke.Where(x => x.nameLaufwerk == unterverzeichnisse[0] + Path.DirectorySeparatorChar).FirstOrDefault());

            if (wurzel != null)
            {
                wurzel.istAusgeklappt = true;

                VmTreeViewVerzeichnis aktuell = null;

                // A bare drive root has no folders to walk, so aktuell stays null and nothing
                // below the drive gets selected.
                if (selektierterPfad != (unterverzeichnisse[0] + Path.DirectorySeparatorChar))
                {

                    unterverzeichnisse.RemoveAt(0);

                    Int32 position = 0;

                    foreach (string unterverzeichnis in unterverzeichnisse)
                    {
                        // The first folder is looked up among the drive's children, and each later
                        // one among the children of the previous match.
                        if (position == 0)
                        { 
                            aktuell = (VmTreeViewVerzeichnis) wurzel.kinder.Where(abgleichVerzeichnis(unterverzeichnis)).FirstOrDefault();

                        }
                        else
                        {
                            aktuell = (VmTreeViewVerzeichnis) aktuell.kinder.Where(abgleichVerzeichnis(unterverzeichnis)).FirstOrDefault();
                        }

                        // A segment without a matching child sets aktuell to null, so the
                        // selection step below is skipped while folders already expanded stay
                        // expanded.
                        if (aktuell == null) break;

                        position = position + 1;

                        aktuell.istAusgeklappt = true;
                    }
                }

                if (aktuell != null)
                {
                    // The target folder is selected but shown collapsed; storing it in the static
                    // field makes it the element that auswaehlen reads.
                    aktuell.istAusgeklappt = false;
                    aktuell.istSelektiert = true;

                    VmTreeViewItemBasis._selektiertesElement = aktuell;
                }
            }
        }

        /// <summary>
        /// Erstellen einer Methode für den Vergleich des Verzeichnisnamens bei Suche des entsprechenden TreeViewItems
        /// mit dem erstellten Pfad
        /// </summary>
        /// <param name="vz">Der zu suchende Verzeichnisname</param>
        private Func<VmTreeViewItemBasis, bool> abgleichVerzeichnis(string vz)
        {
            // Casts each child to VmTreeViewVerzeichnis and compares names with string equality,
            // so case must match exactly.
            return (x) => (((VmTreeViewVerzeichnis)x).nameVerzeichns == vz);
        }
        #endregion

        #region Kommando-Routinen

        protected override void auswaehlen()
        {
            // The chosen path is the ToString text of the selected tree element.
            selektierterPfad = VmTreeViewItemBasis._selektiertesElement.ToString();

            dialogErgebnis = true;
        }

        protected override bool kannAusgewaehltWerden()
        {
            // True as soon as any element is selected, including one preselected by the
            // constructor.
            return (VmTreeViewItemBasis._selektiertesElement != null);
        }

        #endregion
    }
}
