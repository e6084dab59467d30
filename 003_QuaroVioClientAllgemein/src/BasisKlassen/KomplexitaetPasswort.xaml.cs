/*
 * Publishes a sequence of password-complexity checks, each a Tuple pairing a bool with a string,
 * as a bindable property. No metadata is given, so the value is null until it is set or bound.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    public class KomplexitaetPasswort : UserControlBasis
    {
        #region Eigenschaften --------------------------------------------------------------------

        public static DependencyProperty PruefungenKomplexitaetPasswortEigenschaft = DependencyProperty.Register("PruefungenKomplexitaetPasswort", typeof(IEnumerable<Tuple<bool, String>>), typeof(KomplexitaetPasswort));
        public IEnumerable<Tuple<bool, String>> PruefungenKomplexitaetPasswort
        {
            set { SetValue(PruefungenKomplexitaetPasswortEigenschaft, value); }
            get { return (IEnumerable<Tuple<bool, string>>)GetValue(PruefungenKomplexitaetPasswortEigenschaft); }
        }

        #endregion
    }
}
