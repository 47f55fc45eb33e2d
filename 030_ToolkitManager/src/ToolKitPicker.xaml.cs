/*
 * Hosts a window with a bottom flyout of Save and Cancel buttons and a simple message dialog,
 * letting callers attach their own actions to both. UseSaveCancelButtons opens the flyout and
 * stores the two callbacks, which the button click handlers run until ReleaseSaveCancelButtons
 * closes the flyout and clears them. Each ShowMetroSimpleMessageDialog call swaps the dialog's
 * button handlers for the new ones. When the window loads, the machine list loads on a background
 * thread.
 */
using MahApps.Metro.Controls;
using System;
using System.Windows;
using System.Windows.Controls;
using RalmeVia;

namespace ToolkitManager
{
    public partial class ToolKitPicker : MetroWindow, IMetroSaveCancelButtons, IMetroDialog
    {
        #region IMetroSaveCancelButtons
        /// <summary>
        /// Both stay null until UseSaveCancelButtons runs and again after ReleaseSaveCancelButtons,
        /// so the click handlers then do nothing.
        /// </summary>
        private Action _LastSaveButtonClicked = null;
        private Action _LastCancelButtonClicked = null;
        public void UseSaveCancelButtons(Action SaveButtonClicked, Action CancelButtonClicked)
        {
            FlyoutBottom.IsOpen = true;
            _LastSaveButtonClicked = SaveButtonClicked;
            _LastCancelButtonClicked = CancelButtonClicked;

        }

        public void ReleaseSaveCancelButtons()
        {
            // The flyout is changed through the Dispatcher, so this method can also be called from
            // a thread other than the UI thread.
            this.Dispatcher.Invoke(new Action(
                () =>
                {
                    FlyoutBottom.IsOpen = false;
                }));
            _LastSaveButtonClicked = null;
            _LastCancelButtonClicked = null;
        }
        #endregion

        /// <summary>
        /// These keep the handlers last attached to the dialog, so the next call can detach them.
        /// </summary>
        private Action _LastLeftButtonClicked = null;
        private Action _LastRightButtonClicked = null;

        public void ShowMetroSimpleMessageDialog(string Message, MetroSimpleMessageDialog_ButtonsType TypeButtons,
            Action LeftButtonClicked, Action RightButtonClicked)
        {
            // Detaching the previous handler first leaves only the newest left action on the
            // event; otherwise every earlier action would also run on each click.
            if (_LastLeftButtonClicked != null)
                MetroSimpleMessageDialog.LeftButtonClick -= _LastLeftButtonClicked;
            MetroSimpleMessageDialog.LeftButtonClick += LeftButtonClicked;
            _LastLeftButtonClicked = LeftButtonClicked;
            // The same for the right button, so a null right action leaves no right handler.
            if (_LastRightButtonClicked != null)
                MetroSimpleMessageDialog.RightButtonClick -= _LastRightButtonClicked;
            MetroSimpleMessageDialog.RightButtonClick += RightButtonClicked;
            _LastRightButtonClicked = RightButtonClicked;
            MetroSimpleMessageDialog.Show(Message, TypeButtons);
        }
        #region ctor
        public ToolKitPicker()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Load runs on its own thread, so Window_Loaded returns without waiting for the list
            // to fill.
            new System.Threading.Thread(listMachine.Load).Start();
        }
        #endregion

        #region Save and Cancel
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (_LastSaveButtonClicked != null)
                _LastSaveButtonClicked();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (_LastCancelButtonClicked != null)
                _LastCancelButtonClicked();
        }

        #endregion
    }
}
