/*
 * Behavior that shows StatusBarText in a view model's status bar while the user hovers over,
 * focuses or presses on an element, then restores or clears it. The receiving view model is the
 * element's DataContext when that is a VmBasis, otherwise DatenKontextVM. The last one found is
 * kept in _viewModelStatusBar for later calls. Mouse enter saves the view model's current text and
 * mouse leave writes it back. Focus and left button down show the hint, while lost focus and
 * button up clear it. Each handler catches and reports exceptions so none escape the event.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using QuaroVio.Allgemein.Funktionen.Ausgaben;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using Microsoft.Xaml.Behaviors;

namespace QuaroVio.Client.Allgemein.Verhalten
{
    public class FrameworkElementVerhalten : Behavior<FrameworkElement>
    {
        // Using a DependencyProperty as the backing store for Text.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty _statusBarText = DependencyProperty.Register("StatusBarText", typeof(string), typeof(FrameworkElementVerhalten), new PropertyMetadata(string.Empty, new PropertyChangedCallback(beimStatusBarTextAendern)));
        /// <summary>
        /// Fallback view model for the status text, used when the element's own DataContext is not
        /// a VmBasis.
        /// </summary>
        public static readonly DependencyProperty _datenKontextVM = DependencyProperty.Register("DatenKontextVM", typeof(VmBasis), typeof(FrameworkElementVerhalten), new PropertyMetadata(null, new PropertyChangedCallback(beimDatenKontextAendern)));

        public string StatusBarText
        {
            get { return (string)GetValue(_statusBarText); }
            set { SetValue(_statusBarText, value); }
        }

        public VmBasis DatenKontextVM 
        {
            get { return (VmBasis)GetValue(_datenKontextVM); }
            set { SetValue(_datenKontextVM, value); }
        }

        /// <summary>
        /// Text that MouseLeaveHandler writes back; set on mouse enter, focus and left button down.
        /// </summary>
        private string _statusbarTextVorher = string.Empty;
        
        /// <summary>
        /// Saves the view model's text before showing the hint, checking DataContext before
        /// DatenKontextVM, so leaving restores what was shown before.
        /// </summary>
        protected void MouseEnterHandler(object sender, RoutedEventArgs e)
        {
            try
            {
                if (pruefeDatenKontext(AssociatedObject.DataContext))
                {
                    _statusbarTextVorher = ((VmBasis)AssociatedObject.DataContext).statusBarText;
                }
                else if (pruefeDatenKontext(DatenKontextVM))
                {
                    _statusbarTextVorher = DatenKontextVM.statusBarText;
                }

                // Nur Text setzen, wenn er auch unterstützt ist
                if (!string.IsNullOrEmpty(StatusBarText))
                {
                    setzeStatusBarText(StatusBarText);
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        protected void MouseLeaveHandler(object sender, RoutedEventArgs e)
        {
            try
            {
                setzeStatusBarText(_statusbarTextVorher);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Unlike mouse enter, this saves the hint itself, so a later mouse leave shows the hint
        /// again instead of the earlier text.
        /// </summary>
        protected void GotFocusHandler(object sender, RoutedEventArgs e)
        {
            try
            {
                _statusbarTextVorher = StatusBarText;

                // Nur Text setzen, wenn er auch unterstützt ist
                if (!string.IsNullOrEmpty(StatusBarText))
                {
                    setzeStatusBarText(StatusBarText);
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Clears the status text instead of restoring the saved one.
        /// </summary>
        protected void LostFocusHandler(object sender, RoutedEventArgs e)
        {
            try
            {
                setzeStatusBarText(string.Empty);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        protected void OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                _statusbarTextVorher = StatusBarText;

                // Nur Text setzen, wenn er auch unterstützt ist
                if (!string.IsNullOrEmpty(StatusBarText))
                {
                    setzeStatusBarText(StatusBarText);
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Clears the status text instead of restoring the saved one, mirroring LostFocusHandler.
        /// </summary>
        protected void OnPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                setzeStatusBarText(string.Empty);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Chooses the target on every call: DataContext if it is a VmBasis, else DatenKontextVM,
        /// else the view model found on an earlier call. If none was ever found, a non-empty text
        /// produces a debug line and an empty text is dropped silently.
        /// </summary>
        private void setzeStatusBarText(string text)
        {
            try
            {
                VmBasis vmAlt = _viewModelStatusBar;
                VmBasis vmNeu = AssociatedObject.DataContext as VmBasis;
                if (vmNeu != null)
                {
                    _viewModelStatusBar = vmNeu;
                }
                else
                {
                    VmBasis vmFE = DatenKontextVM;
                    if (vmFE != null)
                    {
                        _viewModelStatusBar = vmFE;
                    }
                    else if (!string.IsNullOrEmpty(text) && vmAlt == null && _viewModelStatusBar == null)
                    {
                        Testausgabe.schreibeZeileDebug("StatusBar-DataContext nicht gesetzt für: '" + AssociatedObject?.ToString() + "' (" + AssociatedObject.DataContext?.ToString() + ") - '" + text + "'");
                    }
                }

                if (_viewModelStatusBar != null)
                {
                    _viewModelStatusBar.statusBarText = text;
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// IsSubclassOf is false for VmBasis itself, so an object whose runtime type is exactly
        /// VmBasis does not count here, while setzeStatusBarText's 'as' cast accepts it.
        /// </summary>
        private Boolean pruefeDatenKontext(object datenKontext)
        {
            return (datenKontext != null && datenKontext.GetType().IsSubclassOf(typeof(VmBasis)));
        }

        /// <summary>
        /// Last view model written to; kept so later calls still reach it after the DataContext
        /// stops being a VmBasis.
        /// </summary>
        private VmBasis _viewModelStatusBar;
        /// <summary>
        /// Subscribes the same six handlers that OnDetaching removes.
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();

            AssociatedObject.LostFocus += LostFocusHandler;
            AssociatedObject.GotFocus += GotFocusHandler;

            AssociatedObject.MouseEnter += MouseEnterHandler;
            AssociatedObject.MouseLeave += MouseLeaveHandler;
            AssociatedObject.PreviewMouseLeftButtonDown += OnPreviewMouseLeftButtonDown;
            AssociatedObject.PreviewMouseLeftButtonUp += OnPreviewMouseLeftButtonUp;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();

            AssociatedObject.LostFocus -= LostFocusHandler;
            AssociatedObject.GotFocus -= GotFocusHandler;

            AssociatedObject.MouseEnter -= MouseEnterHandler;
            AssociatedObject.MouseLeave -= MouseLeaveHandler;

            AssociatedObject.PreviewMouseLeftButtonDown -= OnPreviewMouseLeftButtonDown;
            AssociatedObject.PreviewMouseLeftButtonUp -= OnPreviewMouseLeftButtonUp;
        }

        /// <summary>
        /// Assigns the value the property already holds; a dependency property raises no change for
        /// an equal value, so this does not recurse.
        /// </summary>
        private static void beimStatusBarTextAendern(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var parent = d as FrameworkElementVerhalten;
            if (parent != null)
            {
                parent.StatusBarText = (string)e.NewValue;
            }
        }

        private static void beimDatenKontextAendern(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var parent = d as FrameworkElementVerhalten;
            if (parent != null)
            {
                // SetCurrentValue keeps any binding on the property; since the value equals the
                // current one, no further callback follows.
                parent.SetCurrentValue(_datenKontextVM, (VmBasis)e.NewValue);
            }
        }
    }
}
