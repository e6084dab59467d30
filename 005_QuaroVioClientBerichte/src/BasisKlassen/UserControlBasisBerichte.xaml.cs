/*
 * Base for report controls that hold a text value and a line-break flag, and raise PropertyChanged
 * on request.
 */
using System.ComponentModel;

namespace QuaroVio.Client.Berichte.BasisKlassen
{
	using QuaroVio.Client.Allgemein.BasisKlassen;

	public class UserControlBasisBerichte: UserControlBasis, INotifyPropertyChanged
	{
		bool _hatZeilenumbruch;

		virtual public string wert { get; set; }
		/// <summary>
		/// The base class always reads false; derived controls may override this.
		/// </summary>
		virtual public bool IstFliesstext
		{
			get
			{
				return false;
			}
			set
			{

			}
		}
		public bool HatZeilenumbruch
		{
			get
			{
				return _hatZeilenumbruch;
			}
			set
			{
				_hatZeilenumbruch = value;
			}
		}

		/// <summary>
		/// Does nothing when no handler is subscribed.
		/// </summary>
		protected void HinweisEigenschaftGeaendert( string eigenschaft )
		{
			PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( eigenschaft ) );
		}
		public virtual string HoleText()
		{
			return wert;
		}
		/// <summary>
		/// Appends only if wert already has text: "A" with "|" gives "A|" and true; with null or
		/// empty wert, nothing changes and the result is false.
		/// </summary>
		public virtual bool SchreibeTextMitUmbruch( string textMitTrennzeichen )
		{
			var geschrieben = false;
			if ( !string.IsNullOrEmpty( wert ) )
			{
				wert = wert + textMitTrennzeichen;
				geschrieben = true;
			}
			return geschrieben;
		}


		public event PropertyChangedEventHandler PropertyChanged;
	}
}
