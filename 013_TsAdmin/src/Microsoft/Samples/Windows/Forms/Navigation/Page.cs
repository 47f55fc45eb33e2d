using System.Windows.Forms;

namespace Microsoft.Samples.Windows.Forms.Navigation
{
    /// <summary>
    /// Handles the enter and leave events of a page.
    /// </summary>
    public delegate void PageEventHandler(object sender, PageEventArgs eventArgs);

    /// <summary>
    /// One page of the navigation frame. The hosting window raises PageEnter when the page is
    /// shown and PageLeave when another page replaces it.
    /// </summary>
    public class Page : UserControl
    {
        public event PageEventHandler PageEnter;
        public event PageEventHandler PageLeave;

        /// <summary>
        /// A page that returns false keeps the window from navigating away from it.
        /// </summary>
        public virtual bool CanLeave()
        {
            return true;
        }

        protected internal virtual void OnPageEnter(PageEventArgs eventArgs)
        {
            if (PageEnter != null)
                PageEnter(this, eventArgs);
        }

        protected internal virtual void OnPageLeave(PageEventArgs eventArgs)
        {
            if (PageLeave != null)
                PageLeave(this, eventArgs);
        }
    }
}
