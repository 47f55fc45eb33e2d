/*
 * Shows machines as checkable panels, keeps at most one checked, and passes the checked machine to
 * an embedded toolkit list whose job selection events it re-raises to its own subscribers. Loading
 * fills the machine panel on the dispatcher and swaps the loading grid for the root grid, and the
 * filter text box narrows the shown machines with a case-insensitive regex. Editing hides the root
 * grid behind a toolkit editor and borrows the page container's back and forward buttons and the
 * window's save and cancel buttons until save or cancel gives them back. Two flags link the
 * Checked and Unchecked handlers so that switching machines does not count as unselecting.
 */
using System.Windows;
using System.Windows.Controls;
using RalmeVia;
using MidaTra;
using System.Linq;
using System.Text.RegularExpressions;

namespace ToolkitManager {
	public partial class ucSelectToolkit_byMachine : UserControl {
		public ucSelectToolkit_byMachine() {
			this.InitializeComponent();
		}

		#region "Events"
		////Event sobre la selección de trabajos:
		public event JobSelectedEvent JobSelected;
		protected void OnJobSelected(Job SelectedJob) {
			if (this.JobSelected != null) {
				this.JobSelected(this, SelectedJob);
			}
		}

		public event JobSelectedEvent JobUnselected;
		protected void OnJobUnselected(Job UnselectedJob) {
			if (this.JobUnselected != null) {
				this.JobUnselected(this, UnselectedJob);
			}
		}
		////Event sobre la selección de máquinas:
		public delegate void MachineSelectedDelegate(object sender, Machine SelectedMachine);
		public event MachineSelectedDelegate MachineSelected;
		protected void OnMachineSelected(Machine SelectedMachine) {
			// The field is set before raising, so a subscriber that reads SelectedMachine already
			// sees the new machine.
			this._SelectedMachine = SelectedMachine;
			if (this.MachineSelected != null) {
				this.MachineSelected(this, SelectedMachine);
			}
		}

		public event System.Action MachineUnselected;
		protected void OnMachineUnselected() {
			this._SelectedMachine = null;
			//Limpiar selección:
			this.toolkitList.ClearSelection();
			if (this.MachineUnselected != null) {
				this.MachineUnselected();
			}
		}

		////Event carga:
		public event System.Action Loaded;
		protected void OnLoaded() {
			// Undoes StartToLoad: the loading grid goes away and the root grid comes back.
			this.grdLoading.Visibility = System.Windows.Visibility.Collapsed;
			this.grdRoot.Visibility = System.Windows.Visibility.Visible;
			if (this.Loaded != null) {
				this.Loaded();
			}
		}
		#endregion

		#region "Propiedades"

		public Job SelectedJob {
			get { return this.toolkitList.SelectedJob; }
		}

		private Machine _SelectedMachine;
		public Machine SelectedMachine {
			get { return this._SelectedMachine; }
		}

		public ucToolkitList ToolkitList {
			get { return this.toolkitList; }
		}
		#endregion

		#region "Métodos"
		public void StartToLoad() {
			// Invoke runs synchronously on the UI thread, so this can be called from another
			// thread.
			this.Dispatcher.Invoke(new System.Action(() => {
				this.grdRoot.Visibility = System.Windows.Visibility.Hidden;
				this.grdLoading.Visibility = System.Windows.Visibility.Visible;
			}));
		}

		public void Load() {
			this.StartToLoad();
			// The machines are fetched on the caller's thread, between showing the loading grid
			// and the dispatcher work in the overload.
			this.Load(Machine.GetMachines());
		}

		/// <summary>
		/// The unfiltered list, which the filter handler narrows from and restores when the filter
		/// text is empty.
		/// </summary>
		private Machine[] _MachinesSource;
		public void Load(Machine[] Machines) {
			this._MachinesSource = Machines;
			this.Dispatcher.Invoke(new System.Action(() => {
				this.itCtlMachines.ItemsSource = Machines;
				this.toolkitList.ClearSelection();
				// Resets the selection without raising MachineUnselected.
				this._SelectedMachine = null;
				this.OnLoaded();
			}));
		}

		public Job SetSelectedJob(string JobName, bool SelectedJobWillBelocked = true) {
			return this.toolkitList.SetSelectedJob(JobName, SelectedJobWillBelocked);
		}

		/// <summary>
		/// Does nothing when no panel is tracked as checked.
		/// </summary>
		public void ClearMachineSelection() {
			//Si el último item estaba seleccionado:
			if (this._LastItemChecked != null) {
				//Uncheck item
				this._LastItemChecked.IsChecked = false;
				//Comunicar deselección:
				this.OnMachineUnselected();
			}
		}

		public void ClearJobSelection() {
			this.toolkitList.ClearSelection();
		}
		#endregion

		#region "Eventos"
		private void toolkitList_JobSelected(object sender, Job SelectedJob) {
			this.OnJobSelected(SelectedJob);
		}

		private void toolkitList_JobUnselected(object sender, Job SelectedJob) {
			this.OnJobUnselected(SelectedJob);
		}

		private MetroSimpleNamedItem _LastItemChecked;
		/// <summary>
		/// Set in the Checked handler just before it unchecks the previous panel; the Unchecked
		/// handler consumes and resets it. The switch then neither clears the jobs nor raises
		/// MachineUnselected.
		/// </summary>
		private bool _UncheckingBecauseAnotherMachineWasChecked;
		/// <summary>
		/// While true, a Checked event only unchecks the previous panel and resets this flag,
		/// without reloading jobs or raising MachineSelected.
		/// </summary>
		private bool _CheckedBecauseTheSearchResultKeepsTheSelectedItem;

		private void CollapPanel_Checked(object sender, RoutedEventArgs e) {
			////Siempre hay que descheckear el último pues la solución está pensada 
			////para mostrar como máximo solo un panel:
			if (this._LastItemChecked != null && this._LastItemChecked != (MetroSimpleNamedItem)sender) {
				//Indicar que lo que pasa es que se está deschequeando pero que es porque se checkea otro:
				this._UncheckingBecauseAnotherMachineWasChecked = true;
				////"Deschequear":
				this._LastItemChecked.IsChecked = false;
			}

			if (this._CheckedBecauseTheSearchResultKeepsTheSelectedItem == false) {
				////Objeto
				this._LastItemChecked = ((MetroSimpleNamedItem)sender);
				// The panel's Tag holds the machine ID: a Tag of 7 picks the machine with ID 7.
				// First throws if the current ItemsSource has no such machine, and the array cast
				// holds because every assignment in this class is a Machine array.
				int ID = (int)this._LastItemChecked.Tag;
				Machine SelectedMachine = ((Machine[])this.itCtlMachines.ItemsSource).Where((Machine machine) => { return machine.ID == ID; }).First();

				////Jobs:
				if (this.toolkitList.FilterByMachine) {
					this.toolkitList.Load(SelectedMachine, true);
				}
				this.OnMachineSelected(SelectedMachine);
			}
			// Reset on every Checked event, whichever branch ran.
			this._CheckedBecauseTheSearchResultKeepsTheSelectedItem = false;
		}

		private void CollapPanel_Unchecked(object sender, RoutedEventArgs e) {
			// With A checked, checking B sets the flag and unchecks A, so A's Unchecked event
			// lands here with the flag true and only resets it.
			if (this._UncheckingBecauseAnotherMachineWasChecked == false) {
				//Jobs:
				if (this.toolkitList.FilterByMachine) {
					this.toolkitList.Clear();
				}
				this._LastItemChecked = null;
				this.OnMachineUnselected();
			} else {
				this._UncheckingBecauseAnotherMachineWasChecked = false;
			}
		}

		private void toolkitList_EditButtonClick() {
			this.ucToolkitEditor.Load(this.toolkitList.SelectedJob);
			this.grdRoot.Visibility = System.Windows.Visibility.Hidden;
			this.grdToolkitEditor.Visibility = System.Windows.Visibility.Visible;
			//Cabecera:
			this._MPContainer = this.GetMetroPageContainer();
			_MPContainer.ShowBackButton = true;

			// Saved so that closing the editor can restore the forward button as it was.
			this._IsShowingForwardButton = _MPContainer.ShowForwardButton;
			_MPContainer.ShowForwardButton = false;
			this.mcGeneral.Reload();

			// Removed again in the cancel handler; until then the back button acts as cancel.
			_MPContainer.BackButtonClick += _MPContainer_BackButtonClick;

			this.GetMetroSaveCancelButtons().UseSaveCancelButtons(this.MetroWindow_SaveButton_Click, this.MetroWindow_CancelButton_Click);
		}

		private bool _IsShowingForwardButton;
		private MetroPageContainer _MPContainer;
		private void _MPContainer_BackButtonClick() {
			this.MetroWindow_CancelButton_Click();
		}

		private void MetroWindow_SaveButton_Click() {
			string ErrorMessage = "";
			if (this.ucToolkitEditor.Save(out ErrorMessage)) {
				// On a successful save, the cancel path closes the editor first, then the jobs of
				// the current machine are reloaded.
				this.MetroWindow_CancelButton_Click();

				this.toolkitList.Load(this.SelectedMachine, false);
			} else {
				((IMetroDialog)Window.GetWindow(this)).ShowMetroSimpleMessageDialog(ErrorMessage);
			}
		}

		private void MetroWindow_CancelButton_Click() {
			this.GetMetroSaveCancelButtons().ReleaseSaveCancelButtons();
			this.grdRoot.Visibility = System.Windows.Visibility.Visible;
			this.grdToolkitEditor.Visibility = System.Windows.Visibility.Collapsed;
			this._MPContainer.ShowBackButton = false;
			// Restores the header and buttons that the edit handler changed, in the reverse of
			// that handler's setup.
			this._MPContainer.ShowForwardButton = this._IsShowingForwardButton;
			this._MPContainer.BackButtonClick -= _MPContainer_BackButtonClick;
			this.mcGeneral.Reload();
		}

		private void txtFilter_TextChanged(object sender, System.EventArgs e) {
			string TextToFind = this.txtFilter.Text;

			Regex Regex = null;
			if (TextToFind.Trim().Length > 0) {
				// Up to three characters, the trimmed text must match the start of the name, so
				// "ab" gives "(?i)^ab".
				Regex = new Regex("(?i)^" + System.Text.RegularExpressions.Regex.Escape(TextToFind.Trim()));
				if (TextToFind.Length > 3) {
					// Longer text matches anywhere, with words in order: "big lathe" escapes to
					// "big\ lathe" and becomes "(?i).*big.*lathe.*". The length test uses the
					// untrimmed text.
					Regex = new Regex("(?i).*" + System.Text.RegularExpressions.Regex.Escape(TextToFind).Replace("\\ ", ".*") + ".*");
				}
			}

			// Empty or whitespace-only text restores the full list, and the return skips the
			// selected-machine check.
			if (Regex == null) {
				this.itCtlMachines.ItemsSource = this._MachinesSource;
				return;
			} else {
				//Hacer que el panel abarque el ancho que tenia anteriormente. 
				this.PART_ColumnItems.MinWidth = this.PART_ColumnItems.ActualWidth;
				this.itCtlMachines.ItemsSource = this._MachinesSource.Where(machine => Regex.IsMatch(machine.Name)).ToArray();
			}

			// If the filter hides the selected machine, the selection is dropped just as if its
			// panel had been unchecked.
			if (this.SelectedMachine != null && !((Machine[])this.itCtlMachines.ItemsSource).Contains(this.SelectedMachine)) {
				if (this.toolkitList.FilterByMachine) {
					this.toolkitList.Clear();
				}
				this._LastItemChecked = null;
				this.OnMachineUnselected();
			}
		}

		public void FilterToolkitsByMachine(bool filter) {
			this.toolkitList.FilterByMachine = filter;
			// Reloads the jobs for the current machine, which may be null if none is selected.
			this.toolkitList.Load(this.SelectedMachine, true);
		}

		public void EditCurrentToolkit() {
			// Runs the same path as the list's edit button, so it opens the editor for the list's
			// selected job.
			this.toolkitList.OnEditButtonClick();
		}
		#endregion

	}


}
