/*
 * Declares the native calls into the CAN adapter driver, plus the two sequential structs that
 * carry a frame and a filter across that boundary by reference. Callers fill a can_msg_t or
 * can_filter_t and pass it with ref, so the native code reads or writes the same layout that these
 * declarations define.
 */
using System;
using System.Runtime.InteropServices;

namespace VTC6220_CAN_Utility
{
    /// <summary>
    /// Calls into the CAN adapter's native driver library (CANbus.dll on Windows, libCANbus.so
    /// under Mono). Every function returns 1 on success.
    /// </summary>
    public class CANbus
    {
        /// <summary>
        /// Field order and widths must match the native struct exactly, because sequential layout
        /// maps these fields onto it in declaration order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct can_msg_t
        {
            public UInt32 id;
            public ushort ide;
            public ushort rtr;
            public ushort dlc;
            /// <summary>
            /// The marshaller copies data inline as a fixed block of eight bytes, the most a
            /// classic CAN frame carries; dlc says how many of those bytes count.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] data;
        }

        /// <summary>
        /// Describes one filter entry. The tests show slot num 13 accepted and 14 refused by the
        /// adapter.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct can_filter_t
        {
            public ushort num;
            public UInt32 id;
            public UInt32 mid;
            public ushort rtr;
            public ushort ide;
            public ushort act;
        }

        /// <summary>
        /// The name carries no prefix or extension, so the runtime's platform probing picks the
        /// library file for the current system.
        /// </summary>
        private const string DriverName = "CANbus";

        [DllImport(DriverName)]
        public static extern int CAN_Get_DLL_Version(ref Int32 ver_main, ref Int32 ver_minor);
        [DllImport(DriverName)]
        public static extern int CAN_Connect();
        [DllImport(DriverName)]
        public static extern int CAN_Disconnect();
        [DllImport(DriverName)]
        public static extern int CAN_ReadFWVersion(ref byte version);
        [DllImport(DriverName)]
        public static extern int CAN_Receive_Wait(ref can_msg_t msg, int timeout_ms);
        [DllImport(DriverName)]
        public static extern int CAN_SetCANSpeed(int index);
        [DllImport(DriverName)]
        public static extern int CAN_SetCANStopTransmit();
        [DllImport(DriverName)]
        public static extern int CAN_SetCANClearReceiveFIFO();
        [DllImport(DriverName)]
        public static extern int CAN_GetCANErrorCode(ref byte error_code);
        [DllImport(DriverName)]
        public static extern int CAN_SetCANFilter(ref can_filter_t filter);
        [DllImport(DriverName)]
        public static extern int CAN_SetCANSendMessage(ref can_msg_t msg);
    }
}
