/*
 * Makes copies of BasisDaten objects by reflection. The first method builds an empty instance of
 * the original's runtime type and passes it to the second. The second copies the value of each
 * public property that lacks KopierenNichtErlaubtAttribute, and a failure on one property is
 * reported without stopping the rest. The copy is shallow: reference-typed property values end up
 * shared by the original and the copy.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using System;
using System.Linq;
using System.Reflection;

namespace QuaroVio.Daten.Funktionen.Kopierer
{
    public class BasisDatenKopierer
    {
        /// <summary>
        /// A null original gives null. The new object is created through its parameterless
        /// constructor, and a failure there is reported through Fehlermeldungen.
        /// </summary>
        public static T erstelleKopie<T>(BasisDaten objektOriginal) where T : BasisDaten
        {
            T ergebnis = null;
            if (objektOriginal == null)
            {
                return ergebnis;
            }
            try
            {
                ergebnis = (T)Activator.CreateInstance(objektOriginal.GetType());
            }
            catch (Exception x)
            {
                Fehlermeldungen.meldungNormal(x);
            }
            return erstelleKopie<T>(objektOriginal, ergebnis);
        }


        /// <summary>
        /// The target may be any existing BasisDaten. Properties marked
        /// KopierenNichtErlaubtAttribute keep the values the target already has, and the target
        /// object itself is what is returned.
        /// </summary>
        public static T erstelleKopie<T>(BasisDaten objektOriginal, BasisDaten ergebnis) where T : BasisDaten
        {
            if (objektOriginal == null)
            {
                return null;
            }

            try
            {

                foreach (PropertyInfo eig in objektOriginal.GetType().GetProperties().Where(eig => !Attribute.IsDefined(eig, typeof(KopierenNichtErlaubtAttribute))))
                {
                    try
                    {
                        // A property without a setter or getter, or one whose accessor throws,
                        // lands in the inner catch and is reported with its name and class.
                        eig.SetValue(ergebnis, eig.GetValue(objektOriginal, null), null);
                    }
                    catch (Exception x)
                    {
                        Fehlermeldungen.meldungNormal(x, "Property: " + eig + ", Class: " + ergebnis.GetType());
                    }
                }
            }
            catch (Exception x)
            {
                Fehlermeldungen.meldungNormal(x);
            }
            return (T)ergebnis;
        }
    }
}
