/*
 * Caption and tooltip are both bound to the FolderPath dependency property, so setting the path,
 * in code or by binding, updates both with no further code.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace BackStage.Controls
{
    /// <summary>
    /// A button that shows a folder's path; the page handling its Click reads FolderPath.
    /// </summary>
    public class FolderButton : Button
    {
        /// <summary>
        /// The default is "", so a new button shows an empty caption and tooltip rather than null.
        /// </summary>
        public static readonly DependencyProperty FolderPathProperty = DependencyProperty.Register("FolderPath",
            typeof(string), typeof(FolderButton), new FrameworkPropertyMetadata(""));

        public string FolderPath
        {
            get { return (string)GetValue(FolderPathProperty); }
            set { SetValue(FolderPathProperty, value); }
        }

        public FolderButton()
        {
            HorizontalContentAlignment = HorizontalAlignment.Left;
            // Source = this makes the binding read this button's own FolderPath, whatever
            // DataContext the page sets.
            SetBinding(ContentProperty, new Binding("FolderPath") { Source = this });
            ToolTip = new ToolTip();
            ((ToolTip)ToolTip).SetBinding(ContentControl.ContentProperty, new Binding("FolderPath") { Source = this });
        }
    }
}
