/*
 * Holds three institution identifiers and stores them in the registry, one value per property.
 * Properties marked with DataMemberAttribute are found by reflection. Each attribute's Name is the
 * registry key for both reading and writing, so renaming a Name moves the stored value to a new
 * key. The private constructor means instances come only from ladeKennzeichen, which fills them at
 * once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Proxy.Funktionen;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Systemeinstellungen
{
    public class KennzeichenInstitution : BasisDaten
    {
        #region Eigenschaften

        private string _kkhik;

        [DataMember(Name = "kkhnum")]
        [Woerterbucheintrag("wbKrankenhausInstitutionskennzeichenKurz")]
        public string kkhik
        {
            get { return _kkhik; }
            set { _kkhik = value;
                HinweisEigenschaftGeaendert("kkhik");
            }
        }

        private string _arztNr;

        [DataMember(Name = "arztnum")]
        [Woerterbucheintrag("wbArztNummer")]
        public string arztNr
        {
            get { return _arztNr; }
            set { _arztNr = value;
                HinweisEigenschaftGeaendert("arztNr");
            }
        }

        private string _betrNr;

        [DataMember(Name = "betrnum")]
        [Woerterbucheintrag("wbBetriebsstaettenNummer")]
        public string betrNr
        {
            get { return _betrNr; }
            set { _betrNr = value;
                HinweisEigenschaftGeaendert("betrNr");
            }
        }

        #endregion Eigenschaften

        private KennzeichenInstitution()
        {
        }

        private void ladeDaten()
        {
            // Every marked property is overwritten with its registry value, so a property added
            // with a DataMember attribute is loaded without further code.
            foreach (var eigenschaft in ladeListeEigenschaften())
            {
                var attrib = eigenschaft.GetCustomAttribute<DataMemberAttribute>();
                if (attrib != null)
                {
                    eigenschaft.SetValue(this, Registry.registryHoleWert(attrib.Name, false));
                }
            }
        }

        private void speichereDaten()
        {
            foreach (var eigenschaft in ladeListeEigenschaften())
            {
                var attrib = eigenschaft.GetCustomAttribute<DataMemberAttribute>();
                if (attrib != null)
                {
                    Registry.registrySpeichereWert(attrib.Name, eigenschaft.GetValue(this), false);
                }
            }
        }

        private IEnumerable<PropertyInfo> ladeListeEigenschaften()
        {
            // GetProperties returns public instance and static properties, inherited ones
            // included, so any marked public property of BasisDaten would take part as well.
            var eigenschaften = GetType().GetProperties()
                .Where(eig => Attribute.IsDefined(eig, typeof(DataMemberAttribute)));
            return eigenschaften;
        }

        public static KennzeichenInstitution ladeKennzeichen()
        {
            var kennzeichen = new KennzeichenInstitution();
            kennzeichen.ladeDaten();

            return kennzeichen;
        }

        /// <summary>
        /// A null argument is ignored and nothing is written.
        /// </summary>
        public static void speichereDaten(KennzeichenInstitution kennzeichen)
        {
            if (kennzeichen != null) kennzeichen.speichereDaten();
        }
    }
}
