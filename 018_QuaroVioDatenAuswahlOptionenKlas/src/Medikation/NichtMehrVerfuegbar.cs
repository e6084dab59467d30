/*
 * Holds a year and month for the no-longer-available date and serializes them by data contract.
 * The display label is built from language resources on every read of beschriftung, so it follows
 * the current country setting each time. NichtMehrVerfuegbarListe is the serializable collection
 * of these records.
 */
#region
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows;

using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Datum;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
#endregion

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Medikation
{
    [DataContract(Name = "nichtmehr", Namespace = "")]
    public class NichtMehrVerfuegbar
    {
        private int _jahr;
        private int _monat;

        private const String WOERTERBUCHEINTRAG = "wbNichtMehrVerfuegbar";
        private const String WOERTERBUCHEINTRAGERSETZUNG = "wbNichtMehrVerfuegbarSeit";

        [DataMember(Name = "jahr", Order = 1)]
        public int jahr
        {
            get { return _jahr; }
            set { _jahr = value; }
        }

        [DataMember(Name = "monat", Order = 2)]
        public int monat
        {
            get { return _monat; }
            set { _monat = value; }
        }

        public String monatStr
        {
          get { return DatumsFunktionen.holeBezeichnungMonat(monat); }
        }

        public String beschriftung
        {
          get { return setzeBeschriftung(); }
        }
        /// <summary>
        /// Starts with the plain dictionary text. It switches to the variant that embeds monatStr
        /// and jahr only when the configured country's stored value equals "D". The application
        /// property for the country must hold a Land, or the cast throws.
        /// </summary>
        private String setzeBeschriftung()
        {
          String ergebnis = SprachDateien.ladeZeichenKetten(WOERTERBUCHEINTRAG);
          if (((Land)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.landEinrichtung]).speicherWert == "D")
          {
            ergebnis = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(WOERTERBUCHEINTRAGERSETZUNG, monatStr, jahr);
          }
          return ergebnis;

        }
    }
    /// <summary>
    /// Collection contract named "optionen", so it reads and writes a list of "nichtmehr" elements.
    /// </summary>
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class NichtMehrVerfuegbarListe : List<NichtMehrVerfuegbar>
    {
    }
}
