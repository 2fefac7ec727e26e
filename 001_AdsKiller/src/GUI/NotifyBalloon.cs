/*
 * Shows a balloon tip on an existing WinForms NotifyIcon by sending a modify command for that icon
 * straight to the Windows shell through Shell_NotifyIcon. The icon's window handle and id are
 * private to NotifyIcon, so they are read by reflection and copied into the marshalled structure.
 * When the private id field is absent, the WinForms ShowBalloonTip call is used instead.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace AdsKiller.GUI
{
    public class NotifyBalloon
    {
        /// <summary>
        /// Laid out field by field for the Windows shell's notification data; cbSize tells the
        /// shell how much of it is present, and the fixed-size strings are marshalled inline as
        /// Unicode buffers of 128, 256 and 64 characters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        protected struct NotifyIconData
        {
            public uint cbSize;
            public IntPtr hWnd;
            public int uID;
            public NotifyFlags uFlags;
            public uint uCallbackMessage;
            public IntPtr hIcon;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szTip;

            public uint dwState;
            public uint dwStateMask;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string szInfo;
            public uint uTimeoutOrVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szInfoTitle;
            public uint dwInfoFlags;
        }

        [Flags]
        protected enum NotifyFlags
        {
            Message = 0x01,
            Icon = 0x02,
            Tip = 0x04,
            State = 0x08,
            Info = 0x10,
            Guid = 0x20,
        }

        protected enum NotifyCommand
        {
            Add = 0x00,
            Modify = 0x01,
            Delete = 0x02,
            SetFocus = 0x03,
            SetVersion = 0x04,
        }

        protected enum TooltipIcon
        {
            None = 0x00,
            Info = 0x01,
            Warning = 0x02,
            Error = 0x03
        }

        [DllImport("shell32.Dll", EntryPoint = "Shell_NotifyIcon", CharSet = CharSet.Unicode)]
        protected static extern int Shell_NotifyIcon(NotifyCommand cmd, ref NotifyIconData data);

        public static void ShowBalloon(string title, string text, System.Windows.Forms.NotifyIcon notifyIcon, uint timeout)
        {
            // Without Windows .NET's NotifyIcon internals (as under Mono), WinForms shows it.
            if (notifyIcon.GetType().GetField("id", BindingFlags.Instance | BindingFlags.NonPublic) == null)
            {
                notifyIcon.ShowBalloonTip((int)timeout, title, text, System.Windows.Forms.ToolTipIcon.Info);
                return;
            }
            NotifyIconData data = new NotifyIconData();
            data.cbSize = (uint)Marshal.SizeOf(typeof(NotifyIconData));
            data.hWnd = GetNotifyIconHandle(notifyIcon);
            data.uID = GetNotifyIconID(notifyIcon);
            // Only the balloon text fields are flagged, so the shell leaves the icon, tooltip and
            // callback of the existing entry unchanged; dwInfoFlags stays 0, which shows no
            // balloon icon.
            data.uFlags = NotifyFlags.Info;
            // This value is now ignored, but should be set
            data.uTimeoutOrVersion = timeout;
            data.szInfo = text;
            data.szInfoTitle = title;

            Shell_NotifyIcon(NotifyCommand.Modify, ref data);
        }

        private static object GetField(object o, string fieldName, Type type)
        {
            // Looks only at non-public instance members of the given type; when none is found it
            // returns the boxed int -1 instead of null.
            MemberInfo[] members = type.GetMember(fieldName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField);
            if (members.Length == 0)
                return -1;

            FieldInfo fi = (FieldInfo)members[0];
            return fi.GetValue(o);
        }

        private static object GetField(object o, string fieldName)
        {
            return GetField(o, fieldName, o.GetType());
        }

        // Helper to get the id
        private static int GetNotifyIconID(System.Windows.Forms.NotifyIcon notifyIcon)
        {
            return (int)GetField(notifyIcon, "id");
        }

        // Helper to get the hWnd
        private static IntPtr GetNotifyIconHandle(System.Windows.Forms.NotifyIcon notifyIcon)
        {
            // The handle is read from the base type of the window object, because private fields
            // declared on a base class are not found by a lookup on the derived type; a null
            // window gives a zero handle.
            object window = GetField(notifyIcon, "window");
            if (window == null)
                return IntPtr.Zero;
            return (IntPtr)((IntPtr)GetField(window, "handle", window.GetType().BaseType)).ToInt32();
        }
    }
}
