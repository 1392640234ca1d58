/*
 * Writes one league's batch of feed games into a MySQL database, adding leagues, teams, score rows
 * and tag rows that are new and updating stored ones that changed. UpdateGames gets the league ID
 * and its known teams from GetLeagueAndTeams, loads the league's stored games keyed by feed ID,
 * then runs UpdateGame for each game inside one transaction. UpdateGame resolves or inserts both
 * teams, then either updates a changed score row and its tags through UpdateTags or inserts a new
 * score row and its tags through InsertTags. All work goes through the static connection and
 * commands, which must be opened and given their statements and named parameters before
 * UpdateGames is called. dbCommand is shared by every ad hoc query, so its text is replaced before
 * each statement and the calls must run one after another.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using BLSoft;

namespace dummyReader
{
    public class UpdateDB
    {
        /// <summary>
        /// Used to write DateTime values as quoted literals in the score INSERT; "HH" is the
        /// 24-hour clock, so 2 PM is written as 14.
        /// </summary>
        private const string MYSQL_DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Read only when a new score row is inserted; when true, the row also gets onairstart from
        /// game.onairtime.
        /// </summary>
        public static bool  onAirTimeEnabled;
        /// <summary>
        /// Written as the sourceID of each newly inserted score row.
        /// </summary>
        public static int   dataSourceID;

        /// <summary>
        /// UpdateGames begins its batch transaction on this connection.
        /// </summary>
        public static MySqlConnection dbConn;

        /// <summary>
        /// Reused for league, team and score lookups and inserts; each use replaces its text and
        /// mostly its parameters, so no two statements may be in progress at once.
        /// </summary>
        public static MySqlCommand dbCommand;
        public static MySqlCommand dbCommandUpdateGame;
        public static MySqlCommand dbCommandUpdateTag;
        public static MySqlCommand dbCommandInsertTag;

        /// <summary>
        /// One tag row: key k, value v and type t, where t defaults to "text" and the other types
        /// used here are "number" and "boolean".
        /// </summary>
        private class DTag
        {
            public int id;
            public string k = string.Empty;
            public string v = string.Empty;
            public string t = "text";

            public DTag(string k, string v, string t = "text")
            {
                this.k = k;
                this.v = v;
                this.t = t;
            }

            /// <summary>
            /// Leaves t at its default "text".
            /// </summary>
            public DTag(int id, string k, string v)
            {
                this.id = id;
                this.k = k;
                this.v = v;
            }
        }

        /// <summary>
        /// Stored state of one score row; UpdateGame compares these four strings with the feed
        /// values to decide whether the row must be rewritten.
        /// </summary>
        private class CurrentGame
        {
            public int id;
            public string gamestate = string.Empty;
            public string status = string.Empty;
            public string vscore = string.Empty;
            public string hscore = string.Empty;
        }

        /// <summary>
        /// All games are treated as belonging to the league and sport of games[0], so the caller
        /// must group them by league; an empty list throws at games[0] before any try block. A null
        /// hubID selects leagues that have no hub.
        /// </summary>
        public static void UpdateGames(string instanceName, List<Game> games, int? hubID, string hubClause)
        {
            int leagueID = 0;
            Dictionary<string, int> teamIDs = GetLeagueAndTeams(instanceName, games[0].leagueName, games[0].sport, hubID, out leagueID);
            // GetLeagueAndTeams leaves leagueID at 0 when one of its queries or its insert fails.
            // Nothing is written for this batch in that case.
            if(leagueID == 0)
            {
                return;
            }

            // Filled only from stored rows; UpdateGame treats a missing feed ID as a new game.
            Dictionary<long, CurrentGame> currentGames = new Dictionary<long, CurrentGame>();
            try
            {
                // Only rows with a datafeedID are loaded, since only those can be matched to feed
                // games.
                dbCommand.CommandText = $"SELECT ID, datafeedID, gamestate, `status`, vscore, hscore FROM score WHERE leagueID={leagueID} AND datafeedID IS NOT NULL";
                using (MySqlDataReader reader = dbCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        CurrentGame game = new CurrentGame();
                        game.id = reader.GetInt32(0);
                        long datafeedID = reader.GetInt64(1);
                        // GetString throws on a NULL column, which sends the batch to the catch
                        // below.
                        game.gamestate = reader.GetString(2);
                        game.status = reader.GetString(3);
                        game.vscore = reader.GetString(4);
                        game.hscore = reader.GetString(5);

                        // datafeedID is the key matched against game.datafeedId. A datafeedID
                        // that stands twice in one league keeps the last row read.
                        currentGames[datafeedID] = game;
                    }
                }
            }
            catch (Exception ex)
            {
                // Without the stored games every game would be inserted again, so nothing is
                // written for this batch.
                ErrorLog.Log(ErrorLogType.SQL_Error, instanceName + ": UpdateGames(): " + ex.Message);
                return;
            }

            try
            {
                // UpdateGame catches and logs its own failures, so one bad game does not stop the
                // rest from committing; only errors from starting or committing the transaction
                // reach the catch below, and a transaction disposed without Commit is rolled back.
                using (MySqlTransaction transaction = UpdateDB.dbConn.BeginTransaction())
                {
                    foreach(Game game in games)
                    {
                        UpdateGame(instanceName, game, leagueID, teamIDs, currentGames);
                    }

                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.SQL_Error, instanceName + ": UpdateGames(): " + ex.Message);
            }
        }

        /// <summary>
        /// Finds the league by code and hub, creating it when absent, and returns its teams keyed
        /// by datafeedChar. A newly inserted league returns an empty map, so every team of the
        /// first batch is inserted by UpdateGame. leagueID comes back as 0 on failure.
        /// </summary>
        private static Dictionary<string, int> GetLeagueAndTeams(string instanceName, string league, string sport, int? hubID, out int leagueID)
        {
            leagueID = 0;
            Dictionary<string, int> teamIDs = new Dictionary<string, int>();
            try
            {
                // @code is shared by the lookup and the insert below, so it is added once; @name
                // and @sport are added only on the insert path.
                dbCommand.Parameters.Clear();
                dbCommand.Parameters.AddWithValue("@code", league);
                if(!hubID.HasValue)
                {
                    dbCommand.CommandText = "SELECT ID FROM league WHERE code=@code AND hubID IS NULL";
                }
                else
                {
                    // hubID is a non-null int here, so it interpolates as plain digits.
                    dbCommand.CommandText = $"SELECT ID FROM league WHERE code=@code AND hubID={hubID}";
                }
                using (MySqlDataReader reader = dbCommand.ExecuteReader())
                {

                    // Only the first matching row is used; with several leagues of the same code
                    // and hub, the read order decides which ID is kept.
                    if (reader.Read())
                    {
                        leagueID = reader.GetInt32(0);
                    }
                }

                if (leagueID == 0)
                {
                    string leagueName = league;
                    // TryGetValue sets leagueName to null on a miss, so it is set back to the
                    // code; a code with no entry in Globals.leagueNames is stored as its own name.
                    if (!Globals.leagueNames.TryGetValue(league, out leagueName))
                    {
                        leagueName = league;
                    }
                    
                    if(!hubID.HasValue)
                    {
                        dbCommand.CommandText = "INSERT INTO league (code, name, sport) VALUES (@code, @name, @sport)";
                    }
                    else
                    {
                        dbCommand.CommandText = $"INSERT INTO league (code, name, sport, hubID) VALUES (@code, @name, @sport, {hubID})";
                    }
                    dbCommand.Parameters.AddWithValue("@name", leagueName);
                    dbCommand.Parameters.AddWithValue("@sport", sport);
                    dbCommand.ExecuteNonQuery();

                    // LastInsertedId is a long and is narrowed to int, the type used for all IDs
                    // in this file.
                    leagueID = (int)dbCommand.LastInsertedId;
                }
                else
                {
                    dbCommand.CommandText = $"SELECT ID, datafeedChar FROM team WHERE leagueID={leagueID} AND datafeedChar IS NOT NULL";
                    using (MySqlDataReader reader = dbCommand.ExecuteReader())
                    {

                        while (reader.Read())
                        {
                            // Keys are the stored datafeedChar values, which UpdateGame builds as
                            // leagueName plus the feed team ID, for example "NHL" + "12" gives
                            // "NHL12".
                            // A datafeedChar that stands twice keeps the last row read.
                            teamIDs[reader.GetString(1)] = reader.GetInt32(0);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                ErrorLog.Log(ErrorLogType.SQL_Error, instanceName + ": GetLeagueAndTeams(): " + e.Message);
                // leagueID may already hold a found or inserted ID when a later step fails, so it
                // is reset so UpdateGames writes nothing.
                leagueID = 0;
            }

            return teamIDs;
        }

        /// <summary>
        /// Resolves both team IDs, inserting unknown teams and adding them to teamIDs so later
        /// games in the same batch reuse them instead of inserting duplicates. Then it either
        /// updates the stored score row and its tags when the game is known, or inserts a new score
        /// row with its full tag set. Any database error is logged and only this game is skipped.
        /// </summary>
        private static void UpdateGame(string instanceName, Game game, int leagueID, Dictionary<string, int> teamIDs, Dictionary<long, CurrentGame> currentGames)
        {
            int vTeamID = 0;
            int hTeamID = 0;

            try
            {
                string teamID;

                // This key is also written as the new team's datafeedChar, so GetLeagueAndTeams
                // finds the team in later batches.
                teamID = game.leagueName + game.vTeamID;
                if (teamIDs.ContainsKey(teamID))
                {
                    vTeamID = teamIDs[teamID];
                }
                else
                {
                    dbCommand.CommandText = "INSERT INTO team (code, name, location, datafeedChar, leagueID) VALUES (@code, @name, @location, @datafeedChar, @leagueID)";
                    dbCommand.Parameters.Clear();
                    dbCommand.Parameters.AddWithValue("@code", game.vTeam);
                    dbCommand.Parameters.AddWithValue("@name", game.vNickname);
                    dbCommand.Parameters.AddWithValue("@location", game.vCity);
                    dbCommand.Parameters.AddWithValue("@datafeedChar", teamID);
                    dbCommand.Parameters.AddWithValue("@leagueID", leagueID);
                    dbCommand.ExecuteNonQuery();

                    vTeamID = (int)dbCommand.LastInsertedId;
                    // The key was just checked absent, so Add cannot throw here; if both teams
                    // share a feed team ID, the home lookup below finds this entry.
                    teamIDs.Add(teamID, vTeamID);
                }

                teamID = game.leagueName + game.hTeamID;
                if (teamIDs.ContainsKey(teamID))
                {
                    hTeamID = teamIDs[teamID];
                }
                else
                {
                    dbCommand.CommandText = "INSERT INTO team (code, name, location, datafeedChar, leagueID) VALUES (@code, @name, @location, @datafeedChar, @leagueID)";
                    dbCommand.Parameters.Clear();
                    dbCommand.Parameters.AddWithValue("@code", game.hTeam);
                    dbCommand.Parameters.AddWithValue("@name", game.hNickname);
                    dbCommand.Parameters.AddWithValue("@location", game.hCity);
                    dbCommand.Parameters.AddWithValue("@datafeedChar", teamID);
                    dbCommand.Parameters.AddWithValue("@leagueID", leagueID);
                    dbCommand.ExecuteNonQuery();

                    hTeamID = (int)dbCommand.LastInsertedId;
                    teamIDs.Add(teamID, hTeamID);
                }
            }
            catch (Exception e)
            {
                ErrorLog.Log(ErrorLogType.SQL_Error, instanceName + ": UpdateGame(): " + e.Message);
                return;
            }

            // A team ID of 0, whether stored or returned by LastInsertedId, stops the game here so
            // no score row refers to it.
            if (vTeamID == 0 || hTeamID == 0)
            {
                return;
            }

            try
            {
                CurrentGame currentGame;
                if (currentGames.TryGetValue(game.datafeedId, out currentGame))
                {
                    int id = currentGame.id;
                    List<DTag> tags = new List<DTag>();

                    // A difference in any of state, status or either score rewrites the score row
                    // and also refreshes the statusShort tag.
                    if (currentGame.gamestate != game.state || currentGame.status != game.status || currentGame.hscore != game.hScore || currentGame.vscore != game.vScore)
                    {
                        dbCommandUpdateGame.Parameters["@hscore"].Value = game.hScore;
                        dbCommandUpdateGame.Parameters["@vscore"].Value = game.vScore;
                        dbCommandUpdateGame.Parameters["@status"].Value = game.status;
                        dbCommandUpdateGame.Parameters["@gameState"].Value = game.state;
                        dbCommandUpdateGame.Parameters["@id"].Value = id;

                        dbCommandUpdateGame.ExecuteNonQuery();

                        tags.Add(new DTag("statusShort", game.statusShort));
                    }
                    else if (game.sport != "baseball") return;

                    // When nothing changed, only baseball reaches this switch, so its count,
                    // runner and batter tags are refreshed on every batch while other sports stop
                    // above without writing; vrecord, hrecord and rank tags are never updated.
                    switch (game.sport)
                    {
                        case "hockey":
                            tags.Add(new DTag("vshots", game.vshots, "number"));
                            tags.Add(new DTag("hshots", game.hshots, "number"));
                            tags.Add(new DTag("period", game.period));
                            tags.Add(new DTag("clock", game.gameclock));
                            tags.Add(new DTag("vpowerplay", game.vpowerplay));
                            tags.Add(new DTag("hpowerplay", game.hpowerplay));
                            break;

                        case "football":
                            tags.Add(new DTag("vpossession", game.vPossession.ToString(), "boolean"));
                            tags.Add(new DTag("yardsfromgoal", game.yardsFromGoal.ToString(), "number"));
                            tags.Add(new DTag("down", game.down));
                            tags.Add(new DTag("period", game.period));
                            tags.Add(new DTag("clock", game.gameclock));
                            break;

                        case "soccer":
                            tags.Add(new DTag("vshots", game.vshots, "number"));
                            tags.Add(new DTag("hshots", game.hshots, "number"));
                            break;

                        case "basketball":
                            tags.Add(new DTag("period", game.period));
                            tags.Add(new DTag("clock", game.gameclock));
                            break;

                        case "baseball":
                            tags.Add(new DTag("doubleheadergame1", game.doubleHeaderGame1.ToString(), "boolean"));
                            tags.Add(new DTag("doubleheadergame2", game.doubleHeaderGame2.ToString(), "boolean"));
                            tags.Add(new DTag("runnerat1st", game.runnerAt1st.ToString(), "boolean"));
                            tags.Add(new DTag("runnerat2nd", game.runnerAt2nd.ToString(), "boolean"));
                            tags.Add(new DTag("runnerat3rd", game.runnerAt3rd.ToString(), "boolean"));
                            tags.Add(new DTag("outs", game.outs, "number"));
                            tags.Add(new DTag("balls", game.balls, "number"));
                            tags.Add(new DTag("strikes", game.strikes, "number"));
                            tags.Add(new DTag("currentbatterfname", game.currentBatterFirstname));
                            tags.Add(new DTag("currentbatterlname", game.currentBatterLastname));
                            tags.Add(new DTag("vhits", game.vHits, "number"));
                            tags.Add(new DTag("hhits", game.hHits, "number"));
                            tags.Add(new DTag("verrors", game.vErrors, "number"));
                            tags.Add(new DTag("herrors", game.hErrors, "number"));
                            break;
                    }

                    // Updates only the keys in the list, by score ID and key, without touching the
                    // tag type.
                    UpdateTags(id, tags);
                }
                else
                {
                    // The two statements differ only in the onairstart column and its value.
                    if (onAirTimeEnabled)
                    {
                        // Only ints and formatted dates are interpolated; the free-text fields are
                        // passed as parameters below.
                        dbCommand.CommandText = $"INSERT INTO score (leagueID, hteamID, vteamID, gamestate, hscore, vscore, output, status, gamestart, expires, onairstart, datafeedID, sourceID) VALUES " +
                                                $"({leagueID}, {hTeamID}, {vTeamID}, @gamestate, @hscore, @vscore, 1, @status, '{game.gamestart.ToString(MYSQL_DATETIME_FORMAT)}', '{game.expiry.ToString(MYSQL_DATETIME_FORMAT)}', '{game.onairtime.ToString(MYSQL_DATETIME_FORMAT)}', {game.datafeedId}, {dataSourceID})";
                    }
                    else
                    {
                        dbCommand.CommandText = $"INSERT INTO score (leagueID, hteamID, vteamID, gamestate, hscore, vscore, output, status, gamestart, expires, datafeedID, sourceID) VALUES " +
                                                $"({leagueID}, {hTeamID}, {vTeamID}, @gamestate, @hscore, @vscore, 1, @status, '{game.gamestart.ToString(MYSQL_DATETIME_FORMAT)}', '{game.expiry.ToString(MYSQL_DATETIME_FORMAT)}', {game.datafeedId}, {dataSourceID})";
                    }
                    // Clearing removes parameters left from earlier statements on dbCommand before
                    // this INSERT's own are added.
                    dbCommand.Parameters.Clear();
                    dbCommand.Parameters.AddWithValue("@gamestate", game.state);
                    dbCommand.Parameters.AddWithValue("@hscore", game.hScore);
                    dbCommand.Parameters.AddWithValue("@vscore", game.vScore);
                    dbCommand.Parameters.AddWithValue("@status", game.status);
                    dbCommand.ExecuteNonQuery();

                    // The new score ID links every tag row inserted below.
                    int id = (int)dbCommand.LastInsertedId;

                    //insert all
                    List<DTag> tags = new List<DTag>();
                    // Records are written only when the game is first inserted.
                    tags.Add(new DTag("statusShort", game.statusShort));
                    tags.Add(new DTag("vrecord", game.vRecord));
                    tags.Add(new DTag("hrecord", game.hRecord));

                    switch (game.sport)
                    {
                        case "hockey":
                            tags.Add(new DTag("vshots", game.vshots, "number"));
                            tags.Add(new DTag("hshots", game.hshots, "number"));
                            tags.Add(new DTag("period", game.period));
                            tags.Add(new DTag("clock", game.gameclock));
                            tags.Add(new DTag("vpowerplay", game.vpowerplay));
                            tags.Add(new DTag("hpowerplay", game.hpowerplay));
                            break;

                        case "football":
                            // Ranks are added only for the "CFB" league in football and "CBK" in
                            // basketball.
                            if (game.leagueName == "CFB")
                            {
                                tags.Add(new DTag("vrank", game.vRank));
                                tags.Add(new DTag("hrank", game.hRank));
                            }
                            tags.Add(new DTag("vpossession", game.vPossession.ToString(), "boolean"));
                            tags.Add(new DTag("yardsfromgoal", game.yardsFromGoal.ToString(), "number"));
                            tags.Add(new DTag("down", game.down));
                            tags.Add(new DTag("period", game.period));
                            tags.Add(new DTag("clock", game.gameclock));
                            break;

                        case "soccer":
                            tags.Add(new DTag("vshots", game.vshots, "number"));
                            tags.Add(new DTag("hshots", game.hshots, "number"));
                            break;

                        case "basketball":
                            if (game.leagueName == "CBK")
                            {
                                tags.Add(new DTag("vrank", game.vRank));
                                tags.Add(new DTag("hrank", game.hRank));
                            }
                            tags.Add(new DTag("period", game.period));
                            tags.Add(new DTag("clock", game.gameclock));
                            break;

                        case "baseball":
                            tags.Add(new DTag("doubleheadergame1", game.doubleHeaderGame1.ToString(), "boolean"));
                            tags.Add(new DTag("doubleheadergame2", game.doubleHeaderGame2.ToString(), "boolean"));
                            tags.Add(new DTag("runnerat1st", game.runnerAt1st.ToString(), "boolean"));
                            tags.Add(new DTag("runnerat2nd", game.runnerAt2nd.ToString(), "boolean"));
                            tags.Add(new DTag("runnerat3rd", game.runnerAt3rd.ToString(), "boolean"));
                            tags.Add(new DTag("outs", game.outs, "number"));
                            tags.Add(new DTag("balls", game.balls, "number"));
                            tags.Add(new DTag("strikes", game.strikes, "number"));
                            tags.Add(new DTag("currentbatterfname", game.currentBatterFirstname));
                            tags.Add(new DTag("currentbatterlname", game.currentBatterLastname));
                            tags.Add(new DTag("vhits", game.vHits, "number"));
                            tags.Add(new DTag("hhits", game.hHits, "number"));
                            tags.Add(new DTag("verrors", game.vErrors, "number"));
                            tags.Add(new DTag("herrors", game.hErrors, "number"));
                            break;
                    }

                    // A failure partway leaves the score row and the tags already inserted, within
                    // the batch transaction.
                    InsertTags(id, tags);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.SQL_Error, instanceName + ": UpdateGame(): " + ex.Message);
            }
        }

        /// <summary>
        /// Runs the prepared update once per tag with the same score ID; an empty list writes
        /// nothing.
        /// </summary>
        private static void UpdateTags(int id, List<DTag> tags)
        {
            foreach(DTag t in tags)
            {
                dbCommandUpdateTag.Parameters["@key"].Value = t.k;
                dbCommandUpdateTag.Parameters["@value"].Value = t.v;
                dbCommandUpdateTag.Parameters["@id"].Value = id;

                dbCommandUpdateTag.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs the prepared insert once per tag, passing its type along with key, value and score
        /// ID.
        /// </summary>
        private static void InsertTags(int id, List<DTag> tags)
        {
            foreach (DTag t in tags)
            {
                dbCommandInsertTag.Parameters["@key"].Value = t.k;
                dbCommandInsertTag.Parameters["@value"].Value = t.v;
                dbCommandInsertTag.Parameters["@type"].Value = t.t;
                dbCommandInsertTag.Parameters["@id"].Value = id;

                dbCommandInsertTag.ExecuteNonQuery();
            }
        }
    }
}
