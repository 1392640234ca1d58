// Stand-in for ReaderUtils' FlowConnect, a library of the program's maker that no registry serves,
// written from its callers. The preferences' format: the Flow server answers GET
// {flow URL}/preferences with plain text, one preference a line, "Name=Value".
using System;
using System.Collections.Generic;
using System.Net;
using BLSoft;

namespace ReaderUtils
{
    public class FlowPreferenceItem
    {
        public string Name;
        public string Value;
    }

    public static class FlowPreferences
    {
        /// <summary>The value of the named preference, or an empty string when it is absent.</summary>
        public static string GetValue(this ICollection<FlowPreferenceItem> preferences, string name)
        {
            foreach (FlowPreferenceItem item in preferences)
            {
                if (item.Name == name)
                {
                    return item.Value;
                }
            }
            return string.Empty;
        }
    }

    public class FlowConnect
    {
        private readonly string url;

        public FlowConnect(string url)
        {
            this.url = url.Contains("://") ? url : "http://" + url;
        }

        /// <summary>The Flow server's preferences; empty when they can't be read.</summary>
        public ICollection<FlowPreferenceItem> GetPreferences()
        {
            List<FlowPreferenceItem> preferences = new List<FlowPreferenceItem>();
            try
            {
                using (WebClient client = new WebClient())
                {
                    foreach (string line in client.DownloadString(url.TrimEnd('/') + "/preferences").Split('\n'))
                    {
                        int equals = line.IndexOf('=');
                        if (equals > 0)
                        {
                            preferences.Add(new FlowPreferenceItem { Name = line.Substring(0, equals).Trim(), Value = line.Substring(equals + 1).Trim() });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Warning, "GetPreferences(): " + url + " - " + ex.Message);
            }
            return preferences;
        }
    }
}
