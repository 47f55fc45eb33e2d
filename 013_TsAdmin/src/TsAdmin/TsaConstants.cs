/*
 * Defines the command-line option strings the tool recognizes, plus the culture spec file name and
 * element name used to tell the translator assembly which culture to use. The private constructor
 * keeps the class from being instantiated, so it is used only through its constants. The
 * assembly-level ComVisible(false) attribute hides the assembly's types from COM.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using MidaNia.Data;
using MidaNia.Data.External.Translator;

[assembly: ComVisible(false)]
namespace TsAdmin
{
	/// <summary>
	/// Constants for this utility.
	/// </summary>
	public class TsaConstants
	{
		// Command Line options
		// Remember to update the Delegates TsaCloProcessor class.
		public const String TSA_CLO_INSTALL_MIGRATE            = "/InstallMigrate";
		/// <summary>
		/// These are const fields, so their values are copied into referencing code at compile
		/// time; changing one requires rebuilding everything that uses it.
		/// </summary>
		public const String TSA_CLO_INSTALL_SHIPPED_DBS        = "/InstallShippedDbs";
		public const String TSA_CLO_INSTALL_UPGRADE_DBS_CLIENT = "/InstallUpgradeDbsClient";
		public const String TSA_CLO_INSTALL_NEW_UPGRADED_DEF_DB = "/InstallNewUpgradedDefDb";
		public const String TSA_CLO_INSTALL_UPGRADE_DBS_SERVER = "/InstallUpgradeDbsServer";
		public const String TSA_CLO_INSTALL_WORKGROUP_USER = "/InstallWorkgroupUser";


		/// <summary>
		/// The switch text differs from the constant name, so search for the literal when tracing
		/// how this option is handled.
		/// </summary>
		public const String TSA_CLO_MIGRATE_MDB                = "/MigrateFfDb";
		public const String TSA_CLO_DELETE_DB                  = "/DeleteDb";
		public const String TSA_CLO_SET_ACTIVE_TS              = "/SetActiveTs";
		public const String TSA_CLO_SET_ACTIVE_LOCAL_TS        = "/SetActiveLocalTs";
		public const String TSA_CLO_SET_ACTIVE_LOCAL_TS_DB     = "/SetActiveLocalTsDb";
		public const String TSA_CLO_CHANGE_ACTIVE_TS           = "/ChangeActiveTs";
		public const String TSA_CLO_BACKUP_TS_DB               = "/BackupTsDb";
		public const String TSA_CLO_BACKUP_LOCAL_TS_DB         = "/BackupLocalTsDb";
		public const String TSA_CLO_RESTORE_TS_BAK             = "/RestoreTsBackup";
		public const String TSA_CLO_RESTORE_TS_BAK_LOCAL       = "/RestoreTsBackupLocal";
        public const String TSA_CLO_SCHEMA_EXPORT              = "/ExportSchema";
        /// <summary>
        /// Here too the switch text and the constant name differ: the name says merge, the switch
        /// says import.
        /// </summary>
        public const String TSA_CLO_MERGE_TS_DB                = "/ImportTsDb";
        public const String TSA_CLO_UPDATE_JOB_IMAGES_TS_DB    = "/ImportJim";
        public const String TSA_CLO_MIGRATE_JOB_IMAGES_TS_DB   = "/MigrateJim";
        public const String TSA_CLO_EXTRACT_JOB_IMAGES_TS_DB   = "/ExtractJim";
		public const String TSA_CLO_VERBOSE_TS_DB              = "/Verbose";
		public const String TSA_CLO_DBINFO_TS_DB               = "/DBInfo";
		// Used to inform translator assembly which Culture to use.
		public const String TSA_LANG_CULTURE_SPEC_FILE_NAME   = "Culture.spec";
		/// <summary>
		/// Element name used together with the culture spec file named above.
		/// </summary>
		public const String TSA_LCS_CULTURE_SPEC_ELEMENT = "cultureSpec";

		/// <summary>
		/// Constructor.
		/// </summary>
		private TsaConstants()
		{
		}
	}
}
