using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.Funktionen.Datum;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace QuaroVio.Client.Allgemein.Hilfsklassen.Kalender
{
    /// <summary>
    /// Kalender der Datumsauswahl (DatumAuswahlBasis) auf Grundlage des WPF-Kalenders. Die Auswahl
    /// wird als FuzzyDatum gemeldet: ein Tag tagesgenau; ist der Kalender ein Fuzzy-Kalender und wurde
    /// er von außen auf die Jahres- bzw. Dekadenansicht gestellt, so wählt ein Klick auf einen Monat
    /// bzw. ein Jahr das Datum monats- bzw. jahresgenau.
    /// </summary>
    public class Kalender : Calendar
    {
        public static readonly DependencyProperty IstFuzzyDatumEigenschaft =
            DependencyProperty.Register(nameof(IstFuzzyDatum), typeof(bool), typeof(Kalender),
                new PropertyMetadata(false));

        /// <summary>
        /// Ansicht, die von außen gesetzt wurde; in ihr wird bei einem Fuzzy-Kalender gewählt.
        /// </summary>
        private CalendarMode _auswahlModus = CalendarMode.Month;

        private FuzzyDatum _gewaehltesFuzzyDatum;

        public Kalender()
        {
            AddHandler(MouseLeftButtonUpEvent, new MouseButtonEventHandler(beiMausTasteLosgelassen), true);
            AddHandler(PreviewKeyDownEvent, new KeyEventHandler(beiTasteVorschau), true);
        }

        /// <summary>
        /// Solange gesetzt, springt die Datumsauswahl bei einer neuen Auswahl nicht auf deren Monat.
        /// </summary>
        public bool DatePickerDisplayDateFlag { get; set; }

        public event MouseButtonEventHandler DayButtonMouseUp;

        public event MouseButtonEventHandler MonthButtonMouseUp;

        public event RoutedEventHandler DayOrMonthPreviewKeyDown;

        public bool IstFuzzyDatum
        {
            get { return (bool)GetValue(IstFuzzyDatumEigenschaft); }
            set { SetValue(IstFuzzyDatumEigenschaft, value); }
        }

        public DateTime? SelektiertesDatum
        {
            get { return SelectedDate; }
            set { SelectedDate = value; }
        }

        public DateTime? AnzeigeDatumStart
        {
            get { return DisplayDateStart; }
            set { DisplayDateStart = value; }
        }

        public DateTime? AnzeigeDatumEnde
        {
            get { return DisplayDateEnd; }
            set { DisplayDateEnd = value; }
        }

        public DateTime AnzeigeDatum
        {
            get { return DisplayDate; }
            set { DisplayDate = value; }
        }

        public CalendarSelectionMode ArtSelektion
        {
            get { return SelectionMode; }
            set { SelectionMode = value; }
        }

        /// <summary>
        /// Von außen gesetzt legt die Ansicht zugleich fest, in welcher Ansicht gewählt wird.
        /// </summary>
        public new CalendarMode DisplayMode
        {
            get { return base.DisplayMode; }
            set
            {
                _auswahlModus = value;
                base.DisplayMode = value;
            }
        }

        /// <summary>
        /// Das gewählte Datum mit seiner Genauigkeit; setzt zugleich das ausgewählte Datum des Kalenders.
        /// </summary>
        public FuzzyDatum GewaehltesFuzzyDatum
        {
            get { return _gewaehltesFuzzyDatum; }
            set
            {
                _gewaehltesFuzzyDatum = value;
                SelectedDate = value?.datum;
            }
        }

        public static bool IsValidFirstDayOfWeek(object value)
        {
            DayOfWeek tag = (DayOfWeek)value;
            return tag == DayOfWeek.Sunday || tag == DayOfWeek.Monday || tag == DayOfWeek.Tuesday
                || tag == DayOfWeek.Wednesday || tag == DayOfWeek.Thursday || tag == DayOfWeek.Friday
                || tag == DayOfWeek.Saturday;
        }

        /// <summary>
        /// Ein Datum ist wählbar, wenn es fehlt oder im Anzeigebereich liegt und nicht gesperrt ist.
        /// </summary>
        public static bool IsValidDateSelection(Kalender kalender, DateTime? datum)
        {
            if (!datum.HasValue)
            {
                return true;
            }
            if (kalender.BlackoutDates.Contains(datum.Value))
            {
                return false;
            }
            return DatumsFunktionen.InRange(datum.Value, kalender.DisplayDateStart ?? DateTime.MinValue,
                kalender.DisplayDateEnd ?? DateTime.MaxValue);
        }

        /// <summary>
        /// Meldet die Auswahl mit FuzzyDatum statt DateTime.
        /// </summary>
        protected override void OnSelectedDatesChanged(SelectionChangedEventArgs e)
        {
            List<FuzzyDatum> entfernt = new List<FuzzyDatum>();
            List<FuzzyDatum> hinzugefuegt = new List<FuzzyDatum>();
            foreach (object element in e.RemovedItems)
            {
                if (element is DateTime datum)
                {
                    entfernt.Add(new FuzzyDatum(AuflistungenAllgemein.artFuzzyDatum.tagesGenau, datum));
                }
            }
            foreach (object element in e.AddedItems)
            {
                if (element is DateTime datum)
                {
                    if (_gewaehltesFuzzyDatum == null || _gewaehltesFuzzyDatum.datum != datum.Date)
                    {
                        _gewaehltesFuzzyDatum = new FuzzyDatum(AuflistungenAllgemein.artFuzzyDatum.tagesGenau, datum);
                    }
                    hinzugefuegt.Add(_gewaehltesFuzzyDatum);
                }
            }
            if (!SelectedDate.HasValue)
            {
                _gewaehltesFuzzyDatum = null;
            }
            base.OnSelectedDatesChanged(new KalenderAuswahlGeaendertEventArgs(SelectedDatesChangedEvent, entfernt, hinzugefuegt));
        }

        /// <summary>
        /// Wechselt der Fuzzy-Kalender aus der Auswahlansicht eine Ebene tiefer (Klick auf Monat bzw.
        /// Jahr), ist dies die Auswahl: monats- bzw. jahresgenau.
        /// </summary>
        protected override void OnDisplayModeChanged(CalendarModeChangedEventArgs e)
        {
            base.OnDisplayModeChanged(e);
            if (!IstFuzzyDatum || e.OldMode != _auswahlModus)
            {
                return;
            }
            FuzzyDatum neuesFuzzyDatum = null;
            if (e.OldMode == CalendarMode.Year && e.NewMode == CalendarMode.Month)
            {
                neuesFuzzyDatum = new FuzzyDatum(AuflistungenAllgemein.artFuzzyDatum.monatsGenau,
                    new DateTime(DisplayDate.Year, DisplayDate.Month, 1));
            }
            else if (e.OldMode == CalendarMode.Decade && e.NewMode == CalendarMode.Year)
            {
                neuesFuzzyDatum = new FuzzyDatum(AuflistungenAllgemein.artFuzzyDatum.jahresGenau,
                    new DateTime(DisplayDate.Year, 1, 1));
            }
            if (neuesFuzzyDatum == null)
            {
                return;
            }
            FuzzyDatum altesFuzzyDatum = _gewaehltesFuzzyDatum;
            _gewaehltesFuzzyDatum = neuesFuzzyDatum;
            if (SelectedDate == neuesFuzzyDatum.datum)
            {
                // Gleicher Tag, andere Genauigkeit: der Kalender meldet keine Änderung, darum hier.
                base.OnSelectedDatesChanged(new KalenderAuswahlGeaendertEventArgs(SelectedDatesChangedEvent,
                    altesFuzzyDatum != null ? new List<FuzzyDatum> { altesFuzzyDatum } : new List<FuzzyDatum>(),
                    new List<FuzzyDatum> { neuesFuzzyDatum }));
            }
            else
            {
                SetCurrentValue(SelectedDateProperty, neuesFuzzyDatum.datum);
            }
            MonthButtonMouseUp?.Invoke(this, new MouseButtonEventArgs(Mouse.PrimaryDevice, Environment.TickCount, MouseButton.Left));
        }

        private void beiMausTasteLosgelassen(object sender, MouseButtonEventArgs e)
        {
            if (findeVorfahr<CalendarDayButton>(e.OriginalSource as DependencyObject) != null)
            {
                DayButtonMouseUp?.Invoke(this, e);
            }
        }

        private void beiTasteVorschau(object sender, KeyEventArgs e)
        {
            DependencyObject quelle = e.OriginalSource as DependencyObject;
            if (findeVorfahr<CalendarDayButton>(quelle) != null || findeVorfahr<CalendarButton>(quelle) != null)
            {
                DayOrMonthPreviewKeyDown?.Invoke(this, e);
            }
        }

        private static T findeVorfahr<T>(DependencyObject element) where T : DependencyObject
        {
            while (element != null && !(element is T))
            {
                element = element is Visual || element is System.Windows.Media.Media3D.Visual3D
                    ? VisualTreeHelper.GetParent(element)
                    : LogicalTreeHelper.GetParent(element);
            }
            return element as T;
        }
    }
}
