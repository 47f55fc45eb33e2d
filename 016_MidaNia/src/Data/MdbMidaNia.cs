/*
 * Opens an existing Access database file and reads what later calls need: its path, an optional
 * companion job-images file, and a schema version. The constructor throws if the file is missing
 * or cannot be read as such a database, so any instance that exists holds a readable file. Upgrade
 * and compaction run the external TsMdbUtil.exe from the directory of this assembly. Each one
 * passes an option and the quoted file path, waits for the tool to finish, and treats any exit
 * code other than 0 as failure.
 */
using System;
using System.Reflection;
using System.IO;
using System.Diagnostics;
using System.Data.OleDb;
using MidaNia.Properties;
using System.Windows.Forms;

namespace MidaNia.Data
{
    public class MdbMidaNia
    {
        #region constants
        private const string TMU_TS_MDB_UTIL_APP_NAME = "TsMdbUtil.exe";
        private const string TMU_UPGRADE_OPT = "/UpgradeTo102";
        private const string TMU_COMPACT_OPT = "/Compact";
        private const int TMU_EXIT_CODE_SUCCESS = 0;
        #endregion

        #region Class Members
        private string tsMdbFile;
        private string tsJbiMdbFile; //job images
        private int tsSchemaVersion;
        #endregion

        #region Constructors
        public MdbMidaNia(string tsMdbPath)
        {
            FileInfo tsMdbFileInfo = new FileInfo(tsMdbPath);
            if (false == tsMdbFileInfo.Exists)
            {
                throw new FileNotFoundException(Resources.TSD_TS_MDB_NOT_FOUND, tsMdbPath);
            }

            tsMdbFile = tsMdbPath;
            // The companion name is made by prefixing the file name, so "C:\data\ts.mdb" gives
            // "C:\data\Jbi_ts.mdb"; if that file is absent, TsJbiMdbFile stays null.
            string tsJbiMdbPath = Path.GetDirectoryName(tsMdbFile) + "\\Jbi_" + Path.GetFileName(tsMdbFile);
            FileInfo tsJbiMdbFileInfo = new FileInfo(tsJbiMdbPath);
            if (tsJbiMdbFileInfo.Exists)
            {
                tsJbiMdbFile = tsJbiMdbPath;
            }

            //Init Schema Version
            try
            {
                OleDbConnection connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + tsMdbFile + ";");
                connection.Open();
                string sqlCmd = "SELECT * FROM [ObtaVex Version]";
                OleDbCommand getVersionCmd = new OleDbCommand(sqlCmd, connection);
                OleDbDataReader reader = getVersionCmd.ExecuteReader();
                // An empty version table leaves the schema version at 0; otherwise only the first
                // column of the first row is read, and it must be a 16-bit integer.
                if (reader.HasRows)
                {
                    reader.Read();
                    tsSchemaVersion = reader.GetInt16(0);
                }
                reader.Close();
                connection.Close();
            }
            catch (Exception)
            {
                // Any failure here, whether opening, a missing table or a wrong column type,
                // becomes the same invalid-database message.
                throw new Exception(Resources.TSD_NOT_A_VALID_TS_MDB);
            }
        }
        #endregion

        #region Public Methods
        public string TsMdbFile
        {
            get
            {
                return tsMdbFile;
            }
        }

        public string TsJbiMdbFile
        {
            get
            {
                return tsJbiMdbFile;
            }
        }

        public int TsSchemaVersion
        {
            get
            {
                return tsSchemaVersion;
            }

        }

        public void UpgradeTo102()
        {
            string tmuAppPath;
            // The tool must sit beside the first module of the executing assembly.
            tmuAppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);

            // Run the TsMdbUtil application
            Process tmuProcess = Process.Start(tmuAppPath + "\\" + TMU_TS_MDB_UTIL_APP_NAME, TMU_UPGRADE_OPT + " \"" + TsMdbFile + "\"");
            // Blocks without a timeout until the tool exits, so the caller's thread waits for the
            // whole upgrade.
            tmuProcess.WaitForExit();

            if (tmuProcess.ExitCode != TMU_EXIT_CODE_SUCCESS)
            {
                throw new System.Exception(Resources.TSD_TS_MDB_UPGRADE_FAILED);
            }
        }

        public void Compact()
        {
            string tmuAppPath;
            tmuAppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);

            // Run the TsMdbUtil application
            Process tmuProcess = Process.Start(tmuAppPath + "\\" + TMU_TS_MDB_UTIL_APP_NAME, TMU_COMPACT_OPT + " \"" + TsMdbFile + "\"");
            tmuProcess.WaitForExit();

            if (tmuProcess.ExitCode != TMU_EXIT_CODE_SUCCESS)
            {
                throw new System.Exception(Resources.TSD_TS_MDB_COMPACT_FAILED);
            }
        }
        #endregion
    }
}
