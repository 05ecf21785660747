using Xunit;

// Windows Forms under Mono keeps one X connection: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mibedex.SharedLib.UI.WinForms.Tests
{
    /// <summary>
    /// What the tests do as a user would: find a control by name and let the form handle its events
    /// </summary>
    internal static class Ui
    {
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static IEnumerable<Control> All(Control root)
        {
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>
        /// A left click at <paramref name="point"/>, sent to the control's window procedure as the mouse sends it
        /// </summary>
        public static void Click(Control control, Point point)
        {
            var position = (IntPtr)((point.Y << 16) | point.X);
            var down = Message.Create(control.Handle, 0x0201, (IntPtr)1, position);
            var up = Message.Create(control.Handle, 0x0202, IntPtr.Zero, position);
            control.WindowTarget.OnMessage(ref down);
            control.WindowTarget.OnMessage(ref up);
        }

        /// <summary>
        /// A key press, handled as the message loop handles it before the control sees it
        /// </summary>
        public static void Press(Control control, Keys key)
        {
            var message = Message.Create(control.Handle, 0x0100, (IntPtr)key, IntPtr.Zero);
            control.PreProcessMessage(ref message);
        }

        public static void Pump()
        {
            for (var i = 0; i < 10; i++)
                Application.DoEvents();
        }
    }
}
