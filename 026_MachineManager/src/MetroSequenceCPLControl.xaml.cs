/*
 * A WPF user control for choosing a CPL from a list that can be filtered, a mating location, a
 * mating CPL and, for each spindle, a part stick-out, a Z grip position and a datum-on-back-face
 * flag. LoadCPLList fills arCPL and the mating-CPL combo once, and LoadMateList rebuilds the
 * location list and restores a saved choice. In mill-turn, choosing a location puts a ghost CPL
 * named after it at the front of arCPL. It also swaps the shown values for the Main* or Sub*
 * fields, which the change handlers write back into. Entering a part stick-out clears the Z grip
 * text, and entering a Z grip clears the stick-out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Text.RegularExpressions;
using MidaTra;
using DALNETRA;
using ValriRix;
using PDINet;

namespace MachineManager
{
    public partial class MetroSequenceCPLControl : UserControl
    {
        /// <summary>
        /// Master list of CPLs. The list box is always bound to an array copied from it, so any
        /// change here only shows once ItemsSource is assigned again. Ghost CPLs are inserted at
        /// its front.
        /// </summary>
        private List<CPL> arCPL = new List<CPL>();
        /// <summary>
        /// The CPLs added for the current mating location, kept so they can be taken out of arCPL
        /// before the next one goes in. The selection handler adds at most one.
        /// </summary>
        private List<CPL> ghostCPLs = new List<CPL>();

        /// <summary>
        /// Remembered Z grip combo text and index for each spindle. They are restored when the
        /// location changes and when the matching stick-out is cleared.
        /// </summary>
        public ComboBoxState MainZGripState;
        public ComboBoxState SubZGripState;

        /// <summary>
        /// Holds a combo's text and its zero-based index together.
        /// </summary>
        public class ComboBoxState
        {
            public ComboBoxState(string t, int i)
            {
                this.Text = t;
                this.Index = i;
            }

            public string Text { get; set; }

            public int Index { get; set; }

            /// <summary>
            /// The index is written one-based: Text "Pick" with Index 0 gives "Pick|1". A null or
            /// empty Text gives "" whatever the index is.
            /// </summary>
            public string TextWithPipe()
            {
                if (string.IsNullOrEmpty(Text))
                    return "";
                else
                    return Text + "|" + (this.Index + 1);
            }
        }

        /// <summary>
        /// One row of the mating-location list. IsSelected is a dependency property so a row's
        /// check box can bind to it. The name and the check-box visibility flag are plain
        /// properties.
        /// </summary>
        public class MateListItem : UserControl
        {
            public MateListItem(string name, bool selected, bool display)
            {
                this.LocationName = name;
                this.IsSelected = selected;
                this.IsCheckBoxVisible = display;
            }

            public string LocationName { get; set; }
            public bool IsCheckBoxVisible { get; set; }

            public bool IsSelected
            {
                get { return (bool)GetValue(SelectedProperty); }
                set { SetValue(SelectedProperty, value); }
            }

            // Using a DependencyProperty as the backing store for Selectd.  This enables animation, styling, binding, etc...
            public static readonly DependencyProperty SelectedProperty =
                DependencyProperty.Register("IsSelectedProperty", typeof(bool), typeof(MateListItem), new PropertyMetadata(false));
        }

        /// <summary>
        /// Both grip states start with empty text and index -1, meaning no selection. The main
        /// spindle's datum defaults to off and the sub spindle's to on. Stick-outs take
        /// DefaultPartStickOut's result, which may be "".
        /// </summary>
        public MetroSequenceCPLControl()
        {
            InitializeComponent();
            MainZGripState = new ComboBoxState("", -1);
            SubZGripState = new ComboBoxState("", -1);
            MainSpindlePartStickOut = DefaultPartStickOut(false);
            SubSpindlePartStickOut = DefaultPartStickOut(true);
            MainSpindleDatumOnBackFace = false;
            SubSpindleDatumOnBackFace = true;
        }

        /// <summary>
        /// Returns a new empty CPL rather than null when nothing is selected, so callers always get
        /// an object.
        /// </summary>
        public CPL SelectedCPL
        {
            get
            {
                if (lstCPLs.SelectedIndex == -1)
                {
                    return new CPL();
                }

                return (CPL)lstCPLs.SelectedItem;
            }
        }

        /// <summary>
        /// A row whose check box is ticked wins, and its name is returned even if the list is
        /// disabled. Otherwise the list's selection is used, but a disabled list gives "".
        /// </summary>
        public string SelectedMate
        {
            get
            {
                string str = "";
                foreach (var item in lstMatingLocation.Items)
                {
                    if (((MetroSequenceCPLControl.MateListItem)item).IsSelected)
                    {
                        return ((MetroSequenceCPLControl.MateListItem)item).LocationName;
                    }
                }

                if (lstMatingLocation.SelectedValue != null)
                    str = ((MetroSequenceCPLControl.MateListItem)lstMatingLocation.SelectedValue).LocationName;

                if (!lstMatingLocation.IsEnabled)
                    return "";
                else
                    return str;
            }
        }

        /// <summary>
        /// Index 1 is treated as the sub spindle: true only when a second row exists and it is
        /// ticked.
        /// </summary>
        public bool IsSubSpindleChecked
        {
            get
            {
                if (lstMatingLocation.Items.Count > 1 && ((MetroSequenceCPLControl.MateListItem)lstMatingLocation.Items[1]).IsSelected)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Needs both the mill-turn configuration and at least two locations.
        /// </summary>
        public bool HasSubSpindle
        {
            get
            {
                if (DALNETRA.Methods.GetUIConfig() != DisciplineEnvironment.MILLTURN)
                    return false;

                return (this.lstMatingLocation.Items.Count > 1);
            }
        }

        /// <summary>
        /// The first combo entry (SEQUENCE_NONE) and an empty selection both map to "".
        /// </summary>
        public string SelectedMatingCPL
        {
            get
            {
                string s = "";
                if (cmbMateCPL.SelectedItem != null)
                {
                    s = cmbMateCPL.SelectedItem.ToString();
                }

                if (s == Properties.Resources.SEQUENCE_NONE)
                {
                    return "";
                }

                return s;
            }
        }

        public string MainSpindlePartStickOut { get; set; }

        public string SubSpindlePartStickOut { get; set; }

        public bool MainSpindleDatumOnBackFace { get; set; }

        public bool SubSpindleDatumOnBackFace { get; set; }

        /// <summary>
        /// Gives "" when more than one solid or more than one stock is found. Otherwise it returns
        /// the chuck's calculated default, formatted by ToUIString.
        /// </summary>
        public string DefaultPartStickOut(bool isSubSpindle)
        {
            if (EdgeKrnlInterop.findSolids() > 1 || EdgeKrnlInterop.findStocks() > 1)
            {
                return "";
            }
            return Chuck.CalculateDefaultPartStickOut(isSubSpindle).ToUIString(false, "", 2, true);
        }

        /// <summary>
        /// Does its work only while arCPL is empty, so only the first call fills the lists and
        /// later calls change nothing. Index 0 is selected first, then replaced by the CPL named
        /// strSelected if one exists.
        /// </summary>
        public void LoadCPLList(string[] Values, string strSelected)
        {
            if (arCPL.Count == 0)
            {
                // Adding this because it needs a result for each of the CPLs.
                foreach (string v in Values)
                {
                    arCPL.Add(new CPL(v));
                }

                lstCPLs.ItemsSource = arCPL.ToArray();
                lstCPLs.SelectedIndex = 0;

                // This means that either Op1 CPL is the default or the saved CPL is chosen if it coincidently has the same name as Op1
                CPL currentValue = arCPL.Where(item => item.Name == strSelected).FirstOrDefault();
                // FirstOrDefault gives null when no name matches, which leaves index 0 selected.
                // If several CPLs share the name, the first one wins.
                if (currentValue != null)
                    lstCPLs.SelectedItem = currentValue;

                // Add default 'None' option to mating CPL's first
                List<string> lsTmp = new List<string>();
                lsTmp.Add(Properties.Resources.SEQUENCE_NONE);
                foreach (string v in Values)
                {
                    lsTmp.Add(v);
                }

                // Entry 0 is the none option, so combo index i+1 is Values[i].
                // cmbMateCPL_SelectionChanged and SelectedMatingCPL both rely on this offset.
                cmbMateCPL.ItemsSource = lsTmp.ToArray();
                cmbMateCPL.SelectedIndex = 0;

                // Default the Auto check box to checked
                btnAuto.IsChecked = true;
            }
        }

        /// <summary>
        /// Acts only while the list is enabled and clears all rows on every call. Outside mill-turn
        /// a NONE row is put first and iOff becomes 1, so the default selection skips it. The
        /// pick-offset button is then unchecked and disabled when the list is empty.
        /// </summary>
        public void LoadMateList(int cmd, string[] list)
        {
            if (lstMatingLocation.IsEnabled)
            {
                lstMatingLocation.Items.Clear();
                List<string> Values = new List<string>();

                int iOff = 0;
                if (DALNETRA.Methods.GetUIConfig() != DisciplineEnvironment.MILLTURN)
                {
                    Values.Add(ValriRix.Properties.Resources.NONE);
                    iOff = 1;

                    if (list.Count() == 0)
                    {
                        this.btnPickOffset.IsChecked = false;
                        this.btnPickOffset.IsEnabled = false;
                    }
                    else
                    {
                        this.btnPickOffset.IsEnabled = true;
                    }
                }

                Values.AddRange(list);

                // Row check boxes are shown only in mill-turn and only when there is more than one
                // real location to choose between.
                bool bDisplayed = (DALNETRA.Methods.GetUIConfig() == DisciplineEnvironment.MILLTURN) && list.Count() > 1;

                foreach (string locName in Values)
                {
                    MateListItem item = new MateListItem(locName, false, bDisplayed);
                    lstMatingLocation.Items.Add(item);
                }

                // In mill-turn the first row starts ticked. Its check box state is separate from
                // the list's SelectedIndex, which is set below.
                if (lstMatingLocation.Items.Count > 0 && DALNETRA.Methods.GetUIConfig() == DisciplineEnvironment.MILLTURN)
                {
                    ((MateListItem)lstMatingLocation.Items[0]).IsSelected = true;
                }

                // For Match O/P see if setting available, else current singly selected
                string str = PDIUtils.GetModifierValue(cmd, 200);
                // A modifier value of "-1" means nothing is saved, so the default location is
                // selected; otherwise the location with the saved name is selected.
                if (str == "-1")
                {
                    // This guards empty lists. Outside mill-turn with no locations, Values is
                    // [NONE] and iOff is 1, so nothing is selected. In mill-turn with none, both
                    // are 0.
                    if (iOff < Values.Count)
                        lstMatingLocation.SelectedIndex = iOff;
                }
                else
                {
                    // The saved value is matched by exact LocationName. If nothing matches, the
                    // freshly cleared list keeps no selection.
                    MateListItem savedItem = lstMatingLocation.Items.Cast<MateListItem>().FirstOrDefault(m => m.LocationName == str);
                    if (savedItem != null)
                        lstMatingLocation.SelectedItem = savedItem;
                }
            }
        }

        /// <summary>
        /// Hides the mating-CPL grid and moves location, stick-out and CPL list into columns 0 to
        /// 2. The Z grip items are replaced with two entries, so a stored grip Index now points
        /// into these entries.
        /// </summary>
        public void SwitchToTurnLayout()
        {
            grdMateCPL.Visibility = System.Windows.Visibility.Hidden;
            Grid.SetColumn(txtLstMatingLocation, 0);
            Grid.SetColumn(grdLstMatingLocation, 0);

            Grid.SetColumn(txtPartStickout, 1);
            Grid.SetColumn(grdPartStickout, 1);

            Grid.SetColumn(txtLstCPLs, 2);
            Grid.SetColumn(grdLstCPLs, 2);

            this.cmbZGripPosition.Items.Clear();
            this.cmbZGripPosition.Items.Add(ValriRix.Properties.Resources.PICK);
            this.cmbZGripPosition.Items.Add(ValriRix.Properties.Resources.VALUE);
        }

        /// <summary>
        /// IsChecked.Value assumes the check box holds true or false. A null (indeterminate) state
        /// would throw InvalidOperationException.
        /// </summary>
        public bool MoveDatumToBackFace()
        {
            return chkDatumBackFace.IsChecked.Value;
        }

        /// <summary>
        /// Perform the filtering
        /// </summary>
        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            string strTxt = txtFilter.Text.CleanInput();

            // Perform the filtering
            try
            {
                // Need to do this because the regexp matching messes up the selectedItem for some reason
                CPL selectedCpl = (CPL)lstCPLs.SelectedItem;

                // Make the regex to match
                // Match with reg exp if the string is long enough.
                // Else match with startswith
                System.Text.RegularExpressions.Regex Regex = null;
                if (strTxt.Trim().Length > 0)
                {
                    Regex = new System.Text.RegularExpressions.Regex("(?i)^" + strTxt.Trim());
                    if (strTxt.Length > 3)
                    {
                        Regex = new System.Text.RegularExpressions.Regex("(?i).*" + strTxt.Replace(" ", ".*") + ".*");
                    }
                }
                if (Regex == null)
                {
                    lstCPLs.ItemsSource = arCPL.ToArray();
                }
                else
                {
                    lstCPLs.ItemsSource = (from cpl in arCPL where Regex.IsMatch(cpl.Name) select cpl).ToArray();
                    // Only the filtered branch puts back the selection saved before ItemsSource
                    // was replaced.
                    lstCPLs.SelectedItem = selectedCpl;
                }
            }
            catch (Exception)
            {
                // Do nothing, user is typing things that break my regular expresssion.
            }
        }

        /// <summary>
        /// Runs only in mill-turn. The old ghost is removed before the new one is inserted; without
        /// that, ghosts would pile up at the top of arCPL. The new ghost is named "&lt;location&gt;
        /// &lt;CPL resource&gt;" and sits at index 0, which is then selected.
        /// </summary>
        private void lstMatingLocation_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (DALNETRA.Methods.GetUIConfig() != DisciplineEnvironment.MILLTURN)
                return;


            foreach (CPL c in ghostCPLs)
            {
                arCPL.Remove(c);
            }

            ghostCPLs.Clear();

            if (lstMatingLocation.SelectedValue != null)
            {
                string sCPL = ((MateListItem)lstMatingLocation.SelectedValue).LocationName + " " + Properties.Resources.CPL;
                ghostCPLs.Add(new CPL(sCPL, false));
            }

            int count = 0;
            foreach (CPL c in ghostCPLs)
            {
                arCPL.Insert(count++, c);
            }

            lstCPLs.ItemsSource = arCPL.ToArray();
            lstCPLs.SelectedIndex = 0;

            lstCPLs.SelectedItem = this.arCPL[lstCPLs.SelectedIndex];

            // Index greater than 0 loads the sub-spindle values. Index 0 and -1 load the
            // main-spindle values. A null stored stick-out falls back to DefaultPartStickOut for
            // that spindle.
            if (lstMatingLocation.SelectedIndex > 0)
            {
                chkDatumBackFace.IsChecked = SubSpindleDatumOnBackFace;
                txtPartStickOut.Text = SubSpindlePartStickOut == null ? DefaultPartStickOut(true) : SubSpindlePartStickOut;
                cmbZGripPosition.Text = SubZGripState.Text;
                cmbZGripPosition.SelectedIndex = SubZGripState.Index;
            }
            else
            {
                chkDatumBackFace.IsChecked = MainSpindleDatumOnBackFace;
                txtPartStickOut.Text = MainSpindlePartStickOut == null ? DefaultPartStickOut(false) : MainSpindlePartStickOut;
                cmbZGripPosition.Text = MainZGripState.Text;
                cmbZGripPosition.SelectedIndex = MainZGripState.Index;
            }

            if (lstMatingLocation.SelectedValue != null)
            {
                // This sets txtPartStickout, the label, not txtPartStickOut, the value box, so the
                // caption names the chosen location.
                txtPartStickout.Text = ((MateListItem)lstMatingLocation.SelectedItem).LocationName + " " + Properties.Resources.SEQUENCE_PARTLOCATION_LABEL;
            }

        }

        /// <summary>
        /// Picking any real mating CPL (index above 0) turns Auto off. Together with the two
        /// handlers below, Auto excludes both a mating CPL and pick offset.
        /// </summary>
        private void cmbMateCPL_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbMateCPL.SelectedIndex > 0)
            {
                btnAuto.IsChecked = false;
            }
        }

        private void btnAuto_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // The null checks guard against the handler running before these named controls are
            // assigned.
            if (btnAuto.IsChecked == true && cmbMateCPL != null && btnPickOffset != null)
            {
                cmbMateCPL.SelectedIndex = 0;
                btnPickOffset.IsChecked = false;
            }
        }

        private void btnPickOffset_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (btnPickOffset.IsChecked == true && btnAuto != null)
            {
                btnAuto.IsChecked = false;
            }
        }

        /// <summary>
        /// The datum-on-back-face option is enabled only for a ghost CPL, found by name. It is then
        /// ticked when a sub-spindle location (index above 0) is chosen. Any other CPL disables and
        /// unticks it. A null selection, as after filtering, is ignored.
        /// </summary>
        private void lstCPL_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (lstCPLs.SelectedItem == null)
            {
                return;
            }

            CPL seletedCpl = (CPL)lstCPLs.SelectedItem;
            if (ghostCPLs.Count(cpl => cpl.Name.Equals(seletedCpl.Name)) > 0)
            {
                this.txtDatumBackFace.IsEnabled = true;
                this.chkDatumBackFace.IsEnabled = true;
                chkDatumBackFace.IsChecked = (lstMatingLocation.SelectedIndex > 0);
            }
            else
            {
                this.txtDatumBackFace.IsEnabled = false;
                this.chkDatumBackFace.IsEnabled = false;
                chkDatumBackFace.IsChecked = false;
            }
        }

        /// <summary>
        /// Only index 0 writes the main-spindle flag. Any other index, -1 included, writes the
        /// sub-spindle flag.
        /// </summary>
        private void SaveDatumLocationInfo(object sender, System.Windows.RoutedEventArgs e)
        {
            if (lstMatingLocation.SelectedIndex == 0)
            {
                MainSpindleDatumOnBackFace = chkDatumBackFace.IsChecked.Value;
            }
            else
            {
                SubSpindleDatumOnBackFace = chkDatumBackFace.IsChecked.Value;
            }
        }

        /// <summary>
        /// Stores the text as the stick-out for the current spindle. A non-empty stick-out clears
        /// the Z grip text, and an empty one restores the remembered grip text and index.
        /// </summary>
        private void SavePartStickOutInfo(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            if (lstMatingLocation.SelectedIndex == 0)
            {
                MainSpindlePartStickOut = txtPartStickOut.Text;

                if (MainSpindlePartStickOut != null)
                {
                    if (MainSpindlePartStickOut.Length > 0)
                    {
                        cmbZGripPosition.Text = "";
                    }
                    else
                    {
                        cmbZGripPosition.Text = MainZGripState.Text;
                        cmbZGripPosition.SelectedIndex = MainZGripState.Index;
                    }
                }

                if (IntfaceInterop.FindIfDocumentHasChucks())
                {
                    //Save the part stick out back to the chuck modifiers
                    double datumToChuckFace;
                    double jawAngle;
                    double gripDiameter;
                    int jawsToGrip;
                    int reverseJaws;
                    StringBuilder sbJawSteps = new StringBuilder(255);

                    //Get the original values
                    IntfaceInterop.GetChuckModifiers(false, out datumToChuckFace, out jawAngle, sbJawSteps, out jawsToGrip, out gripDiameter, out reverseJaws);

                    //Set back values with the new part stick out
                    IntfaceInterop.SetChuckModifiers(false, MainSpindlePartStickOut.ToDouble(0d), datumToChuckFace, jawAngle, jawsToGrip, gripDiameter, reverseJaws);
                }
            }
            else
            {

                SubSpindlePartStickOut = txtPartStickOut.Text;

                if (SubSpindlePartStickOut != null)
                {
                    if (SubSpindlePartStickOut.Length > 0)
                    {
                        cmbZGripPosition.Text = "";
                    }
                    else
                    {
                        cmbZGripPosition.Text = SubZGripState.Text;
                        cmbZGripPosition.SelectedIndex = SubZGripState.Index;
                    }
                }
            }

        }

        /// <summary>
        /// This mirrors SavePartStickOutInfo. It records the combo's text and index for the current
        /// spindle. Non-empty grip text clears the stick-out box, and empty text restores the
        /// remembered stick-out for that spindle.
        /// </summary>
        private void SaveZGripPositionInfo(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            if (lstMatingLocation.SelectedIndex == 0)
            {
                MainZGripState.Text = cmbZGripPosition.Text;
                MainZGripState.Index = cmbZGripPosition.SelectedIndex;

                if (MainZGripState.Text != null)
                {
                    if (MainZGripState.Text.Length > 0)
                    {
                        txtPartStickOut.Text = "";
                    }
                    else
                    {
                        txtPartStickOut.Text = MainSpindlePartStickOut;
                    }
                }
            }
            else
            {
                SubZGripState.Text = cmbZGripPosition.Text;
                SubZGripState.Index = cmbZGripPosition.SelectedIndex;

                if (SubZGripState.Text != null)
                {
                    if (SubZGripState.Text.Length > 0)
                    {
                        txtPartStickOut.Text = "";
                    }
                    else
                    {
                        txtPartStickOut.Text = SubSpindlePartStickOut;
                    }
                }
            }

        }

        /// <summary>
        /// With two or more rows, unticking row 0 selects and ticks row 1, and unticking row 1 does
        /// the reverse. This keeps one of the first two ticked. Rows are found by LocationName, so
        /// a duplicate name matches the first one compared.
        /// </summary>
        private void matingLocationCheckBox_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (lstMatingLocation.Items.Count <= 1)
            {
                return;
            }

            CheckBox checkBox = (CheckBox)sender;
            MateListItem cpl = (MateListItem)checkBox.DataContext;

            if (((MateListItem)lstMatingLocation.Items[0]).LocationName.Equals(cpl.LocationName))
            {
                lstMatingLocation.SelectedIndex = 1;
                ((MateListItem)lstMatingLocation.Items[1]).IsSelected = true;
            }

            if (((MateListItem)lstMatingLocation.Items[1]).LocationName.Equals(cpl.LocationName))
            {
                lstMatingLocation.SelectedIndex = 0;
                ((MateListItem)lstMatingLocation.Items[0]).IsSelected = true;
            }

        }

        /// <summary>
        /// Selects the row whose name matches the ticked check box. With duplicate names the last
        /// match wins. Other rows' ticks are left as they are.
        /// </summary>
        private void matingLocationCheckBox_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (lstMatingLocation.Items.Count <= 1)
            {
                return;
            }

            CheckBox checkBox = (CheckBox)sender;
            MateListItem cpl = (MateListItem)checkBox.DataContext;

            for (int i = 0; i < lstMatingLocation.Items.Count; i++)
            {
                if (((MateListItem)lstMatingLocation.Items[i]).LocationName.Equals(cpl.LocationName))
                {
                    lstMatingLocation.SelectedIndex = i;
                }
            }
        }
    }
}
