/*
 * Lets the user set tool-search criteria for one tool type and hands them back as a ToolFilters
 * object. ShowDialog records the type and shows only the filter groups for that type. It then
 * centres and fades the window in, rebinds IsAdvancedFiltering to the visible inputs and shows it
 * modally. The Filter getter rebuilds its criteria from the controls on every read, so callers get
 * the current screen state. HideDialog raises OnHide first, then fades the window out and hides it
 * rather than closing it, so the same instance and its inputs can be shown again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using RalmeVia;
using RalmeVia.Converters;
using MidaTra;
using MidaTra.Tools;

namespace ToolkitManager
{
	public partial class ToolFiltersWindow : Window
	{
		/// <summary>
		/// Defaults to false. ShowDialog replaces its value with a MultiBinding over the visible
		/// filter inputs, so it reflects whether any of them is set.
		/// </summary>
		public static readonly DependencyProperty IsAdvancedFilteringProperty = DependencyProperty.Register("IsAdvancedFiltering", typeof(bool), typeof(ToolFiltersWindow), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>
		/// Parameterless callback type for OnHide.
		/// </summary>
		public delegate void WindowDelegate();

		/// <summary>
		/// Filter-group containers shown for mill tools; HandleControlsVisibility collapses every
		/// other child of stpFilters.
		/// </summary>
		private UIElement[] MillModifiers;
		private UIElement[] TurnModifiers;
		private UIElement[] HoleModifiers;
		private ToolTypes SelectedType;
		private ToolFilters _Filter;
		/// <summary>
		/// Inputs whose state BuildFilteringBinding watches; only those visible when the dialog
		/// opens are bound.
		/// </summary>
		public UIElement[] WindowControls;

		public bool IsAdvancedFiltering
		{
			get
			{
				bool isFiltering = false;
				// Dispatcher.Invoke runs the read synchronously on the window's thread, so the
				// getter can also be used from other threads.
				base.Dispatcher.Invoke(new Action(delegate
				{
					isFiltering = (bool)base.GetValue(ToolFiltersWindow.IsAdvancedFilteringProperty);
				}), new object[0]);
				return isFiltering;
			}
			set
			{
				base.SetValue(ToolFiltersWindow.IsAdvancedFilteringProperty, value);
			}
		}
		public event ToolFiltersWindow.WindowDelegate OnHide;
		/// <summary>
		/// Reading this overwrites _Filter's criteria with the current control values. Any matching
		/// fields in a value passed to the setter last only until the next read.
		/// </summary>
		public ToolFilters Filter
		{
			get
			{
				this.GetFilters(ref this._Filter);
				return this._Filter;
			}
			set
			{
				this._Filter = value;
			}
		}
		public ToolFiltersWindow()
		{
			// Created before InitializeComponent so Filter always has an object to fill.
			this._Filter = new MidaTra.Tools.ToolFilters();
			InitializeComponent();
			// Built after InitializeComponent because the named grids are only assigned there.
			this.MillModifiers = new UIElement[]
			{
				grdTitle,
				grdDiameter,
				grdIncludedAngle,
				grdFluteLength,
				grdSmallDiameter,
				grdCornerRadius,
				grdTeeth,
				grdUndercutDistance,
				grdCentreCut,
				grdRoughingFinishing,
				grdLocation,
				grdVisibility,
				grdUnits,
				grdToolLoading
			};
			this.TurnModifiers = new UIElement[]
			{
				grdTitle,
				grdCutDepth,
				grdRoughingFinishing,
				grdLocation,
				grdVisibility,
				grdUnits,
				grdToolLoading
			};
			this.HoleModifiers = new UIElement[]
			{
				grdTitle,
				grdDiameter,
				grdTipAngle,
				grdFluteLength,
				grdPitch,
				grdTPI,
				grdTeeth,
				grdLocation,
				grdVisibility,
				grdUnits,
				grdToolLoading
			};
			this.WindowControls = new UIElement[]
			{
				txtDiameterRange,
				txtIncludedAngleRange,
				txtTipAngleRange,
				txtFluteLengthRange,
				txtSmallDiameterRange,
				txtCornerRadiusRange,
				txtTeethRange,
				txtUndercutDistanceRange,
				txtPitch,
				txtTPIRange,
				txtCutDepthRange,
				cmbCentreCut,
				cmbRoughingFinishing,
				cmbLocation,
				cmbVisibility,
				cmbUnits,
				tbnClockwise,
				tbnCounterclockwise,
				tbnSide,
				tbnEnd,
				tbnLeft,
				tbnRight,
				tbnInStores,
				tbnAllocated,
				tbnUnavailable
			};
		}
		private void btnClose_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
		{
			// Swapping the gradient's start and end points flips it. Leaving the button restores
			// the normal direction, so a press dragged off the button does not stay drawn as
			// pressed. Background must already be a LinearGradientBrush, or the cast throws.
			this.btnClose.Background = new LinearGradientBrush(((LinearGradientBrush)this.btnClose.Background).GradientStops, new Point(0.5, 1.0), new Point(0.5, 0.0));
		}
		private void btnClose_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			// Reversed gradient gives the pressed look.
			this.btnClose.Background = new LinearGradientBrush(((LinearGradientBrush)this.btnClose.Background).GradientStops, new Point(0.5, 0.0), new Point(0.5, 1.0));
		}
		private void btnClose_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			this.btnClose.Background = new LinearGradientBrush(((LinearGradientBrush)this.btnClose.Background).GradientStops, new Point(0.5, 1.0), new Point(0.5, 0.0));
			// Releasing the button restores its look before the fade-out begins.
			this.HideDialog();
		}
		public void ShowDialog(ToolTypes selectedType, Window owner)
		{
			// Must be set before the calls below, which all read SelectedType.
			this.SelectedType = selectedType;
			this.lblTitle.Text = this.GetInterfaceStringForSelectedToolType();
			// Visibility has to be settled before BuildFilteringBinding, which binds only inputs
			// that are visible.
			this.HandleControlsVisibility();
			this.SetSpindleDirectionImages();
			base.Owner = owner;
			// Centres on the owner: an owner at Left 100 with Width 800 and this window's
			// ActualWidth 400 gives 100 + (800 - 400) / 2 = 300.
			base.Left = owner.Left + (owner.Width - base.ActualWidth) / 2.0;
			base.Top = owner.Top + (owner.Height - base.ActualHeight) / 2.0;
			// Fades opacity to 1 over 200 ms; it also lifts the 0 left behind by HideDialog's
			// fade-out when the window is shown again.
			DoubleAnimation animation = new DoubleAnimation(1.0, new Duration(TimeSpan.FromMilliseconds(200.0)));
			base.BeginAnimation(Window.OpacityProperty, animation);
			// Each call replaces the previous binding, so the bound inputs match the current tool
			// type.
			this.BuildFilteringBinding();
			base.ShowDialog();
		}
		public void HideDialog()
		{
			DoubleAnimation animation = new DoubleAnimation(0.0, new Duration(TimeSpan.FromMilliseconds(200.0)));
			// Handlers run before the fade begins, while the window is still visible.
			if (this.OnHide != null)
			{
				this.OnHide();
			}
			// Hide waits until the 200 ms fade has finished, so the window disappears only once it
			// is transparent.
			animation.Completed += delegate(object sender, EventArgs e)
			{
				base.Hide();
			};
			base.BeginAnimation(Window.OpacityProperty, animation);
		}
		private void LoadComboboxes()
		{
			this.LoadCentreCutCombobox();
			this.LoadRoughingFinishingCombobox();
			this.LoadVisibilityCombobox();
			this.LoadUnitsCombobox();
		}
		private void LoadCentreCutCombobox()
		{
			// The first entry's Value is null, so choosing it yields a null criterion in
			// GetFilters. The bool entries box to values that the bool? cast there accepts.
			this.cmbCentreCut.Items.Add(new { Value = (bool?)null, Text = Properties.Resources.ALL });
			this.cmbCentreCut.Items.Add(new { Value = true, Text = Properties.Resources.YES });
			this.cmbCentreCut.Items.Add(new { Value = false, Text = Properties.Resources.NO });
			this.cmbCentreCut.DisplayMemberPath = "Text";
			this.cmbCentreCut.SelectedValuePath = "Value";
			this.cmbCentreCut.SelectedValue = null;
		}
		private void LoadRoughingFinishingCombobox()
		{
			this.cmbRoughingFinishing.Items.Add(new { Value = (bool?)null, Text = Properties.Resources.ALL });
			this.cmbRoughingFinishing.Items.Add(new { Value = true, Text = Properties.Resources.ROUGHING_TOOLS });
			this.cmbRoughingFinishing.Items.Add(new { Value = false, Text = Properties.Resources.FINISHING_TOOLS });
			this.cmbRoughingFinishing.DisplayMemberPath = "Text";
			this.cmbRoughingFinishing.SelectedValuePath = "Value";
			this.cmbRoughingFinishing.SelectedValue = null;
		}
		private void LoadVisibilityCombobox()
		{
			this.cmbVisibility.Items.Add(new { Value = (bool?)null, Text = Properties.Resources.ALL });
			this.cmbVisibility.Items.Add(new { Value = true, Text = Properties.Resources.VISIBLE });
			this.cmbVisibility.Items.Add(new { Value = false, Text = Properties.Resources.INVISIBLE });
			this.cmbVisibility.DisplayMemberPath = "Text";
			this.cmbVisibility.SelectedValuePath = "Value";
			this.cmbVisibility.SelectedValue = null;
		}
		private void LoadUnitsCombobox()
		{
			// The "all" entry is UnitID.Any, which turns the filter's unit test off.
			this.cmbUnits.Items.Add(new { ID = UnitID.Any, Text = Properties.Resources.ALL });
			this.cmbUnits.Items.Add(new { ID = UnitID.Imperial, Text = Properties.Resources.TOOL_UNIT_IMPERIAL });
			this.cmbUnits.Items.Add(new { ID = UnitID.Metric, Text = Properties.Resources.TOOL_UNIT_METRIC });
			this.cmbUnits.DisplayMemberPath = "Text";
			this.cmbUnits.SelectedValuePath = "ID";
			this.cmbUnits.SelectedValue = UnitID.Any;
		}
		/// <summary>
		/// Combos are filled here rather than in the constructor.
		/// </summary>
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			this.LoadComboboxes();
		}
		private void GetFilters(ref ToolFilters filter)
		{
			// Each range is rebuilt from the control's current Min and Max, whether or not its
			// group is shown for the selected tool type.
			filter.Diameter = new MidaTra.Range(this.txtDiameterRange.Min, this.txtDiameterRange.Max);
			filter.IncludedAngle = new MidaTra.Range(this.txtIncludedAngleRange.Min, this.txtIncludedAngleRange.Max);
			filter.TipAngle = new MidaTra.Range(this.txtTipAngleRange.Min, this.txtTipAngleRange.Max);
			filter.FluteLength = new MidaTra.Range(this.txtFluteLengthRange.Min, this.txtFluteLengthRange.Max);
			filter.SmallDiameter = new MidaTra.Range(this.txtSmallDiameterRange.Min, this.txtSmallDiameterRange.Max);
			filter.CornerRadius = new MidaTra.Range(this.txtCornerRadiusRange.Min, this.txtCornerRadiusRange.Max);
			filter.Teeth = new MidaTra.Range(this.txtTeethRange.Min, this.txtTeethRange.Max);
			filter.UndercutDistance = new MidaTra.Range(this.txtUndercutDistanceRange.Min, this.txtUndercutDistanceRange.Max);
			filter.Pitch = new MidaTra.Range(this.txtPitch.Min, this.txtPitch.Max);
			filter.TPI = new MidaTra.Range(this.txtTPIRange.Min, this.txtTPIRange.Max);
			filter.CutDepth = new MidaTra.Range(this.txtCutDepthRange.Min, this.txtCutDepthRange.Max);
			// A missing selection and the ALL entry both give null here.
			filter.CentreCut = (bool?)this.cmbCentreCut.SelectedValue;
			filter.RoughingTool = (bool?)this.cmbRoughingFinishing.SelectedValue;
			filter.Visibility = (bool?)this.cmbVisibility.SelectedValue;
			// The combos are filled only when the window first loads, so until then the units
			// combo has no value and means any unit.
			filter.Unit = (UnitID)(this.cmbUnits.SelectedValue ?? UnitID.Any);
			// cmbLocation is not filled in this class; with no selection this is null.
			filter.Location = (string)this.cmbLocation.SelectedValue;
			// Each toggle pair adds a value only when its button is checked. Neither checked gives
			// an empty array and both checked gives both values.
			IList<MountingSpindleDirection> spindleDirections = new List<MountingSpindleDirection>();
			if (this.tbnClockwise.IsChecked == true)
			{
				spindleDirections.Add(MountingSpindleDirection.Clockwise);
			}
			if (this.tbnCounterclockwise.IsChecked == true)
			{
				spindleDirections.Add(MountingSpindleDirection.Counterclockwise);
			}
			filter.SpindleDirection = spindleDirections.ToArray<MountingSpindleDirection>();
			IList<ToolStyleIds> styleIds = new List<ToolStyleIds>();
			if (this.tbnSide.IsChecked == true)
			{
				styleIds.Add(ToolStyleIds.Side);
			}
			if (this.tbnEnd.IsChecked == true)
			{
				styleIds.Add(ToolStyleIds.End);
			}
			filter.StyleID = styleIds.ToArray<ToolStyleIds>();
			IList<ToolHand> hands = new List<ToolHand>();
			if (this.tbnLeft.IsChecked == true)
			{
				hands.Add(ToolHand.Left);
			}
			if (this.tbnRight.IsChecked == true)
			{
				hands.Add(ToolHand.Right);
			}
			filter.Hand = hands.ToArray<ToolHand>();
			// Any combination of the three location toggles can be checked; each checked one adds
			// its ID.
			IList<ToolLocationIds> locationIds = new List<ToolLocationIds>();
			if (this.tbnInStores.IsChecked == true)
			{
				locationIds.Add(ToolLocationIds.InStores);
			}
			if (this.tbnAllocated.IsChecked == true)
			{
				locationIds.Add(ToolLocationIds.Allocated);
			}
			if (this.tbnUnavailable.IsChecked == true)
			{
				locationIds.Add(ToolLocationIds.Unavailable);
			}
			filter.LocationID = locationIds.ToArray<ToolLocationIds>();
			// Taken straight from the tool-loading control, which LoadControl sets up for the
			// current tool type.
			filter.Loading = this.ucToolLoading.SelectedLoadings;
		}
		private void HandleControlsVisibility()
		{
			System.Windows.UIElement[] shownModifiers;
			ToolTypes selectedType = this.SelectedType;
			if (selectedType != ToolTypes.Mill)
			{
				if (selectedType != ToolTypes.Turn)
				{
					if (selectedType != ToolTypes.Hole)
					{
						// Any, Probe and other types get an empty list, which collapses every
						// filter group in stpFilters.
						shownModifiers = new UIElement[0];
					}
					else
					{
						shownModifiers = this.HoleModifiers;
					}
				}
				else
				{
					shownModifiers = this.TurnModifiers;
				}
			}
			else
			{
				shownModifiers = this.MillModifiers;
			}
			// Every child of stpFilters is set each time, so groups shown for an earlier tool type
			// are collapsed again.
			foreach (UIElement element in this.stpFilters.Children)
			{
				if (shownModifiers.Contains(element))
				{
					element.Visibility = Visibility.Visible;
				}
				else
				{
					element.Visibility = Visibility.Collapsed;
				}
			}
			// Style toggles are shown only for turn tools and tap-hand toggles only for hole
			// tools. These grids are handled here because they are not in the modifier lists.
			this.grdStyle.Visibility = ((this.SelectedType == ToolTypes.Turn) ? Visibility.Visible : Visibility.Collapsed);
			this.grdTapHand.Visibility = ((this.SelectedType == ToolTypes.Hole) ? Visibility.Visible : Visibility.Collapsed);
			// Lets the tool-loading control adjust itself to the tool type.
			this.ucToolLoading.LoadControl(this.SelectedType);
		}
		private string GetInterfaceStringForSelectedToolType()
		{
			switch (this.SelectedType)
			{
			case ToolTypes.Any:
				return Properties.Resources.ALL_TOOLS;
			case ToolTypes.Mill:
				return Properties.Resources.MILL;
			case ToolTypes.Turn:
				return Properties.Resources.TURN;
			case ToolTypes.Hole:
				return Properties.Resources.HOLE;
			case ToolTypes.Probe:
				return Properties.Resources.PROBE;
			// Tool types without a listed case get an empty title.
			default:
				return "";
			}
		}
		private void SetSpindleDirectionImages()
		{
			// Turn tools get the turning icons. Every other type, including Hole, Any and Probe,
			// gets the milling icons. The pack URIs load images built into the ToolkitManager
			// assembly.
			string clockwiseUri = (this.SelectedType == ToolTypes.Turn) ? "pack://application:,,,/ToolkitManager;component/ButtonIcons/SpindleDirection/turnclw.png" : "pack://application:,,,/ToolkitManager;component/ButtonIcons/SpindleDirection/millclw.png";
			string counterclockwiseUri = (this.SelectedType == ToolTypes.Turn) ? "pack://application:,,,/ToolkitManager;component/ButtonIcons/SpindleDirection/turncclw.png" : "pack://application:,,,/ToolkitManager;component/ButtonIcons/SpindleDirection/millcclw.png";
			this.imgClockwise.Source = new BitmapImage(new Uri(clockwiseUri));
			this.imgCounterclockwise.Source = new BitmapImage(new Uri(counterclockwiseUri));
		}
		private void BuildFilteringBinding()
		{
			// All the collected bindings feed one MultiBoolConverter, whose result becomes
			// IsAdvancedFiltering.
			MultiBinding multiBinding = new MultiBinding();
			multiBinding.Converter = new MultiBoolConverter();
			System.Windows.UIElement[] windowControls = this.WindowControls;
			for (int i = 0; i < windowControls.Length; i++)
			{
				UIElement element = windowControls[i];
				// Inputs that are collapsed or hidden are skipped, so they do not affect
				// IsAdvancedFiltering.
				if (element.Visibility == Visibility.Visible)
				{
					// A range adds two bindings, one for Min and one for Max; a combo box or
					// toggle adds one.
					if (element is ucRange)
					{
						Binding[] rangeBindings = this.CreateBindingForRangeUserControl((ucRange)element);
						for (int j = 0; j < rangeBindings.Length; j++)
						{
							multiBinding.Bindings.Add(rangeBindings[j]);
						}
					}
					else
					{
						if (element is System.Windows.Controls.ComboBox)
						{
							multiBinding.Bindings.Add(this.CreateBindingForComboBox((System.Windows.Controls.ComboBox)element));
						}
						else
						{
							if (element is System.Windows.Controls.Primitives.ToggleButton)
							{
								multiBinding.Bindings.Add(this.CreateBindingForToggleButton((System.Windows.Controls.Primitives.ToggleButton)element));
							}
						}
					}
				}
			}
			// The tool-loading control joins the binding only when it is visible, through its
			// IsToolLoadingFiltering property.
			if (this.ucToolLoading.Visibility == Visibility.Visible)
			{
				Binding binding = new Binding("IsToolLoadingFiltering");
				binding.Source = this.ucToolLoading;
				multiBinding.Bindings.Add(binding);
			}
			base.SetBinding(ToolFiltersWindow.IsAdvancedFilteringProperty, multiBinding);
		}
		private Binding[] CreateBindingForRangeUserControl(ucRange element)
		{
			// Min and Max are converted separately, so each bound can count on its own.
			Binding minBinding = new Binding("Min");
			minBinding.Converter = new DoubleIsNullOrInfinityConverter();
			minBinding.Source = element;
			Binding maxBinding = new Binding("Max");
			maxBinding.Converter = new DoubleIsNullOrInfinityConverter();
			maxBinding.Source = element;
			return new Binding[]
			{
				minBinding,
				maxBinding
			};
		}
		private Binding CreateBindingForComboBox(System.Windows.Controls.ComboBox element)
		{
			// Binds the selected index, not the selected value. In the combos this window fills,
			// index 0 is the ALL entry.
			return new Binding("SelectedIndex")
			{
				Converter = new ComboBoxIsNullOrDefaultConverter(),
				ConverterParameter = new object[]
				{
					0,
					false
				},
				Source = element
			};
		}
		private Binding CreateBindingForToggleButton(System.Windows.Controls.Primitives.ToggleButton element)
		{
			// IsChecked is passed to the converter unchanged and may be null for a three-state
			// toggle.
			return new Binding("IsChecked")
			{
				Source = element
			};
		}
	}
}
