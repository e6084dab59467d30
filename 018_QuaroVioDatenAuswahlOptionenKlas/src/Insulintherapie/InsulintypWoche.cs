/*
 * Provides the weekly insulin types from the XML resource "Insulintherapie.InsulinTypWoche",
 * building on InsulinTyp, whose SPEICHERWERTLEERINSULINART constant marks the empty choice. Types
 * can be loaded as a full list, by exact stored value, or as the empty entry. holeSpeicherWert
 * maps null back to that empty stored value, so ladeInsulinTyp(holeSpeicherWert(null)) looks up
 * the same entry as ladeInsulinTypLeer.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie
{
    [DataContract(Name = "optionInsulin", Namespace = "")]
    public class InsulinTypWoche : InsulinTyp
    {
        public static InsulinTypWocheListe ladeListe()
        {
            DatenbehaelterXml<InsulinTypWocheListe, InsulinTypWoche> daten =
                new DatenbehaelterXml<InsulinTypWocheListe, InsulinTypWoche>
                    { xmlDatei = "Insulintherapie.InsulinTypWoche" };

            return daten.ladeListe();
        }

        /// <summary>
        /// The stored value is compared as given, without any numeric adjustment.
        /// </summary>
        public static InsulinTypWoche ladeInsulinTyp(string speicherWert)
        {
            DatenbehaelterXml<InsulinTypWocheListe, InsulinTypWoche> daten =
                new DatenbehaelterXml<InsulinTypWocheListe, InsulinTypWoche>
                    { predictorElement = x => (x.speicherWert == speicherWert), xmlDatei = "Insulintherapie.InsulinTypWoche" };

            return daten.ladeDatensatz();
        }

        public static InsulinTypWoche ladeInsulinTypLeer()
        {
            return ladeInsulinTyp(SPEICHERWERTLEERINSULINART);
        }

        /// <summary>
        /// A null type yields the empty constant instead of null, so callers always get a stored
        /// value.
        /// </summary>
        public static string holeSpeicherWert(InsulinTypWoche insulinTypWoche)
        {
            if (insulinTypWoche != null)
            {
                return insulinTypWoche.speicherWert;
            }

            return SPEICHERWERTLEERINSULINART;
        }
    }
    
    [CollectionDataContract(Name = "optionenInsulin", Namespace = "")]
    public class InsulinTypWocheListe : List<InsulinTypWoche>
    {
    }
}
