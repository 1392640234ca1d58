/*
 * Runs one reader instance. It counts down on the UI thread, then a background worker fetches each
 * listed league's live XML from the stats URL, parses it into games and writes them to MySQL
 * through UpdateDB. A second MySQL connection serves the UI thread for connection tests, the
 * startup check and loading the hub list, so the worker never shares a connection with it.
 * Settings that the worker reads are wrapped in properties guarded by one lock, and several
 * setters also copy the value into static fields of XMLParser or UpdateDB. Settings must be
 * applied before the form loads, because FormMain_Load copies the fields into the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using MySql.Data.MySqlClient;
using BLSoft;
using RestSharp;
using RestSharp.Authenticators;
using ReaderUtils;

namespace dummyReader
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Filled with statsURL and the league code. For example, a stats URL ending in ".com" and
        /// league "NFL" give ".com/NFL_LIVE.XML".
        /// </summary>
        private const string URL = "{0}/{1}_LIVE.XML";
        private const string URL2 = "{0}/{1}_LIVE_PRE.XML";
        /// <summary>
        /// Maps a hub name to its hub ID. "Global" maps to null, which later becomes an "IS NULL"
        /// hub filter instead of a numeric one.
        /// </summary>
        private Dictionary<string, int?> contentGroups = new Dictionary<string, int?>();
        /// <summary>
        /// While true, the control event handlers return at once, so setting controls from code
        /// does not write the values back into the fields.
        /// </summary>
        private bool ignoreEvents;
        private AgentStatus agentStatus;
        private int? hubID;
        /// <summary>
        /// Read by the datafeed worker and written on the UI thread, so every access takes the
        /// lock. Its backing field _hubClause is declared further down.
        /// </summary>
        private string hubClause
        {
            get
            {
                lock (locker) { return _hubClause; }
            }
            set
            {
                lock (locker) { _hubClause = value; }
            }
        }
        string contentGroup = "Global";
        private string _formatFile = "default";
        public string formatFile
        {
            get
            {
                lock (locker) { return _formatFile; }
            }
            set
            {
                lock (locker) { _formatFile = value; }
            }
        }
        private int _gamestartAdjust;
        /// <summary>
        /// Besides storing the value, the setter copies it into XMLParser.gameStartAdjust under the
        /// same lock, so parsing on the worker uses the current offset. The Stats page spinner
        /// limits it to -23..23.
        /// </summary>
        public int gamestartAdjust
        {
            get
            {
                lock (locker) { return _gamestartAdjust; }
            }
            set
            {
                lock (locker)
                {
                    _gamestartAdjust = value;
                    XMLParser.gameStartAdjust = _gamestartAdjust;
                }
            }
        }
        /// <summary>
        /// The setter also copies the value into the static XMLParser.expiryTime, so every parse
        /// after a change sees the new time.
        /// </summary>
        private DateTime expiryTime
        {
            get
            {
                lock (locker) { return _expiryTime; }
            }
            set
            {
                lock (locker)
                {
                    _expiryTime = value;
                    XMLParser.expiryTime = _expiryTime;
                }
            }
        }
        /// <summary>
        /// Like expiryTime, the setter copies the value into XMLParser.onAirTime under the lock.
        /// </summary>
        private DateTime onAirTime
        {
            get
            {
                lock (locker) { return _onAirTime; }
            }
            set
            {
                lock (locker)
                {
                    _onAirTime = value;
                    XMLParser.onAirTime = _onAirTime;
                }
            }
        }
        private bool _onAirTimeEnabled;
        /// <summary>
        /// The setter copies the flag into the static UpdateDB.onAirTimeEnabled, the copy that the
        /// database update reads.
        /// </summary>
        private bool onAirTimeEnabled
        {
            get
            {
                lock (locker) { return _onAirTimeEnabled; }
            }
            set
            {
                lock (locker) 
                {
                    _onAirTimeEnabled = value;
                    UpdateDB.onAirTimeEnabled = _onAirTimeEnabled;
                }
            }
        }
        private string statsURL
        {
            get
            {
                lock (locker) { return _statsURL; }
            }
            set
            {
                lock (locker) { _statsURL = value; }
            }
        }
        private string statsLogin
        {
            get
            {
                lock (locker) { return _statsLogin; }
            }
            set
            {
                lock (locker) { _statsLogin = value; }
            }
        }
        private string statsPassword
        {
            get
            {
                lock (locker) { return _statsPassword; }
            }
            set
            {
                lock (locker) { _statsPassword = value; }
            }
        }
        private StatusFormats statusFormats = new StatusFormats();
        private string _instanceName = string.Empty;
        private string instanceName
        {
            get
            {
                lock (locker) { return _instanceName; }
            }
            set
            {
                lock (locker) { _instanceName = value; }
            }
        }
        private string _MySQLServer = "localhost";
        /// <summary>
        /// The MySQL connection settings below are locked because DBInit builds the connection
        /// string from them on the worker thread while the Setup text boxes may change them.
        /// </summary>
        private string MySQLServer
        {
            get
            {
                lock (locker) { return _MySQLServer; }
            }
            set
            {
                lock (locker) { _MySQLServer = value; }
            }
        }
        private string _MySQLUserid = "Updater";
        private string MySQLUserid
        {
            get
            {
                lock (locker) { return _MySQLUserid; }
            }
            set
            {
                lock (locker) { _MySQLUserid = value; }
            }
        }
        private string _MySQLPassword = "<mysql-password>";
        private string MySQLPassword
        {
            get
            {
                lock (locker) { return _MySQLPassword; }
            }
            set
            {
                lock (locker) { _MySQLPassword = value; }
            }
        }
        private int _MySQLPort = 3306;
        private int MySQLPort
        {
            get { lock (locker) { return _MySQLPort; } }
            set { lock (locker) { _MySQLPort = value; } }
        }
        private string _DatabaseName = "superticker";
        private string DatabaseName
        {
            get
            {
                lock (locker) { return _DatabaseName; }
            }
            set
            {
                lock (locker) { _DatabaseName = value; }
            }
        }
        /// <summary>
        /// Only used as the address for FlowConnect when reading database preferences.
        /// </summary>
        string flowURL = "localhost/chameleon";
        /// <summary>
        /// Countdown length in seconds between feed reads. The interval spinner keeps it within
        /// 10..1200.
        /// </summary>
        int clockInterval = 60;
        private int _clockSeconds = 300;
        /// <summary>
        /// Not locked, because only the UI thread touches it. The setter also redraws the clock as
        /// minutes:seconds, so 75 shows as "1:15" and 60 as "1:00".
        /// </summary>
        private int clockSeconds
        {
            get { return _clockSeconds; }
            set
            {
                _clockSeconds = value;
                textBoxClock.Text = string.Format("{0}:{1:00}", _clockSeconds/60, _clockSeconds%60);
            }
        }
        /// <summary>
        /// Shared between threads without the lock. The tick handler clears it before starting a
        /// read, ReadFeed stores the last error message in it, and the completed handler reports
        /// "read successfully" only if it is still empty.
        /// </summary>
        private string errMsg = string.Empty;
        /// <summary>
        /// True while the datafeed is switched on by the play/pause button. Reads run only when
        /// this and dbOK are both true.
        /// </summary>
        private bool enabled;
        private bool dbOK;
        /// <summary>
        /// Used only by the datafeed worker. DBInit replaces it with a new connection before each
        /// read.
        /// </summary>
        private MySql.Data.MySqlClient.MySqlConnection dbConn;
        /// <summary>
        /// Used on the UI thread and by the loading and retest workers. ToggleDBStatus queries
        /// through it, so it has to be open at that point.
        /// </summary>
        private MySql.Data.MySqlClient.MySqlConnection dbConnGUI;
        private MySql.Data.MySqlClient.MySqlCommand dbCommand;
        private MySql.Data.MySqlClient.MySqlCommand dbCommandGUI;
        private string leagues = string.Empty;
        private DateTime _expiryTime = new DateTime(2012, 1, 1, 12, 0, 0);
        private DateTime _onAirTime = new DateTime(2012, 1, 1, 11, 59, 00);
        private string _statsURL = "http://downloads.stats.com";
        private string _statsLogin = string.Empty;
        private string _statsPassword = string.Empty;
        private int _dataSourceID = 0;
        /// <summary>
        /// The setter copies the ID into the static UpdateDB.dataSourceID, so game updates carry
        /// the source found in ToggleDBStatus.
        /// </summary>
        private int dataSourceID
        {
            get
            {
                lock (locker) { return _dataSourceID; }
            }
            set
            {
                lock (locker) 
                {
                    _dataSourceID = value;
                    UpdateDB.dataSourceID = _dataSourceID;
                }
            }
        }

        string _hubClause = string.Empty;
        /// <summary>
        /// The single lock object behind all the thread-shared properties. C# locks can be
        /// re-entered, so the hubClause setter can be called while
        /// comboBoxContentGroup_SelectedIndexChanged already holds it.
        /// </summary>
        readonly object locker = new object();

        public FormMain()
        {
            InitializeComponent();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Suppresses the ValueChanged and TextChanged handlers while the controls are filled
            // from the fields, so no handler writes a half-loaded value back.
            ignoreEvents = true;

            clockSeconds = clockInterval;
            numericUpDownDatafeedInterval.Value = clockInterval;
            numericUpDownGamestartAdjust.Value = gamestartAdjust;
            checkBoxOnairTime.Checked = onAirTimeEnabled;
            dateTimePickerOnAir.Value = onAirTime;
            dateTimePickerExpiry.Value = expiryTime;
            textBoxStatsLogin.Text = statsLogin;
            textBoxStatsPassword.Text = statsPassword;
            textBoxStatsURL.Text = statsURL;
            numericUpDownMySQLPort.Value = MySQLPort;

            // The MySQL text boxes are filled after the guard is lifted, so their handlers run and
            // assign the same values back to the fields.
            ignoreEvents = false;
            // Placeholder objects, so the Connect, Disconnect and State calls never meet a null.
            // DBInit and DBInitGUI replace the connections with real ones.
            dbConn = new MySql.Data.MySqlClient.MySqlConnection();
            dbCommand = new MySql.Data.MySqlClient.MySqlCommand();
            dbConnGUI = new MySql.Data.MySqlClient.MySqlConnection();
            dbCommandGUI = new MySql.Data.MySqlClient.MySqlCommand();

            textBoxMysqlServer.Text = MySQLServer;
            textBoxMysqlDatabase.Text = DatabaseName;
            textBoxMysqlUserid.Text = MySQLUserid;
            textBoxMysqlPassword.Text = MySQLPassword;
            textBoxFlowURL.Text = flowURL;

            statusFormats.DefaultStatusFormats();
            // Loading the formats can change formatFile when the saved name is not among the files
            // found.
            PopulateFormats(formatFile);  // read files from 'formats' folder
            // Opens the GUI connection off the UI thread. The completed handler then sets the
            // database and enabled status.
            bgWorkerLoading.RunWorkerAsync();
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (dbOK)
            {
                // Reports the shutdown through the agent status. agentStatus exists only after a
                // successful ToggleDBStatus(true), so the dbOK check guards it.
                agentStatus.HeartBeat(false, "Application Closed", 0);
            }
        }

        /// <summary>
        /// Takes a snapshot of the current settings for saving. The leagues field is set twice, and
        /// the second assignment, rebuilt from the grid by FormatLeagues, is the one returned.
        /// </summary>
        public Instance GetInstance()
        {
            Instance i = new Instance();
            i.name = instanceName;
            i.MySQLServer = MySQLServer;
            i.MySQLUserid = MySQLUserid;
            i.MySQLPassword = MySQLPassword;
            i.DatabaseName = DatabaseName;
            i.clockInterval = clockInterval;
            i.enabled = enabled;
            i.flowURL = flowURL;
            i.contentGroup = contentGroup;
            i.gameStartAdjust = gamestartAdjust;
            i.leagues = leagues;
            i.onAirTimeEnabled = onAirTimeEnabled;
            i.onAirTime = onAirTime;
            i.expiryTime = expiryTime;
            i.statsURL = statsURL;
            i.statsLogin = statsLogin;
            i.statsPassword = statsPassword;
            i.formatFile = formatFile;
            i.leagues = FormatLeagues();
            return i;
        }

        /// <summary>
        /// Applies saved settings to the fields before the form loads. The setters of locked
        /// properties also push values into XMLParser and UpdateDB, and the leagues go straight
        /// into the grid.
        /// </summary>
        public void Settings(Instance instance)
        {
            // Goes through the write-only instance property, which also sets the instance text box
            // and the window title.
            this.instance = instance.name;
            MySQLServer = instance.MySQLServer;
            MySQLUserid = instance.MySQLUserid;
            MySQLPassword = instance.MySQLPassword;
            DatabaseName = instance.DatabaseName;
            clockInterval = instance.clockInterval;
            enabled = instance.enabled;
            flowURL = instance.flowURL;
            contentGroup = instance.contentGroup;
            gamestartAdjust = instance.gameStartAdjust;
            leagues = instance.leagues;
            onAirTimeEnabled = instance.onAirTimeEnabled;
            onAirTime = instance.onAirTime;
            expiryTime = instance.expiryTime;
            statsURL = instance.statsURL;
            statsLogin = instance.statsLogin;
            statsPassword = instance.statsPassword;
            formatFile = instance.formatFile;
            PopulateLeagues(instance.leagues);
        }

        public string instance
        {
            set
            {
                // Assigning the text box fires textBoxInstance_TextChanged, which is not guarded
                // by ignoreEvents and sets the same name again.
                textBoxInstance.Text = Text = value;
                instanceName = value;
            }
        }

        private void PopulateLeagues(string leagues)
        {
            // Leagues are stored '|'-separated. Empty parts are skipped, so "NFL||NBA|" adds two
            // rows.
            string[] l = leagues.Split('|');
            foreach (string e in l)
            {
                if (e.Length > 0)
                {
                    gridLeagues.Rows.Add(new object[] { e });
                }
            }
        }

        private const string FORMAT_DIR = "formats";
        private void PopulateFormats(string formatFile)
        {
            // Without a "formats" folder the combo stays empty, and the saved formatFile is passed
            // on unchanged.
            if (Directory.Exists(FORMAT_DIR))
            {
                string[] files = Directory.GetFiles(FORMAT_DIR);
                for (int f = 0; f < files.Length; f++)
                {
                    // remove the formats folder name from the front
                    string file = files[f].Substring(FORMAT_DIR.Length + 1);
                    comboBoxFormat.Items.Add(file);
                }
            }

            ignoreEvents = true;
            // Setting Text selects the matching item only if such a file was listed. Otherwise
            // SelectedIndex stays -1 and the first file is used in its place.
            comboBoxFormat.Text = formatFile;
            if (comboBoxFormat.SelectedIndex < 0 && comboBoxFormat.Items.Count > 0)
            {
                comboBoxFormat.SelectedIndex = 0;
                // Updates both the field and the local parameter, so the SetStatusFormats call
                // below loads the file that is actually selected.
                this.formatFile = formatFile = comboBoxFormat.Text;
            }
            ignoreEvents = false;

            statusFormats.SetStatusFormats(formatFile);
        }

        /// <summary>
        /// Rebuilds the '|'-joined league list from the grid. Each cell is trimmed, null becomes
        /// empty, duplicates and empties are dropped, and the order of first appearance is kept.
        /// For example, rows " NFL", "NBA", "NFL", "" build "|NFL|NBA", and dropping the leading
        /// bar gives "NFL|NBA".
        /// </summary>
        private string FormatLeagues()
        {
            HashSet<string> leagues = new HashSet<string>();
            string listLeagues = string.Empty;

            for (int r = 0; r < gridLeagues.Rows.Count; r++)
            {
                string v = ((string)gridLeagues.Rows[r].Cells[0].Value ?? string.Empty).Trim();
                if (!leagues.Contains(v))
                {
                    leagues.Add(v);
                    if (v.Length > 0)
                    {
                        listLeagues += "|" + v;
                    }
                }
            }
            if (listLeagues.Length > 0)
            {
                listLeagues = listLeagues.Remove(0, 1);
            }
            return listLeagues;
        }
 
        /// <summary>
        /// Builds a fresh worker connection from the current locked settings. The connect timeout
        /// is 30 s and the command timeout 60 s. The shared dbCommand is then pointed at it.
        /// </summary>
        private void DBInit()
        {
            string str = string.Format(
                "data source={0};user id={1};password={2};database={3};port={4};Connect Timeout=30;Default Command Timeout=60;CharSet=utf8mb4;SSL Mode=None", 
                MySQLServer, MySQLUserid, MySQLPassword, DatabaseName, MySQLPort);
            dbConn = new MySql.Data.MySqlClient.MySqlConnection(str);
            dbCommand.CommandType = System.Data.CommandType.Text;
            dbCommand.Connection = dbConn;
        }

        /// <summary>
        /// Opens the connection only if it is not already open. A failure is logged and reported as
        /// false rather than thrown.
        /// </summary>
        private bool DBConnect()
        {
            try
            {
                if (dbConn.State != System.Data.ConnectionState.Open)
                {
                    dbConn.Open();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Warning, instanceName + ": Error connecting to the database: " + ex.Message);
                return false;
            }
            return true;
        }

        public bool DBDisconnect()
        {
            try
            {
                dbConn.Close();
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Warning, instanceName + ": Error disconnecting from the database: " + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The same connection string as DBInit, but for the UI-side connection and command, so UI
        /// checks never touch the worker's connection.
        /// </summary>
        private void DBInitGUI()
        {
            string str = string.Format(
                "data source={0};user id={1};password={2};database={3};port={4};Connect Timeout=30;Default Command Timeout=60;CharSet=utf8mb4;SSL Mode=None",
                MySQLServer, MySQLUserid, MySQLPassword, DatabaseName, MySQLPort);
            dbConnGUI = new MySql.Data.MySqlClient.MySqlConnection(str);
            dbCommandGUI.CommandType = System.Data.CommandType.Text;
            dbCommandGUI.Connection = dbConnGUI;
        }

        private bool DBConnectGUI()
        {
            try
            {
                if (dbConnGUI.State != System.Data.ConnectionState.Open)
                {
                    dbConnGUI.Open();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Warning, instanceName + ": Error connecting to the database: " + ex.Message);
                return false;
            }
            return true;
        }

        public bool DBDisconnectGUI()
        {
            try
            {
                dbConnGUI.Close();
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Warning, instanceName + ": Error disconnecting from the database: " + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the play/pause state. Image 3 shows while enabled and image 0 while paused, and a
        /// heartbeat is sent only if the database is reachable.
        /// </summary>
        private void ToggleEnabledStatus(bool ok)
        {
            enabled = ok;
            if (ok)
            {
                radButtonPlayPause.ImageIndex = 3;
                if (dbOK) agentStatus.HeartBeat(true, "Datafeed Active", 5);
            }
            else
            {
                radButtonPlayPause.ImageIndex = 0;
                if (dbOK) agentStatus.HeartBeat(true, "Datafeed Inactive", 5);
            }
            // The countdown and Read Now run only when the database is up and the feed is enabled.
            // The format list is locked while reading is switched on.
            timerDatafeed.Enabled = radButtonReadNow.Enabled = dbOK && enabled;
            comboBoxFormat.Enabled = !enabled;

        }

        /// <summary>
        /// Records whether the database is reachable. On success it also rebuilds agentStatus,
        /// looks up the data source ID and reloads the hub list through dbConnGUI. That connection
        /// must still be open, which is why callers disconnect only after this call.
        /// </summary>
        private void ToggleDBStatus(bool ok)
        {
            dbOK = ok;
            if (ok)
            {
                agentStatus = new AgentStatus(MySQLServer, MySQLPort, DatabaseName, MySQLUserid, MySQLPassword);
                agentStatus.ModuleName = "Sports";
                pictureBoxDBStatus.Image = imageListStatus.Images[0];
                if (enabled)
                {
                    agentStatus.HeartBeat(true, "Datafeed Active", 5);
                }
                else
                {
                    agentStatus.HeartBeat(true, "Datafeed Inactive", 5);
                }
                // Reset first, so a failed lookup below leaves 0 in UpdateDB instead of the
                // previous ID.
                dataSourceID = 0;
                try
                {
                    SourceTracking st = new SourceTracking(dbConnGUI, "");
                    dataSourceID = st.GetSourceId("Stats", "Stats", SourceTracking.SourceType.DataFeed, "https://stats.com");
                }
                catch (Exception ex)
                {
                    ErrorLog.Log(ErrorLogType.Warning, instanceName + ": ToggleDBStatus(): " + ex.Message);
                }
                // Rebuilds the hub list from scratch, with "Global" always first.
                comboBoxContentGroup.Items.Clear();
                contentGroups.Clear();
                comboBoxContentGroup.Items.Add("Global");
                contentGroups.Add("Global", null);
                dbCommandGUI.CommandText = "SELECT ID, hub_name FROM sr_users_hub";
                MySqlDataReader reader = dbCommandGUI.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        string key = reader.GetString(1);
                        // A hub_name that stands twice is listed once, with the first row's ID.
                        if (contentGroups.ContainsKey(key)) continue;
                        contentGroups.Add(key, reader.GetInt32(0));
                        comboBoxContentGroup.Items.Add(key);
                    }
                }
                reader.Close();
                // Restores the saved hub. If the name is no longer in the list, "Global" is
                // chosen. Either selection fires comboBoxContentGroup_SelectedIndexChanged, which
                // sets hubID and hubClause.
                comboBoxContentGroup.Text = contentGroup;
                if (comboBoxContentGroup.SelectedIndex < 0)
                {
                    comboBoxContentGroup.Text = "Global";
                }
            }
            else
            {
                pictureBoxDBStatus.Image = imageListStatus.Images[1];
            }
            // While the database is down, the retest timer (every 300000 ms, five minutes) keeps
            // trying in the background.
            timerTestDatabase.Enabled = !dbOK;
            comboBoxContentGroup.Enabled = dbOK;
            // While a read runs, its completed handler restarts the countdown and Read Now.
            timerDatafeed.Enabled = radButtonReadNow.Enabled = dbOK && enabled && !bgWorkerDatafeed.IsBusy;
        }

        /// <summary>
        /// Runs on the UI thread and blocks it until the connect attempt ends. It first copies the
        /// Setup fields into the locked settings so the new connection uses them.
        /// </summary>
        private void radButtonTestDBConnect_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            MySQLServer = textBoxMysqlServer.Text;
            DatabaseName = textBoxMysqlDatabase.Text;
            MySQLUserid = textBoxMysqlUserid.Text;
            MySQLPassword = textBoxMysqlPassword.Text;
            MySQLPort = (int)numericUpDownMySQLPort.Value;
            DBInitGUI();
            if (!DBConnectGUI())
            {
                ToggleDBStatus(false);
                MessageBox.Show("Could not connect to database.");
            }
            else
            {
                // Called before DBDisconnectGUI, because ToggleDBStatus reads the hub table over
                // the still-open connection.
                ToggleDBStatus(true);
                MessageBox.Show("Successful connection to database.");
                DBDisconnectGUI();
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs once a second. When the countdown reaches 0, it stops the timer, disables both
        /// buttons, gathers the leagues and hands them to the worker. The completed handler
        /// restarts the countdown.
        /// </summary>
        private void timerDatafeed_Tick(object sender, EventArgs e)
        {
            clockSeconds = clockSeconds - 1;
            if (clockSeconds == 0)
            {
                timerDatafeed.Stop();
                radButtonPlayPause.Enabled = radButtonReadNow.Enabled = false;
                errMsg = "Reading Feed";
                textBoxStatus.Text = string.Format("{0}  {1}", DateTime.Now.ToLongTimeString(), errMsg);
                // Cleared only after the "Reading Feed" text is shown, so the worker starts with
                // no error recorded.
                errMsg = string.Empty;
                HashSet<string> listLeagues = new HashSet<string>();

                for (int r = 0; r < gridLeagues.Rows.Count; r++)
                {
                    string v = ((string)gridLeagues.Rows[r].Cells[0].Value ?? string.Empty).Trim();
                    if (v.Length > 0 && !listLeagues.Contains(v))
                    {
                        // The set holds upper-case names, so "nfl" and "NFL" in the grid produce a
                        // single fetch of "NFL".
                        listLeagues.Add(v.ToUpper());
                    }
                }

                bgWorkerDatafeed.RunWorkerAsync(listLeagues);
            }
        }

        /// <summary>
        /// Runs on the UI thread after a read. The outcome goes to the heartbeat and the status
        /// box, and the countdown restarts from clockInterval only if the database is still up and
        /// the feed still enabled.
        /// </summary>
        private void bgWorkerDatafeed_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (errMsg.Length == 0)
            {
                errMsg = "Feed read successfully.";
                if (dbOK) agentStatus.HeartBeat(true, errMsg, 5);
            }
            else
            {
                if (dbOK) agentStatus.HeartBeat(false, errMsg, 5);
            }
            textBoxStatus.Text = string.Format("{0}  {1}", DateTime.Now.ToLongTimeString(), errMsg);
            if (dbOK && enabled)
            {
                clockSeconds = clockInterval;
                timerDatafeed.Start();
                radButtonReadNow.Enabled = true;
            }
            radButtonPlayPause.Enabled = true;
        }

        /// <summary>
        /// Runs on a background thread with its own connection. If the connect fails, the failure
        /// is only logged and ReadFeed is skipped.
        /// </summary>
        private void bgWorkerDatafeed_DoWork(object sender, DoWorkEventArgs e)
        {
            HashSet<string> listLeagues = (HashSet<string>)e.Argument;
            DBInit();
            if (DBConnect())
            {
                ReadFeed(listLeagues);
                DBDisconnect();
            }
        }

        /// <summary>
        /// Prepares three parameterised commands on dbConn and gives them to UpdateDB's static
        /// fields. It then fetches, parses and stores each league in turn, and disposes the
        /// commands at the end. A failure while preparing stops the whole read, while a failure for
        /// one league only records errMsg and moves on to the next.
        /// </summary>
        private void ReadFeed(HashSet<string> listLeagues)
        {
            try
            {
                // update the tables with new data (these runs faster if prepared once for all iterations)
                UpdateDB.dbCommandUpdateGame = new MySql.Data.MySqlClient.MySqlCommand(
                    "UPDATE score SET hscore=@hscore, vscore=@vscore, status=@status, gameState=@gameState WHERE ID=@id", dbConn);
                // The values here are placeholders that fix each parameter's name before Prepare.
                // UpdateDB sets the real values for every row.
                UpdateDB.dbCommandUpdateGame.Parameters.AddWithValue("@hscore", string.Empty);
                UpdateDB.dbCommandUpdateGame.Parameters.AddWithValue("@vscore", string.Empty);
                UpdateDB.dbCommandUpdateGame.Parameters.AddWithValue("@status", string.Empty);
                UpdateDB.dbCommandUpdateGame.Parameters.AddWithValue("@gameState", string.Empty);
                UpdateDB.dbCommandUpdateGame.Parameters.AddWithValue("@id", 0);
                UpdateDB.dbCommandUpdateGame.Prepare();

                UpdateDB.dbCommandUpdateTag = new MySql.Data.MySqlClient.MySqlCommand(
                    "UPDATE score_tag SET value=@value WHERE scoreID=@id AND `key`=@key", dbConn);
                UpdateDB.dbCommandUpdateTag.Parameters.AddWithValue("@key", string.Empty);
                UpdateDB.dbCommandUpdateTag.Parameters.AddWithValue("@value", string.Empty);
                UpdateDB.dbCommandUpdateTag.Parameters.AddWithValue("@id", 0);
                UpdateDB.dbCommandUpdateTag.Prepare();

                UpdateDB.dbCommandInsertTag = new MySql.Data.MySqlClient.MySqlCommand(
                    "INSERT INTO score_tag (scoreID, `key`, `value`, `type`) VALUES (@id, @key, @value, @type)", dbConn);
                UpdateDB.dbCommandInsertTag.Parameters.AddWithValue("@key", string.Empty);
                UpdateDB.dbCommandInsertTag.Parameters.AddWithValue("@value", string.Empty);
                UpdateDB.dbCommandInsertTag.Parameters.AddWithValue("@type", string.Empty);
                UpdateDB.dbCommandInsertTag.Parameters.AddWithValue("@id", 0);
                UpdateDB.dbCommandInsertTag.Prepare();

                // UpdateDB works on the worker's connection and command through these static
                // fields.
                UpdateDB.dbConn = dbConn;
                UpdateDB.dbCommand = dbCommand;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                ErrorLog.Log(ErrorLogType.Warning, instanceName + ": ReadFeed(): " + errMsg);
                return;
            }

            foreach (string league in listLeagues)
            {
                try
                {
                    var client = new RestClient(string.Format(URL, statsURL, league));
                    client.Authenticator = new SimpleAuthenticator("username", statsLogin, "password", statsPassword);
                    // Five seconds per league request. A timeout comes back as an unsuccessful
                    // response, not as an exception.
                    client.Timeout = 5000;
                    var request = new RestRequest(Method.GET);
                    request.AddHeader("Authorization", "Basic <base64-credentials>");
                    IRestResponse response = client.Execute(request);

                    if (response.IsSuccessful == false)
                    {
                        // A "Not Found" status is skipped without recording an error, so a league
                        // with no live file does not mark the read as failed.
                        if (response.StatusDescription != null && response.StatusDescription == "Not Found")
                        {
                            continue;
                        }
                        // The transport status comes first, then the HTTP description if there is
                        // one. errMsg keeps only the most recent failure across leagues.
                        errMsg = string.Format("{0}", response.ResponseStatus);
                        if (response.StatusDescription != null)
                        {
                            errMsg += " - " + response.StatusDescription;
                        }
                        ErrorLog.Log(ErrorLogType.Warning, instanceName + ": ReadFeed(): " + league + " - " + errMsg);
                        continue;
                    }
                    string xmlString = response.Content;

                    List<Game> games = XMLParser.ParseScores(instanceName, xmlString, statusFormats);
                    if (games.Count > 0)
                    {
                        int? hub;
                        string clause;
                        // Reads hubID and hubClause together under the lock, so the pair matches
                        // even if the hub selection changes during the read.
                        lock (locker) { hub = hubID; clause = hubClause; }
                        UpdateDB.UpdateGames(instanceName, games, hub, clause);
                    }
                }
                catch (Exception ex)
                {
                    errMsg = ex.Message;
                    ErrorLog.Log(ErrorLogType.Warning, instanceName + ": ReadFeed(): " + errMsg);
                }
            }
            // Errors during disposal are ignored, so cleanup cannot overwrite errMsg.
            try
            {
                UpdateDB.dbCommandInsertTag.Dispose();
                UpdateDB.dbCommandUpdateTag.Dispose();
                UpdateDB.dbCommandUpdateGame.Dispose();
            }
            catch { } 
        }

        private void radButtonReadNow_Click(object sender, EventArgs e)
        {
            // Setting 1 means the direct tick call below decrements to 0 and starts a read at
            // once.
            clockSeconds = 1;
            timerDatafeed_Tick(null, null);
        }

        /// <summary>
        /// Tries the UI connection at startup without blocking the form. The result is judged only
        /// by the connection state in the completed handler.
        /// </summary>
        private void bgWorkerLoading_DoWork(object sender, DoWorkEventArgs e)
        {
            DBInitGUI();
            DBConnectGUI();
        }

        private void bgWorkerLoading_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (dbConnGUI.State == System.Data.ConnectionState.Open)
            {
                ToggleDBStatus(true);
                DBDisconnectGUI();
            }
            else
            {
                ToggleDBStatus(false);
            }
            // Reapplies the saved enabled flag now that dbOK is known, which starts the countdown
            // if both allow it.
            ToggleEnabledStatus(enabled);
        }

        private void numericUpDownDatafeedInterval_ValueChanged(object sender, EventArgs e)
        {
            if (ignoreEvents) return;
            // A new interval also restarts the current countdown from the new value.
            clockInterval = (int)numericUpDownDatafeedInterval.Value;
            clockSeconds = clockInterval;
        }

        private void textBoxInstance_TextChanged(object sender, EventArgs e)
        {
            // Keeps the instance name and the window title in step with the text box.
            instanceName = Text = textBoxInstance.Text;
        }

        /// <summary>
        /// Reads the database location, name and port from the Flow preferences at the entered URL.
        /// Only if all three are present and the port parses does it fill the Setup fields and run
        /// the connection test. The user id and password are left as they are.
        /// </summary>
        private void radButtonGetDBInfo_Click(object sender, EventArgs e)
        {
            if (textBoxFlowURL.Text.Length == 0)
            {
                MessageBox.Show("Please enter a Flow URL");
                return;
            }
            flowURL = textBoxFlowURL.Text;
            FlowConnect fc = new FlowConnect(flowURL);
            if (fc != null)
            {
                ICollection<FlowPreferenceItem> preferences = fc.GetPreferences();
                string host = preferences.GetValue("DBLocation");
                string name = preferences.GetValue("DBName");
                int port = 3306;
                string s = preferences.GetValue("DBPort");
                if (host.Length > 0 && name.Length > 0 && int.TryParse(s, out port))
                {
                    textBoxMysqlServer.Text = host;
                    textBoxMysqlDatabase.Text = name;
                    numericUpDownMySQLPort.Value = port;
                    radButtonTestDBConnect.PerformClick();
                }
                else
                {
                    MessageBox.Show("Couldn't get attributes from that url");
                }
            }
            else
            {
                MessageBox.Show("Couldn't get attributes from that url");
            }
       }

        /// <summary>
        /// Stores the SQL fragment that UpdateDB appends to limit updates to the selected hub. The
        /// value comes from an integer taken from the database, and hubID and hubClause are set
        /// together under the lock, so the worker thread reads a matching pair.
        /// </summary>
        private void comboBoxContentGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            contentGroup = comboBoxContentGroup.Text;
            lock (locker)
            {
                // TryGetValue sets hubID to null for a name not in the map, which falls through to
                // the "IS NULL" clause.
                contentGroups.TryGetValue(contentGroup, out hubID);
                if (hubID != null) 
                { 
                    hubClause = string.Format(" AND hubID={0}", hubID); 
                }
                else 
                { 
                    hubClause = " AND hubID IS NULL"; 
                }
            }
        }

        private void numericUpDownGamestartAdjust_ValueChanged(object sender, EventArgs e)
        {
            if (ignoreEvents) return;
            gamestartAdjust = (int)numericUpDownGamestartAdjust.Value;
        }

        private void dateTimePickerOnAir_ValueChanged(object sender, EventArgs e)
        {
            if (ignoreEvents) return;
            onAirTime = dateTimePickerOnAir.Value;
        }

        private void dateTimePickerExpiry_ValueChanged(object sender, EventArgs e)
        {
            if (ignoreEvents) return;
            expiryTime = dateTimePickerExpiry.Value;
        }

        private void checkBoxOnairTime_CheckedChanged(object sender, EventArgs e)
        {
            if (ignoreEvents) return;
            // The on-air picker is enabled only while the on-air time is switched on.
            dateTimePickerOnAir.Enabled = onAirTimeEnabled = checkBoxOnairTime.Checked;
        }
 
        private void textBoxStatsLogin_TextChanged(object sender, EventArgs e)
        {
            if (ignoreEvents) return;
            statsLogin = textBoxStatsLogin.Text;
        }

        private void textBoxStatsPassword_TextChanged(object sender, EventArgs e)
        {
            if (ignoreEvents) return;
            statsPassword = textBoxStatsPassword.Text;
        }

        /// <summary>
        /// Loads the chosen format file at once. The combo is disabled while reading is enabled.
        /// </summary>
        private void comboBoxFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ignoreEvents) return;
            formatFile = comboBoxFormat.Text;
            statusFormats.SetStatusFormats(formatFile);
        }

        private void textBoxStatsURL_TextChanged(object sender, EventArgs e)
        {
            if (ignoreEvents) return;
            statsURL = textBoxStatsURL.Text;
        }

        private void numericUpDownMySQLPort_ValueChanged(object sender, EventArgs e)
        {
            if (ignoreEvents) return;
            MySQLPort = (int)numericUpDownMySQLPort.Value;
        }

        private void textBoxMysqlServer_TextChanged(object sender, EventArgs e)
        {
            if (ignoreEvents) return;
            MySQLServer = textBoxMysqlServer.Text;
        }

        private void textBoxMysqlDatabase_TextChanged(object sender, EventArgs e)
        {
            if (ignoreEvents) return;
            DatabaseName = textBoxMysqlDatabase.Text;
        }

        private void textBoxMysqlUserid_TextChanged(object sender, EventArgs e)
        {
            if (ignoreEvents) return;
            MySQLUserid = textBoxMysqlUserid.Text;
        }

        private void textBoxMysqlPassword_TextChanged(object sender, EventArgs e)
        {
            if (ignoreEvents) return;
            MySQLPassword = textBoxMysqlPassword.Text;
        }

        /// <summary>
        /// Skips a tick while a previous retest is still running, because a BackgroundWorker cannot
        /// be started twice.
        /// </summary>
        private void timerTestDatabase_Tick(object sender, EventArgs e)
        {
            if (!bgWorkerTestDatabase.IsBusy)
            {
                bgWorkerTestDatabase.RunWorkerAsync();
            }
        }

        private void bgWorkerTestDatabase_DoWork(object sender, DoWorkEventArgs e)
        {
            DBInitGUI();
            DBConnectGUI();
        }

        /// <summary>
        /// Only a success changes anything. A failed retest leaves dbOK false and the timer
        /// running.
        /// </summary>
        private void bgWorkerTestDatabase_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (dbConnGUI.State == System.Data.ConnectionState.Open)
            {
                ToggleDBStatus(true);
                DBDisconnectGUI();
            }
        }

        /// <summary>
        /// Unless the application is exiting, asks for confirmation, and answering No cancels the
        /// close.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Globals.exit) return;
            DialogResult result = MessageBox.Show("Are you sure you want to delete this instance?", "Delete Instance", MessageBoxButtons.YesNo);
            if (result == DialogResult.No) e.Cancel = true;
        }

        private void radButtonPlayPause_Click(object sender, EventArgs e)
        {
            // Toggles between enabled and paused.
            ToggleEnabledStatus(!enabled);
        }
    }
}
