// Stand-in for ReaderUtils' AgentStatus, a library of the program's maker that no registry serves,
// written from its callers: records each module's latest heartbeat in the agent_status table
// (stubs/sql/readerutils.sql).
using System;
using BLSoft;
using MySql.Data.MySqlClient;

namespace ReaderUtils
{
    public class AgentStatus
    {
        private readonly string connectionString;

        public string ModuleName { get; set; }

        public AgentStatus(string server, int port, string database, string user, string password)
        {
            connectionString = string.Format(
                "data source={0};user id={1};password={2};database={3};port={4};Connect Timeout=30;Default Command Timeout=60;CharSet=utf8mb4;SSL Mode=None",
                server, user, password, database, port);
        }

        /// <summary>Opens its own connection; a failure is logged, not thrown.</summary>
        public void HeartBeat(bool ok, string message, int interval)
        {
            try
            {
                using (MySqlConnection connection = new MySqlConnection(connectionString))
                using (MySqlCommand command = new MySqlCommand(
                    "REPLACE INTO agent_status (module, ok, message, `interval`, time) VALUES (@module, @ok, @message, @interval, NOW())", connection))
                {
                    command.Parameters.AddWithValue("@module", ModuleName);
                    command.Parameters.AddWithValue("@ok", ok);
                    command.Parameters.AddWithValue("@message", message);
                    command.Parameters.AddWithValue("@interval", interval);
                    connection.Open();
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Warning, ModuleName + ": HeartBeat(): " + ex.Message);
            }
        }
    }
}
