/*
 * A popup control that shows one stock's values bound to a grid, previews that stock on the
 * current part and creates it when the user confirms. Set CurrentPart first, then call
 * LoadControl: it binds the stock, shows or hides the offset and mating controls by stock type,
 * replaces any earlier preview with a new StockPreview, and places the popup beside the given row.
 * Editing an offset or changing the mating refreshes that preview. Selecting deletes the listed
 * stocks and creates the new one; the close button removes the preview and raises PopupClosed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using MidaTra;
using StockCarousel;
using System.Windows.Controls.Primitives;
using DALNETRA;
using ValriRix;
using MidaTra.Obtavex;
using PDINet;
using RalmeVia;
using StockManager.Properties;

namespace StockManager
{
    /// <summary>
    /// Interaction logic for ucPopupStockPicker.xaml
    /// </summary>
    
    public partial class ucPopupStockPicker : UserControl
    {
        #region Instance Variables
        /// <summary>
        /// PopupClosed is raised only by the close button, not by btnSelect_Click or Close().
        /// </summary>
        public delegate void OnClose();
        public event OnClose PopupClosed;
        /// <summary>
        /// These IDs are passed to StockUtils.DeleteExistingStocks when the user selects; nothing
        /// in this control clears the list.
        /// </summary>
        public List<int> StocksToBeDeleted=new List<int>();
        /// <summary>
        /// This is the one live preview; every path that replaces it or leaves the popup removes
        /// the old one first.
        /// </summary>
        StockPreview ECPreview;
        /// <summary>
        /// Set to true only after StockUtils.CreateStock returns in btnSelect_Click, and never
        /// reset here.
        /// </summary>
        public bool StockCreated { get; set; }
        #endregion

        #region Constructor
        public ucPopupStockPicker()
        {
            InitializeComponent();
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Removes the preview, raises PopupClosed if anyone subscribed, then only collapses this
        /// control; the hosting window stays open.
        /// </summary>
        private void btnClosePopup_Click(object sender, RoutedEventArgs e)
        {
            if (ECPreview != null)
                ECPreview.RemovePreview();
            if (PopupClosed != null) PopupClosed();
            this.Close();
        }

        #endregion

        #region Instance Methods
       
        /// <summary>
        /// This must be set before LoadControl, because it is passed to StockPreview and the Block
        /// case of ShowHideOffsetControls reads its Environment.
        /// </summary>
        public WMTPart CurrentPart { get; set; }

        public void LoadControl(Stock stock,DataGridRow Row)
        {
            grdStockPopup.DataContext = stock;
            ShowHideOffsetControls();

            if (ECPreview != null)
                ECPreview.RemovePreview();
            // Both offsets are converted from the text boxes' current text and unit, so a reload
            // starts from whatever the boxes still hold.
            ECPreview = new StockPreview(stock, CurrentPart, DimensionUnitsHandler.EvalDimensionToMillimetres(txtFrontTopOffset.Text, txtFrontTopOffset.Unit), DimensionUnitsHandler.EvalDimensionToMillimetres(txtBackBottomOffset.Text, txtBackBottomOffset.Unit), GetSelectedMating());

            this.Visibility = Visibility.Visible;
            // The control is made visible before it is measured, and the row's top-left corner is
            // mapped into window coordinates.
            Point relativePoint = Row.TransformToAncestor(Window.GetWindow(this)).Transform(new Point(0, 0));
    
            double windowHeight=Window.GetWindow(this).ActualHeight;
            // A control that has never been laid out reports an ActualHeight of 0, so UpdateLayout
            // forces a measure before the fit test.
            if (this.ActualHeight == 0)
                this.UpdateLayout();
            // Example: window 800, row at Y 600, popup 250, row 25: 800-600-35=165 is less than
            // 250, so the popup moves to Y 600-250-25=325, above the row. Otherwise it opens at
            // the row's Y. The X shift is 100 in both cases.
            if ((windowHeight - relativePoint.Y - 35) < this.ActualHeight)
                this.RenderTransform = new TranslateTransform(100, relativePoint.Y - this.ActualHeight - Row.ActualHeight);
            else
                this.RenderTransform = new TranslateTransform(100, relativePoint.Y);
        }

        private void btnSelect_Click(object sender, RoutedEventArgs e)
        {
            Stock stock = (Stock)grdStockPopup.DataContext;
            // Old stocks are deleted before the new one is created, and the preview is removed
            // before creation.
            StockUtils.DeleteExistingStocks(StocksToBeDeleted);
          
              if (ECPreview != null)
                ECPreview.RemovePreview();
            // PCI recording is forced on only around CreateStock, and the value returned here is
            // passed back afterwards to restore the earlier setting.
            Int16 recordOverridePCI = IntfaceInterop.SetRecordPciOverride((short)IntfaceInterop.RecordPciOverrideSetting.ForcedOn);
            StockUtils.CreateStock(stock, CurrentPart, DimensionUnitsHandler.EvalDimensionToMillimetres(txtFrontTopOffset.Text, txtFrontTopOffset.Unit),DimensionUnitsHandler.EvalDimensionToMillimetres(txtBackBottomOffset.Text, txtBackBottomOffset.Unit),GetSelectedMating());
            IntfaceInterop.SetRecordPciOverride(recordOverridePCI);
            StockCreated = true;
            // This path closes the whole host window and does not raise PopupClosed.
            Window.GetWindow(this).Close();
        }

        private void MatingPosition_Checked(object sender, RoutedEventArgs e)
        {
            // Checking the 2-2 mating hides the side offset; showing it again is left to
            // rdbMating_22_Unchecked.
            if (sender==rdbMating_22)
            {
                lblBackSideOffset.Visibility = Visibility.Hidden;
                txtBackBottomOffset.Visibility = Visibility.Hidden;
            }
            UpdateStockPreview();
        }
        private void rdbMating_22_Unchecked(object sender, RoutedEventArgs e)
        {
            lblBackSideOffset.Visibility = Visibility.Visible;
            txtBackBottomOffset.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// The preview is rebuilt from both offsets on every text change.
        /// </summary>
        private void Offset_TextChanged(object sender, TextChangedEventArgs e)
        {
            UpdateStockPreview();
        }

        /// <summary>
        /// This does nothing until LoadControl has created a preview.
        /// </summary>
        private void UpdateStockPreview()
        {
            if (ECPreview != null)
                ECPreview.Update(CurrentPart, DimensionUnitsHandler.EvalDimensionToMillimetres(txtFrontTopOffset.Text, txtFrontTopOffset.Unit), DimensionUnitsHandler.EvalDimensionToMillimetres(txtBackBottomOffset.Text, txtBackBottomOffset.Unit), GetSelectedMating());
        }

        /// <summary>
        /// This only hides the control; the preview stays until RemoveStockPreview or the close
        /// button removes it.
        /// </summary>
        public void Close()
        {
            this.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Example: rdbMating_13 splits on '_' into "13", which gives the chars '1' and '3'.
        /// </summary>
        private Char[] GetSelectedMating()
        {
            RadioButton UsedRadioButton;
            UsedRadioButton = GetSelectedMatingRadiobutton();
            return UsedRadioButton.Name.Split('_')[1].ToCharArray();
        }

        private RadioButton GetSelectedMatingRadiobutton()
        {
            List<RadioButton> matingList = new List<RadioButton>() { rdbMating_11, rdbMating_12, rdbMating_13, rdbMating_21, rdbMating_22, rdbMating_23, rdbMating_31, rdbMating_32, rdbMating_33 };
            // At least one of the nine buttons must be checked; otherwise First throws
            // InvalidOperationException.
            return matingList.Where(r => r.IsChecked.Value).First();
        }

        private void ShowHideOffsetControls()
        {
            Stock stock = (Stock)grdStockPopup.DataContext;
            if (stock != null)
            {
                switch (stock.Type.ID)
                {
                    // Cylinders, tubes and polygons get no mating choice and only the front/top
                    // offset.
                    case (Int32)StockTypes.Cylinder:
                    case (Int32)StockTypes.Tube:
                    case (Int32)StockTypes.Polygon:
                        grdMatingPosition.Visibility = Visibility.Hidden;
                        txtBackBottomOffset.Visibility = Visibility.Hidden;
                        lblBackSideOffset.Visibility = Visibility.Hidden;
                        grdOffsets.Visibility = Visibility.Visible;
                        break;
                    // StockUtils.CreateStock uses the mating position and side offset for a block only.
                    case (Int32)StockTypes.Block:
                        grdMatingPosition.Visibility = Visibility.Visible;
                        // For a block, the side offset appears only in the MAC environment when a
                        // mating other than 2-2 is checked.
                        if (CurrentPart.Environment == DisciplineEnvironment.MAC && rdbMating_22.IsChecked.HasValue && rdbMating_22.IsChecked.Value == false)
                        {
                            txtBackBottomOffset.Visibility = Visibility.Visible;
                            lblBackSideOffset.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            txtBackBottomOffset.Visibility = Visibility.Hidden;
                            lblBackSideOffset.Visibility = Visibility.Hidden;
                        }
                        grdOffsets.Visibility = Visibility.Visible;
                        break;
                    // StockUtils.SolidModel uses neither offset, so the whole offsets grid is hidden.
                    case (Int32)StockTypes.SolidModel:
                        grdMatingPosition.Visibility = Visibility.Hidden;
                        // The back offset's visibility still follows the 2-2 button, while the
                        // offsets grid itself is hidden.
                        txtBackBottomOffset.Visibility = rdbMating_22.IsChecked != null && rdbMating_22.IsChecked.Value == false ? Visibility.Visible : Visibility.Hidden;
                        lblBackSideOffset.Visibility = rdbMating_22.IsChecked != null && rdbMating_22.IsChecked.Value == false ? Visibility.Visible : Visibility.Hidden;
                        grdOffsets.Visibility = Visibility.Hidden;
                        break;
                }
            }
            else
            {
                // With no stock bound, both the mating and offset grids are hidden.
                grdMatingPosition.Visibility = Visibility.Hidden;
                grdOffsets.Visibility = Visibility.Hidden;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Labels and mating visibility depend on the UI configuration; any other environment
            // keeps the markup's defaults.
            if (Methods.GetUIConfig() == DisciplineEnvironment.OBTAVEX)
            {
                lblFrontTopOffset.Text = Properties.Resources.STOCK_FRONTFACEOFFSET_TEXTBLOCK;
                lblBackSideOffset.Text = Properties.Resources.STOCK_BACKFACEOFFSET_TEXTBLOCK;
                grdMatingPosition.Visibility = Visibility.Hidden;
            }
            else if (Methods.GetUIConfig() == DisciplineEnvironment.MAC)
            {
                lblFrontTopOffset.Text = Properties.Resources.STOCK_TOPOFFSET_TEXTBLOCK;
                lblBackSideOffset.Text = Properties.Resources.STOCK_SIDEOFFSET_TEXTBLOCK;
                grdMatingPosition.Visibility = Visibility.Visible;
            }

            // Both offset boxes start in the configured default unit, which
            // EvalDimensionToMillimetres uses when converting their text.
            txtFrontTopOffset.Unit = Configurations.DefaultUnit;
            txtBackBottomOffset.Unit = Configurations.DefaultUnit;
        }

        /// <summary>
        /// Lets a host drop the preview when it hides the popup without using the close button.
        /// </summary>
        public void RemoveStockPreview()
        {
            if (ECPreview != null)
                ECPreview.RemovePreview();
        }

        #endregion
    }
}
