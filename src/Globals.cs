using System.Collections.Generic;

namespace dummyReader
{
    public static class Globals
    {
        /// <summary>Set when the program is left, so closing an instance window does not ask to delete it.</summary>
        public static bool exit;
        /// <summary>League alias to league name, as the feeds give them.</summary>
        public static Dictionary<string, string> leagueNames = new Dictionary<string, string>();
    }
}
