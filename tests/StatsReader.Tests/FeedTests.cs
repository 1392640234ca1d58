/*
 * Drives full feed reads through a Harness window and checks what lands in the score, score_tag,
 * team, league and agent_status tables. Each test serves dated sample feeds, presses Read Now
 * through the Harness, then queries the tables directly. The helpers use Single, so a duplicated
 * or missing row fails the test.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;
using dummyReader;

/// <summary>Jobs 6 to 13 and 15: reading the feeds and writing the games.</summary>
public class FeedTests : Harness
{
    /// <summary>
    /// Returns one column of the score row with this datafeedID; the column name goes straight into
    /// the SQL.
    /// </summary>
    private static object Score(long datafeedID, string column)
    {
        return Sql($"SELECT {column} FROM score WHERE datafeedID={datafeedID}").Single()[0];
    }

    private static object Tag(long datafeedID, string key)
    {
        // Reads one tag value of a game by joining score_tag to its score row; key is backquoted
        // because it is a MySQL keyword.
        return Sql($"SELECT t.value FROM score_tag t JOIN score s ON s.ID=t.scoreID WHERE s.datafeedID={datafeedID} AND t.`key`='{key}'").Single()[0];
    }

    private static long Count(string table)
    {
        return (long)Sql("SELECT COUNT(*) FROM " + table).Single()[0];
    }

    [Fact]
    public void ReadNowReadsEachLeagueOnceAndSkipsThoseWithoutAFeed()
    {
        Serve("NHL");
        // ' nhl ' and 'NHL' are expected to collapse into one NHL read, while XYZ has no served
        // feed: the result is two games, no error log and a success status.
        FormMain form = Open(TestInstance(" nhl |NHL|XYZ"));

        Assert.EndsWith("  Feed read successfully.", ReadNow(form));
        Assert.Equal(2, Count("score"));
        Assert.Equal("Feed read successfully.", Sql("SELECT message FROM agent_status").Single()[0]);
        Assert.Equal(Sql("SELECT ID FROM source").Single()[0], Sql("SELECT DISTINCT sourceID FROM score").Single()[0]);
        Assert.False(File.Exists(BLSoft.ErrorLog.LOG_FILE));

        // A URL other than the served one makes every read fail. The log must then hold exactly
        // one line for NHL and one for XYZ, which shows the duplicate was dropped.
        Get<TextBox>(form, "textBoxStatsURL").Text = "http://127.0.0.1:8481";
        string status = ReadNow(form);
        Assert.DoesNotContain("Feed read successfully.", status);
        Assert.Equal(status.Substring(status.IndexOf("  ") + 2), Sql("SELECT message FROM agent_status WHERE ok=0").Single()[0]);
        string[] log = File.ReadAllLines(BLSoft.ErrorLog.LOG_FILE);
        Assert.Single(log, line => line.Contains("ReadFeed(): NHL - "));
        Assert.Single(log, line => line.Contains("ReadFeed(): XYZ - "));
    }

    /// <summary>
    /// Each case gives the league code, expected league name, team count and tags per game, then
    /// statuses as id~status~statusShort and tags as id~key~value, with entries split on '|'. The
    /// NHL row, for example, expects game 5001 to have status 12:34/2nd and tag statusShort 2nd,
    /// and game 5002 an empty vrecord tag.
    /// </summary>
    [Theory]
    [InlineData("EPL", "English Premier League", 3, 5, "1001~68'~68'|1002~FT~FT", "1001~vshots~9|1002~hrecord~10-4-2")]
    [InlineData("NFL", "National Football League", 4, 8, "2001~7:05/3rd~3rd|2002~OT~OT", "2001~down~3rd and 7|2001~vpossession~True|2002~period~OT")]
    [InlineData("NBA", "National Basketball Association", 4, 5, "3001~Half~H|3002~Final/OT~F/OT", "3001~clock~0:00|3002~period~OT")]
    [InlineData("MLB", "Major League Baseball", 4, 17, "4001~Top 7th~Top 7th|4002~Final - Game 1~F", "4001~runnerat1st~True|4001~runnerat2nd~False|4001~balls~2|4002~doubleheadergame1~True")]
    [InlineData("NHL", "National Hockey League", 4, 9, "5001~12:34/2nd~2nd|5002~Final/SO~F/SO", "5001~vrecord~30-20-5 65PTS|5001~vpowerplay~1/3|5002~vrecord~")]
    public void EachReaderWritesTodaysGames(string league, string name, int teams, int tagsPerGame, string statuses, string tags)
    {
        Serve(league);
        ReadNow(Open(TestInstance(league)));

        Assert.Equal(name, Sql($"SELECT name FROM league WHERE code='{league}'").Single()[0]);
        Assert.Equal(teams, Count("team"));
        Assert.Equal(2, Count("score"));
        // Each served feed holds two games, so the tag total is twice the per-game count, 2 × 9 =
        // 18 for NHL.
        Assert.Equal(2 * tagsPerGame, Count("score_tag"));
        foreach (string[] game in statuses.Split('|').Select(s => s.Split('~')))
        {
            Assert.Equal(game[1], Score(long.Parse(game[0]), "status"));
            Assert.Equal(game[2], Tag(long.Parse(game[0]), "statusShort"));
        }
        foreach (string[] tag in tags.Split('|').Select(s => s.Split('~')))
        {
            Assert.Equal(tag[2], Tag(long.Parse(tag[0]), tag[1]));
        }
    }

    [Fact]
    public void ASecondReadUpdatesChangedGamesAndBaseballCounts()
    {
        Serve("NHL");
        Serve("MLB");
        FormMain form = Open(TestInstance("NHL|MLB"));
        ReadNow(form);

        Serve("NHL", xml => xml.Replace("score=\"2\" shots=\"18\"", "score=\"3\" shots=\"19\"").Replace("score=\"3\" shots=\"30\"", "score=\"3\" shots=\"31\""));
        Serve("MLB", xml => xml.Replace("balls=\"2\"", "balls=\"3\""));
        // A stored game and a team that stand twice in the league, the copies read first.
        Sql("INSERT INTO score (ID, leagueID, hteamID, vteamID, gamestate, hscore, vscore, output, status, gamestart, expires, datafeedID, sourceID) " +
            "SELECT -1, leagueID, hteamID, vteamID, gamestate, hscore, vscore, output, status, gamestart, expires, datafeedID, sourceID FROM score WHERE datafeedID=4001");
        // This row and the score copy above get ID -1, below the rows the first read wrote. The
        // counts below, 5 games (4 + 1) and 9 teams (8 + 1), expect the second read to add no
        // rows.
        Sql("INSERT INTO team (ID, code, name, location, datafeedChar, leagueID) SELECT -1, code, name, location, datafeedChar, leagueID FROM team WHERE datafeedChar LIKE 'MLB%' ORDER BY ID LIMIT 1");
        ReadNow(form);

        Assert.Equal(5, Count("score"));
        Assert.Equal(9, Count("team"));
        Assert.Equal("3", Score(5001, "vscore"));
        Assert.Equal("19", Tag(5001, "vshots"));
        Assert.Equal("30", Tag(5002, "vshots"));
        // Tag uses Single, so this also requires that the balls tag of game 4001 sits under only
        // one of its two score rows.
        Assert.Equal("3", Tag(4001, "balls"));
    }

    [Fact]
    public void LeaguesAreFoundAndCreatedPerContentGroup()
    {
        Sql("INSERT INTO sr_users_hub (hub_name) VALUES ('North')");
        object north = Sql("SELECT ID FROM sr_users_hub").Single()[0];
        Serve("NBA");
        FormMain form = Open(TestInstance("NBA"));
        ComboBox group = Get<ComboBox>(form, "comboBoxContentGroup");

        // The groups go North, Global, then North again. The result expects one NBA league row per
        // group, with hubID North and NULL, and 4 games, so the third read reuses the first row.
        group.SelectedItem = "North";
        ReadNow(form);
        group.SelectedItem = "Global";
        ReadNow(form);
        group.SelectedItem = "North";
        ReadNow(form);

        Assert.Equal(new[] { north, DBNull.Value }, Sql("SELECT hubID FROM league WHERE code='NBA' ORDER BY ID").Select(r => r[0]));
        Assert.Equal(4, Count("score"));
    }

    [Fact]
    public void StatsPageSettingsReachTheWrittenGames()
    {
        string custom = Path.Combine("formats", "custom");
        // A one-line format file; with it, the EPL game's Final is expected to be written as
        // status Full Time and short status FT*.
        File.WriteAllText(custom, "Soccer|Final|Full Time|FT*\n");
        try
        {
            Serve("NHL");
            Serve("EPL");
            FormMain form = Open(TestInstance("NHL"));
            Get<ComboBox>(form, "comboBoxFormat").SelectedItem = "custom";
            Get<NumericUpDown>(form, "numericUpDownGamestartAdjust").Value = 2;
            Get<DateTimePicker>(form, "dateTimePickerExpiry").Value = FeedDay.AddHours(5);
            ReadNow(form);
            // With the on-air box unchecked, onairstart is expected to be the read time, within
            // the last two minutes.
            Assert.InRange((DateTime)Score(5001, "onairstart"), DateTime.Now.AddMinutes(-2), DateTime.Now);

            Get<CheckBox>(form, "checkBoxOnairTime").Checked = true;
            Get<DateTimePicker>(form, "dateTimePickerOnAir").Value = FeedDay.AddHours(18).AddMinutes(45);
            // Replacing the first grid cell swaps the league list from NHL to EPL for the next
            // read.
            Get<RadGridView>(form, "gridLeagues").Rows[0].Cells[0].Value = "EPL";
            ReadNow(form);

            Assert.Equal(FeedDay.AddHours(18).AddMinutes(45), Score(1001, "onairstart"));
            Assert.Equal(FeedDay.AddHours(17), Score(1001, "gamestart"));
            Assert.Equal(FeedDay.AddDays(1).AddHours(5), Score(1001, "expires"));
            Assert.Equal("Full Time", Score(1002, "status"));
            Assert.Equal("FT*", Tag(1002, "statusShort"));
        }
        finally
        {
            // The file lies in the working directory's formats folder, so it is removed even when
            // an assertion fails.
            File.Delete(custom);
        }
    }

    [Fact]
    public void AMissingFormatFileFallsBackToTheFirstAndIsSaved()
    {
        Instance instance = TestInstance(string.Empty);
        // A name missing from the format list selects the first entry, and the instance's
        // formatFile takes that entry's text.
        instance.formatFile = "missing";
        FormMain form = Open(instance);

        ComboBox format = Get<ComboBox>(form, "comboBoxFormat");
        Assert.Equal(0, format.SelectedIndex);
        Assert.Equal(format.Text, form.GetInstance().formatFile);
    }

    [Fact]
    public void PlayCountsDownReadsAtZeroAndPauseStops()
    {
        Serve("NHL");
        FormMain form = Open(TestInstance("NHL"));
        NumericUpDown interval = Get<NumericUpDown>(form, "numericUpDownDatafeedInterval");
        TextBox clock = Get<TextBox>(form, "textBoxClock");
        RadButton playPause = Get<RadButton>(form, "radButtonPlayPause");
        // The clock shows the interval as minutes:seconds, so 75 gives 1:15.
        interval.Value = 75;
        Assert.Equal("1:15", clock.Text);
        interval.Value = 10;
        Assert.Equal("0:10", clock.Text);

        Get<RadPageView>(form, "radPageViewMain").SelectedPage = Get<RadPageViewPage>(form, "radPageRun");
        playPause.PerformClick();
        Assert.Equal("Datafeed Active", Sql("SELECT message FROM agent_status").Single()[0]);
        // Waits up to 30 seconds for the 10-second countdown to reach zero and read.
        PumpUntil(() => Get<TextBox>(form, "textBoxStatus").Text.Contains("Feed read successfully."), 30);
        Assert.Equal(2, Count("score"));
        Assert.True(Get<Timer>(form, "timerDatafeed").Enabled);

        playPause.PerformClick();
        Assert.Equal("Datafeed Inactive", Sql("SELECT message FROM agent_status").Single()[0]);
        Assert.False(Get<Timer>(form, "timerDatafeed").Enabled);
        // Pausing also disables Read Now, which is why the Harness ReadNow presses Play first.
        Assert.False(Get<RadButton>(form, "radButtonReadNow").Enabled);
    }
}
