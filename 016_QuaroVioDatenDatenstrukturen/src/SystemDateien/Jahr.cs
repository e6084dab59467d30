/*
 * Describes one calendar year by its number, a short label such as "'24", its total day count and
 * a display day count; only the year is a data member.
 */
using System;
using System.ServiceModel;
using System.ComponentModel.DataAnnotations;

using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.Datenzugriff;
namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    [System.Runtime.Serialization.DataContractAttribute(Name = "termin", Namespace = "")]
    public class Jahr
    {
        private int _jahresZahl;
        private string _jahresZahlKurz;
        private int _tageGesamt;
        private int _tageAnzeige;

        private const string BEZEICHNUNGXMLALIAS = "termin";

        [System.Runtime.Serialization.DataMemberAttribute(Name = "jahr", Order = 1)]
        public int jahresZahl
        {
            get { return this._jahresZahl; }
            set
            {
                this._jahresZahl = value;
                // Every change of the year recomputes tageGesamt, but leaves jahresZahlKurz and
                // tageAnzeige unchanged.
                holeAnzahlTage();
            }
        }

        public string jahresZahlKurz
        {
            get { return this._jahresZahlKurz; }
            set
            {
                this._jahresZahlKurz = value;
            }
        }

        public int tageGesamt
        {
            get { return this._tageGesamt; }
            set
            {
                this._tageGesamt = value;
            }
        }

        public int tageAnzeige
        {
            get { return this._tageAnzeige; }
            set { this._tageAnzeige = value; }
        }

        public Jahr(int jahresZahl)
        {
            this.jahresZahl = jahresZahl;
            // A four-digit year keeps its last two digits, so 2024 gives "'24"; other lengths keep
            // all digits, so 999 gives "'999".
            if (jahresZahl.ToString().Length == 4)
            {
                this.jahresZahlKurz = "'" + jahresZahl.ToString().Substring(2, 2);
            }
            else
            {
                this.jahresZahlKurz = "'" + jahresZahl.ToString();
            }
            holeAnzahlTage();
            // The displayed count starts out equal to the full count.
            this.tageAnzeige = this.tageGesamt;
        }

        private void holeAnzahlTage()
        {
            int rueckgabe;
            // Leap years get 366 days (2024, for example) and other years get 365 (2023, for
            // example). DateTime.IsLeapYear throws ArgumentOutOfRangeException for years outside 1
            // to 9999.
            if (DateTime.IsLeapYear(this.jahresZahl).Equals(true))
            {
                rueckgabe = 366;
            }
            else
            {
                rueckgabe = 365;
            }
            this.tageGesamt = rueckgabe;
        }
    }
}
