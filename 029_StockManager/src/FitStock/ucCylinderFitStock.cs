/*
 * Lets the user size a cylindrical stock around the current part by entering a stock length, front
 * and back face offsets and a stock diameter, then creates that stock through a PCI stock-fit
 * command. On load it shows the part's bounding cylinder, keeps its length and diameter in
 * millimetres, and fills the fields from saved settings or computed defaults. Editing the length
 * or either offset keeps the stock length equal to front offset plus back offset plus part length,
 * and the lock check boxes decide which value is recalculated. Create turns the fields into
 * command modifiers, deletes the listed stocks, runs the command and saves the entries as the next
 * defaults.
 */
using System;
using System.Collections.Generic;
using Obtavex;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using RalmeVia;
using MahApps.Metro.Controls;
using MidaTra.Obtavex;
using ValriRix;
using System.Runtime.InteropServices;
using DALNETRA;

namespace StockManager.FitStock
{
    /// <summary>
    /// Interaction logic for ucCylinderFitStock.xaml
    /// </summary>
    public partial class ucCylinderFitStock : UserControl, IFitStockControl
    {
        /// <summary>
        /// Maps each of the four dimension textboxes to the field whose illustration
        /// TextBox_GotFocus shows; a textbox not in this map cannot be looked up.
        /// </summary>
        private Dictionary<ucUnitTextbox, TurnFitStockField> dctFieldsIDs;

        /// <summary>
        /// Bounding-cylinder length and diameter of the part in millimetres, filled by
        /// GetSolidDimensions and left at 0 when there is no part; Length_TextChanged, Create and
        /// the default back offset measure against them.
        /// </summary>
        private double Length;
        private double Diameter;

        public ucCylinderFitStock()
        {
            this.InitializeComponent();

            this.dctFieldsIDs = new Dictionary<ucUnitTextbox, TurnFitStockField>()
            {
                { this.txtStockLength, TurnFitStockField.Length },
                { this.txtFrontFaceOffset, TurnFitStockField.FrontOffset },
                { this.txtBackFaceOffset, TurnFitStockField.BackOffset },
                { this.txtStockDiameter, TurnFitStockField.Diameter },
            };
        }

        /// <summary>
        /// Set by the host before the control loads; when null the labels show 0, edits are ignored
        /// and Create returns false.
        /// </summary>
        public MidaTra.Obtavex.WMTPart CurrentPart { get; set; }
        public short CurrentUnit { get; set; }
        public int SelectedSolidEntity { get; set; }
        /// <summary>
        /// Stock entities handed to StockUtils.DeleteExistingStocks just before the new stock's
        /// command runs.
        /// </summary>
        public List<int> StocksToBeDeleted { get; set; }

        #region IFitStockControl Members
        public bool Create()
        {
            if (CurrentPart == null)
                return false;

            // The modifier takes a radial allowance, so the part's diameter is subtracted and the
            // rest halved: a 60 mm entry around a 50 mm part gives 5.
            double diameter = ((ValriRix.DimensionUnitsHandler.EvalDimensionToMillimetres
                (txtStockDiameter.Text, txtStockDiameter.Unit) - Diameter)) / 2;
            double FrontFace = ValriRix.DimensionUnitsHandler.EvalDimensionToMillimetres(
                this.txtFrontFaceOffset.Text, this.txtFrontFaceOffset.Unit);
            double BackFace = ValriRix.DimensionUnitsHandler.EvalDimensionToMillimetres(
                this.txtBackFaceOffset.Text, this.txtBackFaceOffset.Unit);
            diameter = Methods.GetValueInCurrentUnit(diameter);
            FrontFace = Methods.GetValueInCurrentUnit(FrontFace);
            BackFace = Methods.GetValueInCurrentUnit(BackFace);

            // Keeps the previous override setting so it can be put back after the command has run.
            short recordPCI = IntfaceInterop.SetRecordPciOverride((short)IntfaceInterop.RecordPciOverrideSetting.ForcedOn);

            // The PCI object is created from its COM class ID and released with
            // Marshal.ReleaseComObject once the command has run.
            IPCI oPCI = (Obtavex.PCI)Activator.CreateInstance(
                Type.GetTypeFromCLSID(new Guid("CAC51EB4-EB8A-4946-8C6A-2A3510B78F20")));
            long gCmd = oPCI.InitCommand((int)CmdType.GCMD_STOCK_FIT, (int)GCmdTypes.GCMD_TOOLS);
            oPCI.ClearMods(gCmd);
            oPCI.SetModifier(gCmd, (int)ModType.MOD_SYMMETRIC_STOCK_FIT, "<Yes>");
            oPCI.SetModifier(gCmd, (int)ModType.MOD_FIT_STOCK_SHAPE, "Cylinder|2");
            // Stock size is sent as 0|0; the dimensions this control supplies are the back offset
            // as top space, the front offset as lateral space and the radial allowance as
            // diameter, so the stock length reaches the command only through the two offsets.
            oPCI.SetModifier(gCmd, (int)ModType.MOD_STOCK_SIZE, "0|0");
            oPCI.SetModifier(gCmd, (int)ModType.MOD_TOP_SPACE, BackFace.ToString());
            oPCI.SetModifier(gCmd, (int)ModType.MOD_LAT_SPACE, FrontFace.ToString());
            oPCI.SetModifier(gCmd, (int)ModType.MOD_CYL_DIAMETER, diameter.ToString());

            StockUtils.SetColourLayerFromECToolbar(oPCI, gCmd);//Set Stock Attributes

            // Set the digitizing
            long gDic = oPCI.InitDigInfo();



            // With several solids the selected solid is digitized explicitly; with a single solid
            // only the bounding finish is added.
            if (Methods.GetNumberOfSolids() > 1)
                oPCI.AddEntnoDig(gDic, SelectedSolidEntity, 1, 1);
            oPCI.AddFinishDig(gDic, (int)ShapeType.SHP_BOUNDING);

            // Delete existing stocks
            StockUtils.DeleteExistingStocks(StocksToBeDeleted);

            // Runs the command with the digitizing built above, after the old stocks have been
            // deleted; the digitizing info is then freed and the override restored from recordPCI.
            oPCI.ExecCommand(gCmd, gDic);

            oPCI.FreeDigInfo(gDic);

            Marshal.ReleaseComObject(oPCI);
            IntfaceInterop.SetRecordPciOverride(recordPCI);

            // Defaults are saved only after a command has run, so returning false for a missing
            // part stores nothing.
            SaveDefaultValues();
            return true;
        }
        #endregion

        #region Events
        /// <summary>
        /// Order matters: GetSolidDimensions sets Length before LoadDefaultValues uses it to
        /// compute the default back offset.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            imgStock.Source = GetTurnFitStockImage(TurnFitStockField.Default);
            GetSolidDimensions();
            LoadDefaultValues();
        }
        #endregion

        #region Methods/Functions
        /// <summary>
        /// Shows the part's bounding length and diameter in the labels, writes them into the stock
        /// fields (length only when that box is empty, diameter always) and keeps both in
        /// millimetres for later comparisons.
        /// </summary>
        private void GetSolidDimensions()
        {
            if (CurrentPart == null)
            {
                lblLength.Text = string.Format(Properties.Resources.PRECUT_LENGTH, "0");
                lblDiameter.Text = string.Format(Properties.Resources.PRECUT_WIDTH, "0");
                return;
            }

            this.lblLength.Text = string.Format(Properties.Resources.PRECUT_LENGTH,
                CurrentPart.BoundingCylinder.Length.ToUIString(false, ValriRix.DimensionUnitsHandler.GetUnitString(CurrentUnit),
                2, true), 2, false);

            this.lblDiameter.Text = string.Format(Properties.Resources.PRECUT_COMPONENT_DIAMETER,
                 CurrentPart.BoundingCylinder.Diameter.ToUIString(false, ValriRix.DimensionUnitsHandler.GetUnitString(CurrentUnit),
                2, true), 2, false);

            if (string.IsNullOrWhiteSpace(txtStockLength.Text))
                txtStockLength.Text = CurrentPart.BoundingCylinder.Length.ToUIString(true, ValriRix.DimensionUnitsHandler.GetUnitString(CurrentUnit),
                2, false);
            this.txtStockDiameter.Text = CurrentPart.BoundingCylinder.Diameter.ToUIString(true, ValriRix.DimensionUnitsHandler.GetUnitString(CurrentUnit),
                 2, false);

            Length = ValriRix.PDIUtils.GetValueInMillimetres(CurrentPart.BoundingCylinder.Length);
            Diameter = ValriRix.PDIUtils.GetValueInMillimetres(CurrentPart.BoundingCylinder.Diameter);
        }

        private bool Changing;
        /// <summary>
        /// Handles edits to the length and offset boxes, comparing the sender against each; all
        /// arithmetic is done in millimetres and converted back to each box's unit.
        /// </summary>
        private void Length_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!IsLoaded)
                return;

            // Changing blocks re-entry, because writing a textbox's Text below raises this handler
            // again; LoadDefaultValues sets it too so that loading saved values triggers no
            // recalculation.
            if (Changing || CurrentPart == null)
                return;
            Changing = true;

            double FrontFace = ValriRix.DimensionUnitsHandler.EvalDimensionToMillimetres(
                this.txtFrontFaceOffset.Text, this.txtFrontFaceOffset.Unit);

            double BackFace = ValriRix.DimensionUnitsHandler.EvalDimensionToMillimetres(
                this.txtBackFaceOffset.Text, this.txtBackFaceOffset.Unit);

            double enteredLength = ValriRix.DimensionUnitsHandler.EvalDimensionToMillimetres(
               this.txtStockLength.Text, this.txtStockLength.Unit);

            double difference = enteredLength - Length;

            // The field just typed in becomes locked, so it is the one kept when the others are
            // recalculated.
            LockLengthField(sender);

            // A new length, or any offset edit while the length is locked, spreads the difference
            // over the offsets; otherwise the length follows the offsets, e.g. a 100 mm part with
            // offsets 2 and 8 gives 110 mm.
            if (sender == txtStockLength)
                CalculateLengthOffset(difference, FrontFace, BackFace);
            else if (chkLockLength.IsChecked == true)
                CalculateLengthOffset(difference, FrontFace, BackFace);
            else
            {
                enteredLength = FrontFace + BackFace + Length;
                txtStockLength.Text = ValriRix.DimensionUnitsHandler.EvalMillimetreToUnit(enteredLength, txtStockLength.Unit)
                    .ToUIString(true, "", this.NumberOfDecimalPlaces, true);
            }

            Changing = false;
        }

        /// <summary>
        /// Splits lengthDifference (stock length minus part length, mm) between the offsets: a
        /// locked front face leaves the back as the remainder, e.g. difference 10 and front 2 give
        /// back 8; a locked back face does the reverse; with neither locked each gets half. The
        /// front lock is tested first.
        /// </summary>
        private void CalculateLengthOffset(double lengthDifference, double frontFace, double backFace)
        {
            if (chkLockFrontFace.IsChecked == true)
                this.txtBackFaceOffset.Text = ValriRix.DimensionUnitsHandler.EvalMillimetreToUnit(
                    lengthDifference - frontFace, this.txtBackFaceOffset.Unit)
                .ToUIString(true, "", this.NumberOfDecimalPlaces, true);
            else if (chkLockBackFace.IsChecked == true)
                this.txtFrontFaceOffset.Text = ValriRix.DimensionUnitsHandler.EvalMillimetreToUnit(
                   lengthDifference - backFace, this.txtFrontFaceOffset.Unit)
               .ToUIString(true, "", this.NumberOfDecimalPlaces, true);
            else
            {
                this.txtFrontFaceOffset.Text = ValriRix.DimensionUnitsHandler.EvalMillimetreToUnit(lengthDifference / 2,
                   this.txtFrontFaceOffset.Unit).ToUIString(true, "", this.NumberOfDecimalPlaces, true);
                this.txtBackFaceOffset.Text = ValriRix.DimensionUnitsHandler.EvalMillimetreToUnit(lengthDifference / 2,
                  this.txtBackFaceOffset.Unit).ToUIString(true, "", this.NumberOfDecimalPlaces, true);
            }
        }

        /// <summary>
        /// Checks the lock box matching the edited control; any other sender changes nothing.
        /// </summary>
        private void LockLengthField(object field)
        {
            if (field == txtStockLength)
                chkLockLength.IsChecked = true;
            else if (field == txtBackFaceOffset)
                chkLockBackFace.IsChecked = true;
            else if (field == txtFrontFaceOffset)
                chkLockFrontFace.IsChecked = true;
        }

        private void LockLength_Checked(object sender, RoutedEventArgs e)
        {
            this.CheckLengthControlsState();
        }

        private void LockLength_Unchecked(object sender, RoutedEventArgs e)
        {
            this.CheckLengthControlsState();
        }

        /// <summary>
        /// A field is disabled when the other two are locked, since its value then follows from
        /// them, and its own lock box is enabled only while the field is.
        /// </summary>
        private void CheckLengthControlsState()
        {
            this.txtStockLength.IsEnabled = !(chkLockFrontFace.IsChecked == true && chkLockBackFace.IsChecked == true);
            this.txtFrontFaceOffset.IsEnabled = !(chkLockLength.IsChecked == true && chkLockBackFace.IsChecked == true);
            this.txtBackFaceOffset.IsEnabled = !(chkLockLength.IsChecked == true && chkLockFrontFace.IsChecked == true);

            this.chkLockLength.IsEnabled = this.txtStockLength.IsEnabled;
            this.chkLockFrontFace.IsEnabled = this.txtFrontFaceOffset.IsEnabled;
            this.chkLockBackFace.IsEnabled = this.txtBackFaceOffset.IsEnabled;
        }

        /// <summary>
        /// Fills the fields from the saved TurnFitStock settings, reloading them first when a reset
        /// was requested, and computes offsets that have no saved value.
        /// </summary>
        private void LoadDefaultValues()
        {
            string unit = ValriRix.DimensionUnitsHandler.GetUnitString(CurrentUnit);

            if (Configurations.ResetDefaultsValues)
            {
                Properties.MillFitStock.Default.Reload();
                Properties.TurnFitStock.Default.Reload();
                Configurations.ResetDefaultsValues = false;
            }

            // Changing stays true until the lock boxes are restored, so none of these writes runs
            // Length_TextChanged's recalculation.
            Changing = true;
            this.txtStockLength.Text = Convert.ToString(0.0);
            this.txtFrontFaceOffset.Text = Convert.ToString(0.0);
            this.txtBackFaceOffset.Text = Convert.ToString(0.0);

            this.txtStockDiameter.Unit = unit;

            this.txtStockLength.Text = Properties.TurnFitStock.Default.Length;
            this.txtStockLength.Unit = string.IsNullOrWhiteSpace(Properties.TurnFitStock.Default.Length_Unit) ? unit : Properties.TurnFitStock.Default.Length_Unit;

            // A missing front offset falls back to 0.05 in inches or 1.0 in any other unit.
            if (!string.IsNullOrWhiteSpace(Properties.TurnFitStock.Default.FrontOffset))
                this.txtFrontFaceOffset.Text = Properties.TurnFitStock.Default.FrontOffset;
            else
                this.txtFrontFaceOffset.Text = CurrentUnit == (int)UnitTypes.PLUNIT_INCHES ?
                    0.05d.ToUIString(false, "", 2, true) : 1.0d.ToUIString(false, "", 2, true);

            this.txtFrontFaceOffset.Unit = string.IsNullOrWhiteSpace(Properties.TurnFitStock.Default.FrontOffset_Unit)
                ? unit : Properties.TurnFitStock.Default.FrontOffset_Unit;

            if (!string.IsNullOrWhiteSpace(Properties.TurnFitStock.Default.BackOffset))
                this.txtBackFaceOffset.Text = Properties.TurnFitStock.Default.BackOffset;
            else
            {
                // The default back offset is a fifth of the part length; in millimetres it is
                // rounded to the nearest multiple of 5: 63 mm gives 12.6, remainder 2.6, raised to
                // 15; 55 mm gives 11, lowered to 10.
                double offset = this.Length / 5;
                if (this.CurrentUnit == (int)UnitTypes.PLUNIT_MILLIMETRES)
                {
                    if ((offset % 5) > 0)
                    {
                        if ((offset % 5) < 2.5)
                            offset -= offset % 5;
                        else
                            offset += 5 - (offset % 5);
                    }

                    offset = Math.Round(offset, 2, MidpointRounding.ToEven);
                }
                else
                {
                    // Other units convert the length first and round the fifth to one decimal
                    // place.
                    offset = Methods.GetValueInCurrentUnit(Length) / 5;

                    if ((offset % 0.1) > 0)
                        offset = Math.Round(offset, 1, MidpointRounding.ToEven);
                }
                this.txtBackFaceOffset.Text = offset.ToUIString(false, "", 2, true);
            }

            this.txtBackFaceOffset.Unit = string.IsNullOrWhiteSpace(Properties.TurnFitStock.Default.BackOffset_Unit) ?
                unit : Properties.TurnFitStock.Default.BackOffset_Unit;

            this.chkLockLength.IsChecked = Properties.TurnFitStock.Default.Length_Lock;
            this.chkLockFrontFace.IsChecked = Properties.TurnFitStock.Default.FrontOffset_Lock;
            this.chkLockBackFace.IsChecked = Properties.TurnFitStock.Default.BackOffset_Lock;
            Changing = false;
        }

        /// <summary>
        /// Stores each field's Expression and unit plus the three lock states; the diameter is not
        /// stored because GetSolidDimensions resets it from the part on every load.
        /// </summary>
        private void SaveDefaultValues()
        {
            Properties.TurnFitStock.Default.Length = this.txtStockLength.Expression;
            Properties.TurnFitStock.Default.Length_Unit = this.txtStockLength.Unit;

            Properties.TurnFitStock.Default.FrontOffset = this.txtFrontFaceOffset.Expression;
            Properties.TurnFitStock.Default.FrontOffset_Unit = this.txtFrontFaceOffset.Unit;

            Properties.TurnFitStock.Default.BackOffset = this.txtBackFaceOffset.Expression;
            Properties.TurnFitStock.Default.BackOffset_Unit = this.txtBackFaceOffset.Unit;

            Properties.TurnFitStock.Default.Length_Lock = this.chkLockLength.IsChecked == true;
            Properties.TurnFitStock.Default.FrontOffset_Lock = this.chkLockFrontFace.IsChecked == true;
            Properties.TurnFitStock.Default.BackOffset_Lock = this.chkLockBackFace.IsChecked == true;
        }

        #endregion

        #region Numbers of Decimal places based on Unit
        /// <summary>
        /// Decimal places for recalculated values: the millimetre setting for millimetres, the inch
        /// setting for any other unit.
        /// </summary>
        private short NumberOfDecimalPlaces
        {
            get
            {
                return CurrentUnit == (int)UnitTypes.PLUNIT_MILLIMETRES ? ValriRix.Configurations.MillimetresDecimalPlaces :
                    ValriRix.Configurations.InchesDecimalPlaces;
            }
        }

        #endregion

        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // The sender must be one of the four textboxes in dctFieldsIDs, otherwise the cast or
            // the lookup throws.
            this.imgStock.Source = GetTurnFitStockImage(this.dctFieldsIDs[(ucUnitTextbox)sender]);
        }

        /// <summary>
        /// {0:D} writes the enum's numeric value, so each field maps to
        /// TurnFitStock_&lt;number&gt;.png in the StockManager resources; freezing makes the bitmap
        /// read-only and usable from other threads.
        /// </summary>
        internal static BitmapImage GetTurnFitStockImage(TurnFitStockField selectedField)
        {
            string refName = string.Format("TurnFitStock_{0:D}", selectedField);
            BitmapImage image = new BitmapImage(new Uri(
                string.Format("pack://application:,,,/StockManager;component/StockImages/FitStock/{0}.png", refName),
                    UriKind.Absolute));
            image.Freeze();

            return image;
        }

   }
}
