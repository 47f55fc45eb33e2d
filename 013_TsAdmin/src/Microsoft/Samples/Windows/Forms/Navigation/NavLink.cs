using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Samples.Windows.Forms.Navigation
{
    /// <summary>
    /// One link of the navigation pane: its text, its click handler and, for a top-level link,
    /// the links shown indented under it.
    /// </summary>
    public class NavLink
    {
        public string LinkText;
        public LinkLabelLinkClickedEventHandler EventHandler;
        public bool Enabled;
        public LinkedList<NavLink> ChildLinks = new LinkedList<NavLink>();
    }
}
