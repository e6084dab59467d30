/*
 * An abstract WPF date-picker base that creates its own Kalender and joins it to a text box, a
 * drop-down button and a popup taken from the control template. The selected date, the display
 * range and the display date are dependency properties whose coerce callbacks write each value
 * into the Kalender and store whatever it reads back. Typed text goes from TextBox_TextChanged
 * into Text with that property's handler suspended, and SetSelectedDate turns it into a date
 * through abstract methods that subclasses supply. Until OnApplyTemplate has run, Text is buffered
 * in _standardText. Opening the popup records the current date so that Escape can restore it.
 */
using QuaroVio.Allgemein.Funktionen.Datum;
using QuaroVio.Client.Allgemein.Eigenschaften;
using QuaroVio.Client.Allgemein.Hilfsklassen.Kalender;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
	/// <summary>
	/// OnApplyTemplate looks up the popup, button and text box by these names with as-casts, so a
	/// template that omits one, or supplies another type, leaves the matching field null.
	/// </summary>
	[TemplatePart(Name = ELEMENTROOT, Type = typeof(Grid))]
	[TemplatePart(Name = ELEMENTTEXTBOX, Type = typeof(DatumAuswahlTextBox))]
	[TemplatePart(Name = ELEMENTBUTTON, Type = typeof(System.Windows.Controls.Button))]
	[TemplatePart(Name = ELEMENTPOPUP, Type = typeof(System.Windows.Controls.Primitives.Popup))]
	public abstract class DatumAuswahlBasis : System.Windows.Controls.Control
	{
		/// <summary>
		/// All identifiers are assigned in the static constructor; several carry coerce callbacks
		/// that forward the value to _kalender.
		/// </summary>
		public static readonly DependencyProperty IsDropDownOpenProperty;
		public static readonly DependencyProperty SelektiertesDatumEigenschaft;
		public static readonly DependencyProperty AnzeigeStartDatumEigenschaft;
		public static readonly DependencyProperty AnzeigeEndeDatumEigenschaft;
		public static readonly DependencyProperty AnzeigeDatumEigenschaft;
		public static readonly DependencyProperty TextEigenschaft;
		public static readonly DependencyProperty SelektiertesDatumFormatEigenschaft;
		public static readonly DependencyProperty CalendarStyleProperty;
		public static readonly DependencyProperty IsTodayHighlightedProperty;
		public static readonly DependencyProperty FirstDayOfWeekProperty;
		public static readonly DependencyProperty IstFuzzyDatumEigenschaft;

		private ButtonBase _dropDownButton;
		private Popup _popUp;
		/// <summary>
		/// Set when a mouse press on an open popup with StaysOpen false lands on the drop-down
		/// button. The popup then closes by itself and PopUp_Closed clears IsDropDownOpen, so the
		/// button's following Click reaches TogglePopUp with the drop-down already closed; this
		/// flag makes that click consume itself instead of reopening. It is cleared by that click
		/// or when the mouse leaves the button.
		/// </summary>
		private bool _verhinderePopUpErneutOeffnen;
		/// <summary>
		/// Snapshot of SelektiertesDatum taken when the drop-down opens; Escape in the calendar
		/// writes it back.
		/// </summary>
		private DateTime? _selektiertesDatumOriginal;
		/// <summary>
		/// Created lazily. Only the presence of a key matters; the stored value is always true.
		/// </summary>
		private IDictionary<DependencyProperty, bool> _isHandlerSuspended;
		/// <summary>
		/// Holds Text written while no template text box exists; OnApplyTemplate copies it into the
		/// text box, and SetSelectedDate parses it whenever there is no text box.
		/// </summary>
		private string _standardText;
		/// <summary>
		/// Created in the constructor before any property is set, because the coerce callbacks
		/// dereference it; it becomes the popup's child in OnApplyTemplate.
		/// </summary>
		protected Kalender _kalender;

		internal Kalender kalender
		{
			get { return _kalender; }
		}


		/// <summary>
		/// Null until OnApplyTemplate finds a DatumAuswahlTextBox part.
		/// </summary>
		private DatumAuswahlTextBox _textBox;

		internal DatumAuswahlTextBox textBox
		{
			get { return _textBox; }
		}

		private const string ELEMENTROOT = "PART_Root";
		private const string ELEMENTTEXTBOX = "PART_TextBox";
		private const string ELEMENTBUTTON = "PART_Button";
		private const string ELEMENTPOPUP = "PART_Popup";

		/// <summary>
		/// Stored as an attached value on the template text box through Steuerelement, not on this
		/// control.
		/// </summary>
		public bool IstImHintergrund
		{
			get { return Steuerelement.GetFeldIstImHintergrund(_textBox); }
			set { Steuerelement.SetFeldIstImHintergrund(_textBox, value); }
		}

		/// <summary>
		/// Turns raw text into a date; used by SetSelectedDate only when no text box exists, with
		/// the buffered _standardText as input.
		/// </summary>
		protected abstract DateTime? holeDatumStandardText(string standardText);
		/// <summary>
		/// Called when SelektiertesDatumFormat changes and the text box holds non-empty text, so
		/// the text can be re-rendered in the new format.
		/// </summary>
		protected abstract void setzeTextBeiDatumFormatAendern(string text);
		/// <summary>
		/// Supplies the text box content in OnApplyTemplate when a date is already selected.
		/// </summary>
		protected abstract string holeTextAnzeige();

		/// <summary>
		/// Queried each time the popup opens, to set the Kalender's display mode.
		/// </summary>
		protected abstract System.Windows.Controls.CalendarMode
			holeDisplayModeKalender();

		/// <summary>
		/// Parses the text box content; SetSelectedDate calls it whenever a text box exists (Enter,
		/// leaving the box, opening the drop-down, or a Text change).
		/// </summary>
		protected abstract void setzeSelektiertesDatum(string s);

		/// <summary>
		/// Receives the Kalender's SelectedDatesChanged; afterwards the event is marked handled.
		/// Subclasses can call verarbeiteGewaehltesDatum from here to update the text and the
		/// display month.
		/// </summary>
		protected abstract void verarbeiteKalenderSelektiertesDatumGeandert(
			SelectionChangedEventArgs e);

		public bool IsDropDownOpen
		{
			get { return (bool)GetValue(IsDropDownOpenProperty); }
			set { SetValue(IsDropDownOpenProperty, value); }
		}


		/// <summary>
		/// A disabled control can never be open. BeimIstAktiviertGeaendert re-runs this coercion on
		/// IsEnabled changes: if the drop-down is open and IsEnabled becomes false, the value is
		/// coerced to false and BeiIstDropDownOffenGeaendert closes the popup.
		/// </summary>
		private static object BeiCoerceIstDropDownOffen(DependencyObject d, object basisWert)
		{
			DatumAuswahlBasis auswahl = d as DatumAuswahlBasis;

			if (!auswahl.IsEnabled)
				return false;

			return basisWert;
		}

		/// <summary>
		/// Acts only when a popup exists and its state differs. This keeps it from looping with
		/// PopUp_Opened and PopUp_Closed, which write this property back.
		/// </summary>
		private static void BeiIstDropDownOffenGeaendert(DependencyObject d,
			DependencyPropertyChangedEventArgs e)
		{
			DatumAuswahlBasis auswahl = d as DatumAuswahlBasis;
			bool istOffen = (bool)e.NewValue;

			if (auswahl._popUp != null && auswahl._popUp.IsOpen != istOffen)
			{
				auswahl._popUp.IsOpen = istOffen;

				if (istOffen)
				{
					// Focus is requested through the dispatcher at Input priority, so it runs
					// after this property change has finished rather than inside it.
					auswahl._selektiertesDatumOriginal = auswahl.SelektiertesDatum;
					auswahl.Dispatcher.BeginInvoke(DispatcherPriority.Input,
						(Action)(() => { auswahl._kalender.Focus(); }));
				}
			}
		}


		public DateTime? SelektiertesDatum
		{
			get { return (DateTime?)GetValue(SelektiertesDatumEigenschaft); }
			set { SetValue(SelektiertesDatumEigenschaft, value); }
		}


		/// <summary>
		/// Re-coerces the display date and, when the new selection lies in another month or year,
		/// moves the display date to it. For example, with display month 3 and a selection in month
		/// 5 of the same year, AnzeigeDatum becomes the selected date unless the Kalender has
		/// raised DatePickerDisplayDateFlag.
		/// </summary>
		private static void BeiSelektiertesDatumGeaendert(DependencyObject d,
			DependencyPropertyChangedEventArgs e)
		{
			var datumAuswahlBasis = d as DatumAuswahlBasis;
			Collection<DateTime> entfernteElemente = new Collection<DateTime>();
			Collection<DateTime> hinzugefuegteElemente =
				new Collection<DateTime>();

			// Re-runs CoerceAnzeigeDatum with the current value, so the stored display date is
			// whatever the Kalender accepts after the selection change.
			datumAuswahlBasis.CoerceValue(AnzeigeDatumEigenschaft);

			var newValue = (DateTime?)e.NewValue;
			var oldValue = (DateTime?)e.OldValue;

			if (datumAuswahlBasis.SelektiertesDatum.HasValue)
			{
				DateTime datum = datumAuswahlBasis.SelektiertesDatum.Value;

				if (datum.Month != datumAuswahlBasis.AnzeigeDatum.Month
					|| datum.Year != datumAuswahlBasis.AnzeigeDatum.Year)
				{
					// If the Kalender has set the flag, the display date stays where the Kalender
					// put it. The flag is cleared below in either case, so it applies to a single
					// selection change only.
					if (!datumAuswahlBasis._kalender.DatePickerDisplayDateFlag)
					{
						datumAuswahlBasis.SetCurrentValue(AnzeigeDatumEigenschaft, datum);
					}
				}

				datumAuswahlBasis._kalender.DatePickerDisplayDateFlag =
					false;
			}

			if (newValue.HasValue)
				hinzugefuegteElemente.Add(newValue.Value);

			if (oldValue.HasValue)
				entfernteElemente.Add(oldValue.Value);
		}

		/// <summary>
		/// The Kalender decides the value: the candidate is written to it and what it returns is
		/// stored, so any adjustment the Kalender makes becomes the property value.
		/// </summary>
		private static object CoerceSelektiertesDatum(DependencyObject d, object value)
		{
			DatumAuswahlBasis auswahlBasis = d as DatumAuswahlBasis;

			auswahlBasis._kalender.SelektiertesDatum = (DateTime?)value;

			return auswahlBasis._kalender.SelektiertesDatum;
		}

		public DateTime? AnzeigeStartDatum
		{
			get { return (DateTime?)GetValue(AnzeigeStartDatumEigenschaft); }
			set { SetValue(AnzeigeStartDatumEigenschaft, value); }
		}


		/// <summary>
		/// A moved range start re-pushes the current display date through CoerceAnzeigeDatum.
		/// </summary>
		private static void BeiAnzeigeStartDatumGeaendert(DependencyObject d,
			DependencyPropertyChangedEventArgs e)
		{
			DatumAuswahlBasis datumAuswahlBasis = d as DatumAuswahlBasis;
			datumAuswahlBasis.CoerceValue((AnzeigeDatumEigenschaft));
		}

		/// <summary>
		/// Same write-then-read-back pattern as CoerceSelektiertesDatum, using the Kalender's range
		/// start.
		/// </summary>
		private static object CoerceAnzeigeStartDatum(DependencyObject d, object value)
		{
			DatumAuswahlBasis auswahlBasis = d as DatumAuswahlBasis;

			auswahlBasis._kalender.AnzeigeDatumStart = (DateTime?)value;

			return auswahlBasis._kalender.AnzeigeDatumStart;
		}

		public DateTime? AnzeigeEndeDatum
		{
			get { return (DateTime?)GetValue(AnzeigeEndeDatumEigenschaft); }
			set { SetValue(AnzeigeEndeDatumEigenschaft, value); }
		}

		/// <summary>
		/// A moved range end re-pushes the current display date, just as the start handler does.
		/// </summary>
		private static void BeiAnzeigeEndeDatumGeaendert(DependencyObject d,
			DependencyPropertyChangedEventArgs e)
		{
			DatumAuswahlBasis datumAuswahlBasis = d as DatumAuswahlBasis;
			datumAuswahlBasis.CoerceValue((AnzeigeDatumEigenschaft));
		}

		private static object CoerceAnzeigeEndeDatum(DependencyObject d, object value)
		{
			DatumAuswahlBasis auswahlBasis = d as DatumAuswahlBasis;

			auswahlBasis._kalender.AnzeigeDatumEnde = (DateTime?)value;

			return auswahlBasis._kalender.AnzeigeDatumEnde;
		}

		/// <summary>
		/// The metadata default is DateTime.Now as evaluated once at registration; the constructor
		/// replaces it with DateTime.Today for each instance.
		/// </summary>
		public DateTime AnzeigeDatum
		{
			get { return (DateTime)GetValue(AnzeigeDatumEigenschaft); }
			set { SetValue(AnzeigeDatumEigenschaft, value); }
		}

		/// <summary>
		/// There is no change callback for AnzeigeDatum; this coercion alone keeps the Kalender in
		/// step.
		/// </summary>
		private static object CoerceAnzeigeDatum(DependencyObject d, object value)
		{
			DatumAuswahlBasis auswahlBasis = d as DatumAuswahlBasis;

			auswahlBasis._kalender.AnzeigeDatum = (DateTime)value;

			return auswahlBasis._kalender.AnzeigeDatum;
		}

		public string Text
		{
			get { return (string)GetValue(TextEigenschaft); }
			set { SetValue(TextEigenschaft, value); }
		}

		/// <summary>
		/// Skipped while TextEigenschaft is suspended, that is, when the write came from the text
		/// box itself through TextBox_TextChanged; otherwise the text would be pushed back and
		/// reparsed on every keystroke.
		/// </summary>
		private static void BeiTextGeaendert(DependencyObject d,
			DependencyPropertyChangedEventArgs e)
		{
			var auswahlBasis = d as DatumAuswahlBasis;

			if (!auswahlBasis.IsHandlerSuspended(TextEigenschaft))
			{
				string newValue = e.NewValue as string;

				// Any non-null string, even an empty one, goes to the text box, or to the buffer
				// before a template exists, and is then parsed. A null Text sets SelektiertesDatum
				// to null instead.
				if (newValue != null)
				{
					if (auswahlBasis._textBox != null)
					{
						auswahlBasis._textBox.Text = newValue;
					}
					else
					{
						auswahlBasis._standardText = newValue;
					}

					auswahlBasis.SetSelectedDate();
				}
				else
				{
					auswahlBasis.SetValueNoCallback(SelektiertesDatumEigenschaft, null);
				}
			}
		}

		/// <summary>
		/// SetCurrentValue changes the value without replacing a binding set on Text.
		/// </summary>
		protected void SetTextInternal(string value)
		{
			SetCurrentValue(TextEigenschaft, value);
		}

		public DatePickerFormat SelektiertesDatumFormat
		{
			get { return (DatePickerFormat)GetValue(SelektiertesDatumFormatEigenschaft); }
			set { SetValue(SelektiertesDatumFormatEigenschaft, value); }
		}



		/// <summary>
		/// Does nothing if there is no text box or its text is null or empty.
		/// </summary>
		protected static void BeiSelektiertesDatumFormatGeaendert(DependencyObject d,
			DependencyPropertyChangedEventArgs e)
		{
			DatumAuswahlBasis datumAuswahlBasis = d as DatumAuswahlBasis;

			if (datumAuswahlBasis._textBox != null
				&& !string.IsNullOrEmpty(datumAuswahlBasis._textBox.Text))
			{
				datumAuswahlBasis.setzeTextBeiDatumFormatAendern(datumAuswahlBasis._textBox.Text);
			}
		}


		public Style CalendarStyle
		{
			get { return (Style)GetValue(CalendarStyleProperty); }
			set { SetValue(CalendarStyleProperty, value); }
		}

		/// <summary>
		/// IsTodayHighlighted, FirstDayOfWeek, IstFuzzyDatum, Foreground and FlowDirection reach
		/// the Kalender through the bindings made in InitialisiereKalender.
		/// </summary>
		public bool IsTodayHighlighted
		{
			get { return (bool)GetValue(IsTodayHighlightedProperty); }
			set { SetValue(IsTodayHighlightedProperty, value); }
		}

		public DayOfWeek FirstDayOfWeek
		{
			get { return (DayOfWeek)GetValue(FirstDayOfWeekProperty); }
			set { SetValue(FirstDayOfWeekProperty, value); }
		}

		public bool IstFuzzyDatum
		{
			get { return (bool)GetValue(IstFuzzyDatumEigenschaft); }
			set { SetValue(IstFuzzyDatumEigenschaft, value); }
		}

		/// <summary>
		/// Raised in this class only through OnDateValidationError, which subclasses can call.
		/// </summary>
		public event EventHandler<DatePickerDateValidationErrorEventArgs>
			DateValidationError;

		public event RoutedEventHandler CalendarOpened;

		public event RoutedEventHandler CalendarClosed;

		static DatumAuswahlBasis()
		{
			IsDropDownOpenProperty = DependencyProperty.Register(
				nameof(IsDropDownOpen), typeof(bool), typeof(DatumAuswahlBasis),
				new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
					BeiIstDropDownOffenGeaendert, BeiCoerceIstDropDownOffen));

			SelektiertesDatumEigenschaft = DependencyProperty.Register(
				nameof(SelektiertesDatum), typeof(DateTime?), typeof(DatumAuswahlBasis),
				new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
					BeiSelektiertesDatumGeaendert, CoerceSelektiertesDatum));

			AnzeigeStartDatumEigenschaft = DependencyProperty.Register(
				nameof(AnzeigeStartDatum), typeof(DateTime?), typeof(DatumAuswahlBasis),
				new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
					BeiAnzeigeStartDatumGeaendert, CoerceAnzeigeStartDatum));

			AnzeigeEndeDatumEigenschaft = DependencyProperty.Register(
				nameof(AnzeigeEndeDatum), typeof(DateTime?), typeof(DatumAuswahlBasis),
				new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
					BeiAnzeigeEndeDatumGeaendert, CoerceAnzeigeEndeDatum));

			// Registered without a change callback; CoerceAnzeigeDatum does all the forwarding.
			AnzeigeDatumEigenschaft = DependencyProperty.Register(
				nameof(AnzeigeDatum), typeof(DateTime), typeof(DatumAuswahlBasis),
				new FrameworkPropertyMetadata(DateTime.Now, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
					null, CoerceAnzeigeDatum));

			// Not two-way by default, unlike the date properties above.
			TextEigenschaft = DependencyProperty.Register
			(nameof(Text),
				typeof(string), typeof(DatumAuswahlBasis),
				new FrameworkPropertyMetadata(string.Empty, BeiTextGeaendert)
			);

			// IsValidSelectedDateFormat accepts only Long and Short; WPF rejects any other value
			// with an ArgumentException.
			SelektiertesDatumFormatEigenschaft = DependencyProperty.Register
			(nameof(SelektiertesDatumFormat),
				typeof(DatePickerFormat), typeof(DatumAuswahlBasis),
				new FrameworkPropertyMetadata(DatePickerFormat.Short, BeiSelektiertesDatumFormatGeaendert),
				IsValidSelectedDateFormat);

			CalendarStyleProperty = DependencyProperty.Register("CalendarStyle",
				typeof(Style), typeof(DatumAuswahlBasis));

			IsTodayHighlightedProperty = DependencyProperty.Register(
				nameof(IsTodayHighlighted), typeof(bool), typeof(DatumAuswahlBasis));

			// Validated by the Kalender's own check. The constructor then sets it to the first
			// weekday of the current date format.
			FirstDayOfWeekProperty = DependencyProperty.Register(
				nameof(FirstDayOfWeek), typeof(DayOfWeek), typeof(DatumAuswahlBasis), null,
				Kalender.IsValidFirstDayOfWeek);

			IstFuzzyDatumEigenschaft =
				DependencyProperty.Register(nameof(IstFuzzyDatum), typeof(bool), typeof(DatumAuswahlBasis),
					new PropertyMetadata(false));

			// The default style is keyed on this base type, so subclasses share it unless they
			// override the key again.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(DatumAuswahlBasis),
				new FrameworkPropertyMetadata(typeof(DatumAuswahlBasis)));
			// A class-level handler, so BeimFokus runs for every instance before any instance
			// handler.
			EventManager.RegisterClassHandler(typeof(DatumAuswahlBasis), UIElement.GotFocusEvent,
				new RoutedEventHandler(BeimFokus));
			// The control itself is not a tab stop; Tab enters its template once and moves on.
			KeyboardNavigation.TabNavigationProperty.OverrideMetadata
			(typeof(DatumAuswahlBasis), new FrameworkPropertyMetadata(KeyboardNavigationMode.Once));
			KeyboardNavigation.IsTabStopProperty.OverrideMetadata(typeof(DatumAuswahlBasis),
				new FrameworkPropertyMetadata(false));
			UIElement.IsEnabledProperty.OverrideMetadata(typeof(DatumAuswahlBasis),
				new UIPropertyMetadata(BeimIstAktiviertGeaendert));
		}

		/// <summary>
		/// The Kalender must exist before the next steps, because setting FirstDayOfWeek and
		/// AnzeigeDatum starts bindings and coerce callbacks that use _kalender. The AnzeigeDatum
		/// setter stores a local value, which CoerceAnzeigeDatum passes to the Kalender.
		/// </summary>
		public DatumAuswahlBasis()
		{
			InitialisiereKalender();
			_standardText = string.Empty;
			SetCurrentValue(FirstDayOfWeekProperty, DatumsFunktionen.GetCurrentDateFormat().FirstDayOfWeek);
			AnzeigeDatum = DateTime.Today;
		}

		/// <summary>
		/// Releasing the mouse on a day or month button closes the drop-down.
		/// </summary>
		private void Calendar_DayButtonMouseUp(object sender, MouseButtonEventArgs e)
		{
			SetCurrentValue(IsDropDownOpenProperty, false);
		}

		private void Calendar_MonthButtonMouseUp(object sender, MouseButtonEventArgs e)
		{
			SetCurrentValue(IsDropDownOpenProperty, false);
		}

		/// <summary>
		/// Mirrors a display-date change made inside the Kalender. The inequality check avoids
		/// writing back the value that is already stored.
		/// </summary>
		private void Calendar_DisplayDateChanged(object sender,
			CalendarDateChangedEventArgs e)
		{
			if (e.AddedDate != AnzeigeDatum)
			{
				SetCurrentValue(AnzeigeDatumEigenschaft, e.AddedDate.Value);
			}
		}

		private void Kalender_SelektiertesDatumGeaendert(object sender, SelectionChangedEventArgs e)
		{
			verarbeiteKalenderSelektiertesDatumGeandert(e);
			e.Handled = true;
		}


		/// <summary>
		/// Escape always closes the drop-down and restores the date recorded when it opened. Return
		/// and Space close it only while the Kalender is in Month mode; in other modes this handler
		/// ignores them.
		/// </summary>
		private void CalendarDayOrMonthButton_PreviewKeyDown(object sender,
			RoutedEventArgs e)
		{
			Kalender kalender = sender as Kalender;
			KeyEventArgs keyEventArgs = (KeyEventArgs)e;
			if (keyEventArgs.Key == Key.Escape
				|| (((keyEventArgs.Key == Key.Return) || (keyEventArgs.Key == Key.Space))
					&& (kalender.DisplayMode == CalendarMode.Month)))
			{
				SetCurrentValue(IsDropDownOpenProperty, false);

				if (keyEventArgs.Key == Key.Escape)
					SetCurrentValue(SelektiertesDatumEigenschaft, _selektiertesDatumOriginal);
			}
		}
		
		private void PopUp_PreviewMouseLeftButtonDown(object sender,
			MouseButtonEventArgs e)
		{
			Popup popup = sender as Popup;

			if (popup != null && !popup.StaysOpen && _dropDownButton != null
				&& (_dropDownButton.InputHitTest(e.GetPosition(_dropDownButton))
					!= null))
			{
				_verhinderePopUpErneutOeffnen = true;
			}
		}
		
		/// <summary>
		/// Keeps IsDropDownOpen in step when the popup closes by itself. If the Kalender held
		/// keyboard focus, focus goes back to the first element of this control before
		/// CalendarClosed is raised.
		/// </summary>
		private void PopUp_Closed(object sender, EventArgs e)
		{
			if (IsDropDownOpen)
			{
				SetCurrentValue(IsDropDownOpenProperty, false);
			}

			if (_kalender.IsKeyboardFocusWithin)
			{
				MoveFocus(
					new TraversalRequest(FocusNavigationDirection.First));
			}

			OnCalendarClosed(new RoutedEventArgs());
		}
		
		/// <summary>
		/// Syncs the property if the popup was opened directly, then sets the subclass's display
		/// mode and focuses the Kalender before CalendarOpened is raised.
		/// </summary>
		protected void PopUp_Opened(object sender, EventArgs e)
		{
			if (!IsDropDownOpen)
			{
				SetCurrentValue(IsDropDownOpenProperty, true);
			}

			if (_kalender != null)
			{
				_kalender.DisplayMode = holeDisplayModeKalender();
				_kalender.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
			}

			OnCalendarOpened(new RoutedEventArgs());
		}

		/// <summary>
		/// A day button losing focus while open closes the drop-down. When the Kalender loses
		/// focus, the event is handled only while focus is still inside it, so LostFocusHandler on
		/// this control does not see it.
		/// </summary>
		private void PopUp_LostFocus(object sender, RoutedEventArgs e)
		{
			if (e.OriginalSource is CalendarDayButton && IsDropDownOpen)
			{
				SetCurrentValue(IsDropDownOpenProperty, false);
				e.Handled = true;
			}

			if (e.OriginalSource is Kalender)
			{
				if (_kalender.IsKeyboardFocusWithin)
				{
					e.Handled = true;
				}
				else
				{
					e.Handled = false;
				}
			}
		}
		
		private void PopUp_GotFocus(object sender, RoutedEventArgs e)
		{
		}

		/// <summary>
		/// Leaving the text box commits its text. If focus moved into the Kalender, the event is
		/// stopped so this control's LostFocus does not treat it as leaving.
		/// </summary>
		private void TextBox_LostFocus(object sender, RoutedEventArgs e)
		{
			SetSelectedDate();
			if (_kalender.IsKeyboardFocusWithin)
			{
				e.Handled = true;
			}
		}

		private void TextBox_GotFocus(object sender, RoutedEventArgs e)
		{
		}

		/// <summary>
		/// Suspends the Text handler so that the text box's own change is not written back into it.
		/// </summary>
		private void TextBox_TextChanged(object sender,
			TextChangedEventArgs e)
		{
			SetValueNoCallback(TextEigenschaft, _textBox.Text);
		}

		/// <summary>
		/// Attached with handledEventsToo, so this runs even when the text box has already handled
		/// the key; the OR keeps an earlier Handled value.
		/// </summary>
		private void TextBox_KeyDown(object sender, KeyEventArgs e)
		{
			e.Handled = ProcessDatePickerKey(e) || e.Handled;
		}
		
		private void DropDownButton_Click(object sender, RoutedEventArgs e)
		{
			TogglePopUp();
		}
		
		private void DropDownButton_MouseLeave(object sender, MouseEventArgs e)
		{
			_verhinderePopUpErneutOeffnen = false;
		}

		/// <summary>
		/// Enter commits the text. With Alt held, WPF reports Key.System and puts the real key in
		/// SystemKey, so Alt+Down is detected there and toggles the drop-down.
		/// </summary>
		private bool ProcessDatePickerKey(KeyEventArgs e)
		{
			switch (e.Key)
			{
				case Key.Return:
					SetSelectedDate();
					return true;
				case Key.System:
					if (e.SystemKey == Key.Down
						&& ((Keyboard.Modifiers & ModifierKeys.Alt)
							== ModifierKeys.Alt))
					{
						TogglePopUp();
						return true;
					}

					break;
			}

			return false;
		}

		protected virtual void OnCalendarOpened(RoutedEventArgs e)
		{
			CalendarOpened?.Invoke(this, e);
		}

		protected virtual void OnCalendarClosed(RoutedEventArgs e)
		{
			CalendarClosed?.Invoke(this, e);
		}

		protected virtual void OnDateValidationError(
			DatePickerDateValidationErrorEventArgs e)
		{
			DateValidationError?.Invoke(this, e);
		}
		private void GotFocusHandler(object sender, RoutedEventArgs e)
		{
		}

		/// <summary>
		/// For a day button, the event is stopped here; for the Kalender, it is marked unhandled
		/// and keeps routing.
		/// </summary>
		private void LostFocusHandler(object sender, RoutedEventArgs e)
		{
			if (e.OriginalSource is Kalender)
			{
				e.Handled = false;
			}

			if (e.OriginalSource is CalendarDayButton)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// An open drop-down closes. A pending suppression flag is used up instead of opening.
		/// Otherwise the typed text is parsed first, so the Kalender opens on the current date.
		/// </summary>
		private void TogglePopUp()
		{
			if (IsDropDownOpen)
			{
				SetCurrentValue(IsDropDownOpenProperty, false);
				return;
			}

			if (_verhinderePopUpErneutOeffnen)
			{
				_verhinderePopUpErneutOeffnen = false;
				return;
			}

			SetSelectedDate();
			SetCurrentValue(IsDropDownOpenProperty, true);
		}

		/// <summary>
		/// With a text box, the subclass parses its text. Without one, the buffered text is parsed,
		/// and the value is written only when it differs; Nullable.Equals treats two nulls as
		/// equal, so a null result with no current date writes nothing.
		/// </summary>
		private void SetSelectedDate()
		{
			if (_textBox != null)
			{
				setzeSelektiertesDatum(_textBox.Text);
			}
			else
			{
				DateTime? date = holeDatumStandardText(_standardText);
				if (!SelektiertesDatum.Equals(date))
				{
					SetCurrentValue(SelektiertesDatumEigenschaft, date);
				}
			}
		}

		/// <summary>
		/// Applies a date chosen in the Kalender: it writes the display text and, with the same
		/// flag rule as BeiSelektiertesDatumGeaendert, moves AnzeigeDatum to the date's month. A
		/// null date changes nothing, not even the text.
		/// </summary>
		protected void verarbeiteGewaehltesDatum(DateTime? datumNullable, string textAnzeige)
		{
			if (datumNullable.HasValue)
			{
				DateTime datum = datumNullable.Value;
				SetzeTextIntern(textAnzeige);

				if (datum.Month != AnzeigeDatum.Month || datum.Year != AnzeigeDatum.Year)
				{
					if (!_kalender.DatePickerDisplayDateFlag)
					{
						SetCurrentValue(AnzeigeDatumEigenschaft, datum);
					}
				}

				_kalender.DatePickerDisplayDateFlag = false;
			}
		}

		private void SetzeTextIntern(string value)
		{
			SetCurrentValue(TextEigenschaft, value);
		}

		/// <summary>
		/// The Kalender is limited to single-date selection, and its appearance properties are
		/// bound to this control.
		/// </summary>
		private void InitialisiereKalender()
		{
			_kalender = new Kalender();
			_kalender.DayButtonMouseUp +=
				Calendar_DayButtonMouseUp;
			_kalender.MonthButtonMouseUp +=
				Calendar_MonthButtonMouseUp;
			_kalender.DisplayDateChanged += Calendar_DisplayDateChanged;
			_kalender.SelectedDatesChanged += Kalender_SelektiertesDatumGeaendert;
			_kalender.DayOrMonthPreviewKeyDown += CalendarDayOrMonthButton_PreviewKeyDown;
			_kalender.HorizontalAlignment = HorizontalAlignment.Left;
			_kalender.VerticalAlignment = VerticalAlignment.Top;
			_kalender.ArtSelektion = CalendarSelectionMode.SingleDate;
			_kalender.SetBinding(Control.ForegroundProperty,
				GetDatePickerBinding(Control.ForegroundProperty));
			_kalender.SetBinding(Kalender.IsTodayHighlightedProperty,
				GetDatePickerBinding(IsTodayHighlightedProperty));
			_kalender.SetBinding(Kalender.FirstDayOfWeekProperty,
				GetDatePickerBinding(FirstDayOfWeekProperty));
			_kalender.SetBinding(FlowDirectionProperty,
				GetDatePickerBinding(FlowDirectionProperty));
			_kalender.SetBinding(Kalender.IstFuzzyDatumEigenschaft,
				GetDatePickerBinding(IstFuzzyDatumEigenschaft));
			RenderOptions.SetClearTypeHint(_kalender, ClearTypeHint.Enabled);
		}

		/// <summary>
		/// The source is set explicitly, so the binding ignores DataContext; the path is the
		/// registered property name.
		/// </summary>
		private BindingBase GetDatePickerBinding(DependencyProperty property)
		{
			return new Binding(property.Name) { Source = this };
		}

		/// <summary>
		/// Writes only when the text differs by ordinal comparison, which is case-sensitive and
		/// culture-independent, so "abc" and "ABC" differ.
		/// </summary>
		protected void SafeSetText(string s)
		{
			if (string.Compare(Text, s, StringComparison.Ordinal) != 0)
			{
				SetCurrentValue(TextEigenschaft, s);
			}
		}
		bool IsHandlerSuspended(DependencyProperty property)
		{
			return _isHandlerSuspended != null && _isHandlerSuspended.ContainsKey(property);
		}

		/// <summary>
		/// The finally block lifts the suspension even if a coerce or change callback throws.
		/// </summary>
		void SetValueNoCallback(DependencyProperty property, object value)
		{
			SetIsHandlerSuspended(property, true);

			try
			{
				SetCurrentValue(property, value);
			}
			finally
			{
				SetIsHandlerSuspended(property, false);
			}
		}

		void SetIsHandlerSuspended(DependencyProperty property, bool value)
		{
			if (value)
			{
				if (_isHandlerSuspended == null)
				{
					_isHandlerSuspended = new Dictionary<DependencyProperty, bool>(2);
				}

				_isHandlerSuspended[property] = true;
			}
			else
			{
				if (_isHandlerSuspended != null)
				{
					_isHandlerSuspended.Remove(property);
				}
			}
		}

		/// <summary>
		/// Handlers are detached from the previous template parts before new ones are looked up, so
		/// a re-applied template neither keeps old elements alive nor subscribes twice. The old
		/// popup's Child is cleared because the Kalender can have only one parent when it is placed
		/// in the new popup.
		/// </summary>
		public override void OnApplyTemplate()
		{
			LostFocus -= LostFocusHandler;
			GotFocus -= GotFocusHandler;

			if (_popUp != null)
			{
				_popUp.RemoveHandler(PreviewMouseLeftButtonDownEvent,
					new MouseButtonEventHandler(PopUp_PreviewMouseLeftButtonDown));
				_popUp.Opened -= PopUp_Opened;
				_popUp.Closed -= PopUp_Closed;
				_popUp.LostFocus -= PopUp_LostFocus;
				_popUp.GotFocus -= PopUp_GotFocus;
				_popUp.Child = null;
			}

			if (_dropDownButton != null)
			{
				_dropDownButton.Click -= DropDownButton_Click;
				_dropDownButton.RemoveHandler(MouseLeaveEvent,
					new MouseEventHandler(DropDownButton_MouseLeave));
			}

			if (_textBox != null)
			{
				_textBox.RemoveHandler(KeyDownEvent,
					new KeyEventHandler(TextBox_KeyDown));
				_textBox.RemoveHandler(System.Windows.Controls.Primitives.TextBoxBase.TextChangedEvent,
					new TextChangedEventHandler(TextBox_TextChanged));
				_textBox.RemoveHandler(LostFocusEvent,
					new RoutedEventHandler(TextBox_LostFocus));
				_textBox.RemoveHandler(GotFocusEvent,
					new RoutedEventHandler(TextBox_GotFocus));
			}

			base.OnApplyTemplate();

			LostFocus += LostFocusHandler;
			GotFocus += GotFocusHandler;

			_popUp = GetTemplateChild(ELEMENTPOPUP) as Popup;
			if (_popUp != null)
			{
				_popUp.AddHandler(PreviewMouseLeftButtonDownEvent,
					new MouseButtonEventHandler(PopUp_PreviewMouseLeftButtonDown));
				_popUp.Opened += PopUp_Opened;
				_popUp.Closed += PopUp_Closed;
				_popUp.LostFocus += PopUp_LostFocus;
				_popUp.GotFocus += PopUp_GotFocus;
				_popUp.Child = _kalender;

				// If IsDropDownOpen became true before the template existed, the change handler
				// had no popup to open, so the popup is opened here.
				if (IsDropDownOpen)
				{
					_popUp.IsOpen = true;
				}
			}

			_dropDownButton = GetTemplateChild(ELEMENTBUTTON) as System.Windows.Controls.Button;
			if (_dropDownButton != null)
			{
				_dropDownButton.Click += DropDownButton_Click;
				// MouseLeave is handled even when already marked handled, so the suppression flag
				// is always reset when the pointer leaves the button.
				_dropDownButton.AddHandler(MouseLeaveEvent,
					new MouseEventHandler(DropDownButton_MouseLeave),
					true);
				// Content is filled in only when the template leaves the button empty.
				if (_dropDownButton.Content == null)
					_dropDownButton.Content = "15";
			}

			_textBox = GetTemplateChild(ELEMENTTEXTBOX) as DatumAuswahlTextBox;
			if (_textBox != null)
			{
				_textBox.AddHandler(KeyDownEvent,
					new KeyEventHandler(TextBox_KeyDown), true);
				_textBox.AddHandler(System.Windows.Controls.Primitives.TextBoxBase.TextChangedEvent,
					new TextChangedEventHandler(TextBox_TextChanged), true);
				_textBox.AddHandler(LostFocusEvent,
					new RoutedEventHandler(TextBox_LostFocus), true);
				_textBox.AddHandler(GotFocusEvent,
					new RoutedEventHandler(TextBox_GotFocus), true);
				_textBox.Owner = this;
				// With no selected date, buffered text is copied into the box and parsed; with a
				// date, the subclass supplies the text. If neither applies, the box keeps its
				// template content.
				if (!SelektiertesDatum.HasValue)
				{
					if (!string.IsNullOrEmpty(_standardText))
					{
						_textBox.Text = _standardText;
						SetSelectedDate();
					}
				}
				else
				{
					_textBox.Text = holeTextAnzeige();
				}
			}

			// The initial state is set without transitions.
			ChangeVisualState(false);
		}
		
		/// <summary>
		/// Focus that lands on the control itself is passed to the text box. That raises GotFocus
		/// again with the text box as source, and the second branch then selects all of its text.
		/// </summary>
		private static void BeimFokus(object sender, RoutedEventArgs e)
		{
			DatumAuswahlBasis auswahlDatum = (DatumAuswahlBasis)sender;
			if (!e.Handled && auswahlDatum._textBox != null)
			{
				if (e.OriginalSource == auswahlDatum)
				{
					auswahlDatum._textBox.Focus();
					e.Handled = true;
				}
				else if (e.OriginalSource == auswahlDatum._textBox)
				{
					auswahlDatum._textBox.SelectAll();
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// IsDropDownOpen is re-coerced first, so disabling the control closes the drop-down, and
		/// then the visual state is updated.
		/// </summary>
		private static void
			BeimIstAktiviertGeaendert(DependencyObject d,
				DependencyPropertyChangedEventArgs e)
		{
			(d as DatumAuswahlBasis).CoerceValue(IsDropDownOpenProperty);
			OnVisualStatePropertyChanged(d, e);
		}
		
		internal static void OnVisualStatePropertyChanged(DependencyObject d,
			DependencyPropertyChangedEventArgs e)
		{
			DatumAuswahlBasis button = d as DatumAuswahlBasis;

			if (button != null)
			{
				button.ChangeVisualState(true);
			}
		}
		
		/// <summary>
		/// A disabled control goes directly to "Disabled" through VisualStateManager; an enabled
		/// one passes both state names to VisualStates.GoToState.
		/// </summary>
		internal void ChangeVisualState(bool useTransitions)
		{
			if (IsEnabled)
				VisualStates.GoToState(
					this,
					useTransitions,
					new[]{
						"Normal",
						"Disabled"}
					);
			else
				VisualStateManager.GoToState(this,
					"Disabled",
					useTransitions);
		}
		
		static bool IsValidSelectedDateFormat(object value)
		{
			DatePickerFormat format = (DatePickerFormat)value;
			return format == DatePickerFormat.Long
				|| format == DatePickerFormat.Short;
		}
	}
}
