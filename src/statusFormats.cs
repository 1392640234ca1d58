/*
 * Holds the text templates for rendering game status: one general table, separate soccer, hockey
 * and baseball tables keyed by status name, and a list of ordinal labels. DefaultStatusFormats
 * fills these with built-in values and must run before SetStatusFormats, because an "nth" line
 * assigns into existing list slots and would throw on an empty list. SetStatusFormats then reads a
 * pipe-separated file and replaces or adds entries line by line. Templates carry placeholders such
 * as <nth>, <n>, <min>, <sec> and {0}.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BLSoft;

namespace dummyReader
{
    public class StatusFormats
    {
        /// <summary>
        /// Index i holds the ordinal label for i + 1, so index 0 is the label for 1.
        /// </summary>
        public List<string> listNth = new List<string>();
        public Dictionary<string, StatusFormat> dictFormatStatus = new Dictionary<string, StatusFormat>();
        public Dictionary<string, StatusFormat> dictFormatStatusSoccer = new Dictionary<string, StatusFormat>();
        public Dictionary<string, StatusFormat> dictFormatStatusHockey = new Dictionary<string, StatusFormat>();
        public Dictionary<string, StatusFormat> dictFormatStatusBaseball = new Dictionary<string, StatusFormat>();

        /// <summary>
        /// Bounds the default list and sets how many labels an "nth" line must supply: 25 values
        /// after the tag, so at least 26 fields, or the loop throws IndexOutOfRangeException.
        /// </summary>
        const int NTH_MAX = 25;
        const string FORMAT_DIR = "formats";

        /// <summary>
        /// Pairs the long and short template for one status.
        /// </summary>
        public class StatusFormat
        {
            public string formatLong = String.Empty;
            public string formatShort = String.Empty;

            public StatusFormat(string formatLong, string formatShort)
            {
                this.formatLong = formatLong;
                this.formatShort = formatShort;
            }
        }

        /// <summary>
        /// Uses Add throughout, so a second call throws ArgumentException on the first duplicate
        /// key, after already appending another 25 ordinals to listNth.
        /// </summary>
        public void DefaultStatusFormats()
        {
            for (int i = 0; i < NTH_MAX; i++)
            {
                listNth.Add(Utilities.ThIt(i + 1));
            }

            dictFormatStatus.Add("Final", new StatusFormat("Final", "F"));
            dictFormatStatus.Add("Halftime", new StatusFormat("Half", "H"));
            dictFormatStatus.Add("Suspended", new StatusFormat("Suspended", "SPD"));
            dictFormatStatus.Add("Postponed", new StatusFormat("Postponed", "PPD"));
            dictFormatStatus.Add("Cancelled", new StatusFormat("Cancelled", "CANC"));
            dictFormatStatus.Add("Delayed", new StatusFormat("Delayed", "DLY"));
            dictFormatStatus.Add("Final Overtime", new StatusFormat("Final/OT", "F/OT"));
            // Keys containing "2, 3, 4,..." cover the second and later occurrences through <n>,
            // while the plain key covers the first.
            dictFormatStatus.Add("Final Overtime 2, 3, 4,...", new StatusFormat("Final/<n>OT", "F/<n>OT"));
            dictFormatStatus.Add("Overtime", new StatusFormat("OT", "OT"));
            dictFormatStatus.Add("Overtime 2, 3, 4,...", new StatusFormat("<n>OT", "<n>OT"));
            dictFormatStatus.Add("End of Period", new StatusFormat("End <nth>", "<nth>"));
            dictFormatStatus.Add("In Progress Period", new StatusFormat("<min>:<sec>/<nth>", "<nth>"));
            dictFormatStatus.Add("End of Overtime", new StatusFormat("End OT", "OT"));
            dictFormatStatus.Add("End of Overtime 2, 3, 4,...", new StatusFormat("End <n>OT", "<n>OT"));
            dictFormatStatus.Add("In Progress Overtime", new StatusFormat("<min>:<sec>/OT", "OT"));
            dictFormatStatus.Add("In Progress Overtime 2, 3, 4,...", new StatusFormat("<min>:<sec>/<n>OT", "<n>OT"));
            dictFormatStatus.Add("Period", new StatusFormat("<nth>", "<nth>"));
            // This value uses .NET custom date-time format syntax rather than angle-bracket
            // placeholders.
            dictFormatStatus.Add("Game Start Format", new StatusFormat("h:mmtt", "h:mmtt"));


            dictFormatStatusSoccer.Add("Penalty Kicks", new StatusFormat("PK", "PK"));
            dictFormatStatusSoccer.Add("Final", new StatusFormat("FT", "FT"));
            dictFormatStatusSoccer.Add("Final Extra Time", new StatusFormat("FT/ET", "FT/ET"));
            dictFormatStatusSoccer.Add("Final Penalty Kicks", new StatusFormat("FT/PK", "FT/PK"));
            dictFormatStatusSoccer.Add("Clock", new StatusFormat("<min>'", "<min>'"));
            dictFormatStatusSoccer.Add("Clock with Added Time", new StatusFormat("<min>+<min2>'", "<min>+<min2>'"));
            dictFormatStatusSoccer.Add("Halftime", new StatusFormat("HT", "HT"));

            dictFormatStatusHockey.Add("Shootout", new StatusFormat("SO", "SO"));
            dictFormatStatusHockey.Add("Final Shootout", new StatusFormat("Final/SO", "F/SO"));

            dictFormatStatusBaseball.Add("Final Extra Innings", new StatusFormat("Final/<n>", "F/<n>"));
            dictFormatStatusBaseball.Add("Top Inning", new StatusFormat("Top <nth>", "Top <nth>"));
            dictFormatStatusBaseball.Add("Bottom Inning", new StatusFormat("Bot <nth>", "Bot <nth>"));
            // {0} is a composite-format slot; the short form keeps only the base status and drops
            // the game number.
            dictFormatStatusBaseball.Add("Double Header Suffix", new StatusFormat("{0} - Game <n>", "{0}"));

        }

        /// <summary>
        /// Each line is tag|key|long|short. A missing file is skipped silently and the current
        /// values stay. The path is relative, so it resolves against the working directory.
        /// </summary>
        public void SetStatusFormats(string formatfile)
        {
            string formatPath = Path.Combine(FORMAT_DIR, formatfile);
            if (File.Exists(formatPath))
            {
                string[] sa = File.ReadAllLines(formatPath);
                foreach (string s in sa)
                {
                    // For example, "Soccer|Halftime|Half Time|HT" gives words[0] "Soccer" and
                    // replaces the soccer Halftime entry. A blank line splits to a single empty
                    // field, matches no case and is ignored, as is any unknown tag. A known tag
                    // with fewer than four fields throws.
                    string[] words = s.Split('|');
                    switch (words[0])
                    {
                        case "nth":
                            for (int i = 0; i < NTH_MAX; i++)
                            {
                                // Slot i takes field i + 1 because field 0 is the tag; fields past
                                // 25 are ignored.
                                listNth[i] = words[i + 1];
                            }
                            break;

                        case "Defaults":
                            // Indexer assignment overwrites an existing key or adds a new one,
                            // unlike Add, so a file may redefine defaults or introduce extra
                            // statuses.
                            dictFormatStatus[words[1]] = new StatusFormat(words[2], words[3]);
                            break;

                        case "Soccer":
                            dictFormatStatusSoccer[words[1]] = new StatusFormat(words[2], words[3]);
                            break;

                        case "Hockey":
                            dictFormatStatusHockey[words[1]] = new StatusFormat(words[2], words[3]);
                            break;

                        case "Baseball":
                            dictFormatStatusBaseball[words[1]] = new StatusFormat(words[2], words[3]);
                            break;
                    }
                }

            }

        }

    }
}
