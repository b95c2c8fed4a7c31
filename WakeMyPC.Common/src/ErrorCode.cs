namespace WakeMyPC.Common
{
    /// <summary>
    /// Enumeration of values to use in the X-SubStatusCode Http Header.
    /// </summary>
    public enum ErrorCode
    {
        /// <summary>
        /// The request completed successfully.
        /// </summary>
        OK = 0,

        /// <summary>
        /// The app is not authorized for this API.
        /// </summary>
        AppNotAuthorized = 1,

        /// <summary>
        /// This client does not provide the ApiKeyId in its request.
        /// </summary>
        MissingApiKeyId = 2,

        /// <summary>
        /// The client did not provide headers to indicate what media types it can accept.
        /// </summary>
        MediaTypeNotSupported = 3,

        /// <summary>
        /// Generic error for service deflection.
        /// </summary>
        ServiceUnavailable = 4,

        /// <summary>
        /// The client provided unsupported capabilities.
        /// </summary>
        UnsupportedCapabilities = 11,
        /// <summary>
        /// The server returned something the parser does not understand. An update to the parser is required.
        /// </summary>
        BadFormat = 12,

        /// <summary>
        /// The sessionId provided did not map to any sessions known to this server.
        /// </summary>
        SessionNotFound = 13,

        /// <summary>
        /// The session it not in the SLEEPING state.
        /// </summary>
        NotWakeable = 14,

        /// <summary>
        /// The client does not have permission to operate on this session.
        /// </summary>
        PermissionDenied = 15,

        /// <summary>
        /// The sessionId in the URI did not match a valid known sessionId.
        /// </summary>
        UnparseableSessionId = 16,

        /// <summary>
        /// The server was not able to return the entire XML doc it started with.
        /// </summary>
        PartialContent = 17,

        /// <summary>
        /// Generic internal server error.
        /// </summary>
        ServerFault = -1,

        /// <summary>
        /// Invalid error enumeration.
        /// </summary>
        None = -999,
    }
}
