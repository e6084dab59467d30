/*
 * Lets a reusable template carry behaviors and triggers and attach them to any element through the
 * attached Template property. Setting Template runs OnTemplateChanged, which loads the template's
 * content, expects its root to be a FrameworkElementInteraktiv, and appends that instance's
 * Behaviors and Triggers to the target's Interaction collections. The two lists on this class are
 * created lazily and act as holders for the items to be copied.
 */
using System.Collections.Generic;
using System.Windows;
using Microsoft.Xaml.Behaviors;
using TriggerBase = Microsoft.Xaml.Behaviors.TriggerBase;
using TriggerCollection = Microsoft.Xaml.Behaviors.TriggerCollection;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    public class FrameworkElementInteraktiv : FrameworkElement
    {
        #region Eigenschaften --------------------------------------------------------------------

        public List<Behavior> Behaviors
        {
            get
            {
                // Created on first read, so the list can be filled through the getter alone; the
                // property has no setter.
                if (_behaviours == null) { _behaviours = new List<Behavior>(); }

                return _behaviours;
            }
        }

        public List<TriggerBase> Triggers
        {
            get
            {
                if (_triggers == null) { _triggers = new List<TriggerBase>(); }

                return _triggers;
            }
        }

        private List<Behavior> _behaviours;
        private List<TriggerBase> _triggers;

        #endregion

        #region Dependencyproperties -------------------------------------------------------------

        /// <summary>
        /// Registered as attached, so it can be set on any DependencyObject, not just on this
        /// class; the default is null.
        /// </summary>
        public static readonly DependencyProperty TemplateProperty = DependencyProperty.RegisterAttached("Template", typeof(DataTemplateInteraktiv), typeof(FrameworkElementInteraktiv), new PropertyMetadata(null, OnTemplateChanged));

        public static DataTemplateInteraktiv GetTemplate(DependencyObject obj)
        {
            return (DataTemplateInteraktiv)obj.GetValue(TemplateProperty);
        }

        public static void SetTemplate(DependencyObject obj, DataTemplateInteraktiv value)
        {
            obj.SetValue(TemplateProperty, value);
        }
        #endregion

        #region Ereignisse -----------------------------------------------------------------------

        private static void OnTemplateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A null new value, such as when Template is cleared, or a value of another type skips
            // the block and leaves the target's collections as they are.
            if (e.NewValue is DataTemplateInteraktiv DataTemplate)
            {
                // LoadContent builds a new object tree on each call, so each target gets its own
                // behavior and trigger instances. A template whose root is another type throws
                // InvalidCastException here.
                FrameworkElementInteraktiv content = (FrameworkElementInteraktiv)DataTemplate.LoadContent();

                BehaviorCollection behaviors = Interaction.GetBehaviors(d);
                TriggerCollection triggers = Interaction.GetTriggers(d);

                // Items are appended without clearing, so setting Template again adds to whatever
                // an earlier template attached.
                foreach (Behavior item in content.Behaviors)
                {
                    behaviors.Add(item);
                }

                foreach (TriggerBase item in content.Triggers)
                {
                    triggers.Add(item);
                }
            }
        }

        #endregion
    }
}
