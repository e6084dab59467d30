/*
 * Exception without data, so only its type tells catchers what happened.
 */
using System;

namespace QuaroVio.Allgemein.BasisKlassen.Ausnahmen
{
    public class WatchdogAusnahme : Exception
    {
        public WatchdogAusnahme() { }
    }
}
