using static QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie;
using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
	/// <summary>
	/// Attribut, um das passende Insulin zu setzen
	/// </summary>
	[AttributeUsage( AttributeTargets.Property, Inherited = false, AllowMultiple = false )]
	public class InsulintherapieArtAttribute : Attribute
	{
		/// <summary>
		/// Stays at the enum default when the parameterless constructor is used.
		/// </summary>
		insulinTyp _insulintyp;
		/// <summary>
		/// Enthält, welcher Insulintyp gesetzt werden soll
		/// </summary>
		public insulinTyp insulintyp { get => _insulintyp; set => _insulintyp = value; }

    /// <summary>
    /// Without an argument the insulin type is the enum default, unless set through the named
    /// property argument.
    /// </summary>
    public InsulintherapieArtAttribute() { }
    /// <summary>
    /// Konstruktor zum Setzen des Insulintyps
    /// </summary>
    /// <param name="insulin">Insulintyp</param>
    public InsulintherapieArtAttribute ( insulinTyp insulin )
		{
			insulintyp = insulin;
		}
	}
}
