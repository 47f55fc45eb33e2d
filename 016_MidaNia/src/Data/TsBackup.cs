using System;
using System.Data.SqlClient;
using System.IO;
using MidaNia.Properties;

namespace MidaNia.Data
{
    /// <summary>
    /// Represents a MidaNia database backup file on disk.
    /// </summary>
    public class TsBackup
    {
        /// <summary>
        /// File version information
        /// </summary>
        uint schemaMajorVer, schemaMinorVer;
        string LogicalDbName, LogicalLogName;

        /// <summary>
        /// Full path of the backup file
        /// </summary>
        string filePath = "", tempFilePath = "";

        WaTempFolder TempFolder = new WaTempFolder();
        string databaseName = "";

        /// <summary>
        /// Constructor - Opens up a TsBackup on an existing backup file.
        /// </summary>
        public TsBackup(string backupFilePath, DbServer dbServer)
        {
            filePath = backupFilePath;
            tempFilePath = TempFolder.FolderPath + Path.GetFileName(filePath);
            // The backup is copied into the temp folder and every RESTORE statement reads that
            // copy, never the file at FilePath. File.Copy throws if a file with the same name is
            // already in the temp folder.
            File.Copy(filePath, tempFilePath);
            // Metadata is read before logical names, so a file whose description lacks the
            // MidaNia prefix is rejected before its file list is read.
            ReadBackupMetadata(dbServer);
            ExtractLogicalNames(dbServer);
        }

        /// <summary>
        /// Restore an instance of MidaNiaDb, and return it.
        /// </summary>
        public MidaNiaDb Restore(string destDbName, DbServer destServer)
        {
            MidaNiaDb restoredDb = null;
            try
            {
                // Close all the active connections
                SqlConnection.ClearAllPools();
                SqlConnection DbConnection = new SqlConnection(destServer.ConnectionString);

                DbConnection.Open();

                // Perform the meat of the restore operation
                string sRestoreDB = @"RESTORE DATABASE @destDbName FROM DISK=@diskPath WITH MOVE @logicalDbName TO @dataFilePath, MOVE @logicalLogName TO @logFilePath, CHECKSUM, STOP_ON_ERROR, RECOVERY, REPLACE";
                SqlCommand cmdRestoreDB = new SqlCommand(sRestoreDB, DbConnection);
                cmdRestoreDB.Parameters.AddWithValue("@destDbName", destDbName);
                cmdRestoreDB.Parameters.AddWithValue("@diskPath", tempFilePath);
                // If either logical name was never found, an empty string is passed and the MOVE
                // clause makes the server reject the restore.
                cmdRestoreDB.Parameters.AddWithValue("@logicalDbName", LogicalDbName ?? "");
                // Data and log files are named after the destination database, e.g. "Tools2" gives
                // Tools2.mdf and Tools2_log.ldf in the server's data folder.
                cmdRestoreDB.Parameters.AddWithValue("@dataFilePath", destServer.DbDataDirPath + "\\" + destDbName + ".mdf");
                cmdRestoreDB.Parameters.AddWithValue("@logicalLogName", LogicalLogName ?? "");
                cmdRestoreDB.Parameters.AddWithValue("@logFilePath", destServer.DbDataDirPath + "\\" + destDbName + "_log.ldf");
                cmdRestoreDB.CommandTimeout = 300; // 5 minutes
                cmdRestoreDB.ExecuteNonQuery();

                DbConnection.Close();

                // A temp folder that cannot be deleted must not fail a restore that has already
                // succeeded.
                try
                {
                    TempFolder.Delete();
                }
                catch (Exception)
                {
                }
                // The restored database takes the schema version read from the backup header, not
                // from the database itself.
                restoredDb = new MidaNiaDb(destDbName, destServer, SchemaMajorVer, SchemaMinorVer);
                restoredDb.GrantWgUserAccess();
            }
            catch (Exception exception)
            {
                // Every failure, including a failure to grant access after the restore, surfaces
                // as a DataException wrapping the original.
                throw new DataException(exception);
            }
            return restoredDb;
        }

        /// <summary>
        /// Full path of the backup file
        /// </summary>
        public string FilePath { get { return filePath; } }
        public uint SchemaMajorVer { get { return schemaMajorVer; } }
        public uint SchemaMinorVer { get { return schemaMinorVer; } }
        /// <summary>
        /// Name of the database the backup was taken from. It is empty until the header has been
        /// read.
        /// </summary>
        public string DatabaseName { get { return databaseName; } }


        /// <summary>
        /// Extract the Logical names for the database and log folders.
        /// </summary>
        private void ExtractLogicalNames(DbServer destServer)
        {
            // Get the connection object using the arguments
            SqlConnection DbConnection = new SqlConnection(destServer.ConnectionString);

            DbConnection.Open();

            // Run the SQL query
            string sGetFileInfo = "RESTORE FILELISTONLY FROM DISK=@diskPath";
            SqlCommand cmdGetFileInfo = new SqlCommand(sGetFileInfo, DbConnection);
            cmdGetFileInfo.Parameters.AddWithValue("@diskPath", tempFilePath);
            cmdGetFileInfo.CommandTimeout = 300; // 5 minutes
            SqlDataReader drFileInfo = cmdGetFileInfo.ExecuteReader();

            // Populate
            if (drFileInfo.HasRows)
            {
                while (drFileInfo.Read())
                {
                    // Column 2 of RESTORE FILELISTONLY is the file type. Every row that is not "D"
                    // is taken as the log, and with several files of one kind the last row wins.
                    if (drFileInfo.GetString(2) == "D")
                        LogicalDbName = drFileInfo.GetString(0); // Logical name for database file
                    else
                        LogicalLogName = drFileInfo.GetString(0);// Logical name for log file
                }
            }
            else
            {
                drFileInfo.Close();
                DbConnection.Close();
                throw new DataException(Resources.TSD_RESTORE_LOGICAL_NAME_ERROR);
            }
            drFileInfo.Close();
            DbConnection.Close();
        }

        /// <summary>
        /// Opens up the backup file and looks for certain keys that identify the file as a 
        /// MidaNia backup file. If found, it loads some metadata from the file.
        /// </summary>
        private void ReadBackupMetadata(DbServer destServer)
        {
            string sDescription = "";
            SqlConnection DbConnection = new SqlConnection(destServer.ConnectionString);

            DbConnection.Open();

            // set up the sql commands
            string sHeaderInfo = "RESTORE HEADERONLY FROM DISK=@diskPath";
            SqlCommand cmdHeaderInfo = new SqlCommand(sHeaderInfo, DbConnection);
            cmdHeaderInfo.Parameters.AddWithValue("@diskPath", tempFilePath);
            cmdHeaderInfo.CommandTimeout = 300; // 5 minutes
            SqlDataReader drHeaderInfo = cmdHeaderInfo.ExecuteReader();

            // read the backup metadata, verify the file is a MidaNia database file,
            // parse the version information, database name from the file
            if (drHeaderInfo.HasRows && drHeaderInfo.Read())
            {
                // Column 9 of RESTORE HEADERONLY is the database name and column 1 the backup
                // description. Only the first backup set in the file is read.
                databaseName = drHeaderInfo.GetString(9); // database name
                sDescription = drHeaderInfo.GetString(1); // backup_description
                // Only a backup description that starts with this GUID-tagged prefix is accepted.
                // The text after it must hold two dot-terminated numbers, e.g.
                // "...MidaNiaBackup.3.7." gives major 3 and minor 7.
                if (sDescription.StartsWith("{6CAD422E-8178-4e18-80C0-9E7D5834EF43}.MidaNiaBackup."))
                {
                    string sTemp = sDescription.Substring("{6CAD422E-8178-4e18-80C0-9E7D5834EF43}.MidaNiaBackup.".Length);
                    int iMajorVer = sTemp.IndexOf('.');
                    if (iMajorVer != -1)
                    {
                        string sMajor = sTemp.Substring(0, iMajorVer);
                        // Convert.ToUInt32 throws on an empty, negative or non-numeric part, and
                        // that exception is not wrapped in DataException.
                        schemaMajorVer = Convert.ToUInt32(sMajor);

                        // The minor number also needs a trailing dot. "...MidaNiaBackup.3.7"
                        // with nothing after the 7 is rejected.
                        int iMinorVer = sTemp.IndexOf('.', iMajorVer + 1);
                        if (iMinorVer != -1)
                        {
                            string sMinor = sTemp.Substring(iMajorVer + 1, (iMinorVer - (iMajorVer + 1)));
                            schemaMinorVer = Convert.ToUInt32(sMinor);
                        }
                        else
                        {
                            drHeaderInfo.Close();
                            DbConnection.Close();
                            throw new DataException(Resources.TSD_RESTORE_VER_EXTRACT_ERROR);
                        }
                    }
                    else
                    {
                        drHeaderInfo.Close();
                        DbConnection.Close();
                        throw new DataException(Resources.TSD_RESTORE_VER_EXTRACT_ERROR);
                    }
                }
                else
                {
                    drHeaderInfo.Close();
                    DbConnection.Close();
                    throw new DataException(Resources.TSD_RESTORE_VER_EXTRACT_ERROR);
                }
            }
            else
            {
                drHeaderInfo.Close();
                DbConnection.Close();
                throw new DataException(Resources.TSD_RESTORE_VER_EXTRACT_ERROR);
            }
            drHeaderInfo.Close();
            DbConnection.Close();
        }
    }
}
