/*
 * A Stack of NavigationContext entries that can list page titles from the top down, up to a limit.
 * Each context keeps a page, an optional saved ViewState and two scroll positions. Its title comes
 * from the saved view state when one exists, and from the live page otherwise.
 */
using System;
using System.Collections;

namespace Microsoft.Samples.Windows.Forms.Navigation
{
    /// <summary>
    /// Summary description for NavigationStack.
    /// </summary>
    internal class NavigationStack : Stack
    {
        /// <summary>
        /// Stack enumeration starts at the most recently pushed entry. With 5 entries and a maximum
        /// of 3, the top three titles come back; a maximum of 0 or less returns all 5. An empty
        /// stack returns null, and an entry that is not a NavigationContext makes the foreach cast
        /// throw.
        /// </summary>
        public string[] GetPageTitles(int maximumPageTitleCount)
        {
            if (Count == 0)
                return null;
            int pageTitleCount;
            if (maximumPageTitleCount > 0 && Count > maximumPageTitleCount)
                pageTitleCount = maximumPageTitleCount;
            else
                pageTitleCount = Count;
            
            ArrayList pageTitlesList = new ArrayList(pageTitleCount);
            foreach (NavigationContext navigationContext in this)
            {
                pageTitlesList.Add(navigationContext.PageText);
                // Stops once the cap is reached, so deeper entries are never read.
                if (pageTitlesList.Count >= pageTitleCount)
                    break;
            }

            string[] pageTitles = null;
            if (pageTitlesList.Count > 0)
            {
                pageTitles = new string[pageTitlesList.Count];
                pageTitlesList.CopyTo(pageTitles);
            }
            return pageTitles;
        }
    }

    /// <summary>
    /// Summary description for NavigationContext.
    /// </summary>
    internal class NavigationContext
    {
        Page page;
        public ViewState ViewState;
        public int HorizontalScrollPosition;
        public int VerticalScrollPosition;

        public NavigationContext(Page page)
        {
            this.page = page;
        }

        public Page Page
        {
            get { return page; }
        }

        public string PageText
        {
            get
            {
                // A context built with a null page has an empty title rather than throwing.
                if (page == null)
                {
                    return String.Empty;
                }
                else
                {
                    // A saved view state wins over the page's current Text, so the title shown
                    // matches the state the page will be restored to.
                    if (ViewState == null)
                        return page.Text;
                    else
                        return (string)ViewState.ReadProperty("Text");
                }
            }
        }
    }
}
