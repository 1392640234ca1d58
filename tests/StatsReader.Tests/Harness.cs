using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using MySql.Data.MySqlClient;
using Telerik.WinControls.UI;
using dummyReader;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the program's windows on the test thread against the test database (superticker_test) and
/// the nginx stand-in, answering and recording each message box.
/// </summary>
public abstract class Harness : IDisposable
{
    protected const string Database = "superticker_test";
    protected const string Password = "updater";
    protected const string FeedURL = "http://127.0.0.1:8480/test";
    protected static readonly string ConnectionString = string.Format("server=localhost;user id=Updater;password={0};database={1};SSL Mode=None", Password, Database);
    protected static readonly XmlSerializer serializer = new XmlSerializer(typeof(List<Instance>));
    protected static readonly string Served = Path.Combine(FindRepo(), "stubs", "www");
    /// <summary>
    /// Texts of the message boxes the timer answered, oldest first.
    /// </summary>
    protected readonly List<string> messages = new List<string>();
    /// <summary>
    /// The reply given to each message box; tests set it before an action that asks.
    /// </summary>
    protected DialogResult answer = DialogResult.Yes;
    private readonly System.Windows.Forms.Timer dialogs = new System.Windows.Forms.Timer();

    protected Harness()
    {
        // With a Windows Forms context on this thread, BackgroundWorker completion events come
        // back to it and run while PumpUntil pumps messages.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        Globals.exit = false;
        File.Delete(FormInstances.SETTINGS_FILE);
        File.Delete(BLSoft.ErrorLog.LOG_FILE);
        if (Directory.Exists(Path.Combine(Served, "test")))
        {
            Directory.Delete(Path.Combine(Served, "test"), true);
        }
        Directory.CreateDirectory(Path.Combine(Served, "test"));
        Sql("DELETE FROM score_tag; DELETE FROM score; DELETE FROM team; DELETE FROM league; DELETE FROM sr_users_hub; DELETE FROM agent_status; DELETE FROM source");
        dialogs.Interval = 50;
        dialogs.Tick += (sender, e) =>
        {
            // Message boxes are modal, so this timer ticks inside their own message loop. Each box
            // is found by type name, its private msgbox_text is recorded, and setting DialogResult
            // closes it.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                messages.Add(Get<string>(box, "msgbox_text"));
                box.DialogResult = answer;
            }
        };
        dialogs.Start();
    }

    public void Dispose()
    {
        // This is set before the windows close. ToList copies OpenForms because closing a form
        // removes it from that collection.
        Globals.exit = true;
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
        {
            form.Close();
        }
        dialogs.Dispose();
    }

    private static string FindRepo()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "stubs", "www")))
        {
            dir = Path.GetDirectoryName(dir.TrimEnd('/'));
        }
        return dir;
    }

    /// <summary>A FormMain of the program's defaults, pointed at the test database and the test feeds.</summary>
    protected static Instance TestInstance(string leagues)
    {
        // A new FormMain supplies the program's default settings, which are then pointed at the
        // test database and feed.
        Instance instance = new FormMain().GetInstance();
        instance.name = "Test";
        instance.MySQLPassword = Password;
        instance.DatabaseName = Database;
        instance.clockInterval = 1200;
        instance.statsURL = FeedURL;
        instance.leagues = leagues;
        return instance;
    }

    protected static void Save(params Instance[] instances)
    {
        using (StreamWriter writer = new StreamWriter(FormInstances.SETTINGS_FILE))
        {
            serializer.Serialize(writer, instances.ToList());
        }
    }

    /// <summary>Starts the program as Main does, and waits for each instance window's background connection.</summary>
    protected static List<FormMain> Start()
    {
        new FormInstances().Show();
        PumpUntil(() => Application.OpenForms.OfType<FormMain>().Any());
        List<FormMain> forms = Application.OpenForms.OfType<FormMain>().ToList();
        // Each window connects in the background; it is done when dbOK is set or, after a failure,
        // when the retest timer is on.
        PumpUntil(() => forms.All(f => Get<bool>(f, "dbOK") || Get<System.Windows.Forms.Timer>(f, "timerTestDatabase").Enabled));
        return forms;
    }

    /// <summary>Starts the program with this one instance saved, and returns its window.</summary>
    protected static FormMain Open(Instance instance)
    {
        Save(instance);
        return Start().Single();
    }

    /// <summary>On the Run page, presses Play if the feed is off, then Read Now, and waits for the read; returns the status box.</summary>
    protected string ReadNow(FormMain form)
    {
        Get<RadPageView>(form, "radPageViewMain").SelectedPage = Get<RadPageViewPage>(form, "radPageRun");
        if (!Get<RadButton>(form, "radButtonReadNow").Enabled)
        {
            Get<RadButton>(form, "radButtonPlayPause").PerformClick();
        }
        Get<RadButton>(form, "radButtonReadNow").PerformClick();
        // Both conditions must hold: the status text has left Reading Feed and the worker is idle.
        PumpUntil(() => !Get<TextBox>(form, "textBoxStatus").Text.Contains("Reading Feed") && !Get<System.ComponentModel.BackgroundWorker>(form, "bgWorkerDatafeed").IsBusy);
        return Get<TextBox>(form, "textBoxStatus").Text;
    }

    /// <summary>The day whose games the parser keeps: today, or yesterday before 04:00.</summary>
    protected static DateTime FeedDay
    {
        // Before 04:00 the previous day counts: at 02:30 on the 10th this gives the 9th.
        get { return DateTime.Now.Hour <= 3 ? DateTime.Today.AddDays(-1) : DateTime.Today; }
    }

    /// <summary>Serves a sample feed of stubs/www/feeds under the test URL, dated as the parser keeps it.</summary>
    protected static void Serve(string league, Func<string, string> change = null)
    {
        DateTime day = FeedDay;
        // Every date element's year, month and date are rewritten to FeedDay; the optional change
        // then edits the dated XML.
        string xml = Regex.Replace(File.ReadAllText(Path.Combine(Served, "feeds", league + "_LIVE.XML")),
            "<date year=\"\\d+\" month=\"\\d+\" date=\"\\d+\"", string.Format("<date year=\"{0}\" month=\"{1}\" date=\"{2}\"", day.Year, day.Month, day.Day));
        File.WriteAllText(Path.Combine(Served, "test", league + "_LIVE.XML"), change == null ? xml : change(xml));
    }

    protected static void PumpUntil(Func<bool> done, int seconds = 60)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done())
        {
            if (DateTime.Now > end)
            {
                // The default is 60 seconds; timers, workers and dialogs only advance through
                // DoEvents here.
                throw new TimeoutException();
            }
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    protected static T Get<T>(object o, string name)
    {
        // Walks the base types because a private field or property declared on a base class is not
        // found through the derived type; fields win over properties at each level. A value-type
        // member must be read with its exact type, since unboxing to another T throws.
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (field != null)
            {
                return (T)field.GetValue(o);
            }
            PropertyInfo property = t.GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (property != null)
            {
                return (T)property.GetValue(o);
            }
        }
        throw new MissingMemberException(name);
    }

    protected static void Call(object o, string method, params object[] args)
    {
        // Finds non-public instance methods only; a public or unknown name gives null and so a
        // NullReferenceException.
        o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
    }

    protected static List<object[]> Sql(string sql)
    {
        // Opens a new connection per call. Several statements may be joined with ';', statements
        // without a result give an empty list, and NULL comes back as DBNull.Value.
        List<object[]> rows = new List<object[]>();
        using (MySqlConnection connection = new MySqlConnection(ConnectionString))
        using (MySqlCommand command = new MySqlCommand(sql, connection))
        {
            connection.Open();
            using (MySqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    rows.Add(row);
                }
            }
        }
        return rows;
    }
}
