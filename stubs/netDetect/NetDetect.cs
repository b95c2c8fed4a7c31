// STAND-IN: the wireless adapter's Net Detect subsystem, with the driver and the system's power
// state behind it, is a device these machines lack. This plain stand-in lets NDTestApp run: it
// models one adapter that has both Net Detect and WoWLAN, keeps what the program sets, and cannot
// put the machine to sleep.
using System;
using System.Runtime.InteropServices;

namespace netDetect
{
    /// <summary>
    /// The wake source the adapter reports for the last wake.
    /// </summary>
    public enum WakeReason
    {
        None,
        NetDetect
    }

    /// <summary>
    /// What the adapter can do, the Net Detect settings in force and the reason for the last wake.
    /// </summary>
    public unsafe struct WlanInfo
    {
        public fixed char AdapterName[64];
        public bool NetDetectSupported;
        public bool WoWLANSupported;
        public uint ScanRate;
        public uint WaitPeriod;
        public bool NetDetectEnabled;
        public WakeReason LastWakeReason;
    }

    /// <summary>
    /// Loads, configures and unloads the Net Detect subsystem of the adapter.
    /// </summary>
    public static unsafe class NetDetect
    {
        private const string ADAPTER_NAME = "Wireless Network Adapter (stand-in)";

        /// <summary>
        /// Loads the subsystem: a WlanInfo in unmanaged memory with the adapter's capabilities.
        /// </summary>
        public static WlanInfo* Load()
        {
            var info = (WlanInfo*)Marshal.AllocHGlobal(sizeof(WlanInfo));
            *info = new WlanInfo();
            for (int i = 0; i < ADAPTER_NAME.Length; i++)
            {
                info->AdapterName[i] = ADAPTER_NAME[i];
            }
            info->NetDetectSupported = true;
            info->WoWLANSupported = true;
            return info;
        }

        /// <summary>
        /// Unloads the subsystem and frees its WlanInfo.
        /// </summary>
        public static void Unload(WlanInfo* info)
        {
            Marshal.FreeHGlobal((IntPtr)info);
        }

        /// <summary>
        /// Arms Net Detect with a scan rate and a wait period; false when the adapter lacks it.
        /// </summary>
        public static bool ConfigNetDetect(WlanInfo* info, uint scanRate, uint waitPeriod)
        {
            if (!info->NetDetectSupported)
            {
                return false;
            }
            info->ScanRate = scanRate;
            info->WaitPeriod = waitPeriod;
            info->NetDetectEnabled = true;
            return true;
        }

        /// <summary>
        /// Disarms Net Detect.
        /// </summary>
        public static void ClearNetDetect(WlanInfo* info)
        {
            info->ScanRate = 0;
            info->WaitPeriod = 0;
            info->NetDetectEnabled = false;
        }

        /// <summary>
        /// Enters standby. The stand-in returns at once, as on resume, and records the wake source
        /// that was armed as the wake reason.
        /// </summary>
        public static void Standby(WlanInfo* info)
        {
            info->LastWakeReason = info->NetDetectEnabled ? WakeReason.NetDetect : WakeReason.None;
        }
    }
}
