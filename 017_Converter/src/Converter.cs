/*
 * Converts PCI files to JavaScript files, either in batch from command-line arguments or through a
 * small window. The constructor chooses the mode: with no arguments it builds the form, and
 * otherwise it converts each argument and exits without showing the window. In both modes each
 * output path comes from the input name with "pci" replaced by "js", and each file is handed to
 * PCI2JSConverter.ConvertFile. ComboboxItem is a separate text-and-value pair.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
namespace Converter
{
    /// <summary>
    /// The main class of the converter
    /// </summary>
    public class Converter : Form
    {
        /// <summary>
        /// These controls are created only by InitializeComponent, so they stay null in batch mode.
        /// The click handlers read the checkbox states at the moment of each conversion.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog selPCIdiag;
        private System.Windows.Forms.FolderBrowserDialog selfolddiag;
        private System.Windows.Forms.CheckBox keepopen;
        private System.Windows.Forms.CheckBox gotocheck;
        private System.Windows.Forms.Button converbut;
        private System.Windows.Forms.CheckBox subfol;
        private System.Windows.Forms.Button convertfoldbut;
        /// <summary>
        /// Nothing here assigns this field, so Dispose skips it unless it is set elsewhere.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Class constructor, opens the window without arguments or converts the files given as arguments
        /// </summary>
        public Converter()
        {
            // The first element is the executable path, so a length of 1 means no user arguments
            // were given.
            if (Environment.GetCommandLineArgs().Length == 1)
            { //normal mode, interactive mode
                InitializeComponent();
            }
            
            else
            {//batch mode
                int argn = 0, created = 0;
                string written = "" ;
                bool silentmode = false, overwritecopy = false;
                foreach (string arg in Environment.GetCommandLineArgs())
                {
                    if (arg == "/?")
                    {
                        MessageBox.Show("Batch usage: \n  PCI_to_JavaScript_Converter [FLAGS] file1.pci, file2.pci, ...\n\n     Optional Flags:\n             /s - Silent operation\n             /o - If the .JS file exists, overwrite rather than append _copy to the name\n\nRun the application without options for interactive use");
                        Environment.Exit(0);
                    }
                    else if (arg == "/s")
                        silentmode = true;
                    else if (arg == "/o")
                        overwritecopy = true;
                    else
                    {
                        // argn is 0 only for the executable path, which is skipped. Flags apply
                        // only to files listed after them, because arguments are handled in order.
                        if (argn > 0 && arg.Length > 3)
                        {
                            string filename = arg;
                            // This keeps the last three characters, lowercased, so "a.PCI" gives
                            // "pci".
                            string format = filename.Remove(0, filename.Length - 3).ToLower();
                            if (format == "pci")
                            {
                                //Create jsfile from PCI
                                string newfilename = filename.Remove(filename.Length - 3);
                                // For example, "C:\a.pci" becomes "C:\a." and then "C:\a.js".
                                newfilename = newfilename.Insert(newfilename.Length, "js");
                                int jsNameLength = newfilename.Length;
                                try
                                {
                                    // Each pass inserts "_copy" just before ".js", giving
                                    // "a_copy.js" and then "a_copy_copy.js". This repeats until
                                    // the name is free, unless /o was given, in which case the
                                    // existing file is written over.
                                    while ((File.Exists(newfilename)) && (!overwritecopy))
                                        newfilename = newfilename.Insert(jsNameLength - 3, "_copy");
                                    // Batch mode always passes false as the third argument,
                                    // whatever the goto checkbox would say.
                                    PCI2JSConverter.ConvertFile(filename, newfilename, false);
                                    // written collects only the output names whose conversion did
                                    // not throw. It feeds the summary message.
                                    written += "\n" +  newfilename;
                                    created++;
                                }
                                catch
                                { if (!silentmode)
                                    MessageBox.Show("Error 17: Catastrophic Failure.\n" + filename + " is not a valid PCI. Please verify any faulty JS created.");
                                }
                            }
                            else{ argn--; if (!silentmode)MessageBox.Show(filename + " is not a PCI.");}
                        }
                    }
                    // A non-PCI argument decrements argn before this increment, so it leaves argn
                    // unchanged.
                    argn++;
                }
                if ((written != "") && !silentmode)
                    MessageBox.Show((created == 1) ? "The following file was created:\n" + written : "The following files were created:\n" + written);
                // The process exits here, so the constructor never returns in batch mode.
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Function called when the user wants to convert a .pci file into a .js. It opens the dialog for searching and when a
        /// is selected is passed over to the convert function of PCI2JSConverter
        /// </summary>
        private void convertfiles_click(object sender, EventArgs e)
        {
            DialogResult result = selPCIdiag.ShowDialog(); 
            if (result == DialogResult.OK)
            {
                foreach (String filename in selPCIdiag.FileNames)
                {
                    String format = filename.Remove(0, filename.Length - 3).ToLower();
                    if (format == "pci")
                    {
                        //Create jsfile from PCI
                        string newfilename = filename.Remove(filename.Length - 3);
                        newfilename = newfilename.Insert(newfilename.Length, "js");
                        int jsNameLength = newfilename.Length;
                        try
                        {
                            // jsNameLength stays fixed, so every "_copy" goes at the same offset,
                            // just before ".js". Files are never written over in this mode.
                            while (File.Exists(newfilename))//If you changed the file name to something.raw.js, it wouldn't rename to something.raw_copy.js
                                newfilename = newfilename.Insert(jsNameLength - 3, "_copy");
                            PCI2JSConverter.ConvertFile(filename, newfilename, gotocheck.Checked);
                        }
                        catch { MessageBox.Show("Critical error\n" + filename + " is not a valid PCI.");}
                    }
                    else MessageBox.Show(filename + " is not a PCI.");
                }
                // With "Keep open" unchecked, the application quits after one batch of files.
                if (!keepopen.Checked) Environment.Exit(0);
            }
        }

        /// <summary>
        /// Analogous function to convertfiles_click but for folders instead of files
        /// </summary>
        private void convertfolder_click(object sender, EventArgs e)
        {
            DialogResult result = selfolddiag.ShowDialog();
            if (result == DialogResult.OK)
            {
                string foldpath = selfolddiag.SelectedPath.ToString();
                string[] pcis;
                if (subfol.Checked)
                {
                    // AllDirectories walks every subfolder below the chosen folder.
                    pcis = Directory.GetFiles(foldpath, "*.pci", SearchOption.AllDirectories);
                    foreach (string filename in pcis)
                    {
                        string newfilename = filename.Remove(filename.Length - 3);
                        newfilename = newfilename.Insert(newfilename.Length, "js");
                        // Opening with FileShare.None fails if another process holds the PCI open,
                        // and that happens before any output is touched. The existing .js is then
                        // deleted, so folder conversion replaces outputs instead of making "_copy"
                        // names.
                        using (FileStream stream = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.None))// checks it is not opened in other app 
                        { File.Delete(newfilename);}
                        try { PCI2JSConverter.ConvertFile(filename, newfilename, gotocheck.Checked); }
                        catch { MessageBox.Show("Critical error\n" + filename + " is not a valid PCI.");}
                    }
                }
                else
                {
                    // Without the subfolder option, only PCI files directly in the chosen folder
                    // are found.
                    pcis = Directory.GetFiles(foldpath, "*.pci");
                    foreach (string filename in pcis)
                    {
                        string newfilename = filename.Remove(filename.Length - 3);
                        newfilename = newfilename.Insert(newfilename.Length, "js");
                        using (FileStream stream = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.None))// checks it is not opened in other app 
                        { File.Delete(newfilename);}
                        try { PCI2JSConverter.ConvertFile(filename, newfilename, gotocheck.Checked); }
                        catch { MessageBox.Show("Critical error\n" + filename + " is not a valid PCI.");}
                    }
                }
                if (!keepopen.Checked) Environment.Exit(0);
            }
        }

        /// <summary>
        /// Releases the component container when disposing, then lets the Form base class release
        /// the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the window and wires the two buttons to the click handlers. The file dialog
        /// allows several files at once and filters to *.pci. This runs only in interactive mode.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Converter));
            this.selPCIdiag = new System.Windows.Forms.OpenFileDialog();
            this.selfolddiag = new System.Windows.Forms.FolderBrowserDialog();
            this.keepopen = new System.Windows.Forms.CheckBox();
            this.gotocheck = new System.Windows.Forms.CheckBox();
            this.converbut = new System.Windows.Forms.Button();
            this.subfol = new System.Windows.Forms.CheckBox();
            this.convertfoldbut = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // selPCIdiag
            // 
            this.selPCIdiag.AddExtension = false;
            this.selPCIdiag.Filter = "PCI files|*.pci";
            this.selPCIdiag.Multiselect = true;
            this.selPCIdiag.Title = "Select a PCI to convert to Java Script";
            // 
            // selfolddiag
            // 
            this.selfolddiag.Description = "Select a foder to convert all PCI within it to Java Script";
            this.selfolddiag.ShowNewFolderButton = false;
            // 
            // keepopen
            // 
            this.keepopen.AutoSize = true;
            this.keepopen.Location = new System.Drawing.Point(18, 64);
            this.keepopen.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.keepopen.Name = "keepopen";
            this.keepopen.Size = new System.Drawing.Size(112, 24);
            this.keepopen.TabIndex = 1;
            this.keepopen.Text = "Keep open";
            this.keepopen.UseVisualStyleBackColor = true;
            // 
            // gotocheck
            // 
            this.gotocheck.AutoSize = true;
            this.gotocheck.Location = new System.Drawing.Point(18, 98);
            this.gotocheck.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gotocheck.Name = "gotocheck";
            this.gotocheck.Size = new System.Drawing.Size(180, 24);
            this.gotocheck.TabIndex = 2;
            this.gotocheck.Text = "Use goto conversion";
            this.gotocheck.UseVisualStyleBackColor = true;
            // 
            // converbut
            // 
            this.converbut.Location = new System.Drawing.Point(18, 14);
            this.converbut.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.converbut.Name = "converbut";
            this.converbut.Size = new System.Drawing.Size(150, 38);
            this.converbut.TabIndex = 0;
            this.converbut.Text = "Convert file(s)";
            this.converbut.UseVisualStyleBackColor = true;
            this.converbut.Click += new System.EventHandler(this.convertfiles_click);
            // 
            // subfol
            // 
            this.subfol.AutoSize = true;
            this.subfol.Location = new System.Drawing.Point(263, 62);
            this.subfol.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.subfol.Name = "subfol";
            this.subfol.Size = new System.Drawing.Size(170, 24);
            this.subfol.TabIndex = 4;
            this.subfol.Text = "Include sub-folders";
            this.subfol.UseVisualStyleBackColor = true;
            // 
            // convertfoldbut
            // 
            this.convertfoldbut.Location = new System.Drawing.Point(263, 14);
            this.convertfoldbut.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.convertfoldbut.Name = "convertfoldbut";
            this.convertfoldbut.Size = new System.Drawing.Size(150, 38);
            this.convertfoldbut.TabIndex = 3;
            this.convertfoldbut.Text = "Convert folder";
            this.convertfoldbut.UseVisualStyleBackColor = true;
            this.convertfoldbut.Click += new System.EventHandler(this.convertfolder_click);
            // 
            // Converter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(441, 137);
            this.Controls.Add(this.subfol);
            this.Controls.Add(this.convertfoldbut);
            this.Controls.Add(this.converbut);
            this.Controls.Add(this.gotocheck);
            this.Controls.Add(this.keepopen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(22, 147);
            this.Name = "Converter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PCI to JS converter";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
    /// <summary>
    /// Pairs display text with an arbitrary object value.
    /// </summary>
    public class ComboboxItem
    {
        /// <summary>
        /// Text of object
        /// </summary>
        /// <returns> the text</returns>
        public override string ToString()
        {
            // List controls show an item by calling ToString, so they display Text while Value
            // carries the data.
            return Text;
        }

        private string text;
        /// <summary>
        /// Stores the text
        /// </summary>
        public string Text
        {
          get { return text;}
          set { text = value;}
        }
		private object value;
		/// <summary>
		/// Stores the value
		/// </summary>
		public object Value
        {
		    get { return value;}
		    // The setter's parameter is also named value, so this.value is needed to reach the
		    // field.
		    set { this.value = value;}
		}
	}
}
