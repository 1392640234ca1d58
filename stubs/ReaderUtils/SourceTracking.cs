// Stand-in for ReaderUtils' SourceTracking, a library of the program's maker that no registry
// serves, written from its callers: finds or adds a row of the source table
// (stubs/sql/readerutils.sql) on the connection it is handed.
using MySql.Data.MySqlClient;

namespace ReaderUtils
{
    public class SourceTracking
    {
        public enum SourceType { DataFeed }

        private readonly MySqlConnection connection;
        private readonly string tablePrefix;

        public SourceTracking(MySqlConnection connection, string tablePrefix)
        {
            this.connection = connection;
            this.tablePrefix = tablePrefix;
        }

        /// <summary>The ID of the source with this name and type, added first when absent.</summary>
        public int GetSourceId(string name, string description, SourceType type, string url)
        {
            using (MySqlCommand command = new MySqlCommand($"SELECT ID FROM {tablePrefix}source WHERE name=@name AND type=@type", connection))
            {
                command.Parameters.AddWithValue("@name", name);
                command.Parameters.AddWithValue("@type", type.ToString());
                object id = command.ExecuteScalar();
                if (id != null)
                {
                    return (int)id;
                }
                command.CommandText = $"INSERT INTO {tablePrefix}source (name, description, type, url) VALUES (@name, @description, @type, @url)";
                command.Parameters.AddWithValue("@description", description);
                command.Parameters.AddWithValue("@url", url);
                command.ExecuteNonQuery();
                return (int)command.LastInsertedId;
            }
        }
    }
}
