/*
 * Lets a text value become a Kostentraeger through the TypeConverter mechanism. A non-empty string
 * is first looked up as an existing Kostentraeger. If none is found, a new one is built with a
 * fresh ID, the text as its name and idZuruecksetzen set. Any other input gives null.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Daten.Funktionen.Konvertierer
{
    public class KostentraegerKonvertierer : TypeConverter
    {              
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return (sourceType == typeof(string) || base.CanConvertFrom(context, sourceType));
        }

        /// <summary>
        /// A value that is not a string, or is null, empty or whitespace, returns null without
        /// calling base.ConvertFrom.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            object kostentraeger = null;
            string kostentraegerString = value as string;
            if (!String.IsNullOrWhiteSpace(kostentraegerString))
            {
                kostentraeger = Kostentraeger.ladeKostentraeger(kostentraegerString);
                if (kostentraeger == null)
                {
                    // The fresh ID comes from holeNeueKostentraegerID, and idZuruecksetzen is set
                    // to true on this new, unsaved object.
                    kostentraeger = new Kostentraeger(Kostentraeger.holeNeueKostentraegerID())
                    {
                        kostentraegerName = kostentraegerString,
                        idZuruecksetzen = true,
                    };
                }
            }
            return kostentraeger;
        }

    }
}
