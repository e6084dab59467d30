/*
 * Event data reporting a processed file: its name, the Signatur, the encryption direction and the
 * kind of message. All four are set by the single constructor and stay publicly settable, so any
 * handler may change what later handlers see.
 */
using Auflistungen = QuaroVio.Allgemein.Auflistungen;
using DPVBasis = QuaroVio.Allgemein.BasisKlassen.Strukturen;
using System;

namespace QuaroVio.Allgemein.EreignisArgumente
{
	public class DateiVerarbeitetEventArgs : EventArgs
	{
		private string _dateiName;
		public string dateiName
		{
			get { return _dateiName; }
			set { _dateiName = value; }
		}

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

		private Auflistungen.AuflistungenAnmeldung.artNachricht _nachrichtArt;
		public Auflistungen.AuflistungenAnmeldung.artNachricht nachrichtArt
		{
			get { return _nachrichtArt; }
			set { _nachrichtArt = value; }
		}

		/// <summary>
		/// Parameters map one-to-one onto the properties; none are checked, so a null file name or
		/// signature is stored as given.
		/// </summary>
		public DateiVerarbeitetEventArgs(string nameDatei, DPVBasis.Signatur signat,
										 Auflistungen.AuflistungenVerschluesselung.richtungVerschluesselung richtung,
										 Auflistungen.AuflistungenAnmeldung.artNachricht artNachricht)
		{
			dateiName = nameDatei;
			signatur = signat;
			verschluesselungRichtung = richtung;
			nachrichtArt = artNachricht;
		}
	}
}
