/*
 * Registers attached properties that carry chart input on any WPF element: a title, a unit, a
 * chart count, available width and height, and several point lists built on OxyPlot types. Each
 * static Get/Set pair only reads or writes the value on the element passed in. No change callbacks
 * are registered, so setting a value runs no code here; any reaction comes from bindings or from
 * code that reads the value. Lists are stored by reference, so adding items to a list that is
 * already set is not a property change, but assigning a different list is.
 */
using QuaroVio.Allgemein.BasisKlassen;
using OxyPlot;
using OxyPlot.Series;
using System.Collections.Generic;
using System.Windows;

namespace QuaroVio.Client.Allgemein.Eigenschaften
{
    /// <summary>
    /// Unset reference-typed properties read back as null, so callers must handle a null title,
    /// unit or list.
    /// </summary>
    public static class GrafikEigenschaften
    {
        /// <summary>
        /// Chart title; the default is null rather than an empty string.
        /// </summary>
        private static readonly DependencyProperty _titel =
        DependencyProperty.RegisterAttached("Titel", typeof(string), typeof(GrafikEigenschaften), new UIPropertyMetadata(null));

		public static string GetTitel(DependencyObject obj)
		{
			return (string)obj.GetValue(_titel);
		}

		public static void SetTitel(DependencyObject obj, string titel)
		{
			obj.SetValue(_titel, titel);
		}

		/// <summary>
		/// Number of charts; the default is 0.
		/// </summary>
		private static readonly DependencyProperty _anzahlGrafiken =
		DependencyProperty.RegisterAttached("AnzahlGrafiken", typeof(int), typeof(GrafikEigenschaften), new UIPropertyMetadata(0));

		/// <summary>
		/// Unboxes the stored int; an element that was never set gives 0, so the cast never meets
		/// null.
		/// </summary>
		public static int GetAnzahlGrafiken(DependencyObject obj)
		{
			return (int)obj.GetValue(_anzahlGrafiken);
		}

		public static void SetAnzahlGrafiken(DependencyObject obj, int anzahl)
		{
			obj.SetValue(_anzahlGrafiken, anzahl);
		}

		/// <summary>
		/// The default is written as 0.0 because it must be a double to match the registered type;
		/// an int 0 here would make registration throw when the class is first used.
		/// </summary>
		private static readonly DependencyProperty _verfuegbareBreite =
	    DependencyProperty.RegisterAttached("VerfuegbareBreite", typeof(double), typeof(GrafikEigenschaften), new UIPropertyMetadata(0.0));

		public static double GetVerfuegbareBreite(DependencyObject obj)
		{
			return (double)obj.GetValue(_verfuegbareBreite);
		}

		public static void SetVerfuegbareBreite(DependencyObject obj, double breite)
		{
			obj.SetValue(_verfuegbareBreite, breite);
		}

		/// <summary>
		/// Registered the same way as the width, with a double default of 0.0.
		/// </summary>
		private static readonly DependencyProperty _verfuegbareHoehe =
	    DependencyProperty.RegisterAttached("VerfuegbareHoehe", typeof(double), typeof(GrafikEigenschaften), new UIPropertyMetadata(0.0));

		public static double GetVerfuegbareHoehe(DependencyObject obj)
		{
			return (double)obj.GetValue(_verfuegbareHoehe);
		}

		/// <summary>
		/// Stores the given value as the available height on the element.
		/// </summary>
		public static void SetVerfuegbareHoehe(DependencyObject obj, double breite)
		{
			obj.SetValue(_verfuegbareHoehe, breite);
		}

		/// <summary>
		/// Unit text; the default is null, like the title.
		/// </summary>
		private static readonly DependencyProperty _einheit =
	    DependencyProperty.RegisterAttached("Einheit", typeof(string), typeof(GrafikEigenschaften), new UIPropertyMetadata(null));

		public static string GetEinheit(DependencyObject obj)
		{
			return (string)obj.GetValue(_einheit);
		}

		public static void SetEinheit(DependencyObject obj, string einheit)
		{
			obj.SetValue(_einheit, einheit);
		}

		/// <summary>
		/// Points as OxyPlot ScatterPoint items; Get returns null when no list was set.
		/// </summary>
		private static readonly DependencyProperty _punkteListe =
		DependencyProperty.RegisterAttached("PunkteListe", typeof(IList<ScatterPoint>), typeof(GrafikEigenschaften), 
				new UIPropertyMetadata(null));

		public static IList<ScatterPoint> GetPunkteListe(DependencyObject obj)
		{
			return (IList<ScatterPoint>)obj.GetValue(_punkteListe);
		}

		public static void SetPunkteListe(DependencyObject obj, IList<ScatterPoint> punkte)
		{
			obj.SetValue(_punkteListe, punkte);
		}

		/// <summary>
		/// Kept separate from PunkteListe and from the Ueber list below; nothing in this class
		/// moves, checks or sorts points between these lists.
		/// </summary>
		private static readonly DependencyProperty _listeMesswerteUnterNachweisgrenze =
		DependencyProperty.RegisterAttached("ListeMesswerteUnterNachweisgrenze", typeof(IList<ScatterPoint>), typeof(GrafikEigenschaften), 
				new UIPropertyMetadata(null));

		public static IList<ScatterPoint> GetListeMesswerteUnterNachweisgrenze(DependencyObject obj)
		{
			return (IList<ScatterPoint>)obj.GetValue(_listeMesswerteUnterNachweisgrenze);
		}

		public static void SetListeMesswerteUnterNachweisgrenze(DependencyObject obj, IList<ScatterPoint> punkte)
		{
			obj.SetValue(_listeMesswerteUnterNachweisgrenze, punkte);
		}

		private static readonly DependencyProperty _listeMesswerteUeberNachweisgrenze =
		DependencyProperty.RegisterAttached("ListeMesswerteUeberNachweisgrenze", typeof(IList<ScatterPoint>), typeof(GrafikEigenschaften), 
				new UIPropertyMetadata(null));

		public static IList<ScatterPoint> GetListeMesswerteUeberNachweisgrenze(DependencyObject obj)
		{
			return (IList<ScatterPoint>)obj.GetValue(_listeMesswerteUeberNachweisgrenze);
		}

		public static void SetListeMesswerteUeberNachweisgrenze(DependencyObject obj, IList<ScatterPoint> punkte)
		{
			obj.SetValue(_listeMesswerteUeberNachweisgrenze, punkte);
		}

		/// <summary>
		/// Unlike the point lists, this is an array of OxyPlot ScreenPoint, which holds screen
		/// coordinates rather than data values; the default is null.
		/// </summary>
		private static readonly DependencyProperty _MarkerWertUnterNachweisgrenze =
		DependencyProperty.RegisterAttached("MarkerWertUnterNachweisgrenze", typeof(ScreenPoint[]), typeof(GrafikEigenschaften), 
				new UIPropertyMetadata(null));

		public static ScreenPoint[] GetMarkerWertUnterNachweisgrenze(DependencyObject obj)
		{
			return (ScreenPoint[])obj.GetValue(_MarkerWertUnterNachweisgrenze);
		}

		public static void SetMarkerWertUnterNachweisgrenze(DependencyObject obj, ScreenPoint[] punkte)
		{
			obj.SetValue(_MarkerWertUnterNachweisgrenze, punkte);
		}

		/// <summary>
		/// Interpolated points as ScatterPoint; InterpolierteListe below holds DataPoint values
		/// instead, and the two are stored independently.
		/// </summary>
		private static readonly DependencyProperty _punkteListeInterpoliert =
		DependencyProperty.RegisterAttached("PunkteListeInterpoliert", typeof(IList<ScatterPoint>), typeof(GrafikEigenschaften), 
				new UIPropertyMetadata(null));

		public static IList<ScatterPoint> GetPunkteListeInterpoliert(DependencyObject obj)
		{
			return (IList<ScatterPoint>)obj.GetValue(_punkteListeInterpoliert);
		}

		public static void SetPunkteListeInterpoliert(DependencyObject obj, IList<ScatterPoint> punkte)
		{
			obj.SetValue(_punkteListeInterpoliert, punkte);
		}

		private static readonly DependencyProperty _interpolierteListe =
		DependencyProperty.RegisterAttached("InterpolierteListe", typeof(IList<DataPoint>), typeof(GrafikEigenschaften), 
				new UIPropertyMetadata(null));

		public static IList<DataPoint> GetInterpolierteListe(DependencyObject obj)
		{
			return (IList<DataPoint>)obj.GetValue(_interpolierteListe);
		}

		public static void SetInterpolierteListe(DependencyObject obj, IList<DataPoint> punkte)
		{
			obj.SetValue(_interpolierteListe, punkte);
		}

		/// <summary>
		/// From here on the properties use FrameworkPropertyMetadata; with only a null default and
		/// no flags, it adds no layout or render behaviour over the UIPropertyMetadata used above.
		/// </summary>
		private static readonly DependencyProperty _finanzListe =
		DependencyProperty.RegisterAttached("FinanzListe", typeof(IList<FinanzGrafikElement>), typeof(GrafikEigenschaften), 
				new FrameworkPropertyMetadata(null));

		public static IList<FinanzGrafikElement> GetFinanzListe(DependencyObject obj)
		{
			return (IList<FinanzGrafikElement>)obj.GetValue(_finanzListe);
		}

		public static void SetFinanzListe(DependencyObject obj, IList<FinanzGrafikElement> finanzPunkte)
		{
			obj.SetValue(_finanzListe, finanzPunkte);
		}

		/// <summary>
		/// The three percentile lists and the reference list are independent DataPoint lists;
		/// nothing here keeps them the same length or aligned point by point.
		/// </summary>
		private static readonly DependencyProperty _percentil3Liste =
		DependencyProperty.RegisterAttached("Percentil3Liste", typeof(IList<DataPoint>), typeof(GrafikEigenschaften), 
				new FrameworkPropertyMetadata(null));

		public static IList<DataPoint> GetPercentil3Liste(DependencyObject obj)
		{
			return (IList<DataPoint>)obj.GetValue(_percentil3Liste);
		}

		public static void SetPercentil3Liste(DependencyObject obj, IList<DataPoint> punkteListe)
		{
			obj.SetValue(_percentil3Liste, punkteListe);
		}

		private static readonly DependencyProperty _percentil50Liste =
		DependencyProperty.RegisterAttached("Percentil50Liste", typeof(IList<DataPoint>), typeof(GrafikEigenschaften), 
				new FrameworkPropertyMetadata(null));

		public static IList<DataPoint> GetPercentil50Liste(DependencyObject obj)
		{
			return (IList<DataPoint>)obj.GetValue(_percentil50Liste);
		}

		public static void SetPercentil50Liste(DependencyObject obj, IList<DataPoint> punkteListe)
		{
			obj.SetValue(_percentil50Liste, punkteListe);
		}

		private static readonly DependencyProperty _percentil97Liste =
		DependencyProperty.RegisterAttached("Percentil97Liste", typeof(IList<DataPoint>), typeof(GrafikEigenschaften), 
				new FrameworkPropertyMetadata(null));

		public static IList<DataPoint> GetPercentil97Liste(DependencyObject obj)
		{
			return (IList<DataPoint>)obj.GetValue(_percentil97Liste);
		}

		public static void SetPercentil97Liste(DependencyObject obj, IList<DataPoint> punkteListe)
		{
			obj.SetValue(_percentil97Liste, punkteListe);
		}

		/// <summary>
		/// Reference points as DataPoint; the default is null, like every list in this class.
		/// </summary>
		private static readonly DependencyProperty _referenzListe =
		DependencyProperty.RegisterAttached("ReferenzListe", typeof(IList<DataPoint>), typeof(GrafikEigenschaften), 
				new FrameworkPropertyMetadata(null));

		public static IList<DataPoint> GetReferenzListe (DependencyObject obj)
		{
			return (IList<DataPoint>)obj.GetValue(_referenzListe);
		}

		public static void SetReferenzListe(DependencyObject obj, IList<DataPoint> punkteListe)
		{
			obj.SetValue(_referenzListe, punkteListe);
		}

    }
}
