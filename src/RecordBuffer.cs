/*
 * Keeps only the records that fall inside a sliding time window behind the current clock, newest
 * first.
 */
using TelriNor.Probes;
using System;
using System.Collections.Generic;

namespace TelriNor {
    public class RecordBuffer {
        private readonly TimeSpan keepThreashold;
        private readonly LinkedList<Record> records = new LinkedList<Record>();

        public RecordBuffer(TimeSpan keepThreshold) {
            this.keepThreashold = keepThreshold;
        }

        public void Append(Record record) {
            // The newest record goes to the head, so the oldest sits at the tail, where pruning
            // starts.
            records.AddFirst(record);
            pruneRecords();
        }

        private void pruneRecords() {
            var tresh = DateTime.Now - keepThreashold;
            // Pruning stops at the first tail record inside the window; with a 10 s threshold at
            // 12:00:30 the cutoff is 12:00:20, so a record stamped 12:00:15 at the tail is
            // removed.
            while (records.Count > 0 && records.Last.Value.Timestamp < tresh) {
                records.RemoveLast();
            }
        }

        public IEnumerable<Record> Records {
            get {
                // Pruning again on read drops stale records even when nothing new has been
                // appended.
                pruneRecords();
                return this.records;
            }
        }

        public void Clear() {
            this.records.Clear();
        }
    }
}
