using System;

// ContextInfo.cs - ContextInfo object
namespace WakeMyPC.Common
{
    /// <summary>
    /// ContextInfo object that is returned in the resume context from the host. Matches the ContextInfo app in the Server.
    /// Returns nullable machine specific values by host when available.
    /// </summary>
    [Serializable]
    public class ContextInfo
    {
        /// <summary>
        /// These are kept as strings rather than numbers so that the host can leave a value out
        /// (null) when it does not know it.
        /// </summary>
        public string MaxSecondsInS0;
        public string SecondsNextNoWakeDuration;
    }
}
