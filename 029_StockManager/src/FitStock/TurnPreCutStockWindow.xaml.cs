using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using MahApps.Metro.Controls;
using DALNETRA;
using RalmeVia;
using MidaTra.Obtavex;
using ValriRix;
using WPFLoader;
using IntfaceInterop = ValriRix.IntfaceInterop;

namespace StockManager.FitStock
{
	/// <summary>
	/// Interaction logic for TurnPreCutStockWindow.xaml
	/// </summary>
	public partial class TurnPreCutStockWindow : MetroWindow, IObtavexDialog
	{
		public TurnPreCutStockWindow()
		{
			LanguageUtils.ConfigureLanguage();

			this.InitializeComponent();
		}

		public int SelectedSolidEntity;

		public bool StockCreated { get; set; }
		public bool ObtavexChild { get; set; }

		List<int> lstStocksToBeDeleted = new List<int>();


		short CurrentUnit;
		WMTPart CurrentPart;

		public bool InitDialog()
		{
			//get the number of solids.
			int numOfSolids = DALNETRA.Methods.GetNumberOfSolids();

			if (numOfSolids == 1)
				SelectedSolidEntity = DALNETRA.Methods.GetSelectedSolidNumber();
			else if (numOfSolids > 1)
				SelectedSolidEntity = DALNETRA.Methods.AskForSolidComponent();

			// With no solids, or a non-positive choice, 0 is passed.
			CurrentPart = WMTPart.GetCurrentPart(SelectedSolidEntity > 0?SelectedSolidEntity:0);

			// One solid passes -1 instead of the solid number. A true result ends the setup with
			// false, leaving the control unset.
			if (StockUtils.CheckExistingStock(lstStocksToBeDeleted, numOfSolids == 1?-1:SelectedSolidEntity))
				return false;

			PDINet.PDI.Get_Part_Info(PDINet.Part_Information.PART_UNITS, out CurrentUnit);

			CylinderStockControl.CurrentPart = CurrentPart;
			CylinderStockControl.CurrentUnit = CurrentUnit;
			CylinderStockControl.SelectedSolidEntity = SelectedSolidEntity;
			CylinderStockControl.StocksToBeDeleted = lstStocksToBeDeleted;

			return true;
		}

		private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			DragMove();
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// Placeholder: the host's FitStockTurnPreCutStock id is not in the tree; FitStock stands for it.
			IntfaceInterop.CommandStartup(IntfaceInterop.WorkflowCommandIds.FitStock);
		}

		private void btnOK_Click(object sender, RoutedEventArgs e)
		{
			// Set before Close because Window_Closed reads it to choose the end code.
			StockCreated = CylinderStockControl.Create();

			Close();
		}

		private void btnCancel_Click(object sender, RoutedEventArgs e)
		{
			Close();
		}

		private void Window_Closed(object sender, EventArgs e)
		{
			// Runs for OK, Cancel, Escape and any other close, so only a successful Create reports
			// OK. Placeholders: the host's OK_Show_Structure and Cancel_dialog end codes are not in
			// the tree; DONE and ABORT stand for them.
			IntfaceInterop.CommandFinish(StockCreated ? PDINet.EndCode.DONE : PDINet.EndCode.ABORT);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.Key == Key.Escape)
			{
				Close();
			}
			else if (e.Key == Key.Return)
			{
				// Return reuses the OK path with null arguments, so that handler must not use
				// them.
				btnOK_Click(null, null);
			}

			base.OnKeyDown(e);
		}

		public override void OnApplyTemplate()
		{
			WindowsHelper.ScaleElement(this, true);

			base.OnApplyTemplate();
		}
	}
}
