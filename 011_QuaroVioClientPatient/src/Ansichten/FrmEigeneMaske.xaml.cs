/*
 * Builds the tabs of a custom mask in code each time the data context changes. The data-context
 * handler empties the tab control and reads the tab definitions from the
 * VmEingabeUntermaskeEigeneMaske view model. For each tab it places a StackPanel cell per element
 * at that element's stored column and row. erstelleFeld chooses the input control by the element's
 * type and attaches a behavior that binds it. A data context of another type, or one without tabs,
 * leaves the tab control empty.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Microsoft.Xaml.Behaviors;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Client.Patient.Erweiterungen;
using QuaroVio.Client.Patient.Verhalten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmEigeneMaske.xaml: legt je Reiter der eigenen Maske ein Raster mit ihren Steuerelementen an.
    /// </summary>
    public partial class FrmEigeneMaske : Eingabemaske
    {
        public FrmEigeneMaske() => InitializeComponent();

        private void beimWechselnDatenKontext(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Cleared before the type check, so tabs from an earlier data context never remain,
            // even when the new one yields no tabs.
            tbcntrlEigeneMaske.Items.Clear();
            // The pattern match also fails for a null data context, so that case returns here as
            // well.
            if (!(DataContext is VmEingabeUntermaskeEigeneMaske vm) || vm.eigeneMaske?.listeReiter == null) return;

            foreach (EigeneMaskeReiter reiter in vm.eigeneMaske.listeReiter)
            {
                Grid raster = new Grid();
                // Columns take the default star width and share the space equally; rows size to
                // their content. Counts of 0 or less add no definitions.
                for (int i = 0; i < reiter.anzahlSpalten; i++) raster.ColumnDefinitions.Add(new ColumnDefinition());
                for (int i = 0; i < reiter.anzahlZeilen; i++) raster.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                if (reiter.elementListe != null)
                {
                    foreach (KeyValuePair<GridPosition, EigeneMaskeSteuerelement> element in reiter.elementListe)
                    {
                        FrameworkElement feld = erstelleFeld(element, vm);
                        // Blank elements yield null and leave their cell empty.
                        if (feld == null) continue;
                        StackPanel zelle = new StackPanel { Margin = new Thickness(2) };
                        // A checkbox carries its caption in its own Content, so it gets no
                        // separate label above it.
                        if (!(element.Value is EigeneMaskeSteuerelementCheckbox))
                        {
                            zelle.Children.Add(new Label { Content = element.Value.beschriftungSteuerelement });
                        }
                        zelle.Children.Add(feld);
                        // Grid clamps an index beyond the defined columns or rows to the last one.
                        // For example, column 3 in a two-column grid lands in column 1.
                        Grid.SetColumn(zelle, element.Key.spalte);
                        Grid.SetRow(zelle, element.Key.zeile);
                        raster.Children.Add(zelle);
                    }
                }
                // The ScrollViewer lets a grid taller than the tab scroll instead of being cut
                // off.
                tbcntrlEigeneMaske.Items.Add(new TabItem { Header = reiter.beschriftungReiter, Content = new ScrollViewer { Content = raster } });
            }
            tbcntrlEigeneMaske.SelectedIndex = 0;
        }

        /// <summary>
        /// Eingabefeld zum Steuerelement; die Verhalten binden es beim Anhängen an das Feld des Datensatzes
        /// (DataContext des Feldes ist der Eintrag Position/Steuerelement). Leerfelder ergeben null.
        /// </summary>
        private static FrameworkElement erstelleFeld(KeyValuePair<GridPosition, EigeneMaskeSteuerelement> element, VmEingabeUntermaskeEigeneMaske vm)
        {
            FrameworkElement feld;
            Behavior verhalten = null;
            switch (element.Value)
            {
                case EigeneMaskeSteuerelementBlanko _:
                    return null;
                case EigeneMaskeSteuerelementAuswahlliste _:
                    feld = new ComboBox();
                    // Only the combo box behavior receives the whole view model; the other
                    // behaviors receive just the data object of the mask.
                    verhalten = new ComboBoxEigeneMaskeEingabeVerhalten { viewModelEigeneMaske = vm };
                    break;
                case EigeneMaskeSteuerelementCheckbox _:
                    feld = new CheckBox { Content = element.Value.beschriftungSteuerelement };
                    verhalten = new CheckBoxEigeneMaskeEingabeVerhalten { eigeneMaskeDaten = vm.eigeneMaskeObjekt };
                    break;
                case EigeneMaskeSteuerelementDatum _:
                    feld = new DatePicker();
                    verhalten = new DatePickerEigeneMaskeEingabeVerhalten { eigeneMaskeDaten = vm.eigeneMaskeObjekt };
                    break;
                case EigeneMaskeSteuerelementZahl _:
                    feld = new TextBox();
                    verhalten = new TextBoxEigeneMaskeEingabeVerhalten { eigeneMaskeDaten = vm.eigeneMaskeObjekt };
                    break;
                case EigeneMaskeSteuerelementRechenfeld _:
                    feld = new Label();
                    verhalten = new LabelEigeneMaskeEingabeVerhalten { eigeneMaskeDaten = vm.eigeneMaskeObjekt };
                    break;
                default:
                    // Freitext kurz und lang: ohne eigenes Verhalten an das Feld gebunden
                    TextBox text = new TextBox { AcceptsReturn = element.Value is EigeneMaskeSteuerelementFreitextLang, TextWrapping = TextWrapping.Wrap };
                    BindingOperations.SetBinding(text, TextBox.TextProperty, EigeneMaskeVerhaltenErweiterung.erstelleBindingEigeneMaske(null, element.Value, vm.eigeneMaskeObjekt));
                    return text;
            }
            feld.DataContext = element;
            // Added after DataContext is set, so the behavior already finds the position/control
            // pair when it attaches.
            Interaction.GetBehaviors(feld).Add(verhalten);
            return feld;
        }
    }
}
