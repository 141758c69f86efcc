using System;

namespace TelriNor.Logic
{
    public class LoggingUtils
    {
        // A semantically nicer way to compare to string "yyyy-MM-dd HH:mm:ss", since you know the DateTime is
        // defined here when you see this  
        public const string CSV_LOG_DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";

        
    }
}
