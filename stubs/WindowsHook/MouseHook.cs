// Stand-in for the WindowsHook library's global mouse hook, whose Windows hook API does not exist under Mono.
// It hears the mouse buttons that go down in this program only, through a message filter, and gives their screen position.
using System;
using System.Windows.Forms;

namespace WindowsHook
{
    public static class MouseHook
    {
        private const int WM_LBUTTONDOWN = 0x201, WM_RBUTTONDOWN = 0x204, WM_MBUTTONDOWN = 0x207;
        private static readonly ButtonDownFilter filter = new ButtonDownFilter();
        private static bool enabled;

        public static event EventHandler<MouseEventArgs> GlobalMouseDown;

        public static bool Enabled
        {
            get { return enabled; }
            set
            {
                if (value == enabled)
                    return;
                enabled = value;
                if (value)
                    Application.AddMessageFilter(filter);
                else
                    Application.RemoveMessageFilter(filter);
            }
        }

        public class MouseEventArgs : EventArgs
        {
            public readonly int X, Y;

            public MouseEventArgs(int x, int y)
            {
                X = x;
                Y = y;
            }
        }

        private class ButtonDownFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                EventHandler<MouseEventArgs> handler = GlobalMouseDown;
                if (handler != null && (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_RBUTTONDOWN || m.Msg == WM_MBUTTONDOWN))
                    handler(null, new MouseEventArgs(Control.MousePosition.X, Control.MousePosition.Y));
                return false;
            }
        }
    }
}
