using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Threading;
using System.Runtime.CompilerServices;

using MidaNia.Data;
using MidaNia.Data.External;

namespace TsAdmin.UI
{
    /// <summary>
    /// Page to Merge two Tool Stores once connected to a TS database.
    /// </summary>
    public class MergeTsPage : global::TsAdmin.UI.Page
    {
        int curWorkerThread;

        private delegate void DelegateAddDatabase(DbServerEventArgs e);
        private readonly DelegateAddDatabase m_AddDatabaseDelegate;

        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Label databaseServerLabel;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Label databaseNameLabel;
        protected System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboMergeDBsrc;
        private System.Windows.Forms.TextBox textNewMergeDB;
        private System.Windows.Forms.TextBox textLogPath;
        protected System.Windows.Forms.Button buttonBrowseLog;
        protected System.Windows.Forms.Button buttonMerge;
        protected System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkBoxVerbose;
        private string mergeMaster = ""; // Master is the target of the merge, 
        private string mergeSlave = ""; //  slave gets merged into master, there are no changes to slave database
        private string mergeBackup = ""; // Backup is what you are left with after the merge.
        private string mergeLogPath="";
        private MidaNiaDb TsDb;
        private StreamWriter swLog;
        private bool bLogVerbose;

        private SortedDictionary<string, int> StrKeyMapToolS = new SortedDictionary<string, int>(); // tools
        private SortedDictionary<int, string> KeyStrMapToolS = new SortedDictionary<int, string>();

        private SortedDictionary<string, int> StrKeyMapToolD = new SortedDictionary<string, int>();
        private SortedDictionary<int, string> KeyStrMapToolD = new SortedDictionary<int, string>();

        private SortedDictionary<string, int> StrKeyMapJobS = new SortedDictionary<string, int>(); // jobs
        private SortedDictionary<int, string> KeyStrMapJobS = new SortedDictionary<int, string>();

        private SortedDictionary<string, int> StrKeyMapJobD = new SortedDictionary<string, int>();
        private SortedDictionary<int, string> KeyStrMapJobD = new SortedDictionary<int, string>();

        private SortedDictionary<string, int> StrKeyMapMtlS = new SortedDictionary<string, int>(); // materials
        private SortedDictionary<int, string> KeyStrMapMtlS = new SortedDictionary<int, string>();

        private SortedDictionary<string, int> StrKeyMapMtlD = new SortedDictionary<string, int>();
        private SortedDictionary<int, string> KeyStrMapMtlD = new SortedDictionary<int, string>();

        private SortedDictionary<int, int> OldPkNewPkMap = new SortedDictionary<int, int>(); 

        private SortedDictionary<string, string> SkipColumnsMap = new SortedDictionary<string, string>();

        private int nCopied; // count of what we copied
        private int nIgnored; // count of what we didnt copy because it was a duplicate

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="activeDbServer"></param>
		/// <param name="midaNiaDb"></param>    
        public MergeTsPage(DbServer activeDbServer, MidaNiaDb midaNiaDb) : base (activeDbServer)
		{
			InitializeComponent();
			
			TsDb = midaNiaDb;

			Text = Properties.Resources.TSAUI_MERGE_TS_TITLE;
			
			this.databaseServerLabel.Text = CurDbServer.ServerSpec;
			this.databaseNameLabel.Text = TsDb.Name;
            this.textLogPath.Text = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + TsDb.Name + ".log";

			// In this case the current database is the "master" and the chosen database is the "target"
			this.textNewMergeDB.Text = CurDbServer.GenUniqueDbName(TsDb.Name);

			// Setup delegates.
			m_AddDatabaseDelegate = new DelegateAddDatabase(AddDatabase);                        

			// wire up events
			CurDbServer.OnAdd += new DbServerEventHandler(curDbServer_OnAdd);
            this.PageEnter += new Microsoft.Samples.Windows.Forms.Navigation.PageEventHandler(this.MergeTsPage_PageEnter);
		}

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MergeTsPage));
            this.databaseServerLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.databaseNameLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboMergeDBsrc = new System.Windows.Forms.ComboBox();
            this.textNewMergeDB = new System.Windows.Forms.TextBox();
            this.textLogPath = new System.Windows.Forms.TextBox();
            this.buttonBrowseLog = new System.Windows.Forms.Button();
            this.buttonMerge = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBoxVerbose = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // databaseServerLabel
            // 
            resources.ApplyResources(this.databaseServerLabel, "databaseServerLabel");
            this.databaseServerLabel.Name = "databaseServerLabel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // databaseNameLabel
            // 
            resources.ApplyResources(this.databaseNameLabel, "databaseNameLabel");
            this.databaseNameLabel.Name = "databaseNameLabel";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::TsAdmin.Properties.Resources.TSAR_IMG_Database_32_n_p;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // comboMergeDBsrc
            // 
            this.comboMergeDBsrc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboMergeDBsrc, "comboMergeDBsrc");
            this.comboMergeDBsrc.FormattingEnabled = true;
            this.comboMergeDBsrc.Name = "comboMergeDBsrc";
            // 
            // textNewMergeDB
            // 
            resources.ApplyResources(this.textNewMergeDB, "textNewMergeDB");
            this.textNewMergeDB.Name = "textNewMergeDB";
            this.textNewMergeDB.TextChanged += new System.EventHandler(this.textNewMergeDB_TextChanged);
            // 
            // textLogPath
            // 
            resources.ApplyResources(this.textLogPath, "textLogPath");
            this.textLogPath.Name = "textLogPath";
            // 
            // buttonBrowseLog
            // 
            resources.ApplyResources(this.buttonBrowseLog, "buttonBrowseLog");
            this.buttonBrowseLog.Name = "buttonBrowseLog";
            this.buttonBrowseLog.UseVisualStyleBackColor = true;
            this.buttonBrowseLog.Click += new System.EventHandler(this.buttonBrowseLog_Click);
            // 
            // buttonMerge
            // 
            resources.ApplyResources(this.buttonMerge, "buttonMerge");
            this.buttonMerge.Name = "buttonMerge";
            this.buttonMerge.UseVisualStyleBackColor = true;
            this.buttonMerge.Click += new System.EventHandler(this.buttonMerge_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // checkBoxVerbose
            // 
            resources.ApplyResources(this.checkBoxVerbose, "checkBoxVerbose");
            this.checkBoxVerbose.Name = "checkBoxVerbose";
            this.checkBoxVerbose.UseVisualStyleBackColor = true;
            // 
            // MergeTsPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.Controls.Add(this.checkBoxVerbose);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.buttonBrowseLog);
            this.Controls.Add(this.buttonMerge);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.textLogPath);
            this.Controls.Add(this.textNewMergeDB);
            this.Controls.Add(this.comboMergeDBsrc);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.databaseServerLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.databaseNameLabel);
            this.Controls.Add(this.pictureBox1);
            this.Name = "MergeTsPage";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Methods - enumerate DB's


        private void EnumerateTsDbs()
        {
            try
            {
                if (CurDbServer.CanConnect)
                {
                    comboMergeDBsrc.Items.Clear();
                    comboMergeDBsrc.Enabled = false;

                    // credentials will be the same as the credentials we
                    // use for the current database.
                    var credentials = TsManager.GetActiveTsDbCredentials();

                    // The returned id is compared with the event thread's ManagedThreadId in
                    // curDbServer_OnAdd.
                    curWorkerThread = CurDbServer.GetTsDatabasesAsynchronous(credentials);
                }
            }
            catch (Exception)
            {
                // do nothing, pages are bare for now
            }
        }

        /// <summary>
        /// called when database is added on asynchronous thread.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void curDbServer_OnAdd(object sender, DbServerEventArgs e)
        {
            // Only databases reported by the enumeration started in EnumerateTsDbs are added.
            // Events from other enumeration threads are ignored.
            if (Thread.CurrentThread.ManagedThreadId == curWorkerThread)
            {
                AddDatabase(e);
            }
        }

        /// <summary>
        /// handles the call to update the UI in the main thread.
        /// </summary>
        /// <param name="e"></param>
        private void AddDatabase(DbServerEventArgs e)
        {
            // if the caller is on another thread we need to invoke
            if (this.InvokeRequired)
            {
                // Execute the same method, but this time we are assured of being on the 
                // Right thread to do database work.

                this.Invoke(m_AddDatabaseDelegate, new object[] { e });
                return;
            }

            if (e.exception == null)
            {
                MidaNiaDb db = e.db;

                // as we enumerate we check for both different schema version and current.
                if (db.Name != databaseNameLabel.Text && db.SchemaMajorVer == TsDb.SchemaMajorVer)
                {
                    comboMergeDBsrc.Items.Add(db.Name);
                }
                comboMergeDBsrc.Enabled = (comboMergeDBsrc.Items.Count > 0);

                // A single candidate is preselected, so the merge button works without a choice.
                if (comboMergeDBsrc.Items.Count == 1)
                {
                    comboMergeDBsrc.SelectedIndex = 0;
                }

                // Enable the merge button
                EnableMergeButton();
            }
        }
        #endregion

        #region Methods - Browse buttons

        private void MergeTsPage_PageEnter(object sender, Microsoft.Samples.Windows.Forms.Navigation.PageEventArgs e)
        {
            this.Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_HELP", new LinkLabelLinkClickedEventHandler(helpLink_Click), true);

            EnumerateTsDbs();
        }

        private void buttonBrowseLog_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = Properties.Resources.TSAUI_TDB_TS_LOG_FILE_FILTER;
			saveFileDialog.RestoreDirectory = true;
			saveFileDialog.FileName = TsDb.Name + ".log";
			DialogResult result = saveFileDialog.ShowDialog(this);
			
            if (result == DialogResult.OK) 
            {
                this.textLogPath.Text = saveFileDialog.FileName;
            }
        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            Go(new AdminExistingTsHomePage(CurDbServer, TsDb));
        }
        #endregion
        #region Methods - Merge job
        /// <summary>
        /// This is the non-UI entry point. It merges dbImport into the active database after
        /// backing it up to dbBackup. It returns 0 on success and 1 on any exception; the message
        /// is lost.
        /// </summary>
        public int Merge(string dbImport, string dbBackup, bool bVerbose, string fLog)
        {
            // Setup vars and go for it here. No UI.
            SqlDatabaseSpec active = TsManager.GetActiveTsDbSpec();

            mergeMaster = active.DatabaseName;
            mergeSlave = dbImport;
            mergeBackup = dbBackup;
            bLogVerbose = bVerbose;
            mergeLogPath = fLog;

            try
            {
                MergeTs(null, null);
                return 0;
            }
            catch (Exception)
            {
                return 1;
            }
        }

        private void buttonMerge_Click(object sender, System.EventArgs e)
        {
            if (comboMergeDBsrc.SelectedItem == null)
            {
                return;
            }

            // O.K., we want to subtract the imported DB from the open DB so that
            // Master is the current DB
            mergeMaster = databaseNameLabel.Text;
            mergeSlave = comboMergeDBsrc.SelectedItem.ToString();
            mergeBackup = textNewMergeDB.Text;
            mergeLogPath = textLogPath.Text;
            // Verbose logging is only possible when a log path is given.
            bLogVerbose = mergeLogPath.Length > 0 && checkBoxVerbose.Checked;
            // The backup name must not exist yet, because MergeTs copies the master into it.
            if (CurDbServer.DbExists(textNewMergeDB.Text))
            {
                MessageBox.Show(this, String.Format(Properties.Resources.TSAUI_CREATE_DB_ALREADY_EXISTS, textNewMergeDB.Text), Properties.Resources.TSAUI_APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            MergeTsProgressPage progressPage = new MergeTsProgressPage(new DoWorkEventHandler(MergeTs), new RunWorkerCompletedEventHandler(MergeTsComplete), CurDbServer);
            Go(progressPage);
        }

        /// <summary>
        /// Runs on the progress page's background worker or directly from Merge. The lock on
        /// CurDbServer serialises it with MergeTsComplete, which takes the same lock. The step
        /// order is a dependency chain: later tables read key maps and OldPkNewPkMap that earlier
        /// steps fill.
        /// </summary>
        private void MergeTs(object sender, DoWorkEventArgs eventArgs)
        {
            lock (CurDbServer)
            {
                bool bLogging = mergeLogPath.Length > 0;
                try
                {
                    StrKeyMapToolS.Clear();    // clear out our maps.
                    KeyStrMapToolS.Clear();
                    StrKeyMapToolD.Clear();    
                    KeyStrMapToolD.Clear();

                    StrKeyMapJobS.Clear();    
                    KeyStrMapJobS.Clear();
                    StrKeyMapJobD.Clear();    
                    KeyStrMapJobD.Clear();

                    StrKeyMapMtlS.Clear();
                    KeyStrMapMtlS.Clear();
                    StrKeyMapMtlD.Clear();
                    KeyStrMapMtlD.Clear();
                    SkipColumnsMap.Clear();

                    // This column is never written on insert, because MakeInsertCmd skips every
                    // name in this map.
                    SkipColumnsMap.Add("MNT_UNIQUE_CONSTRAINT","MNT_UNIQUE_CONSTRAINT");

                    // swLog stays null when no log path is given. Every write checks it, so
                    // logging is optional throughout.
                    swLog = null;
                    if (bLogging)
                    {
                        swLog = new StreamWriter(mergeLogPath);
                    }

                    // Start Log
                    if (swLog != null)
                    {
                        swLog.WriteLine("Current Database : " + mergeMaster);
                        swLog.WriteLine("Imported Database : " + mergeSlave);
                        swLog.WriteLine("Backup Database : " + mergeBackup);
                    }

                    // Start Log
                    if (swLog != null && bLogVerbose)
                    {
                        swLog.WriteLine(Properties.Resources.TSAUI_TS_LOG_COPY_DB + mergeMaster + " > " + mergeBackup);
                    }

                    // Create Master Backup
                    MidaNiaDb currentMidaNia = new MidaNiaDb(mergeMaster, CurDbServer);
                    // The backup is copied from the master before any row is written to it. A copy
                    // failure therefore aborts the merge before the master changes.
                    currentMidaNia.Copy(mergeBackup);

                    if (swLog != null && bLogVerbose)
                    {
                        swLog.WriteLine(Properties.Resources.TSAUI_TS_LOG_MERGE_DB + mergeSlave + " > " + mergeMaster);
                    }

                    // Rows only flow from slave into master. The slave database is only read.
                    string strSrc = mergeSlave; // merging INTO Original
                    string strDest = mergeMaster;

                    // Merge Inserts
                    MergeTable("TS_INSERT", strSrc, strDest, "INS_INSERT_DESCRIPTION");
                    LogCounts( "TS_INSERT");

                    // Merge Materials
                    MergeTable("TS_MATERIAL", strSrc, strDest, "MAT_MATERIAL_DESCRIPTION");
                    LogCounts( "TS_MATERIAL");

                    // Merge Jobs
                    MergeTable("TS_JOB", strSrc, strDest, "JOB_JOB_DESCRIPTION");
                    // nCopied and nIgnored are reset by every MergeTable call. The TS_JOB line
                    // written next therefore reports the TS_JOB_DESC counts, not the TS_JOB ones.
                    MergeTable("TS_JOB_DESC", strSrc, strDest, "JBD_JOB_DESC");
                    LogCounts( "TS_JOB");

                    // JobInstructions
                    List<string> uCols = new List<string>();
                    uCols.Add("JBI_INSTRUCTION");
                    uCols.Add("JBI_JOB_DESC");
                    // A row is a duplicate only when one target row holds the same values in all
                    // listed columns. For example, instruction "drill" plus job "A" is skipped
                    // only if a target row has "drill" for job "A".
                    MergeTable("TS_JOB_INSTRUCTION", strSrc, strDest, uCols);

                    // Material STD (needs to skip a row where the standard is a dup of the value)
                    List<string> dCols = new List<string>();
                    dCols.Add("MSTD_MATERIAL_DESC");
                    dCols.Add("MSTD_STANDARD_TYPE_ID");
                    dCols.Add("MSTD_VALUE");
                    MergeTable("TS_MATERIAL_STD", strSrc, strDest, dCols);

                    // Merge Insert Cut Data
                    // merge cutting data only needs to consider material desc and insert desc, job desc (table has serial primary key)
                    List<string> aCols = new List<string>();
                    aCols.Add("ICD_INSERT_DESC");
                    aCols.Add("ICD_MATERIAL_DESC");
                    
                    MergeTable("TS_INSERT_CUT_DATA", strSrc, strDest, aCols); //merge data is ok
                    LogCounts( "TS_INSERT_CUT_DATA");

                    // Merge Tool Cut Data
                    // merge cutting data only needs to consider material desc and insert desc, job desc (table has serial primary key)
                    List<string> bCols = new List<string>();
                    bCols.Add("TCD_MATERIAL_DESC"); 
                    bCols.Add("TCD_TOOL_DESC"); 
                    bCols.Add("TCD_JOB_DESC");
                    MergeTable("TS_TOOL_CUT_DATA", strSrc, strDest, bCols); 
                    LogCounts( "TS_TOOL_CUT_DATA");

                    // Merge Tools
                    GetKeyMap("TS_TOOL", strSrc, "TL_TOOL_DESCRIPTION", StrKeyMapToolS, KeyStrMapToolS);
                    MergeTable("TS_TOOL", strSrc, strDest, "TL_TOOL_DESCRIPTION");
                    GetKeyMap("TS_TOOL", strDest, "TL_TOOL_DESCRIPTION", StrKeyMapToolD, KeyStrMapToolD);
                    LogCounts( "TS_TOOL");

                    // Merge Mounting (Tool Mapping)
                    GetKeyMap("TS_MOUNTING", strSrc, "MNT_JOB_DESC", StrKeyMapJobS, KeyStrMapJobS);
                    GetKeyMap("TS_MOUNTING", strDest, "MNT_JOB_DESC", StrKeyMapJobD, KeyStrMapJobD);

                    List<string> vCols = new List<string>();
                    vCols.Add("MNT_TOOL_ID");
                    vCols.Add("MNT_JOB_DESC");
                    MergeTable("TS_MOUNTING", strSrc, strDest, vCols);
                    LogCounts("TS_MOUNTING");

                    // The mounting branch in MergeTable is active whenever both tool maps are
                    // non-empty. Clearing them here is what keeps that branch, and its MNT_
                    // columns, out of every later table.
                    StrKeyMapToolS.Clear();    // Free up some space. (hopefully)
                    KeyStrMapToolS.Clear();
                    StrKeyMapToolD.Clear();    // Free up some space. (hopefully)
                    KeyStrMapToolD.Clear();

                    StrKeyMapJobS.Clear();    // Free up some space. (hopefully)
                    KeyStrMapJobS.Clear();
                    StrKeyMapJobD.Clear();    // Free up some space. (hopefully)
                    KeyStrMapJobD.Clear();

                    // Machines
                    MergeTable("TS_MACHINES", strSrc, strDest, "MAC_MACHINE_NAME");
                    LogCounts("TS_MACHINES");

                    // Stock (map material id's)
                    GetKeyMap("TS_MATERIAL", strSrc, "MAT_MATERIAL_DESCRIPTION", StrKeyMapMtlS, KeyStrMapMtlS);
                    GetKeyMap("TS_MATERIAL", strDest, "MAT_MATERIAL_DESCRIPTION", StrKeyMapMtlD, KeyStrMapMtlD);
                    MergeTable("TS_STOCKS", strSrc, strDest, "STOCK_REFID");
                    LogCounts( "TS_STOCKS");

                    // This must happen before the fixture tables run. Otherwise the stock branch
                    // would read STOCK_MATERIAL_ID from rows that have no such column.
                    StrKeyMapMtlS.Clear();    // Free up some space. (hopefully)
                    KeyStrMapMtlS.Clear();
                    StrKeyMapMtlD.Clear();    // Free up some space. (hopefully)
                    KeyStrMapMtlD.Clear();

                    // Fixtures - Chucks
                    MergeTable("TS_FIXTURES_CHUCKS", strSrc, strDest, "CHK_DESCRIPTION");
                    LogCounts("TS_FIXTURES_CHUCKS");

                    // Fixtures - Custom
                    MergeTable("TS_FIXTURES_CUSTOM", strSrc, strDest, "CUSTOM_DESCRIPTION");
                    LogCounts("TS_FIXTURES_CUSTOM");

                    // Fixtures - Vices
                    MergeTable("TS_FIXTURES_VICES", strSrc, strDest, "VICE_DESCRIPTION", OldPkNewPkMap);
                    LogCounts("TS_FIXTURES_VICES");

                    // Fixtures - Vices - Jaws
                    MergeTable("TS_FIXTURES_VICES_JAWS", strSrc, strDest);
                    LogCounts("TS_FIXTURES_VICES_JAWS");

                    OldPkNewPkMap.Clear();

                    if (bLogging)
                    {
                        swLog.Close();
                    }
                }
                catch(Exception merge)
                {
                    if (bLogging && swLog != null)
                    {
                        swLog.Close();
                    }
                    throw new UiException(Properties.Resources.TSAUI_TS_MERGE_ERROR + " : " + merge.Message);
                }
            }
        }

        /// <summary>
        /// Merges Table based on primary key, all elements merged
        /// </summary>
        /// <param name="strTable"></param>
        /// <param name="strSrc"></param>
        /// <param name="strDest"></param>
        private void MergeTable(string strTable, string strSrc, string strDest)
        {
            SortedDictionary<int, int> tmp = new SortedDictionary<int, int>();
            List<string> ucol = new List<string>();
            MergeTable(strTable, strSrc, strDest, ucol, tmp);
        }

        /// <summary>
        /// Merges Base on single primary key, but uses another element to determine
        /// a dup
        /// </summary>
        /// <param name="strTable"></param>
        /// <param name="strSrc"></param>
        /// <param name="strDest"></param>
        /// <param name="strUniqueColumn"></param>
        private void MergeTable(string strTable, string strSrc, string strDest, string strUniqueColumn, SortedDictionary<int, int> tmp)
        {
            List<string> ucol = new List<string>();
            if (strUniqueColumn.Length > 0)
                ucol.Add(strUniqueColumn);
            MergeTable(strTable, strSrc, strDest, ucol, tmp);
        }

        /// <summary>
        /// Merges Based on primary key, but uses an additional key to determine dup's
        /// </summary>
        /// <param name="strTable"></param>
        /// <param name="strSrc"></param>
        /// <param name="strDest"></param>
        /// <param name="strUniqueColumn"></param>
        private void MergeTable(string strTable, string strSrc, string strDest, string strUniqueColumn)
        {
            SortedDictionary<int, int> tmp = new SortedDictionary<int, int>();
            List<string> ucol = new List<string>();
            if (strUniqueColumn.Length > 0)
                ucol.Add(strUniqueColumn);
            MergeTable(strTable, strSrc, strDest, ucol, tmp);
        }

        /// <summary>
        /// Merges Based on primary key, but uses a list of columns to determine dup's
        /// </summary>
        /// <param name="strTable"></param>
        /// <param name="strSrc"></param>
        /// <param name="strDest"></param>
        /// <param name="strUniqueColumns"></param>
        private void MergeTable(string strTable, string strSrc, string strDest, List<string> strUniqueColumns)
        {
            SortedDictionary<int, int> tmp = new SortedDictionary<int, int>();
            MergeTable(strTable, strSrc, strDest, strUniqueColumns, tmp);
        }

        /// <summary>
        /// Converts a .NET type to the matching SqlDbType
        /// </summary>
        /// <param name="t"></param>
        private SqlDbType GetDBType(System.Type t)
        {
            // Returns the SqlDbType for a .NET type by converting its name to a DbType. If the
            // conversion fails, the parameter's default type is returned.
            SqlParameter p = new System.Data.SqlClient.SqlParameter();
            System.ComponentModel.TypeConverter tc = System.ComponentModel.TypeDescriptor.GetConverter(p.DbType);
            //Convert from .NET type to SqlDbType...

            if (tc.CanConvertFrom(t))
            {
                p.DbType = (System.Data.DbType)tc.ConvertFrom(t.Name);
            }
            else
            {
                try
                {
                    p.DbType = (System.Data.DbType)tc.ConvertFrom(t.Name);
                }
                catch {}
            }
            return p.SqlDbType; //This line should receive the SqlDbType type value...
        }

        /// <summary>
        /// Used to make the insert command for the data adapter
        /// </summary>
        /// <param name="dad"></param>
        /// <param name="cn"></param>
        /// <param name="td"></param>
        /// <param name="strTable"></param>
        private void MakeInsertCmd(SqlDataAdapter dad, SqlConnection cn, DataSet td, string strTable)
        {
            // FillSchema adds key information, which the code below reads from the table named
            // "Table".
            dad.FillSchema(td, SchemaType.Mapped); // source schema and columns in destination

            string dbPK = "";
            if (td.Tables["Table"].PrimaryKey.Length > 0)
            {
                dbPK = td.Tables["Table"].PrimaryKey[0].ColumnName;
            }

            // This is a one off for the vice jaw table which has no PK
            bool bHasNoPK = (strTable == "TS_FIXTURES_VICES_JAWS");

            // Insert without Primary key value
            String insSql = "INSERT INTO " + strTable + " (";
            String valSql = " VALUES (";
            // Appended to the INSERT, this returns the row just inserted by its SCOPE_IDENTITY()
            // key. The adapter writes the returned value back into the DataRow.
            String idSql = "SELECT " + dbPK + " FROM " + strTable + " WHERE (" + dbPK + " = SCOPE_IDENTITY())";
            int i1 = 0;
            foreach (DataColumn c1 in td.Tables[strTable].Columns)
            {
                // vice jaws is special because AFTER we insert the jaw we have to look up the pk for the associated
                // vice and map that back into the jaw table, to do that we need to not have a table property
                if (bHasNoPK || c1.ColumnName != dbPK)
                {
                    // Columns in SkipColumnsMap, currently only MNT_UNIQUE_CONSTRAINT, are left
                    // out of both the column list and the parameters.
                    if (!SkipColumnsMap.ContainsKey(c1.ColumnName))
                    {
                        if (i1 > 0)
                        {
                            insSql = insSql + ", ";
                        }
                        insSql = insSql + c1.ColumnName;
                        if (i1 > 0)
                        {
                            valSql = valSql + ", ";
                        }
                        valSql = valSql + "@" + c1.ColumnName;
                        i1++;
                    }
                }
            }
            insSql = insSql + ")";
            valSql = valSql + ")";

            dad.InsertCommand = new SqlCommand(insSql + valSql + (dbPK.Length > 0 ? idSql : ""), cn);
            // The parameters must follow the same column filter as the SQL text above, so every
            // @name has a matching parameter.
            foreach (DataColumn c2 in td.Tables[strTable].Columns)
            {
                if (bHasNoPK || c2.ColumnName != dbPK)
                {
                    if (!SkipColumnsMap.ContainsKey(c2.ColumnName))
                    {
                        SqlDbType sqll = GetDBType(c2.DataType);
                        dad.InsertCommand.Parameters.Add("@" + c2.ColumnName, sqll, 0, c2.ColumnName);
                    }
                }
            }
        }

        /// <summary>
        /// Gets map of table keys from either the source or destination midania
        /// </summary>
        /// <param name="strTable"></param>
        /// <param name="strSrc"></param>
        /// <param name="strColumn"></param>
        /// <param name="StrKeyMap"></param>
        /// <param name="KeyStrMap"></param>
        private void GetKeyMap(string strTable, string strSrc, string strColumn, SortedDictionary<string, int> StrKeyMap, SortedDictionary<int, string> KeyStrMap)
        {
            try
            {
                // Keys are the lower-cased value of strColumn, paired with the row's first column
                // cast to int. For both a repeated description and a repeated key, the first row
                // read wins, so each map stays one-to-one. Example: rows (5,"Drill") and
                // (9,"drill") give only drill↔5.
                StrKeyMap.Clear();    // make sure its clear
                KeyStrMap.Clear();

                /*--- Source Parameters ---*/
                SqlConnectionStringBuilder csb1 = new SqlConnectionStringBuilder(CurDbServer.ConnectionString);
                csb1.InitialCatalog = strSrc;
                SqlConnection mycn1 = new SqlConnection(csb1.ConnectionString);
                SqlCommand mycmd1 = new SqlCommand("SELECT * FROM " + strTable, mycn1);
                SqlDataAdapter dad1 = new SqlDataAdapter(mycmd1);
                DataSet dataset1 = new DataSet();
                dad1.Fill(dataset1, strTable);
                mycn1.Close();

                foreach (DataRow td1 in dataset1.Tables[strTable].Rows)
                {
                    string strDesc = td1[strColumn].ToString();
                    // Null values become "" through ToString, so at most one null-description row
                    // is kept.
                    if (((StrKeyMap.ContainsKey(strDesc.ToLower()) == false)) &&
                         (KeyStrMap.ContainsKey((int)td1[0]) == false))
                    {
                        StrKeyMap.Add(strDesc.ToLower(), (int)td1[0]);
                        KeyStrMap.Add((int)td1[0], strDesc.ToLower());
                    }
                }
            }
            catch (Exception e)
            {
                // Every error is rethrown as UiException carrying only the message.
                throw new UiException(e.Message);
            }
        }


        /// <summary>
        /// This is the primary function used to do most of the merge.  Allows you to 
        /// specify a list of unique columns to consider.  The table is scanned, for each entry the
        /// unique columns' values are looked up together in the target.  If one target row holds them all,
        /// then the entry is considered a dup and skipped.  Otherwise the row is copied to the target.
        /// 
        /// During this process a map is kept of the keys of the old rows and their new index.
        /// This is used by the merge process when copying an old key to apply it to the new instance of 
        /// the row. This is pushed back though by the OldKeyNewKeyMap argument.
        /// 
        /// No logging in this function, that is done by the caller.
        /// </summary>
        /// <param name="strTable"></param>
        /// <param name="strSrc"></param>
        /// <param name="strDest"></param>
        /// <param name="strUniqueColumns"></param>
        /// <param name="OldKeyNewKeyMap"></param>
        private void MergeTable(string strTable, string strSrc, string strDest, List<string> strUniqueColumns, SortedDictionary<int, int> OldKeyNewKeyMap)
        {
            nCopied = 0; nIgnored = 0; // track totals
            OldKeyNewKeyMap.Clear();

            try
            {
                // Log beginning of table merge
                if (swLog != null && bLogVerbose)
                {
                    swLog.WriteLine();
                    swLog.WriteLine(Properties.Resources.TSAUI_TS_LOG_MERGE_TABLE + strTable + " " + Properties.Resources.TSAUI_TS_LOG_START);
                }

                /*--- Read Source Table into Memory ---*/

                SqlConnectionStringBuilder csb1 = new SqlConnectionStringBuilder(CurDbServer.ConnectionString);
                csb1.InitialCatalog = strSrc;
                SqlConnection mycn1 = new SqlConnection(csb1.ConnectionString);
                SqlCommand mycmd1 = new SqlCommand("SELECT * FROM " + strTable, mycn1);
                SqlDataAdapter dad1 = new SqlDataAdapter(mycmd1);
                DataSet dataset1 = new DataSet();
                dad1.Fill(dataset1, strTable);
                mycn1.Close();

                /*--- Write Destination Table from Memory and compare to pull in only unique records ---*/

                csb1.InitialCatalog = strDest;  // reuse existing variables
                mycn1 = new SqlConnection(csb1.ConnectionString);
                mycmd1 = new SqlCommand("SELECT * FROM " + strTable, mycn1);
                dad1 = new SqlDataAdapter(mycmd1);
                DataSet dataset2 = new DataSet();
                dad1.Fill(dataset2, strTable);

                // Schema, insert command and parameters are built from the destination table. The
                // adapter then writes back to strDest through mycn1.
                MakeInsertCmd(dad1, mycn1, dataset2, strTable);//writes back to the destination table

                /*--- Optimize DB Check - ucol / unique column ---*/
                // This is for optimization purposes.

                List<ucol> ucForMerge = new List<ucol>();

                // cycle through all the columns provided for the table
                for (int i = 0; i < strUniqueColumns.Count; i++)
                {
                    ucForMerge.Add(new ucol(strUniqueColumns[i]));
                }

                // pull each value out of the db
                foreach (DataRow td2 in dataset2.Tables[strTable].Rows)
                {
                    string strUniqueColVal = "";
                    foreach (ucol tmp in ucForMerge)
                    {
                        string strVal = td2[tmp.strUniqueCol].ToString().ToLower();
                        strUniqueColVal += strVal.Length + ":" + strVal;
                        if (tmp.vals.ContainsKey(strUniqueColVal) == false)
                        {
                            tmp.vals.Add(strUniqueColVal, "");
                        }
                    }
                }

                /*--- Get Column Mapping ---*/

                // create a map of source columns in target who might be in different positions
                int[,] colMap = new int[dataset1.Tables[strTable].Columns.Count,2];
                for (int i = 0; i < dataset1.Tables[strTable].Columns.Count;i++)
                {
                    colMap[i, 0] = i; // source column
                    colMap[i, 1] = -1;  // destination column not found
                    for (int j = 0; j < dataset2.Tables[strTable].Columns.Count; j++)
                    {
                        if (dataset1.Tables[strTable].Columns[i].ColumnName == dataset2.Tables[strTable].Columns[j].ColumnName)
                        {
                            colMap[i, 1] = j;
                        }
                    }
                }

                foreach (DataRow td1 in dataset1.Tables[strTable].Rows)
                {
                    // determine wether this row is already contained in the target database
                    int nDups = 0;
                    string lUniqueColName = "";

                    /////// For Job Mounts were special case this whole part

                    // Create lookup hash map to go against for tool id
                    if (StrKeyMapToolS.Count > 0 && StrKeyMapToolD.Count > 0)
                    {
                        bool bNullFound = td1.IsNull("MNT_TOOL_ID");
                        string jobName = td1["MNT_JOB_DESC"].ToString();
                        int nDMappedTool = 0;

                        int nSMappedTool = 0;
                        string strSTool = "";
                        bool bFound = false;

                        if (bNullFound == false)
                        {
                            nSMappedTool = (int)td1["MNT_TOOL_ID"];
                            // bFound needs both lookups to succeed: slave tool key → lower-cased
                            // description → master tool key.
                            bFound = KeyStrMapToolS.TryGetValue(nSMappedTool, out strSTool) && StrKeyMapToolD.TryGetValue(strSTool, out nDMappedTool);

                            // Note - This is here to support UCTC 1234 (TS Merge: Jobs - Only merge kits that already exist in destination)
                            // Check if jobName value is contained in destination table.  If it is
                            // There is no need to process tool.
                            // Don't bother to process tool if job is already merged.
                            bNullFound = StrKeyMapJobD.ContainsKey(jobName.ToLower()) && jobName.ToLower() != "<All Kit>".ToString().ToLower();
                        }

                        lUniqueColName = lUniqueColName + strSTool + " | " + td1["MNT_JOB_DESC"].ToString();
                        if (bNullFound)
                        {
                            if (swLog != null && bLogVerbose)
                            {
                                swLog.WriteLine(Properties.Resources.TSAUI_TS_LOG_SKIP_ROW + lUniqueColName);
                            }

                            // track totals
                            nIgnored++;
                            continue; // to the next source table read.
                        }

                        //change the tool id if warranted
                        if (bFound)
                        {
                            td1["MNT_TOOL_ID"] = nDMappedTool;
                        }
                        else if (swLog != null)
                        {
                            swLog.WriteLine(Properties.Resources.TSAUI_TS_LOG_MOUNT_MERGE_ERROR + strSTool);
                        }
                    }

                    // Create lookup hash map to go against for material id
                    if (StrKeyMapMtlS.Count > 0 && StrKeyMapMtlD.Count > 0)
                    {
                        // Get material DESC for source
                        string strSMtl = "";
                        int nDMappedMtl = 0;

                        int nSMappedMtl = (int)td1["STOCK_MATERIAL_ID"];
                        bool bFound = KeyStrMapMtlS.TryGetValue(nSMappedMtl, out strSMtl);

                        // Associate mapped materials
                        if (bFound && StrKeyMapMtlD.TryGetValue(strSMtl, out nDMappedMtl))
                        {
                            td1["STOCK_MATERIAL_ID"] = nDMappedMtl;
                        }
                        else
                        {
                            // potential for orphan;
                            if (swLog != null)
                            {
                                swLog.WriteLine(Properties.Resources.TSAUI_TS_LOG_STOCK_MERGE_ERROR + strSMtl);
                            }
                        }
                    }

                    // the last couple tables (vice jaws) need to turn the source vice pk into the destination vice pk
                    if (strTable == "TS_FIXTURES_VICES_JAWS")
                    {
                        int srcvpk = (int)td1["VICEJAW_VICE_ID"];
                        if (!OldPkNewPkMap.ContainsKey(srcvpk))
                        {
                            continue;
                        }
                        int dstvpk = OldPkNewPkMap[srcvpk];
                        td1["VICEJAW_VICE_ID"] = dstvpk;
                    }

                    // Everything currently known in target is in the unique column structure.  As we read the
                    // source we search the unique column structure to see if it is a dup.

                    // build list of unique columns to search.
                    string strUniqueColVal = "";
                    foreach (ucol ucForTable in ucForMerge)
                    {
                        string strVal = td1[ucForTable.strUniqueCol].ToString().ToLower();
                        strUniqueColVal += strVal.Length + ":" + strVal;
                        if (ucForTable.vals.ContainsKey(strUniqueColVal) == true)
                        {
                            nDups++;
                        }

                        if (lUniqueColName.Length > 0)
                        {
                            lUniqueColName += " | ";
                        }
                        lUniqueColName += td1[ucForTable.strUniqueCol].ToString();
                    }
                    // With no unique columns, nDups is 0 and every row is copied. Otherwise the
                    // row is skipped only when one target row holds all its unique values.
                    if (nDups == 0 || nDups != ucForMerge.Count)
                    {
                        // Ok this row should be added to the target.
                        DataRow dr = dataset2.Tables[strTable].NewRow();
                        dataset2.Tables[strTable].Rows.Add(dr);
                        for (int j = 0; j < dataset1.Tables[strTable].Columns.Count; j++)
                        {
                            DataColumn dcSrc = dataset1.Tables[strTable].Columns[colMap[j, 0]];
                            DataColumn dcDst = dataset2.Tables[strTable].Columns[colMap[j, 1]];
                            dr[dcDst] = td1[dcSrc];
                        }
                        // Update runs once per row, so the identity value returned by the insert's
                        // trailing SELECT is already in dr. The next line reads it from there.
                        // Rows from Fill are Unchanged, so only the added row is inserted.
                        dad1.Update(dataset2.Tables[strTable]);//updates destination table - new records only and records that violate primary key
                        // This maps old source key → new destination key for tables with a primary
                        // key. The first mapping for a key wins.
                        if (dataset2.Tables["Table"].PrimaryKey.Length > 0)
                        {
                            string UniqueColumn = dataset2.Tables["Table"].PrimaryKey[0].ColumnName;
                            int iSrcOld = (int)td1[UniqueColumn];
                            int iSrcNew = (int)dr[UniqueColumn];
                            if (OldKeyNewKeyMap.ContainsKey(iSrcOld) == false)
                            {
                                OldKeyNewKeyMap.Add(iSrcOld, iSrcNew);
                            }
                        }
                        if (swLog != null && bLogVerbose)
                        {
                            swLog.WriteLine(Properties.Resources.TSAUI_TS_LOG_COPY_ROW + lUniqueColName);
                        }
                        // track totals
                        nCopied++;
                    }
                    else
                    {
                        // Skip this row we have it in the target database already                    
                        if (swLog != null && bLogVerbose)
                        {
                            swLog.WriteLine(Properties.Resources.TSAUI_TS_LOG_SKIP_ROW + lUniqueColName);
                        }
                        // track totals
                        nIgnored++;
                    }
                }

                mycn1.Close();
                if (swLog != null && bLogVerbose)
                {
                    swLog.WriteLine(Properties.Resources.TSAUI_TS_LOG_MERGE_TABLE + strTable + " " + Properties.Resources.TSAUI_TS_LOG_END);
                }
            }
            catch (Exception e)//error here on violation of table primary key  - this is for tool break details
            {
                throw new UiException(e.Message);
            }
          }

        private void LogCounts(string strTable)
        {
            if (swLog != null)
            {
                string strDesc = strTable;
                switch (strTable)
                {
                    case "TS_INSERT":
                        strDesc = Properties.Resources.TSAUI_INSERTS;
                        break;

                    case "TS_MATERIAL":
                        strDesc = Properties.Resources.TSAUI_MATERIALS;
                        break;

                    case "TS_INSERT_CUT_DATA":
                        strDesc = Properties.Resources.TSAUI_CUT_DATA;
                        break;

                    case "TS_JOB":
                        strDesc = Properties.Resources.TSAUI_KITS;
                        break;

                    case "TS_TOOL":
                        strDesc = Properties.Resources.TSAUI_TOOLS;
                        break;

                    case "TS_MACHINES":
                        strDesc = Properties.Resources.TSAUI_MACHINES;
                        break;

                    case "TS_STOCKS":
                        strDesc = Properties.Resources.TSAUI_STOCK;
                        break;

                    case "TS_FIXTURES_CHUCKS":
                        strDesc = Properties.Resources.TSAUI_FIXTURES_CHUCKS;
                        break;

                    case "TS_FIXTURES_CUSTOM":
                        strDesc = Properties.Resources.TSAUI_FIXTURES_CUSTOM;
                        break;

                    case "TS_FIXTURES_VICES":
                        strDesc = Properties.Resources.TSAUI_FIXTURES_VICES;
                        break;

                    case "TS_FIXTURES_VICES_JAWS":
                        strDesc = Properties.Resources.TSAUI_FIXTURES_VICES_JAWS;
                        break;

                    // Tables without a display name only get a count line when logging is verbose.
                    default:
                        if (!bLogVerbose)
                        {
                            return;
                        }
                        break;
                }

                swLog.WriteLine(strDesc + " : " + Properties.Resources.TSAUI_COPIED + " " + nCopied.ToString() + " " +Properties.Resources.TSAUI_IGNORED + " " + nIgnored.ToString());
            }
        }

        private void MergeTsComplete(object sender, RunWorkerCompletedEventArgs eventArgs)
        {
            lock (CurDbServer)
            {
                if (eventArgs.Error != null)
				{
					Exception ex = (Exception)eventArgs.Error;
                    MessageBox.Show(this, string.Format(Properties.Resources.TSAUI_TS_DB_MERGE_ERROR, mergeMaster, mergeSlave, ex.Message), Properties.Resources.TSAUI_APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					// On failure the page is reloaded so the user can retry. On success it goes to
					// the database home page.
					Go(this);
				}
				else
				{
					Go(new TsDbHomePage(CurDbServer));
				}
            }
        }

        private void textNewMergeDB_TextChanged(object sender, EventArgs e)
        {
            EnableMergeButton();
        }

        private void EnableMergeButton()
        {
            // A merge needs at least one candidate source and a non-empty backup name.
            buttonMerge.Enabled = (comboMergeDBsrc.Items.Count > 0 && textNewMergeDB.Text.Length > 0);
        }

        #endregion
    }

    /// <summary>
    /// Holds one unique column name and the set of lower-cased values that it and the unique columns
    /// before it already have together on a target row, each value led by its length. Only the
    /// keys of vals are used.
    /// </summary>
    class ucol
    {
        public string strUniqueCol;
        public SortedDictionary<string, string> vals;

        public ucol(string strUniqueColumn)
        {
            strUniqueCol= strUniqueColumn;
            vals = new SortedDictionary<string, string>();
        }
        ~ucol()
        {
            vals.Clear();
        }
    }
}
