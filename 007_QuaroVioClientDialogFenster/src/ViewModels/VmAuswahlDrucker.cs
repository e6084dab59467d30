using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using System;
using System.Linq;
using System.Windows;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// View-Model für das die Auswahl des Druckers
    /// </summary>
    public class VmAuswahlDrucker : VmDialogFensterAuswahlBasis
    {
        private bool _anzahlAusdruckeAnzeigen;
        /// <summary>
        /// Flag, ob Anzahl der Ausdrucke angezeigt werden soll
        /// </summary>
        public bool AnzahlAusdruckeAnzeigen
        {
            get { return _anzahlAusdruckeAnzeigen; }
            private set 
            { 
                _anzahlAusdruckeAnzeigen = value;
                // Notifies the visibility property because it depends on this flag; the setter is
                // private, so the flag is set only in the constructors.
                HinweisEigenschaftGeaendert(nameof(SichtbarkeitAnzahlAusdrucke));
            }
        }

        private int _anzahlAusdrucke;
        /// <summary>
        /// Anzahl der Ausdrucke
        /// </summary>
        public int AnzahlAusdrucke
        {
            get { return _anzahlAusdrucke; }
            set 
            { 
                _anzahlAusdrucke = value;
                HinweisEigenschaftGeaendert(nameof(AnzahlAusdrucke));
            }
        }

        /// <summary>
        /// Sichtbarkeit der Anzahl der Ausdrucke
        /// </summary>
        public Visibility SichtbarkeitAnzahlAusdrucke 
        { 
            get 
            {
                // The copy count is shown only when it was requested, a printer is selected, and
                // that printer allows more than one copy.
                if(AnzahlAusdruckeAnzeigen && DruckerAusgewaehlt != null && DruckerAusgewaehlt.MaximaleAnzahlAusdrucke > 1)
                    return Visibility.Visible;

               return Visibility.Collapsed; 
            } 
        }

        private Drucker _druckerAusgewaehlt;
        /// <summary>
        /// Gewähler Drucker
        /// </summary>
        public Drucker DruckerAusgewaehlt
        {
            get { return _druckerAusgewaehlt; }
            set 
            { 
                _druckerAusgewaehlt = value;
                // A changed printer can change the maximum copy count and with it the visibility.
                HinweisEigenschaftGeaendert(nameof(SichtbarkeitAnzahlAusdrucke));
                HinweisEigenschaftGeaendert("MaximaleAnzahlAusdrucke");
            }
        }

        private ListeDrucker _listeDrucker;
        /// <summary>
        /// Liste der Drucker
        /// </summary>
        public ListeDrucker listeDrucker
        {
            get { return _listeDrucker; }
            set { _listeDrucker = value; }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="anzahlAusdruckeAnzeigen">Flag, ob die Anzahl der Ausdrucke angezeigt werden soll</param>
        public VmAuswahlDrucker(bool anzahlAusdruckeAnzeigen)
            : this()
        {
            AnzahlAusdruckeAnzeigen = anzahlAusdruckeAnzeigen;
            DruckerAusgewaehlt = listeDrucker.HoleStandardDrucker();
        }

        /// <summary>
        /// Konstruktor (Bezeichnung des Druckers wird vorgegeben)
        /// </summary>
        /// <param name="nameDruckerAusgewaehlt">Bezeichnung des Druckers, muss eindeutig sein</param>
        public VmAuswahlDrucker(string nameDruckerAusgewaehlt)
            : this()
        {
            AnzahlAusdruckeAnzeigen = false;
            // The match ignores case; with no match DruckerAusgewaehlt becomes null, and with
            // duplicate names the first one wins. A null name throws.
            DruckerAusgewaehlt = listeDrucker.Where(x => x.bezeichnungDrucker.ToLower() == nameDruckerAusgewaehlt.ToLower()).FirstOrDefault();
        }

        /// <summary>
        /// Konstruktor wird standardmäßig aufgerufen
        /// </summary>
        private VmAuswahlDrucker()
        {
            // Every public constructor runs this first, so listeDrucker is never null in them.
            listeDrucker = ListeDrucker.ladeDrucker();
        }
    }
}
