/*
 * Shows a modal message box with up to two labelled buttons and reports whether the first was
 * chosen. ShowModalDialog builds the window, sets the button titles and blocks in ShowDialog. It
 * then reads Ret, which is true only after the OK button is clicked. Cancel or the close shape
 * leave it false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RalmeVia
{
	/// <summary>
	/// Interaction logic for ModalDialogWindow.xaml
	/// </summary>
	public partial class ModalDialogWindow : Window
	{
		/// <summary>
		/// Starts false and is set only by btnOK_Click, so any other way of closing counts as a
		/// refusal.
		/// </summary>
		public Boolean Ret = false;

		public ModalDialogWindow(Window owner, string message)
		{
			this.InitializeComponent();

			this.Owner = owner;
			lblMessage.Text = message;
		}

		public static bool ShowModalDialog(Window owner, string message, string strButton1, string strButton2)
		{
			ModalDialogWindow dialog = new ModalDialogWindow(owner, message);
			// Must run after the constructor, because InitializeComponent creates the buttons it
			// changes.
			dialog.SetButtonTitles(strButton1, strButton2);
			dialog.ShowDialog();

			return dialog.Ret;
		}

		private void btnOK_Click(object sender, RoutedEventArgs e)
		{
			Ret = true;
			Close();
		}

		private void btnCancel_Click(object sender, RoutedEventArgs e)
		{
			Close();
		}

		private void btnClose_MouseEnter(object sender, MouseEventArgs e)
		{
			btnClose.Fill = SystemColors.ControlDarkDarkBrush;
		}

		private void btnClose_MouseLeave(object sender, MouseEventArgs e)
		{
			btnClose.Fill = SystemColors.ControlDarkBrush;
		}

		private void btnClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
		}

		private void btnClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			Close();
		}

		public void SetButtonTitles(string strButton1, string strButton2)
		{
			btnOK.Content = strButton1;
			btnCancel.Content = strButton2;

			// A blank title hides that button. With both blank, only the close shape can dismiss
			// the dialog.
			if (string.IsNullOrWhiteSpace(strButton1)) btnOK.Visibility = Visibility.Collapsed;
			if (string.IsNullOrWhiteSpace(strButton2)) btnCancel.Visibility = Visibility.Collapsed;
		}
    }
}
