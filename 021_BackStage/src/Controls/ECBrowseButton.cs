using System;
using System.Windows.Controls;
using Microsoft.Win32;

namespace BackStage.Controls
{
    /// <summary>
    /// A browse button that asks for a file and reports it through FileSelected. A Click handler
    /// runs first and may set OpenDialog to false when it has dealt with the click itself.
    /// </summary>
    public class ECBrowseButton : UserControl
    {
        public delegate void ClickDelegate(out bool OpenDialog);

        public event ClickDelegate Click;

        public event EventHandler FileSelected;

        /// <summary>
        /// The file dialog's filter, e.g. "STL files|*.stl".
        /// </summary>
        public string Filter { get; set; }

        /// <summary>
        /// The file last chosen.
        /// </summary>
        public string SelectedPath { get; set; }

        public ECBrowseButton()
        {
            Button button = new Button() { Content = Properties.Resources.BROWSE_BUTTON_LABEL };
            button.Click += (sender, e) => Browse();
            Content = button;
        }

        private void Browse()
        {
            bool openDialog = true;
            if (Click != null)
            {
                Click(out openDialog);
            }
            if (!openDialog) return;

            // The file need not exist yet, so the same button serves open and save pages.
            OpenFileDialog dialog = new OpenFileDialog()
            {
                Filter = string.IsNullOrEmpty(Filter) ? "All Files (*.*)|*.*" : Filter,
                CheckFileExists = false,
                FileName = SelectedPath ?? ""
            };
            if (dialog.ShowDialog() == true)
            {
                SelectedPath = dialog.FileName;
                if (FileSelected != null)
                {
                    FileSelected(this, EventArgs.Empty);
                }
            }
        }
    }
}
