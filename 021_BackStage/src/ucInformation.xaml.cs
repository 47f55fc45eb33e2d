/*
 * Fills an information panel on load with part properties, a machining history grid and three
 * environment radio buttons set from the current UI configuration. The radio buttons change the
 * environment through the interop layer and are disabled while a machining sequence is active. The
 * history grid can be printed scaled to fit the printer's imageable area.
 */
using System;
using System.Linq;
using System.ComponentModel;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Printing;

using DALNETRA;
using RalmeVia;
using ValriRix;
using MidaTra;
using BackStage.Data;

namespace BackStage
{
	/// <summary>
	/// Interaction logic for ucInformation.xaml
	/// </summary>
	public partial class ucInformation : System.Windows.Controls.UserControl
	{
		public ucInformation()
		{
			this.InitializeComponent();
		}

		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			// In the designer the handler stops here, so no data or interop calls run.
			if (DesignerProperties.GetIsInDesignMode(this))
				return;

			//Display Information
			ObtavexPartProperty[] informationProperties = ObtavexPartProperty.GetObtavexPartProperties();
			lsvInformation.ItemsSource = informationProperties;

			//Display History
			ObtavexHistory[] history = ObtavexHistory.GetObtavexHistory();
			// An empty array collapses the history panel; a null result falls to the else branch
			// and leaves the grid shown with no items.
			if (history != null && history.Length == 0)
			{
				grdHistory.Visibility = Visibility.Collapsed;
			}
			else
			{
				dtgHistory.ItemsSource = history;
			}

			//Set Radio Buttons
			switch (Methods.GetUIConfig())
			{
				// A configuration other than these three leaves every radio button unchecked.
				case PDINet.DisciplineEnvironment.MILL:
					rdbMill.IsChecked = true;
					break;
				case PDINet.DisciplineEnvironment.TURN:
					rdbTurn.IsChecked = true;
					break;
				case PDINet.DisciplineEnvironment.WIRE:
					rdbWire.IsChecked = true;
					break;
			}
            //Disable Environment change if there's an active sequence
            if (MidaTra.Obtavex.MachiningSequence.HasActiveSequence())
            {
                //Disable Toggle Buttons
                rdbMill.IsEnabled = false;
                rdbTurn.IsEnabled = false;
                rdbWire.IsEnabled = false;
            }
		}

		private void rdbMill_Click(object sender, RoutedEventArgs e)
		{
			IntfaceInterop.ChangeEnvironment(IntfaceInterop.ECEnvironment.Mill);
		}

		private void rdbTurn_Click(object sender, RoutedEventArgs e)
		{
			IntfaceInterop.ChangeEnvironment(IntfaceInterop.ECEnvironment.Turn);
		}

		private void rdbWire_Click(object sender, RoutedEventArgs e)
		{
			IntfaceInterop.ChangeEnvironment(IntfaceInterop.ECEnvironment.Wire);
		}

		/// <summary>
		/// Prevent selecting History sequence
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dtgHistory_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			dtgHistory.UnselectAll();
		}

		private void imbPrintHistory_Click()
		{
			PrintDialog printDialog = new PrintDialog();
			if (printDialog.ShowDialog() == true)
			{
				// The print button is hidden so it does not appear in the printed visual.
				imbPrintHistory.Visibility = Visibility.Collapsed;
				PrintCapabilities capabilities = printDialog.PrintQueue.GetPrintCapabilities(printDialog.PrintTicket);
				// Takes the smaller ratio so the whole grid fits: an imageable area of 700 by 1000
				// and a grid of 350 by 800 give min(2, 1.25) = 1.25.
				double scale = Math.Min(capabilities.PageImageableArea.ExtentWidth / this.grdHistory.ActualWidth, capabilities.PageImageableArea.ExtentHeight / this.grdHistory.ActualHeight);
				Transform transform = this.grdHistory.LayoutTransform;
				this.grdHistory.LayoutTransform = new ScaleTransform(scale, scale);
				Size sz = new Size(capabilities.PageImageableArea.ExtentWidth, capabilities.PageImageableArea.ExtentHeight);
				// Measure and Arrange lay the scaled grid out at page size, offset by the
				// imageable origin, before PrintVisual renders it.
				this.grdHistory.Measure(sz);
				this.grdHistory.Arrange(new Rect(new Point(capabilities.PageImageableArea.OriginWidth, capabilities.PageImageableArea.OriginHeight), sz));
				printDialog.PrintVisual(this.grdHistory, "History");
				// The on-screen layout and button are restored after printing.
				this.grdHistory.LayoutTransform = transform;
				imbPrintHistory.Visibility = Visibility.Visible;
			}
		}
	}
}
