// Stand-in for the global keyboard hook library (Gma.UserActivityMonitor.HookManager).
// System-wide hooks are Windows-only: this raises KeyDown for each key-down message that passes
// through this process's Windows Forms message loop, through one message filter.
using System.Windows.Forms;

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
        }

        private class KeyDownFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                if ((m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN) && KeyDown != null)
                {
                    KeyDown(null, new KeyEventArgs((Keys)(int)m.WParam | Control.ModifierKeys));
                }
                return false;
            }
        }
    }
}
