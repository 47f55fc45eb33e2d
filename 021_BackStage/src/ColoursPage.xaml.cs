/*
 * Builds a colour settings page whose pickers and line-style combo boxes bind to a
 * ColourProperties object; changes are saved when OnOK calls Save. Four pickers keep the WPF
 * presets without the transparent ones. The other four offer only one shared list of 33 named
 * colours read from the interop layer by index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using WPFLoader;
using DALNETRA;
using Xceed.Wpf.Toolkit;
using System.Collections.ObjectModel;
using System.ComponentModel;
using ValriRix;

namespace BackStage
{
    /// <summary>
    /// Interaction logic for ColoursPage.xaml
    /// </summary>
    public partial class ColoursPage : System.Windows.Controls.Page, IBackstagePage, IWPFPropertyPage
    {
        #region WPFLoaderInterface

        public IntPtr DialogHandle { get; set; }

        #endregion // WPFLoaderInterface

        /// <summary>
        /// Filled once by GetObtavexColours and assigned by reference to four pickers, so they all
        /// show the same items.
        /// </summary>
        ObservableCollection<ColorItem> ObtavexColours = new ObservableCollection<ColorItem>();
        ObservableCollection<LineStyle> ObtavexFonts = new ObservableCollection<LineStyle>();

        /// <summary>
        /// Serves as the page's DataContext, so the XAML bindings read and write this object until
        /// OnOK saves it.
        /// </summary>
        private ColourProperties Properties = new ColourProperties();

        public ColoursPage()
        {
            InitializeComponent();
            GetObtavexColours();

            //Remove transparent colours from WPF presets
            RemoveTransparentColours(cpkBackground);
            RemoveTransparentColours(cpkGraduation);
            RemoveTransparentColours(cpkHighlight);
            RemoveTransparentColours(cpkFlyover);

            ConfigObtavexColourPicker(cpkSurface);
            ConfigObtavexColourPicker(cpkRapidsNormals);
            ConfigObtavexColourPicker(cpkHighFeed);
            ConfigObtavexColourPicker(cpkLeads);

            //Fonts
            ObtavexFonts.Add(LineStyle.Solid);
            ObtavexFonts.Add(LineStyle.Dashed);
            ObtavexFonts.Add(LineStyle.Dotted);
            ObtavexFonts.Add(LineStyle.LONG_DASH);
            ObtavexFonts.Add(LineStyle.Chained);
            ObtavexFonts.Add(LineStyle.DOTTED_DASH);

            // All three combo boxes use the same collection instance, so their items and order
            // always match.
            cmbRapidsNormalsFont.ItemsSource = ObtavexFonts;
            cmbHighFeedFont.ItemsSource = ObtavexFonts;
            cmbLeadsFont.ItemsSource = ObtavexFonts;

            // Data Context
            DataContext = Properties;
        }

        /// <summary>
        /// Removes every colour whose alpha is below 255 from the standard, available and recent
        /// lists, so even a preset with alpha 254 goes.
        /// </summary>
        private void RemoveTransparentColours(ColorPicker picker)
        {
            // ToArray takes a snapshot first, because removing from the collection while the Where
            // query is still enumerating it would throw.
            foreach (ColorItem item in picker.StandardColors.Where(c => c.Color.A < 255).ToArray())
            {
                picker.StandardColors.Remove(item);
            }

            foreach (ColorItem item in picker.AvailableColors.Where(c => c.Color.A < 255).ToArray())
            {
                picker.AvailableColors.Remove(item);
            }

            foreach (ColorItem item in picker.RecentColors.Where(c => c.Color.A < 255).ToArray())
            {
                picker.RecentColors.Remove(item);
            }
        }

        public void GetObtavexColours()
        {
            // Ids run from 0 to 32, giving 33 entries, each pairing the PDIUtils colour with the
            // interop name for the same id.
            for (short colourId = 0; colourId < 33; colourId++)
            {
                string colourName = EdgeKrnlInterop.GetColourName(colourId);
                ObtavexColours.Add(new ColorItem(PDIUtils.GetColour(colourId), colourName));
            }
        }

        public void ConfigObtavexColourPicker(ColorPicker picker)
        {
            // Assigns the shared list itself, not a copy, and hides the advanced, standard and
            // recent sections so only that list is offered.
            picker.AvailableColors = ObtavexColours;
            picker.ShowAdvancedButton = false;
            picker.ShowStandardColors = false;
            picker.ShowRecentColors = false;
            picker.AvailableColorsHeader = BackStage.Properties.Resources.COLOUR_PICKER_AVAILABLE_COLOURS;
            picker.StandardColorsHeader = BackStage.Properties.Resources.COLOUR_PICKER_STANDARD_COLOURS;
            picker.RecentColorsHeader = BackStage.Properties.Resources.COLOUR_PICKER_RECENT_COLOURS;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }

        public void OnOK()
        {
            Properties.Save();
        }

        private void ColourPicker_Loaded(object sender, RoutedEventArgs e)
        {
            // Looks up the template part named _colorMode as a ToggleButton; if it is missing or
            // of another type, the label is left alone.
            var colourModeButton = ((ColorPicker)sender).Template.FindName("_colorMode", (ColorPicker)sender) as ToggleButton;
            if (colourModeButton != null)
            {
                colourModeButton.Content = BackStage.Properties.Resources.COLOUR_PICKER_ADVANCED;

                DependencyPropertyDescriptor descriptor = DependencyPropertyDescriptor.FromProperty(ToggleButton.IsCheckedProperty, typeof(ToggleButton));
                // The callback runs on every IsChecked change: false shows the advanced caption,
                // while true or null shows the standard one.
                if (descriptor != null) descriptor.AddValueChanged(colourModeButton, delegate(object sdr, EventArgs arg) { colourModeButton.Content = (colourModeButton.IsChecked == false ? BackStage.Properties.Resources.COLOUR_PICKER_ADVANCED : BackStage.Properties.Resources.COLOUR_PICKER_STANDARD); });
            }
        }

        public void Disable()
        {

        }
    }
}
