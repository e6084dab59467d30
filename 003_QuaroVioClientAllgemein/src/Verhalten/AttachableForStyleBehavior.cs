/*
 * Generic base that lets a behavior be switched on from a Style through the attached bool
 * IsEnabledForStyle. Setting it true adds a new TBehavior to the element's Interaction behaviors,
 * and setting it false removes it. TBehavior is the deriving class itself and must have a
 * parameterless constructor.
 */
using System.Linq;
using System.Windows;
using Microsoft.Xaml.Behaviors;

namespace QuaroVio.Client.Allgemein.Verhalten
{
    public class AttachableForStyleBehavior<TComponent, TBehavior> : Behavior<TComponent> where TComponent : DependencyObject where TBehavior : AttachableForStyleBehavior<TComponent, TBehavior>, new()
    {
        public bool IsEnabledForStyle
        {
            get => (bool)GetValue(IsEnabledForStyleProperty);
            set => SetValue(IsEnabledForStyleProperty, value);
        }

        public static DependencyProperty IsEnabledForStyleProperty
            = DependencyProperty.RegisterAttached("IsEnabledForStyle", typeof(bool), typeof(AttachableForStyleBehavior<TComponent, TBehavior>),
                                                  new FrameworkPropertyMetadata(false, OnIsEnabledForStyleChanged));

        private static void OnIsEnabledForStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Objects that are not UIElements are ignored.
            if (d is UIElement element)
            {
                var behaviors = Interaction.GetBehaviors(element);
                // Matches on the exact runtime type, so only one instance of this TBehavior is
                // managed per element. True with an instance already present, or false with none,
                // leaves the collection unchanged.
                var existingBehavior = behaviors.FirstOrDefault(b => b.GetType() == typeof(TBehavior)) as TBehavior;
                if (!(bool)e.NewValue && existingBehavior != null)
                {
                    behaviors.Remove(existingBehavior);
                }
                else if ((bool)e.NewValue && existingBehavior == null)
                {
                    behaviors.Add(new TBehavior());
                }
            }
        }
    }
}
