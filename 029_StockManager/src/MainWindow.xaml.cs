/*
 * Manages a stock catalogue in one window: it loads every stock on a background thread, orders
 * each copy right after its source, and shows the list in a data grid filtered by stock type, unit
 * system, material and search text. When ObtavexChild is true the window becomes a single-select
 * picker that ranks stocks against the current part's dimensions and hides all editing UI.
 * Window_Loaded wires the filter toggles and starts LoadDataGrid, which either passes arStock to
 * FilterGridItems or gives it straight to the grid through the dispatcher. Every change to the
 * grid's items recomputes which columns are visible and reselects ItemToSelect, the stock
 * remembered across reloads. Selecting a row loads it into the editor control, and add, copy,
 * delete and save each reload the grid synchronously on the UI thread.
 */
using MahApps.Metro;
using StockManager.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Threading;
using System.Windows.Media.Imaging;
using DALNETRA;
using RalmeVia;
using MidaTra;
using MidaTra.Obtavex;
using ValriRix;
using PDINet;
using WPFLoader;

namespace StockManager
{
	public partial class MainWindow : Window, IHandleOverlayGrid, IObtavexDialog
	{
		#region [ Global enums ]
		#endregion

		#region [ Fields ]

		#region [ Static ]
		#endregion

		#region [ Private ]

		#region [ Collections ]

		/// <summary>
		/// Full ordered stock list from the last LoadDataGrid; every filter pass starts from it,
		/// and ranking writes RecommendationIndex onto its elements.
		/// </summary>
		private Stock[] arStock;

		/// <summary>
		/// Type toggles; each CommandParameter holds a stock type ID, which the save path matches
		/// to re-check the saved stock's type.
		/// </summary>
		private ToggleButton[] listFilterByStockType;
		/// <summary>
		/// Unit toggles; the save path finds them by CommandParameter "1" and "0".
		/// </summary>
		private ToggleButton[] listFilterByMetricSystem;

		#endregion

		#region [ Objects ]

		/// <summary>
		/// Stock to reselect after a reload or filter change; it is matched by ID rather than by
		/// reference, and it is also the target when a refused discard rolls the selection back.
		/// </summary>
		private Stock ItemToSelect;

		#endregion

		#region [ Booleans ]

		/// <summary>
		/// True while Window_Loaded runs; it keeps dtgStocks_SelectionChanged from asking to
		/// discard changes during setup.
		/// </summary>
		private bool _IsLoading;
		/// <summary>
		/// Switches the window into picker mode: single selection, ranking by solid parameters, no
		/// editing panels, and host start and finish notifications.
		/// </summary>
		public bool ObtavexChild { get; set; }

		#endregion

		/// <summary>
		/// Default view over the grid's items; its CollectionChanged drives column visibility and
		/// reselection, and ranking adds grouping by RecommendationIndex to it.
		/// </summary>
		private System.Windows.Data.CollectionView cvStock;

		#endregion

		#region [ Protected ]
		#endregion

		#region [ Public ]
		#endregion

		#endregion

		#region [ Properties ]
		#endregion

		#region [ Constructors ]

		public MainWindow()
		{
			// Language is configured before InitializeComponent, so the controls are built after
			// that setting is in place.
			LanguageUtils.ConfigureLanguage();

			InitializeComponent();

			// Must come after InitializeComponent, because dtgStocks only exists once the XAML has
			// been loaded.
			cvStock = CollectionViewSource.GetDefaultView(dtgStocks.Items) as CollectionView;
			((System.Collections.Specialized.INotifyCollectionChanged)cvStock).CollectionChanged += dtgStock_CollectionChanged;
		}

		#endregion

		#region [ Methods ]

		#region [ Static ]
		#endregion

		#region [ Private ]

		/// <summary>
		/// Chooses the solid: with exactly one solid it takes the selected solid number, with
		/// several it asks the user, and with none it stays 0. Returns false when
		/// StockUtils.CheckExistingStock reports existing stock for that solid, and true otherwise.
		/// </summary>
		public bool InitDialog()
		{
			//Window won't be displayed on the taskbar
			this.ShowInTaskbar = false;

			int iSelectedSolid = 0;
			if (DALNETRA.Methods.GetNumberOfSolids() == 1)
			{
				iSelectedSolid = DALNETRA.Methods.GetSelectedSolidNumber();
			}
			else if (DALNETRA.Methods.GetNumberOfSolids() > 1)
			{
				iSelectedSolid = DALNETRA.Methods.AskForSolidComponent();
			}

			// A non-positive solid number is passed on as 0; for example, -1 becomes 0.
			this.ucPopupStockPicker.CurrentPart = WMTPart.GetCurrentPart(iSelectedSolid > 0 ? iSelectedSolid : 0);

            //First verify if stock exists
            if (StockUtils.CheckExistingStock(this.ucPopupStockPicker.StocksToBeDeleted, iSelectedSolid))
            {
                return false;
            }

			return true;
		}

		#region [ Window Designer Methods ]

		private void grdTitle_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			// A drag starts only when no caption button is being pressed, so pressing close,
			// minimize or help inside the title grid doesn't move the window.
			if (!ClosePressed && !MinimizePressed && !btnHelp.IsPressed)
			{
				DragMove();
			}
		}

		private void btnClose_MouseEnter(object sender, MouseEventArgs e)
		{
			btnClose.Fill = SystemColors.ControlLightBrush;
		}

		private void btnClose_MouseLeave(object sender, MouseEventArgs e)
		{
			btnClose.Fill = SystemColors.ControlDarkBrush;
		}

		/// <summary>
		/// Set on mouse down and required on mouse up, so a release that began outside the close
		/// button doesn't close the window.
		/// </summary>
		private bool ClosePressed = false;
		private void btnClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			ClosePressed = true;
		}

		private void btnClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			if (ClosePressed)
			{
				ClosePressed = false;
				// Closes only if the editor agrees to discard, or has no, unsaved changes.
				if (ucStockSettings1.AskDiscardChanges(true))
				{
					Close();
				}
			}
		}

		private void btnMinimize_MouseEnter(object sender, MouseEventArgs e)
		{
			btnMinimize.Fill = SystemColors.ControlLightBrush;
		}

		private void btnMinimize_MouseLeave(object sender, MouseEventArgs e)
		{
			btnMinimize.Fill = SystemColors.ControlDarkBrush;
		}

		/// <summary>
		/// Same press-then-release rule as ClosePressed, for minimizing.
		/// </summary>
		private bool MinimizePressed = false;
		private void btnMinimize_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			MinimizePressed = true;
		}

		private void btnMinimize_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			if (MinimizePressed)
			{
				MinimizePressed = false;
				WindowState = WindowState.Minimized;
			}
		}

		#endregion [ Window Designer Methods ]

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
            _IsLoading = true;

            string strDBError;
            // A failed connection check only shows the error; loading continues anyway.
            if (!WMTDatabase.CheckConnection(out strDBError))
                MessageBox.Show(strDBError);

			// Edit buttons stay hidden until the editor raises DataChanged.
			this.grdEditButtons.Visibility = Visibility.Hidden;

			ucStockSettings.LoadMaterialComboBox(cmbMaterial, true);

			listFilterByStockType = new ToggleButton[] { tbnListCylinder, tbnListTube, tbnListBlock, tbnListPolygon, tbnListSolid };
			listFilterByMetricSystem = new ToggleButton[] { tbnMetric, tbnInches };
			// The type, unit and solid-parameter toggles and the material turn the grid's filter on;
			// each change sets IsFiltering again, which raises the grid's Filter event.
			MultiBinding mbFiltering = new MultiBinding { Converter = new RalmeVia.Converters.MultiBoolConverter() };
			foreach (ToggleButton tgb in listFilterByStockType.Concat(listFilterByMetricSystem).Concat(new ToggleButton[] { chkFilterUsingSolidParams }))
				mbFiltering.Bindings.Add(new Binding("IsChecked") { Source = tgb });
			// The material selection joins the toggles in the filtering binding; the converter
			// judges whether the combobox is null or default.
			mbFiltering.Bindings.Add(new Binding("SelectedValue") { Source = cmbMaterial, Converter = new RalmeVia.Converters.ComboBoxIsNullOrDefaultConverter(), ConverterParameter = new object[] { 0, false } });
			dalnetraDtg.SetBinding(WMTDataGrid.IsFilteringProperty, mbFiltering);

			// Picker mode: single selection, row details for the selected row, solid-parameter
			// filtering on, and the settings, split and bottom panels hidden.
			if (ObtavexChild)
			{
				btnMinimize.Visibility = Visibility.Collapsed;
				dtgStocks.SelectionMode = DataGridSelectionMode.Single;

				// Paired with IntfaceInterop.CommandFinish in Window_Closed.
				IntfaceInterop.CommandStartup(IntfaceInterop.WorkflowCommandIds.StockDatabase);

				this.chkFilterUsingSolidParams.Visibility = Visibility.Visible;
				this.chkFilterUsingSolidParams.IsChecked = true;
				dtgStocks.RowDetailsVisibilityMode = DataGridRowDetailsVisibilityMode.VisibleWhenSelected;

				grdSettings.Visibility = Visibility.Collapsed;
				grdSettingsBar.Visibility = Visibility.Collapsed;

				this.dalnetraDtg.ShowAddButton = false;
				this.dalnetraDtg.ShowCopyButton = false;
				this.dalnetraDtg.ShowDeleteButton = false;

				this.grdBottomPanel.Visibility = Visibility.Collapsed;

				grdSplit.Visibility = Visibility.Collapsed;

				// The top panel takes the whole height of grdGeneral, since the bottom panel is
				// collapsed.
				this.rDefTopPanel.Height = new GridLength(grdGeneral.ActualHeight, GridUnitType.Pixel);

                //Update current select material in the Stock combobox
                string materialName = EdgeKrnlInterop.GetSelectedMidaniaMaterial();
                if (!string.IsNullOrWhiteSpace(materialName))
                {
                    // Picks the material with exactly the host's material name; with no match
                    // FirstOrDefault gives null, which clears the selection.
                    cmbMaterial.SelectedItem = ((Material[])cmbMaterial.ItemsSource).Where(m => m.Name == materialName).FirstOrDefault();
                }
			}

			// Watches grdGeneral's ActualHeight. In normal mode each panel's MaxHeight leaves room
			// for the other's MinHeight; for example, height 600 with bottom MinHeight 150 gives
			// the top panel MaxHeight 450. In picker mode the top row simply follows the full
			// height.
			System.ComponentModel.DependencyPropertyDescriptor descriptor = System.ComponentModel.DependencyPropertyDescriptor.FromProperty(Grid.ActualHeightProperty, typeof(Grid));
			EventHandler heightChanged = delegate(object sender2, EventArgs e2) {
				if (!ObtavexChild)
				{
					this.rDefTopPanel.MaxHeight = grdGeneral.ActualHeight - rDefBottomPanel.MinHeight;
					this.rDefBottomPanel.MaxHeight = grdGeneral.ActualHeight - rDefTopPanel.MinHeight;
				}
				else
				{
					this.rDefTopPanel.Height = new GridLength(grdGeneral.ActualHeight, GridUnitType.Pixel);
				}
			};
			descriptor.AddValueChanged(grdGeneral, heightChanged);

			// Applied once now, because the handler only fires on later height changes.
			if (!ObtavexChild)
			{
				this.rDefTopPanel.MaxHeight = grdGeneral.ActualHeight - rDefBottomPanel.MinHeight;
				this.rDefBottomPanel.MaxHeight = grdGeneral.ActualHeight - rDefTopPanel.MinHeight;
			}

			// Runs on a new thread, so Window_Loaded returns before the grid has data.
			LoadDataGridAsync();

            _IsLoading = false;
		}

		/// <summary>
		/// Normal mode only: hides the editor and, behind the overlay, offers to add the first
		/// stock.
		/// </summary>
		private void HandleEmptyDatabase()
		{
			//If obtavex is opened just return
			if (ObtavexChild)
			{
				return;
			}

			ucStockSettings1.Visibility = Visibility.Hidden;

			this.ShowOverlayGrid();
			if (ModalDialogWindow.ShowModalDialog(this, Properties.Resources.STOCK_EMPTY_DATABASE, RalmeVia.Properties.Resources.YES, RalmeVia.Properties.Resources.NO))
			{
				dalnetraDtg_Add();
			}
			// dalnetraDtg_Add already hides the overlay itself, so this only acts if the overlay
			// is still showing.
			if (this.loadingGrid.Visibility != System.Windows.Visibility.Hidden)
			{
				this.HideOverlayGrid();
			}
		}

		private void LoadDataGridAsync()
		{
			// The thread calls LoadDataGrid(true), which routes every UI change through the
			// dispatcher.
			new Thread(() => LoadDataGrid(true)).Start();
		}

		public void LoadDataGrid(bool IsAsync)
		{
			// Invoke blocks until the overlay is shown, so it is visible before the database read
			// starts.
			Dispatcher.Invoke(new Action(() => this.ShowOverlayGrid()));

			List<Stock> arrayToReturn = new List<Stock>();
			List<Stock> arrayToReturnCopies = new List<Stock>();
			// Sorted by type ID, then name; originals and copies are split so each copy can be
			// placed after its source.
			foreach (Stock stock in MidaTra.Stock.GetStocks().OrderBy(s => s.Type.ID).ThenBy(s => s.Name))
			{
				if (stock.IsCopy)
				{
					arrayToReturnCopies.Add(stock);
				}
				else
				{
					arrayToReturn.Add(stock);
				}
			}


			// Iterates a snapshot because InsertRange changes arrayToReturn. Example: originals A,
			// B and copies of A with IDs 7 and 5 become A, copy 5, copy 7, B.
			foreach (Stock objStock in arrayToReturn.ToArray())
			{
				Stock[] arCopies = arrayToReturnCopies.Where(s => s.IsCopyOf(objStock)).OrderBy(s => s.ID).ToArray();
				arrayToReturn.InsertRange(arrayToReturn.IndexOf(objStock) + 1, arCopies);
				// Placed copies are removed, so each copy is inserted once and only copies with no
				// matching source are left.
				arrayToReturnCopies.RemoveAll(s => arCopies.Contains(s));
			}

			if (arrayToReturnCopies.Count > 0)
			{
				// Copies with no source in the list go to the end, in type-then-name order.
				arrayToReturn.AddRange(arrayToReturnCopies);
			}

			arStock = arrayToReturn.ToArray();

			// An empty database clears the grid and returns early, before the HideOverlayGrid call
			// at the end; HandleEmptyDatabase hides the overlay instead.
			if (arStock == null || arStock.Length == 0)
			{
				if (IsAsync)
				{
					this.dtgStocks.Dispatcher.BeginInvoke(new Action(() =>
					{
						this.dtgStocks.ItemsSource = null;
						this.HandleEmptyDatabase();
					}));
				}
				else
				{
					this.dtgStocks.ItemsSource = null;
					this.HandleEmptyDatabase();
				}

				return;
			}

			// With filters active, FilterGridItems sets ItemsSource; otherwise the whole list is
			// shown.
			if (dalnetraDtg.IsFiltering)
			{
				FilterGridItems(IsAsync, dalnetraDtg.IsFiltering);
			}
			else
			{
				if (IsAsync)
				{
					this.dtgStocks.Dispatcher.BeginInvoke(new Action(() =>
					{
						this.dtgStocks.ItemsSource = this.arStock;
					}));
				}
				else
				{
					this.dtgStocks.ItemsSource = this.arStock;
				}
			}

			Dispatcher.Invoke(new Action(() => this.HideOverlayGrid()));
		}

		internal static BitmapImage GetStockImage(int StockTypeId, SelectedField selectedField = SelectedField.NOTHING)
		{
			// Builds the resource key; for example, type 3 with a field whose numeric value is 2
			// gives StockType_3_2.png, and a field value of 0 gives StockType_3.png.
			string key = "StockType_" + StockTypeId.ToString();
			if (selectedField != 0)
			{
				key += "_" + ((int)selectedField).ToString();
			}

			BitmapImage image =
				new BitmapImage(new Uri(string.Format("pack://application:,,,/StockManager;component/StockImages/{0}.png", key),
								  UriKind.Absolute));
			// A frozen BitmapImage is read-only and can be used from any thread.
			image.Freeze();

			return image;
		}

		private void FilterGridItems(bool IsAsync, bool isToFilter)
		{
			if (this.arStock == null || this.arStock.Length == 0)
			{
				return;
			}

			// Starts from the full list, or from the ranked and sorted list when picker ranking
			// applies.
			Stock[] StocksToBeFiltered = FilterStockUsingObtavexParameters(isToFilter);

			ToggleButton[] arToggleButtons = new ToggleButton[] { tbnListCylinder, tbnListTube, tbnListBlock, tbnListPolygon, tbnListSolid };
			int[] arFilterTypeId = { };
			bool bFilterUsingSolidParams = false;
			string strSearch = "";
			bool metric = false;
			bool inches = false;
			Material material = null;

			if (IsAsync)
			{
				// When called from the background thread, control state is read inside a blocking
				// Invoke, so the values are set before filtering continues.
				Dispatcher.Invoke(new Action(() =>
				{
					arFilterTypeId = arToggleButtons
						.Where(objToggleBtn => objToggleBtn.IsChecked.Value)
						.Select(objToggleBtn =>
								Convert.ToInt32(objToggleBtn.CommandParameter.ToString())
							).ToArray();

					bFilterUsingSolidParams = this.chkFilterUsingSolidParams.IsChecked.Value;
					strSearch = dalnetraDtg.FilterString;

					// A null IsChecked counts as unchecked.
					metric = this.tbnMetric.IsChecked.GetValueOrDefault() && this.tbnMetric.IsChecked.HasValue;
					inches = this.tbnInches.IsChecked.GetValueOrDefault() && this.tbnInches.IsChecked.HasValue;

					material = (Material)this.cmbMaterial.SelectedItem;
				}));
			}
			else
			{
				arFilterTypeId = arToggleButtons
					.Where(objToggleBtn => objToggleBtn.IsChecked.Value)
					.Select(objToggleBtn =>
							Convert.ToInt32(objToggleBtn.CommandParameter.ToString())
						).ToArray();

				bFilterUsingSolidParams = chkFilterUsingSolidParams.IsChecked.Value;
				strSearch = dalnetraDtg.FilterString;

				metric = tbnMetric.IsChecked.GetValueOrDefault() && tbnMetric.IsChecked.HasValue;
				inches = tbnInches.IsChecked.GetValueOrDefault() && tbnInches.IsChecked.HasValue;

				material = (Material)this.cmbMaterial.SelectedItem;
			}

			// Type filtering applies only when isToFilter is true and at least one type is
			// checked; the unit, material and search filters below apply whatever isToFilter is.
			if (arFilterTypeId.Length > 0)
			{
				if (isToFilter)
				{
					StocksToBeFiltered = StocksToBeFiltered
						.Where(objStock => arFilterTypeId.Contains(objStock.Type.ID))
						.ToArray();
				}
			}

			if (metric || inches)
			{
				StocksToBeFiltered = StocksToBeFiltered.Where(objStock => objStock.MatchUnitSystem(metric, inches)).ToArray();
			}

			//Filter material
			if (material != null && material.ID > 0)
			{
				StocksToBeFiltered = StocksToBeFiltered
					.Where(objStock => objStock.Material.ID == material.ID)
					.ToArray();
			}

			//Filter by search
			if (!string.IsNullOrWhiteSpace(strSearch))
			{
				// The search is trimmed, lowercased and escaped; Regex.Escape turns each space
				// into "\ ", which becomes ".*", so words must appear in order with anything
				// between them. For example, "steel bar" matches "steel round bar" but not "bar
				// steel"; either the name or the material name may match.
				Regex filter = new Regex(".*" + Regex.Escape(strSearch.Trim().ToLower()).Replace("\\ ", ".*") + ".*");
				StocksToBeFiltered = StocksToBeFiltered.Where(
					stock => filter.IsMatch(stock.Name.ToLower())
						|| filter.IsMatch(stock.Material.Name.ToLower()))
						.ToArray();
			}

			if (IsAsync)
			{
				this.dtgStocks.Dispatcher.BeginInvoke(new Action(() =>
				{
					this.dtgStocks.ItemsSource = StocksToBeFiltered;
				}));
			}
			else
			{
				this.dtgStocks.ItemsSource = StocksToBeFiltered;
			}

		}

		/// <summary>
		/// Type IDs in the order their toggles were checked; unchecking removes one, and the last
		/// entry is the default type offered for a new stock.
		/// </summary>
		private List<int> lstTypeFilterOrder = new List<int>();
		/// <summary>
		/// Set when the code itself restores the selection after the user refuses to discard
		/// changes, so that the resulting SelectionChanged is skipped once.
		/// </summary>
		bool _SelectingBecauseUserdoesntWantDiscardChanges = false;
		private void dtgStocks_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Visible edit buttons mean the editor holds unsaved changes.
			if (grdEditButtons.Visibility == Visibility.Visible && !_IsLoading)
			{
				if (_SelectingBecauseUserdoesntWantDiscardChanges)
				{
					_SelectingBecauseUserdoesntWantDiscardChanges = false;
					return;
				}

				if (!ucStockSettings1.AskDiscardChanges(true))
				{
					int selectedIndexSelectedStock = -1;
					if (ItemToSelect != null)
					{
						Stock[] stocks = (Stock[])dtgStocks.ItemsSource;
						Stock stockToSelect = stocks.Where(stock => stock.ID == ItemToSelect.ID).FirstOrDefault();
						selectedIndexSelectedStock = Array.IndexOf(stocks, stockToSelect);
					}

					// Deferred so the current selection change finishes first. The index is -1
					// when ItemToSelect is null or not in the grid, which clears the selection.
					dtgStocks.Dispatcher.BeginInvoke(
						new Action(() =>
							{
								_SelectingBecauseUserdoesntWantDiscardChanges = true;
								dtgStocks.SelectedIndex = selectedIndexSelectedStock;
							}
						)
					);

					return;
				}
			}

			this.grdEditButtons.Visibility = Visibility.Collapsed;

			this.ucStockSettings1.Visibility = Visibility.Hidden;

			// The editor is loaded only when exactly one row is selected; with several rows or
			// none it stays hidden.
			if (dtgStocks.SelectedItems.Count == 1)
			{
				ucStockSettings1.LoadControls((Stock)dtgStocks.SelectedItem, this);
				this.ucStockSettings1.Visibility = Visibility.Visible;

				ItemToSelect = (Stock)dtgStocks.SelectedItem;
			}
		}

		private void ucStockSettings_DataChanged()
		{
			// Marks unsaved changes, which dtgStocks_SelectionChanged and close check for.
			this.grdEditButtons.Visibility = Visibility.Visible;
		}

		/// <summary>
		/// Filters a stock array using the current solid parameters
		/// </summary>
		private Stock[] FilterStockUsingObtavexParameters(bool filter)
		{
			bool FilterUsingSolidParameters = false;
			// Read through the dispatcher because this can run on the loading thread.
			Dispatcher.Invoke(new Action(() => FilterUsingSolidParameters = chkFilterUsingSolidParams.IsChecked.Value));

			// Without ranking: grouping is cleared, every index is reset to 0, and arStock is
			// returned unchanged.
			if (!ObtavexChild || !FilterUsingSolidParameters || !filter)
			{
				Dispatcher.Invoke(new Action(() => cvStock.GroupDescriptions.Clear()));
				foreach (Stock stock in arStock)
				{
					stock.RecommendationIndex = 0;
				}
				return arStock;
			}

			//then loop all stocks
			foreach (Stock stock in this.arStock)
			{
				// Each ratio is stock dimension over part dimension, so a value below 1 means the
				// stock is smaller than the part in that direction.
				double[] relativeStockSize = null;
				//first check if it's a model
				if (this.ucPopupStockPicker.CurrentPart.Environment == DisciplineEnvironment.Mould)
				{
					//so... get the stock type
					switch (stock.Type.ID)
					{
						// In the mould environment tubes fall here, leaving relativeStockSize
						// null, which ranks them 3.
						default:
							break;
						case 1://Cylinder
						case 4://Polygon
							//We make two divisions. One regarding the diameter and another regarding the height
							relativeStockSize = new double[2];
							// Both sides are double, so a zero part dimension gives
							// infinity, which ranks as oversized rather than throwing.
							relativeStockSize[0] = stock.ExternalDiameterInMillimetres / this.ucPopupStockPicker.CurrentPart.Diameter;
							relativeStockSize[1] = stock.Length.ValueInMillimetres / this.ucPopupStockPicker.CurrentPart.Height;
							break;
						case 3://Block
							//We make three divisions. One regarding the length, another regarding de width an another regarding the height
							relativeStockSize = new double[3];
							relativeStockSize[0] = stock.Length.ValueInMillimetres / this.ucPopupStockPicker.CurrentPart.Length;
							relativeStockSize[1] = stock.Width.ValueInMillimetres / this.ucPopupStockPicker.CurrentPart.Width;
							relativeStockSize[2] = stock.Height.ValueInMillimetres / this.ucPopupStockPicker.CurrentPart.Height;
							break;
						// Solid stocks always rank 4, after every other group.
						case 5://Solid
							stock.RecommendationIndex = 4;
							continue;
					}
				}
				else
				{
					//so... get the stock type
					switch (stock.Type.ID)
					{
						case 1://Cylinder
						case 4://Polygon
							//We make two divisions. One regarding the diameter and another regarding the height
							relativeStockSize = new double[2];
							relativeStockSize[0] = stock.ExternalDiameterInMillimetres / this.ucPopupStockPicker.CurrentPart.Diameter;
							relativeStockSize[1] = stock.Length.ValueInMillimetres / this.ucPopupStockPicker.CurrentPart.Length;
							break;
						case 2://Tube
							//We make three divisions. One regarding the diameter, another regarding the internaldiameter and another a regarding the length
							relativeStockSize = new double[3];
							relativeStockSize[0] = stock.ExternalDiameterInMillimetres / this.ucPopupStockPicker.CurrentPart.Diameter;
							// Inverted on purpose, part hole over stock bore: a bore smaller than
							// the part's hole gives a value above 1, like the other dimensions.
							relativeStockSize[1] = this.ucPopupStockPicker.CurrentPart.InternalHoleDiameter / stock.InternalDiameter.ValueInMillimetres;
							relativeStockSize[2] = stock.Length.ValueInMillimetres / this.ucPopupStockPicker.CurrentPart.Length;
							break;
						case 5://Solid
							stock.RecommendationIndex = 4;
							continue;
					}
				}

				if (relativeStockSize != null && relativeStockSize.Length > 0)
				{
					// Rank 1 when every ratio is above 1.03, that is, more than 3% larger. Rank 2
					// when none is below 1 but one is within the 3% margin. Rank 3 when any
					// dimension is smaller. Example: ratios 1.10 and 1.02 give 2, and 1.10 and
					// 0.95 give 3.
					int iSmallStock = relativeStockSize.Where(d => d <= 1.03).Count();
					if (iSmallStock == 0)
					{
						stock.RecommendationIndex = 1;
					}
					else
					{
						int iBigStock = relativeStockSize.Where(d => d < 1).Count();
						if (iBigStock == 0)
						{
							stock.RecommendationIndex = 2;
						}
						else
						{
							stock.RecommendationIndex = 3;
						}
					}
				}
				else
				{
					stock.RecommendationIndex = 3;
				}
			}

			Dispatcher.Invoke(new Action(() =>
			{
				// Grouping by RecommendationIndex is added only once, so repeated filtering
				// doesn't stack groups.
				if (this.arStock.Length > 0 && cvStock.GroupDescriptions.Count == 0)
				{
					cvStock.GroupDescriptions.Add(new PropertyGroupDescription("RecommendationIndex"));
				}
			}));

			// OrderBy is stable, so type-then-name order, with copies after their sources, is kept
			// within each rank.
			return this.arStock.OrderBy(s => s.RecommendationIndex).ToArray();
		}

		private void chkFilterUsingSolidParams_Click(object sender, RoutedEventArgs e)
		{
			if (dtgStocks.SelectedItem != null)
			{
				// Remembers the selection before the filter change, so HandleSelectedStock can
				// restore it.
				ItemToSelect = (Stock)dtgStocks.SelectedItem;
			}
		}

		public void ShowOverlayGrid()
		{
			// Calls from another thread are re-run synchronously on the UI thread, so either
			// thread may use the overlay.
			if (System.Threading.Thread.CurrentThread != this.Dispatcher.Thread)
			{
				this.Dispatcher.Invoke(new Action(() => this.ShowOverlayGrid()));
				return;
			}

			this.loadingGrid.Visibility = Visibility.Visible;
		}

		public void HideOverlayGrid()
		{
			if (System.Threading.Thread.CurrentThread != this.Dispatcher.Thread)
			{
				this.Dispatcher.Invoke(new Action(() => this.HideOverlayGrid()));
				return;
			}

			this.loadingGrid.Visibility = Visibility.Hidden;
		}

		internal void HandleDatagridColumnsVisibility(Stock stock)
		{
			// Once Visible, a column stays Visible. Since HandleDatagridColumnsColumns first
			// resets all columns to Hidden, a column ends up shown when at least one listed stock
			// has a value for it. Indices 2 to 9 follow the XAML column order.
			dtgStocks.Columns[2].Visibility = dtgStocks.Columns[2].Visibility == Visibility.Hidden && String.IsNullOrWhiteSpace(stock.ExternalDiameter.Description) ? Visibility.Hidden : Visibility.Visible;
			dtgStocks.Columns[3].Visibility = dtgStocks.Columns[3].Visibility == Visibility.Hidden && String.IsNullOrWhiteSpace(stock.InternalDiameter.Description) ? Visibility.Hidden : Visibility.Visible;
			dtgStocks.Columns[4].Visibility = dtgStocks.Columns[4].Visibility == Visibility.Hidden && String.IsNullOrWhiteSpace(stock.Length.Description) ? Visibility.Hidden : Visibility.Visible;
			dtgStocks.Columns[5].Visibility = dtgStocks.Columns[5].Visibility == Visibility.Hidden && String.IsNullOrWhiteSpace(stock.Width.Description) ? Visibility.Hidden : Visibility.Visible;
			dtgStocks.Columns[6].Visibility = dtgStocks.Columns[6].Visibility == Visibility.Hidden && String.IsNullOrWhiteSpace(stock.Height.Description) ? Visibility.Hidden : Visibility.Visible;
			dtgStocks.Columns[7].Visibility = dtgStocks.Columns[7].Visibility == Visibility.Hidden && stock.NrSides == null ? Visibility.Hidden : Visibility.Visible;
			dtgStocks.Columns[8].Visibility = dtgStocks.Columns[8].Visibility == Visibility.Hidden && String.IsNullOrWhiteSpace(stock.SideSize.Description) ? Visibility.Hidden : Visibility.Visible;
			dtgStocks.Columns[9].Visibility = dtgStocks.Columns[9].Visibility == Visibility.Hidden && String.IsNullOrWhiteSpace(stock.ModelPath) ? Visibility.Hidden : Visibility.Visible;
		}

		private void ResetDatagridColumnsVisibility()
		{
			dtgStocks.Columns[2].Visibility = Visibility.Hidden;
			dtgStocks.Columns[3].Visibility = Visibility.Hidden;
			dtgStocks.Columns[4].Visibility = Visibility.Hidden;
			dtgStocks.Columns[5].Visibility = Visibility.Hidden;
			dtgStocks.Columns[6].Visibility = Visibility.Hidden;
			dtgStocks.Columns[7].Visibility = Visibility.Hidden;
			dtgStocks.Columns[8].Visibility = Visibility.Hidden;
			dtgStocks.Columns[9].Visibility = Visibility.Hidden;
		}

		private void dtgStock_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			HandleDatagridColumnsColumns();

			// ItemsSource is only ever set to Stock arrays or null in this class, so the cast
			// holds.
			if (this.dtgStocks.ItemsSource == null || ((Stock[])this.dtgStocks.ItemsSource).Length == 0)
			{
				this.ucStockSettings1.Visibility = Visibility.Hidden;
				return;
			}
			else
			{
				this.ucStockSettings1.Visibility = Visibility.Visible;
			}

			HandleSelectedStock();
		}

		public void HandleDatagridColumnsColumns()
		{
			//first reset
			ResetDatagridColumnsVisibility();

			//then calculate
			if (dtgStocks.ItemsSource == null)
			{
				return;
			}

			foreach (Stock stock in dtgStocks.ItemsSource)
			{
				HandleDatagridColumnsVisibility(stock);
			}
		}

		private void HandleSelectedStock()
		{
			// UpdateLayout after clearing lets the rows regenerate before the new index is set.
			dtgStocks.SelectedIndex = -1;
			dtgStocks.UpdateLayout();
			// In picker mode nothing is preselected, so the popup opens only when the user picks a
			// row.
			if (!ObtavexChild)
			{
				if (this.ItemToSelect != null)
				{
					Stock[] stocks = (Stock[])this.dtgStocks.ItemsSource;
					Stock higher = stocks.Where(s => s.ID == this.ItemToSelect.ID).FirstOrDefault();

					if (higher != null)
					{
						// Matched by ID; if the stock is gone, the first row is selected instead.
						this.dtgStocks.SelectedIndex = Array.IndexOf((Stock[])this.dtgStocks.ItemsSource, higher);
						return;
					}
				}

				this.dtgStocks.SelectedIndex = 0;

			}
		}

		private void ToggleButton_Click(object sender, RoutedEventArgs e)
		{
			if (dtgStocks.SelectedItem != null)
			{
				ItemToSelect = (Stock)dtgStocks.SelectedItem;
			}

			if (((ToggleButton)sender).IsChecked.Value)
			{
				// CommandParameter is the type ID, as in FilterGridItems.
				lstTypeFilterOrder.Add(Convert.ToInt32(((ToggleButton)sender).CommandParameter));
			}
			else
			{
				lstTypeFilterOrder.Remove(Convert.ToInt32(((ToggleButton)sender).CommandParameter));
			}
		}

		private void dalnetraDtg_Add()
		{
			this.ShowOverlayGrid();
			if (ucStockSettings1.AskDiscardChanges(false))
			{
				// A material list with a single entry is treated as having no usable materials.
				if (ucStockSettings1.cmbMaterialName.Items.Count == 1)
				{
					ModalDialogWindow.ShowModalDialog(this, Properties.Resources.STOCK_NO_MATERIAL_ERROR, RalmeVia.Properties.Resources.OK, "");
				}
				else
				{
					// Defaults to the last type checked, or 3 when none is.
					int typeID = lstTypeFilterOrder.Count == 0 ? 3 : lstTypeFilterOrder.Last();
					int stockTypeSelected;
					if ((stockTypeSelected = SelectStockTypeWindow.ShowSelectStockTypeWindow(this, typeID)) > 0)
					{
						ItemToSelect = null;
						// Clearing the selection fires SelectionChanged, which hides the editor,
						// so the blank stock is loaded and shown afterwards.
						dtgStocks.SelectedIndex = -1;
						ucStockSettings1.LoadControls(new Stock(), this, stockTypeSelected);
						grdEditButtons.Visibility = Visibility.Collapsed;
						ucStockSettings1.Visibility = Visibility.Visible;
					}
				}
			}
			this.HideOverlayGrid();
		}

		private void dalnetraDtg_Copy()
		{
			Stock[] stocks = new Stock[dtgStocks.SelectedItems.Count];
			// Copied into an array first, because reloading replaces the grid's items and
			// selection.
			dtgStocks.SelectedItems.CopyTo(stocks, 0);
			CopyStocks(stocks);
		}

		private void CopyStocks(Stock[] stocks)
		{
			if (stocks.Length > 0)
			{
				// Declared outside the loop so that afterwards it holds the last copy, which is
				// selected once the grid reloads.
				Stock objNewStock = new Stock();

				string message;
				foreach (Stock stock in stocks)
				{
					objNewStock = new Stock();
					objNewStock.Copy(stock, true);
					// The first failed add shows its message and stops the loop, and the grid is
					// not reloaded.
					if (!objNewStock.Add(out message))
					{
						MessageBox.Show(message);
						return;
					}
				}

				LoadDataGrid(false);

				// Found by case-insensitive name; null if the name isn't in the filtered list.
				ItemToSelect = ((Stock[])dtgStocks.ItemsSource).Where(s => s.Name.ToLower() == objNewStock.Name.ToLower()).FirstOrDefault();
				HandleSelectedStock();
				ucStockSettings1.LoadControls(ItemToSelect, this);
				grdEditButtons.Visibility = Visibility.Collapsed;
			}
		}

		private void dalnetraDtg_Delete()
		{
			Stock[] stocks = new Stock[dtgStocks.SelectedItems.Count];
			dtgStocks.SelectedItems.CopyTo(stocks, 0);
			DeleteStocks(stocks);
		}

		private void DeleteStocks(Stock[] stocks)
		{
			this.ShowOverlayGrid();
			if (ModalDialogWindow.ShowModalDialog(this, Properties.Resources.DELETE_DIALOG_MESSAGE, RalmeVia.Properties.Resources.YES, RalmeVia.Properties.Resources.NO))
			{
				string message;
				foreach (Stock stock in stocks)
				{
					// Failures are reported one stock at a time, and the loop continues with the
					// rest.
					if (!stock.Delete(out message))
					{
						MessageBox.Show(message);
					}
				}

				//Update the selected stock, because I'm unable to store the index where the next stock is set to
				//becouse the source changes as soon as you delete it from the db
				if (dtgStocks.Items.Count > 1)
				{
					// Taken from the old items before the reload: the row above the selection, or
					// the first row; for example, selected index 4 gives the item at 3.
					ItemToSelect = ((Stock[])dtgStocks.ItemsSource)[dtgStocks.SelectedIndex == 0 ? 0 : dtgStocks.SelectedIndex - 1];
				}

				LoadDataGrid(false);
			}
			this.HideOverlayGrid();
		}

		private void dalnetraDtg_Filter(bool filter)
		{
			if (dtgStocks.SelectedItem != null)
			{
				ItemToSelect = (Stock)dtgStocks.SelectedItem;
			}

			// Synchronous, since this handler runs on the UI thread.
			FilterGridItems(false, filter);
		}

		private void dtgStocks_LoadingRow(object sender, DataGridRowEventArgs e)
		{
			if (!ObtavexChild)
			{
				return;
			}

			// Picker mode only: selecting a row opens the stock popup, and unselecting closes it.
			e.Row.Selected += dtgStocksRow_Selected;
			e.Row.Unselected += dtgStocksRow_Unselected;
			e.Row.ContextMenu.Visibility = ObtavexChild ? Visibility.Hidden : Visibility.Visible;
		}

		private void dtgStocksRow_Unselected(object sender, RoutedEventArgs e)
		{
			//We need to remove the stock layout
			this.ucPopupStockPicker.Close();
		}

		private void dtgStocksRow_Selected(object sender, RoutedEventArgs e)
		{
			this.ucPopupStockPicker.LoadControl((Stock)((DataGridRow)sender).DataContext, (DataGridRow)sender);
			// When the popup closes, the grid selection is cleared, which lets the same row be
			// selected again.
			this.ucPopupStockPicker.PopupClosed += () =>
				{
					this.dtgStocks.SelectedIndex = -1;
				};
		}

		#region [ Settings Controls Methods ]

		private void btnSaveDelete_Click()
		{
			if (ucStockSettings1.Save())
			{
				//Select the saved stock
				int IDEditedStock = this.ucStockSettings1.EditedStock.ID;

				this.grdEditButtons.Visibility = Visibility.Hidden;

				// While filters are active, they are set to the saved stock's material, unit
				// system and type, so the saved stock stays in the filtered list.
				if (this.dalnetraDtg.IsFiltering)
				{
					int materialID = this.ucStockSettings1.EditedStock.Material.ID,
					stockTypeID = this.ucStockSettings1.EditedStock.Type.ID;

					this.cmbMaterial.SelectedValue = materialID;
					this.listFilterByMetricSystem.Where(tgb => tgb.CommandParameter.ToString() == "1").First().IsChecked = this.ucStockSettings1.EditedStock.MatchUnitSystem(true, false);
					this.listFilterByMetricSystem.Where(tgb => tgb.CommandParameter.ToString() == "0").First().IsChecked = this.ucStockSettings1.EditedStock.MatchUnitSystem(false, true);

					this.listFilterByStockType.Where(tgb => tgb.CommandParameter.ToString() == stockTypeID.ToString()).First().IsChecked = true;
				}

				LoadDataGrid(false);

				Stock higher = ((Stock[])this.dtgStocks.ItemsSource).Where(s => s.ID == IDEditedStock).FirstOrDefault();
				// Gives index -1, and so no selection, if the saved stock is not in the list.
				this.dtgStocks.SelectedIndex = Array.IndexOf((Stock[])this.dtgStocks.ItemsSource, higher);
				if (higher != null)
				{
					this.dtgStocks.ScrollIntoView(higher);
				}
			}
		}

		private void btnCancelEdit_Click()
		{
			// Edit buttons are hidden only if the editor accepts the cancel.
			if (ucStockSettings1.Cancel())
			{
				this.grdEditButtons.Visibility = Visibility.Hidden;
			}
		}

		#endregion [ Settings Controls Methods ]

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Escape closes only the picker window; the key still reaches the base handler.
			if (e.Key == Key.Escape && ObtavexChild)
			{
				this.Close();
			}
			base.OnKeyDown(e);
		}

		private void Window_Closed(object sender, EventArgs e)
		{
			if (ObtavexChild)
			{
				// Picker teardown: removes the stock preview, reports the end of the command to
				// the host started in Window_Loaded, and saves user settings.
				this.ucPopupStockPicker.RemoveStockPreview();

				// Placeholder: the host's GoToWorkflow end code is not in the tree; DONE stands for it.
				IntfaceInterop.CommandFinish(EndCode.DONE);

				Settings.Default.Save();
			}
		}
		#endregion

		public override void OnApplyTemplate()
		{
			// Skipped in the designer, where the scaling and positioning helpers aren't needed.
			if (DesignerProperties.GetIsInDesignMode(this))
			{
				return;
			}
			WindowsHelper.ScaleElement(this, true);
			if (ObtavexChild)
			{
				// In picker mode the window is placed by WindowsHelper.PutWindowAtObtavexLeft.
				WindowsHelper.PutWindowAtObtavexLeft(this);
			}
			base.OnApplyTemplate();
		}

		#region [ Context Menu ]

		private void ContextCopy_Click(object sender, RoutedEventArgs e)
		{
			// The context menu uses the same copy path as the grid's copy action.
			dalnetraDtg_Copy();
		}

		private void ContextDelete_Click(object sender, RoutedEventArgs e)
		{
			// The context menu uses the same confirmation and delete path as the grid's delete
			// action.
			dalnetraDtg_Delete();
		}

		#endregion [ Context Menu ]

		#endregion

		#region[ Enums ]


		#endregion [ Enums ]

		#region [ Events ]

		#region [ Events Handlers ]
		#endregion

		#endregion

	}
}
