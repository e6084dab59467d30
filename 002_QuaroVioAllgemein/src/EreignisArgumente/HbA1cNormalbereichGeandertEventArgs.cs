/*
 * Carries no data; raising the event alone signals that the normal range changed.
 */
using System;

namespace QuaroVio.Allgemein.EreignisArgumente
{
    public class HbA1cNormalbereichGeandertEventArgs : EventArgs
    {
        public HbA1cNormalbereichGeandertEventArgs() : base() { }
    }
}
