/*
 * Loads an option list from an embedded XML resource in the same way as DatenbehaelterXml, but
 * each option fills its own labels through setzeBezeichnungen. In ladeListeNeu it also sets an
 * enum-typed property from each option's schluessel, using V as the enum type. ListeLaden is the
 * entry point for that enum-aware path, and ladeListe takes the same steps without the enum.
 */
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.BasisDatenzugriff.Datenzugriff;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace QuaroVio.Daten.AuswahlOptionen.Datenzugriff
{
    public class XmlDatenbehaelter<T, U,V> : DatenbehaelterBasis<T, U> where T : List<U> where U : AuswahlOption where V : struct, IConvertible
    { 

        private XDocument xDoc;

        private string _xmlDatei;
        public string xmlDatei
        {
            get { return _xmlDatei; }
            set { _xmlDatei = value; }
        }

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
		/// The steps run in this order: append ".xml", deserialize, set the labels, run setzeEnum,
		/// then sort. A failure is written to the trace and reported, and the list is returned as
		/// far as it got, empty if deserializing failed.
		/// </summary>
		public T ladeListeNeu(T wert,V artEnum)
        {

            xmlDatei = xmlDatei + ".xml";
            T tmpListet = (T)Activator.CreateInstance(typeof(T));
            try
            {
                tmpListet = serialisiere();
				setzeBezeichnungAusWoerterbuch(tmpListet);
				setzeEnum(tmpListet);
				
				if (predictorSortierung != null)
				{
					tmpListet.Sort(predictorSortierung);
				}
			}
            catch (Exception err)
            {
				Trace.WriteLine(xmlDatei);
				Fehlermeldungen.meldungNormal(err);
            }

            return tmpListet;
        }

		private void setzeEnum(T liste)
		{
			// Only the first property with AuswahlOptionAuflistungAttribute is set. If U has no
			// such property, this is null and a non-empty list throws on the first SetValue, which
			// ladeListeNeu catches.
			PropertyInfo enumProrperty = typeof(U).GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(AuswahlOptionAuflistungAttribute))).FirstOrDefault();

			foreach (U tmp in liste)
			{
				// Enum.ToObject does not check that the value is defined, so schluessel 2 gives
				// the V value 2 even if V has no member with that value. V must be an enum type,
				// or ToObject throws ArgumentException.
				enumProrperty.SetValue(tmp,(V)Enum.ToObject(typeof(V), tmp.schluessel));
			}
		}

		/// <summary>
		/// Um die Eigenschaft Bezeichnung zeitnah an die Sprache anzugleichen
		/// Mit der Funktion, kann die Verdrahtung der Sprache unterbrochen werden
		/// und der Text in [der gesetzten Sprache angezeigt werden]
		/// </summary>
		/// <param name="liste"></param>
		private void setzeBezeichnungAusWoerterbuch(T liste)
        {
            // Each option sets its own labels. No attribute-driven dictionary lookup happens in
            // this container.
            foreach (U tmp in liste)
            {
                tmp.setzeBezeichnungen();
            }
        }

        public string ladeOption(string nameOption)
        {
            ladeXDokument();
            // Resolves against the QuaroVio.Client.Allgemein resources and appends ".xml" again,
            // so call it before a list load on the same container. A missing attribute or a
            // missing optionen root throws.
            return xDoc.Elements("optionen").Select(myConfig => myConfig.Attribute(nameOption).Value).First();
        }


        public T ListeLaden()
        {
            // Passes default values, so the result depends only on xmlDatei and the sort
            // comparison.
            return ladeListeNeu(default(T), default(V));
        }

        //Eigenschaft ist nur deswegen hier, um das gleiche Interface von (GenDrehpunktDaten.Datenzugriff
        //                                                                & AuswahlOptionen.Datenzugriff
        //                                                                & Allgemein.Datenzugriff
        //                                                                zu gestatten
        public T ladeDatensaetze()
        {
            T ergebnis = (T)Activator.CreateInstance(typeof(T));

            // predictorElement must be set, or Where throws ArgumentNullException.
            foreach(U tmp in ladeListe().Where(predictorElement).ToList() )
            {
                ergebnis.Add(tmp);
            }
            return ergebnis;
        }

        private void ladeXDokument()
        {
            // This reads from the QuaroVio.Client.Allgemein assembly, while setzeDatenstrom reads
            // from QuaroVio.Allgemein.
            xDoc = XDocument.Load(Assembly.Load("QuaroVio.Client.Allgemein").GetManifestResourceStream("QuaroVio.Allgemein.Ressourcen.SystemXML." + xmlDatei + ".xml"));
        }

        protected override void setzeDatenstrom()
        {
            _datenStrom = Assembly.Load("QuaroVio.Allgemein").GetManifestResourceStream("QuaroVio.Allgemein.Ressourcen.SystemXML." + xmlDatei);
        }

        protected override U ladeListenElement(T liste)
        {
            // Returns the first match in list order, or null.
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

        public override T ladeListe(T wert)
        {
            T tmpListet = (T)Activator.CreateInstance(typeof(T));

            xmlDatei += ".xml";

            try
            {
                // Unlike ladeListeNeu, this path does not call setzeEnum, so the enum property
                // keeps its deserialized or default value.
                tmpListet = serialisiere();
				setzeBezeichnungAusWoerterbuch(tmpListet);
                if (predictorSortierung != null)
                {
                    tmpListet.Sort(predictorSortierung);
                }
            }
            catch (Exception err)
            {
				Trace.WriteLine(xmlDatei);
				Fehlermeldungen.meldungNormal(err);
            }

            return tmpListet;


        }
    }
}
