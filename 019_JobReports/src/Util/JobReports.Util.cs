/*
 * Static helpers for the reporting service: finding the service port in a mapped config file or
 * picking a free loopback port, building product-and-version names, writing exception chains to
 * the Windows event log, mapping numeric job status and tool ids to resource strings, and loading
 * translated strings with optional XML escaping. SetCulture changes both cultures of the calling
 * thread. CreateTranslationTable reads the thread's current culture, so the culture last set on
 * that thread decides which rows it writes.
 */
using System;
using System.Linq;
using System.Text;
using ValriRix;
using System.IO;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Web;
using System.Collections;
using System.Resources;
using System.Threading;
using System.Globalization;
using System.Xml;
using System.Data.SqlClient;
using System.Configuration;

namespace JobReports.Util
{
	public static class Util
	{
		public const string ACKNOWLEDGEMENT_FILE_NAME = "Acknowledgements Obtavex Job Reports.txt";
		public const string VERSION_FILE_NAME = "LJR Version.txt";
		
		/// <summary>
		/// Returns -1 when GetApplicationFolder gives null or empty, or when LjrWcfServicePort is
		/// missing or not an integer, because the empty catch swallows those errors; errors from
		/// opening the config file happen outside the try and reach the caller.
		/// </summary>
		public static int GetLocalServicePort()
		{
            int result = -1;

            string windService = ValriRix.Configurations.GetApplicationFolder(ValriRix.Application.LicensingWindowsService);
            if (!String.IsNullOrEmpty(windService))
            {
                string serviceConfiguration = Path.Combine(windService, "JobReports.WindowService.exe.config");
                var windServiceConfigFile = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = serviceConfiguration }, ConfigurationUserLevel.None);

                try
                {
                    result = Convert.ToInt32(windServiceConfigFile.AppSettings.Settings["LjrWcfServicePort"].Value);
                }
                catch
                {

                }
            }

			return result;

		}

		/// <summary>
		/// Binding to port 0 makes the OS choose an unused loopback port, which is read back from
		/// LocalEndpoint; after Stop the port is free but no longer held, so another process could
		/// take it first.
		/// </summary>
		public static int GetNewFreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback,0);
			listener.Start();
			
			int result = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			
			return result;
		}

		/// <summary>
		/// Product name and major version joined by spaces with " Service" appended;
		/// GetEventSourceName builds the same text without the suffix.
		/// </summary>
		public static string GetFirewallRuleName()
		{
			return ValriRix.Registry.ProductLiveJobReports + " " + ValriRix.Registry.GetMajorVersionString() + " Service";
		}

		public static string GetEventSourceName()
		{
			return ValriRix.Registry.ProductLiveJobReports + " " + ValriRix.Registry.GetMajorVersionString();
		}
		
		/// <summary>
		/// Unlike the names above there are no spaces, and the current Windows user's SID is
		/// appended, so each user gets a distinct id.
		/// </summary>
		public static string GetMemmoryFileID()
		{
			return ValriRix.Registry.ProductLiveJobReports + ValriRix.Registry.GetMajorVersionString() + System.Security.Principal.WindowsIdentity.GetCurrent().User.Value;
		}

		/// <summary>
		/// Writes one Error entry under the source from GetEventSourceName, holding the outer
		/// message and stack trace followed by every inner exception.
		/// </summary>
		public static void WriteErrorLog(Exception error)
		{			
			string sSource = GetEventSourceName();

			EventLog oTempLog = new EventLog();
			oTempLog.Source = sSource;

            var sbString = new System.Text.StringBuilder();

            sbString.AppendLine("LJR Error:");
            sbString.AppendLine(error.Message + Environment.NewLine + error.StackTrace);

            // Walks from the outermost inner exception to the innermost, each block separated by
            // blank lines.
            for (Exception ex = error.InnerException; ex != null; ex = ex.InnerException)
            {
                sbString.AppendLine(Environment.NewLine + Environment.NewLine + "Inner Exception" +
                                    Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);				
            }

            // Log Exception
            oTempLog.WriteEntry(sbString.ToString(), EventLogEntryType.Error);

		}

		public static string HandleDatabaseChar(string Text)
		{
			return TsInterop.HandleDatabaseChar(Text);
		}

		public static string TranslateToSQLString(string Text)
		{
			return TsInterop.TranslateToSQLString(Text);
		}

		/// <summary>
		/// Ids -1 to 3 map to resource strings and any other id returns an empty string; Culture is
		/// not read.
		/// </summary>
		public static string GetTranslatedForJobStatus(string Culture, int JobStatusId)
		{
			string result = "";

			switch (JobStatusId)
			{
				case -1:
					result = Resources.General.JOB_STATUS_ALL;
					break;

				case 0:
					result = Resources.General.JOB_STATUS_UNPROVED;
					break;

				case 1:
					result = Resources.General.JOB_STATUS_PROVEN;
					break;

				case 2:
					result = Resources.General.JOB_STATUS_QUARANTINED;
					break;

				case 3:
					result = Resources.General.JOB_STATUS_SUPERSEDED;
					break;


			}


			return result;
		}

		/// <summary>
		/// Categories 0 to 3 map to mill, turn, hole and probe; any other id gives an empty string,
		/// and Culture is not read.
		/// </summary>
		public static string GetTranslatedForCategoryTool(string Culture, int CategoryId)
		{
			string result = "";

			switch (CategoryId)
			{
				case 0:
					result = Resources.General.MILL;
					break;

				case 1:
					result = Resources.General.TURN;
					break;

				case 2:
					result = Resources.General.HOLE;
					break;

				case 3:
					result = Resources.General.PROBE;
					break;

			}


			return result;
		}

		/// <summary>
		/// Selects by category first and then by tool within it, so the same ToolId means different
		/// tools per category; for example category 1 tool 2 gives TURN_INTERNALGROOVE, while
		/// category 3 tool 1 or an unknown category gives an empty string.
		/// </summary>
		public static string GetTranslatedForTool(string Culture, int CategoryId, int ToolId)
		{
			string result = "";

			switch (CategoryId)
			{
				//Mill
				case 0:
					switch (ToolId)
					{
						case 0:
							result = Resources.General.MILL_ENDMILL;
							break;
						case 1:
							result = Resources.General.MILL_BULLNOSE;
							break;
						case 2:
							result = Resources.General.MILL_BALLNOSE;
							break;
						case 3:
							result = Resources.General.MILL_SLOTDRILL;
							break;
						case 4:
							result = Resources.General.MILL_TAPER;
							break;
						case 5:
							result = Resources.General.MILL_FACEMILL;
							break;
						case 6:
							result = Resources.General.MILL_TSLOT;
							break;
						case 7:
							result = Resources.General.MILL_LOLLIPOP;
							break;
						case 8:
							result = Resources.General.MILL_THREADMILL;
							break;
						case 9:
							result = Resources.General.MILL_FORMMILL;
							break;
					}
					break;

				//Turning
				case 1:
					switch (ToolId)
					{
						case 0:
							result = Resources.General.TURN_TURN;
							break;
						case 1:
							result = Resources.General.TURN_BORE;
							break;
						case 2:
							result = Resources.General.TURN_INTERNALGROOVE ;
							break;
						case 3:
							result = Resources.General.TURN_EXTERNALGROOVE ;
							break;
						case 4:
							result = Resources.General.TURN_INTERNALPARTING;
							break;
						case 5: 
							result = Resources.General.TURN_EXTERNALPARTING;
							break;
						case 6:
							result = Resources.General.TURN_INTERNALTHREAD;
							break;
						case 7:
							result = Resources.General.TURN_EXTERNALTHREAD;
							break;
					}
					break;

				//Hole	
				case 2:
					switch (ToolId)
					{
						case 0:
							result = Resources.General.HOLE_DRILL;
							break;

						case 1:
							result = Resources.General.HOLE_REAM;
							break;

						case 2:
							result = Resources.General.HOLE_TAP;
							break;

						case 3:
							result = Resources.General.HOLE_BORE ;
							break;

						case 4:
							result = Resources.General.HOLE_COUNTERSINK;
							break;

						case 5:
							result = Resources.General.HOLE_CENTREDRILL;
							break;

						case 6:
							result = Resources.General.HOLE_SPOTDRILL ;
							break;

						case 7:
							result = Resources.General.HOLE_BACKBORE ;
							break;

						case 8:
							result = Resources.General.HOLE_FORMDRILL;
							break;
					}
					break;

				//Probe
				case 3:
					switch (ToolId)
					{
						case 0:
							result = Resources.General.PROBE_PROBE;
							break;
					}
					break;
			}

			return result;
		}


		public static string GetTranslated(string Culture, string stringTable, string Key, bool EncodeToXml = true)
		{
			// The resource base name is "JobReports.Util.Resources." plus stringTable, looked up
			// in this assembly.
			ResourceManager rm = new ResourceManager("JobReports.Util.Resources." + stringTable, typeof(Util).Assembly);
           
            // Culture must be a valid culture name or the CultureInfo constructor throws; a
            // missing key makes GetString return null.
            string result = rm.GetString(Key, new CultureInfo(Culture));
            if (EncodeToXml)
            {
                result = XmlEscape(result);
            }

            return result;
		}

        public static string XmlEscape(string unescaped)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode node = doc.CreateElement("root");
            // Setting InnerText and reading InnerXml escapes markup characters, e.g. "a<b&c"
            // becomes "a&lt;b&amp;c".
            node.InnerText = unescaped;
            return node.InnerXml;
        }

		public static void SetCulture(string Culture)
		{
			//Garanted change in the thead culture
            if (String.IsNullOrEmpty(Culture)) { return; }

			// A CultureInfo created by name is writable, which lets its NumberFormat be changed
			// before it is applied.
			CultureInfo newCulture = new CultureInfo(Culture);
			// Keeps the thread's previous decimal separator, so switching from en-US to de-DE
			// still formats 1.5 with "." while other culture texts change.
			newCulture.NumberFormat.NumberDecimalSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            Thread.CurrentThread.CurrentUICulture = newCulture;
            Thread.CurrentThread.CurrentCulture = newCulture;
		}
				
		public static string CreateLinkToToDownloadPage(string PathDownloadFile,string UrlDownloadPage, string PathInitialFolder)
		{
			string result = "";
			
			if (String.IsNullOrEmpty(PathDownloadFile))
			{
				return "";	
			}
			
			// The path is passed through HandleDatabaseChar before the absolute-path check and
			// encoding.
			PathDownloadFile = Util.HandleDatabaseChar(PathDownloadFile);
			
			//Check is it just the file name????
			if ((PathDownloadFile.IndexOf(":\\") <= -1) && (PathDownloadFile.IndexOf("\\\\") <= -1))
			{
				//Yes - create a fullpath 
				PathDownloadFile = Path.Combine(PathInitialFolder,PathDownloadFile);
			}
			
			// For example "r.pdf" with folder "C:\Out" and page "Download.aspx" gives
			// "Download.aspx?Path=C%3a%5cOut%5cr.pdf&Download=1".
			result = UrlDownloadPage + "?Path=" + HttpUtility.UrlEncode(PathDownloadFile) + "&Download=1";

			return result;
		}

        /// <summary>
        /// The table is dropped and recreated on every call, so rows for every culture are removed
        /// before the current culture's resources are inserted; the primary key on culture and key
        /// allows one value per key per culture.
        /// </summary>
        public static void CreateTranslationTable(string ConnectionString)
        {
            //Create Tranlation Table
            var sCreate = "IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TS_TRANSLATIONS_FOR_LJR]') AND type in (N'U'))" + Environment.NewLine +
                          "\tDROP TABLE [dbo].[TS_TRANSLATIONS_FOR_LJR]" + Environment.NewLine +
                          "create table TS_TRANSLATIONS_FOR_LJR " + Environment.NewLine +
                          "(" + Environment.NewLine +
                          "\tTLJR_Culture varchar(10)," + Environment.NewLine +
                          "\tTLJR_Key varchar(100)," + Environment.NewLine +
                          "\tTLJR_Value varchar(500), " + Environment.NewLine +
                          "PRIMARY KEY CLUSTERED " + Environment.NewLine +
                          "(" + Environment.NewLine +
                          "\tTLJR_Culture, TLJR_Key ASC" + Environment.NewLine +
                          ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]" + Environment.NewLine +
                          ") ON [PRIMARY]";

            // A single connection and command carry the create, delete and every insert; disposal
            // closes the connection.
            using (var sconn = new SqlConnection(ConnectionString))
            using (var scmd = new SqlCommand(sCreate, sconn))
            {

            scmd.Connection.Open();
            scmd.ExecuteNonQuery();

            //Clear the table
            sCreate = "Delete from TS_TRANSLATIONS_FOR_LJR " + Environment.NewLine +
                      "where " + Environment.NewLine +
                      "     TLJR_Culture = @Culture";
            scmd.CommandText = sCreate;
            scmd.Parameters.AddWithValue("@Culture", Thread.CurrentThread.CurrentCulture.Name);
            scmd.ExecuteNonQuery();

            //Add the resources held as part of the resoruce files
            sCreate = "Insert into TS_TRANSLATIONS_FOR_LJR " + Environment.NewLine +
                      "(TLJR_Culture, TLJR_Key, TLJR_Value) " + Environment.NewLine +
                      "Values " + Environment.NewLine +
                      "(@Culture, @Key, @Value) ";

            // With tryParents true, a parent culture's resource set is used when none exists for
            // the current culture.
            var resourceSet = Resources.General.ResourceManager.GetResourceSet(Thread.CurrentThread.CurrentCulture, true, true);

            foreach (DictionaryEntry entry in resourceSet)
            {
                scmd.CommandText = sCreate;
                // The same command is reused for each row, so its parameters are cleared first;
                // otherwise a second @Culture would be added alongside the one from the delete.
                scmd.Parameters.Clear();
                // For the invariant culture the name is an empty string, which becomes the stored
                // culture value.
                scmd.Parameters.AddWithValue("@Culture", Thread.CurrentThread.CurrentCulture.Name);
                scmd.Parameters.AddWithValue("@Key", entry.Key.ToString());
                scmd.Parameters.AddWithValue("@Value", entry.Value.ToString());

                scmd.ExecuteNonQuery();
            }

            scmd.Dispose();
            }

           

        }
	}
}
