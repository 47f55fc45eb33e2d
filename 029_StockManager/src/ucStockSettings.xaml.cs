/*
 * Edits one Stock in a form: LoadControls makes an untouched snapshot and an edited copy, binds
 * the copy as DataContext, shows only the rows its type uses, and wires change handlers that set a
 * dirty flag and raise DataChanged. Save checks the fields the current type requires, then adds or
 * updates depending on whether the stock has an ID yet. AskDiscardChanges asks only when something
 * changed, and on confirmation reloads the snapshot through LoadControls. For a Polygon, filling
 * one of external diameter, internal diameter or side size disables the other two and records the
 * choice in DiameterType. LoadControls must run before ValidateFields, Save or AskDiscardChanges,
 * because it sets the stock, the parent window and the validation map they use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using MidaTra;
using ValriRix;
using RalmeVia;
using StockManager.Properties;

namespace StockManager
{
    /// <summary>
    /// Interaction logic for ucStockSettings.xaml
    /// </summary>
    public partial class ucStockSettings : UserControl
    {
        /// <summary>
        /// Raised from the PropertyChanged handler each time the edited stock or one of its
        /// dimension objects reports a change.
        /// </summary>
        public event Action DataChanged;
        public void OnDataChanged()
        {
            // Skipping the call when nothing is subscribed avoids a NullReferenceException.
            if (DataChanged != null)
                DataChanged();
        }

        /// <summary>
        /// An ID of 0 means the stock is not stored yet. This choice drives the default-material
        /// and type setup in LoadControls, Add versus Update in Save, and the polygon enabling rule
        /// in HandleControls.
        /// </summary>
        private bool bIsAdd { get { return EditedStock.ID == 0; } }
        /// <summary>
        /// Replaced by a fresh clone on every LoadControls, so references taken before a reload
        /// point to the old object.
        /// </summary>
        public Stock EditedStock = new Stock();
        /// <summary>
        /// Snapshot taken at load time. AskDiscardChanges passes it back into LoadControls to
        /// restore the form.
        /// </summary>
        private Stock OriginalStock = new Stock();
        private string SelectedMegFile { get; set; }

        /// <summary>
        /// Set in LoadControls. AskDiscardChanges uses it to show and hide the overlay around the
        /// confirmation dialog and passes it on when it reloads.
        /// </summary>
        private IHandleOverlayGrid _ParentWindow;

        /// <summary>
        /// Keyed by stock type ID and rebuilt on each LoadControls. ValidateFields indexes it with
        /// the current type, so a type missing here makes the lookup throw KeyNotFoundException.
        /// </summary>
        private Dictionary<int, DependencyObject[]> dctTypeFielsMustValidade;
        private bool _LoadingUserControl = false;
        /// <summary>
        /// Dirty flag. It is set by PropertyChanged, cleared near the end of LoadControls, and read
        /// by AskDiscardChanges to skip the dialog.
        /// </summary>
        private bool _DataChanged = false;
        public ucStockSettings()
        {
            InitializeComponent();
        }

        /// <param name="stock">Stock to edit.</param>
        /// <param name="ParentWindow"> Parent window holding the dialog.</param>
        /// <param name="TypeId">Type of stock to create. This parameter can only be used whith stock != null. Default type is rectangular</param>
        internal void LoadControls(Stock stock, IHandleOverlayGrid ParentWindow, int TypeId = 3)
        {
            _LoadingUserControl = true;

            // Clone is called twice, so the snapshot and the edited stock are separate objects,
            // and the caller's stock is not the one the form binds to.
            OriginalStock = stock.Clone<Stock>();
            EditedStock = stock.Clone<Stock>();

            // Add mode reads cmbMaterialName.ItemsSource, so the combobox must already be filled
            // by UserControl_Loaded. Querying a null source would throw.
            if (bIsAdd)
            {
                //There is no default material defined
                if (Configurations.DefaultMaterial == -1)
                {
                    // -1 marks "no default". It becomes 0, the ID of the placeholder entry
                    // LoadMaterialComboBox puts first, and a tooltip is opened right away beside
                    // the combobox.
                    Configurations.DefaultMaterial = 0; //Show all materials
                    //Tool tip pointing to material combobox
                    ToolTip tltpMaterial = new ToolTip();
                    tltpMaterial.Content = StockManager.Properties.Resources.TOSET_DEFAULTMATERIAL_TOOLTIP;
                    tltpMaterial.PlacementTarget = cmbMaterialName;
                    tltpMaterial.Placement = System.Windows.Controls.Primitives.PlacementMode.Right;
                    cmbMaterialName.ToolTip = tltpMaterial;
                    tltpMaterial.IsOpen = true;
                }
                else
                {
                    //No need to show tool tip on how to set a default material because there is already a default material
                    cmbMaterialName.ToolTip = StockManager.Properties.Resources.STOCK_MATERIAL_TOOLTIP;
                }

                //If configurations default material exist in list, select it, if exits
                if ((from Material m in cmbMaterialName.ItemsSource where m.ID == Configurations.DefaultMaterial select m).Count() > 0)
                    EditedStock.Material = (from Material m in cmbMaterialName.ItemsSource where m.ID == Configurations.DefaultMaterial select m).First();

                // TypeId is applied only to new stocks. An edited stock keeps its own type.
                EditedStock.Type.ID = TypeId;

                // For a new polygon all three size fields start enabled, so any one of them can be
                // chosen first.
                if (EditedStock.Type.ID == (int)StockTypes.Polygon)
                {
                    txtExDiameter.IsEnabled = true;
                    txtInDiameter.IsEnabled = true;
                    txtSideSize.IsEnabled = true;
                }
            }

            // Bindings in the XAML read from EditedStock from here on.
            DataContext = EditedStock;
            _ParentWindow = ParentWindow;

            //Hide unused textboxes 
            HandleControls(EditedStock.Type.ID);

            //Set material in combobox
            cmbMaterialName.SelectedValue = EditedStock.Material.ID;

            //Add property changed events
            EditedStock.PropertyChanged += PropertyChanged;
            // The dimension objects raise their own PropertyChanged, so edits inside them also
            // mark the form dirty.
            EditedStock.ExternalDiameter.PropertyChanged += PropertyChanged;
            EditedStock.InternalDiameter.PropertyChanged += PropertyChanged;
            EditedStock.Width.PropertyChanged += PropertyChanged;
            EditedStock.Height.PropertyChanged += PropertyChanged;
            EditedStock.Length.PropertyChanged += PropertyChanged;
            EditedStock.SideSize.PropertyChanged += PropertyChanged;

            // Cleared after the setup steps above, so values set while loading do not count as
            // user changes.
            _DataChanged = false;

            // Lists the controls that apply to each stock type; Polygon lists all three size
            // fields because any one of them may carry the size.
            dctTypeFielsMustValidade = new Dictionary<int, DependencyObject[]>()
            {
                    
                {(int)StockTypes.Cylinder,
                 new DependencyObject[] { 
                         cmbMaterialName,
                         txtName, 
                         txtLength, 
                         txtExDiameter } },

                {(int)StockTypes.Tube,
                 new DependencyObject[] { 
                         cmbMaterialName,
                         txtName, 
                         txtLength, 
                         txtExDiameter, 
                         txtInDiameter } },

                {(int)StockTypes.Block,
                 new DependencyObject[] { 
                         cmbMaterialName,
                         txtName, 
                         txtLength, 
                         txtWidth } },

                {(int)StockTypes.Polygon,
                 new DependencyObject[] { 
                         cmbMaterialName,
                         txtName, 
                         txtLength, 
                         txtNSides,
                         txtSideSize,
                         txtInDiameter,
                         txtExDiameter} },

                {(int)StockTypes.SolidModel,
                 new DependencyObject[] { 
                         cmbMaterialName,
                         txtName, 
                         txtModelFile } }
            };

            _LoadingUserControl = false;
        }

        /// <summary>
        /// Any property change marks the data dirty and notifies subscribers through OnDataChanged.
        /// </summary>
        private void PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            _DataChanged = true;
            OnDataChanged();
        }

        /// <summary>
        /// Validates the fields for mandatory properties.
        /// </summary>
        /// <returns>True if are valid.</returns>
        private bool ValidateFields()
        {
            // Throws for a type ID the map does not contain.
            DependencyObject[] arValidadeFields = dctTypeFielsMustValidade[EditedStock.Type.ID];

            bool IsValid = true;

            // All three polygon sizes start as mandatory, and any filled one releases the other
            // two. Example: external diameter "50" with the rest empty leaves only the external
            // diameter mandatory, and it is already filled.
            if (EditedStock.Type.ID == (int)StockTypes.Polygon)
            {
                txtInDiameter.IsMandatory = true;
                txtExDiameter.IsMandatory = true;
                txtSideSize.IsMandatory = true;

                if (!string.IsNullOrEmpty(txtExDiameter.Text))
                {
                    txtInDiameter.IsMandatory = false;
                    txtSideSize.IsMandatory = false;
                }

                if (!string.IsNullOrEmpty(txtInDiameter.Text))
                {
                    txtExDiameter.IsMandatory = false;
                    txtSideSize.IsMandatory = false;
                }

                if (!string.IsNullOrEmpty(txtSideSize.Text))
                {
                    txtInDiameter.IsMandatory = false;
                    txtExDiameter.IsMandatory = false;
                }

            }

            // TextBoxes and ComboBoxes are checked in two separate calls, so both kinds get marked
            // even when the first fails. The result is false if either check fails.
            IsValid = Util.ValidateControls<TextBox>(grdGeneral, true);

            if (!Util.ValidateControls<ComboBox>(grdGeneral, true))
                IsValid = false;

            //verify if OuterDiameter is smaller then InnerDiameter
            if (EditedStock.Type.ID == (int)StockTypes.Tube &&
                DimensionUnitsHandler.EvalDimensionToMillimetres(txtInDiameter.Text, txtInDiameter.Unit) >
                DimensionUnitsHandler.EvalDimensionToMillimetres(txtExDiameter.Text, txtExDiameter.Unit))
            {
                // Both diameters are converted to millimetres with their own units before
                // comparing. For a tube, an inner diameter larger than the outer one fails, while
                // equal values pass.
                txtInDiameter.ForceError(StockManager.Properties.Resources.STOCK_VALIDATION_INNERBIGGERTHANOUTER_DIAMETER);
                IsValid = false;
            }

            return IsValid;
        }

        /// <summary>
        /// Shows only the rows the type uses. An ID matched by no case leaves row visibility as it
        /// was.
        /// </summary>
        public void HandleControls(int TypeId)
        {
            switch (TypeId)
            {
                case (int)StockTypes.Cylinder:
                    rDefHeight.Visible = false;
                    rDefWidth.Visible = false;
                    rDefNrSides.Visible = false;
                    rDefInnerDiameter.Visible = false;
                    rDefSideSize.Visible = false;
                    rDefOuterDiameter.Visible = true;
                    rDefLength.Visible = true;
                    rDefModel.Visible = false;

                    break;
                case (int)StockTypes.Tube:
                    rDefHeight.Visible = false;
                    rDefWidth.Visible = false;
                    rDefNrSides.Visible = false;
                    rDefSideSize.Visible = false;
                    rDefOuterDiameter.Visible = true;
                    rDefInnerDiameter.Visible = true;
                    rDefLength.Visible = true;
                    rDefModel.Visible = false;
                    break;
                case (int)StockTypes.Block:
                    rDefHeight.Visible = true;
                    rDefWidth.Visible = true;
                    rDefNrSides.Visible = false;
                    rDefSideSize.Visible = false;
                    rDefOuterDiameter.Visible = false;
                    rDefInnerDiameter.Visible = false;
                    rDefLength.Visible = true;
                    rDefModel.Visible = false;
                    break;
                case (int)StockTypes.Polygon:
                    rDefHeight.Visible = false;
                    rDefWidth.Visible = false;
                    rDefNrSides.Visible = true;
                    rDefSideSize.Visible = true;
                    rDefOuterDiameter.Visible = true;
                    rDefInnerDiameter.Visible = true;
                    rDefLength.Visible = true;
                    rDefModel.Visible = false;

                    break;
                case (int)StockTypes.SolidModel:
                    rDefHeight.Visible = false;
                    rDefWidth.Visible = false;
                    rDefNrSides.Visible = false;
                    rDefInnerDiameter.Visible = false;
                    rDefSideSize.Visible = false;
                    rDefOuterDiameter.Visible = false;
                    rDefLength.Visible = false;
                    rDefModel.Visible = true;
                    break;
            }

            //change diameters textbox enable if is edit mode and is IRREGULAR stock type
            if (!bIsAdd && EditedStock.Type.ID == (int)StockTypes.Polygon && EditedStock.DiameterType.HasValue)
            {
                // For a stored polygon with a recorded DiameterType, only the field that was used
                // stays editable.
                txtExDiameter.IsEnabled = EditedStock.DiameterType == (short)PolygonExternalDiameterTypes.ExternalDiameter;
                txtInDiameter.IsEnabled = EditedStock.DiameterType == (short)PolygonExternalDiameterTypes.InternalDiameter;
                txtSideSize.IsEnabled = EditedStock.DiameterType == (short)PolygonExternalDiameterTypes.SideSize;
            }

            // The image is fetched on a worker thread. The result is applied through the
            // Dispatcher, because WPF controls may only be changed on the thread that owns them.
            new System.Threading.Thread(delegate()
            {
                BitmapImage bmp = MainWindow.GetStockImage(TypeId, SelectedField.NOTHING);
                Dispatcher.BeginInvoke(new Action(delegate()
                {
                    imgStockType.Source = bmp;
                }));
            }).Start();
        }

        /// <summary>
        /// Runs only for polygons. It keeps the three size fields mutually exclusive and records
        /// which one holds the value.
        /// </summary>
        private void Diameter_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (EditedStock.Type.ID != (int)StockTypes.Polygon)
                return;

            // && binds tighter than ||, so this reads as "a TextBox with empty text, or a
            // ucUnitTextbox with empty text". Emptying the sender re-enables all three and returns
            // without changing DiameterType.
            if (sender is TextBox && string.IsNullOrWhiteSpace((sender as TextBox).Text) || sender is ucUnitTextbox && string.IsNullOrWhiteSpace((sender as ucUnitTextbox).Text))
            {
                //Enable all diameters textboxes
                txtInDiameter.IsEnabled = true;
                txtExDiameter.IsEnabled = true;
                txtSideSize.IsEnabled = true;
                return;
            }

            // Earlier errors on the group are cleared once a value is present.
            txtInDiameter.ClearInvalid();
            txtExDiameter.ClearInvalid();
            txtSideSize.ClearInvalid();

            // The three checks run in order, so if several fields hold text the last non-empty one
            // (external, internal, then side size) decides DiameterType.
            if (!string.IsNullOrWhiteSpace(txtExDiameter.Text))
            {
                //Disable the other diameters textboxes
                txtInDiameter.IsEnabled = false;
                txtSideSize.IsEnabled = false;
                EditedStock.DiameterType = (short)PolygonExternalDiameterTypes.ExternalDiameter;
            }
            if (!string.IsNullOrWhiteSpace(txtInDiameter.Text))
            {
                //Disable the other diameters textboxes
                txtExDiameter.IsEnabled = false;
                txtSideSize.IsEnabled = false;
                EditedStock.DiameterType = (short)PolygonExternalDiameterTypes.InternalDiameter;
            }
            if (!string.IsNullOrWhiteSpace(txtSideSize.Text))
            {
                //Disable the other diameters textboxes
                txtExDiameter.IsEnabled = false;
                txtInDiameter.IsEnabled = false;
                EditedStock.DiameterType = (short)PolygonExternalDiameterTypes.SideSize;
            }

            // With all three empty, nothing is chosen, so DiameterType goes back to null and every
            // field is editable again.
            if (string.IsNullOrWhiteSpace(txtExDiameter.Text) &&
                string.IsNullOrWhiteSpace(txtInDiameter.Text) &&
                string.IsNullOrWhiteSpace(txtSideSize.Text))
            {
                txtExDiameter.IsEnabled = true;
                txtInDiameter.IsEnabled = true;
                txtSideSize.IsEnabled = true;
                EditedStock.DiameterType = null;
            }
        }

        /// <summary>
        /// The material picked in the list becomes the stock's material.
        /// </summary>
        private void cmbMaterialName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedItem can be null, for example while ItemsSource is being replaced. The
            // material is left unchanged then.
            if (cmbMaterialName.SelectedItem != null)
                EditedStock.Material = (Material)cmbMaterialName.SelectedItem;
        }

        /// <summary>
        /// Handles the LostFocus event for every control.
        /// </summary>
        private void Control_LostFocus(object sender, RoutedEventArgs e)
        {
            // Removes the Effect set on a control once it loses focus.
            UIElement senderControl = (UIElement)sender;

            if (senderControl.Effect != null)
            {
                // The three polygon size fields share their mandatory rule in ValidateFields, so
                // leaving any one of them clears the Effect on all three.
                if (EditedStock.Type.ID == (int)StockTypes.Polygon &&
                    (senderControl == txtExDiameter || senderControl == txtInDiameter || senderControl == txtSideSize))
                {
                    txtExDiameter.Effect = null;
                    txtInDiameter.Effect = null;
                    txtSideSize.Effect = null;
                }
                else
                    senderControl.Effect = null;

            }
        }

        /// <summary>
        /// Asks if wishes to discard changes.
        /// </summary>
        /// <returns>True if yes, false if no.</returns>
        public bool AskDiscardChanges(bool showOverlayGrid = true)
        {
            // With no changes, true means "nothing to discard" and no dialog is shown.
            if (!_DataChanged)
                return true;

            if (showOverlayGrid)
                _ParentWindow.ShowOverlayGrid();

            bool Result = ModalDialogWindow.ShowModalDialog(Window.GetWindow(this), StockManager.Properties.Resources.DISCARD_UNSAVED_CHANGES_MESSAGES,
                                                RalmeVia.Properties.Resources.YES, RalmeVia.Properties.Resources.NO);

            // On "yes", LoadControls rebuilds the form from the snapshot, which also clears the
            // dirty flag. The current type ID is passed so an unsaved new stock keeps its chosen
            // type.
            if (Result)
                LoadControls(OriginalStock, _ParentWindow, EditedStock.Type.ID);

            // The overlay is hidden under the same flag that showed it, so the two calls stay
            // paired.
            if (showOverlayGrid)
                _ParentWindow.HideOverlayGrid();

            return Result;
        }

        /// <summary>
        /// Cancels the modifications made.
        /// </summary>
        public bool Cancel()
        {
            // Same as AskDiscardChanges with the overlay shown: true when there was nothing to
            // discard or the user agreed to discard.
            return AskDiscardChanges(); ;
        }

        /// <summary>
        /// Saves the current values.
        /// </summary>
        public bool Save()
        {
            // Nothing is written when validation fails.
            if (!ValidateFields())
                return false;

            bool Result;
            string Message;
            if (bIsAdd)
            {
                // A stock without an ID is added and an existing one is updated, and any failure
                // message is shown in a message box.
                Result = EditedStock.Add(out Message);

                if (!Result)
                    MessageBox.Show(Message);
            }
            else
            {
                Result = EditedStock.Update(out Message);

                if (!Result)
                    MessageBox.Show(Message);
            }

            // The return value depends on Message, not on Result: it is true only when Message is
            // null or empty.
            return string.IsNullOrEmpty(Message);
        }

        /// <summary>
        /// Handles the GotFocus event for every control.
        /// </summary>
        private void Control_GotFocus(object sender, RoutedEventArgs e)
        {
            // Chooses the stock image that highlights the focused dimension and falls back to the
            // plain image for any other control. This call runs on the UI thread, unlike the
            // background load in HandleControls.
            Stock s = (Stock)DataContext;

            if (sender == txtLength)
            {
                imgStockType.Source = MainWindow.GetStockImage(s.Type.ID, SelectedField.LENGTH);
            }
            else if (sender == txtWidth)
            {
                imgStockType.Source = MainWindow.GetStockImage(s.Type.ID, SelectedField.WIDTH);
            }
            else if (sender == txtHeight)
            {
                imgStockType.Source = MainWindow.GetStockImage(s.Type.ID, SelectedField.HEIGHT);
            }
            else if (sender == txtSideSize)
            {
                imgStockType.Source = MainWindow.GetStockImage(s.Type.ID, SelectedField.SIDESIZE);
            }
            else if (sender == txtExDiameter)
            {
                imgStockType.Source = MainWindow.GetStockImage(s.Type.ID, SelectedField.OUTDIAMETER);
            }
            else if (sender == txtInDiameter)
            {
                imgStockType.Source = MainWindow.GetStockImage(s.Type.ID, SelectedField.INDIAMETER);
            }
            else
            {
                imgStockType.Source = MainWindow.GetStockImage(s.Type.ID, SelectedField.NOTHING);
            }
        }

        /// <summary>
        /// Gets the materials and fills the combobox of the user control.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // In the designer, materials are not loaded.
            if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
                return;

            LoadMaterialComboBox(cmbMaterialName);
        }

        /// <summary>
        /// Loads the material combobox with its source data.
        /// </summary>
        internal static void LoadMaterialComboBox(ComboBox cmb, bool addShowAll = false)
        {
            // Fills any material combobox. The placeholder has ID 0 and an empty name unless the
            // show-all label is requested, and it stays first, so SelectedIndex 0 picks it.
            List<Material> arrMat = new List<Material>();
            // The placeholder has ID 0 and an empty name unless the show-all label is requested.
            // It is kept first, so SelectedIndex 0 picks it.
            arrMat.Add(new Material() { Name = addShowAll ? StockManager.Properties.Resources.STOCK_MATERIAL_FILTER_SHOW_ALL : "", ID = 0 });
            // Only visible materials are kept. One whose trimmed, lower-cased name equals the NONE
            // resource is left out.
            arrMat.AddRange(from m in Material.GetMaterials() where m.Visibility && (m.Name.Trim().ToLower() != ValriRix.Properties.Resources.NONE.Trim().ToLower()) select m);


            // Only the entries after the placeholder are sorted by name. Example: "Steel",
            // "Aluminium" gives placeholder, Aluminium, Steel.
            cmb.ItemsSource = arrMat.Take(1).Concat(from mat in arrMat.Skip(1) orderby mat.Name select mat).ToArray();
            // Selection goes by ID, which lets LoadControls set SelectedValue to a material ID and
            // lets 0 select the placeholder.
            cmb.SelectedValuePath = "ID";
            cmb.DisplayMemberPath = "Name";
            cmb.SelectedIndex = 0;
        }

    }
}
