/*
 * Describes a CGMS device option that adds a scan flag and re-declares the long label for
 * serialization. It is loaded from the embedded resource CGMS.Geraet under its own element names,
 * optionGeraet and optionenGeraet. The list type converts implicitly to AuswahlListe so that
 * generic pick-list code can take it.
 */
using QuaroVio.Daten.AuswahlOptionen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Sensor
{
    [DataContract(Name = "optionGeraet", Namespace = "")]
    public class CGMSGeraet : AuswahlOptionen.BasisKlassen.AuswahlOption
    {        
        private bool _scanMoeglich;

        /// <summary>
        /// Hides the inherited bezeichnungLang so that it is serialized as bezlang at position 7
        /// and raises a change notice on set. The value itself is stored in the base property.
        /// </summary>
        [DataMemberAttribute(Name = "bezlang", Order = 7)]
        public string bezeichnungLang
        {
            get
            {
                return base.bezeichnungLang;
            }
            set
            {
                base.bezeichnungLang = value;
                HinweisEigenschaftGeaendert("bezeichnungLang");
            }
        }

        /// <summary>
        /// Serialized as scanmoeglich. If the element is absent from the XML, the flag stays false.
        /// </summary>
        [DataMemberAttribute(Name = "scanmoeglich", Order = 8)]
        public bool scanMoeglich
        {
            get
            {
                return _scanMoeglich;
            }
            set
            {
                _scanMoeglich = value;
                HinweisEigenschaftGeaendert("scanMoeglich");
            }
        }
        public CGMSGeraet() : base() { }

        public static CGMSGeraetListe ladeListe()
        {
            return new DatenbehaelterXml<CGMSGeraetListe,
                        CGMSGeraet>()
            {
                xmlDatei = "CGMS.Geraet",
            }.ladeListe();
        }

        /// <summary>
        /// Performs the same lookup as holeOption: the first device whose speicherWert equals the
        /// argument, or null.
        /// </summary>
        public static CGMSGeraet ladeCGMSGeraet(string speicherwert)
        {
            return new DatenbehaelterXml<CGMSGeraetListe,
                                CGMSGeraet>()

            {
                predictorElement = (x => x.speicherWert == speicherwert),
                xmlDatei = "CGMS.Geraet"
            }.ladeDatensatz();
        }

        public static CGMSGeraet holeOption(string speicherwert)
        {
            return new DatenbehaelterXml<CGMSGeraetListe,
                                CGMSGeraet>()

            {
                predictorElement = (x => x.speicherWert == speicherwert),
                xmlDatei = "CGMS.Geraet"
            }.ladeDatensatz();
        }

    }

    [CollectionDataContractAttribute(Name = "optionenGeraet", Namespace = "")]
    public class CGMSGeraetListe : List<CGMSGeraet>
    {
		public CGMSGeraetListe() : base() { }
        /// <summary>
        /// Copies the element references into a new AuswahlListe, so adding or removing items in
        /// one list does not affect the other. A null list makes ToList throw
        /// ArgumentNullException.
        /// </summary>
        public static implicit operator QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlListe(CGMSGeraetListe liste)
        {
            QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlListe tmpListe = new QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlListe();

            tmpListe.AddRange(liste.ToList<QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption>());
            return tmpListe;
        }
    }
}
