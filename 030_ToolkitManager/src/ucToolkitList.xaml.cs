/*
 * Lists jobs in the trvJobs tree, either as a flat list or grouped by family, and tracks which job
 * the user has picked. Load fills _JobsSource from the machine, or from every job when machine
 * filtering is off, and the filter, selection and lock handlers all read that array afterwards, so
 * Load must run before them. When a locked job is picked, SelectedJob holds a copy of it, and
 * _lastSelectedJobOriginalID keeps the real ID so the original can be found again. The edit button
 * either runs the external edit assistant and reloads the selected job, or raises EditButtonClick
 * for the host to handle. Copy, edit and lock actions report the resulting job through
 * JobSelected.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Text.RegularExpressions;

using DALNETRA;
using MidaTra;
using MidaTra.Obtavex;
using ValriRix;

namespace ToolkitManager
{
	public delegate void JobSelectedEvent(object Sender, Job SelectedJob);

	public partial class ucToolkitList : UserControl, INotifyPropertyChanged
	{
        #region Constants
        internal const string _EdgeTsDllName = "EdgeTS.dll";
		#endregion

		#region Events
        public new event PropertyChangedEventHandler PropertyChanged;
        void RaisePropertyChanged(string property)
        {
            if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(property)); }
        }

		public event JobSelectedEvent JobSelected;

		void OnJobSelected(Job SelectedJob)
		{
			if (JobSelected != null)
				JobSelected(this, SelectedJob);
		}

        public event JobSelectedEvent JobUnselected;

        void OnJobUnselected(Job UnselectedJob)
        {
            if (JobUnselected != null)
                JobUnselected(this, UnselectedJob);
        }

		/// <summary>
		/// Hides the framework's Loaded event of the same name; this one fires at the end of
		/// Load(Machine, bool), once the list and the default selection are in place.
		/// </summary>
		public event Action Loaded;

		void OnLoaded()
		{
			if (Loaded != null)
				Loaded();
		}
        
		/// <summary>
		/// Event raised when edit button is pressed, only raised if manual edit behavior (_UseToolKitAssistantDialog = false) or no job is selected
		/// </summary>
		public event Action EditButtonClick;

		/// <summary>
		/// With the assistant enabled and a job selected, the job is edited externally and then
		/// reloaded from the database; otherwise the host is notified through EditButtonClick.
		/// </summary>
		public void OnEditButtonClick()
		{
            if (UseToolKitAssistantDialog && SelectedJob != null)
            {
                // The ID is read before the reload so the edited job can be found again in the
                // freshly loaded source.
                int JobId = SelectedJob.ID;
                bool Locked = SelectedJob.IsLocked;

                // Llamar al asistente de edición
                TStoreInterop.EditJobRecord(SelectedJob.Name);

                // Si vuelve del asistente (nos lleva a ese asistente porque los JOB
                // hacen que salte el modo estricto
                // hay que recargar la lista y poner en ella como seleccionado el que se acaba de tocar
                SelectedJob.ReloadFromDB();
                if (_HandleToolkitListOnEdit)
                {
                    this.Load(_Machine, false);
                    if (this.ListHierarchy == HierarchyTypes.Job)
                        Job.SetSelectedProperties(this._JobsSource, JobId);
                    else
                    {
                        Job JobModified = Job.GetJobById(JobId);
                        // Family names are compared case-insensitively to find the group node that
                        // should be expanded to show the edited job.
                        var GroupModified = ((FamilyGroup[])this.trvJobs.ItemsSource).Where(g => g.Name.ToLower() == JobModified.Family.ToLower()).FirstOrDefault();
                        if (GroupModified != null)
                            GroupModified.IsExpanded = true;

                        this.SelectedJob = Job.SetSelectedProperties(this._JobsSource, JobId);
                        this.SelectedJob.IsLocked = false;
                    }
                }
            }
            else
            {
                if (EditButtonClick != null)
                    EditButtonClick();
            }
		}
        #endregion

        #region Attributes
        /// <summary>
        /// ID of the job last picked in the list, kept even when SelectedJob holds a copy; 0 means
        /// no stored job was picked.
        /// </summary>
        int _lastSelectedJobOriginalID = 0;
        
        bool _HandleToolkitListOnEdit = false;
		bool _UseToolKitAssistantDialog = true;
		/// <summary>
		/// When true, losing the selection puts in a fresh unsaved Job instead of null, named
		/// through Job.CreateCopyName from the new-toolkit label, or from the current part's name
		/// when that part is saved.
		/// </summary>
		bool _NewJobAsSelectedIfNoExistingJobSelected = true;

		Job _SelectedJob;

		Machine _Machine;
		/// <summary>
		/// Array that backs the tree; the filter builds new item sources from it and never changes
		/// its contents.
		/// </summary>
		Job[] _JobsSource;
		/// <summary>
		/// Set while chkLockToolkit_Unchecked relocks the other jobs, so that
		/// chkLockToolkit_Checked returns at once if it fires during that loop.
		/// </summary>
		bool _UnlockingAll = false;
		#endregion

		#region Properties
		public int LastSelectedJobOriginalID
		{
			get { return _lastSelectedJobOriginalID; }
		}

		public bool UseToolKitAssistantDialog
		{
			get { return _UseToolKitAssistantDialog; }
			set { _UseToolKitAssistantDialog = value; }
		}

		public Job SelectedJob
		{
			get { return _SelectedJob; }
			set 
			{
				_SelectedJob = value;
				RaisePropertyChanged("SelectedJob");
			}
		}

		/// <summary>
		/// HierarchyTypes.Job shows a flat list of top parent jobs; any other value groups all
		/// machine jobs under FamilyGroup nodes.
		/// </summary>
		public HierarchyTypes ListHierarchy { get; set; }
		public bool FilterByMachine { get; set; }
		#endregion

		#region Initializer
		public ucToolkitList()
		{
            this.ListHierarchy = HierarchyTypes.Job;
			this.FilterByMachine = true;
			InitializeComponent();
		}
		#endregion

		#region Methods

		/// <summary>
		/// Names are matched after trimming and lower-casing, so " Drill " finds "drill"; the first
		/// match becomes the only job with IsSelected set, and if nothing matches, ClearSelection
		/// runs.
		/// </summary>
		public Job SetSelectedJob(string JobName, bool SelectedJobWillBelocked = true)
		{
			this.SelectedJob = this._JobsSource.Where(job => job.Name.Trim().ToLower() == JobName.Trim().ToLower()).FirstOrDefault();
			if (this.SelectedJob != null)
			{
				foreach (var job in this._JobsSource)
					job.IsSelected = false;

				this.SelectedJob.IsSelected = true;
				this.SelectedJob.IsLocked = SelectedJobWillBelocked;
			}
			else
				this.ClearSelection();

			return this.SelectedJob;
		}

		/// <summary>
		/// Load the jobs list, depending on or not a machine is filtered this method behavior will vary
		/// </summary>
		/// <param name="Machine">Machine to filter</param>
		/// <param name="ClearFilter">If true clears the filter, otherwise if there's a text in the filter tries to filter again with that text</param>
		public void Load(Machine Machine, bool ClearFilter)
		{
			// If we're filtering the job list by machine, load
			// jobs for the specific machine, otherwise if we're
			// not filtering by machine, select every job in the database
			if (this.FilterByMachine && Machine != null)
			{
				// The machine is kept so that copy and edit actions can reload the same list
				// later.
				this._Machine = Machine;
				this._JobsSource = (this.ListHierarchy == HierarchyTypes.Job) ? this._Machine.GetTopParentJobs() : this._Machine.GetJobs();
			}
			else if (!this.FilterByMachine)
				this._JobsSource = Job.GetJobs();
			else
				return;

			// Reached only when a source was loaded; with machine filtering on and a null machine,
			// Load returns earlier and leaves the list, the selection and the Loaded event
			// untouched.
			this.SelectedJob = null;

			if (this.ListHierarchy == HierarchyTypes.Job)
				this.trvJobs.ItemsSource = this._JobsSource;
			else
			{
				// Groups start expanded only in the per-machine view; jobs with a blank family
				// fall under the no-family label.
				bool isFamilyGroupExpanded = FilterByMachine;
				var Groups = this._JobsSource.GroupBy(j => string.IsNullOrWhiteSpace(j.Family) ? Properties.Resources.TOOLKIT_NOFAMILY_LABEL : j.Family).Select(g => new FamilyGroup { Name = g.Key, IsExpanded = isFamilyGroupExpanded, ChildrenJobs = g.ToArray() });
                this.trvJobs.ItemsSource = Groups.ToArray();
				
			}

			// reapply the filter text if we're not clearing the filter
			if (ClearFilter)
				this.txtFilter.Text = "";
			else
				if (!string.IsNullOrEmpty(this.txtFilter.Text))
					this.txtFilter_TextChanged(this.txtFilter, EventArgs.Empty);

			// This placeholder replaces the null set above, so after Load nothing from the list is
			// selected.
			if (this._NewJobAsSelectedIfNoExistingJobSelected)
			{
				this.SelectedJob = new Job() { Name = Job.CreateCopyName(new Job { Name = Properties.Resources.TOOLKIT_NEWTOOLKITNAME }) };
				if (WMTPart.CurrentPartIsSaved())
					this.SelectedJob.Name = Job.CreateCopyName(new Job { Name = WMTPart.GetNameCurrentPart() });
			}


			this.OnLoaded();
		}

		/// <summary>
		/// An ID of 0 restores the placeholder job; otherwise the stored job is marked selected and
		/// ReloadSelectedJob refreshes its name and, if it is locked, swaps a copy into
		/// SelectedJob.
		/// </summary>
		public void ReloadLastOriginalSelectedJob()
		{
			if (this._lastSelectedJobOriginalID == 0)
			{
				if (this._NewJobAsSelectedIfNoExistingJobSelected)
				{
					this.SelectedJob = new Job() { Name = Job.CreateCopyName(new Job { Name = Properties.Resources.TOOLKIT_NEWTOOLKITNAME }) };
					if (WMTPart.CurrentPartIsSaved())
						this.SelectedJob.Name = Job.CreateCopyName(new Job { Name = WMTPart.GetNameCurrentPart() });
				}
			}
			else
			{
				var job = this._JobsSource.Where(j => j.ID == this._lastSelectedJobOriginalID).FirstOrDefault();
				if (job != null)
				{
					job.IsSelected = true;
					this.SelectedJob = job;
				}
				this.ReloadSelectedJob();
			}
		}

		/// <summary>
		/// For stored jobs (ID above 0), the name is re-read from the database into the matching
		/// entry of _JobsSource, so SelectedJob must be that same array instance and not a copy. If
		/// the job is locked, its ID is remembered and SelectedJob becomes a Copy(true) of it.
		/// </summary>
		public void ReloadSelectedJob()
		{
			if (this.SelectedJob == null)
				return;

			var wasLocked = this.SelectedJob.IsLocked;
			if (this.SelectedJob.ID > 0)
			{
				var jobIndex = Array.IndexOf(this._JobsSource, this.SelectedJob);
				var job = Job.GetJobById(this.SelectedJob.ID);
				this._JobsSource[jobIndex].Name = job.Name;
			}
			
			if (wasLocked)
			{
				this._lastSelectedJobOriginalID = this.SelectedJob.ID;
				this.SelectedJob = this.SelectedJob.Copy(true);
			}
		}

		/// <summary>
		/// Same placeholder rule as Load; with the flag off, the selection is simply null.
		/// </summary>
		public void ClearSelection()
		{
			if (this._NewJobAsSelectedIfNoExistingJobSelected)
			{
				this.SelectedJob = new Job { Name = Job.CreateCopyName(new Job { Name = Properties.Resources.TOOLKIT_NEWTOOLKITNAME }) };
				if (WMTPart.CurrentPartIsSaved())
					this.SelectedJob.Name = Job.CreateCopyName(new Job { Name = WMTPart.GetNameCurrentPart() });
			}
			else
				this.SelectedJob = null;
		}

		/// <summary>
		/// Empties the list and disables the copy and edit buttons until a job is picked again.
		/// </summary>
		public void Clear()
		{
			this._JobsSource = new Job[] { };
			this.SelectedJob = null;
			this.txtFilter.Text = "";
			this.trvJobs.ItemsSource = this._JobsSource;

			this.imbCopyAsBrother.IsEnabled =
			this.imbCopyAsChild.IsEnabled =
			this.imbEdit.IsEnabled = false;
		}
        #endregion

        #region Events
        /// <summary>
        /// Copies the selection with true as the last CopyandSave argument (copy as brother passes
        /// false), reloads with the current filter kept, and marks the new copy as selected by its
        /// ID; on failure the error is shown and the list is left as it was.
        /// </summary>
        private void imbCopyAsChild_Click()
        {
            if (trvJobs.SelectedItem != null)
			{
				Job CopyJob = SelectedJob.Clone();
				string Error = "";
				bool CopyOk = CopyJob.CopyandSave(out Error, false, true);
				if (!CopyOk)
				{
					MessageBox.Show(Error);
					return;
				}
				// Recargamos la lista
                this.Load(this._Machine, false);
				// Hacer que el trabajo copiado aparezca seleccionado
				Job.SetSelectedProperties(this._JobsSource, CopyJob.ID);
			}
        }

        private void imbCopyAsBrother_Click()
        {
            if (trvJobs.SelectedItem != null)
			{
				Job CopyJob = SelectedJob.Clone();
				string Error = "";
				bool CopyOk = CopyJob.CopyandSave(out Error, false, false);
				if (!CopyOk)
				{
					MessageBox.Show(Error);
					return;	
				}
					
				// Recargamos la lista
                this.Load(this._Machine, false);
				// Hacer que el trabajo copiado aparezca seleccionado
				Job.SetSelectedProperties(this._JobsSource, CopyJob.ID);
			}
        }

        /// <summary>
        /// Clicking a family node, or clearing the selection, puts in the placeholder job and
        /// returns early, leaving the buttons as they were. A Job node becomes SelectedJob
        /// directly, or as a Copy(true) when it is locked.
        /// </summary>
        private void trvJobs_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (e.NewValue == null || !(e.NewValue is Job))
            {
                if (this._NewJobAsSelectedIfNoExistingJobSelected)
                {
                    this.SelectedJob = new Job() { Name = Job.CreateCopyName(new Job { Name = Properties.Resources.TOOLKIT_NEWTOOLKITNAME }) };
                    if (WMTPart.CurrentPartIsSaved())
                        this.SelectedJob.Name = Job.CreateCopyName(new Job { Name = WMTPart.GetNameCurrentPart() });
                    return;
                }
            }
            if (e.NewValue != null && e.NewValue is Job)
            {
                Job j = (Job)e.NewValue;
                // The real ID is recorded before any copy is swapped in, so
                // ReloadLastOriginalSelectedJob can find the original later.
                this._lastSelectedJobOriginalID = j.ID;
                if (!j.IsLocked)
                    this.SelectedJob = j;
                else
                    this.SelectedJob = j.Copy(true);

                this.OnJobSelected(this.SelectedJob);
            }
            else
            {
                // Reached only when the placeholder flag is off; listeners hear which job lost the
                // selection.
                this.SelectedJob = null;
                if (e.OldValue is Job)
                    this.OnJobUnselected((Job)e.OldValue);
            }

            this.imbEdit.IsEnabled = this.SelectedJob != null;
            this.imbCopyAsBrother.IsEnabled = this.SelectedJob != null;
            this.imbCopyAsChild.IsEnabled = this.SelectedJob != null;
        }

        private void imbEdit_Click()
        {
            this.OnEditButtonClick();
        }

        /// <summary>
        /// Blank text shows everything. Up to three characters match as a case-insensitive prefix
        /// of the trimmed text, so "dr" matches "Drill". Longer text matches anywhere, and each
        /// escaped space becomes a wildcard, so "end mill" becomes ".*end.*mill.*" and matches "End
        /// Roughing Mill".
        /// </summary>
        private void txtFilter_TextChanged(object sender, EventArgs e)
		{
			if (this._JobsSource == null || this._JobsSource.Count() == 0)
				return;

			string smFilter = txtFilter.Text;
			Regex Regex = null;
			if (smFilter.Trim().Length > 0)
			{
				Regex = new Regex("(?i)^" + System.Text.RegularExpressions.Regex.Escape(smFilter.Trim()));
				// The length test uses the untrimmed text, so surrounding spaces count toward the
				// three-character limit.
				if (smFilter.Length > 3)
					Regex = new Regex("(?i).*" + System.Text.RegularExpressions.Regex.Escape(smFilter).Replace("\\ ", ".*") + ".*");
			}
			if (Regex == null)
			{
                // Without a filter, groups are rebuilt collapsed.
                if (this.ListHierarchy == HierarchyTypes.Job)
				    this.trvJobs.ItemsSource = this._JobsSource;
                else
                {
                    var Groups = _JobsSource.GroupBy(j => string.IsNullOrWhiteSpace(j.Family) ? Properties.Resources.TOOLKIT_NOFAMILY_LABEL : j.Family).Select(g => new FamilyGroup { Name = g.Key, ChildrenJobs = g.ToArray(), IsExpanded = false });
					this.trvJobs.ItemsSource = Groups.ToArray();
                }
                
				return;
			}
			else
			{
                if (this.ListHierarchy == HierarchyTypes.Job)
                    this.trvJobs.ItemsSource = this._JobsSource.Where(job => Regex.IsMatch(job.Name)).ToArray();
                else
                {
                    // Filtered groups open expanded so the matching jobs are visible at once.
                    var Groups = _JobsSource.Where(job => Regex.IsMatch(job.Name)).GroupBy(j => string.IsNullOrWhiteSpace(j.Family) ? Properties.Resources.TOOLKIT_NOFAMILY_LABEL : j.Family).Select(g => new FamilyGroup { Name = g.Key, ChildrenJobs = g.ToArray(), IsExpanded = true });
					this.trvJobs.ItemsSource = Groups.ToArray();
                }
			}
		}

		private void chkLockToolkit_Checked(object sender, RoutedEventArgs e)
		{
			if (_UnlockingAll)
				return;
			
			// The checkbox Tag must hold the job's int ID, and First requires a job with that ID
			// to exist in _JobsSource.
			int jobId = (int)((CheckBox)sender).Tag;

			var job = this._JobsSource.Where(p => p.ID == jobId).First();
			job.IsSelected = true;
			job.IsLocked = true;
			this._lastSelectedJobOriginalID = job.ID;
			// Locking a job selects a copy of it, while the original's ID is kept for reloads.
			this.SelectedJob = job.Copy(true);

			this.OnJobSelected(this.SelectedJob);
		}

		/// <summary>
		/// Unlocking one job relocks every other job in the source, so after this handler it is the
		/// only unlocked one, and it is selected as the real instance rather than a copy.
		/// </summary>
		private void chkLockToolkit_Unchecked(object sender, RoutedEventArgs e)
		{
			_UnlockingAll = true;
			int jobId = (int)((CheckBox)sender).Tag;

			// Lock every other job
			foreach (Job job in this._JobsSource)
				if (!job.IsLocked && job.ID != jobId)
					job.IsLocked = true;
			_UnlockingAll = false;

			//DEFECT 8248 - Do this to get selection back if we Lock / UnLock a job
			var unlockedJob = this._JobsSource.Where(p => p.ID == jobId).First();
			unlockedJob.IsSelected = true;
			unlockedJob.IsLocked = false;
			this._lastSelectedJobOriginalID = unlockedJob.ID;
			this.SelectedJob = unlockedJob;
			this.OnJobSelected(this.SelectedJob);
		}
		#endregion
	}

	/// <summary>
	/// Tree node for one family; only IsSelected and IsExpanded raise change notifications, so code
	/// such as the edit reload can expand a group after it is built, while Name and ChildrenJobs
	/// are set once when the group is created.
	/// </summary>
	public class FamilyGroup : INotifyPropertyChanged
	{
		#region Properties
		public string Name { get; set; }
		public Job[] ChildrenJobs { get; set; }

		bool _IsSelected;
		public bool IsSelected
		{
			get { return _IsSelected; }
			set
			{
				_IsSelected = value;
				RaisePropertyChanged("IsSelected");
			}
		}

		bool _IsExpanded;
		public bool IsExpanded
		{
			get { return _IsExpanded; }
			set
			{
				_IsExpanded = value;
				RaisePropertyChanged("IsExpanded");
			}
		}
		#endregion

		#region INotifyPropertyChanged Members
		public event PropertyChangedEventHandler PropertyChanged;
		void RaisePropertyChanged(string property)
		{
			if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(property)); }
		}
		#endregion
	}
}
