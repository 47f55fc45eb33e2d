/*
 * Backstage page that, each time it loads, builds a left-hand menu of insert sub-pages, and closes
 * the backstage when any of them reports a selected file. BuildMenu creates the four sub-pages and
 * wires each FileSelected event to CommandExecuted. It lists three of them unconditionally and the
 * component page only when the matching license check passes. Disable turns off the whole menu at
 * once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using BackStage.Data;
using BackStage.InsertFileControls;
using ValriRix;

namespace BackStage
{
    /// <summary>
    /// Interaction logic for InsertPage.xaml
    /// </summary>
    public partial class InsertPage : Page, WPFLoader.IBackstagePage
    {
        /// <summary>
        /// Only stored by this class; the host sets and reads it.
        /// </summary>
        public IntPtr DialogHandle
        {
            get; set;
        }

        public InsertPage()
        {
            InitializeComponent();

            PDINet.PDI.Valid_Plugin("WPF");
        }

        /// <summary>
        /// For the loading of all the data for this page.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs on every Loaded event, so reloading the page creates new sub-pages and replaces
            // the menu's item array.
            BuildMenu();
        }

        /// <summary>
        /// Initializes the menu on the left of this page.
        /// </summary>
        private void BuildMenu()
        {
            InsertSolidPage InsertSolid = new InsertSolidPage();
            InsertComponentPage InsertComponent = new InsertComponentPage();
            InsertSTLPage InsertSTL = new InsertSTLPage();
            InsertPartPage InsertPart = new InsertPartPage();
            // Every sub-page is wired, including InsertComponent, even when the license check
            // later keeps it out of the menu.
            InsertSolid.FileSelected += CommandExecuted;
            InsertComponent.FileSelected += CommandExecuted;
            InsertSTL.FileSelected += CommandExecuted;
            InsertPart.FileSelected += CommandExecuted;

            //Setup the list with the menu items of the insert pages.
            List<ListMenuItem> Commands = new List<ListMenuItem>();
            Commands.Add(new ListMenuItem(Properties.Resources.OPEN_PAGE_INSERT_SOLID,
                new BitmapImage(new Uri(@"pack://application:,,,/WPFBackstage;component/Images/FileOpen/InsertSolid.png", UriKind.Absolute)), InsertSolid, null));
            Commands.Add(new ListMenuItem(Properties.Resources.OPEN_PAGE_INSERT_STL,
                new BitmapImage(new Uri(@"pack://application:,,,/WPFBackstage;component/Images/FileOpen/InsertSTL.png", UriKind.Absolute)), InsertSTL, null));
            Commands.Add(new ListMenuItem(Properties.Resources.OPEN_PAGE_INSERT_PART,
                new BitmapImage(new Uri(@"pack://application:,,,/WPFBackstage;component/Images/FileOpen/InsertPart.png", UriKind.Absolute)), InsertPart, null));
            // The license is checked each time the menu is built, so a change takes effect on the
            // next load.
            if (LicenseInterop.IsLicensed((short)ECProtectedFunctionPermissions.PI_INSERT_COMPONENT))
            {
                Commands.Add(new ListMenuItem(Properties.Resources.OPEN_PAGE_INSERT_COMPONENT,
                    new BitmapImage(new Uri(@"pack://application:,,,/WPFBackstage;component/Images/FileOpen/InsertComponent.png", UriKind.Absolute)), InsertComponent, null));
            }
            // Menu order is solid, STL, part, then component when licensed.
            OpenMenu.Items = Commands.ToArray();
        }

        public void CommandExecuted()
        {
            // Every wired sub-page's FileSelected ends here, closing the backstage for this page.
            BackStageConfig.CloseBackstagePage(this);
        }

        public override void OnApplyTemplate()
        {
            // Scaling is applied before the base template logic runs.
            RalmeVia.WindowsHelper.ScaleElement(this, true);
            base.OnApplyTemplate();
        }

        public void Disable()
        {
            // Only the menu is disabled; the sub-page instances are left as they are.
            OpenMenu.IsEnabled = false;
        }
    }
}
