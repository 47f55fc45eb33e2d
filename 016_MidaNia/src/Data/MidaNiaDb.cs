using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace MidaNia.Data
{
    /// <summary>
    /// Wraps one named database on a DbServer. Every server-level operation opens its own
    /// connection from the server's connection string. Database-level work sets InitialCatalog to
    /// Name first.
    /// </summary>
    public class MidaNiaDb
    {
        #region Private members

        private string name;
        private DbServer server;
        private uint schemaMajorVer;
        private uint schemaMinorVer;
        #endregion Private members

        #region Structures

        private struct jobImageData
        {
            public string path;
            public string name;
            public string caption;
            public string tooltip;
        }

        #endregion

        #region Alt text search string
        private const string ALT_TAG = "alt=\"";
        private const string SRC_TAG = "src=\"echo=\"job,href\"";
        private const string HREF_TAG = "href=\"echo=\"job,href\"";
        private const string CAP_TAG = "<th>";

        #endregion Alt text search string

        #region Construction

        /// <summary>
        /// Schema versions stay zero with this constructor. So CurrentMajorSchema is false, and
        /// NewerSchema is false, unless the upgrade checks are given a database built with the
        /// versioned constructor.
        /// </summary>
        public MidaNiaDb(string dbName, DbServer dbServer)
        {
            name = dbName;
            server = dbServer;
        }

        public MidaNiaDb(string dbName, DbServer dbServer, uint schemaMajorVer, uint schemaMinorVer)
            : this(dbName, dbServer)
        {
            this.schemaMajorVer = schemaMajorVer;
            this.schemaMinorVer = schemaMinorVer;
        }
        #endregion Construction

        #region Public properties

        public string Name
        {
            get { return name; }
        }

        public DbServer Server
        {
            get { return server; }
        }

        public uint SchemaMajorVer
        {
            get { return schemaMajorVer; }
        }

        public uint SchemaMinorVer
        {
            get { return schemaMinorVer; }
        }

        public bool CurrentMajorSchema
        {
            get
            {
                // Return true if this database has the same major version as the
                // current MidaNia schema version
                return (47u == SchemaMajorVer);
            }
        }
        public bool UnsupportedSchema
        {
            get
            {
                // Return true if this database has an unsupported schema version
                bool bUnsupported = false;
                // A match against any listed major version blocks UpgradeSchemaToLatest, whatever
                // the minor version.
                bUnsupported = Array.Exists<uint>(DataConstants.TSAD_UNSUP_SCHEMA_VERS, delegate(uint majorVer)
                {
                    return majorVer == SchemaMajorVer;
                });
                return (bUnsupported);
            }
        }
        public bool NewerSchema
        {
            get
            {
                // Return true if this database has a newer schema version than this
                // version of midania can support
                bool bNewer = false;

                if (SchemaMajorVer > 47u)
                {
                    bNewer = true;
                }
                return (bNewer);
            }
        }
        public bool UpgradableSchema
        {
            get
            {
                // Return true if this database can be upgraded to the major schema version
                // of the current MidaNia application.  Return false if the database already
                // uses that schema, or if its major version is above or below the supported
                // upgradability range
                bool upgradable = false;
                // For example, a major version of 40 that is not in the unsupported list is
                // upgradable. A major version of 47 or 48 is not.
                if (!CurrentMajorSchema && !NewerSchema && !UnsupportedSchema)
                {
                    upgradable = true;
                }
                return (upgradable);
            }
        }
        #endregion Public properties

        #region Public methods
        public void Delete()
        {
            try
            {
                // Clear all pooled connections to avoid open connections to the database we're about to delete
                SqlConnection.ClearAllPools();

                // Open up a new server connection
                SqlConnection srvConn = new SqlConnection(server.ConnectionString);
                srvConn.Open();

                // Remove the database
                String strCommand = "DROP DATABASE [" + name.Replace("]", "]]") + "]";
                SqlCommand sqlCmd = new SqlCommand(strCommand, srvConn);
                // Drop, backup and rename can outlast the default 30-second command timeout, so
                // each allows 300 seconds.
                sqlCmd.CommandTimeout = 300;
                sqlCmd.ExecuteNonQuery();

                // Close connection to server
                srvConn.Close();
            }
            catch (Exception err)
            {
                // Every failure, including a failed connect, reaches callers as DataException.
                throw new DataException(err);
            }
        }

        public void Backup(string backupFilePath)
        {
            try
            {
                // Open up a new server connection
                SqlConnection sqlConn = new SqlConnection(server.ConnectionString);
                sqlConn.Open();

                // Build backup file description
                string strFileDesc = "{6CAD422E-8178-4e18-80C0-9E7D5834EF43}.MidaNiaBackup.";
                strFileDesc += SchemaMajorVer;
                strFileDesc += ".";
                strFileDesc += SchemaMinorVer;
                strFileDesc += ".";

                // Create a temporary folder so we can use SQL Server's BACKUP DATABASE command
                // to create the backup file.  SQL Server doesn't run under our account and
                // can't create protected files, so we have to use our account to create the
                // folder and SQL Server to create the file itself.
                WaTempFolder folder = new WaTempFolder();
                // Only the file name of the requested path is kept. The server writes into the
                // temporary folder, and the copy below moves the file to the caller's location.
                string strFilePath = folder.FolderPath + Path.GetFileName(backupFilePath);

                // Backup the database to the temporary folder
                string strCommand = "BACKUP DATABASE [" + name.Replace("]", "]]") + "] TO DISK='" + strFilePath.Replace("'", "''");
                // FORMAT overwrites any existing media. COPY_ONLY leaves the database's backup
                // chain untouched. CHECKSUM together with STOP_ON_ERROR aborts on a bad page
                // instead of writing a damaged backup.
                strCommand += "' WITH FORMAT, COPY_ONLY, CHECKSUM, STOP_ON_ERROR, DESCRIPTION='" + strFileDesc + "'";
                SqlCommand sqlCmd = new SqlCommand(strCommand, sqlConn);
                sqlCmd.CommandTimeout = 300;
                sqlCmd.ExecuteNonQuery();

                // Copy to the desired backup file and delete the temporary folder
                sqlConn.Close();
                // The target is overwritten when it already exists. When the copy throws, the
                // temporary folder is not deleted.
                File.Copy(strFilePath, backupFilePath, true);
                folder.Delete();
            }
            catch (Exception err)
            {
                throw new DataException(err);
            }
        }
        public MidaNiaDb Copy(string destDbName)
        {
            MidaNiaDb dest = null;

            // Create a temporary folder to hold the backup
            WaTempFolder folder = new WaTempFolder();
            // The backup file is named after the source database. Restoring it under destDbName
            // onto the same Server produces the copy.
            string backupPath = folder.FolderPath + Name + ".tdb";

            // Backup the database to the temporary file
            Backup(backupPath);

            // Create a backup object from the temporary file
            TsBackup backup = new TsBackup(backupPath, Server);

            // Restore the database to the same or a different server under the given name
            dest = backup.Restore(destDbName, Server);

            // Delete our temporary files
            folder.Delete();

            // Return the new restored database
            return (dest);
        }
        public void Rename(string newName)
        {
            try
            {
                // Open up a new server connection
                SqlConnection srvconn = new SqlConnection(server.ConnectionString);
                srvconn.Open();

                // Perform the rename
                String strCommand = "ALTER DATABASE [" + name.Replace("]", "]]") + "] MODIFY NAME = [" + newName.Replace("]", "]]") + "]";
                SqlCommand sqlCmd = new SqlCommand(strCommand, srvconn);
                sqlCmd.CommandTimeout = 300;
                sqlCmd.ExecuteNonQuery();

                // Close connection to server
                srvconn.Close();
            }
            catch(Exception err)
            {
                throw new DataException(err);
            }
        }
        public bool IsActiveMidania()
        {
            // Determine if this database is the active MidaNia one
            bool bActive = false;
            // A database counts as active only when its name, instance name and machine name all
            // match the active setting.
            if (Name == TsManager.GetActiveTsDbName()
                && server.InstanceName == TsManager.GetActiveTsDbSrvInst()
                && server.MachineName == TsManager.GetActiveTsDbSrvMachine())
            {
                bActive = true;
            }
            return (bActive);
        }
        public void UpgradeSchemaToLatest()
        {
            // Check that the database needs and supports an upgrade
            if (CurrentMajorSchema)
            {
                throw new DataException(MidaNia.Properties.Resources.TSD_SCHEMA_UPG_ALREADY_LATEST);
            }
            if (UnsupportedSchema)
            {
                throw new DataException(MidaNia.Properties.Resources.TSD_SCHEMA_UPG_UNSUP_VER);
            }
            try
            {
                // Open up a new server connection
                SqlConnection sqlConn = new SqlConnection(server.ConnectionString);                
                sqlConn.Open();

                // Retrieve the CAM product name and version info to be stamped into the target 
                // database as we upgrade it
                MidaNia.Cam.CamConfig camConfig = new MidaNia.Cam.CamConfig();
                string strProductVerString = camConfig.VersionString;
                if (!camConfig.FinalRelease)
                {
                    strProductVerString += " " + camConfig.InterimVerText;
                }

                // Walk the upgrade process stepwise from the current version through each recognized
                // schema change up to the latest schema version
                for (uint u32UpgradingMajorVer = SchemaMajorVer; u32UpgradingMajorVer < 47u; u32UpgradingMajorVer++)
                {
                    // Build the name of the file containing T-SQL commands to create the next
                    // schema version in the upgrade path
                    string strFileName = string.Format("UpgradeTs{0}.{1}To{2}.{3}.sql", u32UpgradingMajorVer, 0, u32UpgradingMajorVer + 1, 0);

                    // Create a T-SQL file scanner so we can read each command from the file and execute it
                    EmbeddedSqlRunner sqlRunner = new EmbeddedSqlRunner(strFileName, sqlConn);

                    // Replace macros in the upgrade statements
                    sqlRunner.SetParameter("DB_NAME", Name);
                    // Product values are inserted into the SQL as quoted literals. Quotes are
                    // doubled and null becomes an empty string, so every macro expands to valid
                    // T-SQL.
                    sqlRunner.SetParameter("PRODUCT_NAME", "'" + (camConfig.ProductName ?? "").Replace("'", "''") + "'");
                    sqlRunner.SetParameter("PRODUCT_VER_STRING", "'" + (strProductVerString ?? "").Replace("'", "''") + "'");
                    sqlRunner.SetParameter("PRODUCT_BUILD_STAMP", "'" + (camConfig.BuildStamp ?? "").Replace("'", "''") + "'");

                    // Execute the SQL statements in the current T-SQL upgrade file
                    sqlRunner.Run();
                }

                // Close connection to server
                sqlConn.Close();

                // Apply additional one-time migration steps that are easier to run from C#
                if (SchemaMajorVer < 34)
                {
                    // The empty string makes each step read the image folder from the CAM
                    // configuration. An empty configured path skips the step.
                    UpdateJobImageTable("");
                }
                // Copy job images into the local image cache and store their bytes in the database
                if (SchemaMajorVer < 42)  
                {
                    // This runs after the image table is filled, so images added by
                    // UpdateJobImageTable are migrated as well.
                    MigrateJobImages("");
                }
            }
            catch (Exception err)
            {
                throw new DataException(err);
            }
        }

        //////////////////////////////////////////////////////////////////////////
        // Function name: TranslateForFilename
        // Description:   Converts a string that may contain invalid filename
        //                characters to a string of valid ones
        // Return type:   string  -- The converted string
        // Argument:      string strFilename -- The string to convert
        //////////////////////////////////////////////////////////////////////////
        private string TranslateForFilename(string strFilename)
        {
            // Each listed character becomes a space and the ends are trimmed. For example, "A/B:
            // C*" becomes "A B  C".
            string strRet = strFilename;

            // Replace invalid characters
            strRet = strRet.Replace('*', ' ');
            strRet = strRet.Replace('#', ' ');
            strRet = strRet.Replace('\\', ' ');
            strRet = strRet.Replace('/', ' ');
            strRet = strRet.Replace(':', ' ');
            strRet = strRet.Replace('<', ' ');
            strRet = strRet.Replace('>', ' ');
            strRet = strRet.Replace('\"', ' ');

            // Trim the string
            strRet = strRet.Trim();

            return strRet;
        }

        /// <summary>
        /// Fills jiData from &lt;slidePath&gt;\slides.html. Any parse failure stops silently,
        /// leaving the entries found so far, so a malformed file yields a partial list and no
        /// error.
        /// </summary>
        private void ParseSlideHTMLFile(string slidePath, List<jobImageData> jiData)
        {
            jiData.Clear();
            try
            {
                // Parse the slides.html file for image information
                string[] lines = System.IO.File.ReadAllLines(slidePath + "\\slides.html");

                // Extract the caption format, if available
                if (lines.Length > 0)
                {
                    int iCaptionMatchStart;
                    int iCaptionMatchEnd;
                    string strNumColsCaptions;
                    // The first line must contain "cols=" followed by a space. Otherwise Substring
                    // throws and the parse ends here. The parsed count is not used afterwards.
                    iCaptionMatchStart = lines[0].IndexOf("cols=");
                    iCaptionMatchEnd = lines[0].IndexOf(" ", iCaptionMatchStart);
                    strNumColsCaptions = lines[0].Substring(iCaptionMatchStart + 5, iCaptionMatchEnd - iCaptionMatchStart - 5);
                    Int16 numColsCaptions = Int16.Parse(strNumColsCaptions);
                }
                // Parse lines and get the URL and Name of the image
                int iNumExistingCaptions = 0;
                int iNumCols = 0;
                foreach (string line in lines)
                {
                    int iAltMatchStart = line.IndexOf(ALT_TAG);
                    int iSrcMatchStart = line.IndexOf(SRC_TAG);
                    int iHRefMatchStart = line.IndexOf(HREF_TAG);
                    int iCapMatchStart = line.IndexOf(CAP_TAG);

                    // Check if this line holds the alt, src and href attributes of an image
                    if (iAltMatchStart >= 0 && iSrcMatchStart >= 0 && iHRefMatchStart >= 0)
                    {
                        // Parse out the image path, which is held between the first two quotations
                        // following the href attribute
                        string imgPath,
                            imgName,
                            imgTooltip;
                        int iStringEnd;

                        // Parse to get the image link source and extract the image name from it
                        imgName = line.Substring(iHRefMatchStart + HREF_TAG.Length);
                        iStringEnd = imgName.IndexOf('\"');
                        imgName = imgName.Substring(0, iStringEnd);
                        // imgPath is built by plain concatenation with slidePath, so the href is
                        // expected to begin with "/".
                        imgPath = slidePath + imgName;
                        // Strip off the prefix to get the name
                        if (imgName[0] == '/')
                        {
                            imgName = imgName.Substring(1);
                        }
                        // Strip the file type extension, which is always .jpg
                        if ((imgName.ToLower().LastIndexOf(".jpg")) == (imgName.Length - 4))
                        {
                            imgName = imgName.Substring(0, imgName.Length - 4);
                        }
                        // Parse to get the alt text tooltip
                        imgTooltip = line.Substring(iAltMatchStart + ALT_TAG.Length);
                        iStringEnd = imgTooltip.IndexOf('\"');
                        imgTooltip = imgTooltip.Substring(0, iStringEnd);
                        jiData.Add(new jobImageData
                        {
                            name = imgName,
                            path = imgPath,
                            tooltip = imgTooltip
                        });

                        // For each new picture, capture the next available caption text
                        if (iNumExistingCaptions > 0)
                        {
                            iNumCols += iNumExistingCaptions;
                            iNumExistingCaptions = 0;
                        }
                    }
                    // Parse captions if any exist
                    if (iCapMatchStart >= 0)
                    {
                        int tableIndex;
                        tableIndex = iNumCols + iNumExistingCaptions;
                        jobImageData jiDat;
                        // When a caption has no matching image yet, the index is out of range and
                        // the parse ends.
                        jiDat = jiData[tableIndex];
                        jiDat.caption = line.Substring(iCapMatchStart + CAP_TAG.Length);
                        int iStringEnd;
                        iStringEnd = jiDat.caption.IndexOf('<');
                        jiDat.caption = jiDat.caption.Substring(0, iStringEnd);
                        // The struct is a copy, so it must be written back for the caption to be
                        // stored.
                        jiData[tableIndex] = jiDat;
                        ++iNumExistingCaptions;
                    }
                }
            }
            catch (Exception)
            {
                // Catch any exceptions from parsing the file
            }
        }
        /// <summary>
        /// Adds image rows only for jobs that have none yet, so calling it again leaves jobs that
        /// already have images untouched.
        /// </summary>
        public void UpdateJobImageTable(string szJobImageFolder)
        {
            if (szJobImageFolder.Length == 0)
            {
                // Get the job image image path from the registry
                MidaNia.Cam.CamConfig tsCamConfig = new MidaNia.Cam.CamConfig();
                szJobImageFolder = tsCamConfig.GetConfigRecString(MidaNia.Cam.CamConfig.TS_WallGraphicsDefaultPath);
            }
            if (szJobImageFolder.Length > 0)
            {
                // Open up a new server connection
                SqlConnectionStringBuilder scsb = new SqlConnectionStringBuilder(server.ConnectionString);
                scsb.InitialCatalog = Name;
                SqlConnection sqlConn = new SqlConnection(scsb.ConnectionString);
                sqlConn.Open();

                // Get existing jobs without a matching image entry
                string strSQL = "SELECT DISTINCT JOB_JOB_DESCRIPTION, JOB_JOB_ID FROM TS_JOB LEFT JOIN TS_JOB_IMAGES ON TS_JOB.JOB_JOB_ID = TS_JOB_IMAGES.JBP_JOB_ID WHERE TS_JOB_IMAGES.JBP_JOB_IMAGE_ID IS NULL";
                SqlCommand sqlCmd = new SqlCommand(strSQL, sqlConn);
                SqlDataAdapter jobAdapter = new SqlDataAdapter(sqlCmd);

                // Create a new dataset and table for images
                DataSet dataSetResults = new DataSet();

                // Fill the table (create it)
                jobAdapter.Fill(dataSetResults, "TS_JOB");
                foreach (System.Data.DataRow jobRow in dataSetResults.Tables["TS_JOB"].Rows)
                {
                    // Add an image entry for the found image path in the file system which matches
                    // the job description
                    string jobDescription = jobRow["JOB_JOB_DESCRIPTION"].ToString();
                    int jobID = (int)jobRow["JOB_JOB_ID"];
                    jobDescription = DataUtils.TsUnEscapeString(jobDescription);
                    // The folder per job is named "JM " plus the unescaped description after
                    // TranslateForFilename.
                    string szJobImagePath = Path.Combine(szJobImageFolder, "JM " + TranslateForFilename(jobDescription));
                    if (Directory.Exists(szJobImagePath))
                    {
                        List<jobImageData> imageSlidesData = new List<jobImageData>(); ;
                        ParseSlideHTMLFile(szJobImagePath, imageSlidesData);
                        int imageIndex = 0;
                        foreach (jobImageData imageData in imageSlidesData)
                        {
                            // Build the SQL string for this new image
                            string imgRowSql = "INSERT INTO TS_JOB_IMAGES(JBP_IMAGE_URL,JBP_IMAGE_NAME,JBP_JOB_ID,JBP_IMAGE_DESC,JBP_IMAGE_TOOLTIP,JBP_IMAGE_ORDER)";
                            imgRowSql += " VALUES (@TagURL,@TagName,@TagJobID,@TagDesc,@TagTip,@TagOrder);";
                            SqlCommand imgCmd = new SqlCommand(imgRowSql, sqlConn);
                            imgCmd.Parameters.Add("@TagURL", SqlDbType.VarChar); 
                            imgCmd.Parameters.Add("@TagName", SqlDbType.VarChar); 
                            imgCmd.Parameters.Add("@TagJobID", SqlDbType.Int); 
                            imgCmd.Parameters.Add("@TagDesc", SqlDbType.VarChar); 
                            imgCmd.Parameters.Add("@TagTip", SqlDbType.VarChar); 
                            imgCmd.Parameters.Add("@TagOrder", SqlDbType.Int);

                            // Build the SQL string for execution
                            imgCmd.Parameters["@TagURL"].Value = imageData.path;
                            imgCmd.Parameters["@TagName"].Value = imageData.name;
                            imgCmd.Parameters["@TagJobID"].Value = jobID;
                            imgCmd.Parameters["@TagDesc"].Value = (object)imageData.caption ?? DBNull.Value;
                            imgCmd.Parameters["@TagTip"].Value = imageData.tooltip;
                            // The order value counts from 0 in the order that the images appear in
                            // slides.html.
                            imgCmd.Parameters["@TagOrder"].Value = imageIndex;
                            imgCmd.ExecuteNonQuery();

                            // increment counter
                            imageIndex++;
                        }
                    }
                }
                // Close connection to server
                sqlConn.Close();
            }
        }
        public void MigrateJobImages(string szJobImageFolder)
        {
            if (szJobImageFolder.Length == 0)
            {
                // Get the job image image path from the registry
                MidaNia.Cam.CamConfig tsCamConfig = new MidaNia.Cam.CamConfig();
                szJobImageFolder = tsCamConfig.GetConfigRecString(MidaNia.Cam.CamConfig.TS_WallGraphicsDefaultPath);
            }
            if (szJobImageFolder.Length > 0)
            {
                SqlConnectionStringBuilder scsb = new SqlConnectionStringBuilder(server.ConnectionString);
                scsb.InitialCatalog = Name;

                // Open up a new server connection
                SqlConnection sqlConn = new SqlConnection(scsb.ConnectionString);
                sqlConn.Open();

                SqlCommand cmd1 = new SqlCommand("SELECT JBP_IMAGE_URL,JBP_JOB_IMAGE_ID, JBP_IMAGE_BLOB FROM TS_JOB_IMAGES", sqlConn);
                SqlDataAdapter tblJobImages = new SqlDataAdapter(cmd1);

                DataSet ds = new DataSet();
                tblJobImages.Fill(ds, "TS_JOB_IMAGES");
                tblJobImages.UpdateCommand = new SqlCommand("UPDATE TS_JOB_IMAGES SET JBP_IMAGE_URL=@ImageURL , JBP_IMAGE_BLOB=@ImageData  WHERE JBP_JOB_IMAGE_ID=@id", sqlConn);
                tblJobImages.UpdateCommand.Parameters.Add("@ImageURL", System.Data.SqlDbType.NVarChar, 4000, "JBP_IMAGE_URL");
                tblJobImages.UpdateCommand.Parameters.Add("@ImageData", System.Data.SqlDbType.VarBinary, Int32.MaxValue, "JBP_IMAGE_BLOB");
                tblJobImages.UpdateCommand.Parameters.Add("@id", System.Data.SqlDbType.Int, 4, "JBP_JOB_IMAGE_ID");
                foreach (System.Data.DataRow dr in ds.Tables["TS_JOB_IMAGES"].Rows)
                {
                    string strImgUrl = dr["JBP_IMAGE_URL"].ToString();
                    var split = strImgUrl.Split(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                    // Pull the directory for the image
                    string directory = (split.Length > 1) ? split[split.Length - 2] : "";
                    string filename = Path.GetFileName(strImgUrl);
                    string localSupFolder = TsManager.GetActiveTsSupFolder();
                    string newDir = Path.Combine(localSupFolder, "JobImages");

                    // Make the required directories
                    System.IO.Directory.CreateDirectory(newDir);
                    newDir = Path.Combine(newDir, directory);
                    System.IO.Directory.CreateDirectory(newDir);
                    string fullFilePath = Path.Combine(newDir, filename);

                    // Save the URL for MidaNia to the  Jobimages subdir
                    string strDbImgUrl = Path.Combine(directory, filename);
                    // Relative URLs are resolved against the configured image folder.
                    if (!File.Exists(strImgUrl))
                    {
                        strImgUrl = Path.Combine(szJobImageFolder, strImgUrl);
                    }
                    if (File.Exists(strImgUrl))
                    {
                        // Copy the file to the new image cache
                        if (System.IO.Directory.Exists(newDir))
                        {
                            File.Copy(strImgUrl, fullFilePath, true);
                        }
                        // Save image bytes
                        byte[] imgData;
                        imgData = File.ReadAllBytes(strImgUrl);
                        if (imgData.Length > 0)
                        {
                            dr["JBP_IMAGE_BLOB"] = imgData;
                        }
                        else
                            dr["JBP_IMAGE_BLOB"] = System.DBNull.Value;
                    }
                    // The URL is rewritten even when no file is found, so the row keeps its
                    // relative path without any blob.
                    dr["JBP_IMAGE_URL"] = strDbImgUrl;
                }
                tblJobImages.Update(ds, "TS_JOB_IMAGES");

                sqlConn.Close();
            }
        }
        /// <summary>
        /// Reverses the blob storage. Each stored image is written into the JobImages cache and its
        /// blob is set to NULL. Rows without a blob are left unchanged.
        /// </summary>
        public void ExtractJobImages()
        {
            SqlConnectionStringBuilder scsb = new SqlConnectionStringBuilder(server.ConnectionString);
            scsb.InitialCatalog = Name;

            // Open up a new server connection
            SqlConnection sqlConn = new SqlConnection(scsb.ConnectionString);
            sqlConn.Open();

            SqlCommand cmd1 = new SqlCommand("SELECT JBP_IMAGE_URL,JBP_JOB_IMAGE_ID, JBP_IMAGE_BLOB FROM TS_JOB_IMAGES", sqlConn);
            SqlDataAdapter tblJobImages = new SqlDataAdapter(cmd1);

            DataSet ds = new DataSet();
            tblJobImages.Fill(ds, "TS_JOB_IMAGES");
            tblJobImages.UpdateCommand = new SqlCommand("UPDATE TS_JOB_IMAGES SET JBP_IMAGE_URL=@ImageURL , JBP_IMAGE_BLOB=@ImageData  WHERE JBP_JOB_IMAGE_ID=@id", sqlConn);
            tblJobImages.UpdateCommand.Parameters.Add("@ImageURL", System.Data.SqlDbType.NVarChar, 4000, "JBP_IMAGE_URL");
            tblJobImages.UpdateCommand.Parameters.Add("@ImageData", System.Data.SqlDbType.VarBinary, Int32.MaxValue, "JBP_IMAGE_BLOB");
            tblJobImages.UpdateCommand.Parameters.Add("@id", System.Data.SqlDbType.Int, 4, "JBP_JOB_IMAGE_ID");
            foreach (System.Data.DataRow dr in ds.Tables["TS_JOB_IMAGES"].Rows)
            {
                // Check the image data first and save it to the data dir if available
                if (dr["JBP_IMAGE_BLOB"] != System.DBNull.Value)
                {
                    string strImgUrl = dr["JBP_IMAGE_URL"].ToString();
                    var split = strImgUrl.Split(Path.DirectorySeparatorChar);
                    // Pull the directory for the image
                    string directory = (split.Length > 1) ? split[split.Length - 2] : "";
                    string filename = Path.GetFileName(strImgUrl);
                    string localSupFolder = TsManager.GetActiveTsSupFolder();
                    string newDir = Path.Combine(localSupFolder, "JobImages");

                    // Make the required directories
                    System.IO.Directory.CreateDirectory(newDir);
                    newDir = Path.Combine(newDir, directory);
                    System.IO.Directory.CreateDirectory(newDir);
                    string fullFilePath = Path.Combine(newDir, filename);
                    
                    // Extract the bytes from the row
                    byte[] imgBytes = (byte[])dr["JBP_IMAGE_BLOB"];
                    // An existing cache file of the same name is overwritten.
                    System.IO.File.WriteAllBytes(fullFilePath, imgBytes);
                    dr["JBP_IMAGE_BLOB"] = System.DBNull.Value;
                }
            }
            tblJobImages.Update(ds, "TS_JOB_IMAGES");

            sqlConn.Close();
        }
        /// <summary>
        /// Maps the workgroup login to this database with reader and writer roles. When the login
        /// already maps as dbo, nothing else is done.
        /// </summary>
        public void GrantWgUserAccess()
        {
            // Add database-specific SQL permissions for the CAM integration user, if they don't already exist
            SqlConnectionStringBuilder scsb = new SqlConnectionStringBuilder(server.ConnectionString);
            scsb.InitialCatalog = Name;

            // Open up a new server connection
            SqlConnection sqlConn = new SqlConnection(scsb.ConnectionString);
            sqlConn.Open();

            // Determine if reader/writer permissions already exist
            string verifyUserSQLString = @"SELECT sys.database_principals.name, sys.database_principals.sid, sys.sql_logins.name, sys.sql_logins.sid FROM sys.database_principals INNER JOIN sys.sql_logins ON sys.database_principals.sid=sys.sql_logins.sid WHERE sys.database_principals.name='dbo' AND  sys.sql_logins.name='{0}';";
            verifyUserSQLString = string.Format(verifyUserSQLString, "midania_user");
            SqlCommand verifyPermissionExists = new SqlCommand(verifyUserSQLString, sqlConn);
            verifyPermissionExists.CommandTimeout = 300;
            SqlDataReader userLoginResults = verifyPermissionExists.ExecuteReader();
            // The reader is never closed explicitly. Closing the connection is what releases it
            // before the next query.
            Boolean existsPermissions = userLoginResults.HasRows;
            sqlConn.Close();

            // Return early if permissions exist
            if (existsPermissions) { return;  }

            // Open the DB connection to for adding credentials
            SqlConnection sqlConn2 = new SqlConnection(scsb.ConnectionString);
            sqlConn2.Open();

            // Open second check connection to see if a user mapped to the login exists already
            SqlConnection userNameCheckSqlConn = new SqlConnection(scsb.ConnectionString);
            userNameCheckSqlConn.Open();
            string verifyUserExistsSQLString = @"SELECT sys.database_principals.name, sys.database_principals.sid, sys.sql_logins.name, sys.sql_logins.sid FROM sys.database_principals INNER JOIN sys.sql_logins ON sys.database_principals.sid=sys.sql_logins.sid WHERE sys.database_principals.name='{0}';";
            verifyUserExistsSQLString = string.Format(verifyUserExistsSQLString, "midania_user");
            SqlCommand verifyUserExists = new SqlCommand(verifyUserExistsSQLString, userNameCheckSqlConn);
            verifyUserExists.CommandTimeout = 300;
            SqlDataReader userExistsResults = verifyUserExists.ExecuteReader();
            if (!userExistsResults.HasRows)
            {
                // No user is mapped to the login: check whether a user of that name exists
                SqlConnection usernameDBCheckSqlConn = new SqlConnection(scsb.ConnectionString);
                usernameDBCheckSqlConn.Open();
                string checkUserExistsSQLString = @"SELECT sys.database_principals.name FROM sys.database_principals WHERE sys.database_principals.name='{0}';";
                checkUserExistsSQLString = string.Format(checkUserExistsSQLString, "midania_user");
                SqlCommand checkUserExists = new SqlCommand(checkUserExistsSQLString, usernameDBCheckSqlConn);
                checkUserExists.CommandTimeout = 300;
                SqlDataReader checkUserExistsResults = checkUserExists.ExecuteReader();
                // A user of this name that is tied to another SID blocks CREATE USER, so it is
                // dropped first.
                if (checkUserExistsResults.HasRows)
                {
                    // User exists but not with the correct login (prior install) ... remove the user before we add them
                    // with the correct login
                    string dropUserSQLString = @"DROP USER [{0}];";
                    dropUserSQLString = string.Format(dropUserSQLString, "midania_user");
                    SqlCommand dropUser = new SqlCommand(dropUserSQLString, sqlConn2);
                    dropUser.CommandTimeout = 300;
                    dropUser.ExecuteNonQuery();
                }
                // Add the user 
                string createUserSQLString = @"CREATE USER [{0}] FOR LOGIN [{1}];";
                createUserSQLString = string.Format(createUserSQLString, "midania_user", "midania_user");
                SqlCommand createIntegrationUser = new SqlCommand(createUserSQLString, sqlConn2);
                createIntegrationUser.CommandTimeout = 300;
                createIntegrationUser.ExecuteNonQuery();
            }

            // Add the reader/writer permissions for the user/login
            string addPermissionsString = "EXEC sp_addrolemember 'db_datareader', '{0}'; EXEC sp_addrolemember 'db_datawriter', '{0}';";
            addPermissionsString = string.Format(addPermissionsString, "midania_user");
            SqlCommand addPermissions = new SqlCommand(addPermissionsString, sqlConn2);
            addPermissions.CommandTimeout = 300;
            addPermissions.ExecuteNonQuery();
            userNameCheckSqlConn.Close();
            sqlConn2.Close();
         }
        #endregion Public methods
    }
}
