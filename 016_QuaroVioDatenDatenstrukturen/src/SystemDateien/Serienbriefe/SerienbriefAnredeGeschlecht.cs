/*
 * Describes a form-letter salutation option for one sex, with two replacement texts and their
 * dictionary-entry counterparts. Only the two woerterbuch properties are serialized; ersetzungR
 * and ersetzungHerrFrau are not read from the XML. Every setter reports its property name through
 * HinweisEigenschaftGeaendert, and holeEigenschaft reads any property by name. Options come from
 * the Serienbrief.SerienbriefAnredeGeschlecht resource, either as the whole list or as the single
 * entry matching a stored value.
 */
#region NameSpaceReferences

using System.Reflection;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System;

#endregion

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Serienbriefe
{
    [DataContract(Name = "optionAnredeGeschlecht", Namespace = "")]
    public class SerienbriefAnredeGeschlecht : AuswahlOption
    {
        #region private Membervariablen

        /// <summary>
        /// Initialized to empty strings, while the dictionary fields stay null until set or
        /// deserialized.
        /// </summary>
        protected string _ersetzungR = String.Empty;
        protected string _ersetzungHerrFrau = String.Empty;

        protected string _woerterbuchErsetzungR;
        protected string _woerterbuchErsetzungHerrFrau;
        #endregion

        /// <summary>
        /// Serialized as ersetzungr, in first position; the attribute links it to the ersetzungR
        /// entry with the number 3.
        /// </summary>
        [DataMember(Name = "ersetzungr", Order = 1)]
        [IstWoerterbucheintrag("ersetzungR", 3)]
        public string woerterbuchErsetzungErsetzungR
        {
            get => _woerterbuchErsetzungR;
            set
            {
                _woerterbuchErsetzungR = value;
                HinweisEigenschaftGeaendert("woerterbuchErsetzungErsetzungR");
            }
        }

        [DataMember(Name = "ersetzungherrfrau", Order = 2)]
        [IstWoerterbucheintrag("ersetzungHerrFrau", 4)]
        public string woerterbuchErsetzungHerrFrau
        {
            get => _woerterbuchErsetzungHerrFrau;
            set
            {
                _woerterbuchErsetzungHerrFrau = value;
                HinweisEigenschaftGeaendert("woerterbuchErsetzungHerrFrau");
            }
        }

        public string ersetzungR
        {
            get => _ersetzungR;
            set 
            { 
                _ersetzungR = value;
                HinweisEigenschaftGeaendert("ersetzungR");
            }
        }

        public string ersetzungHerrFrau
        {
            get => _ersetzungHerrFrau;
            set 
            { 
                _ersetzungHerrFrau = value;
                HinweisEigenschaftGeaendert("ersetzungHerrFrau");
            }
        }

        /// <summary>
        /// Looks up a public property by name through reflection. It returns an empty string for a
        /// null or empty name, an unknown name or a null value. A property of non-string type makes
        /// the cast throw InvalidCastException.
        /// </summary>
        public string holeEigenschaft(string eigenschafBez)
        {
            string wert = String.Empty;

            if (!String.IsNullOrEmpty(eigenschafBez))
            {
                PropertyInfo propInf = GetType().GetProperty(eigenschafBez);
                if (propInf != null)
                {
                    wert = (string)propInf.GetValue(this);
                    if (wert == null)
                        wert = String.Empty;
                }
            }
            return wert;
        }

        public static SerienbriefAnredeGeschlechtListe ladeListe()
        {
            var datenbehaelter = new DatenbehaelterXml<SerienbriefAnredeGeschlechtListe, SerienbriefAnredeGeschlecht>
            {
                xmlDatei = "Serienbrief.SerienbriefAnredeGeschlecht"
            };
            return datenbehaelter.ladeListe();
        }

        /// <summary>
        /// Filters on speicherWert equal to wertSpeicherung; what is returned when nothing matches
        /// is up to ladeDatensatz.
        /// </summary>
        public static SerienbriefAnredeGeschlecht holeOption(string wertSpeicherung)
        {
            var datenbehaelter = new DatenbehaelterXml<SerienbriefAnredeGeschlechtListe, SerienbriefAnredeGeschlecht>
            {
                xmlDatei = "Serienbrief.SerienbriefAnredeGeschlecht",
                predictorElement = x => x.speicherWert == wertSpeicherung
            };
            return datenbehaelter.ladeDatensatz();
        }
    }


    /// <summary>
    /// List root serialized as optionenAnredeGeschlecht, without namespace.
    /// </summary>
    [CollectionDataContractAttribute(Name = "optionenAnredeGeschlecht", Namespace = "")]
    public class SerienbriefAnredeGeschlechtListe : System.Collections.Generic.List<SerienbriefAnredeGeschlecht>
    {
    }
}
