/*
 * Holds the constants that client and server must agree on: HTTP header names, response reason
 * phrases, verbs and content types, configuration key names with their defaults, session and wake
 * status values, and the XML node names for capabilities. Session, CommonUtility,
 * CapabilitiesDictionary and Values read these values directly, so a change here alters the wire
 * format, the status checks and the serialized XML on both sides together.
 */
using System;

// Constants.cs - Various constants used across both the Server and the Client
namespace WakeMyPC.Common
{
    /// <summary>
    /// Common constants usd by the client and server for HTTP service requests
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Authentication constants
        /// </summary>
        public static class Authentication
        {
            /// <summary>
            /// Header containing signature hash
            /// </summary>
            public const string SIGNATURE = "signature";
            /// <summary>
            /// Header containing the access key guid from the app key file.
            /// </summary>
            public const string APIKEYID = "apikeyid";
        }
        

        /// <summary>
        /// The backslashes make T and Z literal characters, and fff always gives three millisecond
        /// digits. ISO8601UniversalDate prints the DateTime fields as they are, with no time zone
        /// conversion, and then appends Z.
        /// </summary>
        public const string ISO8601DateFormat = "yyyy-MM-dd\\THH:mm:ss.fff\\Z";

        /// <summary>
        /// Session Status values. Mirrors the Server difference to support serialization and  REST calls between 
        /// Client and Server
        /// </summary>
        public enum Status
        {
            /// <summary>
            /// A new Session starts in this state.
            /// </summary>
            UNKNOWN = 0, 
            /// <summary>
            /// This is the only status for which Session.WakeableIn reports a wait and
            /// Session.IsTimedOut can be true. Session.IsExpired applies only to sessions that are
            /// not in this state.
            /// </summary>
            SLEEPING = 1,
            NOT_REGISTERED = 2,
            FAILED = 3
        }

        /// <summary>
        /// Host platform wake ability
        /// </summary>
        public static class WakeStatus
        {
            public const string NOT_CAPABLE = "NOT_CAPABLE";
            public const string USER_DISABLED = "USER_DISABLED";
            public const string AVAILABLE = "AVAILABLE";
            public const string NOT_WAKEABLE = "NOT_WAKEABLE";
            public const string UNKNOWN = "UNKNOWN";
        }
        
        /// <summary>
        /// Configuration constants.
        /// </summary>
        public static class Configuration
        {
            public const int DEFAULT_LAST_UPDATE = 0;

            /// <summary>
            /// The Session default constructor assigns this value to WakeAfter. INVALID_WAKEAFTER
            /// (-2) is a separate value, so a check can tell an unset WakeAfter from a rejected
            /// one.
            /// </summary>
            public const int DEFAULT_WAKEAFTER = -1;

            public const uint DEFAULT_UNWAKEABLE_PERIOD = 0;

            /// <summary>
            /// Session.WakeableIn returns this when the session is not SLEEPING or its unwakeable
            /// period is over. For example, with UnWakeableSleepPeriod 300 and sleep entered 100 s
            /// ago, WakeableIn returns 200. From 300 s onward it returns -1.
            /// </summary>
            public const long DEFAULT_WAKEABLE_IN = -1;

            public const string KA_TIMEOUT_MULTIPLIER = "KATimeoutMultiplier";

            public const int DEFAULT_KEEPALIVEPERIOD = 30;

            /// <summary>
            /// Despite its name, this is a configuration key name and not a timeout value.
            /// </summary>
            public const string DEFAULT_CONNECTION_TIMEOUT = "ConnectionTimeout";

            public const int INVALID_WAKEAFTER = -2;

            public const uint INVALID_KEEPALIVEPERIOD = 0;

            public const int DEFAULT_SUBSTATUS_CODE = 0;

            public const int ACCESS_KEY_LENGTH = 16;

            public const int MAX_WAKE_MSG_LENGTH = 918; // 919 - 1 for ensuring that the generated message remains smaller

            public const uint DEFAULT_KA_SERVER_PORT = 80;

            /// <summary>
            /// This is the key name, and LOAD_TIMEOUT_DEFAULT below is the value used with it.
            /// </summary>
            public const string LOAD_TIMEOUT = "loadtimeout";

            public const int LOAD_TIMEOUT_DEFAULT = 30;

            public const string WAKE_SERVICE_URI = "WakeRequestUri";

            public const string REGISTRATION_SERVER_NAME = "RegistrationServerName";

            public const string KA_SERVER_NAME = "KAServerName";

            public const string NOTIFY_URL_SEPARATOR = "?";

            /// <summary>
            /// Separates an IP address from its port when the two are packed into a single string.
            /// </summary>
            public const string IPADDR_PORT_SEPARATOR = "#";

            public const string BUILD_VERSION = "BuildVersion";

        }

        /// <summary>
        /// Content type values
        /// </summary>
        public static class ContentTypes
        {
            public const string APPLICATION_JSON = "application/json";
            public const string APPLICATION_XML = "application/xml"; 
            public const string UTF8_CHARSET = "utf-8";
        }
        
        /// <summary>
        ///  Http Header response values for the REST service calls
        /// </summary>
        public static class HttpHeaders
        {
            /// <summary>
            /// This response header carries the numeric value of an ErrorCode, with 0 meaning OK.
            /// </summary>
            public const string X_ERROR_CODE = "X-SubStatusCode";
            public const string CONTENT_TYPE = "Content-Type";
            public const string ACCEPT = "Accept";
            public const string X_FORWARDED_FOR = "X-Forwarded-For";
            public const string X_READ_TOKEN = "X-Read-Token";
            public const string CONTENT_LENGTH = "Content-Length";
            public const string LOCATION = "Location";
            /// <summary>
            /// This is the prefix of the charset parameter in a Content-Type value. Parameters in
            /// that value are separated by PARAM_SEP.
            /// </summary>
            public const string CHARSET = "charset=";
            public const char PARAM_SEP = ';';
        }

        /// <summary>
        /// Http Response Status Code values
        /// </summary>
        public static class HttpResponses
        {
            /// <summary>
            /// The first four entries are the standard HTTP reason phrases for 200, 201, 204 and
            /// 202. The ERROR_ entries are message texts.
            /// </summary>
            public const string OK = "OK";
            public const string CREATED = "Created";
            public const string NO_CONTENT = "No Content";
            public const string ACCEPTED = "Accepted";
            public const string ERROR_PARSE_SESSION = "Unable to parse session";
            public const string ERROR_SESSION_NOT_FOUND = "Session not found";
            public const string ERROR_CAPABILITIES = "Unsupported Capabilities";
            public const string ERROR_BAD_KAPERIOD = "Unacceptable keep alive period";
            public const string ERROR_BAD_UNWAKEABLE_PERIOD = "Unacceptable unwakeable period";
            public const string ERROR_BAD_STATUS = "Unacceptable status";
            public const string ERROR_FAILED_SESSION = "Cannot update failed session";
            public const string ERROR_BAD_WAKEAFTER = "Invalid value for WakeAfter";
            public const string ERROR_SERVER = "Internal Server Error";
            public const string ERROR_NO_KA_SERVER = "No keep alive server available";
            public const string ERROR_VERSION = "Unsupported version";
            public const string ERROR_NOT_SLEEPING = "Session is not wakeable";
            public const string ERROR_BAD_DATA = "Bad Request";
            public const string ERROR_UNAUTHORIZED = "Unauthorized";
            public const string ERROR_PERMISSION = "Permission Denied";
            public const string ERROR_CREATE_SESSION = "Unable to create new session";
        }

        /// <summary>
        /// HTTP verb constants
        /// </summary>
        public static class HttpVerbs
        {
            public const string POST = "POST";
            public const string PUT = "PUT";
            public const string DELETE = "DELETE";
            public const string GET = "GET";
        }

        /// <summary>
        /// Integer action codes. Each code must keep the same number on client and server.
        /// </summary>
        public static class PacketActions
        {
            public const int COMPUTER_SESSIONINFO = 0;

            public const int COMPUTER_DELETE = 1;
        }
        
        public static class RemoteWakeInterfaces
        {
            public const string REGISTER_INTERFACE = "RegisterInterface";

            public const string WR_INTERFACE = "WakeRequestInterface";

            public const string NOTIFICATION_INTERFACE = "NotificationInterface";
        }

        /// <summary>
        /// Serialization contants
        /// </summary>
        public static class SerializationConstants
        {
            /// <summary>
            /// These names must match the CollectionDataContract names on CapabilitiesDictionary
            /// and Values. The ReadXml methods require Capabilities, then Entry, then Capability
            /// followed by Values, then Value. CapabilitiesDictionary.ReadXml consumes the
            /// Capabilities element itself, but its WriteXml writes only the Entry elements. If the
            /// names differ from the attributes, the serializer and the readers stop
            /// round-tripping.
            /// </summary>
            public const string ENTRY_NODE = "Entry";

            public const string KEY_NODE = "Capability";

            public const string VALUES_NODE = "Values";

            public const string VALUE_NODE = "Value";

            public const string CAPABILITIES_NODE = "Capabilities";

        }
    }
}
