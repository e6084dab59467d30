using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Proxy.Funktionen;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    /// <summary>
    /// Basis für Einstellungen, die in der Registry der Datenbank stehen: jede mit DataMember
    /// bezeichnete Eigenschaft ist ein Registry-Eintrag unter dem Namen des DataMember,
    /// verschlüsselt, wenn sie IstVerschluesselt trägt.
    /// </summary>
    public abstract class BasisRegistry : BasisDaten
    {
        /// <summary>
        /// Liest alle Einträge aus der Registry
        /// </summary>
        public void ladeDaten()
        {
            foreach (PropertyInfo eigenschaft in holeEintraege())
            {
                eigenschaft.SetValue(this, Registry.registryHoleWert(holeName(eigenschaft), istVerschluesselt(eigenschaft)));
            }
        }

        /// <summary>
        /// Schreibt alle Einträge in die Registry
        /// </summary>
        public void speichereDaten()
        {
            foreach (PropertyInfo eigenschaft in holeEintraege())
            {
                Registry.registrySpeichereWert(holeName(eigenschaft), eigenschaft.GetValue(this), istVerschluesselt(eigenschaft));
            }
        }

        private PropertyInfo[] holeEintraege()
        {
            return GetType().GetProperties().Where(eigenschaft => Attribute.IsDefined(eigenschaft, typeof(DataMemberAttribute))).ToArray();
        }

        private static string holeName(PropertyInfo eigenschaft)
        {
            return eigenschaft.GetCustomAttribute<DataMemberAttribute>().Name;
        }

        private static bool istVerschluesselt(PropertyInfo eigenschaft)
        {
            return Attribute.IsDefined(eigenschaft, typeof(IstVerschluesseltAttribute));
        }
    }
}
