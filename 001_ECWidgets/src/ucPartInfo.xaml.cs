/*
 * Fills a material combo box when the control loads and keeps it in step with the hosting window's
 * material change event. On load the control finds its host window, subscribes to that event, then
 * builds the list; on unload it detaches from the same window. Every selection change, whether
 * made by the user or by code, is passed on to EdgeKrnlInterop.SelectMidaniaMaterial.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using MidaTra;
using ValriRix;
using DALNETRA;

namespace ECWidgets
{
    /// <summary>
    /// Interaction logic for ucPartInfo.xaml
    /// </summary>
    public partial class ucPartInfo : UserControl
    {
        private InfoPanelWindow _MainWindow;

        public ucPartInfo()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The cast throws if the host window is not an InfoPanelWindow, and the reference is
            // kept so that Unloaded detaches from this same window.
            _MainWindow = (InfoPanelWindow)Window.GetWindow(this);
            _MainWindow.MaterialChangedEvent += new InfoPanelWindow.MaterialChanged(ucPartInfo_MaterialChangedEvent);

            LoadUserControlAsync();
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removing a newly built delegate still detaches the handler added in Loaded, because
            // delegates compare equal when their target and method match.
            _MainWindow.MaterialChangedEvent -= new InfoPanelWindow.MaterialChanged(ucPartInfo_MaterialChangedEvent);
        }

        void ucPartInfo_MaterialChangedEvent(string MaterialName)
        {
            // A null or empty name selects the NONE entry instead.
            cmbMaterial.SelectedValue = string.IsNullOrEmpty(MaterialName) ? ValriRix.Properties.Resources.NONE : MaterialName;
        }


        private void LoadUserControlAsync()
        {
            this.LoadMaterialCombobox();
        }

        private void LoadMaterialCombobox()
        {
            // For NCEditor parts the combo box stays disabled and empty, so no material can be
            // chosen.
            if (GetFacesNormal.PartDiscipline == GetFacesNormal.Discipline.NCEditor)
            {
                cmbMaterial.IsEnabled = false;
                cmbMaterial.ItemsSource = null;
                return;
            }
            //Loading Material List
            List<Material> LMaterials = new List<Material>();
            // Only materials with Visibility set are offered.
            LMaterials.AddRange(Material.GetMaterials().Where(m => m.Visibility));
            if (LMaterials.Count == 0)
            {
                cmbMaterial.ItemsSource = null;
                return;
            }

            // Name is both the shown text and the selected value, so every selection made from
            // code is done by material name.
            cmbMaterial.DisplayMemberPath = "Name";
            cmbMaterial.SelectedValuePath = "Name";
            cmbMaterial.ItemsSource = LMaterials;

            // A non-blank current material wins; otherwise NONE is selected, and unsaved parts may
            // then switch to the configured default.
            if (!String.IsNullOrWhiteSpace(IntfaceInterop.GetCurrentMaterial()))
            {
                cmbMaterial.SelectedValue = IntfaceInterop.GetCurrentMaterial();
            }
            else
            {
                cmbMaterial.SelectedValue = ValriRix.Properties.Resources.NONE;
                //if current part isn't saved, select the default material.
                if (!MidaTra.Obtavex.WMTPart.CurrentPartIsSaved())
                {
                    // The default is matched by ID among visible materials only; with no match,
                    // NONE stays selected.
                    Material material = LMaterials.Where(m => m.ID == Configurations.DefaultMaterial).FirstOrDefault();
                    if (material != null)
                        cmbMaterial.SelectedValue = material.Name;
                }
            }
        }

        //On material changed
        private void cmbMaterial_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedItem is null when no list entry matches the value set.
            var selectedMaterial = (Material)cmbMaterial.SelectedItem;
            // This also runs when the selection is set from code, so loading and outside material
            // changes are passed to the midania too. No selection, or the NONE entry, is sent
            // as an empty name.
            DALNETRA.EdgeKrnlInterop.SelectMidaniaMaterial(selectedMaterial == null || selectedMaterial.Name == ValriRix.Properties.Resources.NONE ? "" : selectedMaterial.Name, 100);
        }
    }
}
