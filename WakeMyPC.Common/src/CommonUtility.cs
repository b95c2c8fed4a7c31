using System;
using System.Globalization;
using System.Net.Sockets;

using System.Timers;
using System.Web;

// CommonUtility.cs - Utility to perform packet parsing operations and ISO Time conversions
namespace WakeMyPC.Common
{
    /// <summary>
    /// Utility class to performs packet operations and datetime conversions.
    /// </summary>
    public class CommonUtility
    {
        /// <summary>
        /// Converts the dt to ISO 8601 UTC format with 3 digits for ms.
        /// </summary>
        /// <param name="dt" type="DateTime">
        ///    <para>
        ///       A DateTime value to be converted in local time
        ///    </para>
        /// </param>
        /// <returns>
        ///    <para>
        ///       A string containing dt in  UTC format with miliseconds.
        ///    </para>
        /// </returns>
        public static string ISO8601UniversalDate(DateTime dt)
        {
            // This rebuilds the value from its components, which drops any ticks below one
            // millisecond and marks the result as Local kind. The time is not converted to UTC.
            // For example, 10:15:30 with 7 ms is written as "...T10:15:30.007Z".
            var dt1 = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second, dt.Millisecond, DateTimeKind.Local);
            // The invariant culture keeps the digits and separators the same on every machine. The
            // T and Z come from literals in the format string.
            return dt1.ToString(Constants.ISO8601DateFormat, CultureInfo.InvariantCulture);
        }
    }
}
