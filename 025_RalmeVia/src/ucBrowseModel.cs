/*
 * Shows an editable path bound two-way to ModelPath on the DataContext and pushed on every
 * keystroke. Beside it sits a button that picks an existing file through an open-file dialog and
 * writes it into the same box, so the binding carries the choice to ModelPath.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using MidaTra.ValidationRules;

namespace RalmeVia
{
    /// <summary>
    /// The model file of the element in the DataContext (its ModelPath), typed or picked with
    /// the browse button.
    /// </summary>
    public class ucBrowseModel : UserControl
    {
        private readonly TextBox _txtModelFile = new TextBox();

        public ucBrowseModel()
        {
            Binding binding = new Binding("ModelPath") { Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            binding.ValidationRules.Add(new TextValidationRule { IsMandatory = false });
            _txtModelFile.SetBinding(TextBox.TextProperty, binding);

            Button btnBrowseModel = new Button { Content = Properties.Resources.BROWSE_BUTTON, ToolTip = Properties.Resources.DEFAULT_BROWSEBUTTON_TOOLTIP, Margin = new Thickness(2, 0, 0, 0) };
            btnBrowseModel.Click += btnBrowseModel_Click;

            DockPanel panel = new DockPanel();
            // The button is added first and docked right, so the text box, as the last child,
            // fills the rest of the width.
            DockPanel.SetDock(btnBrowseModel, Dock.Right);
            panel.Children.Add(btnBrowseModel);
            panel.Children.Add(_txtModelFile);
            Content = panel;
        }

        private void btnBrowseModel_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog
            {
                Filter = Properties.Resources.BROWSEMODEL_DIALOG_FILEFILTER,
                FileName = _txtModelFile.Text,
                CheckFileExists = true
            };
            // The dialog opens at the current text; on cancel the path is left as it was.
            if (dialog.ShowDialog(Window.GetWindow(this)) == true)
            {
                _txtModelFile.Text = dialog.FileName;
            }
        }
    }
}
