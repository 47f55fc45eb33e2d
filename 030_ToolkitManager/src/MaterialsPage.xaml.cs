/*
 * Shows materials in a grid. When the page loads, a worker thread fetches them while a loading
 * window is shown, and the dispatcher then puts them in the grid and hides the window. Filter
 * reuses the stored array: it reads the hardness, range and visibility controls on the UI thread,
 * filters on another worker thread and swaps the grid's items the same way.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using MidaTra;

namespace ToolkitManager
{
    /// <summary>
    /// Interaction logic for MaterialsPage.xaml
    /// </summary>
    public partial class MaterialsPage : DatagridPage
    {
        /// <summary>
        /// Full unfiltered list from the last load. Each Filter call works on this array, not on
        /// the grid's current items, and it stays null until the load thread has stored it.
        /// </summary>
        Material[] arMaterials = null;

        public MaterialsPage()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the combo boxes exist. The default selections set
            // here keep Filter's cast of SelectedValue to MaterialHardness from receiving null.
            LoadFiltersControls();
        }

        private void dtgMaterials_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void Page_Loaded(object sender, RoutedEventArgs e) 
        {
            LoadMaterialsAsync();
        }

        private void LoadMaterialsAsync()
        {
            ShowLoadingWindow();

            Thread thrWorkerLoadMaterials = new Thread(LoadMaterials);
            thrWorkerLoadMaterials.Start();
        }

        private void LoadMaterials()
        {
            // Runs on the worker thread, so the grid is only touched inside the BeginInvoke
            // callback on the UI thread.
            arMaterials = Material.GetMaterials();
            dtgMaterials.Dispatcher.BeginInvoke(new Action(delegate
            {
                dtgMaterials.ItemsSource = arMaterials;
                HideLoadingWindow();
            }));
        }

        private void LoadFiltersControls()
        {
            cmbHardness.Items.Add(new { ID = MaterialHardness.Any, Text = ToolkitManager.Properties.Resources.HARDNESS_ANY });
            cmbHardness.Items.Add(new { ID = MaterialHardness.Brinell, Text = ToolkitManager.Properties.Resources.HARDNESS_BRINELL });
            cmbHardness.Items.Add(new { ID = MaterialHardness.Rockwell, Text = ToolkitManager.Properties.Resources.HARDNESS_ROCKWELL });
            cmbHardness.Items.Add(new { ID = MaterialHardness.Shore, Text = ToolkitManager.Properties.Resources.HARDNESS_SHORE });
            cmbHardness.Items.Add(new { ID = MaterialHardness.Tensile, Text = ToolkitManager.Properties.Resources.HARDNESS_TENSILE });
            cmbHardness.Items.Add(new { ID = MaterialHardness.Vickers, Text = ToolkitManager.Properties.Resources.HARDNESS_VICKERS });

            cmbHardness.DisplayMemberPath = "Text";
            cmbHardness.SelectedValuePath = "ID";
            cmbHardness.SelectedValue = MaterialHardness.Any;

            // The null entry stands for no visibility choice; its SelectedValue casts back to a
            // null bool? in Filter.
            cmbVisibility.Items.Add(new { Value = (bool?)null, Text = ToolkitManager.Properties.Resources.ALL });
            cmbVisibility.Items.Add(new { Value = true, Text = ToolkitManager.Properties.Resources.VISIBLE });
            cmbVisibility.Items.Add(new { Value = false, Text = ToolkitManager.Properties.Resources.INVISIBLE });

            cmbVisibility.DisplayMemberPath = "Text";
            cmbVisibility.SelectedValuePath = "Value";
            cmbVisibility.SelectedValue = (bool?)null;
        }

        public void Filter(bool filter)
        {
            // Before the first load has finished there is nothing to filter, so the call is
            // ignored.
            if (arMaterials == null)
                return;

            Range hardnessMinMax = null;
            MaterialHardness SelectedHardness = MaterialHardness.Any;
            bool? Visibility = null;

            // When filter is false, the worker gets Any, a null range and a null visibility in
            // place of the control values.
            if (filter)
            {
                hardnessMinMax = new Range();
                hardnessMinMax.Min = txtHardnessRange.Min;
                hardnessMinMax.Max = txtHardnessRange.Max;
                SelectedHardness = (MaterialHardness)cmbHardness.SelectedValue;
                Visibility = (bool?)cmbVisibility.SelectedValue;
            }

            // Control values are read here on the UI thread, so the worker closure captures only
            // these locals and the stored array.
            String filterString = dtg.FilterString;
            ShowLoadingWindow();

            Thread thrWorkerFilter = new Thread(delegate()
            {
                Material[] arFilteredMaterials = Material.Filter(arMaterials, filterString, SelectedHardness, hardnessMinMax, Visibility);

                this.Dispatcher.BeginInvoke(new Action(delegate()
                {
                    dtgMaterials.ItemsSource = arFilteredMaterials;
                    HideLoadingWindow();
                }));
            });
            thrWorkerFilter.Start();
        }

        #region Events

        void dtg_Add()
        {
            MessageBox.Show("Add");
        }

        void dtg_Copy()
        {
            MessageBox.Show("Copy");
        }

        void dtg_Delete()
        {
            MessageBox.Show("Delete");
        }

        void dtg_Edit()
        {
            MessageBox.Show("Edit");
        }

        void dtg_Filter(bool filter)
        {
            Filter(filter);
        }

        #endregion Events
    }
}
