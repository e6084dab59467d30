/*
 * An OxyPlot HighLowItem extended with a pathological flag, a date and an extra value. Every
 * constructor sets Open and Close to the same value, so each item marks one value between High and
 * Low at position X.
 */
using System;
using OxyPlot.Series;

namespace QuaroVio.Allgemein.BasisKlassen
{
	public class FinanzGrafikElement : HighLowItem
	{
		private bool _pathologisch;
		public bool pathologisch
		{
			get { return _pathologisch; }
			set { _pathologisch = value; }
		}

		private DateTime _datum;
		public DateTime datum
		{
			get { return _datum; }
			set { _datum = value; }
		}

		private double _zusatzWert;
		public double zusatzWert
		{
			get { return _zusatzWert; }
			set { _zusatzWert = value; }
		}

		/// <summary>
		/// Only this overload sets datum and zusatzWert. The other two leave them at
		/// DateTime.MinValue and 0, and pathologisch stays false unless the bool overload is used.
		/// </summary>
		public FinanzGrafikElement(double zeitpunkt, double finanzoben, double finanzunten, double wert, DateTime datumUntersuchung, double zusatz)
		{
			X = zeitpunkt;
			High = finanzoben;
			Low = finanzunten;
			Open = wert;
			Close = wert;
			datum = datumUntersuchung;
			zusatzWert = zusatz;
		}

		public FinanzGrafikElement(double zeitpunkt, double finanzoben, double finanzunten, double wert)
		{
			X = zeitpunkt;
			High = finanzoben;
			Low = finanzunten;
			Open = wert;
			Close = wert;
		}
		public FinanzGrafikElement(double zeitpunkt, double finanzoben, double finanzunten, double wert, bool path)
		{
			X = zeitpunkt;
			High = finanzoben;
			Low = finanzunten;
			Open = wert;
			Close = wert;
			pathologisch = path;
		}

	}
}
