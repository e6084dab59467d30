/*
 * Subclasses DataTemplate without adding members, giving it a distinct type.
 */
using System.Windows;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    public class DataTemplateInteraktiv : DataTemplate
    {
    }
}
