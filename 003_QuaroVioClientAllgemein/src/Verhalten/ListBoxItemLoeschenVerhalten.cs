/*
 * Removes a list entry when its attached element, placed inside a ListBoxItem template, is
 * clicked. It also hides that element for options without an order. On mouse-up, the item's
 * DataContext is removed from the IList held in ElternListe. The remaining entries are then copied
 * into a new list of the same type and assigned back, so the property holds a new reference.
 */
using QuaroVio.Client.Allgemein.Verhalten;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace QuaroVio.Client.Allgemein.Verhalten
{
    /// <summary>
    ///     Entfernt ein Item in einer Liste. Liste muss IList sein.
    /// </summary>
    public class ListBoxItemLoeschenVerhalten : ControlVerhalten
    {

        // --- statische Felder ------------------------------------------------------------------
        public static readonly DependencyProperty ElternListeEigenschaft =
                    DependencyProperty.Register("ElternListe", typeof(object), typeof(ListBoxItemLoeschenVerhalten),
                                                new PropertyMetadata(null));

        /// <summary>
        /// Expected to hold an IList; the casts in the mouse-up handler throw for anything else.
        /// </summary>
        public object ElternListe
        {
            get { return GetValue(ElternListeEigenschaft); }
            set { SetValue(ElternListeEigenschaft, value); }
        }

        // --- Methoden --------------------------------------------------------------------------
        private void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e) { }

        private void OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The sender's TemplatedParent must be a ListBoxItem, so the behavior only works on an
            // element inside a ListBoxItem template.
            var elternListenElement = (ListBoxItem)((ContentControl)sender).TemplatedParent;
            var elternListe = (IList)ElternListe;
            elternListe.Remove(elternListenElement.DataContext);

            // The copy needs a public parameterless constructor of the list's type. For example, a
            // List holding A, B and C becomes a new list holding A and C after B is removed.
            var neueListe = (IList)Activator.CreateInstance(elternListe.GetType(), false);
            int anzahl = elternListe.Count;
            for (int i = 0; i < anzahl; i++)
            {
                neueListe.Add(elternListe[i]);
            }
            // Assigning a new instance changes the property's value, which a plain Remove on the
            // same list object would not do.
            ElternListe = neueListe;
        }

        private void setzeSichtbarkeit()
        {
            var GrussFormel = (ListBoxItem)((ContentControl)AssociatedObject).TemplatedParent;
            var pAuswahlOption = (Daten.AuswahlOptionen.BasisKlassen.AuswahlOption)AssociatedObject.DataContext;

            // An order of -1 collapses the element; the DataContext must be an AuswahlOption, or
            // the cast throws during attach.
            if (Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlOptionReihenfolge(pAuswahlOption) == -1)
            {
                AssociatedObject.Visibility = Visibility.Collapsed;
            }
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            ((ContentControl)AssociatedObject).PreviewMouseLeftButtonDown += OnMouseLeftButtonDown;
            ((ContentControl)AssociatedObject).PreviewMouseLeftButtonUp += OnMouseLeftButtonUp;
            // Runs once at attach, so the DataContext must already be set at that point.
            setzeSichtbarkeit();
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            ((ContentControl)AssociatedObject).PreviewMouseLeftButtonDown -= OnMouseLeftButtonDown;
            ((ContentControl)AssociatedObject).PreviewMouseLeftButtonUp -= OnMouseLeftButtonUp;

        }

        public ListBoxItemLoeschenVerhalten()
        {

        }
    }

}
