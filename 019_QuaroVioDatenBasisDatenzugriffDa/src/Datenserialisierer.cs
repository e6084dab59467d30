using System.Collections;
using System.Runtime.Serialization;
using System.Xml;

namespace QuaroVio.Daten.BasisDatenzugriff.Datenzugriff
{
    /// <summary>
    ///     Serialisiert und deserialisiert Datensätze.
    /// </summary>
    /// <typeparam name="T">Objekttyp, der von List abstammt.</typeparam>
    /// <typeparam name="U">Objekttyp, der in List geladen wird.</typeparam>
    public static class Datenserialisierer<T, U> where T : IList
    {
        /// <summary>
        ///     Serialisierer für Objekt.
        /// </summary>
        private static readonly DataContractSerializer _serialisierer = new DataContractSerializer(typeof(T));

        /// <summary>
        ///     Deserialisiert das Objekt, das mit dem XmlReader gelesen wurde.
        /// </summary>
        /// <param name="xmlAusleser">XML-Ausleser, der auf den Datenstrom verweist.</param>
        /// <returns>Deserialisierte Datensätze.</returns>
        public static T deserialisiere(XmlDictionaryReader xmlAusleser)
        {
            // Throws if the XML root does not match the data contract of T. The reader is neither
            // advanced past the object nor closed here.
            return (T)_serialisierer.ReadObject(xmlAusleser);
        }

        /// <summary>
        ///     Holt das erste Element aus der Liste.
        /// </summary>
        /// <param name="lst">Liste.</param>
        /// <returns>Erstes Listenelement.</returns>
        public static U holeErstesListenelement(T lst)
        {
            // Returns default(U) for a null or empty list, which is null for reference types.
            U v = default;
            if (lst != null)
            {
                if (lst.Count > 0)
                {
                    // Throws an InvalidCastException if the first entry is not a U.
                    v = (U)lst[0];
                }
            }

            return v;
        }

        /// <summary>
        ///     Serialisiert das Objekt in den Datenstrom.
        /// </summary>
        /// <param name="xmlSchreiber">XML-Schreiber.</param>
        /// <param name="objekt">Objekt, das in den Datenstrom geschrieben werden soll.</param>
        public static void serialisiere(XmlDictionaryWriter xmlSchreiber, T objekt)
        {
            // Writes only the object. Flushing and closing the writer remain with the caller.
            _serialisierer.WriteObject(xmlSchreiber, objekt);
        }
    }
}
