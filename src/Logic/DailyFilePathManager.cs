/*
 * Builds a log file path from a fixed directory, prefix and suffix around the current local date,
 * so calls on different days give different files.
 */
using System;

namespace TelriNor.Logic
{
    public class DailyFilePathManager : IFilePathManager
    {
        private string baseDirectory;
        private string prefix;
        private string suffix;

        public DailyFilePathManager(string baseDirectory, string prefix, string suffix)
        {
            this.baseDirectory = baseDirectory;
            this.prefix = prefix;
            this.suffix = suffix;
        }

        public string getCurrentFile()
        {
            // With prefix "aux_" and suffix ".csv" the name is aux_, the eight-digit
            // year-month-day, then .csv, placed under baseDirectory.
            string fileName = prefix + DateTime.Now.ToString("yyyyMMdd") + suffix;
            return System.IO.Path.Combine(baseDirectory, fileName);
        }

        public override string ToString()
        {
            return "[DailyFilePathManager prefix=" + prefix + ", baseDirectory=" + baseDirectory + ", suffix=" + suffix + "]";
        }
    }
}
