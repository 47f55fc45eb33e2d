/*
 * Static helpers that find SQL Server instances and manage the database settings held in CamConfig
 * records and the registry. The active connection string is stored in record 284, and the machine,
 * instance and database names are pulled out of it with plain case-insensitive substring searches.
 * SetTsDb writes strings in the Server=machine\instance form that those searches expect. The
 * default server comes from current-user registry values, with a fallback to the local
 * ECSQLEXPRESS instance. GetDefaultServer reads and clears the shared static flag
 * bLocalServerInstance, which affects every later call in the process.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Windows.Forms;
using System.Net;


using MidaNia.Cam;
using Microsoft.Win32;
using MidaNia.Data.Security;

namespace MidaNia.Data
{
    /// <summary>
    /// This class implements all the common functionality to initialize,
    /// create or open existing MidaNia database in Microsoft Sql server.
    /// </summary>
    public class TsManager
    {
        #region Public Methods
        /// <summary>
        /// Each call runs a fresh network enumeration; the result holds one DbServer per data
        /// source that answers, so it can be empty.
        /// </summary>
        public static List<DbServer> GetServerList()
        {
            List<DbServer> serverList = new List<DbServer>();
            DataTable dataSource = SqlDataSourceEnumerator.Instance.GetDataSources();
            foreach (DataRow row in dataSource.Rows)
            {
                // A default instance has no InstanceName; it is read as an empty string.
                DbServer dbSrv = new DbServer(
                    (String)row["ServerName"],
                    Convert.ToString(row["InstanceName"])
                    );

                serverList.Add(dbSrv);
            }

            return serverList;
        }

        /// <summary>
        /// Keeps only rows whose ServerName equals this host's name exactly; the comparison is
        /// case-sensitive, so "PC1" and "pc1" do not match.
        /// </summary>
        public static List<DbServer> GetLocalServerList()
        {
            List<DbServer> serverList = new List<DbServer>();
            string localMachineName = Dns.GetHostName();
            DataTable dataSource = SqlDataSourceEnumerator.Instance.GetDataSources();
            foreach (DataRow row in dataSource.Rows)
            {
                if (localMachineName == (string)row["ServerName"])
                {
                    DbServer dbSrv = new DbServer(
                        (string)row["ServerName"],
                        Convert.ToString(row["InstanceName"])
                        );

                    serverList.Add(dbSrv);
                }
            }

            return serverList;
        }

        public static String GetActiveFlatFileTsPath()
        {
            String path = "";
            CamConfig camConfig = new CamConfig();
            path = camConfig.GetConfigRecString(CamConfig.TSTORE_SUP_DIR_CFG_REC);

            return path;
        }

        public static string GetActiveTsDbSrvMachine()
        {
            string dbMachineName = "";
            string connStr = "";
            connStr = GetActiveTsConnString();
            // For "Provider=SQLNCLI10;Server=PC1\ECSQLEXPRESS;Database=Ts;" the name starts after
            // "Server=" and ends at the backslash, giving "PC1". If no backslash follows, the
            // result is "".
            int match1 = connStr.IndexOf("server=", StringComparison.OrdinalIgnoreCase);
            int idxMachineNameStart = 0;
            int idxMachineNameEnd = 0;
            if (match1 != -1)
            {
                idxMachineNameStart = match1 + ("server=".Length);
                idxMachineNameEnd = connStr.IndexOf('\\', idxMachineNameStart);

                if (idxMachineNameEnd != -1)
                {
                    dbMachineName = connStr.Substring(idxMachineNameStart, idxMachineNameEnd - idxMachineNameStart);
                }
            }

            return dbMachineName;
        }

        public static string GetActiveTsDbSrvInst()
        {
            string dbInstanceName = "";
            string connStr = "";
            connStr = GetActiveTsConnString();
            // Rebuilds "server=PC1\" and takes the text up to the next ';' or the end, giving
            // "ECSQLEXPRESS". The record is read again here and on each machine-name call, and an
            // empty machine name yields "".
            int match1 = connStr.IndexOf("server=" + GetActiveTsDbSrvMachine() + "\\", StringComparison.OrdinalIgnoreCase);
            int idxInstanceNameStart = 0;
            int idxInstanceNameEnd = 0;
            if (match1 != -1)
            {
                idxInstanceNameStart = match1 + ("server=" + GetActiveTsDbSrvMachine() + "\\").Length;
                idxInstanceNameEnd = connStr.IndexOf(';', idxInstanceNameStart);

                if (idxInstanceNameEnd != -1)
                {
                    dbInstanceName = connStr.Substring(idxInstanceNameStart, idxInstanceNameEnd - idxInstanceNameStart);
                }
                else
                {
                    dbInstanceName = connStr.Substring(idxInstanceNameStart);
                }
            }

            return dbInstanceName;
        }

        public static string GetActiveTsDbName()
        {
            string databaseName = "";
            string connStr = "";
            connStr = GetActiveTsConnString();
            // The first "database=" match wins; in the example above the value is "Ts".
            int match1 = connStr.IndexOf("database=", StringComparison.OrdinalIgnoreCase);
            int idxDatabaseNameStart = 0;
            int idxDatabaseNameEnd = 0;
            if (match1 != -1)
            {
                idxDatabaseNameStart = match1 + ("database=".Length);
                idxDatabaseNameEnd = connStr.IndexOf(';', idxDatabaseNameStart);

                if (idxDatabaseNameEnd != -1)
                {
                    databaseName = connStr.Substring(idxDatabaseNameStart, idxDatabaseNameEnd - idxDatabaseNameStart);
                }
                else
                {
                    databaseName = connStr.Substring(idxDatabaseNameStart);
                }
            }

            return databaseName;
        }

        /// <summary>
        /// Each of the three helpers reads record 284 on its own, so the spec is built from several
        /// separate reads.
        /// </summary>
        public static SqlDatabaseSpec GetActiveTsDbSpec()
        {
            string machineName = GetActiveTsDbSrvMachine();
            string instanceName = GetActiveTsDbSrvInst();
            string databaseName = GetActiveTsDbName();

            return new SqlDatabaseSpec(machineName, instanceName, databaseName);
        }

        public static ISqlSrvCredentials GetActiveTsDbCredentials()
        {
            //exposes credentials for Sql Server or Windows Authentication, so this method can be used for registering an 
            //additional machine, or refreshing credentials that have been changed.

            ISqlSrvCredentials authCredentials = null;

            string connString = GetActiveTsConnString();
            if (connString.Length > 0)
            {
                authCredentials = SqlSrvCredentialsFactory.GetCredentialsFromConnectionStr(connString); 
            }
            else
            {
                authCredentials = new WorkgroupSqlSrvCredentials();  //use Window Integrated autentication if no DB is specified
            }

            return authCredentials;
        }

        public static string GetActiveTsConnString()
        {
            string connStr = "";
            CamConfig camConfig = new CamConfig();
            connStr = camConfig.GetConfigRecString(CamConfig.TSTORE_SVR_CFG_REC);

            return connStr;
        }

        public static string GetActiveTsSupFolder()
        {
            string folderStr = "";
            CamConfig camConfig = new CamConfig();
            folderStr = camConfig.TStoreDirectory;

            return folderStr;
        }

        public static void SetActiveTsDb(string serverName, string instanceName, string dbName, ISqlSrvCredentials authCredentials)
        {
            SetTsDb(CamConfig.TSTORE_SVR_CFG_REC, serverName, instanceName, dbName, authCredentials);
        }

        public static void SetDefaultTsDb(string serverName, string instanceName, string dbName, ISqlSrvCredentials authCredentials)
        {
            SetTsDb(CamConfig.DEFAULT_TSTORE_SVR_CFG_REC, serverName, instanceName, dbName, authCredentials);
        }

        private static void SetTsDb(short nKey, string serverName, string instanceName, string dbName, ISqlSrvCredentials authCredentials)
        {
            CamConfig camConfig = new CamConfig();
            // With ("PC1", "ECSQLEXPRESS", "Ts") this gives
            // "Provider=SQLNCLI10;Server=PC1\ECSQLEXPRESS;Database=Ts;DataTypeCompatibility=80;".
            // The backslash is added even when the instance is empty, and the parsers above need
            // it to find the machine name.
            string connStr = "Provider=SQLNCLI10;Server=" + serverName + "\\" + instanceName + ";Database=" + dbName + ";DataTypeCompatibility=80;";   
            
            // The credentials object returns the string that is stored, so any authentication
            // settings it adds end up in the record.
            connStr = authCredentials.PersistToAdoConnectionString(connStr);

            camConfig.PutConfigRecString(nKey, connStr);
        }

        public static void SetActiveTsSupFolder(string path)
        {
            CamConfig camConfig = new CamConfig();
            camConfig.TStoreDirectory = path;
        }

        public static DbServer GetDefaultServer()
        {
            DbServer defServer;

            string sMachineName = "";
            string sInstanceName = "";

            CamConfig camConfig = new CamConfig();
            // RegistryHive.CurrentUser is a negative int, so unchecked is needed to turn it into
            // 0x80000001, the same value as CamConfig.HKEY_CURRENT_USER.
            sMachineName = camConfig.GetRegistryString(unchecked((uint)RegistryHive.CurrentUser), "MidaNia", "Default Machine");
            sInstanceName = camConfig.GetRegistryString(unchecked((uint)RegistryHive.CurrentUser), "MidaNia", "Default Instance");

            // With no saved machine, the local host and ECSQLEXPRESS are used, and any saved
            // instance is ignored.
            if (string.IsNullOrEmpty(sMachineName))
            {
                sMachineName = Dns.GetHostName();
                sInstanceName = "ECSQLEXPRESS";
            }

            defServer = new DbServer(sMachineName, sInstanceName);
            // Once the static flag has been cleared, every server this method builds is marked
            // Disabled.
            if (!bLocalServerInstance)
            {
                defServer.Disabled = true;
            }
            if (defServer.CanConnect)
            {
                return defServer;
            }
            else
            {
                // The local ECSQLEXPRESS fallback is tried only when the first candidate was not
                // already that instance; if it connects, it is saved back to the registry as the
                // new default.
                bool bLocal = (sMachineName == Dns.GetHostName()) && (sInstanceName == "ECSQLEXPRESS");
                if (bLocal == false)
                {
                    sMachineName = Dns.GetHostName();
                    sInstanceName = "ECSQLEXPRESS";

                    defServer = new DbServer(sMachineName, sInstanceName);
                    if (!bLocalServerInstance)
                    {
                        defServer.Disabled = true;
                    }
                    if (defServer.CanConnect)
                    {
                        SetDefaultServer(defServer);
                        return defServer;
                    }
                }
            }
            // Reached when no candidate connects; the last candidate is returned marked Disabled,
            // and the flag is cleared for the rest of the process.
            defServer.Disabled = true;
            bLocalServerInstance = false;
            return defServer;
        }

        /// <summary>
        /// Writes the two registry values that GetDefaultServer reads back.
        /// </summary>
        public static void SetDefaultServer(DbServer defServer)
        {
            CamConfig camConfig = new CamConfig();
            camConfig.PutRegistryString(unchecked((uint)RegistryHive.CurrentUser), "MidaNia", "Default Machine", defServer.MachineName);
            camConfig.PutRegistryString(unchecked((uint)RegistryHive.CurrentUser), "MidaNia", "Default Instance", defServer.InstanceName);
        }
        #endregion

        #region data members
        /// <summary>
        /// Shared by the whole process and starts true; in this code only GetDefaultServer clears
        /// it, but it is public and writable anywhere.
        /// </summary>
        public static bool bLocalServerInstance = true;
        #endregion

    }
}
