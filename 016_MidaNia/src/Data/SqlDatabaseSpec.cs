namespace MidaNia.Data
{
    /// <summary>
    /// Names one database on one SQL Server instance: machine, instance and database name.
    /// </summary>
    public class SqlDatabaseSpec
    {
        public SqlDatabaseSpec(string machineName, string instanceName, string databaseName)
        {
            MachineName = machineName;
            InstanceName = instanceName;
            DatabaseName = databaseName;
        }

        public string MachineName { get; set; }

        public string InstanceName { get; set; }

        public string DatabaseName { get; set; }

        /// <summary>
        /// "machine\instance", or the machine name alone for a default instance, as DbServer.ServerSpec
        /// gives it; empty when no machine is named.
        /// </summary>
        public string ServerSpec
        {
            get
            {
                if (string.IsNullOrEmpty(InstanceName))
                {
                    return MachineName ?? "";
                }
                return MachineName + "\\" + InstanceName;
            }
        }

        /// <summary>
        /// "machine\instance\database", or empty when no database is named.
        /// </summary>
        public string SqlDbSpec
        {
            get
            {
                if (string.IsNullOrEmpty(DatabaseName))
                {
                    return "";
                }
                return ServerSpec + "\\" + DatabaseName;
            }
        }
    }
}
