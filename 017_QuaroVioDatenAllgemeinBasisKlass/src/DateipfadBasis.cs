/*
 * Holds a file name and its absolute path, and derives the name without extension and the
 * extension from the file name through System.IO.Path. passeDateinamenPfadAn renames the file
 * while keeping its extension and directory, so Dateiname and PfadAbsolut should both be set
 * before it is called. Subclasses raise PropertyChanged through HinweisEigenschaftGeaendert.
 */
using System.ComponentModel;
using System.IO;

namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
    public abstract class DateipfadBasis : INotifyPropertyChanged
    {
        public string Dateiname
        {
            get { return _dateiname; }
            set { _dateiname = value; }
        }
        private string _dateiname;



        public string PfadAbsolut
        {
            get { return _pfadAbsolut; }
            set { _pfadAbsolut = value; }
        }

        private string _pfadAbsolut;


        public string DateinameOhneEndung
        {
            get { return Path.GetFileNameWithoutExtension(Dateiname); }
        }


        public string DateiEndung
        {
            get { return Path.GetExtension(Dateiname); }
        }

        public bool PruefeDateiname(string dateiname)
        {
            // Null or empty names count as valid, because the helper reports invalid characters
            // only for non-empty input.
            return !PruefeInvalideZeichenEnthalten(dateiname);
        }

        protected bool PruefeInvalideZeichenEnthalten(string dateiname)
        {
            return !string.IsNullOrEmpty(dateiname) &&
            dateiname.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0;
        }

        public void passeDateinamenPfadAn(string nameNeu)
        {
            // Does nothing for an empty new name, an empty current name or an unchanged name.
            // Otherwise "Brief.docx" in "docs/Brief.docx" with nameNeu "Neu" becomes "Neu.docx" in
            // "docs/Neu.docx".
            if (!string.IsNullOrEmpty(nameNeu) && !string.IsNullOrEmpty(DateinameOhneEndung) && nameNeu != DateinameOhneEndung)
            {
                Dateiname = nameNeu + DateiEndung;
                PfadAbsolut = Path.Combine(Path.GetDirectoryName(PfadAbsolut), Dateiname);

            }
        }

        public string EntferneZeichenHinten(int anzahlZeichen)
        {
            string daten = DateinameOhneEndung;
            // anzahlZeichen must lie between 0 and the length of the name without extension,
            // otherwise Substring throws; "Befund.pdf" with 2 gives "Befu".
            return daten.Substring(0, daten.Length - anzahlZeichen);

        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void HinweisEigenschaftGeaendert(string eigenschaft)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(eigenschaft));
        }
    }
}
