/*
 * Starts the program from saved settings and checks what FormInstances does with its FormMain
 * windows. It opens a default window when nothing is saved and restores the fields when an
 * instance is. On leaving it writes the settings and the agent status. Closing an instance window
 * asks for confirmation and then deletes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;
using dummyReader;

/// <summary>Jobs 1 to 3: the start opens, saves and deletes the instance windows.</summary>
public class StartTests : Harness
{
    private static List<Instance> Saved()
    {
        using (StreamReader reader = new StreamReader(FormInstances.SETTINGS_FILE))
        {
            return (List<Instance>)serializer.Deserialize(reader);
        }
    }

    private static List<string> Leagues(FormMain form)
    {
        RadGridView grid = Get<RadGridView>(form, "gridLeagues");
        // Rows whose first cell is null, such as an empty new row, are left out.
        return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).Where(v => v != null).ToList();
    }

    [Fact]
    public void StartOpensTheSavedInstancesOrOneWithDefaults()
    {
        // The parser's static times are cleared so that the start itself must set them to 11:59
        // and 12:00.
        XMLParser.onAirTime = XMLParser.expiryTime = default(DateTime);
        // The Harness deleted the settings file, so the start opens one default window: empty
        // title, no connection, and a retest every 300000 ms, which is five minutes.
        FormMain fresh = Start().Single();
        Assert.Equal(string.Empty, fresh.Text);
        Assert.Equal(new TimeSpan(11, 59, 0), XMLParser.onAirTime.TimeOfDay);
        Assert.Equal(new TimeSpan(12, 0, 0), XMLParser.expiryTime.TimeOfDay);
        Assert.Contains("default", Get<ComboBox>(fresh, "comboBoxFormat").Items.Cast<string>());
        Assert.False(Get<bool>(fresh, "dbOK"));
        Assert.Equal(300000, Get<Timer>(fresh, "timerTestDatabase").Interval);
        // The second Start's Single needs the first window gone, so closing FormInstances must
        // close its FormMain too.
        Application.OpenForms.OfType<FormInstances>().Single().Close();

        Instance instance = TestInstance("NFL|NBA");
        instance.statsLogin = "reader";
        Save(instance);
        FormMain restored = Start().Single();
        Assert.Equal("Test", restored.Text);
        Assert.Equal(new[] { "NFL", "NBA" }, Leagues(restored));
        Assert.Equal(FeedURL, Get<TextBox>(restored, "textBoxStatsURL").Text);
        Assert.Equal("reader", Get<TextBox>(restored, "textBoxStatsLogin").Text);
        Assert.Equal(Database, Get<TextBox>(restored, "textBoxMysqlDatabase").Text);
        Assert.True(Get<bool>(restored, "dbOK"));
        Assert.Equal("Datafeed Inactive", Sql("SELECT message FROM agent_status WHERE module='Sports'").Single()[0]);
    }

    [Fact]
    public void LeavingSavesWhatEachWindowHolds()
    {
        Save(TestInstance(string.Empty));
        FormMain form = Start().Single();
        // ' NBA ', 'NFL' and 'NBA' must be saved as NBA|NFL: trimmed, duplicates dropped, first
        // order kept.
        Get<RadGridView>(form, "gridLeagues").Rows.Add(new object[] { " NBA " });
        Get<RadGridView>(form, "gridLeagues").Rows.Add(new object[] { "NFL" });
        Get<RadGridView>(form, "gridLeagues").Rows.Add(new object[] { "NBA" });
        Get<TextBox>(form, "textBoxStatsURL").Text = "http://127.0.0.1:8480/other";

        Application.OpenForms.OfType<FormInstances>().Single().Close();

        // Leaving must not ask anything.
        Assert.Empty(messages);
        Instance saved = Saved().Single();
        Assert.Equal("NBA|NFL", saved.leagues);
        Assert.Equal("http://127.0.0.1:8480/other", saved.statsURL);
        Assert.Equal("Application Closed", Sql("SELECT message FROM agent_status WHERE module='Sports'").Single()[0]);
    }

    [Fact]
    public void ClosingAnInstanceAsksAndDeletesIt()
    {
        Instance kept = TestInstance("NFL");
        Instance deleted = TestInstance("NHL");
        deleted.name = "Deleted";
        Save(kept, deleted);
        List<FormMain> forms = Start();
        FormMain toDelete = forms.Single(f => f.Text == "Deleted");

        // The first close is refused with No and the window stays open. Yes then closes it, and
        // the saved list keeps only the NFL instance.
        answer = DialogResult.No;
        toDelete.Close();
        Assert.Equal("Are you sure you want to delete this instance?", messages.Single());
        Assert.Contains(toDelete, Application.OpenForms.OfType<FormMain>());

        answer = DialogResult.Yes;
        toDelete.Close();
        Assert.DoesNotContain(toDelete, Application.OpenForms.OfType<FormMain>());

        Application.OpenForms.OfType<FormInstances>().Single().Close();
        Assert.Equal("NFL", Saved().Single().leagues);
    }
}
