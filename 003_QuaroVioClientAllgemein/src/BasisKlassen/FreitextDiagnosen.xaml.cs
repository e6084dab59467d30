/*
 * Declares the bindable inputs of a free-text diagnosis control: a diagnosis list, a diagnosis
 * kind, a text value, a flag, a caption, a text-module category, and seven RelayCommand properties
 * for ICD catalogue, ICD search, top-10, editing, deleting and structured takeover. The class
 * holds no logic of its own; all values arrive through WPF bindings or setters. Each CLR property
 * only forwards to SetValue and GetValue, because bindings and XAML write the dependency property
 * directly and skip the wrapper, so code added to a setter would not run for bound values.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    public class FreitextDiagnosen : UserControl
    {
        #region Eigenschaften --------------------------------------------------------------------

        /// <summary>
        /// The default is null. List&lt;T&gt; raises no change notification, so bound views refresh
        /// only when a new list is assigned, not when items are added to or removed from the
        /// current one.
        /// </summary>
        public static DependencyProperty DiagnosenProperty = DependencyProperty.Register("Diagnosen", typeof(List<Diagnose>), typeof(FreitextDiagnosen), new PropertyMetadata(null));
        public List<Diagnose> Diagnosen
        {
            set { SetValue(DiagnosenProperty, value); }
            get { return (List<Diagnose>)GetValue(DiagnosenProperty); }
        }

        /// <summary>
        /// Defaults to Die_Ueberschrift until a binding or setter supplies another value.
        /// </summary>
        public static DependencyProperty DiagnoseArtProperty = DependencyProperty.Register("DiagnoseArt", typeof(ArtDiagnose), typeof(FreitextDiagnosen), new FrameworkPropertyMetadata(ArtDiagnose.Die_Ueberschrift));
        public ArtDiagnose DiagnoseArt
        {
            set { SetValue(DiagnoseArtProperty, value); }
            get { return (ArtDiagnose)GetValue(DiagnoseArtProperty); }
        }

        /// <summary>
        /// Defaults to an empty string rather than null, so readers need no null check until null
        /// is set explicitly.
        /// </summary>
        public static DependencyProperty WertProperty = DependencyProperty.Register("Wert", typeof(string), typeof(FreitextDiagnosen), new FrameworkPropertyMetadata(string.Empty));
        public string Wert
        {
            set { SetValue(WertProperty, value); }
            get { return (string)GetValue(WertProperty); }
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        public static DependencyProperty IstDiagnoseProperty = DependencyProperty.Register("IstDiagnose", typeof(bool), typeof(FreitextDiagnosen), new FrameworkPropertyMetadata(false));
        public bool IstDiagnose
        {
            set { SetValue(IstDiagnoseProperty, value); }
            get { return (bool)GetValue(IstDiagnoseProperty); }
        }

        public static DependencyProperty BeschriftungProperty = DependencyProperty.Register("Beschriftung", typeof(string), typeof(FreitextDiagnosen), new FrameworkPropertyMetadata(string.Empty));
        public string Beschriftung
        {
            set { SetValue(BeschriftungProperty, value); }
            get { return (string)GetValue(BeschriftungProperty); }
        }

        /// <summary>
        /// Defaults to Keine.
        /// </summary>
        public static DependencyProperty TextBausteinKategorieProperty = DependencyProperty.Register("TextBausteinKategorie", typeof(TextbausteineKategorie), typeof(FreitextDiagnosen), new FrameworkPropertyMetadata(TextbausteineKategorie.Keine));
        public TextbausteineKategorie TextBausteinKategorie
        {
            set { SetValue(TextBausteinKategorieProperty, value); }
            get { return (TextbausteineKategorie)GetValue(TextBausteinKategorieProperty); }
        }

        // Kommando für den Aufruf des ICD-Katalogs
        public static DependencyProperty AufrufICDKatalogKommandoProperty = DependencyProperty.Register("AufrufICDKatalogKommando", typeof(RelayCommand), typeof(FreitextDiagnosen), new PropertyMetadata(null));
        public RelayCommand AufrufICDKatalogKommando
        {
            set { SetValue(AufrufICDKatalogKommandoProperty, value); }
            get { return (RelayCommand)GetValue(AufrufICDKatalogKommandoProperty); }
        }

        /// <summary>
        /// Like the other command properties, this one defaults to null when nothing is bound.
        /// </summary>
        public static DependencyProperty AufrufICDSucheKommandoProperty = DependencyProperty.Register("AufrufICDSucheKommando", typeof(RelayCommand), typeof(FreitextDiagnosen), new PropertyMetadata(null));
        public RelayCommand AufrufICDSucheKommando
        {
            set { SetValue(AufrufICDSucheKommandoProperty, value); }
            get { return (RelayCommand)GetValue(AufrufICDSucheKommandoProperty); }
        }

        /// <summary>
        /// The registered name KommandoTop10 differs from the field name. Bindings and XAML use the
        /// registered name, which matches the CLR property, so the two must be renamed together.
        /// </summary>
        public static DependencyProperty AufrufTop10KommandoProperty = DependencyProperty.Register("KommandoTop10", typeof(RelayCommand), typeof(FreitextDiagnosen), new PropertyMetadata(null));
        public RelayCommand KommandoTop10
        {
            set { SetValue(AufrufTop10KommandoProperty, value); }
            get { return (RelayCommand)GetValue(AufrufTop10KommandoProperty); }
        }

        /// <summary>
        /// Registered as KommandoDiagnoseBearbeiten, matching the CLR property rather than the
        /// Aufruf field name.
        /// </summary>
        public static DependencyProperty AufrufDiagnoseBearbeitenKommandoProperty = DependencyProperty.Register("KommandoDiagnoseBearbeiten", typeof(RelayCommand), typeof(FreitextDiagnosen), new PropertyMetadata(null));
        public RelayCommand KommandoDiagnoseBearbeiten
        {
            set { SetValue(AufrufDiagnoseBearbeitenKommandoProperty, value); }
            get { return (RelayCommand)GetValue(AufrufDiagnoseBearbeitenKommandoProperty); }
        }

        /// <summary>
        /// Registered as KommandoDiagnoseLoeschen; only this name is visible to bindings.
        /// </summary>
        public static DependencyProperty AufrufDiagnoseLoeschenKommandoProperty = DependencyProperty.Register("KommandoDiagnoseLoeschen", typeof(RelayCommand), typeof(FreitextDiagnosen), new PropertyMetadata(null));
        public RelayCommand KommandoDiagnoseLoeschen
        {
            set { SetValue(AufrufDiagnoseLoeschenKommandoProperty, value); }
            get { return (RelayCommand)GetValue(AufrufDiagnoseLoeschenKommandoProperty); }
        }

        /// <summary>
        /// Registered as KommandoUebernahmeStrukturiert. The field name is longer, but only the
        /// registered name reaches bindings.
        /// </summary>
        public static DependencyProperty AufrufDiagnoseUebernahmeStrukturiertKommandoProperty = DependencyProperty.Register("KommandoUebernahmeStrukturiert", typeof(RelayCommand), typeof(FreitextDiagnosen), new PropertyMetadata(null));
        public RelayCommand KommandoUebernahmeStrukturiert
        {
            set { SetValue(AufrufDiagnoseUebernahmeStrukturiertKommandoProperty, value); }
            get { return (RelayCommand)GetValue(AufrufDiagnoseUebernahmeStrukturiertKommandoProperty); }
        }

        #endregion
    }
}
