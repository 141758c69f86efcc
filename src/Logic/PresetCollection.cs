/*
 * Holds preset comment texts read from a file and reports, for each one, whether it already
 * appears as a comment in the user log's table. Items is rebuilt on every read: all rows' comments
 * go into a set, then each preset is marked by exact match. LoadFromFile replaces the list with
 * the file's trimmed lines.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace TelriNor.Logic
{
    public class PresetCollection
    {
        public class Preset
        {
            public string Text { get; private set; }
            public bool IsUsed { get; private set; }

            public Preset(string text, bool isUsed)
            {
                this.Text = text;
                this.IsUsed = isUsed;
            }
        }

        private readonly UserLog userLog;
        /// <summary>
        /// Keeps file order, including duplicates and empty lines.
        /// </summary>
        private readonly List<string> items = new List<string>();

        public PresetCollection(UserLog userLog)
        {
            this.userLog = userLog;
        }

        public IList<Preset> Items
        {
            get
            {
                // Rebuilt per call, so edits to the log table show up on the next read of Items.
                HashSet<string> usedSet = new HashSet<string>();
                foreach (DataRow row in userLog.DataTable.Rows)
                {
                    // A comment the user cleared is DBNull, which matches no preset.
                    usedSet.Add(row[userLog.CommentColumn] as string);
                }

                List<Preset> ret = new List<Preset>();
                // Combine with the items
                foreach (string txt in items)
                {
                    // Exact, case-sensitive match: preset "Calibrated" against a row comment
                    // "calibrated" gives IsUsed false.
                    ret.Add(new Preset(txt, usedSet.Contains(txt)));
                }

                return ret;
            }
        }

        public void LoadFromFile(string fileName)
        {
            // Cleared before the file is opened, so a missing or unreadable file leaves the list
            // empty.
            items.Clear();

            using (StreamReader reader  = new StreamReader(fileName))
            {
                string line;
                do
                {
                    line = reader.ReadLine();
                    if (line != null)
                    {
                        items.Add(line.Trim());
                    }
                } while (line != null);
            }
        }
    }
}
