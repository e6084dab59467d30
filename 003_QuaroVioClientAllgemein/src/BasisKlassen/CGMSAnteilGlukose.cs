/*
 * Decides which of three input fields (total, intermediate range, extreme) stay editable for a
 * CGMS glucose share, based on the chosen calculation grouping. Changes to WertBerechnung go
 * through the callback beiWertBerechnungAendern. Changes to IstGesamtwertEingabefeldSumme re-run
 * setzeEigenschaftenDateneingabeErlaubt with the current WertBerechnung, so both settings feed the
 * same method. That method writes the three IstDateneingabeErlaubt properties, which hold the
 * state the view reads.
 */
using System;
using System.Windows;

using static QuaroVio.Allgemein.Auflistungen.AuflistungenCGMS;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    ///------------------------------------------------------------------------------
    /// <summary>
    /// Basisklasse für alle CGMS-Parameter in der Darstellung des Gesamttags, bezogen auf extreme Blutzuckerwerte inkl.
    /// Unterdrückung von Eingabefeldern, die nicht relevant sind basierend auf einem andern relevanten Feld.
    /// </summary>
    ///------------------------------------------------------------------------------
	public class CGMSAnteilGlukose : CGMSAnteilGlukoseBasis
	{
		/// <summary>
		/// Registered under the name WertBerechnung with this class as owner, so
		/// CGMSAnteilGlukoseGesamt can register the same name for itself. The default Keiner
		/// matches no case below, so all three fields stay editable while
		/// IstGesamtwertEingabefeldSumme is true.
		/// </summary>
		protected static readonly DependencyProperty _wertBerechnungEigenschaft = DependencyProperty.Register("WertBerechnung", typeof(AnteilGlukoseEingruppierungExtreme), typeof(CGMSAnteilGlukose),
			new FrameworkPropertyMetadata(AnteilGlukoseEingruppierungExtreme.Keiner, new PropertyChangedCallback(beiWertBerechnungAendern)));

		/// <summary>
		/// Defaults to true, so the total field is locked only by the selected grouping until a
		/// caller sets this to false.
		/// </summary>
		protected static readonly DependencyProperty _istGesamtRechenfeldSummeEigenschaft = DependencyProperty.Register("IstGesamtwertEingabefeldSumme", typeof(bool), typeof(CGMSAnteilGlukose),
			new FrameworkPropertyMetadata(true, new PropertyChangedCallback(beiWertGesamtRechenfeldSummeAendern)));

		/// <summary>
		/// The three permission flags default to true and are set together by
		/// setzeEigenschaftenDateneingabeErlaubt. Bindings must use the registered names, not the
		/// field names.
		/// </summary>
		protected static readonly DependencyProperty _istDateneingabeErlaubt1Eigenschaft = DependencyProperty.Register("IstDateneingabeErlaubtGesamt", typeof(bool), typeof(CGMSAnteilGlukose),
			new FrameworkPropertyMetadata(true));

		protected static readonly DependencyProperty _istDateneingabeErlaubt2Eigenschaft = DependencyProperty.Register("IstDateneingabeErlaubtZwischenbereich", typeof(bool), typeof(CGMSAnteilGlukose),
			new FrameworkPropertyMetadata(true));

		protected static readonly DependencyProperty _istDateneingabeErlaubt3Eigenschaft = DependencyProperty.Register("IstDateneingabeErlaubtExtrem", typeof(bool), typeof(CGMSAnteilGlukose),
			new FrameworkPropertyMetadata(true));

		public bool IstGesamtwertEingabefeldSumme
		{
			get { return (bool)GetValue(_istGesamtRechenfeldSummeEigenschaft); }
			set { SetValue(_istGesamtRechenfeldSummeEigenschaft, value); }
		}

		public bool IstDateneingabeErlaubtGesamt
		{
			get { return (bool)GetValue(_istDateneingabeErlaubt1Eigenschaft); }
			set { SetValue(_istDateneingabeErlaubt1Eigenschaft, value); }
		}

		public bool IstDateneingabeErlaubtZwischenbereich
		{
			get { return (bool)GetValue(_istDateneingabeErlaubt2Eigenschaft); }
			set { SetValue(_istDateneingabeErlaubt2Eigenschaft, value); }
		}

		public bool IstDateneingabeErlaubtExtrem
		{
			get { return (bool)GetValue(_istDateneingabeErlaubt3Eigenschaft); }
			set { SetValue(_istDateneingabeErlaubt3Eigenschaft, value); }
		}

		public AnteilGlukoseEingruppierungExtreme WertBerechnung
		{
			get { return (AnteilGlukoseEingruppierungExtreme)GetValue(_wertBerechnungEigenschaft); }
			set { SetValue(_wertBerechnungEigenschaft, value); }
		}


		/// <summary>
		/// Starts with every field editable and clears the flag of the field that the grouping
		/// marks as computed. Example: Zwischenbereich with IstGesamtwertEingabefeldSumme false
		/// gives gesamt false, inRange false and extrem true.
		/// </summary>
		protected override void setzeEigenschaftenDateneingabeErlaubt(Object wertBerechnungNeu)
		{
			bool gesamt = true, inRange = true, extrem = true;
			try
			{
				if (wertBerechnungNeu is AnteilGlukoseEingruppierungExtreme)
				{
					switch ((AnteilGlukoseEingruppierungExtreme)wertBerechnungNeu)
					{
                        case AnteilGlukoseEingruppierungExtreme.Gesamtwert:
                            gesamt = false;
							break;

						case AnteilGlukoseEingruppierungExtreme.Zwischenbereich:
							inRange = false;
							break;

						case AnteilGlukoseEingruppierungExtreme.SehrExtrem:
							extrem = false;
							break;

					}

					// The sum rule is only reached for an enum argument. A null or other-typed
					// argument leaves all three flags true, even when
					// IstGesamtwertEingabefeldSumme is false.
					if (!IstGesamtwertEingabefeldSumme)
					{
						gesamt = false;
					}
				}
			}
			catch (Exception ex)
			{
				Fehlermeldungen.meldungNormal(ex);
			}
			// These assignments sit after the try/catch, so the flags are still written after a
			// reported exception and keep whatever was computed up to that point.
			IstDateneingabeErlaubtGesamt = gesamt;
			IstDateneingabeErlaubtZwischenbereich = inRange;
			IstDateneingabeErlaubtExtrem = extrem;
		}

		protected static void beiWertGesamtRechenfeldSummeAendern(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			try
			{
				// The as-cast with the null check skips objects of other types instead of
				// throwing.
				CGMSAnteilGlukose basis = d as CGMSAnteilGlukose;
				if (basis != null)
				{
					basis.setzeEigenschaftenDateneingabeErlaubt(basis.WertBerechnung);
				}
			}
			catch (Exception ex)
			{
				Fehlermeldungen.meldungNormal(ex);
			}
		}

    } // Ende CGMSAnteilGlukose
} // Ende Namensraum
