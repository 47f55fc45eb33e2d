/*
 * Wraps one SQL Server instance: it builds a MASTER connection string from a machine name, an
 * instance name and a credentials object, and uses it to test connectivity, find the data-file
 * directory, list MidaNia databases, create new ones from embedded SQL scripts, import .mdb data,
 * and check or derive database names. Discovery runs GetTsDatabasesInternal in one of two ways. On
 * the caller's thread, a temporarily hooked handler sorts OnAdd events into TsDbList and
 * TsDbEnumFailures. On a background thread, it only raises OnStart, OnAdd and OnEnd. A
 * lock-guarded CancelScanning flag stops a scan between databases, and a static ManualResetEvent
 * holds finalization while a background scan is running.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using C5;
using MidaNia.Cam;
using MidaNia.Data;
using MidaNia.Properties;
using MidaNia.Data.Security;


namespace MidaNia.Data
{
    /// <summary>
    /// Represents an existing MSSQL database server instance, providing
    /// some methods that enumerate and manipulate MidaNia databases on
    /// that server.
    /// </summary>
    public class DbServer
    {
        /// <summary>
        /// The machine and instance names are fixed at construction, and the connection string
        /// below is built from them once in init.
        /// </summary>
        private string machineName;
        private string instanceName;
        /// <summary>
        /// Always points at the MASTER database, so every connection opened from it starts in
        /// MASTER's context; methods that take extra credentials layer them over this string.
        /// </summary>
        private string connectionString;

        /// <summary>
        /// Static, so it is shared by every DbServer. It starts signaled. A background scan on any
        /// instance resets it until that scan ends, and any finalizer waits on it meanwhile.
        /// </summary>
        private static System.Threading.ManualResetEvent mreSync = new System.Threading.ManualResetEvent( true );
        /// <summary>
        /// Holds the message of the last failed CanConnect attempt; it stays "" until a failure
        /// occurs.
        /// </summary>
        private string canConnectFailMessage = "";

        public DbServer( string srvMachineName, string srvInstanceName )
        {
            // With no credentials given, the active ones from TsManager are applied to the
            // connection string.
            ISqlSrvCredentials integratedSecurity = TsManager.GetActiveTsDbCredentials();
            init( srvMachineName, srvInstanceName, integratedSecurity );
        }

        public DbServer( string srvMachineName, string srvInstanceName, ISqlSrvCredentials credentials )
        {
            init( srvMachineName, srvInstanceName, credentials );
        }

        /// <summary>
        /// Builds the connection string in two steps. The base string always uses
        /// "machine\instance", Integrated Security and a 15-second connect timeout. The credentials
        /// object then rewrites it; DomainSqlSrvCredentials, for example, strips User ID and
        /// Password and forces integrated security.
        /// </summary>
        private void init( string srvMachineName, string srvInstanceName, ISqlSrvCredentials credentials )
        {
            m_bDisabled = false;
            machineName = srvMachineName;
            instanceName = srvInstanceName;

            // For machine "SRV" and instance "SQLEXPRESS", this gives
            // Server=SRV\SQLEXPRESS;Database=MASTER;Integrated Security=true;Connect Timeout=15.
            connectionString = "Server=" + machineName + "\\" + instanceName + ";Database=MASTER;Integrated Security=true;" +
                                "Connect Timeout=" + 15.ToString(); // this will be the default for now.
            connectionString = credentials.PersistToAdoNetConnectionString( connectionString );
        }

        /// <summary>
        /// Blocks the finalizer thread until mreSync is signaled, which is while no background scan
        /// on any instance is between its Reset and Set.
        /// </summary>
        ~DbServer()
        {
            mreSync.WaitOne(); // wait until all threads have released before allowing exit.
        }

        #region properties

        /// <summary>
        /// Machine name of the server. Not much used.
        /// </summary>
        public string MachineName
        {
            get { return machineName; }
        }

        /// <summary>
        /// Name of the SQL Server instance.
        /// </summary>
        public string InstanceName
        {
            get { return instanceName; }
        }

        /// <summary>
        /// SQL connection string
        /// </summary>
        public string ConnectionString
        {
            get { return connectionString; }
        }

        /// <summary>
        /// Private and assigned directly by MigrateFfTs, so only one progress consumer exists at a
        /// time, and it lasts only for that migration call.
        /// </summary>
        private event DataProgressEventHandler ProgressEvent;

        // path to the default location of .mdf files on this server
        public string DbDataDirPath
        {
            get
            {
                string result = "";
                // Each read of this property opens a new connection and runs the query, so callers
                // that read it twice, such as MdfExists, hit the server twice.
                SqlConnection msSqlConnection = new SqlConnection( connectionString );
                msSqlConnection.Open();

                // Runs in MASTER's context, so the first .mdf file listed there is taken as the
                // server's data directory.
                string selectFilesQuery = "SELECT physical_name FROM sys.database_files WHERE physical_name LIKE '%.mdf'";
                SqlCommand getLocStatement = new SqlCommand( selectFilesQuery, msSqlConnection );
                getLocStatement.CommandTimeout = 5 * 60;
                SqlDataReader reader = getLocStatement.ExecuteReader();
                // Only the first matching row is used. With no .mdf row, a DataException is thrown
                // instead of returning an empty path.
                if ( reader.HasRows && reader.Read() )
                {
                    string filePath = reader.GetString( 0 );
                    result = Path.GetDirectoryName( filePath );
                }
                else
                {
                    throw new MidaNia.Data.DataException( MidaNia.Properties.Resources.TSD_DATABASE_SERVER_PATH_ERROR );
                }
                reader.Close();
                msSqlConnection.Close();

                return result;
            }
        }

        /// <summary>
        /// Server can be manually disabled by the consumer, which effectively
        /// tells all the methods not to execute a connection / or processing
        /// </summary>
        private bool m_bDisabled;
        /// <summary>
        /// Among this class's members, only CanConnect reads this flag; setting it makes CanConnect
        /// return false without trying a connection.
        /// </summary>
        public bool Disabled
        {
            get { return m_bDisabled; }
            set { m_bDisabled = value; }
        }

        /// <summary>
        /// Tests the ability to connect to this server (or instance), using the
        /// established connection string.
        /// </summary>
        public bool CanConnect
        {
            get
            {
                // When disabled, CanConnectFailMessage is left unchanged, so it may still hold an
                // older failure's text.
                if (m_bDisabled) return false;

                bool canConnect = false;
                try
                {
                    SqlConnection msSqlConnection = new SqlConnection( connectionString );
                    msSqlConnection.Open();
                    msSqlConnection.Close();
                    canConnect = true;
                }
                catch (Exception ex)
                {
                    canConnect = false;
                    // Any exception from opening counts as failure, and its message is kept. A
                    // later success does not clear it.
                    this.canConnectFailMessage = ex.Message;
                }

                return canConnect;
            }
        }

        /// <summary>
        /// Meaningful only after CanConnect has returned false because of an exception, not because
        /// of Disabled.
        /// </summary>
        public string CanConnectFailMessage
        {
            get { return canConnectFailMessage; }
        }

        /// <summary>
        /// String used to select the database server.
        /// </summary>
        public string ServerSpec
        {
            get
            {
                string result = "";
                // A null or empty instance yields just the machine name, for example "SRV";
                // otherwise "SRV\SQLEXPRESS". The connection string built in init always includes
                // the backslash form.
                if (string.IsNullOrEmpty(InstanceName))
                {
                    result = MachineName;
                }
                else
                {
                    result = MachineName + "\\" + InstanceName;
                }
                return result;
            }
        }
        #endregion

        #region enumerating midania databases
        /// <summary>
        /// OnAdd is raised once per found database, once per database whose check threw (name plus
        /// exception), or once with an empty name when the whole scan failed. OnStart and OnEnd are
        /// raised only by the background scan.
        /// </summary>
        public event DbServerEventHandler OnStart;
        public event DbServerEventHandler OnAdd;
        public event DbServerEventHandler OnEnd;

        /// <summary>
        /// Filled only while GetTsDatabases has this_OnAdd hooked. GetTsDatabases returns this same
        /// instance, so a later call clears what an earlier caller received.
        /// </summary>
        private List<MidaNiaDb> tsDbList = new List<MidaNiaDb>();
        /// <summary>
        /// Pairs a database name (empty for a server-level failure) with the exception raised while
        /// checking it.
        /// </summary>
        private List<C5.Rec<string, Exception>> tsDbEnumFailures = new List<C5.Rec<string, Exception>>();
        private void this_OnStart( object sender, DbServerEventArgs e )
        {
        }

        /// <summary>
        /// Routes each OnAdd event by whether it carries an exception: a success goes to tsDbList,
        /// a failure to tsDbEnumFailures.
        /// </summary>
        private void this_OnAdd( object sender, DbServerEventArgs e )
        {
            if ( e.exception == null )
            {
                tsDbList.Add( e.db );
            }
            else
            {
                C5.Rec<string, Exception> r = new C5.Rec<string, Exception>( e.strName, e.exception );
                tsDbEnumFailures.Add( r );
            }
        }

        private void this_OnEnd( object sender, DbServerEventArgs e )
        {
        }

        /// <summary>
        /// Cancels the current background scanning thread.
        /// </summary>
        private static readonly object cancelScanningLock = new object();
        /// <summary>
        /// The lock object is static, so all instances share it, but each instance has its own
        /// flag. Reads and writes from the UI thread and the scan thread go through it.
        /// </summary>
        private bool m_CancelScanning;
        /// <summary>
        /// Checked before the scan starts, before each database row and before each OnAdd. Once
        /// set, later results and errors are dropped without events.
        /// </summary>
        public bool CancelScanning
        {
            get
            {
                bool result;
                lock( cancelScanningLock )
                {
                    result = m_CancelScanning;
                }
                return result;
            }
            set
            {
                lock( cancelScanningLock )
                {
                    m_CancelScanning = value;
                }
            }
        }

        /// <summary>
        /// Gets a list of all midania databases on this server. Pass in the 
        /// credentials & permssions that will be used to read the database on the
        /// sever.
        /// </summary>
        /// <returns></returns>
        public List<MidaNiaDb> GetTsDatabases( ISqlSrvCredentials authCredentials )
        {
            // reset the list before using it.
            tsDbList.Clear();
            // Both lists are cleared together, so TsDbEnumFailures always matches the latest
            // synchronous scan.
            tsDbEnumFailures.Clear();

            // temporarily hook the scan end handler.
            OnAdd += new DbServerEventHandler( this_OnAdd );
            // Clears any earlier cancellation; otherwise GetTsDatabasesInternal would return at
            // once.
            this.CancelScanning = false;
            GetTsDatabasesInternal( authCredentials );
            // Unhooked right after the scan so that later background scans do not add to tsDbList.
            // Handlers subscribed by callers still received every event.
            OnAdd -= new DbServerEventHandler( this_OnAdd );

            // Returns the shared field; later scans clear this same list.
            return tsDbList;
        }

        /// <summary>
        /// Starts the scan on a new thread and returns at once. The background scan does not hook
        /// this_OnAdd, so its results reach callers only through OnAdd, and TsDbList is not filled.
        /// </summary>
        public int GetTsDatabasesAsynchronous( ISqlSrvCredentials authCredentials )
        {
            this.CancelScanning = false;

            System.Threading.Thread sqlFindThread = new Thread( new ParameterizedThreadStart( this.GetTsDatabasesAsynchronous ) );
            // A background thread does not keep the process alive, so an unfinished scan ends when
            // the application exits.
            sqlFindThread.IsBackground = true;
            sqlFindThread.Start( authCredentials );
            // The returned managed thread id lets a caller identify which scan raised the events.
            return sqlFindThread.ManagedThreadId;
        }

        /// <summary>
        /// Thread entry point taking object because ParameterizedThreadStart requires it. The
        /// argument must be an ISqlSrvCredentials, or the cast below throws on this thread.
        /// </summary>
        private void GetTsDatabasesAsynchronous( object _authCredentials )
        {
            // Unsignals the shared event so that a finalizer on any DbServer waits until Set is
            // called at the end of this scan.
            mreSync.Reset(); // prevent the destructor from deleting this object

            if ( OnStart != null )
            {
                OnStart( this, new DbServerEventArgs() );
            }

            // The scan uses these credentials layered over the MASTER connection string, not the
            // ones given at construction.
            ISqlSrvCredentials authCredentials = (ISqlSrvCredentials)_authCredentials;

            GetTsDatabasesInternal( authCredentials );

            if ( OnEnd != null )
            {
                OnEnd( this, new DbServerEventArgs() );
            }

            mreSync.Set(); // remove the hold on exiting!!
        }

        /// <summary>
        /// Scans databases in name order, reporting each through OnAdd. It never throws: failures
        /// for one database are reported and skipped, and a failure to connect or list databases is
        /// reported once with an empty name.
        /// </summary>
        private void GetTsDatabasesInternal( ISqlSrvCredentials authCredentials )
        {
            if (this.CancelScanning) return;
            try
            {
                // The caller's credentials rewrite the MASTER string, so the scan may run as a
                // different login than connectionString's.
                string authConnectionString = authCredentials.PersistToAdoNetConnectionString( connectionString );

                SqlConnection msSqlConnection = new SqlConnection( authConnectionString );
                msSqlConnection.Open();

                string selectDbsQuery = "SELECT * FROM sys.databases ORDER BY name";
                SqlCommand getDbsCmd = new SqlCommand( selectDbsQuery, msSqlConnection );
                getDbsCmd.CommandTimeout = 300;
                SqlDataReader dbsReader = getDbsCmd.ExecuteReader();

                // while we're still in dbs reader statement (ie. unclosed, querying the mdb
                // system database), we need to open another connection so to run querys & not
                // block the open data reader
                SqlConnection schemaVersionConnection = new SqlConnection( authConnectionString );
                // The first connection is busy with the open sys.databases reader. Running the
                // per-database queries on it would fail, so a second connection carries them.
                schemaVersionConnection.Open();

                while (dbsReader.Read())
                {
                    // Cancellation leaves the loop but still closes both connections below.
                    if (this.CancelScanning) break;

                    // Column 0 of sys.databases is the database name.
                    string dbName = dbsReader.GetString( 0 );

                    // System databases are skipped; they never hold midania tables.
                    switch (dbName)
                    {
                        case "master":
                        case "model":
                        case "msdb":
                        case "tempdb":
                            break;
                        default:
                            { // does the database have a ts schema version table that we can read
                                try
                                {
                                    // Doubling "]" keeps the bracketed name intact; a database
                                    // named a]b becomes USE [a]]b]. The USE switches
                                    // schemaVersionConnection's current database, and that switch
                                    // persists for the next command on the same connection.
                                    string checkForTsSchemaQuery =
                                        "USE [" + dbName.Replace( "]", "]]" ) + "]; SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME='TS_SCHEMA_VERSION'";
                                    SqlCommand checkTsSchemaCmd = new SqlCommand( checkForTsSchemaQuery, schemaVersionConnection );
                                    checkTsSchemaCmd.CommandTimeout = 300;
                                    SqlDataReader tsSchemaReader = checkTsSchemaCmd.ExecuteReader();
                                    // The first reader must be closed before the next command can
                                    // run on the same connection.
                                    if (tsSchemaReader.HasRows)
                                    {
                                        tsSchemaReader.Close();
                                        // does the TS has the version table, and we can read it
                                        SqlCommand schemaVersionCmd = new SqlCommand( "SELECT * FROM TS_SCHEMA_VERSION", schemaVersionConnection );
                                        schemaVersionCmd.CommandTimeout = 300;
                                        // Runs without USE and relies on the database context set
                                        // by the previous command on this connection.
                                        SqlDataReader versionReader = schemaVersionCmd.ExecuteReader();

                                        // Only the first row is read. A version table with no rows
                                        // adds nothing and reports no error.
                                        if (versionReader.HasRows && versionReader.Read())
                                        {
                                            // Columns 0 and 1 must be smallint; any other type
                                            // throws and is reported as a failure for this
                                            // database.
                                            uint majorVer = (uint)versionReader.GetInt16( 0 );
                                            uint minorVer = (uint)versionReader.GetInt16( 1 );
                                            MidaNiaDb tsDb = new MidaNiaDb( dbName, this, majorVer, minorVer );
                                            // A cancel between reading the version and reporting
                                            // drops this result silently.
                                            if ( !this.CancelScanning )
                                            {
                                                if ( OnAdd != null ) OnAdd( this, new DbServerEventArgs( tsDb ) );
                                            }
                                        }
                                        versionReader.Close();
                                    }
                                    else
                                    {
                                        tsSchemaReader.Close();
                                    }
                                }
                                catch( Exception ex )
                                {
                                    // Errors for one database (no access, wrong column types) are
                                    // reported with its name, and the scan moves on to the next
                                    // row.
                                    if ( !this.CancelScanning )
                                    {
                                        if ( OnAdd != null ) OnAdd( this, new DbServerEventArgs( dbName, ex ) );
                                    }

                                }
                                break;
                            }
                    } // end of switch
                }
                // Both connections are closed only on the normal path, including after a cancel.
                msSqlConnection.Close();
                schemaVersionConnection.Close();
            }
            catch( Exception ex )
            {
                // An empty name in the event marks a failure of the whole scan, such as a failed
                // login, rather than of one database.
                if ( !this.CancelScanning )
                {
                    if ( OnAdd != null ) OnAdd( this, new DbServerEventArgs( "", ex ) );
                }
            }
        }

        /// <summary>
        /// Gets a list of all midania databases on this server using the default credentals
        /// and permssions.
        /// </summary>
        /// <returns></returns>
        public List<MidaNiaDb> GetTsDatabases()
        {
            // Uses the same active credentials as the one-argument constructor.
            ISqlSrvCredentials authCredentials = TsManager.GetActiveTsDbCredentials();
            return GetTsDatabases( authCredentials );
        }

        /// <summary>
        /// Contents reflect only the latest synchronous GetTsDatabases call.
        /// </summary>
        public List<MidaNiaDb> TsDbList
        {
            get { return tsDbList; }
        }

        /// <summary>
        /// Filled alongside TsDbList by the synchronous scan, with one entry per failed database or
        /// one entry with an empty name for a server failure.
        /// </summary>
        public List<C5.Rec<string, Exception>> TsDbEnumFailures
        {
            get { return tsDbEnumFailures; }
        }
        /// <summary>
        /// Returns subset of databases: just the ones with current major version consistent with current code
        /// </summary>
        /// <returns></returns>
        public List<MidaNiaDb> GetCompatibleTsDatabases( ISqlSrvCredentials authCredentials )
        {
            // Filtering goes through GetTsDatabases, so this call also refreshes TsDbList and
            // TsDbEnumFailures.
            List<MidaNiaDb> result = new List<MidaNiaDb>();
            List<MidaNiaDb> allTsDbs = GetTsDatabases( authCredentials );
            foreach( MidaNiaDb db in allTsDbs )
            {
                if ( db.CurrentMajorSchema ) result.Add( db );
            }
            return result;
        }
        /// <summary>
        /// Returns subset of databases: just the ones with current major version consistent with current code
        /// using default credentials
        /// </summary>
        /// <returns></returns>
        public List<MidaNiaDb> GetCompatibleTsDatabases()
        {
            List<MidaNiaDb> result = null;

            ISqlSrvCredentials authCredentials = TsManager.GetActiveTsDbCredentials();
            result = GetCompatibleTsDatabases( authCredentials );

            return result;
        }
        /// <summary>
        /// Returns subset of databases: just the ones that could be upgraded by this code.
        /// </summary>
        /// <returns></returns>
        public List<MidaNiaDb> GetUpgradableTsDatabases()
        {
            // Uses the default credentials through GetTsDatabases(), which also refreshes
            // TsDbList.
            List<MidaNiaDb> result = new List<MidaNiaDb>();
            List<MidaNiaDb> allTsDbs = GetTsDatabases();
            foreach( MidaNiaDb db in allTsDbs )
            {
                if ( db.UpgradableSchema ) result.Add( db );
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Attempts to create a new, empty TS database on this server 
        /// with the specified name. Name can not contain spaces, only valid
        /// C# identifier characters allowed. Prefixed by "TS_", all catailized.
        /// </summary>
        /// <param name="dbName">Name of the new database.</param>
        /// <returns>MidaNiaDb instance of a new database, if successful.</returns>
        public MidaNiaDb CreateTsDb( string dbName )
        {
            MidaNiaDb result = null;
            // The default overload formats to the script name CreateTs47.0.sql, the same numbers
            // CreateTsDbDefaultData uses for its script.
            result = CreateTsDb( dbName, 0x2f, 0x00 );
            return result;
        }

        public MidaNiaDb CreateTsDb( string dbName, uint majorSchemaVer, uint minorSchemaVer )
        {
            MidaNiaDb result;

            // Runs on the construction-time MASTER connection string, not on caller credentials.
            SqlConnection msSqlConnection = new SqlConnection( connectionString );
            msSqlConnection.Open();

            // The schema numbers select the embedded script; for major 47 and minor 0 the name is
            // CreateTs47.0.sql. A pair with no such script fails inside EmbeddedSqlRunner.
            string sqlScriptFilename = string.Format( "CreateTs{0}.{1}.sql", majorSchemaVer, minorSchemaVer );
            EmbeddedSqlRunner scriptRunner = new EmbeddedSqlRunner( sqlScriptFilename, msSqlConnection );

            CamConfig camConf = new CamConfig();
            string productVerString = camConf.VersionString;
            // Interim builds get the interim text appended; version "5.1" with interim text "beta"
            // becomes "5.1 beta".
            if ( !camConf.FinalRelease )
            {
                productVerString = productVerString + " " + camConf.InterimVerText;
            }

            // DB_NAME is passed without quotes, while the three product values below are wrapped
            // in single quotes so the script receives them as string literals.
            scriptRunner.SetParameter( "DB_NAME", dbName );
            scriptRunner.SetParameter( "PRODUCT_NAME", "'" + camConf.ProductName + "'" );
            scriptRunner.SetParameter( "PRODUCT_VER_STRING", "'" + productVerString + "'" );
            scriptRunner.SetParameter( "PRODUCT_BUILD_STAMP", "'" + camConf.BuildStamp + "'" );
            scriptRunner.Run();

            msSqlConnection.Close();

            // The returned object records the schema version that was requested, not one read back
            // from the new database.
            result = new MidaNiaDb( dbName, this, majorSchemaVer, minorSchemaVer );

            // Access is granted only after the script has run and the connection is closed, so the
            // database must exist by now.
            result.GrantWgUserAccess();

            return result;
        }

        /// <summary>
        /// load a ts database, at its proper schema version, with the built-in
        /// default data.
        /// </summary>
        public void CreateTsDbDefaultData( string dbName )
        {
            SqlConnection msSqlConnection = new SqlConnection( connectionString );
            msSqlConnection.Open();

            // The script name is always CreateDefaultData47.0.sql, whatever schema the target
            // database was created with.
            string sqlScriptFilename = string.Format( "CreateDefaultData{0}.{1}.sql", 47, 0 );
            EmbeddedSqlRunner scriptRunner = new EmbeddedSqlRunner( sqlScriptFilename, msSqlConnection );

            scriptRunner.SetParameter( "DB_NAME", dbName );
            scriptRunner.Run();

            msSqlConnection.Close();
        }

        /// <summary>
        /// This routine migrates an .mdb TS to a new Ms database named dbname on
        /// this server. Neither the ff ts, nor the new mdb are damaged or changed in any way.
        /// </summary>
        /// <param name="ffMidaNia"></param>
        /// <param name="dbName"></param>
        /// <param name="eventHandler">Optional event consumer that will receive progress updates during 
        /// the migration routine.</param>
        public void MigrateFfTs( MdbMidaNia ffMidaNia, string dbName, DataProgressEventHandler eventHandler )
        {
            // Replaces any earlier handler. It is cleared again at the end of the method, but only
            // if the method finishes.
            this.ProgressEvent = eventHandler;

            // The source .mdb files are copied and only the copies are compacted, upgraded and
            // preprocessed, so the source files stay unchanged.
            WaTempFolder tmpLocation = new WaTempFolder();
            File.Copy( ffMidaNia.TsMdbFile, tmpLocation.FolderPath + Path.GetFileName( ffMidaNia.TsMdbFile ) );
            // The second .mdb file is optional; when it is absent, only the main file is copied
            // and imported.
            if ( ffMidaNia.TsJbiMdbFile != null )
            {
                File.Copy( ffMidaNia.TsJbiMdbFile, tmpLocation.FolderPath + Path.GetFileName( ffMidaNia.TsJbiMdbFile ) );
            }

            MdbMidaNia tempMdb = new MdbMidaNia( tmpLocation.FolderPath + Path.GetFileName( ffMidaNia.TsMdbFile ) );

            if ( this.ProgressEvent != null )
            {
                this.ProgressEvent( this, new DataProgressEventArgs( MidaNia.Properties.Resources.TSD_PM_MIG_COMPACTING_MDB ) );
            }
            // Compaction runs before the version check and upgrade, and always on the copy.
            tempMdb.Compact();

            // Copies below schema 102 are upgraded first, so the import scripts below, which are
            // fixed at 102, always see that layout.
            if ( tempMdb.TsSchemaVersion < 102 )
            {
                if ( this.ProgressEvent != null )
                {
                    this.ProgressEvent( this, new DataProgressEventArgs( MidaNia.Properties.Resources.TSD_PM_MIG_UPGRADING_MDB ) );
                }
                tempMdb.UpgradeTo102(); // includes compact/repair 
            }

            // Preprocessing must finish before the import, because the import scripts read the
            // rewritten copies.
            PreprocessFfTs( tempMdb );

            //migrate
            if ( this.ProgressEvent != null )
            {
                this.ProgressEvent( this, new DataProgressEventArgs( MidaNia.Properties.Resources.TSD_PM_MIG_TRANS_MDB_DATA ) );
            }

            SqlConnection msSqlConnection = new SqlConnection( connectionString );
            msSqlConnection.Open();

            string sqlScriptFilename = string.Format( "ImportTs{0}.sql", 102 );
            EmbeddedSqlRunner importerScriptRunner = new EmbeddedSqlRunner( sqlScriptFilename, msSqlConnection );
            importerScriptRunner.SetParameter( "DB_NAME", dbName );
            // The path is passed as a quoted SQL literal with embedded single quotes doubled;
            // C:\Temp\O'Neil.mdb becomes 'C:\Temp\O''Neil.mdb'.
            importerScriptRunner.SetParameter( "MDB_PATH", "'" + tempMdb.TsMdbFile.Replace( "'", "''" ) + "'" );
            importerScriptRunner.Run();

            // Uses the copy's second-file path; the import runs only when that copy has one.
            if ( tempMdb.TsJbiMdbFile != null )
            {
                if ( this.ProgressEvent != null )
                {
                    this.ProgressEvent( this, new DataProgressEventArgs( MidaNia.Properties.Resources.TSD_PM_MIG_TRANS_JBI_MDB_DATA ) );
                }

                sqlScriptFilename = string.Format( "ImportTsJbi{0}.sql", 102 );
                EmbeddedSqlRunner importerJbiScriptRunner = new EmbeddedSqlRunner( sqlScriptFilename, msSqlConnection );
                importerJbiScriptRunner.SetParameter( "DB_NAME", dbName );
                importerJbiScriptRunner.SetParameter( "MDB_JBI_PATH", "'" + tempMdb.TsJbiMdbFile.Replace( "'", "''" ) + "'" );
                importerJbiScriptRunner.Run();
            }

            msSqlConnection.Close();

            // release accesss to the files so they can be deleted.
            SqlConnection.ClearAllPools();
            GC.Collect();

            // A failed delete is ignored and leaves the temporary copies on disk. An exception
            // earlier in the method skips this cleanup.
            try
            {
                tmpLocation.Delete();
            }
            catch ( Exception ) { }

            this.ProgressEvent = null;
        }

        /// <summary>
        /// Determines if the given database name is already in use, or
        /// available to create a new database with that name.
        /// </summary>
        /// <param name="dbName"></param>
        /// <returns></returns>
        public bool DbExists( string dbName )
        {
            // A null dbName throws at ToLower.
            bool exists = false;
            DataTable dbSchemaTable;
            using ( SqlConnection msSqlConnection = new SqlConnection( connectionString ) )
            {
                msSqlConnection.Open();
                // Uses ADO.NET's schema collection instead of a query; the connection is disposed
                // before the rows are scanned.
                dbSchemaTable = msSqlConnection.GetSchema( "Databases" );
            }
            string strExistingDbName;
            foreach( DataRow dbRow in dbSchemaTable.Rows )
            {
                // "database_name" is the column name in the Databases schema collection returned
                // by SqlConnection.GetSchema.
                strExistingDbName = (string)dbRow["database_name"];
                // Compared without regard to case, matching SQL Server's usual case-insensitive
                // database names.
                if ( dbName.ToLower() == strExistingDbName.ToLower() )
                {
                    exists = true;
                    break;
                }
            }
            return exists;
        }

        /// <summary>
        /// Determines if the given names is already in use for an mdf/ldf file pair
        /// in this servers database data directory.
        /// </summary>
        /// <param name="mdfName"></param>
        /// <returns></returns>
        public bool MdfExists( string mdfName )
        {
            bool exists = false;

            // For "Tools_2", this checks <data dir>\Tools_2.mdf and <data dir>\Tools_2_log.ldf.
            // Each DbDataDirPath read queries the server, and it throws if no .mdf is listed.
            string existingMdfPath = DbDataDirPath + "\\" + mdfName + ".mdf";
            string existingLdfPath = DbDataDirPath + "\\" + mdfName + "_log.ldf";

            FileInfo existingMdf = new FileInfo( existingMdfPath );
            FileInfo existingLdf = new FileInfo( existingLdfPath );

            // Either file alone counts as taken, so a leftover log file blocks reuse of the name.
            if ( existingMdf.Exists || existingLdf.Exists )
            {
                exists = true;
            }

            return exists;
        }

        /// <summary>
        /// Tests if the name is a valid SQL database identifer name.
        /// </summary>
        public bool ValidNewDbName( string newDbName )
        {
            // Valid means 1 to 123 characters, a first character that is a letter, and only
            // letters, digits or underscores after it. char.IsLetter and char.IsLetterOrDigit also
            // accept non-ASCII letters such as é.
            bool validName = false;
            // The checks short-circuit, so null or "" never reaches the index into newDbName[0].
            if ( !string.IsNullOrEmpty( newDbName ) && newDbName.Length <= 123 && char.IsLetter( newDbName[0] ) )
            {
                validName = true;
                foreach( char c in newDbName )
                {
                    if ( !char.IsLetterOrDigit( c ) && c != '_' )
                    {
                        validName = false;
                    }
                }
            }
            return validName;
        }

        /// <summary>
        /// If the given name is not valid, it converts any bad characters into
        /// a suitable underscore, and returns a string that can be used
        /// as the name of a sql db.
        /// A-Za-z0-9_ allowed only. First character must have an ascii letter.
        /// </summary>
        public string ConvertValidDbName( string newDbName )
        {
            string result = "";
            // Valid names are returned unchanged, so the result always passes ValidNewDbName.
            if ( !ValidNewDbName( newDbName ) )
            {
                result = newDbName;
                // Null, empty or one-character invalid names, such as "9", are replaced by the
                // resource default name. A valid single letter like "x" never reaches this branch.
                if ( string.IsNullOrEmpty( result ) || result.Length == 1 )
                {
                    result = MidaNia.Properties.Resources.TSD_NEW_DB_NAME;
                }
                else
                {
                    if ( result.Length > 123 )
                    {
                        // The name is cut to 123 characters before mapping characters, matching
                        // the limit in ValidNewDbName.
                        result = result.Substring( 0, 123 );
                    }
                    char[] cnew = result.ToCharArray();
                    // An invalid first character is replaced rather than removed, so the length
                    // stays the same; "9ab-c" becomes "Aab-c" here.
                    if ( !char.IsLetter( cnew[0] ) )
                    {
                        // okay, slam it
                        cnew[0] = 'A';
                    }

                    // Starts at 1 because the first character is handled above; "Aab-c" then
                    // becomes "Aab_c".
                    for ( int i = 1; i < cnew.Length; ++i )
                    {
                        if ( !char.IsLetterOrDigit( cnew[i] ) && cnew[i] != '_' )
                        {
                            cnew[i] = '_';
                        }
                    }

                    result = new string( cnew );
                }
            }
            else
            {
                result = newDbName;
            }
            return result;
        }

        /// <summary>
        /// Generates a name that conflict't notwith with any exitisting database or mdf
        /// on this server
        /// </summary>
        public string GenUniqueDbName( string conflictingDbName )
        {
            // Appends _2, _3 and so on until neither a database nor an .mdf/.ldf file uses the
            // name. Each try makes up to three server round trips.
            string newDbName = "";

            string baseDbName = conflictingDbName;
            bool isUnique = false;
            int suffix = 2;

            // Strips one trailing underscore-digit pair so that numbering continues instead of
            // nesting. "Tools_3" becomes base "Tools" and tries "Tools_2" first. "Tools_12" is
            // kept whole and yields "Tools_12_2". A null argument throws here.
            if ( baseDbName.Length > 2
                && baseDbName[baseDbName.Length - 2] == '_' && char.IsDigit( baseDbName[baseDbName.Length - 1] ) )
            {
                baseDbName = baseDbName.Substring( 0, baseDbName.Length - 2 );
            }

            // There is no upper limit, so the loop runs until a free name is found.
            do
            {
                newDbName = baseDbName + '_' + suffix.ToString();
                // MdfExists is consulted only when DbExists is false, because of the
                // short-circuit.
                if ( !DbExists( newDbName ) && !MdfExists( newDbName ) )
                {
                    isUnique = true;
                }
                else
                {
                    suffix++;
                }
            }
            while ( !isUnique );
            return newDbName;
        }

        /// <summary>
        /// Configures and runs an MdbPreprocessor over the temporary .mdb copy: per table, it lists
        /// double fields, string fields and primary key columns, then calls Process once. The
        /// second file gets its own separate pass.
        /// </summary>
        private void PreprocessFfTs( MdbMidaNia ffMidaNia )
        {
            if ( this.ProgressEvent != null )
            {
                this.ProgressEvent( this, new DataProgressEventArgs( MidaNia.Properties.Resources.TSD_PM_MIG_PREPROCESSING_MDB ) );
            }
            MdbPreprocessor dirtyTs = new MdbPreprocessor( ffMidaNia.TsMdbFile );
            // Both passes use the same character set, "_%{}".
            dirtyTs.CharsToBeEscaped = "_%{}";

            // Table and field names are given as plain strings with spaces, for example "Cut Data
            // Base", and every call is made before Process below.
            dirtyTs.AddDoubleField( "Material", "Density" );
            dirtyTs.AddDoubleField( "Material", "K Factor" );
            dirtyTs.AddDoubleField( "Material", "Hardness Minimum" );
            dirtyTs.AddDoubleField( "Material", "Hardness Maximum" );
            dirtyTs.AddStringField( "Material", "Description" );
            dirtyTs.AddStringField( "Material", "Comment" );
            dirtyTs.AddStringField( "Material", "Supplier" );
            dirtyTs.AddStringField( "Material", "Code" );
            dirtyTs.AddStringField( "Material", "Revision" );
            dirtyTs.AddStringField( "Material", "Family" );
            dirtyTs.AddStringField( "Material", "Spec Sheet" );
            dirtyTs.AddStringField( "Material", "Notes Subject" );
            dirtyTs.AddStringField( "Material", "Notes" );
            dirtyTs.AddStringField( "Material", "Notes File" );
            dirtyTs.SetPrimaryKeys( "Material", new string[] { "Description" } );

            dirtyTs.AddDoubleField( "Cut Data Base", "Diameter Range Min" );
            dirtyTs.AddDoubleField( "Cut Data Base", "Diameter Range Max" );
            dirtyTs.AddDoubleField( "Cut Data Base", "Cut Depth" );
            dirtyTs.AddDoubleField( "Cut Data Base", "Feed" );
            dirtyTs.AddDoubleField( "Cut Data Base", "Plunge Feed" );
            dirtyTs.AddDoubleField( "Cut Data Base", "Speed" );
            dirtyTs.SetPrimaryKeys( "Cut Data Base", new string[] { "Material Description", "Insert Description" } );

            dirtyTs.AddDoubleField( "Cut Data Tool", "Feedrate" );
            dirtyTs.AddDoubleField( "Cut Data Tool", "Plunge Feed" );
            dirtyTs.AddDoubleField( "Cut Data Tool", "Speed" );
            dirtyTs.AddDoubleField( "Cut Data Tool", "Depth" );
            dirtyTs.AddDoubleField( "Cut Data Tool", "Max Depth" );
            dirtyTs.AddDoubleField( "Cut Data Tool", "Stepover" );
            dirtyTs.SetPrimaryKeys( "Cut Data Tool", new string[] { "Kit Description", "Tool Description", "List Application Type", "Material Description" } );

            dirtyTs.AddStringField( "Insert", "Description" );
            dirtyTs.AddStringField( "Insert", "Comment" );
            dirtyTs.AddStringField( "Insert", "Supplier" );
            dirtyTs.AddStringField( "Insert", "Grade" );
            dirtyTs.AddStringField( "Insert", "Family" );
            dirtyTs.AddStringField( "Insert", "Notes Subject" );
            dirtyTs.AddStringField( "Insert", "Notes" );
            dirtyTs.AddStringField( "Insert", "Notes File" );
            dirtyTs.SetPrimaryKeys( "Insert", new string[] { "Description" } );

            dirtyTs.AddStringField( "Job", "Description" );
            dirtyTs.AddStringField( "Job", "Comment" );
            dirtyTs.AddStringField( "Job", "Family" );
            dirtyTs.AddStringField( "Job", "Sequence" );
            dirtyTs.AddStringField( "Job", "Location" );
            dirtyTs.AddStringField( "Job", "Customer" );
            dirtyTs.AddStringField( "Job", "Programmer" );
            dirtyTs.AddStringField( "Job", "CAM File" );
            dirtyTs.AddStringField( "Job", "CAD File" );
            dirtyTs.AddStringField( "Job", "NC File" );
            dirtyTs.AddStringField( "Job", "Revision" );
            dirtyTs.AddStringField( "Job", "Cycle Time" );
            dirtyTs.AddStringField( "Job", "Job Notes Subject" );
            dirtyTs.AddStringField( "Job", "Fixture Notes Subject" );
            dirtyTs.AddStringField( "Job", "Stock Notes Subject" );
            dirtyTs.AddStringField( "Job", "Job Notes" );
            dirtyTs.AddStringField( "Job", "Fixture Notes" );
            dirtyTs.AddStringField( "Job", "Stock Notes" );
            dirtyTs.AddStringField( "Job", "Job Notes File" );
            dirtyTs.AddStringField( "Job", "Fixture Notes File" );
            dirtyTs.AddStringField( "Job", "Stock Notes File" );
            dirtyTs.SetPrimaryKeys( "Job", new string[] { "Description" } );

            dirtyTs.AddDoubleField( "Mounting", "Gauge X" );
            dirtyTs.AddDoubleField( "Mounting", "Gauge Y" );
            dirtyTs.AddDoubleField( "Mounting", "Gauge Z" );
            dirtyTs.AddDoubleField( "Mounting", "Cut Depth" );
            dirtyTs.AddDoubleField( "Mounting", "Xoffset" );
            dirtyTs.AddDoubleField( "Mounting", "Yoffset" );
            dirtyTs.AddDoubleField( "Mounting", "Zoffset" );
            dirtyTs.AddDoubleField( "Mounting", "Reach" );
            dirtyTs.AddDoubleField( "Mounting", "AngleB" );
            dirtyTs.AddDoubleField( "Mounting", "AngleC" );
            dirtyTs.AddStringField( "Mounting", "Turret Position" );
            dirtyTs.AddStringField( "Mounting", "Spec Sheet" );
            dirtyTs.AddStringField( "Mounting", "Comment" );
            dirtyTs.AddStringField( "Mounting", "Tool Graphic File" );
            dirtyTs.AddStringField( "Mounting", "Notes" );
            dirtyTs.AddStringField( "Mounting", "Notes Subject" );
            dirtyTs.AddStringField( "Mounting", "Notes File" );
            dirtyTs.SetPrimaryKeys( "Mounting", new string[] { "Kit Description", "Tool Description" } );

            dirtyTs.AddDoubleField( "Tool", "Diameter" );
            dirtyTs.AddDoubleField( "Tool", "Small Diameter" );
            dirtyTs.AddDoubleField( "Tool", "Corner Radius" );
            dirtyTs.AddDoubleField( "Tool", "Flute Length" );
            dirtyTs.AddDoubleField( "Tool", "Thread" );
            dirtyTs.AddDoubleField( "Tool", "Tip Angle" );
            dirtyTs.AddDoubleField( "Tool", "Included Angle" );
            dirtyTs.AddDoubleField( "Tool", "Angle" );
            dirtyTs.AddDoubleField( "Tool", "Clearance Angle" );
            dirtyTs.AddDoubleField( "Tool", "Insert Size" );
            dirtyTs.AddDoubleField( "Tool", "Width" );
            dirtyTs.AddDoubleField( "Tool", "Reach" );
            dirtyTs.AddDoubleField( "Tool", "Edge Angle" );
            dirtyTs.AddDoubleField( "Tool", "Shank Length" );
            dirtyTs.AddDoubleField( "Tool", "Shank Width" );
            dirtyTs.AddDoubleField( "Tool", "Shank Depth" );
            dirtyTs.AddDoubleField( "Tool", "Insert Thickness" );
            dirtyTs.AddDoubleField( "Tool", "Max Plunge Depth" );
            dirtyTs.AddDoubleField( "Tool", "Ramp Angle" );
            dirtyTs.AddDoubleField( "Tool", "User3" );
            dirtyTs.AddDoubleField( "Tool", "User4" );
            dirtyTs.AddDoubleField( "Tool", "Undercut Distance" );
            dirtyTs.AddDoubleField( "Tool", "End Clearance Angle" );
            dirtyTs.AddStringField( "Tool", "Description" );
            dirtyTs.AddStringField( "Tool", "Machine" );
            dirtyTs.AddStringField( "Tool", "Standard Code" );
            dirtyTs.AddStringField( "Tool", "Tool Graphic File" );
            dirtyTs.SetPrimaryKeys( "Tool", new string[] { "Description" } );

            // Process runs only after all tables are configured; the second file is handled
            // afterwards by its own preprocessor.
            dirtyTs.Process();

            // Runs only when the copy has a second file, matching the condition used for its
            // import in MigrateFfTs.
            if ( ffMidaNia.TsJbiMdbFile != null )
            {
                if ( this.ProgressEvent != null )
                {
                    this.ProgressEvent( this, new DataProgressEventArgs( MidaNia.Properties.Resources.TSD_PM_MIG_PREPROCESSING_JBI_MBD ) );
                }

                // Built on the copy's second file, so only the temporary copy is touched.
                MdbPreprocessor jbiDirtyTs = new MdbPreprocessor( ffMidaNia.TsJbiMdbFile );
                jbiDirtyTs.CharsToBeEscaped = "_%{}";

                jbiDirtyTs.AddStringField( "Job Description", "Description" );
                jbiDirtyTs.SetPrimaryKeys( "Job Description", new string[] { "Description" } );

                jbiDirtyTs.AddDoubleField( "Job Instructions", "Speed" );
                jbiDirtyTs.AddDoubleField( "Job Instructions", "Feed" );
                jbiDirtyTs.AddDoubleField( "Job Instructions", "Plunge" );
                jbiDirtyTs.AddDoubleField( "Job Instructions", "Gauge X" );
                jbiDirtyTs.AddDoubleField( "Job Instructions", "Gauge Y" );
                jbiDirtyTs.AddDoubleField( "Job Instructions", "Gauge Z" );
                jbiDirtyTs.AddStringField( "Job Instructions", "Turret Position" );
                jbiDirtyTs.AddStringField( "Job Instructions", "Description" );
                jbiDirtyTs.AddStringField( "Job Instructions", "Comment" );
                jbiDirtyTs.AddStringField( "Job Instructions", "Time" );
                jbiDirtyTs.SetPrimaryKeys( "Job Instructions", new string[] { "Job", "Instruction", "Turret" } );

                jbiDirtyTs.Process();
            }
        }

        /// <summary>
        /// String used to indicate version of db engine, etc.
        /// </summary>
        public string GetVersionString(ISqlSrvCredentials authCredentials)
        {
            // Returns "" on any failure, including a failed login, so an empty result does not
            // tell a caller why.
            string result = "";

            try
            {
                string authConnectionString = authCredentials.PersistToAdoNetConnectionString(connectionString);
                using ( SqlConnection msSqlConnection = new SqlConnection( authConnectionString ) )
                {
                    msSqlConnection.Open();

                    // @@version returns a single text value describing the engine build.
                    SqlCommand cmd = new SqlCommand( "Select @@version", msSqlConnection );

                    SqlDataReader reader = cmd.ExecuteReader();

                    while ( reader.Read() )
                    {
                        // Only the first row is kept; any later rows are read and ignored.
                        if ( result.Length == 0 ) result = reader.GetString( 0 );
                    }
                    reader.Close();
                }
            }
            catch ( System.Exception ) { }
            return result;
        }
    }
}
