/*
 * Lists toolkit jobs in one grid and the tools of the selected job in a second grid. When the page
 * loads, a worker thread fetches the jobs and caches them in arToolkits. Filter runs Job.Filter
 * over that cache with discipline, status and visibility criteria on another worker thread, then
 * passes the result back to the UI thread. Selecting a job rebuilds the tool grid from that job's
 * mountings.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using MidaTra;
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using RalmeVia;
using ValriRix;
using ToolkitManager.Properties;
using MidaTra.Tools;

namespace ToolkitManager
{
    /// <summary>
    /// Interaction logic for ToolkitsPage.xaml
    /// </summary>
    public partial class ToolkitsPage : DatagridPage
    {
        /// <summary>
        /// Holds the full job list from the last load and is the source for every filter pass. It
        /// stays null until LoadToolkits finishes.
        /// </summary>
        private Job[] arToolkits;
 
        
        public ToolkitsPage()
        {
            InitializeComponent();
            LoadFiltersControls();
        }

        
       
        private void dtgToolkits_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The cast passes null through when nothing is selected, and the check below turns
            // that into an empty tool grid.
            Job job = (Job)dtgToolkits.SelectedItem;

            if (job == null)
            {
                this.dtgToolkitTools.ItemsSource = null;
                return;
            }
            // Each mounting contributes its Tool, so the second grid shows one row per mounting.
            // ToArray takes a snapshot at selection time.
            this.dtgToolkitTools.ItemsSource = job.Mountings.Select(m => m.Tool).ToArray();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            LoadToolkitsAsync();       
        }

        private void LoadToolkitsAsync()
        {
            this.ShowLoadingWindow();
            new System.Threading.Thread(LoadToolkits).Start();
        }

        private void LoadToolkits()
        {
            arToolkits = Job.GetJobs();

            // The grid can only be updated on its UI thread, so setting the result and hiding the
            // loading window are queued through the dispatcher.
            this.dtgToolkits.Dispatcher.BeginInvoke(new Action(() =>
            {
                this.dtgToolkits.ItemsSource = arToolkits;
                this.HideLoadingWindow();
            }));
            
        }

        /// <summary>
        /// Each anonymous item pairs an enum ID with resource text, and SelectedValuePath makes the
        /// combo return that ID. The initial selections give Filter a value to cast.
        /// </summary>
        private void LoadFiltersControls()
        {
            this.cmbDiscipline.Items.Add(new {ID = Job.Discipline.Any, Text = ToolkitManager.Properties.Resources.DISCIPLINE_ANY});
            this.cmbDiscipline.Items.Add(new { ID = Job.Discipline.Mill, Text = ToolkitManager.Properties.Resources.DISCIPLINE_MILL });
            this.cmbDiscipline.Items.Add(new { ID = Job.Discipline.Turn, Text = ToolkitManager.Properties.Resources.DISCIPLINE_TURN });
            this.cmbDiscipline.Items.Add(new { ID = Job.Discipline.Wire, Text = ToolkitManager.Properties.Resources.DISCIPLINE_WIRE });
            this.cmbDiscipline.DisplayMemberPath = "Text";
            this.cmbDiscipline.SelectedValuePath = "ID";
            this.cmbDiscipline.SelectedValue = Job.Discipline.Any;

            this.cmbStatus.Items.Add(new { ID = MidaTra.JobStatus.Any, Text = ToolkitManager.Properties.Resources.JOB_STATUS_ANY });
            this.cmbStatus.Items.Add(new { ID = MidaTra.JobStatus.Unproven, Text = ToolkitManager.Properties.Resources.JOB_STATUS_UNPROVEN });
            this.cmbStatus.Items.Add(new { ID = MidaTra.JobStatus.Proven, Text = ToolkitManager.Properties.Resources.JOB_STATUS_PROVEN });
            this.cmbStatus.Items.Add(new { ID = MidaTra.JobStatus.Quarantined, Text = ToolkitManager.Properties.Resources.JOB_STATUS_QUARANTINED });
            this.cmbStatus.Items.Add(new { ID = MidaTra.JobStatus.Superceded, Text = ToolkitManager.Properties.Resources.JOB_STATUS_SUPERCEDED });
            this.cmbStatus.DisplayMemberPath = "Text";
            this.cmbStatus.SelectedValuePath = "ID";
            this.cmbStatus.SelectedValue = MidaTra.JobStatus.Any;

            this.cmbVisibility.Items.Add(new { Value = (bool?)null, Text = ToolkitManager.Properties.Resources.ALL });
            this.cmbVisibility.Items.Add(new { Value = true, Text = ToolkitManager.Properties.Resources.VISIBLE });
            this.cmbVisibility.Items.Add(new { Value = false, Text = ToolkitManager.Properties.Resources.INVISIBLE });
            this.cmbVisibility.DisplayMemberPath = "Text";
            this.cmbVisibility.SelectedValuePath = "Value";
            this.cmbVisibility.SelectedValue = null;
        }

        /// <summary>
        /// When filter is false, the criteria stay at Any, Any and null and only the grid's filter
        /// string is passed on. When it is true, they are read from the combos.
        /// </summary>
        public void Filter(bool filter)
        {
            if (this.arToolkits == null) { return; }

            Job.Discipline SelectedDiscipline = Job.Discipline.Any;
            JobStatus SelectedStatus = JobStatus.Any;
            bool? Visibility = null;
                      
            // The controls are read into locals here on the UI thread because the worker below
            // must not touch them.
            if (filter == true)
            {
                // The unboxing casts need the exact enum types and a non-null selection, which the
                // defaults set in LoadFiltersControls supply.
                SelectedDiscipline = (Job.Discipline)this.cmbDiscipline.SelectedValue;
                SelectedStatus = (JobStatus)this.cmbStatus.SelectedValue;
                Visibility = (bool?)this.cmbVisibility.SelectedValue;
            }
            
            string filterString = this.dtg.FilterString;

            this.ShowLoadingWindow();

            new System.Threading.Thread(() =>
           {
               // Always filters the full cached list, so each call starts from all jobs rather
               // than from the previous result.
               Job[] arFilteredToolkits = Job.Filter(arToolkits, filterString, SelectedDiscipline, SelectedStatus, Visibility);

               this.Dispatcher.BeginInvoke(new Action(() =>
               {
                   this.dtgToolkits.ItemsSource = arFilteredToolkits;
                   this.HideLoadingWindow();
               }));
           }).Start();

            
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
