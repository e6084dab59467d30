/*
 * Reads an embedded XML resource from the QuaroVio.Allgemein assembly and deserializes it into a
 * typed option list. It then replaces the marked properties with text from the language files and
 * sorts the result. Callers set xmlDatei, and optionally predictorElement, in an object
 * initializer and then call one load method. ladeDatensaetze and ladeListenElement filter the
 * loaded list with predictorElement. ladeOption reads one attribute of the root element instead.
 */
using QuaroVio.Daten.BasisDatenzugriff.Datenzugriff;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using System.Xml.Linq;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Daten.AuswahlOptionen.Datenzugriff
{
    /// <summary>
    /// Loads one pick list from an embedded XML resource in the QuaroVio.Allgemein assembly. A
    /// container is set up for one load, because ladeListe appends ".xml" to xmlDatei each time it
    /// runs.
    /// </summary>
    public class DatenbehaelterXml<T, U> : DatenbehaelterBasis<T, U> where T : List<U> where U : AuswahlOption
    {

        private XDocument xDoc;

        private string _xmlDatei;
        public string xmlDatei
        {
            get { return _xmlDatei; }
            set { _xmlDatei = value; }
        }

		/// <summary>
		/// The default sort is ascending reihenfolge. List.Sort is not stable, so options with
		/// equal reihenfolge may come back in any order. Setting predictorSortierung to null skips
		/// sorting.
		/// </summary>
		Comparison<U> _predictorSortierung = new Comparison<U>(delegate (U x, U y) { return x.reihenfolge.CompareTo(y.reihenfolge); });

        private Func<U, bool> _predictorElement;
        public Func<U, bool> predictorElement
        {
            get { return _predictorElement; }
            set { _predictorElement = value; }
        }

		public Comparison<U> predictorSortierung
		{
			get { return _predictorSortierung; }
			set { _predictorSortierung = value; }
		}


		private Func<T, bool> _predictorListe;
        public Func<T, bool> predictorListe
        {
            get { return _predictorListe; }
            set { _predictorListe = value; }
        }

		


        /// <summary>
        /// Um die Eigenschaft Bezeichnung zeitnah an die Sprache anzugleichen
        /// Mit der Funktion, kann die Verdrahtung der Sprache unterbrochen werden
        /// und der Text in [der gesetzten Sprache angezeigt werden]
        /// </summary>
        /// <param name="liste"></param>
        private void setzeBezeichnungAusWoerterbuch(T liste)
        {
            

            // Marked properties are processed in ascending reiheinfolgeVerarbeitung, so an entry
            // that appends to a target property sees what earlier entries already wrote there.
            foreach(PropertyInfo prop in typeof(U).GetProperties()
                .Where( x => x.GetCustomAttribute<IstWoerterbucheintragAttribute>(true) != null)
                .OrderBy(x => x.GetCustomAttribute<IstWoerterbucheintragAttribute>(true).reiheinfolgeVerarbeitung ) )
            {

                IstWoerterbucheintragAttribute attribut = prop.GetCustomAttribute<IstWoerterbucheintragAttribute>(true);

                // If eigenschaftUebersetzung names no public property, this is null. The first
                // SetValue then throws, and ladeListe catches and reports the error.
                PropertyInfo uebersetzung = typeof(U).GetProperty(attribut.eigenschaftUebersetzung);

                foreach (U tmp in liste)
                {
                    // The marked property must be a string, and its value is the dictionary key.
                    // Options with a null or empty key keep their target text unchanged.
                    string schluessel = (string)prop.GetValue(tmp);

                    if (!string.IsNullOrEmpty(schluessel))
                    {
                        string übersetzung = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten(schluessel);
                        
                        if (attribut.zeichenKonkatenation != null)
                        {
                            // With a separator set, the translation goes in front of the target's
                            // current value. For example, "Links" + " / " + "L" gives "Links / L".
                            übersetzung = übersetzung + attribut.zeichenKonkatenation + (string)uebersetzung.GetValue(tmp);
                        }
                        uebersetzung.SetValue(tmp, übersetzung);
                    }
                }
            }

        }

		//Eigenschaft ist nur deswegen hier, um das gleiche Interface von (GenDrehpunktDaten.Datenzugriff & AuswahlOptionen.Datenzugriff zu gestatten

		public T ladeDatensaetze()
		{
			T ergebnis = (T)Activator.CreateInstance(typeof(T));

			// Where throws ArgumentNullException if predictorElement was never set. The matching
			// options are copied into a new T.
			foreach (U tmp in ladeListe().Where(predictorElement).ToList())
			{
				ergebnis.Add(tmp);
			}
			return ergebnis;
		}

		/// <summary>
		/// Call this before any list load on the same container, because ladeXDokument appends
		/// ".xml" itself and ladeListe has already appended it to xmlDatei. A missing attribute
		/// makes Value throw, and a document without an optionen root makes First throw.
		/// </summary>
		public string ladeOption(string nameOption)
        {
            ladeXDokument();
            return xDoc.Elements("optionen").Select(myConfig => myConfig.Attribute(nameOption).Value).First();
        }

        private void ladeXDokument()
        {
            xDoc = XDocument.Load(Assembly.Load("QuaroVio.Allgemein").GetManifestResourceStream("QuaroVio.Allgemein.Ressourcen.SystemXML." + xmlDatei + ".xml"));
        }

        protected override void setzeDatenstrom()
        {
            // xmlDatei carries no extension of its own here; the suffix comes from ladeListe. For
            // "Allgemein.Ausrichtung" the name becomes
            // QuaroVio.Allgemein.Ressourcen.SystemXML.Allgemein.Ausrichtung.xml.
            _datenStrom = Assembly.Load("QuaroVio.Allgemein").GetManifestResourceStream("QuaroVio.Allgemein.Ressourcen.SystemXML." + xmlDatei);
        }

        public override T ladeListe(T wert)
        {
            T tmpListet = (T)Activator.CreateInstance(typeof(T));

            xmlDatei += ".xml";

            // On any failure the error is reported with the resource name, and the method still
            // returns a list. That list is empty if deserializing failed, or deserialized but
            // possibly partly translated and unsorted if a later step failed.
            try
            {
                tmpListet = serialisiere();
				setzeBezeichnungAusWoerterbuch(tmpListet);
                if (predictorSortierung != null)
                {
                    tmpListet.Sort(predictorSortierung);
                }
            }
            catch (Exception err)
            {

                Fehlermeldungen.meldungNormal(err, xmlDatei);
            }

            return tmpListet;


        }
        protected override U ladeListenElement(T liste)
        {
            // U is a class, so no match gives null.
            return liste.Where(predictorElement).ToList().FirstOrDefault();
        }

        public override bool istDatensatzVorhanden()
        {
            throw new NotSupportedException();
        }

        public override DateTime? HoleDatum()
        {
            throw new NotSupportedException();
        }
    }
}
