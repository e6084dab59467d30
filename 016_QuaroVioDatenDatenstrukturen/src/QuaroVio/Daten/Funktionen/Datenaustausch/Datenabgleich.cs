/*
 * Holds one field being compared between a database record and an imported record: its two string
 * values, a display label, the reflected property, how the user is to be asked, and the two source
 * records. The user's choice lives in two flags, SollBehaltenWerden and SollErsetztWerden. Setting
 * either one true clears the other, and every flag change raises PropertyChanged so bound views
 * update. ArtAbgleichWert condenses the flags into one enum value. Merkmal builds the name shown
 * for the field.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Datenstrukturen;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;

namespace QuaroVio.Daten.Funktionen.Datenaustausch
{
    [DebuggerDisplay("Feld = {beschriftung}")]
    public class Datenabgleich : INotifyPropertyChanged
    {
        /// <summary>
        /// Reflected property this entry stands for; the constructors without a PropertyInfo
        /// parameter leave it null, so Merkmal then depends on beschriftung being filled.
        /// </summary>
        private PropertyInfo _eigenschaft;
        private string _wertDatenbank;
        private string _wertImport;
        private string _beschriftung;
        private AuflistungenPatiententransfer.artAbgleichNachfrageBenutzer _artNachfrageAbgleich;
        private bool _sollBehaltenwerden;
        private bool _sollErsetztwerden;
        private BasisEingabe _datensatzDatenbank;
        private BasisEingabe _datensatzImport;
        /// <summary>
        /// Starts empty rather than null, meaning Merkmal appends no suffix unless one is set.
        /// </summary>
        private string _merkmalZusatz = string.Empty;

        public PropertyInfo eigenschaft
        {
            get { return _eigenschaft; }
            set { _eigenschaft = value; }
        }

        public string wertDatenbank
        {
            get { return _wertDatenbank; }
            set { _wertDatenbank = value; }
        }

        public string wertImport
        {
            get { return _wertImport; }
            set { _wertImport = value; }
        }

        public string beschriftung
        {
            get { return _beschriftung; }
            set { _beschriftung = value; }
        }

        public string merkmalZusatz
        {
            get { return _merkmalZusatz; }
            set { _merkmalZusatz = value; }
        }

        public AuflistungenPatiententransfer.artAbgleichNachfrageBenutzer artNachfrageAbgleich
        {
            get { return _artNachfrageAbgleich; }
            set { _artNachfrageAbgleich = value; }
        }

        /// <summary>
        /// Setting true clears SollErsetztWerden through its setter; that setter's call back here
        /// passes false, so the mutual calls stop after one step. Events arrive as
        /// SollErsetztWerden first, then SollBehaltenWerden. Setting false leaves the other flag
        /// alone, so both may be false.
        /// </summary>
        public bool SollBehaltenWerden
        {
            get { return _sollBehaltenwerden; }
            set
            {
                _sollBehaltenwerden = value;
                if (_sollBehaltenwerden)
                    SollErsetztWerden = false;
                HinweisEigenschaftGeaendert("SollBehaltenWerden");
            }
        }

        /// <summary>
        /// Mirror of SollBehaltenWerden: true clears the keep flag via its setter, which raises its
        /// own event before this one.
        /// </summary>
        public bool SollErsetztWerden
        {
            get { return _sollErsetztwerden; }
            set
            {
                _sollErsetztwerden = value;
                if (_sollErsetztwerden)
                    SollBehaltenWerden = false;
                HinweisEigenschaftGeaendert("SollErsetztWerden");
            }
        }

        /// <summary>
        /// Merkmal ist die Bezeichnung des abzugleichenden Wertes
        /// </summary>
        public string Merkmal
        {
            get
            {
                // Example: beschriftung "Name" with merkmalZusatz "Mutter" gives "Name (Mutter)";
                // an empty or null beschriftung falls back to the property name, e.g. "Nachname".
                string r = beschriftung;
                if (String.IsNullOrEmpty(r))
                {
                    r = eigenschaft.Name;
                }

                if (!merkmalZusatz.Equals(String.Empty))
                    r = r + " (" + _merkmalZusatz + ")";

                return r;
            }
        }

        public AuflistungenPatiententransfer.artAbgleichWert ArtAbgleichWert
        {
            // Derived from the two flags and not announced by its own PropertyChanged event. If
            // neither flag is set, the result is nichtGesetzt.
            get
            {
                AuflistungenPatiententransfer.artAbgleichWert r = AuflistungenPatiententransfer.artAbgleichWert.nichtGesetzt;

                // Keep is checked first, though the setters never let both flags be true at once.
                if (SollBehaltenWerden)
                    r = AuflistungenPatiententransfer.artAbgleichWert.datenbank;
                else if (SollErsetztWerden)
                    r = AuflistungenPatiententransfer.artAbgleichWert.import;

                return r;
            }
        }

        public BasisEingabe DatensatzDatenbank
        {
            get { return _datensatzDatenbank; }
            set { _datensatzDatenbank = value; }
        }

        public BasisEingabe DatensatzImport
        {
            get { return _datensatzImport; }
            set { _datensatzImport = value; }
        }

        /// <summary>
        /// Passes no PropertyInfo and sets neither flag, so ArtAbgleichWert stays nichtGesetzt and
        /// both source records remain null.
        /// </summary>
        public Datenabgleich(string anzeigeText, string datenbankWert, string importWert, AuflistungenPatiententransfer.artAbgleichNachfrageBenutzer artAbgleich)
            : this(null, anzeigeText, datenbankWert, importWert, artAbgleich)
        {
        }

        /// <summary>
        /// Same as the short form, then also stores the two records the values were taken from.
        /// </summary>
        public Datenabgleich(string anzeigeText, string datenbankWert, string importWert, AuflistungenPatiententransfer.artAbgleichNachfrageBenutzer artAbgleich, BasisEingabe datensatzDatenbank, BasisEingabe datensatzImport)
            : this(null, anzeigeText, datenbankWert, importWert, artAbgleich)
        {
            DatensatzDatenbank = datensatzDatenbank;
            DatensatzImport = datensatzImport;
        }

        /// <summary>
        /// Assigns through the properties; no flag is touched, so the entry reports nichtGesetzt
        /// until a choice is made.
        /// </summary>
        public Datenabgleich(PropertyInfo objektEigenschaft, string anzeigeText, string datenbankWert, string importWert, AuflistungenPatiententransfer.artAbgleichNachfrageBenutzer artAbgleichNachfrageBenutzer)
        {
            eigenschaft = objektEigenschaft;
            wertDatenbank = datenbankWert;
            wertImport = importWert;
            beschriftung = anzeigeText;
            artNachfrageAbgleich = artAbgleichNachfrageBenutzer;
        }

        /// <summary>
        /// Presets the choice, so for datenbank or import ArtAbgleichWert afterwards returns the
        /// value passed in.
        /// </summary>
        public Datenabgleich(PropertyInfo objektEigenschaft, string anzeigeText, string datenbankWert, string importWert, AuflistungenPatiententransfer.artAbgleichNachfrageBenutzer artAbgleichNachfrageBenutzer, AuflistungenPatiententransfer.artAbgleichWert artAbgleichWert)
        {
            eigenschaft = objektEigenschaft;
            wertDatenbank = datenbankWert;
            wertImport = importWert;
            beschriftung = anzeigeText;
            artNachfrageAbgleich = artAbgleichNachfrageBenutzer;

            // Any value other than datenbank or import leaves both flags false. Events
            // raised here reach no subscribers yet.
            switch (artAbgleichWert)
            {
                case AuflistungenPatiententransfer.artAbgleichWert.datenbank:
                    SollBehaltenWerden = true;
                    break;
                case AuflistungenPatiententransfer.artAbgleichWert.import:
                    SollErsetztWerden = true;
                    break;
            }
        }

        /// <summary>
        /// Both flag setters call this after storing their value; with no subscribers it does
        /// nothing.
        /// </summary>
        protected void HinweisEigenschaftGeaendert(string eigenschaft)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(eigenschaft));
        }

        #region Implementierung von INotifyPropertyChanged

        /// <summary>
        /// Only the two flag setters raise this; changes to values, labels, records or
        /// ArtAbgleichWert are not announced.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }

}
