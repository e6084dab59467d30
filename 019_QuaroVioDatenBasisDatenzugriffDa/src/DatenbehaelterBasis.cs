using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;

namespace QuaroVio.Daten.BasisDatenzugriff.Datenzugriff
{
    /// <summary>
    ///     Basisklasse für Behälterklassen, die Listenobjekte im XML-Format laden.
    /// </summary>
    /// <typeparam name="T">Objekttyp, der von List abstammt.</typeparam>
    /// <typeparam name="U">Objekttyp, der in List geladen wird.</typeparam>
    public abstract class DatenbehaelterBasis<T, U> where T : List<U>
    {
        /// <summary>
        ///     Datenstrom, über den auf das XML-Format zugegriffen wird.
        /// </summary>
        private Stream _DatenStrom;

        /// <summary>
        ///     Ausleser für XML-Format.
        /// </summary>
        private XmlDictionaryReader _xmlAusleser;

        /// <summary>
        ///     Setzt den Datenstrom auf die ausgewählte XML-Datenquelle.
        /// </summary>
        protected abstract void setzeDatenstrom();


        /// <summary>
        ///     Lädt ein Element einer Liste.
        /// </summary>
        /// <param name="liste">Liste, von der ein Element geladen werden soll.</param>
        /// <returns>Das ausgewählte Element der Liste.</returns>
        protected abstract U ladeListenElement(T liste);

        /// <summary>
        ///     Lädt die Liste aus der XML-Datenbasis.
        /// </summary>
        /// <param name="wert">Dieser Parameter wird ignoriert. Bitte ladeListe() verwenden.</param>
        /// <returns>Liste mit angefordertem Objekttyp.</returns>
        public abstract T ladeListe(T wert);

        /// <summary>
        ///     Überprüft, ob der Datensatz vorhanden ist oder nicht.
        /// </summary>
        /// <returns><c>true</c> falls der Datensatz vorhanden ist, andernfalls <c>false</c>.</returns>
        public abstract bool istDatensatzVorhanden();

        /// <summary>
        ///     Holt das Änderungsdatum aus der Liste.
        /// </summary>
        /// <returns>Das Änderungsdatum des Datensatzes oder null falls kein Datum in diesem Listenobjekt angegeben ist.</returns>
        public abstract DateTime? HoleDatum();

        /// <summary>
        ///     Datenstrom, über den auf das XML-Format zugegriffen wird.
        /// </summary>
        protected Stream _datenStrom
        {
            get => _DatenStrom;
            set => _DatenStrom = value;
        }


        /// <summary>
        ///     Setzt XML-Ausleser.
        /// </summary>
        private void setzeAusleser()
        {
            // Cleared first so that if setzeDatenstrom throws, no reader from an earlier load
            // stays behind.
            _xmlAusleser = null;

            setzeDatenstrom();

            // Raises the string length limit to int.MaxValue so long text elements do not fail the
            // default reader quota during deserialization. The other quotas keep their defaults.
            XmlDictionaryReaderQuotas q = new XmlDictionaryReaderQuotas
            {
                MaxStringContentLength = int.MaxValue
            };

            _xmlAusleser = XmlDictionaryReader.CreateTextReader(_datenStrom, q);
        }

        /// <summary>
        ///     Deserialisiert den Datensatz.
        /// </summary>
        protected T serialisiere()
        {
            // Fallback result: if no reader gets created, the caller receives an empty list
            // instead of null. T needs a public parameterless constructor, or CreateInstance
            // throws.
            T v = (T)Activator.CreateInstance(typeof(T));
            setzeAusleser();
            if (_xmlAusleser != null)
            {
                v = Datenserialisierer<T, U>.deserialisiere(_xmlAusleser);
                // The stream is closed only after a successful read. If ReadObject throws, the
                // stream stays open.
                _datenStrom.Close();
            }

            return v;
        }

        /// <summary>
        ///     Kodiert alle Eigenschaften, zu denen das ZeichenkettenKonvertierungAttribute angelegt ist.
        /// </summary>
        protected void konvertiereZeichenketten(T objekt)
        {
            // Every property carrying the marker attribute is cast to string. A marked property of
            // any other type makes GetValue's result fail the cast.
            typeof(U).GetProperties()
                .Where(eig => Attribute.IsDefined(eig, typeof(ZeichenkettenKonvertierungAttribute))).ToList()
                .ForEach(x =>
                {
                    // Null entries in the list are skipped. A null objekt here throws, unlike in
                    // the decoding method below.
                    foreach (U v in objekt)
                    {
                        if (v != null)
                        {
                            // Overwrites the value in place, so encoding the same list twice
                            // encodes it twice.
                            x.SetValue(v, Kodierung.EncodeNonAsciiCharacters((string)x.GetValue(v)));
                        }
                    }
                });
        }

        /// <summary>
        ///     Dekodiert alle Eigenschaften zurück, zu denen das ZeichenkettenKonvertierungAttribute angelegt ist.
        /// </summary>
        protected void konvertiereZeichenkettenZurueck(T objekt)
        {
            List<PropertyInfo> liste = typeof(U).GetProperties()
                .Where(eig => Attribute.IsDefined(eig, typeof(ZeichenkettenKonvertierungAttribute))).ToList();

            // A null list is accepted and left unchanged.
            if (objekt != null)
            {
                liste.ForEach(x =>
                {
                    foreach (U v in objekt)
                    {
                        if (v != null)
                        {
                            x.SetValue(v, Kodierung.DecodeEncodedNonAsciiCharacters((string)x.GetValue(v)));
                        }
                    }
                });
            }
        }

        /// <summary>
        ///     Lädt die Liste aus der XML-Datenbasis.
        /// </summary>
        /// <returns>Liste mit angefordertem Objekttyp.</returns>
        public T ladeListe()
        {
            // The cast picks the abstract overload, which ignores its argument, and avoids calling
            // this method again.
            return ladeListe((T)null);
        }

        /// <summary>
        ///     Lädt das erste Element aus der Liste.
        /// </summary>
        /// <returns>Erstes Element des angeforderten Objekttyps.</returns>
        public U ladeDatensatz()
        {
            T lst = ladeListe();

            // The subclass decides how to pick the element and what happens when the list is empty
            // or null.
            return ladeListenElement(lst);
        }
    }
}
