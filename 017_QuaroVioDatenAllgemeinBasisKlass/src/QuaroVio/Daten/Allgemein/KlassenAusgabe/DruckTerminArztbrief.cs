/*
 * Represents one entry of a print list for appointment doctor's letters, holding patient and date
 * data. The copy count and the attending doctor are the two properties whose setters raise
 * PropertyChanged, so a bound view can follow edits to them. zeitraum turns the date range into
 * display text.
 */
using System;
using System.ComponentModel;

namespace QuaroVio.Daten.Allgemein.KlassenAusgabe
{
    public class DruckTerminArztbrief : INotifyPropertyChanged
    {
        public Guid idDruckliste { get; set; }

        public int Patientennummer { get; set; }

        public string nachname { get; set; }

        public string vorname { get; set; }

        public DateTime datumVon { get; set; }

        public DateTime datumBis { get; set; }

        public string zeitraum
        {
            get
            {
                string text = datumVon.ToShortDateString();
                // If the end date equals or precedes the start date, only the start date is shown.
                // Both dates use the current culture's short date format.
                if (datumBis > datumVon)
                {
                    text = text + " - " + datumBis.ToShortDateString();
                }
                return text;
            }
        }

        public int anzahlKopien
        {
            get { return _anzahlKopien; }
            set
            {
                _anzahlKopien = value;
                // The notification fires on every assignment, even when the value is unchanged.
                HinweisEigenschaftGeaendert("anzahlKopien");
            }
        }
        private int _anzahlKopien;

        public string betreuenderArzt
        {
            get { return _betreuenderArzt; }
            set
            {
                _betreuenderArzt = value;
                HinweisEigenschaftGeaendert("betreuenderArzt");
            }
        }
        private string _betreuenderArzt;

        public event PropertyChangedEventHandler PropertyChanged;

        public void HinweisEigenschaftGeaendert(string eigenschaft)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(eigenschaft));
        }
    }
}
