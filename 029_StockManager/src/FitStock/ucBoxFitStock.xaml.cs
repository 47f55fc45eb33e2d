/*
 * Lets the user size a rectangular stock block around the current part's solid and then creates it
 * through a COM command object. For each axis, a total size box and two side-offset boxes are kept
 * consistent: a side box is one of the two boxes that hold the stock added on either side of the
 * solid, and the total equals the solid extent plus both side values. Editing one box recomputes
 * the others, and lock check boxes decide which value gets recomputed. On load, saved settings
 * fill the boxes and the solid's bounding box fills any blank total. Create sends the six side
 * values to the command, and the current entries are written back to the settings.
 */
using MahApps.Metro.Controls;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using RalmeVia;
using ValriRix;

namespace StockManager.FitStock
{
    /// <summary>
    /// Interaction logic for ucBoxFitStock.xaml
    /// </summary>
    public partial class ucBoxFitStock : UserControl, IFitStockControl
    {
        /// <summary>
        /// Maps each of the nine unit text boxes to its FitStockField so that a focused box can
        /// pick its own illustration. The constructor fills it, and TextBox_GotFocus looks each box
        /// up in it.
        /// </summary>
        Dictionary<ucUnitTextbox, FitStockField> dctFieldsIDs;
        /// <summary>
        /// Part whose bounding box gives the solid size. When it is null, the labels show zero, the
        /// solid fields keep their default of 0, and Create returns false without doing anything.
        /// </summary>
        public MidaTra.Obtavex.WMTPart CurrentPart { get; set; }
        /// <summary>
        /// Unit code for display. The value 1 selects the millimetre decimal places, and any other
        /// value selects the inch decimal places; it is also passed to GetUnitString for labels and
        /// default box units.
        /// </summary>
        public short CurrentUnit { get; set; }
        #region *Properties*
        /// <summary>
        /// Decimal places used whenever a computed value is written back into a box. It is read on
        /// every write, so changing CurrentUnit affects later writes only.
        /// </summary>
        private short NumberOfDecimalPlaces
        {
            get
            {
                return CurrentUnit == 1 ? ValriRix.Configurations.MillimetresDecimalPlaces : ValriRix.Configurations.InchesDecimalPlaces;
            }
        }
        /// <summary>
        /// Solid extents per axis. Once GetSolidDimensions has finished they hold millimetres,
        /// which matches the millimetre values that the TextChanged handlers compare them against.
        /// </summary>
        double SolidLength;
        double SolidWidth;
        double SolidHeight;
        #endregion

        /// <summary>
        /// Entity number that is passed to the digitizer in Create, but only when the model has
        /// more than one solid.
        /// </summary>
        public int SelectedSolidEntity { get; set; }
        /// <summary>
        /// Stock ids that Create hands to StockUtils.DeleteExistingStocks just before it runs the
        /// command.
        /// </summary>
        public List<int> StocksToBeDeleted { get; set; }

        public ucBoxFitStock()
        {
            InitializeComponent();

            // Each of the nine boxes must appear here. TextBox_GotFocus indexes this dictionary
            // directly, so a box that is wired to that handler but missing from the map throws
            // KeyNotFoundException.
            dctFieldsIDs = new Dictionary<ucUnitTextbox, FitStockField>
            {
                { txtStockLength, FitStockField.Length },
                { txtStockWidth, FitStockField.Width },
                { txtStockHeight, FitStockField.Height },
                { txtXNegative, FitStockField.LeftOffset },
                { txtXPositive, FitStockField.RightOffset },
                { txtYNegative, FitStockField.FrontOffset },
                { txtYPositive, FitStockField.BackOffset },
                { txtZNegative, FitStockField.BottomOffset },
                { txtZPositive, FitStockField.TopOffset }
            };
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Sets a starting illustration before any box has focus; TextBox_GotFocus replaces it
            // with the image for the focused field.
            imgStock.Source = MainWindow.GetStockImage(3, SelectedField.NOTHING);
            // Order matters here. The defaults are loaded first, so a blank saved total is still
            // blank when GetSolidDimensions runs, which then fills that total with the solid size.
            LoadDefaultValues();
            GetSolidDimensions();
        }

        private void GetSolidDimensions()
        {

            // With no part there is no bounding box, so only the labels are set. The total boxes
            // keep whatever LoadDefaultValues put in them.
            if (CurrentPart == null)
            {
                lblLength.Text = string.Format(Properties.Resources.PRECUT_LENGTH, "0");
                lblWidth.Text = string.Format(Properties.Resources.PRECUT_WIDTH, "0");
                lblHeigth.Text = string.Format(Properties.Resources.PRECUT_HEIGHT, "0");
            }
            else
            {
                // Extent is the absolute Max minus Min, so the result is positive whichever corner
                // is larger. For example, Min.x = -20 and Max.x = 30 give a length of 50.
                SolidLength = Math.Abs(CurrentPart.BoundingBox.Max.x - CurrentPart.BoundingBox.Min.x);
                SolidWidth = Math.Abs(CurrentPart.BoundingBox.Max.y - CurrentPart.BoundingBox.Min.y);
                SolidHeight = Math.Abs(CurrentPart.BoundingBox.Max.z - CurrentPart.BoundingBox.Min.z);

                // Labels show the raw extents with two decimals and the unit string for
                // CurrentUnit.
                lblLength.Text = string.Format(Properties.Resources.PRECUT_LENGTH, SolidLength.ToUIString(false, ValriRix.DimensionUnitsHandler.GetUnitString(CurrentUnit), 2), 2, false);
                lblWidth.Text = string.Format(Properties.Resources.PRECUT_WIDTH, SolidWidth.ToUIString(false, ValriRix.DimensionUnitsHandler.GetUnitString(CurrentUnit), 2), 2, false);
                lblHeigth.Text = string.Format(Properties.Resources.PRECUT_HEIGHT, SolidHeight.ToUIString(false, ValriRix.DimensionUnitsHandler.GetUnitString(CurrentUnit), 2), 2, false);

                // An empty total starts at the solid size. Changing keeps the recompute from
                // running here, before the solid size is in millimetres, and from locking the total.
                Changing = true;
                if (string.IsNullOrWhiteSpace(txtStockLength.Text))
                {
                    txtStockLength.Text = SolidLength.ToUIString(decimalPlaces: NumberOfDecimalPlaces);
                }
                if (string.IsNullOrWhiteSpace(txtStockWidth.Text))
                {
                    txtStockWidth.Text = SolidWidth.ToUIString(decimalPlaces: NumberOfDecimalPlaces);
                }
                if (string.IsNullOrWhiteSpace(txtStockHeight.Text))
                {
                    txtStockHeight.Text = SolidHeight.ToUIString(decimalPlaces: NumberOfDecimalPlaces);
                }
                Changing = false;

                // From here on the solid sizes are in millimetres. The TextChanged handlers rely
                // on this, because they subtract these fields from box values that have been
                // converted to millimetres.
                SolidLength = ValriRix.PDIUtils.GetValueInMillimetres(SolidLength);
                SolidWidth = ValriRix.PDIUtils.GetValueInMillimetres(SolidWidth);
                SolidHeight = ValriRix.PDIUtils.GetValueInMillimetres(SolidHeight);
            }
        }

        /// <summary>
        /// This re-entrancy guard is shared by all three axes. Writing Text from code raises
        /// TextChanged again, so without this flag each recomputed box would start another
        /// recompute. LoadDefaultValues and GetSolidDimensions also set it while they fill the
        /// boxes.
        /// </summary>
        bool Changing;
        /// <summary>
        /// Handles a change in the length box or in either X side box. All three values are read
        /// and converted to millimetres, and the box that changed is locked. Then one of two things
        /// happens: the X side values are refit to the total, or the total is rebuilt from the X
        /// side values.
        /// </summary>
        private void Length_TextChanged(object sender, TextChangedEventArgs e)
        {
            // IsLoaded blocks updates during construction. Changing blocks both the programmatic
            // writes made below and bulk loads.
            if (!this.IsLoaded || Changing) return;
            Changing = true;

            var xPositive = ValriRix.DimensionUnitsHandler.EvalDimensionToMillimetres(txtXPositive.Text, txtXPositive.Unit);
            var xNegative = ValriRix.DimensionUnitsHandler.EvalDimensionToMillimetres(txtXNegative.Text, txtXNegative.Unit);
            var stckLength = ValriRix.DimensionUnitsHandler.EvalDimensionToMillimetres(txtStockLength.Text, txtStockLength.Unit);
            // This is the amount the two X side values must add up to. For example, a total of 110
            // on a solid of 100 leaves 10 to share out.
            var lengthDifference = stckLength - SolidLength;
            // The box the user just edited becomes locked, so later recomputes treat its value as
            // fixed.
            LockLengthField(sender);

            // The user changed the total, so the side values have to absorb the new difference.
            if (sender == txtStockLength)
            {
                CalculateLengthOffset(lengthDifference, xPositive, xNegative);
            }
            else
            {
                // A side value changed while the total is locked, so the other side value is
                // adjusted to keep the total fixed.
                if (chkLockLength.IsChecked == true && chkLockLength.IsChecked != null)
                {
                    CalculateLengthOffset(lengthDifference, xPositive, xNegative);
                }
                else
                {
                    // A side value changed and the total is not locked, so the total grows or
                    // shrinks instead. For example, side values of 3 and 4 on a solid of 100 give
                    // a total of 107.
                    stckLength = xPositive + xNegative + SolidLength;
                    txtStockLength.Text = ValriRix.DimensionUnitsHandler.EvalMillimetreToUnit(stckLength, txtStockLength.Unit).ToUIString(decimalPlaces: NumberOfDecimalPlaces);
                }
            }

            Changing = false;
        }

        /// <summary>
        /// Splits lengthDifference between the two X side boxes. A locked positive side wins over a
        /// locked negative side, and when neither is locked the difference is split in half. For
        /// example, with a difference of 10 and XPositive locked at 2, XNegative becomes 8; with
        /// neither locked, each becomes 5. A negative difference gives negative side values.
        /// </summary>
        private void CalculateLengthOffset(double lengthDifference, double xPositive, double xNegative)
        {
            if (chkLockXPositive.IsChecked == true && chkLockXPositive.IsChecked != null)
            {
                txtXNegative.Text = ValriRix.DimensionUnitsHandler.EvalMillimetreToUnit(lengthDifference - xPositive, txtXNegative.Unit).ToUIString(decimalPlaces: NumberOfDecimalPlaces);
            }
            else if (chkLockXNegative.IsChecked == true && chkLockXNegative.IsChecked != null)
            {
                txtXPositive.Text = ValriRix.DimensionUnitsHandler.EvalMillimetreToUnit(lengthDifference - xNegative, txtXPositive.Unit).ToUIString(decimalPlaces: NumberOfDecimalPlaces);
            }
            else
            {
                // Each half is converted into its own box's unit, so the two boxes may show
                // different numbers for the same millimetre amount.
                txtXPositive.Text = ValriRix.DimensionUnitsHandler.EvalMillimetreToUnit(lengthDifference / 2, txtXPositive.Unit).ToUIString(decimalPlaces: NumberOfDecimalPlaces);
                txtXNegative.Text = ValriRix.DimensionUnitsHandler.EvalMillimetreToUnit(lengthDifference / 2, txtXNegative.Unit).ToUIString(decimalPlaces: NumberOfDecimalPlaces);
            }
        }

        /// <summary>
        /// Checks the lock box that belongs to the edited field. A sender that is not one of the
        /// three X-axis boxes leaves every lock unchanged.
        /// </summary>
        private void LockLengthField(object field)
        {
            if (field == this.txtStockLength)
            {
                this.chkLockLength.IsChecked = true;
            }
            else if (field == this.txtXPositive)
            {
                this.chkLockXPositive.IsChecked = true;
            }
            else if (field == this.txtXNegative)
            {
                this.chkLockXNegative.IsChecked = true;
            }
        }

        /// <summary>
        /// Same flow as Length_TextChanged, applied to the width box and the two Y side boxes.
        /// </summary>
        private void Width_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!this.IsLoaded || Changing) return;

            Changing = true;
            var yPositive = ValriRix.DimensionUnitsHandler.EvalDimensionToMillimetres(txtYPositive.Text, txtYPositive.Unit);
            var yNegative = ValriRix.DimensionUnitsHandler.EvalDimensionToMillimetres(txtYNegative.Text, txtYNegative.Unit);
            var stckWidth = ValriRix.DimensionUnitsHandler.EvalDimensionToMillimetres(txtStockWidth.Text, txtStockWidth.Unit);
            var widthDifference = stckWidth - SolidWidth;
            LockWidthField(sender);

            if (sender == txtStockWidth)
            {
                CalculateWidthOffset(widthDifference, yPositive, yNegative);
            }
            else
            {
                if (chkLockWidth.IsChecked == true && chkLockWidth.IsChecked != null)
                {
                    CalculateWidthOffset(widthDifference, yPositive, yNegative);
                }
                else
                {
                    stckWidth = yPositive + yNegative + SolidWidth;
                    txtStockWidth.Text = ValriRix.DimensionUnitsHandler.EvalMillimetreToUnit(stckWidth, txtStockWidth.Unit).ToUIString(decimalPlaces: NumberOfDecimalPlaces);
                }
            }

            Changing = false;
        }

        /// <summary>
        /// Y-axis version of CalculateLengthOffset: a locked positive side wins over a locked
        /// negative side, and the difference is halved when neither is locked.
        /// </summary>
        private void CalculateWidthOffset(double widthDifference, double yPositive, double yNegative)
        {
            if (chkLockYPositive.IsChecked == true && chkLockYPositive.IsChecked != null)
            {
                txtYNegative.Text = ValriRix.DimensionUnitsHandler.EvalMillimetreToUnit(widthDifference - yPositive, txtYNegative.Unit).ToUIString(decimalPlaces: NumberOfDecimalPlaces);
            }
            else if (chkLockYNegative.IsChecked == true && chkLockYNegative.IsChecked != null)
            {
                txtYPositive.Text = ValriRix.DimensionUnitsHandler.EvalMillimetreToUnit(widthDifference - yNegative, txtYPositive.Unit).ToUIString(decimalPlaces: NumberOfDecimalPlaces);
            }
            else
            {
                txtYPositive.Text = ValriRix.DimensionUnitsHandler.EvalMillimetreToUnit(widthDifference / 2, txtYPositive.Unit).ToUIString(decimalPlaces: NumberOfDecimalPlaces);
                txtYNegative.Text = ValriRix.DimensionUnitsHandler.EvalMillimetreToUnit(widthDifference / 2, txtYNegative.Unit).ToUIString(decimalPlaces: NumberOfDecimalPlaces);
            }
        }

        /// <summary>
        /// Checks the width or Y side lock box that matches the edited box.
        /// </summary>
        private void LockWidthField(object field)
        {
            if (field == this.txtStockWidth)
            {
                this.chkLockWidth.IsChecked = true;
            }
            else if (field == this.txtYPositive)
            {
                this.chkLockYPositive.IsChecked = true;
            }
            else if (field == this.txtYNegative)
            {
                this.chkLockYNegative.IsChecked = true;
            }
        }

        /// <summary>
        /// Same flow as Length_TextChanged, applied to the height box and the two Z side boxes.
        /// </summary>
        private void Height_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!this.IsLoaded || Changing) return;
            Changing = true;

            var zPositive = ValriRix.DimensionUnitsHandler.EvalDimensionToMillimetres(txtZPositive.Text, txtZPositive.Unit);
            var zNegative = ValriRix.DimensionUnitsHandler.EvalDimensionToMillimetres(txtZNegative.Text, txtZNegative.Unit);
            var stckHeight = ValriRix.DimensionUnitsHandler.EvalDimensionToMillimetres(txtStockHeight.Text, txtStockHeight.Unit);
            var heightDifference = stckHeight - SolidHeight;
            LockHeightField(sender);

            if (sender == txtStockHeight)
            {
                CalculateHeightOffset(heightDifference, zPositive, zNegative);
            }
            else
            {
                if (chkLockHeight.IsChecked == true && chkLockHeight.IsChecked != null)
                {
                    CalculateHeightOffset(heightDifference, zPositive, zNegative);
                }
                else
                {                
                    stckHeight = zPositive + zNegative + SolidHeight;
                    txtStockHeight.Text = ValriRix.DimensionUnitsHandler.EvalMillimetreToUnit(stckHeight, txtStockHeight.Unit).ToUIString(decimalPlaces: NumberOfDecimalPlaces);
                }
            }

            Changing = false;
        }

        /// <summary>
        /// Z-axis version of CalculateLengthOffset: a locked positive side wins over a locked
        /// negative side, and the difference is halved when neither is locked.
        /// </summary>
        private void CalculateHeightOffset(double heightDifference, double zPositive, double zNegative)
        {
            if (chkLockZPositive.IsChecked == true && chkLockZPositive.IsChecked != null)
            {
                txtZNegative.Text = ValriRix.DimensionUnitsHandler.EvalMillimetreToUnit(heightDifference - zPositive, txtZNegative.Unit).ToUIString(decimalPlaces: NumberOfDecimalPlaces);
            }
            else if (chkLockZNegative.IsChecked == true && chkLockZNegative.IsChecked != null)
            {
                txtZPositive.Text = ValriRix.DimensionUnitsHandler.EvalMillimetreToUnit(heightDifference - zNegative, txtZPositive.Unit).ToUIString(decimalPlaces: NumberOfDecimalPlaces);
            }
            else
            {
                txtZPositive.Text = ValriRix.DimensionUnitsHandler.EvalMillimetreToUnit(heightDifference / 2, txtZPositive.Unit).ToUIString(decimalPlaces: NumberOfDecimalPlaces);
                txtZNegative.Text = ValriRix.DimensionUnitsHandler.EvalMillimetreToUnit(heightDifference / 2, txtZNegative.Unit).ToUIString(decimalPlaces: NumberOfDecimalPlaces);
            }
        }

        /// <summary>
        /// Checks the height or Z side lock box that matches the edited box.
        /// </summary>
        private void LockHeightField(object field)
        {
            if (field == this.txtStockHeight)
            {
                this.chkLockHeight.IsChecked = true;
            }
            else if (field == this.txtZPositive)
            {
                this.chkLockZPositive.IsChecked = true;
            }
            else if(field == this.txtZNegative)
            {
                this.chkLockZNegative.IsChecked = true;
            }
        }

        /// <summary>
        /// Builds the box-stock command from the six side values, deletes the listed old stocks,
        /// runs the command, and saves the entries as new defaults. The totals themselves are not
        /// sent; only the side values are. Returns false only when there is no part.
        /// </summary>
        public bool Create()
        {
            if (CurrentPart == null) return false;

            // The previous override setting is kept so it can be restored after the command runs.
            short nPciOverride = ValriRix.IntfaceInterop.SetRecordPciOverride((short)ValriRix.IntfaceInterop.RecordPciOverrideSetting.ForcedOn);

            // Creates the COM command object from a fixed class id; it is released once the
            // command has run.
            Obtavex.IPCI pObtaVexPCI = (Obtavex.PCI)Activator.CreateInstance(System.Type.GetTypeFromCLSID(new Guid("CAC51EB4-EB8A-4946-8C6A-2A3510B78F20")));

            // Each box is evaluated in its own unit, so the six values are in a common unit,
            // millimetres, before they are converted again.
            double xPositive = ValriRix.DimensionUnitsHandler.EvalDimensionToMillimetres(txtXPositive.Text, txtXPositive.Unit);
            double xNegative = ValriRix.DimensionUnitsHandler.EvalDimensionToMillimetres(txtXNegative.Text, txtXNegative.Unit);
            double yPositive = ValriRix.DimensionUnitsHandler.EvalDimensionToMillimetres(txtYPositive.Text, txtYPositive.Unit);
            double yNegative = ValriRix.DimensionUnitsHandler.EvalDimensionToMillimetres(txtYNegative.Text, txtYNegative.Unit);
            double zPositive = ValriRix.DimensionUnitsHandler.EvalDimensionToMillimetres(txtZPositive.Text, txtZPositive.Unit);
            double zNegative = ValriRix.DimensionUnitsHandler.EvalDimensionToMillimetres(txtZNegative.Text, txtZNegative.Unit);

            //Transform values to current units
            xPositive = DALNETRA.Methods.GetValueInCurrentUnit(xPositive);
            // The values are converted from millimetres into the unit the command expects.
            xNegative = DALNETRA.Methods.GetValueInCurrentUnit(xNegative);
            yPositive = DALNETRA.Methods.GetValueInCurrentUnit(yPositive);
            yNegative = DALNETRA.Methods.GetValueInCurrentUnit(yNegative);
            zPositive = DALNETRA.Methods.GetValueInCurrentUnit(zPositive);
            zNegative = DALNETRA.Methods.GetValueInCurrentUnit(zNegative);

            // create a command linked to this IPCI
            long command = pObtaVexPCI.InitCommand(50, 200);
            // Modifiers are cleared before they are set, so nothing left on the command carries
            // into this run. The negative and positive side values go to paired modifier ids, in
            // X, Y, Z order.
            pObtaVexPCI.ClearMods(command);
            pObtaVexPCI.SetModifier(command, 61, "<Yes>");
            pObtaVexPCI.SetModifier(command, 52, "Box|1");
            pObtaVexPCI.SetModifier(command, 2, "0|0");
            pObtaVexPCI.SetModifier(command, 63, xNegative.ToString());
            pObtaVexPCI.SetModifier(command, 64, xPositive.ToString());
            pObtaVexPCI.SetModifier(command, 65, yNegative.ToString());
            pObtaVexPCI.SetModifier(command, 66, yPositive.ToString());
            pObtaVexPCI.SetModifier(command, 67, zNegative.ToString());
            pObtaVexPCI.SetModifier(command, 68, zPositive.ToString());

            // Colour and layer come from the toolbar through StockUtils.
            StockUtils.SetColourLayerFromECToolbar(pObtaVexPCI, command);

            // create a digitizer to execute that command
            long pDigInfo = pObtaVexPCI.InitDigInfo();
            // The target solid is added only when there is more than one solid; with a single
            // solid, no entity is given.
            if (DALNETRA.Methods.GetNumberOfSolids() > 1)
            {
                pObtaVexPCI.AddEntnoDig(pDigInfo, SelectedSolidEntity, 1, 1);
            }
            pObtaVexPCI.AddFinishDig(pDigInfo, -3);

            // Old stocks are removed before execution, so the new stock replaces them.
            StockUtils.DeleteExistingStocks(StocksToBeDeleted);

            pObtaVexPCI.ExecCommand(command, pDigInfo);
            pObtaVexPCI.FreeDigInfo(pDigInfo);
            // The digitizer info is freed, the COM object is released, and the saved override is
            // restored, in that order, after execution.
            System.Runtime.InteropServices.Marshal.ReleaseComObject(pObtaVexPCI);
            ValriRix.IntfaceInterop.SetRecordPciOverride(nPciOverride);

            // Defaults are saved only after a successful run, so a cancelled dialog does not
            // change the stored values.
            SaveDefaultValues();

            return true;
        }

        /// <summary>
        /// Both the Checked and Unchecked handlers lead to the same recompute of which length-axis
        /// controls can be edited.
        /// </summary>
        private void LockLength_Checked(object sender, RoutedEventArgs e)
        {
            CheckLengthControlsState();
        }

        private void LockLength_Unchecked(object sender, RoutedEventArgs e)
        {
            CheckLengthControlsState();
        }

        /// <summary>
        /// A box in the length, XPositive and XNegative group is disabled only when both of the
        /// other two are locked, because its value is then fully determined. For example, with the
        /// length and XNegative locked, XPositive is disabled, while the length and XNegative boxes
        /// stay enabled.
        /// </summary>
        private void CheckLengthControlsState()
        {
            txtStockLength.IsEnabled = !(chkLockXPositive.IsChecked == true && chkLockXPositive.IsChecked != null) || !(chkLockXNegative.IsChecked == true && chkLockXNegative.IsChecked != null);
            txtXPositive.IsEnabled = !(chkLockLength.IsChecked == true && chkLockLength.IsChecked != null) || !(chkLockXNegative.IsChecked == true && chkLockXNegative.IsChecked != null);
            txtXNegative.IsEnabled = !(chkLockLength.IsChecked == true && chkLockLength.IsChecked != null) || !(chkLockXPositive.IsChecked == true && chkLockXPositive.IsChecked != null);

            // Each lock box follows its text box, so a derived value cannot be locked as well.
            chkLockLength.IsEnabled = txtStockLength.IsEnabled;
            chkLockXPositive.IsEnabled = txtXPositive.IsEnabled;
            chkLockXNegative.IsEnabled = txtXNegative.IsEnabled;
        }

        private void LockWidth_Checked(object sender, RoutedEventArgs e)
        {
            CheckWidthControlsState();
        }

        private void LockWidth_Unchecked(object sender, RoutedEventArgs e)
        {
            CheckWidthControlsState();
        }

        /// <summary>
        /// Width-axis version of CheckLengthControlsState: a box is disabled only when both of the
        /// other two are locked.
        /// </summary>
        private void CheckWidthControlsState()
        {
            txtStockWidth.IsEnabled = !(chkLockYPositive.IsChecked == true && chkLockYPositive.IsChecked != null) || !(chkLockYNegative.IsChecked == true && chkLockYNegative.IsChecked != null);
            txtYPositive.IsEnabled = !(chkLockWidth.IsChecked == true && chkLockWidth.IsChecked != null) || !(chkLockYNegative.IsChecked == true && chkLockYNegative.IsChecked != null);
            txtYNegative.IsEnabled = !(chkLockWidth.IsChecked == true && chkLockWidth.IsChecked != null) || !(chkLockYPositive.IsChecked == true && chkLockYPositive.IsChecked != null);

            chkLockWidth.IsEnabled = txtStockWidth.IsEnabled;
            chkLockYPositive.IsEnabled = txtYPositive.IsEnabled;
            chkLockYNegative.IsEnabled = txtYNegative.IsEnabled;
        }

        private void LockHeight_Checked(object sender, RoutedEventArgs e)
        {
            CheckHeightControlsState();
        }

        private void LockHeight_Unchecked(object sender, RoutedEventArgs e)
        {
            CheckHeightControlsState();
        }

        /// <summary>
        /// Height-axis version of CheckLengthControlsState: a box is disabled only when both of the
        /// other two are locked.
        /// </summary>
        private void CheckHeightControlsState()
        {
            txtStockHeight.IsEnabled = !(chkLockZPositive.IsChecked == true && chkLockZPositive.IsChecked != null) || !(chkLockZNegative.IsChecked == true && chkLockZNegative.IsChecked != null);
            txtZPositive.IsEnabled = !(chkLockHeight.IsChecked == true && chkLockHeight.IsChecked != null) || !(chkLockZNegative.IsChecked == true && chkLockZNegative.IsChecked != null);
            txtZNegative.IsEnabled = !(chkLockHeight.IsChecked == true && chkLockHeight.IsChecked != null) || !(chkLockZPositive.IsChecked == true && chkLockZPositive.IsChecked != null);

            chkLockHeight.IsEnabled = txtStockHeight.IsEnabled;
            chkLockZPositive.IsEnabled = txtZPositive.IsEnabled;
            chkLockZNegative.IsEnabled = txtZNegative.IsEnabled;
        }

        /// <summary>
        /// The cast and the dictionary lookup both require the sender to be one of the nine mapped
        /// ucUnitTextbox controls.
        /// </summary>
        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            imgStock.Source = GetFitStockImage(dctFieldsIDs[(ucUnitTextbox)sender]);
        }

        /// <summary>
        /// Loads the illustration for a field from the application's resources.
        /// </summary>
        internal static BitmapImage GetFitStockImage(FitStockField selectedField)
        {
            // The D format writes the enum's numeric value, so a field whose value is 3 maps to
            // FitStock_3.
            var imagePath = string.Format("FitStock_{0:D}", selectedField);

            var image = new BitmapImage(new Uri(string.Format("pack://application:,,,/StockManager;component/StockImages/FitStock/{0}.png", imagePath), UriKind.Absolute));
            // Freezing makes the bitmap read-only, so it can be shared across threads.
            image.Freeze();

            return image;
        }

        /// <summary>
        /// Fills all nine boxes, their units and their nine lock states from the MillFitStock
        /// settings, with Changing set so that no recompute runs partway through.
        /// </summary>
        private void LoadDefaultValues()
        {
            var unit = ValriRix.DimensionUnitsHandler.GetUnitString(CurrentUnit);

            // A pending reset reloads both settings sets from storage and clears the flag, so the
            // reset happens once. This control only reads MillFitStock.
            if (ValriRix.Configurations.ResetDefaultsValues)
            {
                Properties.MillFitStock.Default.Reload();
                Properties.TurnFitStock.Default.Reload();
                ValriRix.Configurations.ResetDefaultsValues = false;
            }

            // Without this guard, each text and lock assignment below could trigger a recompute
            // using half-loaded values.
            Changing = true;

            // Every box is zeroed first, so any side value whose setting is blank stays at 0.
            txtStockLength.Text = Convert.ToString(0);
            txtXNegative.Text = Convert.ToString(0);
            txtXPositive.Text = Convert.ToString(0);

            txtStockWidth.Text = Convert.ToString(0);
            txtYNegative.Text = Convert.ToString(0);
            txtYPositive.Text = Convert.ToString(0);

            txtStockHeight.Text = Convert.ToString(0);
            txtZNegative.Text = Convert.ToString(0);
            txtZPositive.Text = Convert.ToString(0);

            // The total is taken from the setting even when it is blank. GetSolidDimensions then
            // fills a blank total with the solid size.
            txtStockLength.Text = Properties.MillFitStock.Default.Length;
            if (!string.IsNullOrWhiteSpace(Properties.MillFitStock.Default.LeftOffset))
                txtXNegative.Text = Properties.MillFitStock.Default.LeftOffset;
            if (!string.IsNullOrWhiteSpace(Properties.MillFitStock.Default.RightOffset))
                txtXPositive.Text = Properties.MillFitStock.Default.RightOffset;

            // A blank stored unit falls back to the unit string for CurrentUnit.
            txtStockLength.Unit = string.IsNullOrWhiteSpace(Properties.MillFitStock.Default.Length_Unit) ? unit : Properties.MillFitStock.Default.Length_Unit;
            txtXNegative.Unit = string.IsNullOrWhiteSpace(Properties.MillFitStock.Default.LeftOffset_Unit) ? unit : Properties.MillFitStock.Default.LeftOffset_Unit;
            txtXPositive.Unit = string.IsNullOrWhiteSpace(Properties.MillFitStock.Default.RightOffset_Unit) ? unit : Properties.MillFitStock.Default.RightOffset_Unit;

            // Lock states are restored last for the axis, after its texts and units are set.
            chkLockLength.IsChecked = Properties.MillFitStock.Default.Length_Lock;
            chkLockXNegative.IsChecked = Properties.MillFitStock.Default.LeftOffset_Lock;
            chkLockXPositive.IsChecked = Properties.MillFitStock.Default.RightOffset_Lock;

            txtStockWidth.Text = Properties.MillFitStock.Default.Width;
            if (!string.IsNullOrWhiteSpace(Properties.MillFitStock.Default.FrontOffset))
                txtYNegative.Text = Properties.MillFitStock.Default.FrontOffset;
            if (!string.IsNullOrWhiteSpace(Properties.MillFitStock.Default.BackOffset))
                txtYPositive.Text = Properties.MillFitStock.Default.BackOffset;

            txtStockWidth.Unit = string.IsNullOrWhiteSpace(Properties.MillFitStock.Default.Width_Unit) ? unit : Properties.MillFitStock.Default.Width_Unit;
            txtYNegative.Unit = string.IsNullOrWhiteSpace(Properties.MillFitStock.Default.FrontOffset_Unit) ? unit : Properties.MillFitStock.Default.FrontOffset_Unit;
            txtYPositive.Unit = string.IsNullOrWhiteSpace(Properties.MillFitStock.Default.BackOffset_Unit) ? unit : Properties.MillFitStock.Default.BackOffset_Unit;

            chkLockWidth.IsChecked = Properties.MillFitStock.Default.Width_Lock;
            chkLockYNegative.IsChecked = Properties.MillFitStock.Default.FrontOffset_Lock;
            chkLockYPositive.IsChecked = Properties.MillFitStock.Default.BackOffset_Lock;

            txtStockHeight.Text = Properties.MillFitStock.Default.Height;
            if (!string.IsNullOrWhiteSpace(Properties.MillFitStock.Default.BottomOffset))
                txtZNegative.Text = Properties.MillFitStock.Default.BottomOffset;
            if (!string.IsNullOrWhiteSpace(Properties.MillFitStock.Default.TopOffset))
                txtZPositive.Text = Properties.MillFitStock.Default.TopOffset;

            txtStockHeight.Unit = string.IsNullOrWhiteSpace(Properties.MillFitStock.Default.Height_Unit) ? unit : Properties.MillFitStock.Default.Height_Unit;
            txtZNegative.Unit = string.IsNullOrWhiteSpace(Properties.MillFitStock.Default.BottomOffset_Unit) ? unit : Properties.MillFitStock.Default.BottomOffset_Unit;
            txtZPositive.Unit = string.IsNullOrWhiteSpace(Properties.MillFitStock.Default.TopOffset_Unit) ? unit : Properties.MillFitStock.Default.TopOffset_Unit;

            chkLockHeight.IsChecked = Properties.MillFitStock.Default.Height_Lock;
            chkLockZNegative.IsChecked = Properties.MillFitStock.Default.BottomOffset_Lock;
            chkLockZPositive.IsChecked = Properties.MillFitStock.Default.TopOffset_Lock;

            // The guard is cleared only after all three axes are loaded.
            Changing = false;
        }

        /// <summary>
        /// Copies the nine entries, units and lock states into the MillFitStock settings, in the
        /// layout that LoadDefaultValues reads. The values are assigned in memory only; persisting
        /// them happens outside this method.
        /// </summary>
        private void SaveDefaultValues()
        {
            // Expression is stored rather than the evaluated value, so what the user typed comes
            // back on the next load. A null lock state is saved as false.
            Properties.MillFitStock.Default.Length = this.txtStockLength.Expression;
            Properties.MillFitStock.Default.Length_Unit = this.txtStockLength.Unit;
            Properties.MillFitStock.Default.LeftOffset = this.txtXNegative.Expression;
            Properties.MillFitStock.Default.LeftOffset_Unit = this.txtXNegative.Unit;
            Properties.MillFitStock.Default.RightOffset = this.txtXPositive.Expression;
            Properties.MillFitStock.Default.RightOffset_Unit = this.txtXPositive.Unit;
            Properties.MillFitStock.Default.Length_Lock = chkLockLength.IsChecked == true;
            Properties.MillFitStock.Default.LeftOffset_Lock = chkLockXNegative.IsChecked == true;
            Properties.MillFitStock.Default.RightOffset_Lock = chkLockXPositive.IsChecked == true;

            Properties.MillFitStock.Default.Width = this.txtStockWidth.Expression;
            Properties.MillFitStock.Default.Width_Unit = this.txtStockWidth.Unit;
            Properties.MillFitStock.Default.FrontOffset = this.txtYNegative.Expression;
            Properties.MillFitStock.Default.FrontOffset_Unit = this.txtYNegative.Unit;
            Properties.MillFitStock.Default.BackOffset = this.txtYPositive.Expression;
            Properties.MillFitStock.Default.BackOffset_Unit = this.txtYPositive.Unit;
            Properties.MillFitStock.Default.Width_Lock = chkLockWidth.IsChecked == true;
            Properties.MillFitStock.Default.FrontOffset_Lock = chkLockYNegative.IsChecked == true;
            Properties.MillFitStock.Default.BackOffset_Lock = chkLockYPositive.IsChecked == true;

            Properties.MillFitStock.Default.Height = this.txtStockHeight.Expression;
            Properties.MillFitStock.Default.Height_Unit = this.txtStockHeight.Unit;
            Properties.MillFitStock.Default.BottomOffset = this.txtZNegative.Expression;
            Properties.MillFitStock.Default.BottomOffset_Unit = this.txtZNegative.Unit;
            Properties.MillFitStock.Default.TopOffset = this.txtZPositive.Expression;
            Properties.MillFitStock.Default.TopOffset_Unit = this.txtZPositive.Unit;
            Properties.MillFitStock.Default.Height_Lock = chkLockHeight.IsChecked == true;
            Properties.MillFitStock.Default.BottomOffset_Lock = chkLockZNegative.IsChecked == true;
            Properties.MillFitStock.Default.TopOffset_Lock = chkLockZPositive.IsChecked == true;
        }
    }
}
