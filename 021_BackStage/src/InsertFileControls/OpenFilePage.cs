/*
 * Base page for the file-insert pages. It gives them a parameterless FileSelected event, and
 * RaiseFileSelected fires it only when handlers are attached.
 */
using System.Windows.Controls;

namespace BackStage.InsertFileControls
{
    public abstract class OpenFilePage : Page
    {
        #region Events
        public delegate void OnFileSelected();

        public event OnFileSelected FileSelected;

        public void RaiseFileSelected()
        {
            if (FileSelected != null)
            {
                FileSelected();
            }
        }
        #endregion
    }
}
