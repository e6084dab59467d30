/*
 * Event data for an encryption step: the Signatur, the direction, and a cancellation flag.
 * Handlers can set the flag and the raiser can read it afterwards. Neither constructor touches
 * verschluesselungAbgebrochen, so it starts false.
 */
using Auflistungen = QuaroVio.Allgemein.Auflistungen;
using DPVBasis = QuaroVio.Allgemein.BasisKlassen.Strukturen;
using System;

namespace QuaroVio.Allgemein.EreignisArgumente
{
	public class VerschluesselungEventArgs : EventArgs
	{
		private DPVBasis.Signatur _signatur;
		public DPVBasis.Signatur signatur
		{
			get { return _signatur; }
			set { _signatur = value; }
		}

		private Auflistungen.AuflistungenVerschluesselung.richtungVerschluesselung _verschluesselungRichtung;
		public Auflistungen.AuflistungenVerschluesselung.richtungVerschluesselung verschluesselungRichtung
		{
			get { return _verschluesselungRichtung; }
			set { _verschluesselungRichtung = value; }
		}

		private bool _verschluesselungAbgebrochen;
		public bool verschluesselungAbgebrochen
		{
			get { return _verschluesselungAbgebrochen; }
			set { _verschluesselungAbgebrochen = value; }
		}

		/// <summary>
		/// This overload leaves verschluesselungRichtung at the enum's default value 0; use the
		/// second overload when the direction matters.
		/// </summary>
		public VerschluesselungEventArgs(DPVBasis.Signatur signat) : base()
		{
			signatur = signat;
		}
		public VerschluesselungEventArgs(DPVBasis.Signatur signat, Auflistungen.AuflistungenVerschluesselung.richtungVerschluesselung richtung) : base()
		{
			signatur = signat;
			verschluesselungRichtung = richtung;
		}
	}
}
