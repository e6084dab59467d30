using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Strukturen;
using Microsoft.Win32;
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;

namespace QuaroVio.Client.Allgemein.BasisKlassen.ViewModels
{
    /// <summary>
    /// Generischer Viewmodel für die Verwaltung von Datenbasis-Unterklassen
    /// </summary>
    public abstract class VmDatenEingabeBasis : VmEingabeBasis
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public VmDatenEingabeBasis()
        {

        }

    }


    public abstract class VmDatenEingabeEinzeiligBasis : VmDatenEingabeBasis
    {
        private RelayCommand _pfadAuswahlKommando;

        protected abstract BasisDaten holeDatenobjekt();

        /// <summary>
        /// Command, wenn ein Pfad ausgewählt wird
        /// </summary>
        public RelayCommand pfadAuswahlKommando
        {
            get
            {
                // Created lazily once so bindings always receive the same command instance.
                if (_pfadAuswahlKommando == null)
                {
                    _pfadAuswahlKommando = new RelayCommand(pfadAuswaehlen);
                }
                return _pfadAuswahlKommando;
            }
        }

        public VmDatenEingabeEinzeiligBasis() : base()
        { }

        private delegate Boolean PfadPruefungHandler(String pfad);


        // Eine Prüfmethode bekommt den zu prüfenden Pfad als Parameter. Bei Fehler
        // gibt sie false zurück, sonst true. Per struktPfadAuswaehlen wird der Name der Methode
        // bekannt gemacht. Die Methode muss im ViewModel des Features (nicht öffentlich) geschrieben werden.
        // Die Methode holeDatenobjekt() muss auch praesent sein (wird benötigt, um an die Datenbasis zu gelangen)

        /// <summary>
        /// leere Methode, um Pfad zu prüfen - wird verwendet, wenn keine Prüfmethode angegeben ist
        /// </summary>
        /// <param name="pfad">Zu pruefender Pfad</param>
        /// <returns>Ist Pfad gültig oder ungültig</returns>
        private Boolean pruefePfadLeer(String pfad)
        {
            // Default check used when no method name is given, so every chosen folder is accepted.
            return true;
        }

        /// <summary>
        /// Übergebenen Pfad prüfen, falls vorhanden, Methode des Child-Viewmodels aufrufen
        /// </summary>
        private void pfadAuswaehlen()
        {
            struktPfadAuswaehlen pfadAuswaehlen;
            // Any other parameter type, including null, makes the command do nothing.
            if (pfadAuswahlKommando.uebergabeParameter is struktPfadAuswaehlen)
            {
                pfadAuswaehlen = (struktPfadAuswaehlen)pfadAuswahlKommando.uebergabeParameter;
                BasisDaten oDaten = this.holeDatenobjekt();
                Type typeObjekt = oDaten.GetType();
                // eigenschaft must name a public instance property of the data object holding a
                // string; the same PropertyInfo is used to read the start folder and to write the
                // result.
                PropertyInfo infoPfad = typeObjekt.GetProperty(pfadAuswaehlen.eigenschaft);

                // The current property value opens the dialog in the folder already stored, so
                // re-picking starts from there.
                var dialog = new FolderBrowserDialog()
                {
                    SelectedPath = (string)infoPfad.GetValue(oDaten),
                    ShowNewFolderButton = true
                };
                // Cancelling the dialog neither checks nor stores anything.
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    //Handler auf Methode zeigen lassen
                    PfadPruefungHandler methodePruefePfad = pruefePfadLeer;
                    if (!String.IsNullOrEmpty(pfadAuswaehlen.methodePfadPruefung))
                    {
                        // The named method is looked up as a non-public instance method on the
                        // runtime type and must match PfadPruefungHandler exactly (one String
                        // parameter, Boolean result); otherwise GetMethod returns null or
                        // CreateDelegate throws.
                        methodePruefePfad = (VmDatenEingabeEinzeiligBasis.PfadPruefungHandler)this.GetType().GetMethod(pfadAuswaehlen.methodePfadPruefung, BindingFlags.Instance | BindingFlags.NonPublic).CreateDelegate(typeof(VmDatenEingabeEinzeiligBasis.PfadPruefungHandler), this);
                    }
                    // A rejected path leaves the stored property unchanged; the check routine
                    // decides alone whether the selection is taken.
                    if (methodePruefePfad(dialog.SelectedPath))
                    {
                        infoPfad.SetValue(oDaten, dialog.SelectedPath);
                    }
                }

            }

        }

    }

    public abstract class VmDatenEingabeMehrzeiligBasis : VmDatenEingabeBasis
    {

        /// <summary>
        /// Konstruktor
        /// </summary>
        public VmDatenEingabeMehrzeiligBasis() : base() { }

    }

    public abstract class VmDatenLoeschenMitUebergabeBasis : VmDatenverwaltungBasis
    {
        public VmDatenLoeschenMitUebergabeBasis() : base() { }

    }


}
