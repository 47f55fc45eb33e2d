using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Reflection;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using MidaNia.Data.Security;
using MidaNia.Cam;
using MidaNia.Data;
using MidaNia.Properties;

namespace MidaNia.Data.Install
{
    // Manages initial installation of the MidaNia and eventual major upgrades, as well as copying
    // supporting files into place (e.g., mdf and tdb files).  Also handles later configuration tasks, like detecting
    // which MidaNia DBs the user might want to use.
    public class InstallMgr
    {
        #region Public Methods
        #region Public Methods: Constructors

        /// <summary>
        /// This is the standard constructor for an Installation Manager. It accepts credentials
        /// which presumably the caller has pre-determined are valid to logon to the database.
        /// </summary>
        /// <param name="credentials">SQL server credentials struct containing username and password.</param>
        public InstallMgr(ISqlSrvCredentials credentials)
        {
            // Targets the named instance on this host. The constructor throws DataException when
            // no connection can be made.
            string localName = System.Net.Dns.GetHostName();
            string defInstName = "ECSQLEXPRESS";

            installServer = new DbServer(localName, 
                                        defInstName, 
                                        credentials);

            if (!installServer.CanConnect)
            {
                // Seems unlikely to trip, but keeping it to be safe
                throw new DataException(
                    string.Format(Resources.TSD_TS_INSTALL_CONNECT_FAIL,
                        this.installServer.ServerSpec,
                        this.installServer.CanConnectFailMessage));
            }
        }

        #endregion Public Methods: Constructors
        #region Public Methods: Other Methods

        /// <summary>
        /// This should be called first thing at install-time, so we migrate anything we
        /// haven't migrated already, and scavenge any MidaNia DBs that are left over
        /// from the beta test period and now unsupported.
        /// </summary>
        public int InstallMigrate()
        {
            // Every failure throws, so the method only ever returns 0.
            int retVal = RETVAL_FAIL;  // fail by default
           
            // These will leave ECSQLEXPRESS ready to use immediately, or prepare the server
            // for our next steps.
            RemoveUnsuppDbs();
            
            string fullMdbAt = TsManager.GetActiveFlatFileTsPath();
            if (fullMdbAt.Length > 0)
            {
                // MigrationRequired reads the same flat-file path again and applies its own
                // checks.
                if (MigrationRequired)
                {
                    MigrateActiveMdb();
                }
            }
            
            retVal = RETVAL_OK; // success
            return retVal;
        }

        /// <summary>
        /// This will grab whatever shipped DBs are available and stick them in place.
        /// </summary>
        public int InstallShippedDbs()
        {
            // The default shipped database is made active only after all shipped databases are
            // installed. A name mismatch aborts before any further installs.
            int retVal = RETVAL_FAIL;   // fail by default
                        
            // newly cam-installed versions will automatically get these files in this location
            // because we put them there at build time.
            foreach(string tsDbName in ShippedTsDbs)
            {
                string tdbPath = TsDefaultDataDir + "\\" + tsDbName + ".tdb";

                TsBackup tsDbBackup = new TsBackup(tdbPath, this.InstallServer);
                // The name embedded in the .tdb has to match the spec entry, case-insensitively,
                // or the install stops.
                if(String.Compare(tsDbBackup.DatabaseName, tsDbName, true) != 0)
                {
                    string sReport = string.Format(
                        Resources.TSD_INSTALL_SHIPPED_DB_CORRUPT,
                        tdbPath,
                        string.Format("The configured database name does not match the embedded database name {0}.", 
                            tsDbBackup.DatabaseName));
                    throw new DataException(
                        string.Format(Resources.TSD_INSTALL_SHIPPED_DBS_ERROR, sReport));
                }

                InstallTdb(tdbPath);
            }

            InstallSetActiveTs(DefaultShippedTsDb);

            retVal = RETVAL_OK;     // success
            return retVal;
        }
        
        /// <summary>
        /// This should be called by the install completion dialog box after it knows what the
        /// user wants to do.  We'll set the given database as the default MidaNia DB.
        /// </summary>
        /// <param name="dbName">MidaNiaDb name of an available MidaNia DB we know now exists.</param>
        public int InstallSetActiveTs(string dbName)
        {
            TsManager.SetDefaultTsDb(this.installServer.MachineName,
                                     this.installServer.InstanceName,
                                     dbName,
                                     TsManager.GetActiveTsDbCredentials());
            return RETVAL_OK;
        }

        /// <summary>
        /// Indicates if the install server contains upgradable MidaNia Databases
        /// </summary>
        public bool UpgradeRequired
        {
            get
            {
                bool fUpgradesPresent = false;   // assume not an upgradable install
                List<MidaNiaDb> upgradables = this.installServer.GetUpgradableTsDatabases();
                if(upgradables.Count > 0)
                {
                    fUpgradesPresent = true;
                }

                return fUpgradesPresent;
            }
        }

        /// <summary>
        /// Indicates whether the active TS database is hosted on the same server this
        /// object has been configured against, so we know if running or not is okay.
        /// </summary>
        public bool IsActiveTsDbLocal
        {
            get
            {
                bool fLocal = false;

                SqlDatabaseSpec activeTs = TsManager.GetActiveTsDbSpec();
                // Server specs are compared ignoring case. An empty active spec also counts as
                // local.
                if (installServer.ServerSpec.ToLower() == activeTs.ServerSpec.ToLower())
                {
                    fLocal = true;
                }
                if (String.IsNullOrEmpty(activeTs.ServerSpec))
                {
                    fLocal = true;
                }
                return fLocal;
            }
        }

        /// <summary>
        /// Installs, restores and updates a new copy of the default tdb.
        /// </summary>
        public int InstallNewDefaultDb(ref string newDbName)
        {
            int retVal = RETVAL_FAIL;
            string dbName = "";
            string defTsDbPath = TsDefaultDataDir + "\\" + DefaultShippedTsDb + ".tdb";
            // The name is read from the backup object before the file's existence is checked.
            TsBackup defTsDbBackup = new TsBackup(defTsDbPath, this.installServer);
            dbName = defTsDbBackup.DatabaseName;

            // file will not exist if we haven't installed contents yet
            if(!File.Exists(defTsDbPath))
            {
                throw new DataException(
                    string.Format(Resources.TSD_INSTALL_DB_NOT_FOUND,
                        defTsDbBackup.DatabaseName,
                        defTsDbPath));
            }

            try
            {
                // we'll just jump to a new name to avoid collisions if it exists already on the machine
                if(this.installServer.DbExists(dbName) || this.installServer.MdfExists(dbName))
                {
                    dbName = this.installServer.GenUniqueDbName(dbName);
                }
                MidaNiaDb newTsDb = defTsDbBackup.Restore(dbName, this.installServer);
                if(newTsDb.UpgradableSchema)
                {
                    newTsDb.UpgradeSchemaToLatest();
                }

                ISqlSrvCredentials credentials = TsManager.GetActiveTsDbCredentials();
                
                // Makes the new copy active using the credentials of the database that is
                // currently active.
                TsManager.SetActiveTsDb(
                    this.installServer.MachineName,
                    this.installServer.InstanceName, 
                    dbName, 
                    credentials);
                
                newDbName = dbName;
                
                retVal = RETVAL_OK;         // no fail
            }
            catch(Exception e)
            {
                // Currently don't need to distinguish restore and upgrade failures ... could do so if necessary
                // later by specifying which stage failed inside the exception.
                throw new DataException(
                    string.Format(Resources.TSD_INSTALL_DB_ERROR,
                        defTsDbBackup.DatabaseName,
                        e.Message));
            }

            return retVal;
        }

        private string TsDefaultDataDir
        {
            get
            {
                string sDefaultDataDir = "";
                CamConfig camConfig = new CamConfig();
                sDefaultDataDir = camConfig.InstallDirectory + InstallConstants.TSI_DEF_DATA_DIR;

                return sDefaultDataDir;
            }
        }

        /// <summary>
        /// Determines the default MidaNia database from the DefaultData.spec file.
        /// </summary>
        private string DefaultShippedTsDb
        {
            get
            {
                string sDefaultDb = "";

                string defElementXPath = "//dds:" + InstallConstants.TSI_DDS_MIDANIA_DB_ELEMENT + "[@" + InstallConstants.TSI_DDS_MIDANIA_DB_DEF_ATTRIB + "='true']";
                System.Xml.XmlNodeList defTsDbNodes = QueryDefaultDataSpec(defElementXPath);
                // Exactly one element must carry default='true'. Zero or several of them throw.
                if(defTsDbNodes.Count != 1)
                {
                    string sReport = string.Format(
                        "The default {0} element has not been specified correctly.",
                        InstallConstants.TSI_DDS_MIDANIA_DB_ELEMENT);
                    string ddsPath = TsDefaultDataDir + "\\" + InstallConstants.TSI_TS_DEF_DATA_SPEC_FILE_NAME;
                    throw new DataException(
                        string.Format(Resources.TSD_INSTALL_DEFAULT_DATA_SPEC_ERROR,
                            ddsPath, 
                            sReport));
                }

                sDefaultDb = defTsDbNodes[0].InnerText;

                return sDefaultDb;
            }
        }

        /// <summary>
        /// Determines all shipped MidaNia databases from the DefaultData.spec file.
        /// </summary>
        private List<string> ShippedTsDbs
        {
            get
            {
                List<string> tsDbsList = new List<string>();

                // Order follows the spec file. At least one entry must exist.
                string defElementXPath = "//dds:" + InstallConstants.TSI_DDS_MIDANIA_DB_ELEMENT;
                System.Xml.XmlNodeList defTsDbNodes = QueryDefaultDataSpec(defElementXPath);
                if(defTsDbNodes.Count == 0)
                {
                    string sReport = string.Format(
                        "The {0} element(s) have not been specified correctly.",
                        InstallConstants.TSI_DDS_MIDANIA_DB_ELEMENT);
                    string ddsPath = TsDefaultDataDir + "\\" + InstallConstants.TSI_TS_DEF_DATA_SPEC_FILE_NAME;
                    throw new DataException(
                        string.Format(Resources.TSD_INSTALL_DEFAULT_DATA_SPEC_ERROR,
                            ddsPath, 
                            sReport));
                }

                foreach(XmlNode tsDbNode in defTsDbNodes)
                {
                    tsDbsList.Add(tsDbNode.InnerText);
                }

                return tsDbsList;
            }
        }

        /// <summary>
        /// Provides access to the Install Server in the InstallServer object, which is needed by a couple of
        /// the MidaNia startup forms.
        /// </summary>
        public DbServer InstallServer
        {
            get { return installServer; }
        }

        /// <summary>
        /// Installs the midania_user login if it's not present on the target server.
        /// </summary>
        public void InstallCreateWgUser()
        {
            try
            {
                // A login that exists but rejects the known password also reads as missing here,
                // so CREATE LOGIN then fails and this throws.
                if (!TsWorkgroupAccountExists)
                {
                    // Values are placed in the SQL by string formatting. The name and password
                    // must match WorkgroupSqlSrvCredentials and TsWorkgroupAccountExists.
                    string strSql = "CREATE LOGIN [{0}] WITH PASSWORD='{1}', " +
                        "CHECK_EXPIRATION=OFF, CHECK_POLICY=OFF;";
                    strSql = string.Format(strSql, 
                        "midania_user", 
                        "WORKGROUP_PASSWORD_PLACEHOLDER");

                    SqlConnection connection = new SqlConnection(InstallServer.ConnectionString);
                    connection.Open();

                    SqlCommand command = new SqlCommand(strSql, connection);

                    command.CommandTimeout = 300;   // large timeout
                    command.ExecuteNonQuery();
                    connection.Close();
                }
            }
            catch (Exception e)
            {
                throw new DataException(
                    string.Format(Resources.TSD_INSTALL_WORKGROUP_USER_CREATION_FAILED, e.Message));
            }
        }

        /// <summary>
        /// Adds the WG user account to the sysadmin server role.
        /// </summary>
        public void InstallWgUserAdmin()
        {
            try
            {
                // Gives the shared login full rights over the server.
                string strSql = "EXEC master..sp_addsrvrolemember @loginame = N'{0}', @rolename = N'sysadmin'";
                strSql = string.Format(strSql,
                                       "midania_user");

                SqlConnection connection = new SqlConnection(InstallServer.ConnectionString);
                connection.Open();

                SqlCommand command = new SqlCommand(strSql, connection);

                command.CommandTimeout = 300;   // large timeout
                command.ExecuteNonQuery();
                connection.Close();
            }
            catch (Exception e)
            {
                throw new DataException(
                    string.Format(Resources.TSD_INSTALL_WORKGROUP_USER_CONFIGURATION_FAILED, e.Message));
            }
        }

        /// <summary>
        /// Really only intended for workgroup installations to make sure we have access to any available TS dbs installed.
        /// </summary>
        public void InstallAddWgUserToTsDbs()
        {
            // This requires that both the login exists and the known password works.
            if (!TsWorkgroupAccountExists)
            {
                throw new DataException(Resources.TSD_INSTALL_WORKGROUP_USER_MISSING);
            }
            
            List<MidaNiaDb> tsDbs = InstallServer.GetTsDatabases();
            foreach (MidaNiaDb tsDb in tsDbs)
            {
                tsDb.GrantWgUserAccess();
            }
        }
        #endregion Public Methods: Other Methods
        #endregion Public Methods

        #region Private members

        /// <summary>
        /// True only when the login exists and the expected password actually logs in. Any failure
        /// to connect counts as false.
        /// </summary>
        private bool TsWorkgroupAccountExists
        {
            get
            {
                bool fLoggedIn = false;
                bool fExists = false;

                // step 1: query for whether or not the MidaNia user exists
                string preLoginStr = "SELECT * FROM sys.sql_logins WHERE name='{0}';";
                preLoginStr = string.Format(preLoginStr, "midania_user");

                SqlConnection preLoginConn = new SqlConnection(this.InstallServer.ConnectionString);
                preLoginConn.Open();

                SqlCommand preLoginCmd = new SqlCommand(preLoginStr, preLoginConn);
                preLoginCmd.CommandTimeout = 300;   // large timeout

                SqlDataReader reader = preLoginCmd.ExecuteReader();

                if (reader.HasRows)
                {
                    fExists = true;
                }
                // The reader is never closed explicitly, and closing the connection ends it.
                preLoginConn.Close();

                // step 2: if it does, make sure we have the right password on file (login attempt)
                if (fExists)
                {
                    SqlConnectionStringBuilder connBuilder;
                    connBuilder = new SqlConnectionStringBuilder(this.InstallServer.ConnectionString);

                    connBuilder.IntegratedSecurity = false;
                    connBuilder.UserID = "midania_user";
                    connBuilder.Password = "WORKGROUP_PASSWORD_PLACEHOLDER";

                    SqlConnection postLoginConn = new SqlConnection(connBuilder.ConnectionString);
                    try
                    {
                        postLoginConn.Open();
                        postLoginConn.Close();
                        fLoggedIn = true;
                    }
                    catch (Exception)
                    {
                        fLoggedIn = false;
                    }
                }

                return fLoggedIn;
            }
        }

        // Figures out if this is a legacy install where we have to convert settings stored in the registry and/or flat
        // file and convert them to an actual DB.
        private bool MigrationRequired
        {
            get
            {
                bool migrationRequired = false;
                string activeTsConnString = TsManager.GetActiveTsConnString();
                string flatFileTsPath = TsManager.GetActiveFlatFileTsPath();

                // Having no active connection string at all counts as a legacy install.
                if (activeTsConnString.Length == 0)
                {
                    migrationRequired = true;
                }
                else
                {
                    // There is a CAM-style Flat-File TS (or possibly a manually-cooked one) registered
                    if (flatFileTsPath.Length > 0)
                    {
                        string activeDbName = Path.GetFileNameWithoutExtension(flatFileTsPath);
                        // The database name is derived the same way MigrateActiveMdb derives it,
                        // so both agree on whether it already exists.
                        if (!installServer.ValidNewDbName(activeDbName))
                        {
                            activeDbName = installServer.ConvertValidDbName(activeDbName);
                        }
                        if(!installServer.DbExists(activeDbName))
                        {
                            migrationRequired = true;
                        }
                    }
                }

                return migrationRequired;
            }
        }

        // Deletes beta-era MidaNia DBs (schema major version 11 or 12), after asking the user.
        private void RemoveUnsuppDbs()
        {
            List<MidaNiaDb> midaNiaDBs = installServer.GetTsDatabases();
            
            bool deleteFlag = false;
            foreach (MidaNiaDb db in midaNiaDBs)
            {
                // The match must stay identical to the one in the deletion loop below.
                if (11 == db.SchemaMajorVer || 12 == db.SchemaMajorVer)
                {
                    deleteFlag = true;
                    break;
                }
            }
            
            if (deleteFlag)
            {
                // Makes sure the user realizes that by continuing the installer will potentially destroy data they
                // may want to keep around.
                DialogResult result;
                // The user is asked once for all beta databases. Answering No keeps every one of
                // them.
                result = MessageBox.Show(Resources.TSD_DELETE_BETA_TS_DBS_PROMPT, 
                                         Resources.TSD_APPLICATION_TITLE, 
                                         MessageBoxButtons.YesNo);
                
                if (DialogResult.Yes == result)
                {
                    foreach (MidaNiaDb db in midaNiaDBs)
                    {
                        if (11 == db.SchemaMajorVer || 12 == db.SchemaMajorVer)
                        {
                            db.Delete();
                        }
                    }
                }
            }
        }

        private void MigrateActiveMdb()
        {
            string fullMdbPath = TsManager.GetActiveFlatFileTsPath();
            DomainSqlSrvCredentials credentials = new DomainSqlSrvCredentials();

            // There is a Flat File MidaNia registered already from a previous install, migrate it to an MS SQL Server
            FileInfo flatFileInfo = new FileInfo(fullMdbPath);
            if (flatFileInfo.Exists)
            {
                MdbMidaNia mdb = new MdbMidaNia(fullMdbPath);

                // First we'll create a database shell with the appropriate name, which MidaNia doesn't seem
                // to do automatically.  Once the shell is created we can run the migration code normally, which will
                // bring the schema up to date.
                string dbName = Path.GetFileNameWithoutExtension(fullMdbPath);
                if (!installServer.ValidNewDbName(dbName))
                {
                    dbName = installServer.ConvertValidDbName(dbName);
                }

                if (!installServer.DbExists(dbName))
                {
                    MidaNiaDb midaNiaDB = null;
                    // The database is created first at schema 13.0, the flat file is migrated into
                    // it, and then it is upgraded. Any other order would leave the migration with
                    // no target.
                    midaNiaDB = installServer.CreateTsDb(dbName, 13, 0);

                    installServer.MigrateFfTs(mdb, dbName, null);

                    if (midaNiaDB.UpgradableSchema)
                    {
                        midaNiaDB.UpgradeSchemaToLatest();
                    }
                }

                // The database is made active even when it already existed and was not migrated.
                TsManager.SetActiveTsDb(installServer.MachineName, installServer.InstanceName, dbName, credentials);
                TsManager.SetActiveTsSupFolder(Path.GetDirectoryName(fullMdbPath));                
            }
        }

        // Distill the MDF into its database name, and call helper function to do the installation.  This copies
        // the MDF to the right location, not user specific, not version specific.
        private int InstallMdf(string mdfPath)
        {
            int retVal = RETVAL_FAIL;
            
            FileMdf candidateMdf = new FileMdf(mdfPath, this.installServer);
            
            if(!File.Exists(mdfPath))
            {
                throw new DataException(
                    string.Format(Resources.TSD_INSTALL_DB_NOT_FOUND,
                        candidateMdf.DbName,
                        mdfPath));
            }

            try
            {
                // skip if this db's MDF exists already
                if(!this.installServer.MdfExists(candidateMdf.DbName))
                {
                    candidateMdf.Install();
                }
                
                retVal = RETVAL_OK; // success
                
            }
            catch(Exception e)
            {
                throw new DataException(
                    string.Format(Resources.TSD_INSTALL_DB_ERROR,
                        candidateMdf.DbName,
                        e.Message));
            }

            return retVal;
        }
        
        /// <summary>
        /// This will restore the TDB using stock logic.  Then it will automatically
        /// upgrade the schema to the latest so that it's ready to use.
        /// </summary>
        private int InstallTdb(string tdbPath)
        {
            int retVal = RETVAL_FAIL;
            TsBackup archiveMgr = new TsBackup(tdbPath, this.InstallServer);

            if (!File.Exists(tdbPath))
                    throw new DataException(
                        string.Format(Resources.TSD_INSTALL_DB_NOT_FOUND,
                            archiveMgr.DatabaseName,
                            tdbPath));

            try
            {
                // Presence is judged only by an existing .mdf with the embedded name, so an
                // existing file leaves that database untouched.
                if(!this.installServer.MdfExists(archiveMgr.DatabaseName))
                {
                    MidaNiaDb remoteInited = archiveMgr.Restore(archiveMgr.DatabaseName, this.InstallServer);
                    if (remoteInited.UpgradableSchema)
                    {
                        remoteInited.UpgradeSchemaToLatest();
                    }
                }
                retVal = RETVAL_OK;       // success
            }
            catch (Exception e)
            {
                throw new DataException(
                    string.Format(Resources.TSD_INSTALL_DB_ERROR,
                        archiveMgr.DatabaseName,
                        e.Message));
            }

            return retVal;
        }
        
        private System.Xml.XmlNodeList QueryDefaultDataSpec(string ddsXPath)
        {
            System.Xml.XmlNodeList nodeList = null;
            string ddsPath = TsDefaultDataDir + "\\" + InstallConstants.TSI_TS_DEF_DATA_SPEC_FILE_NAME;

            try
            {
                Assembly thisExe;
                thisExe = System.Reflection.Assembly.GetExecutingAssembly();

                Stream xsdStream;
                xsdStream = thisExe.GetManifestResourceStream(this.GetType(), InstallConstants.TSI_DEF_DATA_SPEC_XSD);

                XmlSchema defaultDataXsd;
                // The schema is read from an embedded resource named by TSI_DEF_DATA_SPEC_XSD. A
                // missing resource makes the read fail, and that is reported as a spec error.
                defaultDataXsd = XmlSchema.Read(xsdStream, null);

                // Load up the file and validate it at the same time
                XmlReaderSettings validatorSettings = new XmlReaderSettings();
                validatorSettings.Schemas.Add(defaultDataXsd);
                validatorSettings.ValidationType = ValidationType.Schema;

                XmlReader ddsReader = XmlReader.Create(ddsPath, validatorSettings);
                XmlDocument ddsDoc = new XmlDocument();
                ddsDoc.Load(ddsReader);

                // With a namespace prefix mapping to use.
                XmlNamespaceManager ddsNSMgr = new XmlNamespaceManager(ddsDoc.NameTable);
                // XPath queries need a prefix bound to the schema's target namespace to match the
                // spec's elements. The queries use "dds".
                ddsNSMgr.AddNamespace("dds", defaultDataXsd.TargetNamespace);

                // Execute query against the document.
                nodeList = ddsDoc.SelectNodes(ddsXPath, ddsNSMgr);

                // The node list stays usable after the reader closes because the document is
                // already loaded in memory.
                ddsReader.Close();
            }
            catch (Exception e)
            {
                throw new DataException(
                    string.Format(Resources.TSD_INSTALL_DEFAULT_DATA_SPEC_ERROR,
                        ddsPath,
                        e.Message));
            }

            return nodeList;
        }

        // This object allows us localhost access to the install server instance
        private DbServer installServer;

        private const int RETVAL_OK = 0;
        private const int RETVAL_FAIL = 1;
        #endregion Private members
    }

    /// <summary>
    /// Constants used by the InstallMgr in various contexts.
    /// </summary>
    public class InstallConstants
    {
        /// <summary>
        /// Default data folder, relative to the CAM install directory, where the shipped TDB/MDF files are put.
        /// </summary>
        public const string TSI_DEF_DATA_DIR = "TStore\\DefaultData";
        
        // Name of descriptor file that tells us what TDBs and MDFs we have in DefaultData
        // and which one is the default
        public const string TSI_TS_DEF_DATA_SPEC_FILE_NAME = "DefaultData.spec";
        public const string TSI_DEF_DATA_SPEC_XSD = "DefaultData.spec.1.0.xsd";
        
        public const string TSI_DDS_MIDANIA_DB_ELEMENT = "midaNiaDatabase";
        public const string TSI_DDS_MIDANIA_DB_DEF_ATTRIB = "default";

        // Private constructor to make it static-only
        private InstallConstants() {}
    }
}
