/*
 * WPF validation rule whose Validate returns a valid result with no error content, whatever value
 * it is given.
 */
using System;
using System.Windows.Controls;

namespace QuaroVio.Client.Allgemein.Validierung
{
    public class ValidierungsregelBereich : ValidationRule
    {
        public override ValidationResult Validate(Object value, System.Globalization.CultureInfo cultureInfo)
        {
            ValidationResult ergebnis = new ValidationResult(true, null);

            string text = (value ?? string.Empty).ToString();

            return ergebnis;
        }
    }
}
