/*
 * Imports data from translator-selected input items into an existing database as a new toolkit.
 * The constructor stores the target database and an ITranslator, presets the combo boxes, and
 * fills the machine tool list from CamConfig directories. Choosing inputs asks the translator for
 * the items, which enables Import. Import rejects an empty toolkit name or one already present in
 * TS_JOB, copies the chosen settings into fields, and starts a progress page. On that page
 * ImportData converts the inputs to an XML stream and imports it with TsDbXmlImporter.
 * ImportDataComplete reports any failure with the input list and reloads the page, or returns to
 * the home page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Microsoft.Samples.Windows.Forms.Navigation;

using MidaNia.Data;
using MidaNia.Data.External;
using MidaNia.Data.External.Translator;
using MidaNia.Cam;

namespace TsAdmin.UI {
    public class ImportDataPage : Page {
        /// <summary>
        /// Member order matches the item order of toolingUnitsComboBox, so (int)Millimetres is 0
        /// and (int)Inches is 1.
        /// </summary>
        private enum ToolingUnitsCombo {
            Millimetres,
            Inches
        }

        /// <summary>
        /// Copied from the controls by importButton_Click just before the progress page starts, and
        /// read by ImportData.
        /// </summary>
        private string DestToolkit = "";
        private string MachineTool = "";
        private string MachineHolderType = "";

        private MidaNiaDb DestDb;
        private ITranslator DataTranslator;
        /// <summary>
        /// Replaced on every selection and stays null until the first one; ImportData and
        /// ImportDataComplete both read it.
        /// </summary>
        private List<string> InputItems;
        /// <summary>
        /// Set only when the units index is 0 or 1; any other index leaves the previous value.
        /// </summary>
        private ToolingUnits ToolingUnits;

        public ImportDataPage(DbServer activeDbServer, MidaNiaDb midaNiaDb,
                              ITranslator dataTranslator)
            : base(activeDbServer) {
            InitializeComponent();

            Text = Properties.Resources.TSAUI_IMPORT_DATA_TITLE;

            PageEnter += new PageEventHandler(ImportDataPage_PageEnter);

            DestDb = midaNiaDb;
            // Supplies the link text, the list image, the input prompt and the XML conversion.
            DataTranslator = dataTranslator;

            // Set controls
            serverLabel.Text = DestDb.Server.ServerSpec;
            dbNameLabel.Text = DestDb.Name;

            selectInputFilesLink.LinkClicked +=
                new LinkLabelLinkClickedEventHandler(selectInputFilesLink_Click);
            selectInputFilesLink.Text =
                (string)DataTranslator.GetResource(TranslatorResources.SelectInputItemsLabel);
            importButton.Click +=
                new EventHandler(importButton_Click);
            // Stays disabled until a selection returns at least one input item.
            importButton.Enabled = false;

            toolingUnitsComboBox.SelectedIndex = (int)ToolingUnitsCombo.Millimetres;
            // The holder type is read later through the combo's Text, so a first item is always
            // preset.
            holderTypeComboBox.SelectedIndex = 0;

            // Filled once per page instance, not on each PageEnter.
            BuildMachineToolList();
        }

        private void ImportDataPage_PageEnter(object sender, PageEventArgs eventArgs) {
            Frame.AddNavPaneLink("TSAUI_TS_DATABASES_TITLE",
                                 new LinkLabelLinkClickedEventHandler(tsDbLink_Click),
                                 true, null);

            Frame.AddNavPaneLink("TSAUI_IMPORT_DATA_TITLE",
                                 null, false, "TSAUI_TS_DATABASES_TITLE");

            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_DATABASE_TITLE",
                                 new LinkLabelLinkClickedEventHandler(activeTsDbLink_Click),
                                 true, null);

            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_HELP",
                                 new LinkLabelLinkClickedEventHandler(helpLink_Click),
                                 true, null);

            // Populate image list
            ImageList imgList = new ImageList();
            // ImageList draws every image at this 32x48 size.
            imgList.ImageSize = new Size(32, 48);
            imgList.ColorDepth = ColorDepth.Depth32Bit;
            // This is the only image, at index 0; list items set ImageIndex to
            // (int)TranslatorResources.FileBitmap to pick it.
            imgList.Images.Add((Bitmap)DataTranslator.GetResource(
                                            TranslatorResources.FileBitmap));
            inputFileList.SmallImageList = imgList;

            // Add header columns
            inputFileList.HeaderStyle = ColumnHeaderStyle.None;
            ColumnHeader columnHeader = new ColumnHeader();
            // The single column fills the list less room for a vertical scrollbar; for example, a
            // 300-pixel client width with a 17-pixel bar gives 283.
            columnHeader.Width = inputFileList.ClientSize.Width -
                                 SystemInformation.VerticalScrollBarWidth;
            inputFileList.Columns.Add(columnHeader);
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportDataPage));
            this.importButton = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.serverLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.selectInputFilesLink = new Microsoft.Samples.Windows.Forms.Navigation.LinkLabel();
            this.inputFileList = new System.Windows.Forms.ListView();
            this.label1 = new System.Windows.Forms.Label();
            this.dbNameLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.toolkitNameTextBox = new System.Windows.Forms.TextBox();
            this.toolingUnitsComboBox = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.machineToolComboBox = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.holderTypeComboBox = new System.Windows.Forms.ComboBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // importButton
            // 
            resources.ApplyResources(this.importButton, "importButton");
            this.importButton.Name = "importButton";
            this.importButton.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // serverLabel
            // 
            resources.ApplyResources(this.serverLabel, "serverLabel");
            this.serverLabel.MaximumSize = new System.Drawing.Size(170, 0);
            this.serverLabel.Name = "serverLabel";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(112)))), ((int)(((byte)(171)))));
            this.label2.Name = "label2";
            // 
            // selectInputFilesLink
            // 
            resources.ApplyResources(this.selectInputFilesLink, "selectInputFilesLink");
            this.selectInputFilesLink.Name = "selectInputFilesLink";
            this.selectInputFilesLink.TabStop = true;
            // 
            // inputFileList
            // 
            this.inputFileList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.inputFileList, "inputFileList");
            this.inputFileList.MultiSelect = false;
            this.inputFileList.Name = "inputFileList";
            this.inputFileList.ShowItemToolTips = true;
            this.inputFileList.UseCompatibleStateImageBehavior = false;
            this.inputFileList.View = System.Windows.Forms.View.Details;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(112)))), ((int)(((byte)(171)))));
            this.label1.Name = "label1";
            // 
            // dbNameLabel
            // 
            resources.ApplyResources(this.dbNameLabel, "dbNameLabel");
            this.dbNameLabel.MaximumSize = new System.Drawing.Size(170, 0);
            this.dbNameLabel.Name = "dbNameLabel";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // toolkitNameTextBox
            // 
            this.toolkitNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.toolkitNameTextBox, "toolkitNameTextBox");
            this.toolkitNameTextBox.Name = "toolkitNameTextBox";
            // 
            // toolingUnitsComboBox
            // 
            resources.ApplyResources(this.toolingUnitsComboBox, "toolingUnitsComboBox");
            this.toolingUnitsComboBox.FormattingEnabled = true;
            this.toolingUnitsComboBox.Items.AddRange(new object[] {
            resources.GetString("toolingUnitsComboBox.Items"),
            resources.GetString("toolingUnitsComboBox.Items1")});
            this.toolingUnitsComboBox.Name = "toolingUnitsComboBox";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // machineToolComboBox
            // 
            this.machineToolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.machineToolComboBox, "machineToolComboBox");
            this.machineToolComboBox.FormattingEnabled = true;
            this.machineToolComboBox.Name = "machineToolComboBox";
            this.machineToolComboBox.Sorted = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // holderTypeComboBox
            // 
            this.holderTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.holderTypeComboBox, "holderTypeComboBox");
            this.holderTypeComboBox.FormattingEnabled = true;
            this.holderTypeComboBox.Items.AddRange(new object[] {
            resources.GetString("holderTypeComboBox.Items"),
            resources.GetString("holderTypeComboBox.Items1"),
            resources.GetString("holderTypeComboBox.Items2"),
            resources.GetString("holderTypeComboBox.Items3"),
            resources.GetString("holderTypeComboBox.Items4"),
            resources.GetString("holderTypeComboBox.Items5"),
            resources.GetString("holderTypeComboBox.Items6"),
            resources.GetString("holderTypeComboBox.Items7")});
            this.holderTypeComboBox.Name = "holderTypeComboBox";
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // ImportDataPage
            // 
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.holderTypeComboBox);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.machineToolComboBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.toolingUnitsComboBox);
            this.Controls.Add(this.toolkitNameTextBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dbNameLabel);
            this.Controls.Add(this.importButton);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.serverLabel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.selectInputFilesLink);
            this.Controls.Add(this.inputFileList);
            this.Controls.Add(this.label1);
            this.Name = "ImportDataPage";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button importButton;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label serverLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Microsoft.Samples.Windows.Forms.Navigation.LinkLabel selectInputFilesLink;
        private System.Windows.Forms.ListView inputFileList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label dbNameLabel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox toolkitNameTextBox;
        private System.Windows.Forms.ComboBox toolingUnitsComboBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox machineToolComboBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox holderTypeComboBox;
        protected System.Windows.Forms.Button cancelButton;

        private void selectInputFilesLink_Click(object sender,
                                                LinkLabelLinkClickedEventArgs eventArgs) {
            // Reset first so that if the prompt throws TranslatorException the count check below
            // sees zero and disables Import.
            InputItems = new List<string>();
            try {
                InputItems = DataTranslator.PromptForInputFiles();
            }
            catch (TranslatorException e) {
                MessageBox.Show(this, Properties.Resources.TSAUI_IMPORT_ERROR + " : "
                                      + e.Message,
                                Properties.Resources.TSAUI_APPLICATION_TITLE,
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            // An empty selection leaves the earlier rows on screen but disables Import.
            if(InputItems.Count > 0) {
                inputFileList.Items.Clear();
                foreach(string inputItem in InputItems) {
                    ListViewItem item = new ListViewItem(inputItem);
                    // The subitem repeats the text; only the one column added on PageEnter is
                    // shown.
                    item.SubItems.Add(inputItem);
                    item.ImageIndex = (int)TranslatorResources.FileBitmap;
                    inputFileList.Items.Add(item);
                }

                importButton.Enabled = true;
            } else {
                importButton.Enabled = false;
            }
        }

        private void importButton_Click(object sender, EventArgs eventArgs) {
            // toolkitNameTextBox.Text cannot be empty string
            if(string.IsNullOrEmpty(toolkitNameTextBox.Text)) {
                MessageBox.Show(Properties.Resources.TSAUI_IMPORT_EMPTY_TOOLKIT_ERROR,
                                Properties.Resources.TSAUI_APPLICATION_TITLE,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                toolkitNameTextBox.SelectAll();
                toolkitNameTextBox.Focus();
                return;
            }

            // Check for unique toolkit name in destination database
            try {
                // Establish connection with Destination db
                // We'll again use our faithful DbServer's connection string
                SqlConnectionStringBuilder connectionStringBuilder
                    = new SqlConnectionStringBuilder(CurDbServer.ConnectionString);
                // Reuses the server's connection string but points it at the target database.
                connectionStringBuilder.InitialCatalog = DestDb.Name;
                SqlConnection sqlDestConn = new SqlConnection(connectionStringBuilder.ConnectionString);
                sqlDestConn.Open();

                // A parameterised exact match: any row with the same JOB_JOB_DESCRIPTION means the
                // name is already taken.
                string query = "SELECT TS_JOB.JOB_JOB_DESCRIPTION FROM TS_JOB WHERE TS_JOB.JOB_JOB_DESCRIPTION=@toolkitName";
                SqlDataAdapter sqlDestQAdapter = new SqlDataAdapter(query, sqlDestConn);
                sqlDestQAdapter.SelectCommand.Parameters.AddWithValue("@toolkitName", toolkitNameTextBox.Text);

                DataTable queryDataTable = new DataTable();
                sqlDestQAdapter.Fill(queryDataTable);
                int rowCount = queryDataTable.Rows.Count;

                sqlDestConn.Close();

                // If toolkit name exists, then report error
                if(rowCount > 0) {
                    MessageBox.Show(this, (string)DataTranslator.GetResource(TranslatorResources.TSAUI_TOOLKIT_EXISTS),
                                    Properties.Resources.TSAUI_APPLICATION_TITLE,
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    toolkitNameTextBox.SelectAll();
                    toolkitNameTextBox.Focus();
                } else {
                    // These fields carry the user's choices to ImportData, which runs after this
                    // handler returns.
                    DestToolkit = toolkitNameTextBox.Text;

                    if((int)ToolingUnitsCombo.Millimetres == toolingUnitsComboBox.SelectedIndex) {
                        ToolingUnits = ToolingUnits.Millimeters;
                    } else if((int)ToolingUnitsCombo.Inches == toolingUnitsComboBox.SelectedIndex) {
                        ToolingUnits = ToolingUnits.Inches;
                    }

                    // SelectedItem is null when the machine tool list is empty, so MachineTool
                    // becomes null.
                    MachineTool = (string)machineToolComboBox.SelectedItem;
                    MachineHolderType = holderTypeComboBox.Text;

                    // Import data via TSExport XML file
                    ImportDataProgressPage progressPage =
                        new ImportDataProgressPage(new DoWorkEventHandler(ImportData),
                                                   new RunWorkerCompletedEventHandler(
                                                       ImportDataComplete),
                                                   CurDbServer);
                    Go(progressPage);
                }
            }
            catch(SqlException sqlException) {
                // Only SqlException and MidaNia.Data.DataException are caught here; other
                // exceptions propagate.
                MessageBox.Show(this, string.Format(Properties.Resources.TSAUI_IMPORT_ERROR,
                                                    DestDb.Name, sqlException.Message),
                                Properties.Resources.TSAUI_APPLICATION_TITLE,
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch(MidaNia.Data.DataException sqlException) {
                MessageBox.Show(this, string.Format(Properties.Resources.TSAUI_IMPORT_ERROR,
                                                    DestDb.Name, sqlException.Message),
                                Properties.Resources.TSAUI_APPLICATION_TITLE,
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Work handler: opens its own connection to the target database for the translator, closes
        /// it after the conversion, then imports the XML stream under the toolkit name.
        /// </summary>
        private void ImportData(object sender, DoWorkEventArgs eventArgs) {
            lock(CurDbServer) {
                // Establish connection with Destination db
                // We'll again use our faithful DbServer's connection string
                SqlConnectionStringBuilder connectionStringBuilder
                    = new SqlConnectionStringBuilder(CurDbServer.ConnectionString);
                connectionStringBuilder.InitialCatalog = DestDb.Name;
                SqlConnection sqlDestConn = new SqlConnection(connectionStringBuilder.ConnectionString);
                // The translator receives this open connection during the conversion.
                sqlDestConn.Open();

                // Translator performs the conversion of various files into a single TsExport.xml
                Stream TsXmlData = DataTranslator.ConvertToXml(InputItems,
                                                               ToolingUnits,
                                                               MachineTool,
                                                               MachineHolderType,
                                                               sqlDestConn);

                sqlDestConn.Close();

                // A null stream imports nothing, and the completion handler then reports success.
                if(TsXmlData != null) {
                    // Normally, this would be for restore, to open a file from a file name
                    TsDbXmlImporter xmlImporter = new TsDbXmlImporter(TsXmlData, DestDb);

                    // The following import assumes toolkitNameTextBox.Text cannot be null or empty
                    xmlImporter.Import(DestToolkit);
                }
            }
        }

        private void ImportDataComplete(object sender, RunWorkerCompletedEventArgs eventArgs) {
            lock(CurDbServer) {
                // Check for import exception
                if(null != eventArgs.Error) {
                    Exception ex = eventArgs.Error;

                    string inputFiles = null;
                    // Joins the items with ",\n"; for example, "a" and "b" give "a,\nb", because
                    // no separator goes before the first item.
                    foreach(string inputItem in InputItems) {
                        if(!string.IsNullOrEmpty(inputFiles)) {
                            inputFiles += ",\n";
                        }
                        inputFiles += inputItem;
                    }

                    MessageBox.Show(this, string.Format(Properties.Resources.TSAUI_IMPORT_FAILED,
                                                        inputFiles, ex.Message),
                                    Properties.Resources.TSAUI_APPLICATION_TITLE,
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    // Reload same page
                    Go(this);
                } else {
                    // Return to TsDb Home page
                    Go(new TsDbHomePage(CurDbServer));
                }
            }
        }

        /// <summary>
        /// Lists each file name matching "*.?cp" once across all machine definition directories; a
        /// name found in several directories appears once. Because the combo is sorted, index 0 is
        /// the alphabetically first name.
        /// </summary>
        private void BuildMachineToolList() {
            CamConfig camConfig = new CamConfig();

            // Dictionary used to track unique machine names
            Dictionary<string, string> machToolDictionary = new Dictionary<string,string>();

            string[] machDefDirs = camConfig.GetMachDefDirectories();
            foreach(string directory in machDefDirs) {
                // Only file names are kept, so files in different directories that share a name
                // count as one machine tool.
                string[] knownMachDefFiles = Directory.GetFiles(directory, "*.?cp");
                foreach(string file in knownMachDefFiles) {
                    string fileName = Path.GetFileName(file);
                    if(!machToolDictionary.ContainsKey(fileName)) {
                        machToolDictionary.Add(fileName, fileName);
                    }
                }
            }

            foreach(KeyValuePair<string, string> entry in machToolDictionary) {
                machineToolComboBox.Items.Add(entry.Key);
            }

            // Select first item in list, which is usually "Generic"
            if(machineToolComboBox.Items.Count > 0) {
                machineToolComboBox.SelectedIndex = 0;
            }
        }

        private void ImportDataPage_Load(object sender, EventArgs e) {

        }

        /// <summary>
        /// Returns to the home page without importing; the selected items and settings are dropped
        /// with the page.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e) {
            // Return to TsDb Home page
            Go(new TsDbHomePage(CurDbServer));
        }
    }
}
