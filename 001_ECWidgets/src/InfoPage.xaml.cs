/*
 * Shows which machining environment is active and which discipline the current part's faces give,
 * and lets the user switch the part between mill and turn. On load, SetEnvironment checks the
 * toggle that matches the configured environment and hosts the matching part-info control, bound
 * to the enclosing window. A toggle click runs the environment change and part alignment through
 * the interop layer, then refreshes the labels, the host window's pages and the view.
 * GlassWindowHelper separately extends the window frame over the whole client area, with a white
 * background as fallback.
 */
namespace ECWidgets
{
  #region Using Directives

  using PDINet;
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Runtime.InteropServices;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Controls.Primitives;
  using System.Windows.Documents;
  using System.Windows.Media;
  using System.Windows.Media.Effects;
  using DALNETRA;
  using RalmeVia;
  using MidaTra;
  using ValriRix;

  #endregion Using Directives

  /// <summary>
  /// Interaction logic for InfoPage.xaml
  /// </summary>
  public partial class InfoPage : Page
  {
    #region memebers

    /// <summary>
    /// Keys 1 to 3 are the same codes that TypeFilterForTurning accepts.
    /// </summary>
    private Dictionary<Int16, String> dctDisciplines = new Dictionary<short, String>()
    {
        { 1, Properties.Resources.DISCIPLINE_2X  },
        { 2, Properties.Resources.DISCIPLINE_2CY  },
        { 3, Properties.Resources.DISCIPLINE_2CYB },
        { 4, Properties.Resources.DISCIPLINE_MILLING }
    };

    private List<Machine> lstMachine = new List<Machine>();

    #endregion members

    #region constructor

    public InfoPage()
    {
      // Runs before InitializeComponent so the language is set before any markup is loaded.
      LanguageUtils.ConfigureLanguage();
      InitializeComponent();
    }

    #region events

    private void Page_Loaded(object sender, RoutedEventArgs e)
    {
      // Loaded is used rather than the constructor because Window.GetWindow only finds the host
      // once the page sits in a window's tree.
      SetEnvironment();
    }

    #endregion events

    #endregion constructor

    #region methods

    public void SetEnvironment()
    {
      // Each call builds a new part-info control for the current environment in place of the last.
      this.grdPartInfo.Children.Clear();
      // Any configuration other than TURN, wire included, gets the milling control and the mill
      // toggle.
      if (Methods.GetUIConfig() == DisciplineEnvironment.TURN)
      {
        this.tbnMill.IsChecked = false;
        this.tbnTurn.IsChecked = true;
        //If the control doesnt have the datacontext assigned, create it from code - otherwise crash
        ucTurnPartInfo ucTurnPartInfo = new ucTurnPartInfo();
        // The host window must be an InfoPanelWindow, or this cast throws.
        ucTurnPartInfo.DataContext = (InfoPanelWindow)Window.GetWindow(this);
        this.grdPartInfo.Children.Add(ucTurnPartInfo);
      }
      else
      {
        this.tbnMill.IsChecked = true;
        this.tbnTurn.IsChecked = false;
        //If the control doesnt have the datacontext assigned, create it from code - otherwise crash
        ucPartInfo ucPartInfo = new ucPartInfo();
        ucPartInfo.DataContext = (InfoPanelWindow)Window.GetWindow(this);
        this.grdPartInfo.Children.Add(ucPartInfo);
      }

      // Wire has no mill/turn choice, so the toggle group is hidden but keeps its layout space.
      grdMillTurn.Visibility = (Methods.GetUIConfig() == DisciplineEnvironment.WIRE ? Visibility.Hidden : Visibility.Visible);

      UpdateMachiningInformation();
    }

    /// <summary>
    /// Maps the discipline found from the part's faces to a localized label; an unlisted value
    /// yields an empty string.
    /// </summary>
    private String GetMachineType(GetFacesNormal.Discipline discipline)
    {
      switch (discipline)
      {
        case GetFacesNormal.Discipline.Turn2X:
          return Properties.Resources.DISCIPLINE_2X;

        case GetFacesNormal.Discipline.Turn2Cy:
          return Properties.Resources.DISCIPLINE_2CY;

        case GetFacesNormal.Discipline.Turn2CyB:
          return Properties.Resources.DISCIPLINE_2CYB;

        case GetFacesNormal.Discipline.Milling:
          return Properties.Resources.DISCIPLINE_MILLING;

        case GetFacesNormal.Discipline.Wire:
          return Properties.Resources.DISCIPLINE_WIRE;
      }

      return "";
    }

    /// <summary>
    /// Maps codes 1, 2 and 3 to 101, 105 and 109; for example 2 returns 105, and any other code
    /// returns -1.
    /// </summary>
    private Int16 TypeFilterForTurning(Int16 discipline)
    {
      switch (discipline)
      {
        case 1:
          return 101;

        case 2:
          return 105;

        case 3:
          return 109;
      }
      return -1;
    }

    #endregion methods

    #region events

    private void tbnEnvironment_Click(object sender, RoutedEventArgs e)
    {
      // A click on the already-checked button raises no Click, so one environment stays selected
      // and clicking the active one never re-aligns the part; a sender left unchecked is re-checked.
      if (!((ucRadioButton)sender).IsChecked)
      {
        ((ucRadioButton)sender).IsChecked = true;
        return;
      }

      // Unchecking the other button keeps the two toggles mutually exclusive.
      if (sender == tbnMill)
      {
        tbnTurn.IsChecked = false;
      }
      else
      {
        tbnMill.IsChecked = false;
      }

      // CommandStartup and CommandFinish wrap the environment change and the alignment that
      // depends on it.
      IntfaceInterop.CommandStartup(IntfaceInterop.WorkflowCommandIds.NativeCadWorkflow);
      if ((bool)tbnMill.IsChecked)
      {
        IntfaceInterop.ChangeEnvironment(IntfaceInterop.ECEnvironment.Mill);
        // Milling alignment works on the currently selected solid, while turning alignment takes
        // no argument.
        IntfaceInterop.AutoAlignForMilling(Methods.GetSelectedSolidNumber());
      }
      else
      {
        IntfaceInterop.ChangeEnvironment(IntfaceInterop.ECEnvironment.Turn);
        Methods.AutoAlignForTurn();
      }
      IntfaceInterop.CommandFinish(EndCode.CONTINUE);

      // The labels are read again only after the interop command has finished.
      UpdateMachiningInformation();

      InfoPanelWindow infoPanelWindow = (InfoPanelWindow)Window.GetWindow(this);
      // GetWindow returns null when the page is not hosted, so the page update is skipped.
      if (infoPanelWindow != null)
      {
        infoPanelWindow.UpdatePages();
      }

      IntfaceInterop.ZoomExtents();
    }

    #endregion events

    #region methods

    public void UpdateMachiningInformation()
    {
      // Faces are read first because PartDiscipline is read at the end of this method.
      GetFacesNormal.ReadFaces();

      // Any other configuration leaves the environment label as it was.
      switch (Methods.GetUIConfig())
      {
        case DisciplineEnvironment.MILL:
          lblMachineEnv.Text = Properties.Resources.DISCIPLINE_MILLING;
          break;

        case DisciplineEnvironment.TURN:
          lblMachineEnv.Text = Properties.Resources.DISCIPLINE_TURNING;
          break;

        case DisciplineEnvironment.WIRE:
          lblMachineEnv.Text = Properties.Resources.DISCIPLINE_WIRE;
          break;
      }

      lblMachineType.Text = GetMachineType(GetFacesNormal.PartDiscipline);
    }

    #endregion methods
  }

  /// <summary>
  /// Gives a window a glass backdrop through the Desktop Window Manager.
  /// </summary>
  internal class GlassWindowHelper
  {
    #region members

    /// <summary>
    /// Sequential layout keeps the four margins in the order the native MARGINS structure expects.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MARGINS
    {
        public int cxLeftWidth;
        public int cxRightWidth;
        public int cyTopHeight;
        public int cyBottomHeight;
    }

    [DllImport("DwmApi.dll")]
    public static extern int DwmExtendFrameIntoClientArea(IntPtr hwnd, ref MARGINS pMarInset);

    #endregion members

    #region methods

    /// <summary>
    /// Applies glass effect to window.
    /// </summary>
    public static void DrawGlass(Window wnd)
    {
      try
      {
        IntPtr hWnd = new System.Windows.Interop.WindowInteropHelper(wnd).Handle;
        System.Windows.Interop.HwndSource mainWindowSrc = System.Windows.Interop.HwndSource.FromHwnd(hWnd);
        // A fully transparent composition background lets the extended frame show through the
        // client area.
        mainWindowSrc.CompositionTarget.BackgroundColor = Color.FromArgb(0, 0, 0, 0);
        System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(hWnd);
        float dpiX = g.DpiX;
        float dpiY = g.DpiY;
        MARGINS margins = new MARGINS();
        // A margin of -1 tells DwmExtendFrameIntoClientArea to cover the entire client area.
        margins.cxLeftWidth = -1;
        margins.cxRightWidth = -1;
        margins.cyTopHeight = -1;
        margins.cyBottomHeight = -1;
        int result = DwmExtendFrameIntoClientArea(mainWindowSrc.Handle, ref margins);
      }
      catch (DllNotFoundException)
      {
        // Only a missing DwmApi.dll is caught, and then the window gets a white background
        // instead; other exceptions propagate.
        wnd.Background = Brushes.White;
      }
    }

    #endregion methods
  }
}
