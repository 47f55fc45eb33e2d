/*
 * A user control whose constructor only builds its XAML-defined content; its Loaded handler has an
 * empty body, so no code here runs after construction.
 */
using System.Windows;
using System.Windows.Controls;
using RalmeVia;
using System.Windows.Controls.Primitives;
using MidaTra.Obtavex;
using MidaTra;
using ValriRix;
using DALNETRA;
using PDINet;

namespace StockManager
{
    /// <summary>
    /// Interaction logic for ucStockInformation.xaml
    /// </summary>
    public partial class ucStockInformation : UserControl
    {
        #region Constructor
        public ucStockInformation()
        {
            InitializeComponent();
        }
        #endregion

        #region Events

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        #endregion

    }
}
