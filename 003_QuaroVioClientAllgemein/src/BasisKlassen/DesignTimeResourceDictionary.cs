/*
 * A resource dictionary that loads its source only in a designer. Setting DesignTimeSource stores
 * the URI and passes it to the base Source only in design mode, so nothing is loaded at run time.
 * Source is hidden by accessors that throw, which steers XAML to DesignTimeSource.
 */
using System;
using Root = QuaroVio.Allgemein;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    using System.ComponentModel;
    using System.Windows;

    public class DesignTimeResourceDictionary : ResourceDictionary
    {
        private Uri designTimeSource; 
        public Uri DesignTimeSource
        {
            get { return designTimeSource; }
            set
            {
                designTimeSource = value;
                // Reads design mode from the property's default metadata, so no element instance
                // is needed.
                var isInDesignMode = (bool) DesignerProperties.IsInDesignModeProperty.GetMetadata(typeof(DependencyObject))
                                           .DefaultValue;
                if (isInDesignMode)
                {
                    base.Source = designTimeSource;
                }
            }
        }

        public new Uri Source
        {
            get { throw new Exception("Use DesignTimeSource instead Source!"); }
            set { throw new Exception("Use DesignTimeSource instead Source!"); }
        }
    }
}
