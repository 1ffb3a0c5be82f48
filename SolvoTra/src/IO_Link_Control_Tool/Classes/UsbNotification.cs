/*
 * Lets a window receive Windows device-change messages for USB device interfaces.
 * RegisterUsbDeviceNotification builds a filter structure, copies it into unmanaged memory and
 * passes it to RegisterDeviceNotification. On any platform but Windows NT it returns without doing
 * anything.
 */
using System;
using System.Runtime.InteropServices;

namespace IO_Link_Control_Tool.Classes
{
    /// <summary>
    /// Asks Windows to send the window WM_DEVICECHANGE messages for USB devices (serial adapters
    /// plugged in or out). Off Windows there is no such registration and nothing is done.
    /// </summary>
    public static class UsbNotification
    {
        private const int DbtDevtypDeviceinterface = 5;
        private static readonly Guid GuidDevinterfaceUSBDevice = new Guid("A5DCBF10-6530-11D2-901F-00C04FB951ED");

        /// <summary>
        /// Sequential layout keeps the fields in the order the native filter structure expects.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct DevBroadcastDeviceinterface
        {
            internal int Size;
            internal int DeviceType;
            internal int Reserved;
            internal Guid ClassGuid;
            internal short Name;
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr RegisterDeviceNotification(IntPtr recipient, IntPtr notificationFilter, int flags);

        public static void RegisterUsbDeviceNotification(IntPtr windowHandle)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return;
            }
            DevBroadcastDeviceinterface filter = new DevBroadcastDeviceinterface
            {
                DeviceType = DbtDevtypDeviceinterface,
                ClassGuid = GuidDevinterfaceUSBDevice
            };
            // Size must hold the marshalled size of the structure, so it is set before the copy.
            filter.Size = Marshal.SizeOf(filter);
            IntPtr buffer = Marshal.AllocHGlobal(filter.Size);
            Marshal.StructureToPtr(filter, buffer, true);
            // Flags 0 tells Windows that the recipient is a window handle.
            RegisterDeviceNotification(windowHandle, buffer, 0);
        }
    }
}
