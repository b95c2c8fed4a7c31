using System;

// SessionInfo.cs - SessionInfo object
namespace WakeMyPC.Common
{
    /// <summary>
    /// SessionInfo object that is stored in the data model and sent in responses. Matches the Session app in the Server
    /// </summary>
    [Serializable]
    public class SessionInfo
    {

        /// <summary>
        /// These public fields form the serialized shape, so renaming or reordering them changes
        /// what the other side receives.
        /// </summary>
        public Guid SessionId;
        public string WakeURI;
        public bool HibernateSupported;
        public string LanStatus;
        public string LastWakePacket;
        public string PlatformType;
        public string SubStatus;
        public string WakeState;
        public string WlanStatus;

    }
}
