/*
 * Heading control for the tabular history that binds to its own stamm, datum and Merkmal
 * properties, whose setters raise no change notification.
 */
using System;
using System.Windows;
using System.Windows.Controls;



namespace QuaroVio.Client.Berichte.Styles.Vorlagen
{
    using QuaroVio.Allgemein.Auflistungen;
    using QuaroVio.Client.Allgemein.Funktionen;
    using QuaroVio.Daten.Datenstrukturen.Patientendaten;

    public partial class VerlaufTabellarischUeberschrift : BasisKlassen.UserControlBasisBerichte
    {
       
        public Stamm stamm { get => _stamm; set => _stamm = value; }

        public DateTime datum { get => _datum; set => _datum = value; }

        public string Merkmal { get => _merkmal; set => _merkmal = value; }

        private Stamm _stamm;
        private DateTime _datum;
        private string _merkmal;

        public VerlaufTabellarischUeberschrift()
        {
            // Set before InitializeComponent so the loaded content inherits the configured
            // language, which bindings use when formatting dates.
            this.Language = System.Windows.Markup.XmlLanguage.GetLanguage(BenutzerKonfiguration.LadeSpracheinstellung());

            InitializeComponent();
            this.DataContext = this;
            // datum defaults to the local time at construction.
            this.datum = DateTime.Now;
        }
    }
}
