using System;
using System.Runtime.InteropServices;
using System.Windows.Interop;

namespace QuaroVio.Client.Allgemein.Funktionen.Word
{
    /// <summary>
    /// Bettet das Hauptfenster einer gestarteten Word-Instanz (Fensterreferenz aus
    /// WordSerienbrief.ladeWordFensterReferenz) als Kindfenster in eine WPF-Ansicht ein.
    /// </summary>
    public class HWindHostErweiterung : HwndHost
    {
        private const int GWL_STYLE = -16;
        private const int WS_CHILD = 0x40000000;
        private const int WS_VISIBLE = 0x10000000;

        private readonly IntPtr _fensterReferenz;

        public HWindHostErweiterung(IntPtr fensterReferenz)
        {
            _fensterReferenz = fensterReferenz;
        }

        /// <summary>
        /// Macht das Word-Fenster zum Kindfenster des WPF-Hosts
        /// </summary>
        protected override HandleRef BuildWindowCore(HandleRef hwndParent)
        {
            SetWindowLong(_fensterReferenz, GWL_STYLE, WS_CHILD | WS_VISIBLE);
            SetParent(_fensterReferenz, hwndParent.Handle);
            return new HandleRef(this, _fensterReferenz);
        }

        /// <summary>
        /// Löst das Word-Fenster wieder vom Host; Word selbst beendet WordSerienbrief
        /// </summary>
        protected override void DestroyWindowCore(HandleRef hwnd)
        {
            SetParent(hwnd.Handle, IntPtr.Zero);
        }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
    }
}
