/*
 * Holds the template list passed in for reordering, lets the user sort it alphabetically and
 * confirms the dialog. The list is exposed through LstArztbriefvorlage. After an alphabetic sort,
 * that property points to a new list object, so the caller must read the result from the property
 * rather than from the list it passed in. Confirming only sets dialogErgebnis to true.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief;
using System.Collections.Generic;
using System.Windows;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// View-Model für das Sortieren der Arztbriefvorlagen
    /// </summary>
    public class VmArztbriefvorlagenSortierung : VmDialogFensterBasis
    {
        private WordvorlageListe _lstArztbriefvorlage;
        /// <summary>
        /// Liste der Arztbriefvorlagen
        /// </summary>
        public WordvorlageListe LstArztbriefvorlage
        {
            get { return _lstArztbriefvorlage; }
            set
            {
                _lstArztbriefvorlage = value;
                HinweisEigenschaftGeaendert(nameof(LstArztbriefvorlage));
            }
        }

        private RelayCommand _kommandoSortierungUebernehmen;
        /// <summary>
        /// Befehl zum Übernehmen der Sortierung
        /// </summary>
        public RelayCommand KommandoSortierungUebernehmen
        {
            get 
            {
                // Created on first access and cached, so the binding keeps one command instance.
                if (_kommandoSortierungUebernehmen == null)
                    _kommandoSortierungUebernehmen = new RelayCommand(() => uebernehmeSortierung());

                return _kommandoSortierungUebernehmen;
            }
        }

        private RelayCommand _kommandoSortierungAlphabetisch;
        /// <summary>
        /// Befehl zum Sortieren nach dem Alphabet
        /// </summary>
        public RelayCommand KommandoSortierungAlphabetisch 
        {
            get
            {
                if (_kommandoSortierungAlphabetisch == null)
                    _kommandoSortierungAlphabetisch = new RelayCommand(() => sortiereAlphabetisch());

                return _kommandoSortierungAlphabetisch;
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="lstWordvorlagen">Vorlagenliste</param>
        public VmArztbriefvorlagenSortierung(WordvorlageListe lstWordvorlagen)
        {
            // Stores the caller's list object itself, not a copy, so it stays the same instance
            // until an alphabetic sort replaces it.
            LstArztbriefvorlage = lstWordvorlagen;
        }

        /// <summary>
        /// Übernehme die Sortierung
        /// </summary>
        private void uebernehmeSortierung()
        {
            // Only marks the dialog as confirmed; the order taken over is whatever
            // LstArztbriefvorlage holds at that moment.
            dialogErgebnis = true;
        }

        /// <summary>
        /// Sortiere alphabetisch
        /// </summary>
        private void sortiereAlphabetisch()
        {
            LstArztbriefvorlage.SortiereAlphabetisch();

            // Copying into a new list and assigning it through the setter raises the change
            // notification with a new reference, so bound views re-read the sorted order instead
            // of keeping the old display.
            WordvorlageListe lstSortiert = new WordvorlageListe();
            lstSortiert.AddRange(LstArztbriefvorlage);

            LstArztbriefvorlage = lstSortiert;
        }
    }
}
