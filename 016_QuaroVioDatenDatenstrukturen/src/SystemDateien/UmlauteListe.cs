/*
 * List of Umlaute rows serialized as VFPData, with lookup by field name and filtering by kind.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Linq;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class UmlauteListe : List<Umlaute>
    {
        public UmlauteListe()
            : base()
        {

        }

        /// <summary>
        /// Returns the first row whose Feldname equals bezeichnung by ordinal string equality, or
        /// null.
        /// </summary>
        public Umlaute HoleWert(string bezeichnung)
        {
            return this.Where(x => x.Feldname == bezeichnung).FirstOrDefault();
        }

        /// <summary>
        /// Returns a new list whose rows are the same objects as in this list, not copies. The
        /// result is empty when no row has this Art.
        /// </summary>
        public UmlauteListe FiltereArt(string art)
        {
            UmlauteListe lst = UmlauteListe.konvertiereListe(this.Where(x => x.Art == art).ToList());

            return lst;
        }

        public static UmlauteListe konvertiereListe(List<Umlaute> lstUmlaute)
        {
            UmlauteListe umlaute = new UmlauteListe();

            foreach(Umlaute uml in lstUmlaute)
            {
                umlaute.Add(uml);
            }

            return umlaute;
        }
    }
}
