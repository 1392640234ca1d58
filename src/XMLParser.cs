/*
 * Turns one sports-statistics XML document into a list of Game records, keeping only games that
 * fall on the current display day. ParseScores reads the league alias and records its display name
 * in the shared Globals.leagueNames. It then hands the sports-scores element to the reader for
 * that alias; any alias it does not list goes to the soccer reader. Each reader first projects the
 * feed's score elements into anonymous records. For each record it applies the date filter, copies
 * team and score data, and then builds status and period text by filling the <n>, <nth>, <min>,
 * <sec> and <min2> placeholders in StatusFormats templates. The static onAirTime, expiryTime and
 * gameStartAdjust are read by every reader, so the caller must set them before parsing; errors are
 * logged and never rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace dummyReader
{
    /// <summary>
    /// Stateless apart from its three static settings and the shared league-name table, so every
    /// call reads whatever those settings hold at that moment.
    /// </summary>
    public class XMLParser
    {
        #region --- Parse XML Scores ---

        /// <summary>
        /// Only the Hour and Minute of this value are used; each game combines them with its own
        /// feed date to form its on-air time, so the date part set here has no effect.
        /// </summary>
        public static DateTime onAirTime;
        /// <summary>
        /// Like onAirTime, only Hour and Minute are read; the readers place them on the day after
        /// the game's feed date, so a game dated the 10th with an expiry setting of 06:00 expires
        /// at 06:00 on the 11th.
        /// </summary>
        public static DateTime expiryTime;
        /// <summary>
        /// A whole number of hours added to each game's start time after the date filter has run,
        /// so the filter always compares the feed's own time; for example, -1 turns a 19:00 feed
        /// start into 18:00.
        /// </summary>
        public static int gameStartAdjust;

        /// <summary>
        /// Returns an empty list when the root is not sports-statistics, when there is no
        /// sports-scores child, or when the league data cannot be read. Otherwise it returns the
        /// chosen reader's list. The outer catch logs and then returns whatever list has been
        /// assigned so far.
        /// </summary>
        public static List<Game> ParseScores(string instanceName, string xml, StatusFormats statusFormats)
        {
            List<Game> games = new List<Game>();

            try
            {
                // Parse throws on malformed or empty XML; that exception lands in the outer catch,
                // which logs it and returns the still-empty list.
                XDocument xdoc = XDocument.Parse(xml);

                // On an XDocument, Element only looks at the root element, so a feed that wraps
                // sports-statistics inside another root is treated as having no scores.
                if (xdoc.Element("sports-statistics") != null)
                {
                    // The earlier null check on the root makes this chained Element call safe;
                    // only the missing sports-scores case needs its own early return.
                    XElement xScores = xdoc.Element("sports-statistics").Element("sports-scores");
                    if (xScores == null)
                        return games;

                    string league = string.Empty, leagueName = string.Empty;

                    try
                    {
                        // A casting an absent attribute to string gives null rather than throwing,
                        // but a missing league element makes the Attribute call itself throw, and
                        // the catch below turns that into an empty result.
                        league = (string)xScores.Element("league").Attribute("alias");
                        leagueName = (string)xScores.Element("league").Attribute("name");

                        // Only the first display name seen for an alias is stored; later feeds
                        // with the same alias but a different name leave the stored entry
                        // unchanged.
                        if (!Globals.leagueNames.ContainsKey(league))
                        {
                            Globals.leagueNames.Add(league, leagueName);
                        }
                    }
                    catch
                    {
                        return games;
                    }

                    // Each case picks the reader whose element names and status rules fit that
                    // sport. Every alias not listed here goes to the soccer reader, which returns
                    // an empty list if the feed has no ifb-score elements.
                    switch (league)
                    {
                        case "NFL":
                        case "CFL":
                        case "CFB":
                            games = ReadFootballScores(instanceName, xScores, league, statusFormats);
                            break;

                        case "NHL":
                            games = ReadHockeyScores(instanceName, xScores, league, statusFormats);
                            break;

                        case "NBA":
                        case "CBK":
                            games = ReadBasketballScores(instanceName, xScores, league, statusFormats);
                            break;

                        case "MLB":
                            games = ReadBaseballScores(instanceName, xScores, league, statusFormats);
                            break;

                        default:
                            games = ReadSoccerScores(instanceName, xScores, league, statusFormats);
                            break;
                    }
                }
            }
            #region catch
            catch (Exception ex)
            {
                // The log line starts with the instance name so entries from several feeds can be
                // told apart.
                BLSoft.ErrorLog.Log(BLSoft.ErrorLogType.Error, instanceName + ": ParseScores(): " + ex.Message);
            }
            #endregion

            return games;
        }

        /// <summary>
        /// Builds soccer games from ifb-score elements. Status text depends on the half (period 1
        /// or 2), extra time (periods 3 and 4), halftime, and a shootout flag taken from the
        /// visitor's linescore.
        /// </summary>
        private static List<Game> ReadSoccerScores(string instanceName, XElement xScores, string league, StatusFormats statusFormats)
        {
            List<Game> games = new List<Game>();

            try
            {
                // The query is deferred, so it runs once for Count and again for the foreach. A
                // missing gamecode or team-info element, or a non-numeric code or id, throws while
                // it is being enumerated, outside the per-game try; the outer catch then logs it
                // and the method returns only the games added before that record.
                var xGames = from item in xScores.Descendants("ifb-score") select
                              new
                              {
                                  gamecode = (long)item.Element("gamecode").Attribute("code"),
                                  date = item.Element("date"),
                                  time = item.Element("time"),
                                  gamestate = item.Element("gamestate"),
                                  vteamID = (int)item.Element("visiting-team").Element("team-info").Attribute("id"),
                                  vtricode = (string)item.Element("visiting-team").Element("team-info").Attribute("alias"),
                                  vnickname = (string)item.Element("visiting-team").Element("team-info").Attribute("name"),
                                  vcity = (string)item.Element("visiting-team").Element("team-info").Attribute("location"),
                                  vrecord = item.Element("visiting-team").Element("record"),
                                  visitor = item.Element("visiting-team"),
                                  hteamID = (int)item.Element("home-team").Element("team-info").Attribute("id"),
                                  htricode = (string)item.Element("home-team").Element("team-info").Attribute("alias"),
                                  hnickname = (string)item.Element("home-team").Element("team-info").Attribute("name"),
                                  hcity = (string)item.Element("home-team").Element("team-info").Attribute("location"),
                                  hrecord = item.Element("home-team").Element("record"),
                                  home = item.Element("home-team")
                              };

                // Count forces a full pass over the projection before the loop, so a bad record
                // anywhere in the feed stops the method here with an empty list.
                if (xGames.Count() == 0)
                    return games;

                // Each game has its own try, so an exception inside the body drops only that game
                // and the loop moves on to the next record.
                foreach (var sportsScore in xGames)
                {
                    try
                    {
                        // The per-game exception handler catches any failure from here on,
                        // including a null alias, a missing date element or a non-numeric record
                        // value, and the game is then left out of the result.
                        Game game = new Game(league, "soccer");
                        bool isShootout = false;

                        game.datafeedId = sportsScore.gamecode;

                        //Parse the game start time
                        int year,
                            month,
                            day,
                            hour,
                            minute;

                        // The date block runs only if all five attributes parse. If any one is
                        // missing or not numeric, the date filter is skipped and the game is kept
                        // with its gamestart, onairtime and expiry never assigned here.
                        if (
                            int.TryParse((string)sportsScore.date.Attribute("year"), out year)
                            &&
                            int.TryParse((string)sportsScore.date.Attribute("month"), out month)
                            &&
                            int.TryParse((string)sportsScore.date.Attribute("date"), out day)
                            &&
                            int.TryParse((string)sportsScore.time.Attribute("hour"), out hour)
                            &&
                            int.TryParse((string)sportsScore.time.Attribute("minute"), out minute)
                            )
                        {
                            // DateTime's constructor throws for impossible values such as month 13
                            // or hour 24; the per-game catch then drops the game.
                            game.gamestart = new DateTime(year, month, day, hour, minute, 0);

                            // From midnight to 03:59 the display day is still the previous
                            // calendar day. At 02:30 on the 11th, a game dated the 10th passes
                            // because the 10th plus one day is the 11th, while a game dated the
                            // 11th is skipped; from 04:00 only games dated today pass.
                            if (DateTime.Now.Hour <= 3) //Set gamedate to yesterday
                            {
                                if ((game.gamestart.Date.AddDays(1) != DateTime.Now.Date))
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                if (game.gamestart.Date != DateTime.Now.Date)
                                {
                                    continue;
                                }
                            }

                            // The shift comes after the filter, so a 00:30 game shifted by -1 hour
                            // still passes or fails on its original date even though its adjusted
                            // start falls on the day before.
                            game.gamestart = game.gamestart.AddHours(gameStartAdjust);
                            // On-air and expiry times take their date from the unadjusted feed
                            // date, not from the shifted gamestart, and their seconds are always
                            // zero.
                            game.onairtime = new DateTime(year, month, day, onAirTime.Hour, onAirTime.Minute, 0);
                            game.expiry = new DateTime(year, month, day, expiryTime.Hour, expiryTime.Minute, 0);

                            // The expiry is moved forward one day from the feed date, so a game
                            // that started late still stays shown through the early hours that the
                            // filter above counts as its day.
                            game.expiry = game.expiry.AddDays(1); //Game exipres the next day
                        }

                        game.vTeamID = sportsScore.vteamID;
                        // A missing alias attribute makes ToUpper throw on null, which drops the
                        // game; nickname and city are copied as they are and may be null.
                        game.vTeam = sportsScore.vtricode.ToUpper();
                        game.vNickname = sportsScore.vnickname; //'vnickname
                        game.vCity = sportsScore.vcity; //'vcity

                        // Score and shots are kept as the feed's strings, not parsed, and stay
                        // unset when the visitor has no linescore.
                        if (sportsScore.visitor.Element("linescore") != null)
                        {
                            game.vScore = (string)sportsScore.visitor.Element("linescore").Attribute("score"); //'linescore/<score>
                            game.vshots = (string)sportsScore.visitor.Element("linescore").Attribute("shots");
                            // A shootout is detected only from the visitor's linescore; the home
                            // linescore below is never checked for a shootout child.
                            isShootout = sportsScore.visitor.Element("linescore").Element("shootout") != null;
                        }

                        if (sportsScore.vrecord != null)
                        {
                            // Soccer records are written wins-ties-losses, for example 10-3-5. The
                            // int casts throw when any of the three attributes is missing, which
                            // drops the whole game, not just its record.
                            game.vRecord = String.Format("{0}-{1}-{2}",
                                (int)sportsScore.vrecord.Attribute("wins"),
                                (int)sportsScore.vrecord.Attribute("ties"),
                                (int)sportsScore.vrecord.Attribute("losses"));
                        }

                        game.hTeamID = sportsScore.hteamID;
                        game.hTeam = sportsScore.htricode.ToUpper();
                        game.hNickname = sportsScore.hnickname;
                        game.hCity = sportsScore.hcity;

                        if (sportsScore.home.Element("linescore") != null)
                        {
                            game.hScore = (string)sportsScore.home.Element("linescore").Attribute("score");
                            game.hshots = (string)sportsScore.home.Element("linescore").Attribute("shots");
                        }

                        if (sportsScore.hrecord != null)
                        {
                            game.hRecord = String.Format("{0}-{1}-{2}",
                                (int)sportsScore.hrecord.Attribute("wins"),
                                (int)sportsScore.hrecord.Attribute("ties"),
                                (int)sportsScore.hrecord.Attribute("losses"));
                        }

                        // The raw feed status is stored first; the branches below either rewrite
                        // it (Half-Over, Pre-Game) or use it to choose a status template.
                        game.state = (string)sportsScore.gamestate.Attribute("status");

                        int period = 0;
                        // The local period stays 0 when the attribute is missing or not numeric,
                        // and in that case game.period is not assigned.
                        if (int.TryParse((string)sportsScore.gamestate.Attribute("period"), out period))
                        {
                            game.period = period.ToString();
                        } //'gamestate@period

                        bool isHalftime = false; //Use state "Half-Over" instead 

                        // Half-Over is turned into In-Progress so consumers see one live state.
                        // isHalftime then stops the clock block further down from overwriting the
                        // halftime text.
                        if (game.state == "Half-Over")
                        {
                            isHalftime = true;
                            game.state = "In-Progress"; //'gamestate@status
                            game.status = statusFormats.dictFormatStatus["Halftime"].formatLong;
                            game.statusShort = statusFormats.dictFormatStatus["Halftime"].formatShort;

                            // The general Halftime template is set first and replaced only when
                            // the soccer table has its own entry, so the soccer table may leave
                            // Halftime out.
                            if (statusFormats.dictFormatStatusSoccer.ContainsKey("Halftime"))
                            {
                                game.status = statusFormats.dictFormatStatusSoccer["Halftime"].formatLong;
                                game.statusShort = statusFormats.dictFormatStatusSoccer["Halftime"].formatShort;
                            }
                        }
                        else if (game.state == "Pre-Game")
                        {
                            // A pregame game shows no scores and no status text, even if the feed
                            // sent a linescore.
                            game.state = "Pregame";
                            game.hScore = game.vScore = game.status = string.Empty;
                        }
                        else
                        {
                            // The raw state is the fallback status. States not listed below, such
                            // as In-Progress, keep this text until a later block replaces it.
                            game.status = game.state;

                            switch (game.state)
                            {
                                case "Suspended":
                                case "Postponed":
                                case "Cancelled":
                                case "Delayed":
                                    game.status = statusFormats.dictFormatStatus[game.state].formatLong;
                                    game.statusShort = statusFormats.dictFormatStatus[game.state].formatShort;
                                    break;

                                // As with halftime, a soccer-specific Final template takes
                                // priority over the general one.
                                case "Final":
                                    if (statusFormats.dictFormatStatusSoccer.ContainsKey("Final"))
                                    {
                                        game.status = statusFormats.dictFormatStatusSoccer["Final"].formatLong;
                                        game.statusShort = statusFormats.dictFormatStatusSoccer["Final"].formatShort;
                                    }
                                    else
                                    {
                                        game.status = statusFormats.dictFormatStatus["Final"].formatLong;
                                        game.statusShort = statusFormats.dictFormatStatus["Final"].formatShort;
                                    }
                                    break;
                            }
                        }

                        // Halftime has already been handled, so only a live game with the clock
                        // running reaches the shootout or clock text.
                        if (game.state == "In-Progress" && isHalftime == false)
                        {
                            // A shootout replaces the clock entirely; minutes and seconds are not
                            // read in that case.
                            if (isShootout)
                            {
                                game.status = statusFormats.dictFormatStatusSoccer["Penalty Kicks"].formatLong; //"Penalty Kicks";
                                game.statusShort = statusFormats.dictFormatStatusSoccer["Penalty Kicks"].formatShort;
                            }
                            else
                            {
                                int minutes = 0;
                                int seconds = 0;
                                int.TryParse((string)sportsScore.gamestate.Attribute("minutes"), out minutes);
                                int.TryParse((string)sportsScore.gamestate.Attribute("seconds"), out seconds);
                                // A started minute counts as played: 44 minutes and 10 seconds
                                // shows 45, while 44 minutes and 0 seconds shows 44. Missing or
                                // non-numeric values count as 0.
                                int playedMinutes = seconds > 0 ? minutes + 1 : minutes;

                                #region Game Clock
                                // Each period has a nominal end minute (45, 90, 105, 120). Past
                                // it, <min> is that end minute and <min2> is the added time. For
                                // example, period 2 at 92:30 gives played 93, so <min> is 90 and
                                // <min2> is 3. Any period outside 1 to 4 leaves the status as the
                                // raw In-Progress text.
                                switch (period)
                                {
                                    case 1:
                                        if (playedMinutes > 45)
                                        {
                                            int adjMinutes = playedMinutes - 45;
                                            // The fixed end minute fills <min> first; <min2> is
                                            // filled afterwards on the partly filled string, so
                                            // both placeholders may appear in either order in the
                                            // template.
                                            game.status = statusFormats.dictFormatStatusSoccer["Clock with Added Time"].formatLong.Replace("<min>", "45");
                                            game.statusShort = statusFormats.dictFormatStatusSoccer["Clock with Added Time"].formatShort.Replace("<min>", "45");

                                            game.status = game.status.Replace("<min2>", adjMinutes.ToString());
                                            game.statusShort = game.statusShort.Replace("<min2>", adjMinutes.ToString());
                                        }
                                        else
                                        {
                                            game.status = statusFormats.dictFormatStatusSoccer["Clock"].formatLong.Replace("<min>", playedMinutes.ToString());
                                            game.statusShort = statusFormats.dictFormatStatusSoccer["Clock"].formatShort.Replace("<min>", playedMinutes.ToString());
                                        }
                                        break;
                                    case 2:
                                        // In the second half, the minute count runs on from the
                                        // first half: 60 played minutes shows the plain Clock text
                                        // with 60, and only values above 90 switch to added-time
                                        // text.
                                        if (playedMinutes > 90)
                                        {
                                            int adjMinutes = playedMinutes - 90;
                                            game.status = statusFormats.dictFormatStatusSoccer["Clock with Added Time"].formatLong.Replace("<min>", "90");
                                            game.statusShort = statusFormats.dictFormatStatusSoccer["Clock with Added Time"].formatShort.Replace("<min>", "90");

                                            game.status = game.status.Replace("<min2>", adjMinutes.ToString());
                                            game.statusShort = game.statusShort.Replace("<min2>", adjMinutes.ToString());
                                        }
                                        else
                                        {
                                            game.status = statusFormats.dictFormatStatusSoccer["Clock"].formatLong.Replace("<min>", playedMinutes.ToString());
                                            game.statusShort = statusFormats.dictFormatStatusSoccer["Clock"].formatShort.Replace("<min>", playedMinutes.ToString());
                                        }
                                        break;
                                    // Period 3 is the first half of extra time: 100 played minutes
                                    // shows the plain Clock text, and 107 shows <min> 105 with
                                    // <min2> 2.
                                    case 3:
                                        if (playedMinutes > 105)
                                        {
                                            int adjMinutes = playedMinutes - 105;
                                            game.status = statusFormats.dictFormatStatusSoccer["Clock with Added Time"].formatLong.Replace("<min>", "105");
                                            game.statusShort = statusFormats.dictFormatStatusSoccer["Clock with Added Time"].formatShort.Replace("<min>", "105");

                                            game.status = game.status.Replace("<min2>", adjMinutes.ToString());
                                            game.statusShort = game.statusShort.Replace("<min2>", adjMinutes.ToString());
                                        }
                                        else
                                        {
                                            game.status = statusFormats.dictFormatStatusSoccer["Clock"].formatLong.Replace("<min>", playedMinutes.ToString());
                                            game.statusShort = statusFormats.dictFormatStatusSoccer["Clock"].formatShort.Replace("<min>", playedMinutes.ToString());
                                        }
                                        break;
                                    // Period 4 ends at 120. Beyond that, for example at 123 played
                                    // minutes, the text shows 120 plus 3 added.
                                    case 4:
                                        if (playedMinutes > 120)
                                        {
                                            int adjMinutes = playedMinutes - 120;
                                            game.status = statusFormats.dictFormatStatusSoccer["Clock with Added Time"].formatLong.Replace("<min>", "120");
                                            game.statusShort = statusFormats.dictFormatStatusSoccer["Clock with Added Time"].formatShort.Replace("<min>", "120");

                                            game.status = game.status.Replace("<min2>", adjMinutes.ToString());
                                            game.statusShort = game.statusShort.Replace("<min2>", adjMinutes.ToString());
                                        }
                                        else
                                        {
                                            game.status = statusFormats.dictFormatStatusSoccer["Clock"].formatLong.Replace("<min>", playedMinutes.ToString());
                                            game.statusShort = statusFormats.dictFormatStatusSoccer["Clock"].formatShort.Replace("<min>", playedMinutes.ToString());
                                        }
                                        break;
                                }
                                #endregion
                            }
                        }

                        #region Match Final
                        if (game.state == "Final")
                        {
                            if (isShootout)
                            {
                                game.status = statusFormats.dictFormatStatusSoccer["Final Penalty Kicks"].formatLong;
                                game.statusShort = statusFormats.dictFormatStatusSoccer["Final Penalty Kicks"].formatShort;
                            }
                            else if (period > 2)
                            {
                                // A Final with period 3 or 4 means the match went to extra time.
                                // The shootout check comes first because a shootout final also has
                                // period above 2 and must get the penalty text instead.
                                game.status = statusFormats.dictFormatStatusSoccer["Final Extra Time"].formatLong;
                                game.statusShort = statusFormats.dictFormatStatusSoccer["Final Extra Time"].formatShort;
                            }
                        }
                        #endregion

                        // Games are added in feed order; no sorting or removal of duplicates takes
                        // place, so two records with the same gamecode both appear.
                        games.Add(game);

                    }
                    #region catch
                    catch (Exception ex)
                    {
                        // Logged per game, so one bad record does not hide the other games in the
                        // same feed.
                        BLSoft.ErrorLog.Log(BLSoft.ErrorLogType.Error, instanceName + ": ReadSoccerScores(): " + ex.Message);
                    }
                    #endregion
                }
            }
            #region catch
            catch (Exception ex)
            {
                // Reached when the query fails while being enumerated; games already added are
                // still returned.
                BLSoft.ErrorLog.Log(BLSoft.ErrorLogType.Error, instanceName + ": ReadSoccerScores(): " + ex.Message);
            }
            #endregion

            return games;
        }

        /// <summary>
        /// Builds football games for NFL, CFL and CFB. On top of the common fields it adds ranks,
        /// possession, down and distance, and a quarter-based clock in which period 5 and above
        /// counts as overtime.
        /// </summary>
        private static List<Game> ReadFootballScores(string instanceName, XElement xScores, string league, StatusFormats statusFormats)
        {
            List<Game> games = new List<Game>();

            string gameName = string.Empty;
            // Only the three aliases that ParseScores sends here have a case; each maps to its own
            // score element name.
            switch (league)
            {
                case "NFL":
                    gameName = "nfl-score";
                    break;
                case "CFL":
                    gameName = "cfl-score";
                    break;
                case "CFB":
                    gameName = "cfb-score";
                    break;
            }

            try
            {
                var xGames = from item in xScores.Descendants(gameName) select
                              new
                              {
                                  // CFL feeds carry the numeric team key in the team-code
                                  // element's code attribute, while the other two leagues use id.
                                  // Both are cast to int, so a missing or non-numeric value stops
                                  // the query.
                                  gamecode = (long)item.Element("gamecode").Attribute("code"),
                                  date = item.Element("date"),
                                  time = item.Element("time"),
                                  gamestate = item.Element("gamestate"),
                                  vteamID = (int)item.Element("visiting-team").Element("team-code").Attribute((league == "CFL") ? "code" : "id"),
                                  vtricode = (string)item.Element("visiting-team").Element("team-name").Attribute("alias"),
                                  vnickname = (string)item.Element("visiting-team").Element("team-name").Attribute("name"),
                                  vcity = (string)item.Element("visiting-team").Element("team-city").Attribute("city"),
                                  vrecord = item.Element("visiting-team").Element("record"),
                                  visitor = item.Element("visiting-team"),
                                  hteamID = (int)item.Element("home-team").Element("team-code").Attribute((league == "CFL") ? "code" : "id"),
                                  htricode = (string)item.Element("home-team").Element("team-name").Attribute("alias"),
                                  hnickname = (string)item.Element("home-team").Element("team-name").Attribute("name"),
                                  hcity = (string)item.Element("home-team").Element("team-city").Attribute("city"),
                                  hrecord = item.Element("home-team").Element("record"),
                                  home = item.Element("home-team")
                              };

                if (xGames.Count() == 0)
                    return games;

                foreach (var sportsScore in xGames)
                {
                    try
                    {
                        // The per-game steps follow the same order as the soccer reader: date
                        // filter and times, visitor, home, then state and status.
                        Game game = new Game(league, "football");

                        game.datafeedId = sportsScore.gamecode;

                        //Parse the game start time
                        int year,
                            month,
                            day,
                            hour,
                            startMinute;

                        if (
                            int.TryParse((string)sportsScore.date.Attribute("year"), out year)
                            &&
                            int.TryParse((string)sportsScore.date.Attribute("month"), out month)
                            &&
                            int.TryParse((string)sportsScore.date.Attribute("date"), out day)
                            &&
                            int.TryParse((string)sportsScore.time.Attribute("hour"), out hour)
                            &&
                            int.TryParse((string)sportsScore.time.Attribute("minute"), out startMinute)
                            )
                        {
                            game.gamestart = new DateTime(year, month, day, hour, startMinute, 0);

                            // Same display-day rule as in soccer: before 04:00 only yesterday's
                            // games pass, after that only today's.
                            if (DateTime.Now.Hour <= 3) //Set gamedate to yesterday
                            {
                                if ((game.gamestart.Date.AddDays(1) != DateTime.Now.Date))
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                if (game.gamestart.Date != DateTime.Now.Date)
                                {
                                    continue;
                                }
                            }

                            // The hour shift is applied after the day check, just as in the other
                            // readers.
                            game.gamestart = game.gamestart.AddHours(gameStartAdjust);
                            game.onairtime = new DateTime(year, month, day, onAirTime.Hour, onAirTime.Minute, 0);
                            game.expiry = new DateTime(year, month, day, expiryTime.Hour, expiryTime.Minute, 0);

                            game.expiry = game.expiry.AddDays(1); //Game exipres the next day
                        }

                        game.vTeamID = sportsScore.vteamID;
                        game.vTeam = sportsScore.vtricode.ToUpper();
                        game.vNickname = sportsScore.vnickname; //'vnickname
                        game.vCity = sportsScore.vcity; //'vcity

                        if (sportsScore.visitor.Element("linescore") != null)
                        {
                            game.vScore = (string)sportsScore.visitor.Element("linescore").Attribute("score"); //'linescore/<score>
                        }

                        // Rank comes from the team-rank element's playoff-rank attribute and stays
                        // unset when that element is absent.
                        if (sportsScore.visitor.Element("team-rank") != null)
                        {
                            game.vRank = (string)sportsScore.visitor.Element("team-rank").Attribute("playoff-rank");
                        }

                        // A rank of "0" means unranked and is blanked so nothing is shown. Any
                        // other string, including null, is kept as it is.
                        if (game.vRank == "0")
                            game.vRank = string.Empty;

                        if (sportsScore.vrecord != null)
                        {
                            // Football records have no ties column: wins-losses, for example 9-4.
                            game.vRecord = String.Format("{0}-{1}",
                                (int)sportsScore.vrecord.Attribute("wins"),
                                (int)sportsScore.vrecord.Attribute("losses"));
                        }

                        game.hTeamID = sportsScore.hteamID;
                        game.hTeam = sportsScore.htricode.ToUpper();
                        game.hNickname = sportsScore.hnickname;
                        game.hCity = sportsScore.hcity;

                        if (sportsScore.home.Element("linescore") != null)
                        {
                            game.hScore = (string)sportsScore.home.Element("linescore").Attribute("score");
                        }

                        if (sportsScore.home.Element("team-rank") != null)
                        {
                            game.hRank = (string)sportsScore.home.Element("team-rank").Attribute("playoff-rank");
                        }

                        if (game.hRank == "0")
                            game.hRank = string.Empty;

                        if (sportsScore.hrecord != null)
                        {
                            game.hRecord = String.Format("{0}-{1}",
                                (int)sportsScore.hrecord.Attribute("wins"),
                                (int)sportsScore.hrecord.Attribute("losses"));
                        }

                        int teamPossessionID = -1;
                        if (int.TryParse((string)sportsScore.gamestate.Attribute("team-possession-id"), out teamPossessionID))
                        {
                            // Possession is shown only for the visitor: true when the possession
                            // id matches the visitor's id, false for any other id. With no
                            // parseable possession id, vPossession is not assigned at all.
                            game.vPossession = (teamPossessionID == game.vTeamID);
                        }

                        // TryParse writes straight into the game's field. -1 marks an unknown
                        // distance to goal so that it can never match a distance string in the
                        // goal-to-go test below.
                        if (!int.TryParse((string)sportsScore.gamestate.Attribute("yards-from-goal"), out game.yardsFromGoal))
                        {
                            game.yardsFromGoal = -1;
                        }

                        string yardsForFirstDown = (string)sportsScore.gamestate.Attribute("distance");
                        int down;

                        // Down text is built only when a numeric down and a non-empty distance are
                        // both present; otherwise game.down is not assigned.
                        if (int.TryParse((string)sportsScore.gamestate.Attribute("down"), out down) && yardsForFirstDown.Length > 0)
                        {
                            // When the distance to gain equals the distance to the goal line, the
                            // distance is replaced by "Goal". For example, 7 yards from goal with
                            // distance "7" becomes "Goal"; an unknown yardsFromGoal (-1) never
                            // matches.
                            if (game.yardsFromGoal.ToString() == yardsForFirstDown) //Goal to go - set down name
                                yardsForFirstDown = "Goal";

                            // The numeric down is passed to ThIt and joined with the distance, so
                            // the pattern is "<ThIt result> and 10" or "<ThIt result> and Goal".
                            game.down = string.Format("{0} and {1}", BLSoft.Utilities.ThIt(down), yardsForFirstDown);
                        }

                        int period = 0;
                        int.TryParse((string)sportsScore.gamestate.Attribute("segment-number"), out period);

                        // Football uses one Overtime label for period 5 and above, with no OT
                        // number; periods 1 to 4 use the Period template, and 0 leaves game.period
                        // unassigned.
                        if (period >= 5)
                        {
                            game.period = statusFormats.dictFormatStatus["Overtime"].formatLong;
                        }
                        else if (period > 0)
                        {
                            game.period = statusFormats.dictFormatStatus["Period"].formatLong;
                            // listNth is indexed from zero, so period 3 reads listNth[2]. The
                            // order of the two Replace calls does not matter because "<n>" does
                            // not occur inside "<nth>".
                            game.period = game.period.Replace("<nth>", statusFormats.listNth[period - 1]);
                            game.period = game.period.Replace("<n>", period.ToString());
                        }

                        // The same Pre-Game rule as in soccer: the state becomes Pregame and
                        // scores and status are blanked.
                        game.state = (string)sportsScore.gamestate.Attribute("status");
                        if (game.state == "Pre-Game")
                        {
                            game.state = "Pregame";
                            game.status = game.vScore = game.hScore = string.Empty;
                        }
                        else
                        {
                            game.status = game.state;
                            // Unlike the other readers, football lists Final together with the
                            // interrupted states, and none of them clears the scores, so a
                            // suspended or cancelled game keeps its last score.
                            switch(game.state)
                            {
                                case "Suspended":
                                case "Postponed":
                                case "Cancelled":
                                case "Delayed":
                                case "Final":
                                    game.status = statusFormats.dictFormatStatus[game.state].formatLong;
                                    game.statusShort = statusFormats.dictFormatStatus[game.state].formatShort;
                                    break;
                            }
                        }

                        #region Game in Progress
                        if (game.state == "In-Progress")
                        {
                            string minute = (string)sportsScore.gamestate.Attribute("minutes");
                            string second = (string)sportsScore.gamestate.Attribute("seconds");

                            // A fractional seconds value such as "12.7" is cut at the dot to "12".
                            // There is no rounding, so the clock never shows a second that has not
                            // fully passed.
                            if (second.Contains('.'))
                                second = second.Substring(0, second.IndexOf('.'));

                            int minutes, seconds;

                            // Both parts must be non-empty and numeric before gameclock is set;
                            // otherwise gameclock is not assigned here and the clock branches
                            // below depend on its prior value.
                            if (minute.Length > 0 && second.Length > 0 && int.TryParse(minute, out minutes) && int.TryParse(second, out seconds))
                            {
                                // The clock is formatted as minutes:two-digit seconds, so 5 and 7
                                // give "5:07". seconds is padded the same way for the <sec>
                                // placeholder, while <min> later uses the raw minutes string
                                // exactly as the feed sent it.
                                game.gameclock = string.Format("{0}:{1:00}", minutes, seconds);
                                second = string.Format("{0:00}", seconds);
                            }

                            if (game.gameclock == "0:00")
                            {
                                // At 0:00, period 2 is treated as halftime. status here still
                                // holds the raw state text at this point, so it matches "Half"
                                // only if the feed sent that as its status.
                                if (game.status == "Half" || period == 2)
                                {
                                    game.status = statusFormats.dictFormatStatus["Halftime"].formatLong;
                                    game.statusShort = statusFormats.dictFormatStatus["Halftime"].formatShort;
                                }
                                else if (period >= 5) //OT
                                {
                                    // An expired clock in any overtime period shows the plain
                                    // Overtime status, with no end-of-overtime wording and no OT
                                    // number.
                                    game.status = statusFormats.dictFormatStatus["Overtime"].formatLong;
                                    game.statusShort = statusFormats.dictFormatStatus["Overtime"].formatShort;
                                }
                                else //End of Quarter 
                                {
                                    // The end-of-quarter text fills <n> with the period and <nth>
                                    // with listNth[period - 1]; period 3 gives <n> 3 and
                                    // listNth[2].
                                    string longValue = statusFormats.dictFormatStatus["End of Period"].formatLong;
                                    string shortValue = statusFormats.dictFormatStatus["End of Period"].formatShort;
                                    longValue = longValue.Replace("<n>", period.ToString());
                                    shortValue = shortValue.Replace("<n>", period.ToString());
                                    longValue = longValue.Replace("<nth>", statusFormats.listNth[period - 1]);
                                    shortValue = shortValue.Replace("<nth>", statusFormats.listNth[period - 1]);

                                    game.status = longValue;
                                    game.statusShort = shortValue;
                                }
                            }
                            else if (game.gameclock.Length > 0)
                            {
                                //'Check for Overtime (OT) periods
                                if (period >= 5)
                                {
                                    game.status = statusFormats.dictFormatStatus["Overtime"].formatLong;
                                    game.statusShort = statusFormats.dictFormatStatus["Overtime"].formatShort;
                                }
                                else //Show minutes and seconds until end of quarter
                                {
                                    // A running regulation clock fills minutes, seconds and the
                                    // quarter. For example, 8 minutes and 5 seconds in period 4
                                    // gives <min> "8", <sec> "05", <n> 4 and listNth[3].
                                    string longValue = statusFormats.dictFormatStatus["In Progress Period"].formatLong;
                                    string shortValue = statusFormats.dictFormatStatus["In Progress Period"].formatShort;
                                    longValue = longValue.Replace("<min>", minute);
                                    shortValue = shortValue.Replace("<min>", minute);
                                    longValue = longValue.Replace("<sec>", second);
                                    shortValue = shortValue.Replace("<sec>", second);
                                    longValue = longValue.Replace("<n>", period.ToString());
                                    shortValue = shortValue.Replace("<n>", period.ToString());
                                    longValue = longValue.Replace("<nth>", statusFormats.listNth[period - 1]);
                                    shortValue = shortValue.Replace("<nth>", statusFormats.listNth[period - 1]);

                                    game.status = longValue;
                                    game.statusShort = shortValue;
                                }
                            }

                        }
                        #endregion

                        #region Game Final
                        // Only a game that went past period 4 replaces the Final template chosen
                        // earlier; a regulation final keeps it.
                        if (game.state == "Final")
                        {
                            if (period > 4)
                            {
                                game.status = statusFormats.dictFormatStatus["Final Overtime"].formatLong;
                                game.statusShort = statusFormats.dictFormatStatus["Final Overtime"].formatShort;
                            }
                        }
                        #endregion

                        games.Add(game);

                    }
                    #region catch
                    catch (Exception ex)
                    {
                        BLSoft.ErrorLog.Log(BLSoft.ErrorLogType.Error, instanceName + ": ReadFootballScores(): " + ex.Message);
                    }
                    #endregion
                }
            }
            #region catch
            catch (Exception ex)
            {
                BLSoft.ErrorLog.Log(BLSoft.ErrorLogType.Error, instanceName + ": ReadFootballScores(): " + ex.Message);
            }
            #endregion

            return games;

        }

        /// <summary>
        /// Builds basketball games for NBA and CBK. The number of regulation periods is 4 or 2
        /// depending on the league, and overtime numbering counts periods past that number.
        /// </summary>
        private static List<Game> ReadBasketballScores(string instanceName, XElement xScores, string league, StatusFormats statusFormats)
        {

            List<Game> games = new List<Game>();

            string gameName = string.Empty;
            // Each alias maps to its own score element name; aliases not listed leave an empty
            // name, and ParseScores only sends these two.
            switch (league)
            {
                case "NBA":
                    gameName = "nba-score";
                    break;
                case "CBK":
                    gameName = "cbk-score";
                    break;
            }

            try
            {
                var xGames = from item in xScores.Descendants(gameName) select
                              new
                              {
                                  gamecode = (long)item.Element("gamecode").Attribute("code"),
                                  date = item.Element("date"),
                                  time = item.Element("time"),
                                  gamestate = item.Element("gamestate"),
                                  vteamID = (int)item.Element("visiting-team").Element("team-code").Attribute("id"),
                                  vtricode = (string)item.Element("visiting-team").Element("team-name").Attribute("alias"),
                                  vnickname = (string)item.Element("visiting-team").Element("team-name").Attribute("name"),
                                  vcity = (string)item.Element("visiting-team").Element("team-city").Attribute("city"),
                                  vrecord = item.Element("visiting-team").Element("record"),
                                  visitor = item.Element("visiting-team"),
                                  hteamID = (int)item.Element("home-team").Element("team-code").Attribute("id"),
                                  htricode = (string)item.Element("home-team").Element("team-name").Attribute("alias"),
                                  hnickname = (string)item.Element("home-team").Element("team-name").Attribute("name"),
                                  hcity = (string)item.Element("home-team").Element("team-city").Attribute("city"),
                                  hrecord = item.Element("home-team").Element("record"),
                                  home = item.Element("home-team")
                              };

                if (xGames.Count() == 0)
                    return games;

                foreach (var sportsScore in xGames)
                {
                    try
                    {
                        // Up to the rank step the per-game steps mirror the football reader: date
                        // filter, times, team fields and linescore scores.
                        Game game = new Game(league, "basketball");

                        game.datafeedId = sportsScore.gamecode;

                        //Parse the game start time
                        int year,
                            month,
                            day,
                            hour,
                            startMinute;

                        if (
                            int.TryParse((string)sportsScore.date.Attribute("year"), out year)
                            &&
                            int.TryParse((string)sportsScore.date.Attribute("month"), out month)
                            &&
                            int.TryParse((string)sportsScore.date.Attribute("date"), out day)
                            &&
                            int.TryParse((string)sportsScore.time.Attribute("hour"), out hour)
                            &&
                            int.TryParse((string)sportsScore.time.Attribute("minute"), out startMinute)
                            )
                        {
                            game.gamestart = new DateTime(year, month, day, hour, startMinute, 0);

                            if (DateTime.Now.Hour <= 3) //Set gamedate to yesterday
                            {
                                if ((game.gamestart.Date.AddDays(1) != DateTime.Now.Date))
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                if (game.gamestart.Date != DateTime.Now.Date)
                                {
                                    continue;
                                }
                            }

                            game.gamestart = game.gamestart.AddHours(gameStartAdjust);
                            game.onairtime = new DateTime(year, month, day, onAirTime.Hour, onAirTime.Minute, 0);
                            game.expiry = new DateTime(year, month, day, expiryTime.Hour, expiryTime.Minute, 0);

                            game.expiry = game.expiry.AddDays(1); //Game exipres the next day
                        }

                        game.vTeamID = sportsScore.vteamID;
                        game.vTeam = sportsScore.vtricode.ToUpper();
                        game.vNickname = sportsScore.vnickname; //'vnickname
                        game.vCity = sportsScore.vcity; //'vcity

                        if (sportsScore.visitor.Element("linescore") != null)
                        {
                            game.vScore = (string)sportsScore.visitor.Element("linescore").Attribute("score"); //'linescore/<score>
                        }

                        // Basketball ranks come from the ranking element's ranking attribute; as
                        // in football, "0" is blanked below.
                        if (sportsScore.visitor.Element("ranking") != null)
                        {
                            game.vRank = (string)sportsScore.visitor.Element("ranking").Attribute("ranking");
                        }

                        if (game.vRank == "0")
                            game.vRank = string.Empty;

                        if (sportsScore.vrecord != null)
                        {
                            game.vRecord = String.Format("{0}-{1}",
                                (int)sportsScore.vrecord.Attribute("wins"),
                                (int)sportsScore.vrecord.Attribute("losses"));
                        }

                        game.hTeamID = sportsScore.hteamID;
                        game.hTeam = sportsScore.htricode.ToUpper();
                        game.hNickname = sportsScore.hnickname;
                        game.hCity = sportsScore.hcity;

                        if (sportsScore.home.Element("linescore") != null)
                        {
                            game.hScore = (string)sportsScore.home.Element("linescore").Attribute("score");
                        }

                        if (sportsScore.home.Element("ranking") != null)
                        {
                            game.hRank = (string)sportsScore.home.Element("ranking").Attribute("ranking");
                        }

                        if (game.hRank == "0")
                            game.hRank = string.Empty;

                        if (sportsScore.hrecord != null)
                        {
                            game.hRecord = String.Format("{0}-{1}",
                                (int)sportsScore.hrecord.Attribute("wins"),
                                (int)sportsScore.hrecord.Attribute("losses"));
                        }

                        #region Game Status
                        // CBK plays two halves and NBA four quarters. quarters is the number of
                        // regulation periods, so every overtime test compares period with quarters
                        // + 1.
                        int period = 0,
                            quarters = 2;

                        int.TryParse((string)sportsScore.gamestate.Attribute("segment-number"), out period);

                        if (league == "NBA")
                            quarters = 4;

                        // The first overtime uses the plain Overtime label. For NBA that is period
                        // 5; for CBK it is period 3.
                        if (period == quarters + 1) //First OT
                        {
                            game.period = statusFormats.dictFormatStatus["Overtime"].formatLong;
                        }
                        else if (period > quarters + 1) //2nd, 3rd, 4th, .. OT
                        {
                            // Later overtimes are numbered by subtracting the regulation count.
                            // NBA period 6 gives adjPeriod 2, <n> 2 and listNth[1]; CBK period 4
                            // gives the same values.
                            int adjPeriod = (period - quarters);

                            game.period = statusFormats.dictFormatStatus["Overtime 2, 3, 4,..."].formatLong;
                            game.period = game.period.Replace("<nth>", statusFormats.listNth[adjPeriod - 1]);
                            game.period = game.period.Replace("<n>", adjPeriod.ToString());
                        }
                        else if (period > 0)
                        {
                            game.period = statusFormats.dictFormatStatus["Period"].formatLong;
                            game.period = game.period.Replace("<nth>", statusFormats.listNth[period - 1]);
                            game.period = game.period.Replace("<n>", period.ToString());
                        }

                        game.state = (string)sportsScore.gamestate.Attribute("status");

                        if (game.state == "Pre-Game")
                        {
                            game.state = "Pregame";
                            game.hScore = game.vScore = game.status = string.Empty;
                        }
                        else
                        {
                            game.status = game.state;

                            switch (game.state)
                            {
                                // Interrupted or called-off games have their scores blanked; a
                                // delayed or final game keeps them.
                                case "Suspended":
                                case "Postponed":
                                case "Cancelled":
                                    game.vScore = game.hScore = string.Empty;
                                    game.status = statusFormats.dictFormatStatus[game.state].formatLong;
                                    game.statusShort = statusFormats.dictFormatStatus[game.state].formatShort;
                                    break;
                                case "Delayed":
                                case "Final":
                                    game.status = statusFormats.dictFormatStatus[game.state].formatLong;
                                    game.statusShort = statusFormats.dictFormatStatus[game.state].formatShort;
                                    break;
                            }
                        }

                        #region Game in Progress
                        if (game.state == "In-Progress")
                        {
                            string minute = (string)sportsScore.gamestate.Attribute("minutes");
                            string second = (string)sportsScore.gamestate.Attribute("seconds");

                            if (second.Contains('.'))
                                second = second.Substring(0, second.IndexOf('.'));

                            int minutes, seconds;

                            // The same clock parsing as football: fractional seconds are cut, and
                            // gameclock is set only when both parts parse.
                            if (minute.Length > 0 && second.Length > 0 && int.TryParse(minute, out minutes) && int.TryParse(second, out seconds))
                            {
                                game.gameclock = string.Format("{0}:{1:00}", minutes, seconds);
                                second = string.Format("{0:00}", seconds);
                            }

                            if (game.gameclock == "0:00")
                            {
                                // At 0:00 the halftime period is half the regulation count, so the
                                // end of period 2 in NBA and the end of period 1 in CBK both show
                                // Halftime.
                                if (game.status == "Half" || (quarters / 2) == period) //Halftime
                                {
                                    game.status = statusFormats.dictFormatStatus["Halftime"].formatLong;
                                    game.statusShort = statusFormats.dictFormatStatus["Halftime"].formatShort;
                                }
                                else if (period == quarters + 1) //First OT
                                {
                                    // An expired clock in the first overtime gets its own
                                    // end-of-overtime text with no number.
                                    game.status = statusFormats.dictFormatStatus["End of Overtime"].formatLong;
                                    game.statusShort = statusFormats.dictFormatStatus["End of Overtime"].formatShort;
                                }
                                else if (period > quarters + 1) //2nd, 3rd, 4th, .. OT
                                {
                                    // A later overtime ending is numbered the same way: NBA period
                                    // 7 gives adjPeriod 3, <n> 3 and listNth[2].
                                    int adjPeriod = (period - quarters);
                                    string longValue = statusFormats.dictFormatStatus["End of Overtime 2, 3, 4,..."].formatLong;
                                    string shortValue = statusFormats.dictFormatStatus["End of Overtime 2, 3, 4,..."].formatShort;
                                    longValue = longValue.Replace("<n>", adjPeriod.ToString());
                                    shortValue = shortValue.Replace("<n>", adjPeriod.ToString());
                                    longValue = longValue.Replace("<nth>", statusFormats.listNth[adjPeriod - 1]);
                                    shortValue = shortValue.Replace("<nth>", statusFormats.listNth[adjPeriod - 1]);

                                    game.status = longValue;
                                    game.statusShort = shortValue;
                                }
                                else //End of Quarter 
                                {
                                    // Any other 0:00 in regulation shows end of period with the
                                    // period number; for NBA period 3 that is <n> 3 and
                                    // listNth[2].
                                    string longValue = statusFormats.dictFormatStatus["End of Period"].formatLong;
                                    string shortValue = statusFormats.dictFormatStatus["End of Period"].formatShort;
                                    longValue = longValue.Replace("<n>", period.ToString());
                                    shortValue = shortValue.Replace("<n>", period.ToString());
                                    longValue = longValue.Replace("<nth>", statusFormats.listNth[period - 1]);
                                    shortValue = shortValue.Replace("<nth>", statusFormats.listNth[period - 1]);

                                    game.status = longValue;
                                    game.statusShort = shortValue;
                                }

                            }
                            else if (game.gameclock.Length > 0)
                            {
                                //Check for First (OT) period
                                if (period == quarters + 1)
                                {
                                    // A running first overtime shows only minutes and seconds; its
                                    // template gets no overtime number.
                                    string longValue = statusFormats.dictFormatStatus["In Progress Overtime"].formatLong;
                                    string shortValue = statusFormats.dictFormatStatus["In Progress Overtime"].formatShort;
                                    longValue = longValue.Replace("<min>", minute);
                                    shortValue = shortValue.Replace("<min>", minute);
                                    longValue = longValue.Replace("<sec>", second);
                                    shortValue = shortValue.Replace("<sec>", second);

                                    game.status = longValue;
                                    game.statusShort = shortValue;
                                }
                                else if (period > quarters + 1) //Check for some OT (OT) period
                                {
                                    // A running later overtime fills both the clock and the
                                    // overtime number; NBA period 6 at 2:14 gives <min> "2", <sec>
                                    // "14" and <n> 2.
                                    int adjPeriod = (period - quarters);
                                    string longValue = statusFormats.dictFormatStatus["In Progress Overtime 2, 3, 4,..."].formatLong;
                                    string shortValue = statusFormats.dictFormatStatus["In Progress Overtime 2, 3, 4,..."].formatShort;
                                    longValue = longValue.Replace("<min>", minute);
                                    shortValue = shortValue.Replace("<min>", minute);
                                    longValue = longValue.Replace("<sec>", second);
                                    shortValue = shortValue.Replace("<sec>", second);
                                    longValue = longValue.Replace("<n>", adjPeriod.ToString());
                                    shortValue = shortValue.Replace("<n>", adjPeriod.ToString());
                                    longValue = longValue.Replace("<nth>", statusFormats.listNth[adjPeriod - 1]);
                                    shortValue = shortValue.Replace("<nth>", statusFormats.listNth[adjPeriod - 1]);

                                    game.status = longValue;
                                    game.statusShort = shortValue;
                                }
                                else
                                {
                                    // A running regulation period fills the clock and the period
                                    // number, as in football.
                                    string longValue = statusFormats.dictFormatStatus["In Progress Period"].formatLong;
                                    string shortValue = statusFormats.dictFormatStatus["In Progress Period"].formatShort;
                                    longValue = longValue.Replace("<min>", minute);
                                    shortValue = shortValue.Replace("<min>", minute);
                                    longValue = longValue.Replace("<sec>", second);
                                    shortValue = shortValue.Replace("<sec>", second);
                                    longValue = longValue.Replace("<n>", period.ToString());
                                    shortValue = shortValue.Replace("<n>", period.ToString());
                                    longValue = longValue.Replace("<nth>", statusFormats.listNth[period - 1]);
                                    shortValue = shortValue.Replace("<nth>", statusFormats.listNth[period - 1]);

                                    game.status = longValue;
                                    game.statusShort = shortValue;
                                }

                            }

                        }
                        #endregion

                        #region Game Final
                        if (game.state == "Final")
                        {
                            // The Final status gains overtime wording only when the last period
                            // went past regulation. A first overtime gets the plain Final Overtime
                            // text.
                            if (period == quarters + 1)
                            {
                                game.status = statusFormats.dictFormatStatus["Final Overtime"].formatLong;
                                game.statusShort = statusFormats.dictFormatStatus["Final Overtime"].formatShort;
                            }
                            else if (period > quarters + 1)
                            {
                                // Multi-overtime finals are numbered as above; an NBA final in
                                // period 8 gives adjPeriod 4, <n> 4 and listNth[3].
                                int adjPeriod = (period - quarters);
                                string longValue = statusFormats.dictFormatStatus["Final Overtime 2, 3, 4,..."].formatLong;
                                string shortValue = statusFormats.dictFormatStatus["Final Overtime 2, 3, 4,..."].formatShort;
                                longValue = longValue.Replace("<n>", adjPeriod.ToString());
                                shortValue = shortValue.Replace("<n>", adjPeriod.ToString());
                                longValue = longValue.Replace("<nth>", statusFormats.listNth[adjPeriod - 1]);
                                shortValue = shortValue.Replace("<nth>", statusFormats.listNth[adjPeriod - 1]);

                                game.status = longValue;
                                game.statusShort = shortValue;
                            }
                        }//Show final score
                        #endregion

                        #endregion

                        games.Add(game);

                    }
                    #region catch
                    catch (Exception ex)
                    {
                        BLSoft.ErrorLog.Log(BLSoft.ErrorLogType.Error, instanceName + ": ReadBasketballScores(): " + ex.Message);
                    }
                    #endregion
                }
            }
            #region catch
            catch (Exception ex)
            {
                BLSoft.ErrorLog.Log(BLSoft.ErrorLogType.Error, instanceName + ": ReadBasketballScores(): " + ex.Message);
            }
            #endregion

            return games;

        }

        /// <summary>
        /// Builds MLB games from baseball-mlb-score elements. It adds runs, hits, errors, count,
        /// runners, current batter, inning-half status and a doubleheader suffix for finals.
        /// </summary>
        private static List < Game > ReadBaseballScores(string instanceName, XElement xScores, string league, StatusFormats statusFormats)
        {
            List<Game> games = new List<Game>();

            try
            {
                // The bool and int casts mean every record must carry the double-header and
                // double-header-game-number elements with their attributes. Otherwise the query
                // throws while being enumerated and the method stops with the games read so far.
                var xGames = from item in xScores.Descendants("baseball-mlb-score") select
                              new
                              {
                                  // The whole score element is kept because the runs, hits and
                                  // errors are read later from its visiting-score and home-score
                                  // descendants.
                                  xscore = item,
                                  gamecode = (long)item.Element("gamecode").Attribute("code"),
                                  date = item.Element("date"),
                                  time = item.Element("time"),
                                  gamestate = item.Element("gamestate"),
                                  vteamID = (int)item.Element("visiting-team").Element("team-code").Attribute("id"),
                                  vtricode = (string)item.Element("visiting-team").Element("team-name").Attribute("alias"),
                                  vnickname = (string)item.Element("visiting-team").Element("team-name").Attribute("name"),
                                  vcity = (string)item.Element("visiting-team").Element("team-city").Attribute("city"),
                                  vrecord = item.Element("visiting-team").Element("record"),
                                  hteamID = (int)item.Element("home-team").Element("team-code").Attribute("id"),
                                  htricode = (string)item.Element("home-team").Element("team-name").Attribute("alias"),
                                  hnickname = (string)item.Element("home-team").Element("team-name").Attribute("name"),
                                  hcity = (string)item.Element("home-team").Element("team-city").Attribute("city"),
                                  hrecord = item.Element("home-team").Element("record"),
                                  isDoubleHeader = (bool)item.Element("double-header").Attribute("double-header"),
                                  doubleHeaderGame = (int)item.Element("double-header-game-number").Attribute("number"),
                                  currentBatter = item.Element("current-batter"),
                                  runnersOnBase = item.Element("runners-on-base")
                              };

                if (xGames.Count() == 0)
                    return games;

                foreach (var sportsScore in xGames)
                {
                    try
                    {
                        Game game = new Game(league, "baseball");

                        game.datafeedId = sportsScore.gamecode;

                        // The doubleheader flags are set only for doubleheaders. A game number
                        // other than 1 or 2 sets both to false, and then no suffix is added at the
                        // end.
                        if (sportsScore.isDoubleHeader)
                        {
                            game.doubleHeaderGame1 = (sportsScore.doubleHeaderGame==1);
                            game.doubleHeaderGame2 = (sportsScore.doubleHeaderGame==2);
                        }
                        //Parse the game start time
                        int year,
                            month,
                            day,
                            hour,
                            minute;

                        if (
                            int.TryParse((string)sportsScore.date.Attribute("year"), out year)
                            &&
                            int.TryParse((string)sportsScore.date.Attribute("month"), out month)
                            &&
                            int.TryParse((string)sportsScore.date.Attribute("date"), out day)
                            &&
                            int.TryParse((string)sportsScore.time.Attribute("hour"), out hour)
                            &&
                            int.TryParse((string)sportsScore.time.Attribute("minute"), out minute)
                            )
                        {
                            game.gamestart = new DateTime(year, month, day, hour, minute, 0);

                            if (DateTime.Now.Hour <= 3) //Set gamedate to yesterday
                            {
                                if ((game.gamestart.Date.AddDays(1) != DateTime.Now.Date))
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                if (game.gamestart.Date != DateTime.Now.Date)
                                {
                                    continue;
                                }
                            }

                            game.gamestart = game.gamestart.AddHours(gameStartAdjust);
                            game.onairtime = new DateTime(year, month, day, onAirTime.Hour, onAirTime.Minute, 0);
                            game.expiry = new DateTime(year, month, day, expiryTime.Hour, expiryTime.Minute, 0);

                            game.expiry = game.expiry.AddDays(1); //Game exipres the next day
                        }

                        game.vTeamID = sportsScore.vteamID;
                        game.vTeam = sportsScore.vtricode.ToUpper();
                        game.vNickname = sportsScore.vnickname; //'vnickname
                        game.vCity = sportsScore.vcity; //'vcity

                        if (sportsScore.vrecord != null)
                        {
                            game.vRecord = String.Format("{0}-{1}",
                                (int)sportsScore.vrecord.Attribute("wins"),
                                (int)sportsScore.vrecord.Attribute("losses"));
                        }

                        game.hTeamID = sportsScore.hteamID;
                        game.hTeam = sportsScore.htricode.ToUpper();
                        game.hNickname = sportsScore.hnickname;
                        game.hCity = sportsScore.hcity;

                        if (sportsScore.hrecord != null)
                        {
                            game.hRecord = String.Format("{0}-{1}",
                                (int)sportsScore.hrecord.Attribute("wins"),
                                (int)sportsScore.hrecord.Attribute("losses"));
                        }

                        // Each visiting-score element is chosen by its type attribute; unknown
                        // types are ignored. If a type appears more than once, the last one in
                        // document order wins, because Descendants searches the whole subtree.
                        foreach (XElement score in sportsScore.xscore.Descendants("visiting-score"))
                        {
                            switch ((string)score.Attribute("type"))
                            {
                                case "runs":
                                    game.vScore = (string)score.Attribute("number");
                                    break;
                                case "hits":
                                    game.vHits = (string)score.Attribute("number");
                                    break;
                                case "errors":
                                    game.vErrors = (string)score.Attribute("number");
                                    break;
                            }
                        }

                        // Home runs, hits and errors are gathered the same way; scores stay unset
                        // when the feed has no such elements.
                        foreach (XElement score in sportsScore.xscore.Descendants("home-score"))
                        {
                            switch ((string)score.Attribute("type"))
                            {
                                case "runs":
                                    game.hScore = (string)score.Attribute("number");
                                    break;
                                case "hits":
                                    game.hHits = (string)score.Attribute("number");
                                    break;
                                case "errors":
                                    game.hErrors = (string)score.Attribute("number");
                                    break;
                            }
                        }

                        // Batter names are copied only when a current-batter element exists, and
                        // each may still be null if its attribute is absent.
                        if (sportsScore.currentBatter != null)
                        {
                            game.currentBatterFirstname = (string)sportsScore.currentBatter.Attribute("first-name");
                            game.currentBatterLastname = (string)sportsScore.currentBatter.Attribute("last-name");
                        }

                        // The balls attribute acts as the signal that count data is present. Outs
                        // and strikes are then copied even if they are themselves missing, which
                        // makes them null.
                        if (sportsScore.gamestate.Attribute("balls") != null)
                        {
                            game.outs = (string)sportsScore.gamestate.Attribute("outs");
                            game.balls = (string)sportsScore.gamestate.Attribute("balls");
                            game.strikes = (string)sportsScore.gamestate.Attribute("strikes");
                        }

                        // Each runner flag records only whether the base element exists; its
                        // contents are not read.
                        if (sportsScore.runnersOnBase != null)
                        {
                            game.runnerAt1st = (sportsScore.runnersOnBase.Element("first-base") != null);
                            game.runnerAt2nd = (sportsScore.runnersOnBase.Element("second-base") != null);
                            game.runnerAt3rd = (sportsScore.runnersOnBase.Element("third-base") != null);
                        }

                        // A period of "0" is blanked so nothing is shown before the first pitch; a
                        // missing attribute leaves game.period null.
                        game.period = (string)sportsScore.gamestate.Attribute("segment-number");
                        if (game.period == "0")
                            game.period = string.Empty;

                        int innings = 0;

                        // A blank, missing or non-numeric period gives innings 0, which later
                        // skips the inning text.
                        int.TryParse(game.period, out innings);

                        // Only the exact value "Top" counts as the top half; any other value,
                        // including a missing attribute, is treated as the bottom.
                        bool isTopInning = (((string)sportsScore.gamestate.Attribute("segment-division")) == "Top");


                        game.state = (string)sportsScore.gamestate.Attribute("status");
                        if (game.state == "Pre-Game")
                        {
                            game.state = "Pregame";
                            game.hScore = game.vScore = game.status = string.Empty;
                        }
                        else
                        {
                            game.status = game.state;

                            // Same split as basketball: called-off or suspended games lose their
                            // scores, while Delayed and Final only get their templates.
                            switch (game.state)
                            {
                                case "Suspended":
                                case "Postponed":
                                case "Cancelled":
                                    game.vScore = game.hScore = string.Empty;
                                    game.status = statusFormats.dictFormatStatus[game.state].formatLong;
                                    game.statusShort = statusFormats.dictFormatStatus[game.state].formatShort;
                                    break;
                                case "Delayed":
                                case "Final":
                                    game.status = statusFormats.dictFormatStatus[game.state].formatLong;
                                    game.statusShort = statusFormats.dictFormatStatus[game.state].formatShort;
                                    break;
                            }
                        }

                        #region Game Final
                        //'Check if game went to extra innings (>9)
                        if (game.state == "Final")
                        {
                            // A final after more than 9 innings gets the extra-innings text. For
                            // example, 11 innings fills <n> with 11 and <nth> with listNth[10].
                            if (innings > 9)
                            {
                                // This text replaces the plain Final template, so a doubleheader
                                // game that went to extra innings has this extra-innings text
                                // wrapped by the suffix step below.
                                string longValue = statusFormats.dictFormatStatusBaseball["Final Extra Innings"].formatLong;
                                string shortValue = statusFormats.dictFormatStatusBaseball["Final Extra Innings"].formatShort;
                                longValue = longValue.Replace("<n>", innings.ToString());
                                shortValue = shortValue.Replace("<n>", innings.ToString());
                                longValue = longValue.Replace("<nth>", statusFormats.listNth[innings - 1]);
                                shortValue = shortValue.Replace("<nth>", statusFormats.listNth[innings - 1]);

                                game.status = longValue;
                                game.statusShort = shortValue;
                            }

                        }
                        #endregion

                        // Delayed games with a known inning are shown by inning, so the Delayed
                        // template set above is replaced whenever innings is above 0.
                        if (game.state == "In-Progress" || game.state == "Delayed")
                        {
                            if (innings > 0)
                            {
                                if (isTopInning)
                                {
                                    // Top 7 fills <n> with 7 and <nth> with listNth[6]; the bottom
                                    // template below takes the same values.
                                    string longValue = statusFormats.dictFormatStatusBaseball["Top Inning"].formatLong;
                                    string shortValue = statusFormats.dictFormatStatusBaseball["Top Inning"].formatShort;
                                    longValue = longValue.Replace("<n>", innings.ToString());
                                    shortValue = shortValue.Replace("<n>", innings.ToString());
                                    longValue = longValue.Replace("<nth>", statusFormats.listNth[innings - 1]);
                                    shortValue = shortValue.Replace("<nth>", statusFormats.listNth[innings - 1]);

                                    game.status = longValue;
                                    game.statusShort = shortValue;
                                }
                                else
                                {
                                    string longValue = statusFormats.dictFormatStatusBaseball["Bottom Inning"].formatLong;
                                    string shortValue = statusFormats.dictFormatStatusBaseball["Bottom Inning"].formatShort;
                                    longValue = longValue.Replace("<n>", innings.ToString());
                                    shortValue = shortValue.Replace("<n>", innings.ToString());
                                    longValue = longValue.Replace("<nth>", statusFormats.listNth[innings - 1]);
                                    shortValue = shortValue.Replace("<nth>", statusFormats.listNth[innings - 1]);

                                    game.status = longValue;
                                    game.statusShort = shortValue;
                                }
                            }
                        }

                        // The doubleheader suffix applies only to finals; a live game in a
                        // doubleheader shows its inning text alone.
                        if(game.state=="Final")
                        { 
                            if (game.doubleHeaderGame1) //Game 1 or 2 of a doubleheader
                            {
                                // The suffix template is used as a composite format string whose
                                // {0} receives the status built so far. Any literal braces in it
                                // must be doubled; an invalid format throws, and the game is
                                // dropped.
                                string longValue=string.Format(statusFormats.dictFormatStatusBaseball["Double Header Suffix"].formatLong, game.status);
                                string shortValue=string.Format(statusFormats.dictFormatStatusBaseball["Double Header Suffix"].formatShort, game.statusShort);
                                longValue = longValue.Replace("<n>", "1");
                                shortValue = shortValue.Replace("<n>", "1");
                                longValue = longValue.Replace("<nth>", statusFormats.listNth[0]);
                                shortValue = shortValue.Replace("<nth>", statusFormats.listNth[0]);

                                game.status = longValue;
                                game.statusShort = shortValue;
                            }

                            // At most one of the two flags is true, because both come from one
                            // game number, so the suffix is never applied twice.
                            if (game.doubleHeaderGame2) //Game 1 or 2 of a doubleheader
                            {
                                string longValue=string.Format(statusFormats.dictFormatStatusBaseball["Double Header Suffix"].formatLong, game.status);
                                string shortValue=string.Format(statusFormats.dictFormatStatusBaseball["Double Header Suffix"].formatShort, game.statusShort);
                                longValue = longValue.Replace("<n>", "2");
                                shortValue = shortValue.Replace("<n>", "2");
                                longValue = longValue.Replace("<nth>", statusFormats.listNth[1]);
                                shortValue = shortValue.Replace("<nth>", statusFormats.listNth[1]);

                                game.status = longValue;
                                game.statusShort = shortValue;
                            }
                        }
                        // Baseball games are added whether or not a date was parsed, just as in
                        // the other readers.
                        games.Add(game);

                    }
                    #region catch
                    catch (Exception ex)
                    {
                        BLSoft.ErrorLog.Log(BLSoft.ErrorLogType.Error, instanceName + ": ReadBaseballScores(): " + ex.Message);
                    }
                    #endregion
                }
            }
            #region catch
            catch (Exception ex)
            {
                BLSoft.ErrorLog.Log(BLSoft.ErrorLogType.Error, instanceName + ": ReadBaseballScores(): " + ex.Message);
            }
            #endregion

            return games;

        }

        /// <summary>
        /// Builds NHL games. Regular-season period 5 is the shootout, while in the playoffs every
        /// period past 3 is a numbered overtime; records gain a points total.
        /// </summary>
        private static List<Game> ReadHockeyScores(string instanceName, XElement xScores, string league, StatusFormats statusFormats)
        {
            List<Game> games = new List<Game>();

            try
            {
                //'create query to locate nhl-score
                var xGames = from item in xScores.Descendants("nhl-score") select
                              new
                              {
                                  // playoffs is true only for a gametype of exactly "Postseason".
                                  // A missing gametype element throws while the query runs, which
                                  // stops the method.
                                  gamecode = (long)item.Element("gamecode").Attribute("code"),
                                  date = item.Element("date"),
                                  time = item.Element("time"),
                                  gamestate = item.Element("gamestate"),
                                  playoffs = ((string)item.Element("gametype").Attribute("type")) == "Postseason",
                                  vteamID = (int)item.Element("visiting-team").Element("team-code").Attribute("id"),
                                  vtricode = (string)item.Element("visiting-team").Element("team-name").Attribute("alias"),
                                  vnickname = (string)item.Element("visiting-team").Element("team-name").Attribute("name"),
                                  vcity = (string)item.Element("visiting-team").Element("team-city").Attribute("city"),
                                  vrecord = item.Element("visiting-team").Element("record"),
                                  visitor = item.Element("visiting-team"),
                                  hteamID = (int)item.Element("home-team").Element("team-code").Attribute("id"),
                                  htricode = (string)item.Element("home-team").Element("team-name").Attribute("alias"),
                                  hnickname = (string)item.Element("home-team").Element("team-name").Attribute("name"),
                                  hcity = (string)item.Element("home-team").Element("team-city").Attribute("city"),
                                  hrecord = item.Element("home-team").Element("record"),
                                  home = item.Element("home-team")
                              };

                if (xGames.Count() == 0)
                    return games;

                foreach (var sportsScore in xGames)
                {
                    try
                    {
                        Game game = new Game(league, "hockey");

                        // Set only when a regular-season game is in period 5. The in-progress and
                        // final blocks then use it to show shootout text instead of a clock or
                        // overtime text.
                        bool isShootout = false;

                        game.datafeedId = sportsScore.gamecode;

                        //Parse the game start time
                        int year,
                            month,
                            day,
                            hour,
                            startMinute;

                        if (
                            int.TryParse((string)sportsScore.date.Attribute("year"), out year)
                            &&
                            int.TryParse((string)sportsScore.date.Attribute("month"), out month)
                            &&
                            int.TryParse((string)sportsScore.date.Attribute("date"), out day)
                            &&
                            int.TryParse((string)sportsScore.time.Attribute("hour"), out hour)
                            &&
                            int.TryParse((string)sportsScore.time.Attribute("minute"), out startMinute)
                            )
                        {
                            game.gamestart = new DateTime(year, month, day, hour, startMinute, 0);

                            if (DateTime.Now.Hour <= 3) //Set gamedate to yesterday
                            {
                                if ((game.gamestart.Date.AddDays(1) != DateTime.Now.Date))
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                if (game.gamestart.Date != DateTime.Now.Date)
                                {
                                    continue;
                                }
                            }

                            game.gamestart = game.gamestart.AddHours(gameStartAdjust);
                            game.onairtime = new DateTime(year, month, day, onAirTime.Hour, onAirTime.Minute, 0);
                            game.expiry = new DateTime(year, month, day, expiryTime.Hour, expiryTime.Minute, 0);

                            game.expiry = game.expiry.AddDays(1); //Game exipres the next day
                        }

                        game.vTeamID = sportsScore.vteamID;
                        game.vTeam = sportsScore.vtricode.ToUpper();
                        game.vNickname = sportsScore.vnickname; //'vnickname
                        game.vCity = sportsScore.vcity; //'vcity

                        if (sportsScore.visitor.Element("power-play") != null)
                        { //'power-play@goals & power-play@opportunities
                            // Power play is shown as goals over opportunities, for example "1/4".
                            // A missing attribute throws and drops the game.
                            game.vpowerplay = string.Format("{0}/{1}",
                                (int)sportsScore.visitor.Element("power-play").Attribute("goals"),
                                (int)sportsScore.visitor.Element("power-play").Attribute("opportunities"));
                        }

                        if (sportsScore.visitor.Element("linescore") != null)
                        {
                            game.vScore = (string)sportsScore.visitor.Element("linescore").Attribute("score"); //'linescore/<score>
                            game.vshots = (string)sportsScore.visitor.Element("linescore").Attribute("shots");
                        }

                        int wins, losses, overtimelosses, gamepoints;
                        if (sportsScore.vrecord != null)
                        {
                            wins = (int)sportsScore.vrecord.Attribute("wins");
                            losses = (int)sportsScore.vrecord.Attribute("losses");
                            overtimelosses = (int)sportsScore.vrecord.Attribute("overtime-losses");
                            // Points are two per win plus one per overtime loss. 30 wins, 20
                            // losses and 5 overtime losses give 65 and the text "30-20-5 65PTS".
                            gamepoints = (wins * 2) + overtimelosses;
                            game.vRecord = String.Format("{0}-{1}-{2} {3}PTS", wins, losses, overtimelosses, gamepoints);
                        }

                        game.hTeamID = sportsScore.hteamID;
                        game.hTeam = sportsScore.htricode.ToUpper();
                        game.hNickname = sportsScore.hnickname;
                        game.hCity = sportsScore.hcity;

                        if (sportsScore.home.Element("power-play") != null)
                        {
                            game.hpowerplay = string.Format("{0}/{1}",
                                (int)sportsScore.home.Element("power-play").Attribute("goals"), (int)sportsScore.home.Element("power-play").Attribute("opportunities"));
                        }

                        if (sportsScore.home.Element("linescore") != null)
                        {
                            game.hScore = (string)sportsScore.home.Element("linescore").Attribute("score");
                            game.hshots = (string)sportsScore.home.Element("linescore").Attribute("shots");
                        }

                        if (sportsScore.hrecord != null)
                        {
                            wins = (int)sportsScore.hrecord.Attribute("wins");
                            losses = (int)sportsScore.hrecord.Attribute("losses");
                            overtimelosses = (int)sportsScore.hrecord.Attribute("overtime-losses");
                            gamepoints = (wins * 2) + overtimelosses;
                            game.hRecord = String.Format("{0}-{1}-{2} {3}PTS", wins, losses, overtimelosses, gamepoints);
                        }


                        //'Calculate the current period
                        string period = (string)sportsScore.gamestate.Attribute("segment-number");

                        // Stays 0 when the period is empty or not numeric. Every later test
                        // compares with 4 or 3, so 0 selects no overtime branch.
                        int playPeriod = 0;

                        // Non-numeric or empty period strings leave game.period unassigned.
                        if (period.Length > 0 && int.TryParse(period, out playPeriod))
                        {
                            if (sportsScore.playoffs) //Playoff period labels
                            {
                                // In the playoffs, period 4 is the first overtime and gets the
                                // unnumbered Overtime label.
                                if (playPeriod == 4) //First OT
                                {
                                    game.period = statusFormats.dictFormatStatus["Overtime"].formatLong;
                                }
                                else if (playPeriod > 4) //2nd, 3rd, 4th, .. OT
                                {
                                    // Playoff overtimes are numbered from period 4, so period 6
                                    // gives adjPeriod 3, which means <n> 3 and listNth[2].
                                    int adjPeriod = (playPeriod - 3);

                                    game.period = statusFormats.dictFormatStatus["Overtime 2, 3, 4,..."].formatLong;
                                    game.period = game.period.Replace("<nth>", statusFormats.listNth[adjPeriod - 1]);
                                    game.period = game.period.Replace("<n>", adjPeriod.ToString());
                                }
                                else if (playPeriod > 0) //regular period
                                {
                                    game.period = statusFormats.dictFormatStatus["Period"].formatLong;
                                    game.period = game.period.Replace("<nth>", statusFormats.listNth[playPeriod - 1]);
                                    game.period = game.period.Replace("<n>", playPeriod.ToString());
                                }
                            }
                            else//Normal Season Period Labels
                            {
                                // In the regular season, period 5 is the shootout and period 4 the
                                // single overtime. Any higher number falls through to the ordinary
                                // Period template.
                                if (playPeriod == 5)
                                {
                                    isShootout = true;
                                    game.period = statusFormats.dictFormatStatusHockey["Shootout"].formatLong;
                                }
                                else if (playPeriod == 4)
                                {
                                    game.period = statusFormats.dictFormatStatus["Overtime"].formatLong;
                                }
                                else if (playPeriod > 0)
                                {
                                    game.period = statusFormats.dictFormatStatus["Period"].formatLong;
                                    game.period = game.period.Replace("<nth>", statusFormats.listNth[playPeriod - 1]);
                                    game.period = game.period.Replace("<n>", playPeriod.ToString());
                                }
                            }
                        }

                        #region game status
                        // The state handling matches basketball and baseball: Pregame and
                        // called-off games are blanked.
                        game.state = (string)sportsScore.gamestate.Attribute("status");
                        if (game.state == "Pre-Game")
                        {
                            game.state = "Pregame";
                            game.hScore = game.vScore = game.status = string.Empty;
                        }
                        else
                        {
                            game.status = game.state;

                            switch (game.state)
                            {
                                case "Suspended":
                                case "Postponed":
                                case "Cancelled":
                                    game.vScore = game.hScore = string.Empty;
                                    game.status = statusFormats.dictFormatStatus[game.state].formatLong;
                                    game.statusShort = statusFormats.dictFormatStatus[game.state].formatShort;
                                    break;
                                case "Delayed":
                                case "Final":
                                    game.status = statusFormats.dictFormatStatus[game.state].formatLong;
                                    game.statusShort = statusFormats.dictFormatStatus[game.state].formatShort;
                                    break;
                            }
                        }

                        if (game.state == "In-Progress")
                        {
                            // A running shootout shows its own status and never reads the clock.
                            if (isShootout)
                            {
                                game.status = statusFormats.dictFormatStatusHockey["Shootout"].formatLong;
                                game.statusShort = statusFormats.dictFormatStatusHockey["Shootout"].formatShort;
                            }
                            else
                            {
                                string minute = (string)sportsScore.gamestate.Attribute("minutes");
                                string second = (string)sportsScore.gamestate.Attribute("seconds");

                                // Fractional seconds are cut at the dot as in the other sports,
                                // and the clock is formatted minutes:two-digit seconds.
                                if (second.Contains('.'))
                                    second = second.Substring(0, second.IndexOf('.'));

                                int minutes, seconds;

                                if (minute.Length > 0 && second.Length > 0 && int.TryParse(minute, out minutes) && int.TryParse(second, out seconds))
                                {
                                    game.gameclock = string.Format("{0}:{1:00}", minutes, seconds);
                                    second = string.Format("{0:00}", seconds);
                                }

                                if (game.gameclock == "0:00")
                                {
                                    // At 0:00, period 4 shows a plain end-of-overtime text and
                                    // later playoff periods a numbered one; any other period shows
                                    // end of period.
                                    if (playPeriod == 4) //OT
                                    {
                                        game.status = statusFormats.dictFormatStatus["End of Overtime"].formatLong;
                                        game.statusShort = statusFormats.dictFormatStatus["End of Overtime"].formatShort;
                                    }
                                    else if (playPeriod > 4)
                                    {
                                        // The end of playoff period 5 gives adjPeriod 2, which
                                        // fills <n> 2 and listNth[1].
                                        int adjPeriod = playPeriod - 3;
                                        string longValue = statusFormats.dictFormatStatus["End of Overtime 2, 3, 4,..."].formatLong;
                                        string shortValue = statusFormats.dictFormatStatus["End of Overtime 2, 3, 4,..."].formatShort;
                                        longValue = longValue.Replace("<n>", adjPeriod.ToString());
                                        shortValue = shortValue.Replace("<n>", adjPeriod.ToString());
                                        longValue = longValue.Replace("<nth>", statusFormats.listNth[adjPeriod - 1]);
                                        shortValue = shortValue.Replace("<nth>", statusFormats.listNth[adjPeriod - 1]);

                                        game.status = longValue;
                                        game.statusShort = shortValue;
                                    }
                                    else //Display end of period
                                    {
                                        // End of period 2 fills <n> 2 and listNth[1].
                                        string longValue = statusFormats.dictFormatStatus["End of Period"].formatLong;
                                        string shortValue = statusFormats.dictFormatStatus["End of Period"].formatShort;
                                        longValue = longValue.Replace("<n>", playPeriod.ToString());
                                        shortValue = shortValue.Replace("<n>", playPeriod.ToString());
                                        longValue = longValue.Replace("<nth>", statusFormats.listNth[playPeriod - 1]);
                                        shortValue = shortValue.Replace("<nth>", statusFormats.listNth[playPeriod - 1]);

                                        game.status = longValue;
                                        game.statusShort = shortValue;
                                    }
                                }
                                else if (game.gameclock.Length > 0) //Game is in progress and min/sec has a valid value
                                {
                                    // A running first overtime shows just minutes and seconds, as
                                    // in basketball.
                                    if (playPeriod == 4) //OT
                                    {
                                        string longValue = statusFormats.dictFormatStatus["In Progress Overtime"].formatLong;
                                        string shortValue = statusFormats.dictFormatStatus["In Progress Overtime"].formatShort;
                                        longValue = longValue.Replace("<min>", minute);
                                        shortValue = shortValue.Replace("<min>", minute);
                                        longValue = longValue.Replace("<sec>", second);
                                        shortValue = shortValue.Replace("<sec>", second);

                                        game.status = longValue;
                                        game.statusShort = shortValue;
                                    }
                                    else if (playPeriod > 4)
                                    {
                                        // A running later playoff overtime adds its number; period
                                        // 5 at 12:30 gives <min> "12", <sec> "30" and <n> 2.
                                        int adjPeriod = playPeriod - 3;
                                        string longValue = statusFormats.dictFormatStatus["In Progress Overtime 2, 3, 4,..."].formatLong;
                                        string shortValue = statusFormats.dictFormatStatus["In Progress Overtime 2, 3, 4,..."].formatShort;
                                        longValue = longValue.Replace("<min>", minute);
                                        shortValue = shortValue.Replace("<min>", minute);
                                        longValue = longValue.Replace("<sec>", second);
                                        shortValue = shortValue.Replace("<sec>", second);
                                        longValue = longValue.Replace("<n>", adjPeriod.ToString());
                                        shortValue = shortValue.Replace("<n>", adjPeriod.ToString());
                                        longValue = longValue.Replace("<nth>", statusFormats.listNth[adjPeriod - 1]);
                                        shortValue = shortValue.Replace("<nth>", statusFormats.listNth[adjPeriod - 1]);

                                        game.status = longValue;
                                        game.statusShort = shortValue;
                                    }
                                    else
                                    {
                                        // Regulation play fills the clock and period number;
                                        // period 3 at 4:09 gives <sec> "09", <n> 3 and listNth[2].
                                        string longValue = statusFormats.dictFormatStatus["In Progress Period"].formatLong;
                                        string shortValue = statusFormats.dictFormatStatus["In Progress Period"].formatShort;
                                        longValue = longValue.Replace("<min>", minute);
                                        shortValue = shortValue.Replace("<min>", minute);
                                        longValue = longValue.Replace("<sec>", second);
                                        shortValue = shortValue.Replace("<sec>", second);
                                        longValue = longValue.Replace("<n>", playPeriod.ToString());
                                        shortValue = shortValue.Replace("<n>", playPeriod.ToString());
                                        longValue = longValue.Replace("<nth>", statusFormats.listNth[playPeriod - 1]);
                                        shortValue = shortValue.Replace("<nth>", statusFormats.listNth[playPeriod - 1]);

                                        game.status = longValue;
                                        game.statusShort = shortValue;
                                    }
                                }
                            }
                        }

                        // The shootout check comes first so a regular-season shootout final never
                        // gets overtime text, even though its period is above 3.
                        if (game.state == "Final") //Final
                        {
                            if (isShootout)
                            {
                                game.status = statusFormats.dictFormatStatusHockey["Final Shootout"].formatLong;
                                game.statusShort = statusFormats.dictFormatStatusHockey["Final Shootout"].formatShort;
                            }
                            else if (playPeriod > 3)
                            {
                                // Period 4 means one overtime; higher periods, reached only in the
                                // playoffs, get a numbered Final Overtime. Period 7 gives
                                // adjPeriod 4 and listNth[3].
                                if (playPeriod == 4)
                                {
                                    game.status = statusFormats.dictFormatStatus["Final Overtime"].formatLong;
                                    game.statusShort = statusFormats.dictFormatStatus["Final Overtime"].formatShort;
                                }
                                else
                                {
                                    int adjPeriod = (playPeriod - 3);
                                    string longValue = statusFormats.dictFormatStatus["Final Overtime 2, 3, 4,..."].formatLong;
                                    string shortValue = statusFormats.dictFormatStatus["Final Overtime 2, 3, 4,..."].formatShort;
                                    longValue = longValue.Replace("<n>", adjPeriod.ToString());
                                    shortValue = shortValue.Replace("<n>", adjPeriod.ToString());
                                    longValue = longValue.Replace("<nth>", statusFormats.listNth[adjPeriod - 1]);
                                    shortValue = shortValue.Replace("<nth>", statusFormats.listNth[adjPeriod - 1]);

                                    game.status = longValue;
                                    game.statusShort = shortValue;
                                }
                            }
                        }
                        #endregion

                        // As in the other readers, a game that reaches this line is kept whatever
                        // its state, including Pregame and Cancelled.
                        games.Add(game);

                    }
                    #region catch
                    catch (Exception ex)
                    {
                        BLSoft.ErrorLog.Log(BLSoft.ErrorLogType.Error, instanceName + ": ReadHockeyScores(): " + ex.Message);
                    }
                    #endregion
                }
            }
            #region catch
            catch (Exception ex)
            {
                BLSoft.ErrorLog.Log(BLSoft.ErrorLogType.Error, instanceName + ": ReadHockeyScores(): " + ex.Message);
            }
            #endregion

            return games;

        }

        #endregion

    } //'End Class XMLParser

} //'End namespace
