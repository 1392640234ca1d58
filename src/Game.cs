/*
 * Holds one game as the feed readers fill it and the database writer reads it: a pair of v- and
 * h-prefixed team field sets, football and baseball extras, and three times. Scores, records,
 * counts and clock texts are strings, so a value the feed lacks stays the empty string rather than
 * a zero. The DateTime fields stay DateTime.MinValue and the bools stay false until a reader sets
 * them.
 */
using System;

namespace dummyReader
{
    /// <summary>
    /// One game of a feed, as XMLParser reads it and UpdateDB writes it. Texts start empty; the
    /// readers fill what their sport has.
    /// </summary>
    public class Game
    {
        public string leagueName = string.Empty;
        public string sport = string.Empty;
        /// <summary>
        /// The FeedTests find written games by this value, as the datafeedID column of score, for
        /// example 5001.
        /// </summary>
        public long datafeedId;
        public DateTime gamestart;
        public DateTime onairtime;
        public DateTime expiry;
        public string state = string.Empty;
        /// <summary>
        /// status holds the long text and statusShort the short one; the FeedTests expect, for
        /// example, Final/SO and F/SO for the same game.
        /// </summary>
        public string status = string.Empty;
        public string statusShort = string.Empty;
        public string period = string.Empty;
        public string gameclock = string.Empty;

        public int vTeamID;
        public string vTeam = string.Empty;
        public string vNickname = string.Empty;
        public string vCity = string.Empty;
        public string vScore = string.Empty;
        public string vRecord = string.Empty;
        public string vRank = string.Empty;
        public string vshots = string.Empty;
        public string vpowerplay = string.Empty;
        public string vHits = string.Empty;
        public string vErrors = string.Empty;

        public int hTeamID;
        public string hTeam = string.Empty;
        public string hNickname = string.Empty;
        public string hCity = string.Empty;
        public string hScore = string.Empty;
        public string hRecord = string.Empty;
        public string hRank = string.Empty;
        public string hshots = string.Empty;
        public string hpowerplay = string.Empty;
        public string hHits = string.Empty;
        public string hErrors = string.Empty;

        // football
        public bool vPossession;
        public int yardsFromGoal;
        public string down = string.Empty;

        // baseball
        public bool doubleHeaderGame1;
        public bool doubleHeaderGame2;
        public bool runnerAt1st;
        public bool runnerAt2nd;
        public bool runnerAt3rd;
        public string outs = string.Empty;
        public string balls = string.Empty;
        public string strikes = string.Empty;
        public string currentBatterFirstname = string.Empty;
        public string currentBatterLastname = string.Empty;

        /// <summary>
        /// Only league and sport are set here. A null argument replaces the empty-string default,
        /// since the field initializers run before this body.
        /// </summary>
        public Game(string leagueName, string sport)
        {
            this.leagueName = leagueName;
            this.sport = sport;
        }
    }
}
