/*
 * Keeps a two-level tree of navigation entries and turns it into stacked LinkLabel controls on
 * this user control. Callers add entries with AddLink, then call Rebuild to create one label per
 * entry, while Reset empties both the tree and the labels. Rebuild places each label below the
 * last one in NavLinks, so without a Reset a second Rebuild stacks new labels under the old ones.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using TsAdmin.Properties;

namespace Microsoft.Samples.Windows.Forms.Navigation
{
    public partial class NavigationFrame : UserControl
    {
        public NavigationFrame()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null or empty parentLinkText appends a top-level entry. Otherwise only top-level
        /// entries are searched, so a child can never be a parent, and the loop stops at the first
        /// exact text match. Duplicate texts are accepted.
        /// </summary>
        public void AddLink(string linkText, LinkLabelLinkClickedEventHandler target, bool enabled, string parentLinkText)
        {
            if (parentLinkText != null && parentLinkText.Length > 0)
            {
                LinkedListNode<NavLink> launchLinkNode = NavLinksHierarchy.First;
                bool found = false;

                NavLink launchLink = null;

                for (; launchLinkNode != null && found == false; launchLinkNode = launchLinkNode.Next)
                {
                    // determine if launch link has already been added
                    if (parentLinkText == launchLinkNode.Value.LinkText)
                    {
                        launchLink = launchLinkNode.Value;
                        found = true;
                    }
                }

                if (found == true)
                {
                    NavLink link = new NavLink();
                    link.LinkText = linkText;
                    link.EventHandler = target;
                    link.Enabled = enabled;

                    launchLink.ChildLinks.AddLast(link);
                }
                else
                {
                    // A child whose parent has not been added yet throws here, and nothing is
                    // stored.
                    throw new Exception("The specified parent link: " + parentLinkText + " does not exist.");
                }
            }
            else
            {
                NavLink link = new NavLink();
                link.LinkText = linkText;
                link.EventHandler = target;
                link.Enabled = enabled;

                NavLinksHierarchy.AddLast(link);
            }
        }

        public void Reset()
        {
            NavLinksHierarchy.Clear();

            // Labels come off Controls before NavLinks is emptied, because NavLinks is the only
            // record of which controls Rebuild created.
            foreach (LinkLabel linkLabel in NavLinks)
            {
                Controls.Remove(linkLabel);
            }

            NavLinks.Clear();
        }

        public void Rebuild()
        {
            foreach (NavLink navLink in NavLinksHierarchy)
            {
                LinkLabel linkLabel = new LinkLabel();
                linkLabel.Text = navLink.LinkText;
                linkLabel.Enabled = navLink.Enabled;
                linkLabel.BackColor = Color.Transparent;
                linkLabel.LinkColor = Color.White;
                linkLabel.VisitedLinkColor = Color.Black;
                linkLabel.DisabledLinkColor = Color.Black;
                // A null handler adds nothing, which leaves a label that does nothing when
                // clicked.
                linkLabel.LinkClicked += navLink.EventHandler;

                if (NavLinks.Count > 0)
                {
                    // Each top-level label starts 13 pixels below the last label placed, which may
                    // be a child of the previous entry. For example, if that label spans 10 to 25,
                    // this one starts at 38.
                    linkLabel.Top = NavLinks.Last.Value.Bottom + LINK_TOP_VERT_SPACING;
                }
                else
                {
                    linkLabel.Top = 10;
                }
                // Width is capped so text wraps before the right padding. With a Width of 200, a
                // top label may grow to 171 pixels and a child to 151.
                linkLabel.MaximumSize = new Size(Width - FRAME_RIGHT_PADDING, Height);
                linkLabel.Left = LINK_TOP_INDENT;
                linkLabel.AutoSize = true;

                NavLinks.AddLast(linkLabel);
                Controls.Add(linkLabel);

                foreach (NavLink childNavLink in navLink.ChildLinks)
                {
                    LinkLabel childLinkLabel = new LinkLabel();
                    childLinkLabel.Text = childNavLink.LinkText;
                    childLinkLabel.Enabled = childNavLink.Enabled;
                    childLinkLabel.BackColor = Color.Transparent;
                    childLinkLabel.LinkColor = Color.White;
                    childLinkLabel.VisitedLinkColor = Color.Black;
                    childLinkLabel.DisabledLinkColor = Color.Black;
                    childLinkLabel.LinkClicked += childNavLink.EventHandler;
                    // Children start 3 pixels below the label just added, tight under their parent
                    // or previous sibling, and are indented to 20 pixels.
                    childLinkLabel.Top = NavLinks.Last.Value.Bottom + LINK_2ND_VERT_SPACING;
                    childLinkLabel.MaximumSize = new Size(Width - LINK_2ND_INDENT - FRAME_RIGHT_PADDING, Height);
                    childLinkLabel.Left = LINK_2ND_INDENT;
                    childLinkLabel.AutoSize = true;

                    NavLinks.AddLast(childLinkLabel);
                    Controls.Add(childLinkLabel);
                }
            }
        }

        protected LinkedList<NavLink> NavLinksHierarchy = new LinkedList<NavLink>();
        /// <summary>
        /// Labels made by Rebuild, with each parent followed by its children. The last item anchors
        /// the next label's Top.
        /// </summary>
        protected LinkedList<LinkLabel> NavLinks = new LinkedList<LinkLabel>();

        const int LINK_TOP_VERT_SPACING = 13;
        const int LINK_TOP_INDENT = 5;
        const int LINK_2ND_VERT_SPACING = 3;
        const int LINK_2ND_INDENT = 20;
        const int FRAME_RIGHT_PADDING = 29;
    }
}
