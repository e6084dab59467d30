// Ersatz für Microsoft.Xaml.Behaviors (Microsoft.Xaml.Behaviors.Wpf): Behavior und Behavior<T> mit
// AssociatedObject, OnAttached und OnDetaching; Interaction.GetBehaviors/GetTriggers mit BehaviorCollection
// und TriggerCollection, die beim Hinzufügen an ihr Element anhängen und beim Entfernen lösen; TriggerBase;
// die xmlns-Zuordnung, die FrmSchulung.xaml angibt. Eigener Code, nur die benutzten Glieder.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/xaml/behaviors", "Microsoft.Xaml.Behaviors")]

namespace Microsoft.Xaml.Behaviors
{
    /// <summary>
    /// Von den Sammlungen beim Hinzufügen und Entfernen gerufen.
    /// </summary>
    internal interface IAngehaengt
    {
        void anhaengen(DependencyObject element);
        void loesen();
    }

    /// <summary>
    /// Unlike the library, whose Behavior derives from Animatable and so is a Freezable, this one
    /// derives only from DependencyObject.
    /// </summary>
    public abstract class Behavior : DependencyObject, IAngehaengt
    {
        protected DependencyObject AssociatedObject { get; private set; }

        /// <summary>
        /// The library throws InvalidOperationException when a behavior attached elsewhere is
        /// attached again or the element does not fit the type parameter; this stub just overwrites
        /// AssociatedObject and calls OnAttached, so a wrong type shows only as
        /// InvalidCastException when Behavior&lt;T&gt;.AssociatedObject is read.
        /// </summary>
        void IAngehaengt.anhaengen(DependencyObject element)
        {
            AssociatedObject = element;
            OnAttached();
        }

        void IAngehaengt.loesen()
        {
            OnDetaching();
            AssociatedObject = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }
    }

    public abstract class Behavior<T> : Behavior where T : DependencyObject
    {
        protected new T AssociatedObject => (T)base.AssociatedObject;
    }

    /// <summary>
    /// Unlike the library's TriggerBase, this one has no actions and no Invoke, so an added trigger
    /// never runs anything.
    /// </summary>
    public abstract class TriggerBase : DependencyObject, IAngehaengt
    {
        protected DependencyObject AssociatedObject { get; private set; }

        void IAngehaengt.anhaengen(DependencyObject element)
        {
            AssociatedObject = element;
        }

        void IAngehaengt.loesen()
        {
            AssociatedObject = null;
        }
    }

    /// <summary>
    /// Verhalten eines Elements: Hinzufügen hängt an, Entfernen löst.
    /// </summary>
    public sealed class BehaviorCollection : Collection<Behavior>
    {
        private readonly DependencyObject _element;

        internal BehaviorCollection(DependencyObject element)
        {
            _element = element;
        }

        protected override void InsertItem(int index, Behavior item)
        {
            base.InsertItem(index, item);
            ((IAngehaengt)item).anhaengen(_element);
        }

        protected override void RemoveItem(int index)
        {
            IAngehaengt item = this[index];
            base.RemoveItem(index);
            item.loesen();
        }
    }

    public sealed class TriggerCollection : Collection<TriggerBase>
    {
        private readonly DependencyObject _element;

        internal TriggerCollection(DependencyObject element)
        {
            _element = element;
        }

        protected override void InsertItem(int index, TriggerBase item)
        {
            base.InsertItem(index, item);
            ((IAngehaengt)item).anhaengen(_element);
        }

        protected override void RemoveItem(int index)
        {
            IAngehaengt item = this[index];
            base.RemoveItem(index);
            item.loesen();
        }
    }

    public static class Interaction
    {
        private static readonly DependencyProperty BehaviorsProperty =
            DependencyProperty.RegisterAttached("ShadowBehaviors", typeof(BehaviorCollection), typeof(Interaction));

        private static readonly DependencyProperty TriggersProperty =
            DependencyProperty.RegisterAttached("ShadowTriggers", typeof(TriggerCollection), typeof(Interaction));

        /// <summary>
        /// Die Verhalten des Elements; die Sammlung entsteht beim ersten Abruf.
        /// </summary>
        public static BehaviorCollection GetBehaviors(DependencyObject obj)
        {
            BehaviorCollection sammlung = (BehaviorCollection)obj.GetValue(BehaviorsProperty);
            if (sammlung == null)
            {
                sammlung = new BehaviorCollection(obj);
                obj.SetValue(BehaviorsProperty, sammlung);
            }
            return sammlung;
        }

        public static TriggerCollection GetTriggers(DependencyObject obj)
        {
            TriggerCollection sammlung = (TriggerCollection)obj.GetValue(TriggersProperty);
            if (sammlung == null)
            {
                sammlung = new TriggerCollection(obj);
                obj.SetValue(TriggersProperty, sammlung);
            }
            return sammlung;
        }
    }
}
