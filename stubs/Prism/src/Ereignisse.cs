// Ersatz für Prism.Events (Prism.Core): der Ereignis-Verteiler (IEventAggregator/EventAggregator) und
// PubSubEvent<T> mit den Subscribe-Formen, Unsubscribe, Contains und Publish, die der Client aufruft.
// Eigener Code, nur die benutzten Glieder.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace Prism.Events
{
    /// <summary>
    /// Basis aller Ereignisse des Verteilers; hält den Synchronisationskontext der Oberfläche.
    /// </summary>
    public abstract class EventBase
    {
        internal SynchronizationContext oberflaechenKontext { get; set; }
    }

    public enum ThreadOption
    {
        PublisherThread,
        UIThread
    }

    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    /// <summary>
    /// Ein Ereignis je Typ. Der Synchronisationskontext beim Anlegen (in WPF der des Oberflächen-Threads)
    /// wird für ThreadOption.UIThread genommen.
    /// </summary>
    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> _ereignisse = new Dictionary<Type, EventBase>();
        private readonly SynchronizationContext _kontext = SynchronizationContext.Current;

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (_ereignisse)
            {
                if (!_ereignisse.TryGetValue(typeof(TEventType), out EventBase ereignis))
                {
                    ereignis = new TEventType { oberflaechenKontext = _kontext };
                    _ereignisse.Add(typeof(TEventType), ereignis);
                }
                return (TEventType)ereignis;
            }
        }
    }

    /// <summary>
    /// Ereignis mit Nutzlast. Abonnenten werden schwach gehalten (wie ohne keepSubscriberReferenceAlive),
    /// ein eingesammelter Abonnent fällt heraus. Publish arbeitet auf einer Kopie der Abonnentenliste,
    /// so dass sich ein Abonnent während der Zustellung abmelden kann.
    /// </summary>
    public class PubSubEvent<TPayload> : EventBase
    {
        private sealed class Abonnement
        {
            internal WeakReference ziel;
            internal Action<TPayload> aktionStark;
            internal MethodInfo methode;
            internal ThreadOption threadOption;
            internal Predicate<TPayload> filter;

            internal Action<TPayload> holeAktion()
            {
                if (aktionStark != null) return aktionStark;
                object z = ziel.Target;
                return z == null ? null : (Action<TPayload>)Delegate.CreateDelegate(typeof(Action<TPayload>), z, methode);
            }

            internal bool gleicheAktion(Action<TPayload> aktion)
            {
                if (aktionStark != null) return aktionStark.Equals(aktion);
                return methode == aktion.Method && ReferenceEquals(ziel.Target, aktion.Target);
            }
        }

        private readonly List<Abonnement> _abonnements = new List<Abonnement>();

        public void Subscribe(Action<TPayload> action)
        {
            Subscribe(action, ThreadOption.PublisherThread, false, null);
        }

        public void Subscribe(Action<TPayload> action, ThreadOption threadOption)
        {
            Subscribe(action, threadOption, false, null);
        }

        public void Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive, Predicate<TPayload> filter)
        {
            Abonnement abo = new Abonnement { methode = action.Method, threadOption = threadOption, filter = filter };
            // Statische Methoden haben kein Ziel, das schwach gehalten werden könnte.
            if (keepSubscriberReferenceAlive || action.Target == null)
                abo.aktionStark = action;
            else
                abo.ziel = new WeakReference(action.Target);

            lock (_abonnements) _abonnements.Add(abo);
        }

        public void Unsubscribe(Action<TPayload> subscriber)
        {
            lock (_abonnements)
            {
                int index = _abonnements.FindIndex(a => a.gleicheAktion(subscriber));
                if (index >= 0) _abonnements.RemoveAt(index);
            }
        }

        public bool Contains(Action<TPayload> subscriber)
        {
            lock (_abonnements) return _abonnements.Exists(a => a.gleicheAktion(subscriber));
        }

        public void Publish(TPayload payload)
        {
            List<Abonnement> kopie;
            lock (_abonnements)
            {
                _abonnements.RemoveAll(a => a.holeAktion() == null);
                kopie = new List<Abonnement>(_abonnements);
            }

            foreach (Abonnement abo in kopie)
            {
                Action<TPayload> aktion = abo.holeAktion();
                if (aktion == null) continue;
                if (abo.filter != null && !abo.filter(payload)) continue;

                if (abo.threadOption == ThreadOption.UIThread && oberflaechenKontext != null)
                    oberflaechenKontext.Post(_ => aktion(payload), null);
                else
                    aktion(payload);
            }
        }
    }
}
