/*
 * A UserControl base whose Content must be a Panel. ladeBilder and Dispose both walk its Image
 * elements through ErweiterungenPanel.bearbeiteAlleElemente, setting and then removing their
 * sources.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using QuaroVio.Allgemein.Erweiterungen;

namespace QuaroVio.Allgemein.Austausch
{
    public class BriefKopfBasis : UserControl, IDisposable
    {
        public BriefKopfBasis()
        {
        }

        public void ladeBilder()
        {
            // The explicit cast throws InvalidCastException if Content is not a Panel, so set
            // Content before calling.
            QuaroVio.Allgemein.Erweiterungen.ErweiterungenPanel.bearbeiteAlleElemente<Image>((Panel)Content, ErweiterungenBild.SetzeQuelleVonUri);
        }

        public void Dispose()
        {
            // Reverses ladeBilder with ErweiterungenBild.EntferneQuelle; it uses the same Panel
            // cast and the same precondition.
            QuaroVio.Allgemein.Erweiterungen.ErweiterungenPanel.bearbeiteAlleElemente<Image>((Panel)Content, ErweiterungenBild.EntferneQuelle);
        }
    }
}
