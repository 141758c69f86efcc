/*
 * Appends each record as one CSV line to the file the path manager currently names, opening and
 * closing that file on every call.
 */
using CsvHelper;
using TelriNor.Logic;
using System;
using System.IO;
using NLog;

namespace TelriNor {
    public class ContinuousLogger {
        private readonly IFilePathManager filePathManager;

        private static Logger logger = LogManager.GetCurrentClassLogger();

        public ContinuousLogger(IFilePathManager filePathManager) {
            this.filePathManager = filePathManager;
            logger.Debug("Initialized continuous logger with path manager: " + filePathManager.ToString());
        }

        public void WriteRecord(Probes.Record record) {
            var attribs = record.Probe.GetAttributeDescriptors();
            // The file path is asked for on every record, so consecutive records can go to
            // different files; AppendText creates the file if it is missing.
            using (StreamWriter writer = File.AppendText(filePathManager.getCurrentFile())) {
                var csvWriter = new CsvHelper.CsvWriter(writer);

                // The first field is the local time of writing, not a time taken from the record.
                csvWriter.WriteField(DateTime.Now.ToString(LoggingUtils.CSV_LOG_DATETIME_FORMAT));

                // Each attribute is written as a name field followed by a value field, so n
                // attributes give 1 + 2n fields per line.
                foreach (var attrib in attribs) {
                    csvWriter.WriteField(attrib.ColumnName);
                    csvWriter.WriteField(attrib.GetObject(record).ToCsvString());
                }
                csvWriter.NextRecord();
                writer.Flush();
            }
        }
    }
}
