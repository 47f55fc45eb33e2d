/*
 * Modal dialog in which the user picks a stock type from a carousel and gets back its type id.
 * ShowSelectStockTypeWindow stores a preselected id, which the carousel takes when it loads;
 * SelectedStockType is then reset to 0, so closing by the close button or Escape returns 0, while
 * OK, double-click or Return return the carousel's current id.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace StockManager
{
    /// <summary>
    /// Interaction logic for SelectStockTypeWindow.xaml
    /// </summary>
    public partial class SelectStockTypeWindow : Window
    {
        #region Constructors
        public SelectStockTypeWindow(Window owner)
        {
            this.InitializeComponent();
            this.Owner = owner;
        }
        #endregion

        #region Properties
        private int SelectedStockType;
        #endregion

        #region Methods/Functions

        #region Static
        /// <summary>
        /// Blocks until the window closes; selectedStockType, 3 unless given, is only the initial
        /// carousel selection.
        /// </summary>
        public static int ShowSelectStockTypeWindow(Window owner,int selectedStockType = 3)
        {
            var window = new SelectStockTypeWindow(owner) {SelectedStockType = selectedStockType};
            window.ShowDialog();
            return window.SelectedStockType;
        }
        #endregion

        #endregion

        #region Events

        /// <summary>
        /// Darkens the close button while the pointer is over it; MouseLeave restores the lighter
        /// brush.
        /// </summary>
        private void btnClose_MouseEnter(object sender, MouseEventArgs e)
        {
            this.btnClose.Fill = SystemColors.ControlDarkDarkBrush;
        }

        private void btnClose_MouseLeave(object sender, MouseEventArgs e)
        {
            this.btnClose.Fill = SystemColors.ControlDarkBrush;
        }

        private void btnClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void btnClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        private void imbOK_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.SelectedStockType = this.ucCarousel1.SelectedTypeId;
            this.Close();
        }

        private void ucCarousel1_DoubleClick()
        {
            this.SelectedStockType = this.ucCarousel1.SelectedTypeId;
            this.Close();
        }

        private void ucCarousel1_Loaded(object sender, RoutedEventArgs e)
        {
            this.ucCarousel1.SelectedTypeId = this.SelectedStockType;
            this.SelectedStockType = 0;
        }
                 
        /// <summary>
        /// Left and Right step the carousel; Up and every other key do nothing.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch(e.Key)
            {
                case Key.Return:
                    this.SelectedStockType = this.ucCarousel1.SelectedTypeId;
                    this.Close();
                    break;
                case Key.Escape:
                    this.Close();
                    break;
                case Key.Right:
                    this.ucCarousel1.MoveRight();
                    break;
                case Key.Left:
                    this.ucCarousel1.MoveLeft();
                    break;
                case Key.Up:
                    break;
            }
        }
        #endregion
    }
}
