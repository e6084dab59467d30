/*
 * Attaches to a Control to show it as a background field and to let Enter move focus. When the
 * control loads, its KontextMenue key is looked up in the application-wide HintergrundListe, and
 * the result is written to IstImHintergrund. The property's change callback then swaps the
 * background brush and the tab stop. The tab stop in effect when the field goes into the
 * background is kept in _IstTabstopOriginal and restored when it leaves. Separately,
 * PreviewKeyDown turns Return into a move to the next focusable element, unless
 * WechselFeldPerEnter is off or a TextBox that accepts returns has the key.
 */
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Auflistungen;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using QuaroVio.Client.Allgemein.Eigenschaften;
using QuaroVio.Client.Allgemein.Styles.Vorlagen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Hintergrund;

namespace QuaroVio.Client.Allgemein.Verhalten
{
    /// <summary>
    ///     Stellt eine Basisklasse für alle Eingabeelemente dar.
    /// </summary>
    public class ControlVerhalten : FrameworkElementVerhalten
    {

        // --- statischen Felder -----------------------------------------------------------------
        public static readonly DependencyProperty _istImHintergrund =
            DependencyProperty.Register("IstImHintergrund", typeof(bool), typeof(ControlVerhalten),
                                        new PropertyMetadata(false, beimHintergrundAendern));

        /// <summary>
        /// Defaults to true, so every attached control moves focus on Enter until this is set to
        /// false.
        /// </summary>
        public static readonly DependencyProperty _wechselFeldPerEnter =
            DependencyProperty.Register("WechselFeldPerEnter", typeof(bool), typeof(ControlVerhalten),
                                        new PropertyMetadata(true));

        /// <summary>
        /// Holds the tab stop captured just before the field goes into the background, so leaving
        /// the background restores that value rather than a fixed one. It stays false until the
        /// first switch into the background.
        /// </summary>
        private bool _IstTabstopOriginal;

        public bool IstImHintergrund
        {
            get { return (bool)GetValue(_istImHintergrund); }
            set { SetValue(_istImHintergrund, value); }
        }

        public bool WechselFeldPerEnter
        {
            get { return (bool)GetValue(_wechselFeldPerEnter); }
            set { SetValue(_wechselFeldPerEnter, value); }
        }

        private void LoadedHandler(object sender, RoutedEventArgs e)
        {
            setzeFeldInHintergrundBeimLaden();
        }

        /// <summary>
        ///     Diese Methode überprüft, ob Enter gedrückt wurde. <br/>
        ///     Ist dies der Fall, komme es auf die Einstellungen im Eingabefeld an. <br/>
        ///     Wird Enter im Eingabefeld interpretiert, als neue Zeile, wird das Event
        ///     nicht unterdrückt. <br/>
        ///     Ist diese nicht der Fall, wird das Event unterdrückt und die Keyboardanweisung
        ///     zum Wechsel des Fokus wird gegeben.
        /// </summary>
        private void PreviewKeyDownHandler(object sender, KeyEventArgs e)
        {
            // Only Return is considered; every other key passes through untouched.
            if (e.Key == Key.Return)
            {
                if (!WechselFeldPerEnter)
                {
                    return;
                }

                // OriginalSource is the element that actually received the key, which can be an
                // inner part of the attached control; a source that is not a Control leaves the
                // key unhandled.
                var ctrl = e.OriginalSource as Control;

                if (ctrl != null)
                {
                    bool behandleEvent = true;

                    // A TextBox with AcceptsReturn needs Enter for a line break, so the event is
                    // left to it.
                    if (ctrl is TextBox tb && tb.AcceptsReturn)
                    {
                        behandleEvent = false;
                    }

                    if (behandleEvent)
                    {
                        // Marking the event handled keeps Enter from reaching the control before
                        // focus moves on.
                        e.Handled = true;
                        ctrl.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                    }
                }
            }
        }

        private void setzeFeldInHintergrundBeimLaden()
        {
            try
            {
                if (AssociatedObject is Control ctrl)
                {
                    // The context-menu key is read as an object because only an int above zero
                    // counts; a missing or non-int value leaves IstImHintergrund unchanged.
                    object objKontextAktion = ctrl.GetValue(KontextMenue.kontextmenue1Eigenschaft);
                    if (objKontextAktion is int kontextAktion)
                    {
                        if (kontextAktion > 0)
                        {
                            // Application.Current.Properties must hold a HintergrundListe under
                            // this key; otherwise the cast or the lookup throws, and the catch
                            // below reports it.
                            var liste = (HintergrundListe)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.felderImHintergrund];

                            bool enthaelt = liste.enthaeltSchluessel(kontextAktion);
                            // A dependency property raises its change callback only when the value
                            // actually differs, so the brush is updated only on a real change.
                            IstImHintergrund = enthaelt;

                            // For a CntRadioGruppe the same flag is also passed on through
                            // Steuerelement.SetFeldIstImHintergrund.
                            if (ctrl is CntRadioGruppe rdoGruppe)
                            {
                                Steuerelement.SetFeldIstImHintergrund(rdoGruppe, enthaelt);
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        private void setzeFeldInHintergrund()
        {
            try
            {
                if (AssociatedObject is Control ctrl)
                {
                    // Brushes compare by reference below, so the normal colour is restored only
                    // when Background is the same object this lookup returned.
                    Brush pinsel = SprachDateien.ladeRessource<SolidColorBrush>("PinselHintergrundEingabeelementImHintergrund");

                    if (IstImHintergrund)
                    {
                        // Captured before setzeEigenschaftenFeldInHintergrund clears IsTabStop;
                        // otherwise the saved value would already be false.
                        _IstTabstopOriginal = ((Control)AssociatedObject).IsTabStop;

                        setzeEigenschaftenFeldInHintergrund(pinsel, false);
                    }
                    else
                    if (ctrl.Background == pinsel && !(ctrl is CntRadioGruppe))
                    {
                        // Radio groups are excluded from the restore; other controls get the
                        // default input brush and the saved tab stop back.
                        setzeEigenschaftenFeldInHintergrund(
                            SprachDateien.ladeRessource<SolidColorBrush>("PinselHintergrundEingabeelement"), _IstTabstopOriginal);
                    }
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Writes both values together, so background colour and tab navigation stay in step.
        /// </summary>
        private void setzeEigenschaftenFeldInHintergrund(Brush hintergrundfarbe, bool tabstop)
        {
            if (AssociatedObject is Control ctrl)
            {
                ctrl.Background = hintergrundfarbe;
                ctrl.IsTabStop = tabstop;
            }
        }

        /// <summary>
        /// The background lookup waits for Loaded, and Enter is caught in the preview phase before
        /// the control itself handles it.
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();
            ((Control)AssociatedObject).Loaded += LoadedHandler;
            ((Control)AssociatedObject).PreviewKeyDown += PreviewKeyDownHandler;
        }

        /// <summary>
        /// Unsubscribes the same handlers, so a detached behavior no longer reacts to the control.
        /// </summary>
        protected override void OnDetaching()
        {
            base.OnDetaching();

            ((Control)AssociatedObject).Loaded -= LoadedHandler;
            ((Control)AssociatedObject).PreviewKeyDown -= PreviewKeyDownHandler;
        }

        /// <summary>
        /// Change callback for IstImHintergrund; it applies the new value to the attached control's
        /// brush and tab stop through setzeFeldInHintergrund.
        /// </summary>
        private static void beimHintergrundAendern(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as ControlVerhalten).IstImHintergrund = (bool)e.NewValue;
            (d as ControlVerhalten).setzeFeldInHintergrund();
        }
    }
}
