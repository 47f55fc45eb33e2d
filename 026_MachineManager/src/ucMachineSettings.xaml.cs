/*
 * A user control for editing one machine record. LoadControls clones the given machine twice,
 * binds one clone as the data context, and narrows the type list by the extension in the name box.
 * It then listens for property changes on the machine and on its X, Y and Z members to set a dirty
 * flag and raise DataChanged. Save validates the text boxes in grdGeneral, then adds or updates
 * depending on the ID. Cancel shows a modal discard prompt over the parent's overlay and, if the
 * user agrees, reloads from the other clone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MidaTra;
using UI = System.Windows.Controls;
using RalmeVia;
using System.Xml.Linq;
using System.IO;
using Microsoft.Win32;
using ValriRix;
using MachineManager.Properties;

namespace MachineManager
{
    /// <summary>
    /// Interaction logic for ucMachineSettings.xaml
    /// </summary>
    public partial class ucMachineSettings : UserControl
    {
        /// <summary>
        /// Raised after each tracked property change on the edited machine or on its X, Y or Z
        /// members.
        /// </summary>
        public event Action DataChanged;

        /// <summary>
        /// Set by LoadControls; AskDiscardChanges uses it whenever there are unsaved changes, so
        /// LoadControls must have run first.
        /// </summary>
        IHandleOverlayGrid _ParentWindow;
        public Machine EditedMachine;
        public Machine OriginalMachine;
        /// <summary>
        /// Dirty flag: set by PropertyChanged, reset by LoadControls and ClearControls; when false,
        /// AskDiscardChanges returns without asking.
        /// </summary>
        bool _DataChanged;

        public void OnDataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged();
            }
        }

        /// <summary>
        /// An ID of 0 means the machine has not been stored yet, so Save calls Add instead of
        /// Update; EditedMachine must be set by LoadControls before this is read.
        /// </summary>
        public bool IsAdd
        {
            get { return this.EditedMachine.ID == 0; }
        }

        public ucMachineSettings()
        {
            InitializeComponent();
            // No data context exists yet, so the list holds every type with an ID from 0 to 1000
            // and the selected ID falls back to 0.
            PopulateTypeCombobox(0);
        }

        public void LoadControls(Machine machine, IHandleOverlayGrid ParentWindow)
        {
            //clone machine
            OriginalMachine = machine.Clone();
            // Edits are bound to EditedMachine, while OriginalMachine is what AskDiscardChanges
            // reloads from when changes are discarded.
            EditedMachine = machine.Clone();

            //bind machine object
            this.DataContext = EditedMachine;

            //save parent window
            _ParentWindow = ParentWindow;

            // Reads the extension currently in txtName; an unrecognized extension leaves the full
            // list from the constructor in place.
            FilterComboboxBasedOnSelectedFile();

            // X, Y and Z are subscribed separately, so edits to their own properties also mark the
            // data as changed.
            EditedMachine.PropertyChanged += PropertyChanged;
            EditedMachine.X.PropertyChanged += PropertyChanged;
            EditedMachine.Y.PropertyChanged += PropertyChanged;
            EditedMachine.Z.PropertyChanged += PropertyChanged;

            // Reset last so the freshly loaded state counts as unchanged.
            _DataChanged = false;



        }

        private void PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            _DataChanged = true;
            OnDataChanged();
        }

        public bool Save()
        {
            bool valid = true, result;

            //machine name required, check for the name validation. 
            valid = Util.ValidateControls<TextBox>(grdGeneral, true);

            // Stops before any storage call when a required text box in grdGeneral fails
            // validation.
            if (!valid) return false;

            // Filled by Add or Update; Save's return value depends only on this, so a null or
            // empty message counts as success.
            string message;

            if (IsAdd)
            {
                // A false result means the name already exists, and the returned message is shown
                // to the user.
                result = EditedMachine.Add(out message);
                if (result == false)//name already exist
                {
                    MessageBox.Show(message);
                }
            }
            else
            {
                result = EditedMachine.Update(out message);
                if (result == false)//name already exist
                {
                    MessageBox.Show(message);
                }
            }

            //check name already exist error
            return string.IsNullOrEmpty(message) ? true : false;

        }

        public bool Cancel()
        {
            // True means there is nothing to discard or the user chose to discard; false means the
            // edits stay.
            return AskDiscardChanges();
        }

        /// <summary>
        /// filterType 1 lists IDs 0–100, 2 lists IDs 101–200 and then 301–400, 3 lists IDs 201–300,
        /// and any other value lists IDs 0–1000; for example, a .tcp name gives 2, so type 150 or
        /// 350 appears but 250 does not.
        /// </summary>
        private void PopulateTypeCombobox(short filterType)
        {
            //set selected value path
            int selectedTypeID = this.DataContext == null ? 0 : ((Machine)this.DataContext).Type.ID;

            //add new items

            cmbType.Items.Clear();

            // Add the appropriate items based on the input of the user (0 means display all the items)
            switch (filterType)
            {
                case 1:
                    foreach (KeyValuePair<int, string> oKeyValue in MachineType.dctPostProcessorTypeName)
                    {
                        if (oKeyValue.Key >= 0 && oKeyValue.Key <= 100)
                        {
                            MachineType machineType = new MachineType();
                            machineType.ID = oKeyValue.Key;
                            cmbType.Items.Add(machineType);
                        }
                    }
                    break;
                case 2:
                    foreach (KeyValuePair<int, string> oKeyValue in MachineType.dctPostProcessorTypeName)
                    {
                        if (oKeyValue.Key >= 101 && oKeyValue.Key <= 200)
                        {
                            MachineType machineType = new MachineType();
                            machineType.ID = oKeyValue.Key;
                            cmbType.Items.Add(machineType);
                        }
                    }
                    foreach (KeyValuePair<int, string> oKeyValue in MachineType.dctPostProcessorTypeName)
                    {
                        if (oKeyValue.Key >= 301 && oKeyValue.Key <= 400)
                        {
                            MachineType machineType = new MachineType();
                            machineType.ID = oKeyValue.Key;
                            cmbType.Items.Add(machineType);
                        }
                    }
                    break;
                case 3:
                    foreach (KeyValuePair<int, string> oKeyValue in MachineType.dctPostProcessorTypeName)
                    {
                        if (oKeyValue.Key >= 201 && oKeyValue.Key <= 300)
                        {
                            MachineType machineType = new MachineType();
                            machineType.ID = oKeyValue.Key;
                            cmbType.Items.Add(machineType);
                        }
                    }
                    break;
                default:
                    foreach (KeyValuePair<int, string> oKeyValue in MachineType.dctPostProcessorTypeName)
                    {
                        if (oKeyValue.Key >= 0 && oKeyValue.Key <= 1000)
                        {
                            MachineType machineType = new MachineType();
                            machineType.ID = oKeyValue.Key;
                            cmbType.Items.Add(machineType);
                        }
                    }
                    break;
            }
            cmbType.SelectedValuePath = "ID";
            cmbType.DisplayMemberPath = "Name";
            // Restores the earlier type by ID; if that ID was filtered out, SelectedIndex stays at
            // -1 and the first listed type is chosen instead.
            cmbType.SelectedValue = selectedTypeID;
            // Select the first item when no item matches the machine type
            if(cmbType.SelectedIndex == -1)
            { 
                cmbType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Binds a new Machine; EditedMachine, OriginalMachine and the event subscriptions stay as
        /// they were.
        /// </summary>
        public void ClearControls()
        {
            //bind machine object
            this.DataContext = new Machine();

            //show button
            btnBrowseMachine.Visibility = Visibility.Visible;

            //populate Combobox
            PopulateTypeCombobox(0);

            _DataChanged = false;
        }

        private void btnBrowseMachine_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            StringBuilder sbFilter = new StringBuilder();
            //uniferize the filter
            sbFilter.Append(Properties.Resources.OPEN_FILE_ALL_POST_PROCESSORS + " (*.mcp, *.tcp, *.ucp)|*.mcp;*.tcp;*.ucp");
            sbFilter.Append("|" + Properties.Resources.OPEN_FILE_MILLING_POST_PROCESSORS + " (*.mcp)|*.mcp");
            sbFilter.Append("|" + Properties.Resources.OPEN_FILE_TURNING_POST_PROCESSORS + " (*.tcp)|*.tcp");
            sbFilter.Append("|" + Properties.Resources.OPEN_FILE_WIRE_POST_PROCESSORS + " (*.ucp)|*.ucp");

            dlg.Filter = sbFilter.ToString();

            //set folder as default location
            dlg.InitialDirectory = ValriRix.Registry.get_cfg_rec(ValriRix.Registry.MACHDEF_CFG_REC);

            // ShowDialog returns a nullable bool, so only an explicit true counts as a chosen
            // file.
            if (dlg.ShowDialog() == true)
            {
                Machine machine = (Machine)DataContext;

                // Only the file name and extension are stored, without the folder; for example, a
                // file lathe1.tcp gives the name "lathe1.tcp" and filter 2.
                machine.Name = Path.GetFileName(dlg.FileName);

                // The filter reads txtName.Text rather than Machine.Name, so it sees the new name
                // only once the text box shows it.
                FilterComboboxBasedOnSelectedFile();
            }
        }

        private void FilterComboboxBasedOnSelectedFile()
        {
            // Get the extension of the file
            switch (Path.GetExtension(txtName.Text).ToLower())
            {
                // Populate the combo box based on the extension of the file
                case ".mcp":
                    PopulateTypeCombobox(1);
                    break;
                case ".tcp":
                    PopulateTypeCombobox(2);
                    break;
                case ".ucp":
                    PopulateTypeCombobox(3);
                    break;
                default:
                    break;
            }
        }

        public bool AskDiscardChanges()
        {
            //if not changes left, then save
            if (!_DataChanged) return true;

            // The overlay is shown before the modal dialog and hidden after it, whatever the
            // answer.
            _ParentWindow.ShowOverlayGrid();

            Window oParent = Window.GetWindow(this);
            bool result = ModalDialogWindow.ShowModalDialog(oParent, Properties.Resources.DISCARD_UNSAVED_CHANGES_MESSAGE, RalmeVia.Properties.Resources.YES, RalmeVia.Properties.Resources.NO);

            // On a yes answer, LoadControls clones OriginalMachine again, rebinds it and clears
            // the dirty flag, so the discarded edits are dropped from the form.
            if (result) LoadControls(OriginalMachine, _ParentWindow);

            _ParentWindow.HideOverlayGrid();

            return result;
        }
    }
}
