using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

// Session.cs - Implementation of the object that matches the server session.
namespace WakeMyPC.Common
{
    /// <summary>
    /// A Session object matching the server session exposed in the REST interface
    /// </summary>
    public class Session
    {
        /// <summary>
        /// The field starts non-null, and the Capabilities setter rejects null, so callers can
        /// always read Capabilities without checking it.
        /// </summary>
        private CapabilitiesDictionary capabilities = new CapabilitiesDictionary();

        /// <summary>
        /// Public Default constructor. Initializes capabilities
        /// </summary>
        public Session()
        {
            Capabilities = new CapabilitiesDictionary();

            // The value -2 (INVALID_WAKEAFTER) is kept separate so that it means something
            // different from the default.
            WakeAfter = Constants.Configuration.DEFAULT_WAKEAFTER;
            Status = Constants.Status.UNKNOWN;
            // The Subscribers setter is private, and both constructors assign it, so the copy
            // constructor can copy it without a null check.
            Subscribers = new List<string>();
        }

        /// <summary>
        /// Public copy constructor
        /// </summary>
        /// <param name="copyFrom">Object to copy in</param>
        public Session(Session copyFrom)
        {
            if (copyFrom == null)
            {
                throw new ArgumentNullException("copyFrom", "copyFrom is required");
            }
            Expires = copyFrom.Expires;
            ExternalIpAddress = copyFrom.ExternalIpAddress;
            ExternalPort = copyFrom.ExternalPort;
            KAPeriod = copyFrom.KAPeriod;
            LastKAReceived = copyFrom.LastKAReceived;
            LastUpdate = copyFrom.LastUpdate;
            NextSequenceNumber = copyFrom.NextSequenceNumber;
            Nonce = copyFrom.Nonce;
            ServerIpAddress = copyFrom.ServerIpAddress;
            SessionId = copyFrom.SessionId;
            SessionKeySeed = copyFrom.SessionKeySeed;
            VersionNumber = copyFrom.VersionNumber;
            Status = copyFrom.Status;
            ExtendedStatus = copyFrom.ExtendedStatus;
            // The capabilities dictionary is rebuilt so that adding or removing keys on the copy
            // does not affect the source. The Values lists inside are still shared between the two
            // objects.
            Capabilities = copyFrom.Capabilities == null ? new CapabilitiesDictionary() : new CapabilitiesDictionary(copyFrom.Capabilities);
            AccessKey = copyFrom.AccessKey;
            WakeAfter = copyFrom.WakeAfter;
            Timeout = copyFrom.Timeout;
            LastStateChange = copyFrom.LastStateChange;
            // A new list is created here, so the copy and the source can add or remove subscribers
            // independently.
            Subscribers = new List<string>(copyFrom.Subscribers);
            UnWakeableSleepPeriod = copyFrom.UnWakeableSleepPeriod;
            SleepEnteredAt = copyFrom.SleepEnteredAt;
            LastWakeAttempt = copyFrom.LastWakeAttempt;
        }

        public UInt32 SessionKeySeed { get; set; }
        public UInt32 Nonce { get; set; }
        public UInt32 NextSequenceNumber { get; set; }
        public DateTime LastKAReceived { get; set; }
        public DateTime Expires { get; set; }
        public string ExternalIpAddress { get; set; }
        public UInt32 ExternalPort { get; set; }
        public UInt32 KAPeriod { get; set; }
        public UInt32 VersionNumber { get; set; }
        public Guid SessionId { get; set; }
        public string ServerIpAddress { get; set; }
        public int LastUpdate { get; set; }
        public string AccessKey { get; set; }
        public Constants.Status Status { get; set; }
        public string ExtendedStatus { get; set; }
        public CapabilitiesDictionary Capabilities
        {
            get { return capabilities; }
            set
            {
                if (value != null)
                {
                    capabilities = value;
                }
            }
        }
        public DateTime Timeout { get; set; }
        public Int32 WakeAfter { get; set; }
        public DateTime LastStateChange { get; set; }
        public List<string> Subscribers { get; private set; }
        public uint UnWakeableSleepPeriod { get; set; }
        public DateTime SleepEnteredAt { get; set; }

        /// <summary>
        ///  Time, in seconds, when the computer session is wakeable. Returns  -1 if not sleeping or  past wakeable time.
        /// </summary>
        public long WakeableIn
        {
            get
            {
                var now = DateTime.UtcNow;
                // If SleepEnteredAt lies in the future, the wait is measured from now, so a skewed
                // clock cannot stretch it. For example, with a period of 60 and sleep entered 20 s
                // ago, 40 is returned.
                var nextWakeTime = SleepEnteredAt > now ? now.AddSeconds(UnWakeableSleepPeriod) : SleepEnteredAt.AddSeconds(UnWakeableSleepPeriod);
                // Only a SLEEPING session reports a wait. Once the unwakeable period has elapsed,
                // DEFAULT_WAKEABLE_IN (-1) is returned.
                if (Status == Constants.Status.SLEEPING && nextWakeTime > now)
                {
                    // The cast truncates toward zero, so 39.9 seconds is reported as 39.
                    return (long) nextWakeTime.Subtract(now).TotalSeconds;
                }
                return Constants.Configuration.DEFAULT_WAKEABLE_IN;
            }
        }

        public DateTime LastWakeAttempt { get; set; }
        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var session = obj as Session;
            if (session == null)
            {
                return false;
            }
            // Two instances with the same SessionId are equal only when they also share the same
            // LastUpdate. This lets a newer revision of a session be told apart from an older one.
            if (session.SessionId.Equals(SessionId))
            {
                return session.LastUpdate.Equals(LastUpdate);
            }
            return false;
        }

        public override int GetHashCode()
        {
            // The hash uses only SessionId, which is a subset of the fields Equals compares, so
            // equal sessions always hash the same.
            return SessionId.ToString().GetHashCode();
        }

        public bool IsExpired()
        {
            // Expiry applies only to sessions that are not sleeping. A sleeping session is
            // governed by Timeout instead.
            return (Status != Constants.Status.SLEEPING && Expires < DateTime.UtcNow);
        }

        public bool IsTimedOut()
        {
            // Timeout applies only to sleeping sessions. A session is therefore never both expired
            // and timed out at the same moment.
            return (Status == Constants.Status.SLEEPING && Timeout < DateTime.UtcNow);
        }

        public override string ToString()
        {
            if (this == null)
            {
                return "";
            }

            var sb = new StringBuilder(1024);

            sb.Append("\nSession Id: ").Append(SessionId);
            sb.Append("\nKey Seed: ").Append(SessionKeySeed);
            sb.Append("\nAccess Key: ").Append(AccessKey);
            // These dates are formatted as they are stored, with no time zone conversion.
            sb.Append("\nExpires: ").Append(CommonUtility.ISO8601UniversalDate(Expires));
            sb.Append("\nStatus: ").Append(Status.ToString());
            sb.Append("\nExtended Status: ").Append(ExtendedStatus);
            sb.Append("\nServer Ip Address: ").Append(ServerIpAddress);
            sb.Append("\nLocal Ip Address: ").Append(ExternalIpAddress);
            sb.Append("\nLocal Port: ").Append(ExternalPort);
            sb.Append("\nKaPeriod: ").Append(KAPeriod);
            sb.Append("\nLast Ka Received: ").Append(CommonUtility.ISO8601UniversalDate(LastKAReceived));
            sb.Append("\nTimeout: ").Append(CommonUtility.ISO8601UniversalDate(Timeout));
            sb.Append("\nVersion Number: ").Append(VersionNumber);
            sb.Append("\nWake After: ").Append(WakeAfter);
            sb.Append("\nUnWakeableSleepPeriod: ").Append(UnWakeableSleepPeriod);
            sb.Append("\nSleepEntered At: ").Append(CommonUtility.ISO8601UniversalDate(SleepEnteredAt));
            sb.Append("\nLast Update: ").Append(LastUpdate);
            return sb.ToString();
        }
    }

    /// <summary>
    /// A dictionary class with IXmlSerializable style read and write methods. The data contract collection serializer
    /// serializes into needed XML.
    /// All KnownTypes of the values have to be added to the attribute.
    /// </summary>
    [Serializable]
    [CollectionDataContract(Name = "Capabilities", ItemName = "Entry", Namespace = "",
        KeyName = "Capability", ValueName = "Values")]
    [KnownType(typeof(Values))]
    public class CapabilitiesDictionary : Dictionary<string,Values>
    {
        /// <summary>
        /// Public copy constructor
        /// </summary>
        /// <param name="capabilitiesDictionary"></param>
        public CapabilitiesDictionary(CapabilitiesDictionary capabilitiesDictionary) : base(capabilitiesDictionary)
        {
        }

        /// <summary>
        /// Public default constructor
        /// </summary>
        public CapabilitiesDictionary() : base()
        {
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // The caller's reader must be positioned on the Capabilities element. This method
            // consumes that element through its end tag. An empty dictionary is a self-closing
            // element with no end tag.
            bool isEmpty = reader.MoveToContent() == XmlNodeType.Element && reader.IsEmptyElement;
            reader.ReadStartElement(Constants.SerializationConstants.CAPABILITIES_NODE);
            if (isEmpty)
            {
                return;
            }

            // The loop stops at the first element that is not an Entry, or at the closing tag.
            // MoveToContent skips any whitespace between entries.
            while (reader.MoveToContent() == XmlNodeType.Element &&
                reader.LocalName == Constants.SerializationConstants.ENTRY_NODE)
            {
                reader.ReadStartElement(Constants.SerializationConstants.ENTRY_NODE);

                string key = reader.ReadElementString(Constants.SerializationConstants.KEY_NODE);
                reader.MoveToContent();
                var value = new Values();
                value.ReadXml(reader);

                reader.ReadEndElement();
                // Add throws if the same Capability key appears twice, so a document with
                // duplicate keys fails partway through the read. Entries read before the duplicate
                // remain in the dictionary.
                Add(key, value);
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            // No Capabilities wrapper is written here. The caller must write it, even though
            // ReadXml expects to find it.
            if (Count != 0)
            {
                foreach (string key in Keys)
                {
                    writer.WriteStartElement(Constants.SerializationConstants.ENTRY_NODE);
                    writer.WriteElementString(Constants.SerializationConstants.KEY_NODE, key);
                    // The dictionary writes the Values wrapper itself, because Values.WriteXml
                    // writes only the Value children. Values.ReadXml, by contrast, consumes the
                    // wrapper.
                    writer.WriteStartElement(Constants.SerializationConstants.VALUES_NODE);
                    this[key].WriteXml(writer);
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
            }
        }
    }

    /// <summary>
    /// A list class with IXmlSerializable style read and write methods. The data contract serializer serializes into
    /// needed XML.
    /// </summary>
    [CollectionDataContract(Name = "Values", ItemName = "Value", Namespace = "")]
    public class Values : List<string>
    {
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // The reader must be positioned on the Values element. The matching end tag is
            // consumed after the last Value. An empty list is a self-closing element with no end tag.
            bool isEmpty = reader.IsEmptyElement;
            reader.ReadStartElement(Constants.SerializationConstants.VALUES_NODE);
            if (isEmpty)
            {
                return;
            }
            while (reader.MoveToContent() == XmlNodeType.Element &&
                reader.LocalName == Constants.SerializationConstants.VALUE_NODE)
            {
                // ReadElementString moves past each Value element, so the loop continues without
                // any explicit advance.
                Add(reader.ReadElementString());
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            if (Count != 0)
            {
                foreach (string val in this)
                {
                    writer.WriteElementString(Constants.SerializationConstants.VALUE_NODE, val);
                }
            }
        }
    }

}
