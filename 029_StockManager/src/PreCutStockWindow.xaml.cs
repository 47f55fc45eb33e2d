/*
 * A dialog that finds the solid to work on, measures its bounding cylinder and then hosts either a
 * box or a cylinder stock-fitting page. InitDialog must run before the window is shown, and it
 * returns false when StockUtils.CheckExistingStock reports true. Each page receives the same part,
 * unit, solid number and deletion list. OK wraps the page's Create call between CommandStartup and
 * CommandFinish and then closes the window.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Collections.Generic;
using DALNETRA;
using PDINet;
using WPFLoader;
using ValriRix;
using MahApps.Metro.Controls;
using StockManager.FitStock;
using MidaTra.Obtavex;
using RalmeVia;
using static ValriRix.IntfaceInterop;
using static StockManager.StockUtils;

namespace StockManager
{
    /// <summary>
    /// Interaction logic for PreCutStockWindow.xaml
    /// </summary>
    public partial class PreCutStockWindow : MetroWindow, IObtavexDialog
    {
        #region Properties
        public bool ObtavexChild { get; set; }
        #endregion

        #region Variables
        /// <summary>
        /// -1 means no solid is chosen, and it stays -1 when the part has no solids.
        /// </summary>
        public int SelectedSolidEntity = -1;
        private WMTPart CurrentPart;
        private bool StockCreated;
        private short CurrentUnit = 1;
        /// <summary>
        /// The same list instance is handed to every page SwitchPage creates, so all of them share
        /// one deletion list.
        /// </summary>
        private List<int> lstStocksToBeDeleted = new List<int>();
        #endregion

        #region Constructor
        public PreCutStockWindow()
        {
            LanguageUtils.ConfigureLanguage();
            this.InitializeComponent();
        }
        #endregion

        #region Methods
        public bool InitDialog()
        {
            int iTotalSolidsPart = DALNETRA.Methods.GetNumberOfSolids();
            if (iTotalSolidsPart == 1)
            {
                SelectedSolidEntity = DALNETRA.Methods.GetSelectedSolidNumber();

            }
            else if (iTotalSolidsPart > 1)
            {
                SelectedSolidEntity = DALNETRA.Methods.AskForSolidComponent();
            }
            // A non-positive selection, such as the -1 left when there are no solids, becomes 0
            // here.
            CurrentPart = WMTPart.GetCurrentPart(SelectedSolidEntity > 0 ? SelectedSolidEntity : 0);
            CurrentPart.BoundingCylinder.GetEntityBoundingCylinder(SelectedSolidEntity, true, false);

            // With a single solid, -1 is passed instead of that solid's number, so the check is
            // not tied to one solid.
            if (StockUtils.CheckExistingStock(lstStocksToBeDeleted, iTotalSolidsPart == 1 ? -1 : SelectedSolidEntity)) return false;

            PDI.Get_Part_Info(Part_Information.PART_UNITS, out CurrentUnit);
            // The cylinder page opens only when the environment is determined automatically and is
            // Turn; every other case opens the box page.
            SwitchPage(!(Configurations.IsAutomaticDetermineEnvironment && Configurations.SelectedEnvironment == ECEnvironment.Turn));
            // Keeping the radio button in step with the opening page lets Tab_Click rebuild the
            // same page type.
            rdbCylinder.IsChecked = Configurations.IsAutomaticDetermineEnvironment && Configurations.SelectedEnvironment == ECEnvironment.Turn;
            return true;
        }
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Placeholder: the host's ecCMD_STOCKMGR_PRECUT id is not in the tree; FitStock stands for it.
            IntfaceInterop.CommandStartup(WorkflowCommandIds.FitStock);
            // The page's Create result decides whether the command ends as a stock edit or as no
            // action. Placeholders: the host's END_CODE_SOLIDS_STOCK_EDITED and END_CODE_NO_ACTION
            // are not in the tree; DONE and ABORT stand for them.
            StockCreated = ((IFitStockControl)frmFitStock.Content).Create();
            if (StockCreated)
                IntfaceInterop.CommandFinish(EndCode.DONE);
            else
                IntfaceInterop.CommandFinish(EndCode.ABORT);
            // The window closes whether or not a stock was created.
            this.Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                this.Close();
            else if (e.Key == Key.Enter)
                btnOK_Click(null, null);
            base.OnKeyDown(e);
        }
        public override void OnApplyTemplate()
        {
            // The window is scaled before the base template is applied.
            WindowsHelper.ScaleElement(this, true);
            base.OnApplyTemplate();
        }
        #endregion

        #region Controls events
        private void SwitchPage(bool showBoxStock)
        {
            IFitStockControl contentView;

            if (showBoxStock)
            {
                // Each switch builds a new page, so values entered on the previous page are not
                // carried over.
                contentView = new ucBoxFitStock();
            }
            else
            {
                contentView = new ucCylinderFitStock();
            }

            contentView.CurrentPart = CurrentPart;
            contentView.CurrentUnit = CurrentUnit;
            contentView.SelectedSolidEntity = SelectedSolidEntity;
            contentView.StocksToBeDeleted = lstStocksToBeDeleted;

            frmFitStock.Navigate(contentView);
            // mccStock is reloaded after every page change.
            mccStock.Reload();
        }

        private void Tab_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool, so an unset box button counts as false and selects the
            // cylinder page.
            SwitchPage(rdbBox.IsChecked == true);
        }
        #endregion
    }
}
