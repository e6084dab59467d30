/*
 * Prism pub-sub event whose payload is a single string.
 */
using Prism.Events;

namespace QuaroVio.Client.Allgemein.Ereignisse
{
    public class NavigationBeendetEreignis : PubSubEvent<string>
    {
    }
}
