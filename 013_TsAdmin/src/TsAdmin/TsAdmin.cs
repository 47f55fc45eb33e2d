/*
 * Runs the Tooling Database administration tool. With no command-line arguments it opens the
 * browser window; otherwise it runs one maintenance command, chosen by the first argument. Main
 * first sets the thread culture from a language file. It then calls a private command method,
 * whose Int32 result becomes the process exit code: 0 for success and 1 for failure. Most commands
 * get a DbServer through TsManager, build a MidaNiaDb, InstallMgr or page object on it, and call
 * one operation. Where a command method catches anything, it catches only
 * MidaNia.Data.DataException; every other exception rises to Main, which shows it in a message box
 * and returns 1.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Net;
using System.Threading;

using System.Windows.Forms;

using TsAdmin.UI;

using MidaNia.Cam;
using MidaNia.Data;
using MidaNia.Data.External.Xml;
using MidaNia.Data.Install;
using MidaNia.Data.Security;

namespace TsAdmin
{
    public static class TsAdmin
    {
        /// <summary>
        /// Exit code for a finished command. ReportDBInfo returns the literal 0, which matches this
        /// value.
        /// </summary>
        private const Int32 RETVAL_OK = 0;
        /// <summary>
        /// Exit code for failure. Main and several commands start from this value, so a result is
        /// reported as success only after an explicit assignment.
        /// </summary>
        private const Int32 RETVAL_FAIL = 1;

        /// <summary>
        /// Windows Forms message boxes and Application.Run need a single-threaded apartment, so
        /// Main carries this attribute. Its Int32 return value is the process exit code.
        /// </summary>
        [STAThread]
        static Int32 Main(String[] clArgs)
        {
            // Starts as failure. Each known command overwrites it, and an unknown command throws
            // before any assignment.
            Int32 retVal = RETVAL_FAIL;

            try
            {
                // Runs first so that message boxes and pages use the configured UI culture. It
                // also sets CurrentCulture, which the ToLower calls in the command comparisons
                // below depend on.
                ConfigureLanguage();

                // Only clArgs[0] selects the command, and it is matched case-insensitively by
                // lowering both sides. Later elements are passed by position, so a command given
                // too few values throws IndexOutOfRangeException, which Main's handler turns into
                // exit code 1.
                if (clArgs.Length == 0)
                {
                    // Visual styles and the text rendering default must be set before
                    // Application.Run creates the first window.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    // Get the active Tooling Database.
                    DbServer tsDbServer = TsManager.GetDefaultServer();

                    // A disabled default server only produces a warning that names its ServerSpec.
                    // The browser still opens on that server afterwards.
                    if (true == tsDbServer.Disabled)
                    {
                        MessageBox.Show(
                            String.Format(Properties.Resources.TSAUI_SERVER_CONNECT_FAIL, tsDbServer.ServerSpec),
                            Properties.Resources.TSAUI_APPLICATION_TITLE,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    }

                    // Show the Admintool Browser page.
                    Application.Run(new Explorer(new TsDbHomePage(tsDbServer)));
                    // Application.Run returns only when the browser window closes, so this success
                    // value is set after the user leaves the tool.
                    retVal = RETVAL_OK;
                }
                else if (TsaConstants.TSA_CLO_INSTALL_MIGRATE.ToLower() == clArgs[0].ToLower())
                {
                    // From here on, each branch stores the command method's result, so that method
                    // alone decides the exit code.
                    retVal = InstallMigrateCmd();
                }
                else if (TsaConstants.TSA_CLO_INSTALL_SHIPPED_DBS.ToLower() == clArgs[0].ToLower())
                {
                    retVal = InstallShippedDbsCmd();
                }
                else if (TsaConstants.TSA_CLO_INSTALL_UPGRADE_DBS_CLIENT.ToLower() == clArgs[0].ToLower())
                {
                    retVal = InstallUpgradeDbsClientCmd();
                }
                else if (TsaConstants.TSA_CLO_INSTALL_UPGRADE_DBS_SERVER.ToLower() == clArgs[0].ToLower())
                {
                    retVal = InstallUpgradeDbsServerCmd();
                }
                else if (TsaConstants.TSA_CLO_INSTALL_NEW_UPGRADED_DEF_DB.ToLower() == clArgs[0].ToLower())
                {
                    retVal = InstallNewUpgradedDefDbCmd();
                }
                else if (TsaConstants.TSA_CLO_INSTALL_WORKGROUP_USER.ToLower() == clArgs[0].ToLower())
                {
                    retVal = InstallWorkgroupUserCmd();
                }
                else if (TsaConstants.TSA_CLO_MIGRATE_MDB.ToLower() == clArgs[0].ToLower())
                {
                	// /MigrateFfDb IN-FILE-NAME="name of Fusion FF DB file" DB-NAME="name of new FF DB"
                	retVal = MigrateFfDbCmd(clArgs[1], clArgs[2]);
                }
                else if (TsaConstants.TSA_CLO_DELETE_DB.ToLower() == clArgs[0].ToLower())
                {
                	// /DeleteDb DEL-DB-NAME="NAME OF DB TO DELETE"
                	retVal = DeleteDbCmd(clArgs[1]);
                } 
                else if (TsaConstants.TSA_CLO_SET_ACTIVE_TS.ToLower() == clArgs[0].ToLower())
                {
                	// /SetActiveTs SERVER-NAME="Server where CAM is looking" INSTANCE-NAME="instance name" ACTIVE-DB-NAME="FF DB name for CAM to use" SUPPORT-FILES-FOLDER="full path to support files from DB"
                	retVal = SetActiveTsCmd(clArgs[1], clArgs[2], clArgs[3], clArgs[4]);
                }
                else if (TsaConstants.TSA_CLO_SET_ACTIVE_LOCAL_TS.ToLower() == clArgs[0].ToLower())
                {
                	// /SetActiveLocalTs ACTIVE-DB-NAME="FF DB name for CAM to use" SUPPORT-FILES-FOLDER="full path to support files from DB"
                	retVal = SetActiveLocalTsCmd(clArgs[1], clArgs[2]);
                }
                else if (TsaConstants.TSA_CLO_SET_ACTIVE_LOCAL_TS_DB.ToLower() == clArgs[0].ToLower())
                {
                	// /SetActiveLocalTsDb ACTIVE-DB-NAME="FF DB name for CAM to use"
                	retVal = SetActiveLocalTsDbCmd(clArgs[1]);
                }
                else if (TsaConstants.TSA_CLO_CHANGE_ACTIVE_TS.ToLower() == clArgs[0].ToLower())
                {
                	// /ChangeActiveTs
                	retVal = ChangeActiveTs();
                }
                else if (TsaConstants.TSA_CLO_MERGE_TS_DB.ToLower() == clArgs[0].ToLower())
                {
                	// /ImportTsDb IMPORT-DB="Database to Import" CLEAN-BACKUP-DB="Clean database with exact schema" FILLED-LOG="Results of Import" VERBOSE="/Verbose for a detailed log"
                	retVal = MergeDatabaseTs(clArgs[1], clArgs[2], clArgs[3], clArgs[4]);
                }
                else if (TsaConstants.TSA_CLO_UPDATE_JOB_IMAGES_TS_DB.ToLower() == clArgs[0].ToLower())
                {
                	// /ImportJim IMPORT-JOB-IMAGE-FOLDER="a Contours folder presumably with SqlJim"
                	string szJobImageFolder = "";
                	// Unlike the commands that index clArgs directly, this folder argument is
                	// optional. When it is absent, an empty string is passed on.
                	if (clArgs.Length >1)
                		szJobImageFolder = clArgs[1];
                	
                	// The return value becomes the exit code.
                	retVal = UpdateJobImageTable(szJobImageFolder);
                }
                else if (TsaConstants.TSA_CLO_MIGRATE_JOB_IMAGES_TS_DB.ToLower() == clArgs[0].ToLower())
                {
                	// /MigrateJim MIGRATE-JOB-IMAGE-FOLDER="a Contours folder presumably with JimDb or zipped Jims"
                	string szJobImageFolder = "";
                	// Handles the argument the same way as the import branch: without a second
                	// argument, MigrateJobImages receives an empty folder string.
                	if (clArgs.Length >1)
                		szJobImageFolder = clArgs[1];
                	
                	// The return value becomes the exit code.
                	retVal = MigrateJobImages(szJobImageFolder);
                }
                else if (TsaConstants.TSA_CLO_EXTRACT_JOB_IMAGES_TS_DB.ToLower() == clArgs[0].ToLower())
                {
                	// /ExtractJim 
                	retVal = ExtractJobImages();
                }
                else if (TsaConstants.TSA_CLO_BACKUP_TS_DB.ToLower() == clArgs[0].ToLower())
                {
                	// /BackupTsDb  INSTANCE-NAME="instance name"  BACKUP-DB-NAME="FF DB name to back up" BACKUP-PATH="Full path to store the backup. Server DBA role required"
                	retVal = BackupTsDbCmd(clArgs[1], clArgs[2], clArgs[3]); 
                }
                else if (TsaConstants.TSA_CLO_BACKUP_LOCAL_TS_DB.ToLower() == clArgs[0].ToLower())
                {
                	// /BackupLocalTsDb BACKUP-DB-NAME="FF DB name to back up" BACKUP-PATH="Full path to store the backup. Server DBA role required"
                	retVal = BackupLocalTsDbCmd(clArgs[1], clArgs[2]); 
                }                
                else if (TsaConstants.TSA_CLO_RESTORE_TS_BAK.ToLower() == clArgs[0].ToLower())
                {
                	// /RestoreTsBackup INSTANCE-NAME="instance name" RESTORE-DB-NAME="DB name to be restored" RESTORE-PATH="full path to bak file to restore. Server DBA role required"
                	retVal = RestoreTsBakCmd(clArgs[1], clArgs[2], clArgs[3]); 
                }
                else if (TsaConstants.TSA_CLO_RESTORE_TS_BAK_LOCAL.ToLower() == clArgs[0].ToLower())
                {
                	// /RestoreTsBackupLocal RESTORE-DB-NAME="DB name to be restored" RESTORE-PATH="full path to bak file to restore. Server DBA role required"
                	retVal = RestoreTsBakLocalCmd(clArgs[1], clArgs[2]); 
                }                
                else if (TsaConstants.TSA_CLO_SCHEMA_EXPORT.ToLower() == clArgs[0].ToLower())
                {
                	// /ExportSchema DB-NAME="database name" XSD-PATH="full path of the schema file"
                	retVal = ExportSchemaCmd(clArgs[1],clArgs[2]);
                }
                else if (TsaConstants.TSA_CLO_DBINFO_TS_DB.ToLower() == clArgs[0].ToLower())
                {
                	// /DBInfo 
                	retVal = ReportDBInfo();
                }
                else
                {
                    // Throw an exception.
                    throw new UiException(String.Format(Properties.Resources.TSAUI_UNSUPPORTED_COMMAND_LINE_ARGS,
                                                        clArgs[0]));
                }
            }
            catch (Exception ex)
            {   
                // Catches the UiException for an unknown command, index errors from missing
                // arguments and any exception a command did not handle itself. The message is
                // inserted into a localized resource string.
                MessageBox.Show(String.Format(Properties.Resources.TSAUI_TS_ADMIN_ERROR, ex.Message), Properties.Resources.TSAUI_APPLICATION_TITLE);
                // Overwrites whatever a command had set, so any exception that reaches this point
                // always yields exit code 1.
                retVal = RETVAL_FAIL;
            }


            // Becomes the process exit code. Commands that return another method's result, such as
            // Merge or the InstallMgr calls, pass that value through unchanged.
            return retVal;
        } //Main()

        /// <summary>
        /// Runs the install-time migration with DomainSqlSrvCredentials instead of the stored
        /// credentials of the active database. InstallMgr's result goes straight back as the exit
        /// code.
        /// </summary>
        private static Int32 InstallMigrateCmd()
        {
            Int32 retVal = RETVAL_FAIL;
            // Only MidaNia.Data.DataException is handled here. Any other exception goes up to
            // Main's general handler.
            try
            {
                // Initialize variables.
                InstallMgr installMgr = new InstallMgr(
                    new DomainSqlSrvCredentials());
                retVal = installMgr.InstallMigrate();
            }
            catch (MidaNia.Data.DataException dataEx)
            {
                // A data failure is shown with the application title and mapped to failure here,
                // so it never reaches Main's general handler.
                MessageBox.Show(dataEx.Message, Properties.Resources.TSAUI_APPLICATION_TITLE);
                retVal = RETVAL_FAIL;
            }

            return retVal;
        }

        /// <summary>
        /// Installs the shipped databases using the credentials stored for the active Tooling
        /// Database. InstallShippedDbs decides the exit code.
        /// </summary>
        private static Int32 InstallShippedDbsCmd()
        {
            Int32 retVal = RETVAL_FAIL;
            try
            {
                // Initialize variables.
                InstallMgr installMgr = new InstallMgr(TsManager.GetActiveTsDbCredentials());
                retVal = installMgr.InstallShippedDbs();
            }
            catch (MidaNia.Data.DataException dataEx)
            {
                MessageBox.Show(dataEx.Message, Properties.Resources.TSAUI_APPLICATION_TITLE);
                retVal = RETVAL_FAIL;
            }

            return retVal;
        }

        /// <summary>
        /// Opens the client upgrade wizard only when an upgrade is needed and the active database
        /// is local. Otherwise it exits with success without showing any window.
        /// </summary>
        private static Int32 InstallUpgradeDbsClientCmd()
        {
            Int32 retVal = RETVAL_FAIL;

            try
            {
                InstallMgr installMgr = new InstallMgr(TsManager.GetActiveTsDbCredentials());

                // Both conditions must hold. For example, a remote active database that needs an
                // upgrade falls to the else branch and returns 0 with no upgrade done by this
                // command.
                if (installMgr.UpgradeRequired && installMgr.IsActiveTsDbLocal)
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    // Get the active Tooling Database.
                    DbServer tsDbServer = TsManager.GetDefaultServer();

                    // Show the install wizzard.
                    Application.Run(new Explorer(new InstallUpgradeHomePage(tsDbServer,
                                                InstallUpgradeMethod.IUT_CLIENT_DB_UPGRADE)));
                    // Set after the wizard window closes, whatever the user did inside it.
                    retVal = RETVAL_OK;
                }
                else
                {
                    retVal = RETVAL_OK;
                }
            }
            catch (MidaNia.Data.DataException dataEx)
            {
                MessageBox.Show(dataEx.Message, Properties.Resources.TSAUI_APPLICATION_TITLE);
                retVal = RETVAL_FAIL;
            }

            return retVal;
        }

        /// <summary>
        /// Same flow as the client variant, but the only condition is UpgradeRequired, and the
        /// wizard runs in server upgrade mode.
        /// </summary>
        private static Int32 InstallUpgradeDbsServerCmd()
        {
            Int32 retVal = RETVAL_FAIL;

            try
            {
                InstallMgr installMgr = new InstallMgr(TsManager.GetActiveTsDbCredentials());

                if (installMgr.UpgradeRequired)
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    // Get the active Tooling Database.
                    DbServer tsDbServer = TsManager.GetDefaultServer();

                    // Show the install wizzard.
                    Application.Run(new Explorer(new InstallUpgradeHomePage(tsDbServer,
                                                InstallUpgradeMethod.IUT_SERVER_DB_UPGRADE)));
                    retVal = RETVAL_OK;
                }
                else
                {
                    retVal = RETVAL_OK;
                }
            }
            catch (MidaNia.Data.DataException dataEx)
            {
                MessageBox.Show(dataEx.Message, Properties.Resources.TSAUI_APPLICATION_TITLE);
                retVal = RETVAL_FAIL;
            }

            return retVal;
        }

        /// <summary>
        /// Installs a new default database, then tells the user its name and the server it was
        /// placed on.
        /// </summary>
        private static Int32 InstallNewUpgradedDefDbCmd()
        {
            Int32 retVal = RETVAL_FAIL;

            // Filled by InstallNewDefaultDb through the ref parameter and then inserted into the
            // confirmation message.
            String szMidaNiaName = "";

            try
            {
                InstallMgr installMgr = new InstallMgr(TsManager.GetActiveTsDbCredentials());
                retVal = installMgr.InstallNewDefaultDb(
                    ref szMidaNiaName);

                // Shown as soon as InstallNewDefaultDb returns, whatever value it returned. The
                // message uses the Warning icon with the first button as default.
                MessageBox.Show(
                    String.Format(Properties.Resources.TSAUI_NEW_DEF_DB_INSTALLED, 
                    szMidaNiaName, installMgr.InstallServer.ServerSpec),
                    Properties.Resources.TSAUI_APPLICATION_TITLE,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
            }
            catch (MidaNia.Data.DataException dataEx)
            {
                MessageBox.Show(dataEx.Message, Properties.Resources.TSAUI_APPLICATION_TITLE);
                retVal = RETVAL_FAIL;
            }

            return retVal;
        }

       

        /// <summary>
        /// Sets up the workgroup user with DomainSqlSrvCredentials in three calls on one
        /// InstallMgr.
        /// </summary>
        private static Int32 InstallWorkgroupUserCmd()
        {
            Int32 retVal = RETVAL_FAIL;

            try
            {
                InstallMgr installMgr = new InstallMgr(new DomainSqlSrvCredentials());
                // The calls run in this order: create the user, add it to the Tooling Databases,
                // then the admin step. A DataException in any step skips the remaining ones and
                // returns failure.
                installMgr.InstallCreateWgUser();
                installMgr.InstallAddWgUserToTsDbs();
                installMgr.InstallWgUserAdmin();
                // Reached only when all three calls return without throwing.
                retVal = RETVAL_OK;
            }
            catch (MidaNia.Data.DataException dataEx)
            {
                MessageBox.Show(dataEx.Message, Properties.Resources.TSAUI_APPLICATION_TITLE);
                retVal = RETVAL_FAIL;
            }

            return retVal;
        }

        /// <summary>
        /// Takes the path of the FreeForm database file and the name of the new database. It
        /// returns 0 even when nothing is done.
        /// </summary>
        private static Int32 MigrateFfDbCmd(String ffTsPath, String destDbName)
        {
            // Migrates a FreeForm Tooling Database into a new database on the default server.
            Int32 retVal = RETVAL_OK;

            // Get the active Tooling Database server.
            DbServer desThisClientServer = TsManager.GetDefaultServer();

	        // If a database with this name already exists, creation, migration and upgrade are all
	        // skipped, and the command still reports success.
	        if (!desThisClientServer.DbExists(destDbName))
	        {
                // Create the new database.
                MidaNiaDb newMfDb = null;
                // The returned MidaNiaDb is kept so that its schema can be checked after the data
                // has been migrated into it.
                newMfDb = desThisClientServer.CreateTsDb(destDbName, 13u, 0u);

                // Wraps the supplied file so that MigrateFfTs can read the FreeForm data from it.
                MdbMidaNia suppliedMidaNia = new MdbMidaNia(ffTsPath);

                // Migrate the FF Tooling Database.
                desThisClientServer.MigrateFfTs(suppliedMidaNia, destDbName, null);

                // The schema check runs only after migration, so any upgrade is applied to the
                // already filled database.
                if (newMfDb.UpgradableSchema)
                {
                    // New database has to be upgraded if needed.
                    newMfDb.UpgradeSchemaToLatest();
                }
	        }
	        
	        // Errors in creation, migration or upgrade are not caught here; they reach Main's
	        // handler, which returns 1.
	        return retVal;
        }        
        
        /// <summary>
        /// Deletes the Tooling Database on the default server whose name equals dbName. The
        /// comparison is case-sensitive, unlike the one in BackupTsDbCmd.
        /// </summary>
        private static Int32 DeleteDbCmd(String dbName)
        {
            Int32 retVal = RETVAL_OK;
            
            DbServer thisServer = TsManager.GetDefaultServer();

            thisServer.GetTsDatabases();
            foreach (MidaNiaDb tsDb in thisServer.GetTsDatabases())
            {
            	if (tsDb.Name == dbName)
            	{
            		tsDb.Delete();
            		// Leaving the loop right after Delete means at most one database is removed,
            		// even if several share the name.
            		break;
            	}
            }
            

            // A name that matches no database still returns success.
            return retVal;
        }

		/// <summary>
		/// Records the given server, instance and database as the active Tooling Database, reusing
		/// the credentials of the database active when the command starts. It then records the
		/// support files folder.
		/// </summary>
		private static Int32 SetActiveTsCmd(String serverName, String instanceName, String dbName, String supportFilesFolder)
        {
            // Sets the active Tooling Database so that CAM knows where to browse data.
            // This usually happens at the end of migration. 
            Int32 retVal = RETVAL_OK;
            // Credentials are read before SetActiveTsDb changes the active database, so they come
            // from the previous active entry.
            ISqlSrvCredentials sqlCredentials = TsManager.GetActiveTsDbCredentials();
            TsManager.SetActiveTsDb(serverName, instanceName, dbName, sqlCredentials);
            TsManager.SetActiveTsSupFolder(supportFilesFolder);
            return retVal;
        }

        /// <summary>
        /// Local variant: the server is this machine's host name and the instance is fixed to
        /// ECSQLEXPRESS. Only the database name and the support folder come from the command line.
        /// </summary>
        private static Int32 SetActiveLocalTsCmd(String dbName, String supportFilesFolder)
        {
            // Sets the active local Tooling Database so that CAM knows where to browse data.
            // This usually happens at the end of wizard. 
            Int32 retVal = RETVAL_OK;
            // Dns.GetHostName returns the local computer's name, which combines with the fixed
            // instance name to point at the local SQL Server instance.
            String serverName = Dns.GetHostName();
            String instanceName = "ECSQLEXPRESS";
            ISqlSrvCredentials sqlCredentials = TsManager.GetActiveTsDbCredentials();
            TsManager.SetActiveTsDb(serverName, instanceName, dbName, sqlCredentials);
            TsManager.SetActiveTsSupFolder(supportFilesFolder);
            return retVal;
        }
        
         /// <summary>
         /// Same as the local variant above, but it leaves the stored support files folder
         /// unchanged.
         /// </summary>
         private static Int32 SetActiveLocalTsDbCmd(String dbName)
        {
            // Sets the active local Tooling Database so that CAM knows where to browse data.
            // The support files folder is left unchanged.
            Int32 retVal = RETVAL_OK;
            String serverName = Dns.GetHostName();
            String instanceName = "ECSQLEXPRESS";
            ISqlSrvCredentials sqlCredentials = TsManager.GetActiveTsDbCredentials();
            TsManager.SetActiveTsDb(serverName, instanceName, dbName, sqlCredentials);
            return retVal;
        }       
       
       /// <summary>
       /// Imports job images from the folder into the active database. The database name comes from
       /// the active spec, while the server comes from GetDefaultServer.
       /// </summary>
       private static Int32 UpdateJobImageTable(String szJobImageFolder)
       {
		    //Import the image folder into jobimage table
            Int32 retVal = RETVAL_OK;
            SqlDatabaseSpec activeTsDbSpec = TsManager.GetActiveTsDbSpec();
            String dbName = activeTsDbSpec.DatabaseName;
            DbServer sqlServer = TsManager.GetDefaultServer();
            
            // The database object is built from the name and the server. An empty folder string
            // from Main is passed unchanged to UpdateJobImageTable.
            MidaNiaDb activeDb = new MidaNiaDb(dbName, sqlServer);
            activeDb.UpdateJobImageTable(szJobImageFolder);
            return retVal;
       }
       
       /// <summary>
       /// Uses the same active-database lookup as the import command, then migrates the images
       /// found in the folder into that database.
       /// </summary>
       private static Int32 MigrateJobImages(String szJobImageFolder)
       {
		    //Migrate the job images of the folder into the active database
            Int32 retVal = RETVAL_OK;
            SqlDatabaseSpec activeTsDbSpec = TsManager.GetActiveTsDbSpec();
            String dbName = activeTsDbSpec.DatabaseName;
            DbServer sqlServer = TsManager.GetDefaultServer();
            
            MidaNiaDb activeDb = new MidaNiaDb(dbName, sqlServer);
            activeDb.MigrateJobImages(szJobImageFolder);
            return retVal;
       }

       /// <summary>
       /// Uses the same active-database lookup but takes no folder argument. The exit code is 0
       /// unless an exception reaches Main.
       /// </summary>
       private static Int32 ExtractJobImages()
       {
		    //Extract the job images from the active database
            Int32 retVal = RETVAL_OK;
            
            SqlDatabaseSpec activeTsDbSpec = TsManager.GetActiveTsDbSpec();
            String dbName = activeTsDbSpec.DatabaseName;
            DbServer sqlServer = TsManager.GetDefaultServer();
            
            MidaNiaDb activeDb = new MidaNiaDb(dbName, sqlServer);
            activeDb.ExtractJobImages();
            return retVal;
       }
        /// <summary>
        /// Merges the database named by dbImport into the active Tooling Database through
        /// MergeTsPage, using dbBackup and writing results to the log file fLog.
        /// </summary>
        private static Int32 MergeDatabaseTs(String dbImport, String dbBackup, String fLog, String logVerbose)
        {
            // Imports into the active Tooling Database.
            Int32 retVal = RETVAL_OK;


            SqlDatabaseSpec activeTsDbSpec = TsManager.GetActiveTsDbSpec();
            String dbName = activeTsDbSpec.DatabaseName;
            DbServer sqlServer = TsManager.GetDefaultServer();
            
            MidaNiaDb activeDb = new MidaNiaDb(dbName, sqlServer);

            MergeTsPage mergePage = new MergeTsPage( sqlServer, activeDb );
            // Verbose is true only when the fourth argument equals the verbose constant, ignoring
            // case. For example, any other word or an empty string gives false.
            Boolean lVerbose = (TsaConstants.TSA_CLO_VERBOSE_TS_DB.ToLower() == logVerbose.ToLower());
            // Merge's result is returned unchanged and so becomes the process exit code.
            retVal = mergePage.Merge(dbImport, dbBackup,lVerbose, fLog);
            
            return retVal;
        }

        /// <summary>
        /// Opens the page for choosing the active Tooling Database on the default server, and
        /// returns 0 once its window closes.
        /// </summary>
        private static Int32 ChangeActiveTs()
        {
            // Changes the active Tooling Database.
            // Shows a page where the user can pick the Tooling Database to use.
            Int32 retVal = RETVAL_OK;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Get the active Tooling Database.
            DbServer tsDbServer = TsManager.GetDefaultServer();

            // Show the ChangeActiveTs page.
            Application.Run(new Explorer(new ChangeActiveTsDbPage(tsDbServer, true)));
            retVal = RETVAL_OK;

            return retVal;
        }

        /// <summary>
        /// Queries the default server's version string with the active database's credentials and
        /// shows it in a message box with no title.
        /// </summary>
        private static Int32 ReportDBInfo()
        {
            // Gets Info on Underlying Backend we're using from CAM and reports it. This is not typically used but helps diagnose things during support.
            DbServer tsDbServer = TsManager.GetDefaultServer();
            ISqlSrvCredentials sqlCredentials = TsManager.GetActiveTsDbCredentials();
            String infoStr = tsDbServer.GetVersionString(sqlCredentials);
            MessageBox.Show(infoStr);
            // Returns 0 directly, which is the same value as RETVAL_OK.
            return 0;
        }
        
        /// <summary>
        /// Writes an XSD describing the joined tool and mounting columns of dbName on the local
        /// ECSQLEXPRESS instance. It reads only column definitions, never data rows.
        /// </summary>
        private static Int32 ExportSchemaCmd(String dbName, String xsdPath)
        {
            Int32 retVal = RETVAL_FAIL;
            try
            {
            	// export a database schema i.e Ts.xsd. We know the database name "DbName".
                String serverName = Dns.GetHostName();
                String instanceName = "ECSQLEXPRESS";

                SqlConnectionStringBuilder sconBuilder = new SqlConnectionStringBuilder();
                // The data source has the form host\instance. For example, a machine named PC1
                // gives PC1\ECSQLEXPRESS.
                sconBuilder.DataSource = serverName + "\\" + instanceName;
                sconBuilder.InitialCatalog = dbName;
                // Integrated security makes the connection use the current Windows account instead
                // of a SQL login.
                sconBuilder.IntegratedSecurity = true;
            	
			    SqlConnection scon = new SqlConnection(sconBuilder.ConnectionString);
			    scon.Open();

			    // The LEFT OUTER JOIN keeps tools that have no mounting row, so the result has one
			    // shape made of all TS_TOOL columns followed by the TS_MOUNTING columns.
			    String query =
	"SELECT TS_TOOL.TL_TOOL_DESCRIPTION, TS_TOOL.TL_INSERT_DESC, TS_TOOL.TL_TOOL_CATEGORY_ID, TS_TOOL.TL_TOOL_TYPE_MILL_ID, TS_TOOL.TL_TOOL_TYPE_TURN_ID, TS_TOOL.TL_TOOL_TYPE_HOLE_ID, TS_TOOL.TL_TOOL_TYPE_PROBE_ID, TS_TOOL.TL_STANDARD_CODE, TS_TOOL.TL_TEETH, TS_TOOL.TL_UNITS_ID, TS_TOOL.TL_HAND_OF_TOOL_ID, TS_TOOL.TL_DIAMETER, TS_TOOL.TL_SMALL_DIAMETER, TS_TOOL.TL_TAPER_PARAM_DERIVED_ID, TS_TOOL.TL_CORNER_RADIUS, TS_TOOL.TL_FLUTE_LENGTH, TS_TOOL.TL_THREAD, TS_TOOL.TL_THREAD_STORED_ID, TS_TOOL.TL_HAND_OF_THREAD_ID, TS_TOOL.TL_TIP_ANGLE, TS_TOOL.TL_SYMBOL_ID, TS_TOOL.TL_INCLUDED_ANGLE, TS_TOOL.TL_ANGLE, TS_TOOL.TL_ANGLE_STORED_ID, TS_TOOL.TL_CLEARANCE_ANGLE, TS_TOOL.TL_INSERT_SIZE, TS_TOOL.TL_INSERT_SIZE_STORED_ID, TS_TOOL.TL_STYLE_ID, TS_TOOL.TL_WIDTH, TS_TOOL.TL_REACH, TS_TOOL.TL_EDGE_ANGLE, TS_TOOL.TL_SHANK_LENGTH, TS_TOOL.TL_SHANK_WIDTH, TS_TOOL.TL_SHANK_DEPTH, TS_TOOL.TL_VISIBILITY, TS_TOOL.TL_TOOL_LOCATION_ID, TS_TOOL.TL_MACHINE, TS_TOOL.TL_INSERT_THICKNESS, TS_TOOL.TL_TOOL_GRAPHIC_FILE, TS_TOOL.TL_CENTRE_CUTTING, TS_TOOL.TL_MAX_PLUNGE_DEPTH, TS_TOOL.TL_RAMP_ANGLE, TS_TOOL.TL_TOOL_SORT_PRIORITY, TS_TOOL.TL_THROUGH_COOLANT, TS_TOOL.TL_USER1, TS_TOOL.TL_USER2, TS_TOOL.TL_USER3, TS_TOOL.TL_USER4, TS_TOOL.TL_UNDERCUT_DISTANCE, TS_TOOL.TL_END_CLEARANCE_ANGLE, TS_TOOL.TL_PRC_FEED_NON_WIPER, TS_TOOL.TL_WIPER_STYLE_ID, TS_TOOL.TL_INSERT_GEOMETRY_TYPE, TS_TOOL.TL_BACK_BORING_RETRACTABLE_INSERT, TS_TOOL.TL_MIN_HOLE_DIAMETER, TS_TOOL.TL_SHANK_INSERT_OFFSET, TS_TOOL.TL_SHANK_F_PARAM, TS_TOOL.TL_DEPTH_OF_THREAD, TS_TOOL.TL_NUMBER_OF_THREAD_TEETH, TS_TOOL.TL_THREAD_STANDARDS, TS_TOOL.TL_TAP_TYPE, TS_MOUNTING.MNT_JOB_DESC, TS_MOUNTING.MNT_TOOL_ID, TS_MOUNTING.MNT_COMMENT, TS_MOUNTING.MNT_LOADING_ANGLE, TS_MOUNTING.MNT_REVERSE, TS_MOUNTING.MNT_GAUGE_X, TS_MOUNTING.MNT_GAUGE_Y, TS_MOUNTING.MNT_GAUGE_Z, TS_MOUNTING.MNT_GAUGE_POINT_ID, TS_MOUNTING.MNT_SPINDLE_DIR_ID, TS_MOUNTING.MNT_TURRET_POSITION, TS_MOUNTING.MNT_TOOL_OFFSET, TS_MOUNTING.MNT_MACHINING_MODE_ID, TS_MOUNTING.MNT_TOOL_LIFE, TS_MOUNTING.MNT_COLOUR, TS_MOUNTING.MNT_LAYER, TS_MOUNTING.MNT_NOTES_SUBJECT, TS_MOUNTING.MNT_NOTES, TS_MOUNTING.MNT_NOTES_FILE, TS_MOUNTING.MNT_SPEC_SHEET, TS_MOUNTING.MNT_LAST_MATERIAL, TS_MOUNTING.MNT_CUT_DEPTH, TS_MOUNTING.MNT_FIXED, TS_MOUNTING.MNT_TOOL_GRAPHIC_FILE, TS_MOUNTING.MNT_HOLDER_TYPE, TS_MOUNTING.MNT_X_OFFSET, TS_MOUNTING.MNT_Y_OFFSET, TS_MOUNTING.MNT_Z_OFFSET, TS_MOUNTING.MNT_REACH, TS_MOUNTING.MNT_TOOL_SORT_PRIORITY, TS_MOUNTING.MNT_RADIUS_OFFSET, TS_MOUNTING.MNT_TURRET_ID, TS_MOUNTING.MNT_ANGLE_B, TS_MOUNTING.MNT_ANGLE_C, TS_MOUNTING.MNT_GROUP_CODE, TS_MOUNTING.MNT_ID_CODE, TS_MOUNTING.MNT_MINIMUM_BORE, TS_MOUNTING.MNT_BORE_REACH, TS_MOUNTING.MNT_AH_MNT_ANGLE, TS_MOUNTING.MNT_AH_HEAD_ANGLE, TS_MOUNTING.MNT_AH_ARM_OFFSET, TS_MOUNTING.MNT_AH_LOWER_ARM_LENGTH, TS_MOUNTING.MNT_AH_UPPER_ARM_LENGTH, TS_MOUNTING.MNT_AH_LOWER_ARM_DIAMETER, TS_MOUNTING.MNT_AH_UPPER_ARM_DIAMETER, TS_MOUNTING.MNT_AH_LOWER_ARM_EXTENSION, TS_MOUNTING.MNT_AH_GRAPHIC_FILE, TS_MOUNTING.MNT_AH_RATIO, TS_MOUNTING.MNT_AH_INVERT, TS_MOUNTING.MNT_FINISHING_TOOL, TS_MOUNTING.MNT_ROUGHING_TOOL, TS_MOUNTING.MNT_MULTIPOINT_TOOL, TS_MOUNTING.MNT_DESCRIPTION, TS_MOUNTING.MNT_INDEX_TURRET, TS_MOUNTING.MNT_IMPORTED, TS_MOUNTING.MNT_IMPORTED_DATA_STATE FROM TS_TOOL LEFT OUTER JOIN TS_MOUNTING ON TS_TOOL.TL_TOOL_ID=TS_MOUNTING.MNT_TOOL_ID";

			    SqlDataAdapter dAdap = new SqlDataAdapter(query,scon);
			    DataSet xMeds = new DataSet("MidaNia");
			    
			    // FillSchema reads only the column layout of the query, without loading rows.
			    // SchemaType.Mapped applies the adapter's table mappings.
			    dAdap.FillSchema( xMeds, SchemaType.Mapped);
			    // The adapter names the table Table by default. Renaming it to Tool sets the
			    // element name in the written schema, while the DataSet name MidaNia becomes the
			    // root element.
			    xMeds.Tables[0].TableName = "Tool";
			    // Becomes the target namespace of the written XSD.
			    xMeds.Namespace = XmlConstants.TX_XML_SCHEMA_NAMESPACE;
			    // Writes the schema to xsdPath, replacing any existing file at that path.
			    xMeds.WriteXmlSchema(xsdPath);
			    scon.Close();
                retVal = RETVAL_OK;
            }
            catch (MidaNia.Data.DataException dataEx)
            {
                // Only MidaNia.Data.DataException is caught here. Connection or query errors are
                // SqlExceptions and go to Main's handler instead.
                MessageBox.Show(dataEx.Message, Properties.Resources.TSAUI_APPLICATION_TITLE);
                retVal = RETVAL_FAIL;
            }
            return retVal;        	
        }

        /// <summary>
        /// Sets the thread's UI culture and formatting culture from a culture name stored in a file
        /// in the CAM language directory.
        /// </summary>
        private static void ConfigureLanguage()
        {
            CamConfig camConfig = new CamConfig();

            try
            {
                // Open the XML file that specifies the language to use.
                System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(
                    camConfig.LanguageDir + TsaConstants.TSA_LANG_CULTURE_SPEC_FILE_NAME);
                // Read moves to the first node of the file. ReadStartElement then skips to content
                // and requires the culture-spec element, throwing XmlException if that element is
                // not found.
                xmlReader.Read();
                xmlReader.ReadStartElement(TsaConstants.TSA_LCS_CULTURE_SPEC_ELEMENT);
                // ReadString returns the element's text, a culture name such as fr-FR, which is
                // then given to CultureInfo.
                String szCultureName = xmlReader.ReadString();
                xmlReader.ReadEndElement();
                xmlReader.Close();

                // Configure the UI culture.
                CultureInfo uiCultureInfo = new CultureInfo(szCultureName);
                Thread.CurrentThread.CurrentUICulture = uiCultureInfo;
                // Setting CurrentCulture as well makes number formatting, date formatting and
                // culture-aware string operations follow the same language as the UI.
                Thread.CurrentThread.CurrentCulture = uiCultureInfo;
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing file, malformed XML or an unknown culture name,
                // is only reported. Startup then continues with the thread's existing culture.
                MessageBox.Show(
                    String.Format(Properties.Resources.TSAUI_UNABLE_TO_SET_TRANSLATED_LANG, ex.Message),
                    Properties.Resources.TSAUI_APPLICATION_TITLE);
            }
        }
        /// <summary>
        /// Backs up the first compatible Tooling Database on the given instance of this machine
        /// whose name matches dbName, ignoring case.
        /// </summary>
        private static Int32 BackupTsDbCmd(String instanceName, String dbName, String backupPath)
        {
            Int32 retVal = RETVAL_FAIL;
            String szServerName = Dns.GetHostName();
            DbServer backupServer = new DbServer(szServerName, instanceName);
            // Only databases returned by GetCompatibleTsDatabases are considered for backup.
            List<MidaNiaDb> dbList = backupServer.GetCompatibleTsDatabases();

			foreach (MidaNiaDb tsDb in dbList)
            {
            	if (tsDb.Name.ToLower() == dbName.ToLower())
            	{
            		tsDb.Backup(backupPath);
            		break;
            	}
            }
            // Reached whether or not a match was found, so an unknown database name still yields
            // 0. Backup errors propagate to Main.
            retVal = RETVAL_OK;
            return retVal;
        }
        
        /// <summary>
        /// Calls the general backup command with the instance fixed to ECSQLEXPRESS on the local
        /// host.
        /// </summary>
        private static Int32 BackupLocalTsDbCmd(String dbName, String backupPath)
        {
            Int32 retVal = RETVAL_FAIL;
            retVal = BackupTsDbCmd("ECSQLEXPRESS", dbName, backupPath);            
            return retVal;
        }        
        
        /// <summary>
        /// Restores the backup file at backupPath into a database named dbName on the given local
        /// instance, then upgrades its schema when it is upgradable.
        /// </summary>
        private static Int32 RestoreTsBakCmd(String instanceName, String dbName, String backupPath)
        {
            Int32 retVal = RETVAL_FAIL;
            String szServerName = Dns.GetHostName();
            DbServer backupServer = new DbServer(szServerName, instanceName);

            // The same DbServer is passed both to TsBackup and to Restore.
            TsBackup backupFile = new TsBackup(backupPath, backupServer);
            MidaNiaDb restoreDb = backupFile.Restore(dbName, backupServer);
            
            // A restored database with an upgradable schema is brought to the latest schema here,
            // as the migration command does for new databases.
            if(restoreDb.UpgradableSchema)
            {
                restoreDb.UpgradeSchemaToLatest();
            }
            
            // Set only after restore and any upgrade return; exceptions from either skip it and
            // reach Main.
            retVal = RETVAL_OK;
            
            return retVal;
        }
        
        /// <summary>
        /// Calls the general restore command with the instance fixed to ECSQLEXPRESS on the local
        /// host.
        /// </summary>
        private static Int32 RestoreTsBakLocalCmd(String dbName, String backupPath)
        {
            Int32 retVal = RETVAL_FAIL;
            retVal = RestoreTsBakCmd("ECSQLEXPRESS", dbName, backupPath);            
            return retVal;  
        }
    }
}
