/*
 * Locks one of three glucose share input fields (high, time in range, low) according to the
 * selected AnteilGlukoseEingruppierung. Changes to WertBerechnung pass through
 * beiWertBerechnungAendern. setzeEigenschaftenDateneingabeErlaubt then turns the grouping into the
 * three IstDateneingabeErlaubt properties that the view reads. Unlike CGMSAnteilGlukose, no second
 * setting affects the result.
 */
using System;
using System.Windows;

using static QuaroVio.Allgemein.Auflistungen.AuflistungenCGMS;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    ///------------------------------------------------------------------------------
    /// <summary>
    /// Basisklasse für alle CGMS-Parameter in der Darstellung des Gesamttags, bezogen auf alle relevanten Blutzuckerwerte inkl.
    /// Unterdrückung von Eingabefeldern, die nicht relevant sind basierend auf einem andern relevanten Feld.
    /// </summary>
    ///------------------------------------------------------------------------------
	public class CGMSAnteilGlukoseGesamt : CGMSAnteilGlukoseBasis
	{
		/// <summary>
		/// The owner type is this class, so this does not clash with the WertBerechnung
		/// registration in CGMSAnteilGlukose. The default Keiner leaves all three fields editable.
		/// </summary>
		protected static readonly DependencyProperty _wertBerechnungEigenschaft = DependencyProperty.Register("WertBerechnung", typeof(AnteilGlukoseEingruppierung), typeof(CGMSAnteilGlukoseGesamt),
			new FrameworkPropertyMetadata(AnteilGlukoseEingruppierung.Keiner, new PropertyChangedCallback(beiWertBerechnungAendern)));

		public bool IstDateneingabeErlaubtHoch
		{
			get { return (bool)GetValue(_istDateneingabeErlaubt1Eigenschaft); }
			set { SetValue(_istDateneingabeErlaubt1Eigenschaft, value); }
		}
		/// <summary>
		/// Bindings refer to the registered name IstDateneingabeErlaubtHoch, not to the field name.
		/// </summary>
		protected static readonly DependencyProperty _istDateneingabeErlaubt1Eigenschaft = DependencyProperty.Register("IstDateneingabeErlaubtHoch", typeof(bool), typeof(CGMSAnteilGlukoseGesamt),
			new FrameworkPropertyMetadata(true));

		public bool IstDateneingabeErlaubtTimeInRange
		{
			get { return (bool)GetValue(_istDateneingabeErlaubt2Eigenschaft); }
			set { SetValue(_istDateneingabeErlaubt2Eigenschaft, value); }
		}
		protected static readonly DependencyProperty _istDateneingabeErlaubt2Eigenschaft = DependencyProperty.Register("IstDateneingabeErlaubtTimeInRange", typeof(bool), typeof(CGMSAnteilGlukoseGesamt),
			new FrameworkPropertyMetadata(true));

		public bool IstDateneingabeErlaubtNiedrig
		{
			get { return (bool)GetValue(_istDateneingabeErlaubt3Eigenschaft); }
			set { SetValue(_istDateneingabeErlaubt3Eigenschaft, value); }
		}
		protected static readonly DependencyProperty _istDateneingabeErlaubt3Eigenschaft = DependencyProperty.Register("IstDateneingabeErlaubtNiedrig", typeof(bool), typeof(CGMSAnteilGlukoseGesamt),
			new FrameworkPropertyMetadata(true));

		public AnteilGlukoseEingruppierung WertBerechnung
		{
			get { return (AnteilGlukoseEingruppierung)GetValue(_wertBerechnungEigenschaft); }
			set { SetValue(_wertBerechnungEigenschaft, value); }
		}


		/// <summary>
		/// Each listed grouping clears only its own flag. Keiner, any unlisted value, null or a
		/// non-enum argument leaves all three flags true. Example: TimeInRange gives hoch true, tir
		/// false and niedrig true.
		/// </summary>
		protected override void setzeEigenschaftenDateneingabeErlaubt(Object wertBerechnungNeu)
		{
			bool hoch = true, tir = true, niedrig = true;
			try
			{
				if (wertBerechnungNeu is AnteilGlukoseEingruppierung)
				{
					switch ((AnteilGlukoseEingruppierung)wertBerechnungNeu)
					{
						case AnteilGlukoseEingruppierung.Hoch:
							hoch = false;
							break;

						case AnteilGlukoseEingruppierung.TimeInRange:
							tir = false;
							break;

						case AnteilGlukoseEingruppierung.Niedrig:
							niedrig = false;
							break;

					}
				}
			}
			catch (Exception ex)
			{
				Fehlermeldungen.meldungNormal(ex);
			}
			// These assignments come after the try/catch, so the three flags are still updated
			// after a reported exception.
			IstDateneingabeErlaubtHoch = hoch;
			IstDateneingabeErlaubtTimeInRange = tir;
			IstDateneingabeErlaubtNiedrig = niedrig;
		}

    } // Ende CGMSAnteilGlukoseGesamt
} // Ende Namensraum
