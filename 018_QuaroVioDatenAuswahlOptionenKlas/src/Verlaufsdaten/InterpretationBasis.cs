/*
 * Base for interpretation ranges. Each option carries a lower and an upper bound plus flags
 * marking an open end, and can format them as a readable range label. The four values are plain
 * data members without change notices. The list classes match a measured value against WertVon and
 * WertBis.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Verlaufsdaten
{
    // The attribute applies to the class declared after the region marker. Subclasses declare the
    // same contract name.
    [DataContractAttribute(Name = "optionInterpretation", Namespace = "")]

    #region Klasse InterpretationBasis
    public class InterpretationBasis: AuswahlOption
    { 
        #region Klassenvariablen
        private bool   _keineUntergrenze;
        private double _wertVon;
        private double _wertBis;
        private bool   _keineObergrenze;


        #endregion

        #region Job/Get_Eigenschaften
        /// <summary>
        /// When set, BezeichnungBereich shows only the upper bound.
        /// </summary>
        [DataMember(Name = "keineUntergrenze", Order = 1)]
        public bool KeineUntergrenze
        {
            get { return _keineUntergrenze; }
            set
            { 
                _keineUntergrenze = value;
            }
        }

        [DataMember(Name = "wertVon", Order = 2)]
        public double WertVon
        {
            get { return _wertVon; }
            set
            { 
                _wertVon = value;
            }
        }

        [DataMember(Name = "wertBis", Order = 3)]
        public double WertBis
        {
            get { return _wertBis; }
            set
            { 
                _wertBis = value;
            }
        }

        /// <summary>
        /// When set and KeineUntergrenze is not, BezeichnungBereich shows only the lower bound.
        /// </summary>
        [DataMember(Name = "keineObergrenze", Order = 4)]
        public bool KeineObergrenze
        {
            get { return _keineObergrenze; }
            set
            { 
                _keineObergrenze = value;
            }
        }

        public string BezeichnungBereich
        {
            get
            {
                // KeineUntergrenze is checked first, so if both flags are set the label is "< "
                // plus WertBis. For example, WertVon 1.3 and WertBis 2.67 with no flag set give
                // both numbers joined by " - ", each formatted by Umrechner.doubleToString.
                if(KeineUntergrenze)
                {
                    return "< " + Umrechner.doubleToString(WertBis);
                }
                else if(KeineObergrenze)
                {
                    return "> " + Umrechner.doubleToString(WertVon);
                }
                else
                { 
                    return Umrechner.doubleToString(WertVon) + " - " + Umrechner.doubleToString(WertBis);
                }
            }
        }
        #endregion
    }
    #endregion
}
