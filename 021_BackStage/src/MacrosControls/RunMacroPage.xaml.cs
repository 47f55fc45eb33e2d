using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using System.Threading;
using PDINet;
using ValriRix;
using DALNETRA;

namespace BackStage.MacrosControls
{
    /// <summary>
    /// Interaction logic for RunMacroPage.xaml
    /// </summary>
    public partial class RunMacroPage : MacroPage
    {
        /// <summary>
        /// Setup the component.
        /// </summary>
        public RunMacroPage() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// For all the loading that is done after all the items in this page are loaded.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            LoadComboBoxes();
        }

        /// <summary>
        /// For loading the data for all the comboboxes.
        /// </summary>
        private void LoadComboBoxes()
        {
            // The wait cursor is cleared in the finally block, so a failing load never leaves it
            // stuck.
            Mouse.OverrideCursor = Cursors.Wait;
            try
            {
                LoadPreviousPCIName();
                LoadPluginComboBox();
                LoadPDIComboBox();
                LoadExtrasComboBox();
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// For loading the previously used PCI's name.
        /// </summary>
        private void LoadPreviousPCIName()
        {
            param_var PCIName = new param_var() { name = "$!textPciName" };
            // The text box is filled only when the stored variable can be read; otherwise it keeps
            // its current text.
            if (PDI.Read_PCI_Variable(ref PCIName))
            {
                txtPCIJS.Text = PCIName.str;
            }
        }

        /// <summary>
        /// For loading the names in the Plugin box, that are prepared earlier.
        /// </summary>
        private void LoadPluginComboBox()
        {
            //Setup the list with the data needed to start the plugin.
            param_var PluginName = new param_var() { name = "$!textPluginName" };
            if (PDI.Read_PCI_Variable(ref PluginName))
            {
                // Only the previously used plug-in is listed at first; the full list is fetched
                // when the drop-down opens.
                string[] PluginList = new string[] { PluginName.str };
                cmbPlugin.ItemsSource = PluginList;
                cmbPlugin.SelectedValue = PluginList[0];
            }
            // Running plug-ins needs both the licence permission and current maintenance;
            // otherwise the box and button are disabled.
            bool Licenced = LicenseInterop.IsLicensed((short)ECProtectedFunctionPermissions.PI_RUN_PLUGIN)
                && LicenseInterop.MaintenanceIsCurrent();
            cmbPlugin.IsEnabled = Licenced;
            btnRunPlugin.IsEnabled = Licenced;
        }

        /// <summary>
        /// When the Plugin box has expanded, load the Plugin names.
        /// </summary>
        private void cmbPlugin_DropDownOpened(object sender, EventArgs e)
        {
            // With at most the single remembered name loaded, the full list has not been fetched
            // yet; after that this branch is skipped.
            if (cmbPlugin.Items.Count <= 1)
            {
                Mouse.OverrideCursor = Cursors.Wait;
                try
                {
                    cmbPlugin.ItemsSource = IntfaceInterop.GetPluginList();
                }
                finally
                {
                    Mouse.OverrideCursor = null;
                }
            }
        }

        /// <summary>
        /// For loading the names for the PDI box, and setting the selected value.
        /// </summary>
        private void LoadPDIComboBox()
        {
            cmbPDI.ItemsSource = IntfaceInterop.GetPDIList();
            param_var PDIName = new param_var() { name = "$!textPDIName" };
            if (PDI.Read_PCI_Variable(ref PDIName))
            {
                // Selecting the stored name has no effect if it is not among the listed items.
                cmbPDI.SelectedValue = PDIName.str;
            }
        }   

        /// <summary>
        /// For loading the names in the extras box, that are prepared earlier.
        /// </summary>
        private void LoadExtrasComboBox()
        {
            cmbExtra.ItemsSource = IntfaceInterop.GetMenuPDIList();
        }

        #region PCI Interaction

        /// <summary>
        /// For opening the file dialog for browsing to a JavaScript that should be run as a PCI.
        /// </summary>
        private void btnBrowsePCI_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Multiselect = false;
            open.Filter = Properties.Resources.MACROS_PCI_FILTER;
            if (open.ShowDialog() == true)
            {
                txtPCIJS.Text = open.FileName;
            }
        }

        /// <summary>
        /// This will be use to run a PCI from this menu.
        /// It will check if the path is not empty.
        /// If it is filled, it will close this menu, and run the script.
        /// </summary>
        private void btnRunPCI_Click(object sender, RoutedEventArgs e)
        {
            // Whitespace-only paths are ignored and the page stays open.
            if(!string.IsNullOrWhiteSpace(txtPCIJS.Text))
            {
                // Raised before the script starts, so the menu closes first.
                RaiseCommandExecuted();
                ThreadStart PCIStart = new ThreadStart(delegate()
                {
                    // The work is marshalled back to the UI thread, so the new thread only defers
                    // it until after this click handler returns.
                    this.Dispatcher.Invoke(new Action(delegate()
                    {
                        Methods.ExecutePCI(txtPCIJS.Text);
                        // The command is always ended with the cancel code after the script
                        // returns.
                        IntfaceInterop.CommandFinish(EndCode.ABORT);
                    }));
                });
                new Thread(PCIStart).Start();
            }
        }

        #endregion

        #region Plugin Interaction

        /// <summary>
        /// For running the plugin, that is selected, if it has been selected.
        /// </summary>
        private void btnRunPlugin_Click(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace((string)this.cmbPlugin.SelectedValue))
            {
                RaiseCommandExecuted();
                // Builds a plug-in command whose value slot 14 carries the selected plug-in name.
                int PamsCommand = PDI.Init_PAMS_Command_SW(0, 50/*PLUGIN*/, 666);
                PDI.Set_Mod_Def_Value(PamsCommand, 14, (string)this.cmbPlugin.SelectedValue, true);
                PDI.Execute_PAMS_Command(PamsCommand);
            }
        }
        #endregion

        #region PDI Interaction

        /// <summary>
        /// For running the PDI, that is selected, if it has been selected.
        /// </summary>
        private void btnRunPDI_Click(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace((string)this.cmbPDI.SelectedValue))
            {
                RaiseCommandExecuted();
                // Same pattern as plug-ins, with slot 14 holding the selected item name.
                int PamsCommand = PDI.Init_PAMS_Command_SW(0, 38, 0);
                PDI.Set_Mod_Def_Value(PamsCommand, 14, (string)this.cmbPDI.SelectedValue, true);
                PDI.Execute_PAMS_Command(PamsCommand);
            }
        }
        #endregion

        #region Extras Interaction

        /// <summary>
        /// For running the extra command that is selected, if it has been selected.
        /// </summary>
        private void btnRunExtra_Click(object sender, RoutedEventArgs e)
        {
            if (this.cmbExtra.SelectedItem != null)
            {
                // Items come from the menu list, so the selected item is cast to the interop
                // command type.
                IntfaceInterop.ECCommandInterop Command = (IntfaceInterop.ECCommandInterop)this.cmbExtra.SelectedItem;
                string PDIName;
                // The command runs only when a name is found for its verb and noun, but the menu
                // closes either way.
                if (EdgeKrnlInterop.FindPdiName(Command.Verb, Command.Noun, out PDIName))
                {
                    ThreadStart CommandRun = new ThreadStart(delegate()
                    {
                        // Invoked on the UI thread, which runs the command after this handler has
                        // returned.
                        this.Dispatcher.Invoke(new Action(delegate()
                        {
                            IntfaceInterop.ExecuteCommand(Command.nCommand);
                            PDI.Valid_Plugin("WPF");
                        }));
                    });
                    new Thread(CommandRun).Start();
                }

                RaiseCommandExecuted();
            }
        }

        #endregion
    }
}
