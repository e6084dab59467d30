/*
 * Packs the values of a multi-binding into the parameter object for a view-switching command. A
 * five-slot array is filled from the bound values and then cast to AnsichtWechseln. Slot 0 takes
 * values[0] as a string. Slot 1 takes either a tab text or the tab number from the
 * ReiternummerAttribute of an artMedikament or artInsulinTherapie value. Slot 2 takes values[2] as
 * a string, slot 3 a bisherEmpfohlen choice, and slot 4 an EigeneMaske passed as values[1]. The
 * conversion runs one way only.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken;
using System;
using System.Windows.Data;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenMedikation;

namespace QuaroVio.Client.Allgemein.Umrechner
{
    public class KommandoParameterAufrufEingabemasken : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Slots are preset so any value that is missing or of another type leaves a defined
            // default: empty strings, bisherEmpfohlen.KeinWert and null.
            object[] _arrParameter = new object[5];
            _arrParameter[0] = String.Empty;
            _arrParameter[1] = String.Empty;
            _arrParameter[2] = String.Empty;
            _arrParameter[3] = bisherEmpfohlen.KeinWert;
            _arrParameter[4] = null;

            try
            {
                // A non-string here throws InvalidCastException, and an empty array throws
                // IndexOutOfRangeException. Either one jumps to the catch, so no later slot is
                // filled and every slot keeps its preset default.
                _arrParameter[0] = (string)values[0];

                if (values.Length > 1 && values[1] != null)
                {
                    string reiterText = values[1] as string;
                    if (reiterText != null)
                    {
                        _arrParameter[1] = reiterText;
                    }

                    // An enum value that carries a ReiternummerAttribute replaces slot 1 with that
                    // attribute's reiternummer. Without the attribute, slot 1 keeps its empty
                    // string.
                    if (values[1] is artMedikament medikament)
                    {
                        ReiternummerAttribute reiternummerAttribut = SprachDateien.ladeAttribut<artMedikament, ReiternummerAttribute>(medikament);
                        if (reiternummerAttribut is not null)
                        {
                            _arrParameter[1] = reiternummerAttribut.reiternummer;
                        }
                    }

                    if (values[1] is artInsulinTherapie insulintherapie)
                    {
                        ReiternummerAttribute reiternummerAttribut = SprachDateien.ladeAttribut<artInsulinTherapie, ReiternummerAttribute>(insulintherapie);
                        if (reiternummerAttribut is not null)
                        {
                            _arrParameter[1] = reiternummerAttribut.reiternummer;
                        }
                    }

                    if (values[1] is EigeneMaske eigeneMaske)
                    {
                        // A custom form travels only in slot 4, and slot 1 stays empty for it.
                        _arrParameter[4] = eigeneMaske;
                    }
                }

                if (values.Length > 2 && values[2] != null)
                {
                    // A value that is neither null nor a string throws here. This leaves slot 3 at
                    // KeinWert even when values[3] holds a choice.
                    _arrParameter[2] = (string)values[2];
                }

                if (values.Length > 3)
                {
                    if (values[3] is bisherEmpfohlen bisherOderEmpfohlen)
                    {
                        _arrParameter[3] = bisherOderEmpfohlen;
                    }
                }

            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
                BenachrichtigungFehler.meldung(ex);
            }

            return (AnsichtWechseln)_arrParameter;
        }

        /// <summary>
        /// Returning null marks the binding as one-way.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
