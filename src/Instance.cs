using System;

namespace dummyReader
{
    /// <summary>
    /// The saved settings of one FormMain window: FormMain.GetInstance() fills it and
    /// FormMain.Settings(Instance) reads it back.
    /// </summary>
    public class Instance
    {
        public string name;
        public string MySQLServer;
        public string MySQLUserid;
        public string MySQLPassword;
        public string DatabaseName;
        public int clockInterval;
        public bool enabled;
        public string flowURL;
        public string contentGroup;
        public int gameStartAdjust;
        public string leagues;
        public bool onAirTimeEnabled;
        public DateTime onAirTime;
        public DateTime expiryTime;
        public string statsURL;
        public string statsLogin;
        public string statsPassword;
        public string formatFile;
    }
}
