// Stand-in for the global keyboard hook library (Gma.UserActivityMonitor.HookManager).
// System-wide hooks are Windows-only: this raises KeyDown for each key-down message that passes
// through this process's own message loops, Windows Forms (one message filter) and WPF
// (ComponentDispatcher.ThreadFilterMessage), so it hears keys in this program's windows of both kinds.
using System.Windows.Forms;
using System.Windows.Interop;

namespace Gma.UserActivityMonitor
{
    public static class HookManager
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        public static event KeyEventHandler KeyDown;

        static HookManager()
        {
            Application.AddMessageFilter(new KeyDownFilter());
            ComponentDispatcher.ThreadFilterMessage += OnThreadFilterMessage;
        }

        private static void OnThreadFilterMessage(ref MSG msg, ref bool handled)
        {
            RaiseKeyDown(msg.message, msg.wParam);
        }

        private static void RaiseKeyDown(int message, System.IntPtr wParam)
        {
            if ((message == WM_KEYDOWN || message == WM_SYSKEYDOWN) && KeyDown != null)
            {
                KeyDown(null, new KeyEventArgs((Keys)(int)wParam | Control.ModifierKeys));
            }
        }

        private class KeyDownFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                RaiseKeyDown(m.Msg, m.WParam);
                return false;
            }
        }
    }
}
