/*
 * A WPF user control lists the visible materials in a combo box and keeps the selection in step
 * with its host window and the interop layer. On load it finds its InfoPanelWindow, subscribes to
 * that window's material changes and fills the list. On unload it unsubscribes. Each change of
 * selection sends the chosen material name to EdgeKrnlInterop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using DALNETRA;
using MidaTra;
using MidaTra.Obtavex;
using ValriRix;
using System.Windows.Controls.Primitives;

namespace ECWidgets
{
  /// <summary>
  /// Interaction logic for ucTurnPartInfo.xaml
  /// </summary>
  public partial class ucTurnPartInfo : UserControl
  {
    /// <summary>
    /// Set in UserControl_Loaded by casting the host window, so the host must be an
    /// InfoPanelWindow; Unloaded uses it to detach the handler.
    /// </summary>
    private InfoPanelWindow _MainWindow;
    public ucTurnPartInfo()
    {
      InitializeComponent();
    }

    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
      _MainWindow = ((InfoPanelWindow)(Window.GetWindow(this)));
      _MainWindow.MaterialChangedEvent += ucTurnPartInfo_MaterialChangedEvent;
      LoadUserControlAsync();
    }

    private void UserControl_Unloaded(object sender, RoutedEventArgs e)
    {
      _MainWindow.MaterialChangedEvent -= ucTurnPartInfo_MaterialChangedEvent;
    }
    private void ucTurnPartInfo_MaterialChangedEvent(string MaterialName)
    {
      // A null or empty name from the window becomes the NONE entry, because items are matched by
      // their Name.
      cmbMaterial.SelectedValue = string.IsNullOrEmpty(MaterialName) ? ValriRix.Properties.Resources.NONE : MaterialName;
    }
    
    private void LoadUserControlAsync()
    {
      LoadMaterialCombobox();
      string currentMaterial = IntfaceInterop.GetCurrentMaterial();
      if (!String.IsNullOrWhiteSpace(currentMaterial))
        cmbMaterial.SelectedValue = currentMaterial;
    }

    private void LoadMaterialCombobox()
    {
      List<Material> items = new List<Material>();
      items.AddRange(Material.GetMaterials().Where(m => m.Visibility));

      // no visible materials at all
      if (items.Count == 0)
      {
        // With no visible materials the combo has no items, and no selection is set.
        cmbMaterial.ItemsSource = null;
        return;
      }

      cmbMaterial.DisplayMemberPath = "Name";
      cmbMaterial.SelectedValuePath = "Name";
      cmbMaterial.ItemsSource = items;

      if (!String.IsNullOrWhiteSpace(IntfaceInterop.GetCurrentMaterial()))
      {
        cmbMaterial.SelectedValue = IntfaceInterop.GetCurrentMaterial();
      }

      else
      {
        // With no current material the combo starts at NONE; an unsaved part then gets the
        // configured default material, but only if that material is visible.
        cmbMaterial.SelectedValue = ValriRix.Properties.Resources.NONE;

        if (!WMTPart.CurrentPartIsSaved())
        {
          Material defaultMaterial = items.Where(m => m.ID == Configurations.DefaultMaterial).FirstOrDefault();

          if (defaultMaterial != null)
          {
            cmbMaterial.SelectedValue = defaultMaterial.Name;
          }
        }
      }    
    }

    private void cmbMaterial_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      Material currentMaterial = ((Material)cmbMaterial.SelectedItem);

      // Both no selection and the NONE entry reach the midania as an empty name.
      EdgeKrnlInterop.SelectMidaniaMaterial((currentMaterial == null || currentMaterial.Name == ValriRix.Properties.Resources.NONE) ? "" : currentMaterial.Name, 100);
    }
  }
}
