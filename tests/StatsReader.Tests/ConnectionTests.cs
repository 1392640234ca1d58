/*
 * Checks the Setup page's database controls in a window opened by the Harness. Test Connection
 * sets dbOK, writes the agent status, loads the source ID and content groups, and starts or stops
 * the retest timer. Get DB Info fills the MySQL fields from a preferences file served under the
 * test URL. A held table lock shows that a test made during a pending read leaves that read's
 * controls off until it ends.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Telerik.WinControls.UI;
using Xunit;
using dummyReader;

/// <summary>Jobs 4, 5 and 14: Test Connection, the Flow preferences and the retest timer.</summary>
public class ConnectionTests : Harness
{
    [Fact]
    public void TestConnectionReportsAndRetestsTheDatabase()
    {
        // North stands twice, yet the group box is expected to list it once, after Global.
        Sql("INSERT INTO sr_users_hub (hub_name) VALUES ('North'), ('South'), ('North')");
        Serve("NHL");
        Instance instance = TestInstance("NHL");
        // A wrong password makes the connection at start fail, so dbOK begins false.
        instance.MySQLPassword = "wrong";
        FormMain form = Open(instance);
        Assert.False(Get<bool>(form, "dbOK"));

        Get<TextBox>(form, "textBoxMysqlPassword").Text = Password;
        Get<RadButton>(form, "radButtonTestDBConnect").PerformClick();
        Assert.Equal("Successful connection to database.", messages.Last());
        Assert.True(Get<bool>(form, "dbOK"));
        // A successful test stops the retest timer; the failed one below starts it.
        Assert.False(Get<Timer>(form, "timerTestDatabase").Enabled);
        Assert.Equal("Datafeed Inactive", Sql("SELECT message FROM agent_status WHERE module='Sports'").Single()[0]);
        Assert.Equal(Sql("SELECT ID FROM source WHERE name='Stats'").Single()[0], Get<int>(form, "dataSourceID"));
        Assert.Equal(new[] { "Global", "North", "South" }, Get<ComboBox>(form, "comboBoxContentGroup").Items.Cast<string>());

        Get<TextBox>(form, "textBoxMysqlPassword").Text = "wrong";
        Get<RadButton>(form, "radButtonTestDBConnect").PerformClick();
        Assert.Equal("Could not connect to database.", messages.Last());
        Assert.False(Get<bool>(form, "dbOK"));
        Assert.True(Get<Timer>(form, "timerTestDatabase").Enabled);

        Get<TextBox>(form, "textBoxMysqlPassword").Text = Password;
        // The tick handler is private, so it is invoked by reflection with null sender and
        // arguments; the reconnect finishes asynchronously, hence the wait.
        Call(form, "timerTestDatabase_Tick", null, null);
        PumpUntil(() => Get<bool>(form, "dbOK"));
        Assert.False(Get<Timer>(form, "timerTestDatabase").Enabled);

        // A test while a read is held up leaves Read Now and the countdown off until the read ends.
        RadPageView pages = Get<RadPageView>(form, "radPageViewMain");
        pages.SelectedPage = Get<RadPageViewPage>(form, "radPageRun");
        Get<RadButton>(form, "radButtonPlayPause").PerformClick();
        // Pooling is off so that this connection, and the write lock it takes on score, really
        // close when the using block ends. Until then, the read started by Read Now is held up on
        // score.
        using (MySqlConnection holder = new MySqlConnection(ConnectionString + ";Pooling=false"))
        {
            holder.Open();
            new MySqlCommand("LOCK TABLES score WRITE", holder).ExecuteNonQuery();
            Get<RadButton>(form, "radButtonReadNow").PerformClick();
            pages.SelectedPage = Get<RadPageViewPage>(form, "radPageSetup");
            Get<RadButton>(form, "radButtonTestDBConnect").PerformClick();
            Assert.Equal("Successful connection to database.", messages.Last());
            Assert.False(Get<RadButton>(form, "radButtonReadNow").Enabled);
            Assert.False(Get<Timer>(form, "timerDatafeed").Enabled);
        }
        // The lock is gone here, so the pending read completes and turns Read Now and the
        // countdown back on.
        PumpUntil(() => Get<TextBox>(form, "textBoxStatus").Text.Contains("Feed read successfully."));
        Assert.True(Get<RadButton>(form, "radButtonReadNow").Enabled);
        Assert.True(Get<Timer>(form, "timerDatafeed").Enabled);
    }

    [Fact]
    public void GetDBInfoFillsTheSetupFromTheFlowPreferences()
    {
        Directory.CreateDirectory(Path.Combine(Served, "test", "flow"));
        File.WriteAllText(Path.Combine(Served, "test", "flow", "preferences"), "DBLocation=localhost\nDBName=" + Database + "\nDBPort=3306\n");
        Directory.CreateDirectory(Path.Combine(Served, "test", "partial"));
        File.WriteAllText(Path.Combine(Served, "test", "partial", "preferences"), "DBLocation=localhost\nDBPort=3306\n");
        Instance instance = TestInstance(string.Empty);
        // A server and database that only change if Get DB Info fills them in.
        instance.MySQLServer = "nowhere";
        instance.DatabaseName = "none";
        FormMain form = Open(instance);
        TextBox flowURL = Get<TextBox>(form, "textBoxFlowURL");
        RadButton getDBInfo = Get<RadButton>(form, "radButtonGetDBInfo");

        flowURL.Text = string.Empty;
        getDBInfo.PerformClick();
        Assert.Equal("Please enter a Flow URL", messages.Last());

        // The URL is given without a scheme. A file without DBName is refused and leaves the
        // fields as they were.
        flowURL.Text = "127.0.0.1:8480/test/partial";
        getDBInfo.PerformClick();
        Assert.Equal("Couldn't get attributes from that url", messages.Last());
        Assert.Equal("none", Get<TextBox>(form, "textBoxMysqlDatabase").Text);

        flowURL.Text = "127.0.0.1:8480/test/flow";
        getDBInfo.PerformClick();
        Assert.Equal("localhost", Get<TextBox>(form, "textBoxMysqlServer").Text);
        Assert.Equal(Database, Get<TextBox>(form, "textBoxMysqlDatabase").Text);
        Assert.Equal("Successful connection to database.", messages.Last());
        Assert.True(Get<bool>(form, "dbOK"));
    }
}
