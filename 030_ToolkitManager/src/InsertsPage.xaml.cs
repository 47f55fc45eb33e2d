/*
 * Shows the inserts in a grid and lets the user narrow them by category, type, visibility,
 * teeth/flute count and diameter. When the page loads, a worker thread fetches the full list and
 * caches it in arInserts. Filter runs Insert.Filter over that cache on another worker thread and
 * sets the result as the grid's ItemsSource on the UI thread. The combo boxes are filled in the
 * constructor, so Filter can read their selected values.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using MidaTra;
using ValriRix;
using MidaTra.Inserts;

namespace ToolkitManager
{
    /// <summary>
    /// Interaction logic for InsertsPage.xaml
    /// </summary>
    public partial class InsertsPage : DatagridPage
    {
        /// <summary>
        /// Holds the unfiltered inserts from the last load and is the input to every filter pass.
        /// It stays null until LoadInserts has stored the fetched array.
        /// </summary>
        private Insert[] arInserts;

        
        public InsertsPage()
        {
            InitializeComponent();
            LoadFiltersControls();
        }

        
        private void dtgInserts_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void LoadInsertsAsync()
        {
            this.ShowLoadingWindow();
            new System.Threading.Thread(LoadInserts).Start();
        }

        private void LoadInserts()
        {
            arInserts = Insert.GetInserts();

            // BeginInvoke queues the grid update on the UI thread without blocking this worker.
            // Setting ItemsSource straight from the worker would throw, because WPF controls
            // belong to the thread that created them.
            this.dtgInserts.Dispatcher.BeginInvoke(new Action(() =>
            {
                this.dtgInserts.ItemsSource = arInserts;
                this.HideLoadingWindow();
            }));
        }

        /// <summary>
        /// Each item is an anonymous object. DisplayMemberPath shows its Text, and
        /// SelectedValuePath makes SelectedValue return its ID or Value, so Filter gets typed
        /// criteria instead of display strings.
        /// </summary>
        private void LoadFiltersControls()
        {
            this.cmbCategory.Items.Add(new { ID = InsertCategory.All, Text = ToolkitManager.Properties.Resources.ALL });
            this.cmbCategory.Items.Add(new { ID = InsertCategory.MillDrill, Text = ToolkitManager.Properties.Resources.INSERT_CATEGORY_MILL_DRILL });
            this.cmbCategory.Items.Add(new { ID = InsertCategory.SolidTool, Text = ToolkitManager.Properties.Resources.INSERT_CATEGORY_SOLID_TOOL });
            this.cmbCategory.Items.Add(new { ID = InsertCategory.GeneralTurn, Text = ToolkitManager.Properties.Resources.INSERT_CATEGORY_GENERAL_TURN });
            this.cmbCategory.Items.Add(new { ID = InsertCategory.GroovePart, Text = ToolkitManager.Properties.Resources.INSERT_CATEGORY_GROOVING_PARTING });
            this.cmbCategory.Items.Add(new { ID = InsertCategory.Tap, Text = ToolkitManager.Properties.Resources.INSERT_CATEGORY_TAP });
            this.cmbCategory.Items.Add(new { ID = InsertCategory.Thread, Text = ToolkitManager.Properties.Resources.INSERT_CATEGORY_THREAD });
            this.cmbCategory.Items.Add(new { ID = InsertCategory.MillDrillSolid, Text = ToolkitManager.Properties.Resources.INSERT_CATEGORY_MILL_DRILL_SOLID_TOOL });
            this.cmbCategory.DisplayMemberPath = "Text";
            this.cmbCategory.SelectedValuePath = "ID";
            this.cmbCategory.SelectedValue = InsertCategory.All;

            this.cmbVisibility.Items.Add(new { Value = (bool?) null, Text = ToolkitManager.Properties.Resources.ALL });
            this.cmbVisibility.Items.Add(new {  Value = true, Text = ToolkitManager.Properties.Resources.VISIBLE });
            this.cmbVisibility.Items.Add(new { Value = false, Text = ToolkitManager.Properties.Resources.INVISIBLE });
            this.cmbVisibility.DisplayMemberPath = "Text";
            this.cmbVisibility.SelectedValuePath = "Value";
            this.cmbVisibility.SelectedValue = null;

            this.cmbType.Items.Add(new { ID = InsertType.Any, Text = ToolkitManager.Properties.Resources.INSERT_TYPE_ANY });
            this.cmbType.Items.Add(new { ID = InsertType.General, Text = ToolkitManager.Properties.Resources.INSERT_TYPE_GENERAL });
            this.cmbType.Items.Add(new { ID = InsertType.Finish, Text = ToolkitManager.Properties.Resources.INSERT_TYPE_FINISH });
            this.cmbType.Items.Add(new { ID = InsertType.Both, Text = ToolkitManager.Properties.Resources.INSERT_TYPE_BOTH });
            this.cmbType.DisplayMemberPath = "Text";
            this.cmbType.SelectedValuePath = "ID";
            this.cmbType.SelectedValue = InsertType.Any;
        }

        /// <summary>
        /// When filter is false, every criterion keeps its default (All, Any or null) and only the
        /// grid's filter string is passed on. When it is true, the criteria are read from the
        /// controls.
        /// </summary>
        public void Filter(bool filter)
        {
            if (this.arInserts == null) { return; }

            // The criteria are copied into locals on the UI thread so that the worker thread below
            // never reads a control.
            short? TeethFlute = null;
            double? Diameter = null;
            MidaTra.Inserts.InsertCategory SelectedCategory = MidaTra.Inserts.InsertCategory.All;
            MidaTra.Inserts.InsertType SelectedType = MidaTra.Inserts.InsertType.Any;
            bool? Visibility = null;
                      
            if (filter == true)
            {
                {
                    short shortValue = 0;
                    // TeethFlute stays null when the text is not a valid short. For example, "12"
                    // gives 12, while "", "abc" or "40000" (above 32767) leave it null.
                    if (short.TryParse(this.txtTeethFlute.Text, out shortValue)) { TeethFlute = shortValue; }
                }
                Diameter = this.txtDiameter.Text.ToDouble(0);
                // These unboxing casts need a selected item in each combo, which the initial
                // selections from LoadFiltersControls supply. A null SelectedValue would make the
                // enum casts throw.
                SelectedCategory = (MidaTra.Inserts.InsertCategory)this.cmbCategory.SelectedValue;
                SelectedType = (MidaTra.Inserts.InsertType)this.cmbType.SelectedValue;
                Visibility = (bool?)this.cmbVisibility.SelectedValue;
            }
            
            string filterString = this.dtg.FilterString;

            new System.Threading.Thread(() =>
           {
               // Always filters the full cached array, so successive calls do not narrow each
               // other's results.
               Insert[] arFilteredInserts = Insert.Filter(arInserts, filterString, SelectedCategory, SelectedType, TeethFlute, Diameter, Visibility);

               this.Dispatcher.BeginInvoke(new Action(() =>
               {
                   this.dtgInserts.ItemsSource = arFilteredInserts;
                   this.HideLoadingWindow();
               }));
           }).Start();


        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            this.LoadInsertsAsync();
        }

        private void dtg_Add()
        {
            MessageBox.Show("Add");
        }

        private void dtg_Copy()
        {
            MessageBox.Show("Copy");
        }

        private void dtg_Delete()
        {
            MessageBox.Show("Delete");
        }

        private void dtg_Edit()
        {
            MessageBox.Show("Edit");
        }

        private void dtg_Filter(bool filter)
        {
            this.Filter(filter);
        }
    }
}
