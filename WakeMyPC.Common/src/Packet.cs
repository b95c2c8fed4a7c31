using System;

// Packet.cs - Packet exchanged between the Client and server
namespace WakeMyPC.Common
{
    /// <summary>
    /// Packet sent by the computer when it goes to sleep. The host returns the WakeURI in the packet. 
    /// </summary>
    [Serializable]
    public class Packet
    {
        /// <summary>
        /// Holds one of the Constants.PacketActions values, which tell the receiver whether this
        /// packet carries session info or asks for a delete.
        /// </summary>
        public int action;
        public string machineName;
        public Guid SessionId;
        public string WakeURI;
        public string WakeState;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public Packet()
        {
        }
    }
}
