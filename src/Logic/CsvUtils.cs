/*
 * Extension turning any value into its CSV cell text: null becomes an empty string, DateTime uses
 * the shared log timestamp format, anything else uses ToString.
 */
using System;

namespace TelriNor.Logic
{
    public static class CsvUtils
    {

        public static string ToCsvString(this object val)
        {
            if (val == null)
            {
                return "";
            }
            if (val is DateTime)
            {
                return ((DateTime)val).ToString(LoggingUtils.CSV_LOG_DATETIME_FORMAT);
            }
            else
            {
                return val.ToString();
            }

        }
    }
}
