/*
 * Hosts one page at a time and keeps a browser-like history of the others. Go, GoBack and
 * GoForward first ask the current page CanLeave. LeavePage then saves the page's title in its view
 * state and removes it from the panel. EnterPage shows the next page, resets the navigation pane,
 * lets the page add its links through AddNavPaneLink, and refreshes the back and forward buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Samples.Windows.Forms.Navigation;

using AppResources = TsAdmin.Properties.Resources;

namespace TsAdmin.UI
{
    /// <summary>
    /// The main window: back and forward buttons, the navigation pane on the left and the current
    /// page on the right. Pages move through it with Go; the pages left behind are kept for Back.
    /// </summary>
    public class Explorer : Form
    {
        /// <summary>
        /// Both stacks hold NavigationContexts, pairing a page with its view state, so a page left
        /// behind keeps its state for Back and Forward.
        /// </summary>
        private NavigationStack BackStack = new NavigationStack();
        private NavigationStack ForwardStack = new NavigationStack();
        /// <summary>
        /// Null only until the constructor's first Go.
        /// </summary>
        private NavigationContext Current;

        private Panel toolBarPanel;
        private Button backButton;
        private Button forwardButton;
        private NavigationFrame navigationFrame;
        private Panel pagePanel;
        private ToolTip toolTip;

        public Explorer(Page startPage)
        {
            InitializeComponent();
            Go(startPage);
        }

        /// <summary>
        /// The page shown now.
        /// </summary>
        public Page CurrentPage
        {
            get { return Current == null ? null : (Page)Current.Page; }
        }

        /// <summary>
        /// Leaves the current page, unless it refuses, and shows the given one. Going to the page
        /// already shown enters it again without adding it to the history.
        /// </summary>
        public void Go(Page page)
        {
            if (Current != null)
            {
                if (!Current.Page.CanLeave())
                    return;
                LeavePage();
                // Example: going A, B, C and then Back shows B, with back [A] and forward [C].
                // Go(D) then pushes B and clears forward, leaving back [A, B]. Going to the shown
                // page pushes nothing.
                if (Current.Page != page)
                {
                    BackStack.Push(Current);
                    ForwardStack.Clear();
                }
            }
            EnterPage(new NavigationContext(page));
        }

        public void GoBack()
        {
            if (BackStack.Count > 0 && Current.Page.CanLeave())
            {
                LeavePage();
                ForwardStack.Push(Current);
                EnterPage((NavigationContext)BackStack.Pop());
            }
        }

        public void GoForward()
        {
            if (ForwardStack.Count > 0 && Current.Page.CanLeave())
            {
                LeavePage();
                BackStack.Push(Current);
                EnterPage((NavigationContext)ForwardStack.Pop());
            }
        }

        /// <summary>
        /// Adds a link to the navigation pane of the page being entered. The texts are resource
        /// names of Properties.Resources; a child link names its top-level link the same way.
        /// </summary>
        public void AddNavPaneLink(string linkResName, LinkLabelLinkClickedEventHandler target, bool enabled, string parentResName = null)
        {
            // A null parent makes a top-level link; otherwise the parent is named by its resource
            // text, looked up the same way as the link's.
            navigationFrame.AddLink(AppResources.ResourceManager.GetString(linkResName),
                                    target, enabled,
                                    parentResName == null ? null : AppResources.ResourceManager.GetString(parentResName));
        }

        private void LeavePage()
        {
            if (Current.ViewState == null)
                Current.ViewState = new ViewState();
            Current.ViewState.WriteProperty("Text", Current.Page.Text);
            Current.Page.OnPageLeave(new PageEventArgs(Current.ViewState));
            // The page is only removed from the panel, not disposed, so a stacked page can be
            // shown again with its controls as they were.
            pagePanel.Controls.Remove(Current.Page);
        }

        private void EnterPage(NavigationContext context)
        {
            // Current is set before OnPageEnter, so a Go made from inside the page's enter handler
            // leaves and stacks this context.
            Current = context;
            if (context.ViewState == null)
                context.ViewState = new ViewState();

            // Clears the previous page's links before this page adds its own in OnPageEnter.
            navigationFrame.Reset();
            context.Page.Dock = DockStyle.Fill;
            pagePanel.Controls.Add(context.Page);
            Text = AppResources.TSAUI_APPLICATION_TITLE + " - " + context.Page.Text;

            backButton.Enabled = BackStack.Count > 0;
            forwardButton.Enabled = ForwardStack.Count > 0;
            string[] backTitles = BackStack.GetPageTitles(1);
            string[] forwardTitles = ForwardStack.GetPageTitles(1);
            // A null title array blanks the tooltip.
            toolTip.SetToolTip(backButton, backTitles == null ? "" : backTitles[0]);
            toolTip.SetToolTip(forwardButton, forwardTitles == null ? "" : forwardTitles[0]);

            context.Page.OnPageEnter(new PageEventArgs(context.ViewState));
            // A page may go on to another page while it is entered; that one has built the pane.
            if (Current == context)
                navigationFrame.Rebuild();
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            GoBack();
        }

        private void forwardButton_Click(object sender, EventArgs e)
        {
            GoForward();
        }

        /// <summary>
        /// pagePanel is added before navigationFrame and toolBarPanel, so docking gives the top and
        /// left edges to those two and the page fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolBarPanel = new Panel();
            this.backButton = new Button();
            this.forwardButton = new Button();
            this.navigationFrame = new NavigationFrame();
            this.pagePanel = new Panel();
            this.toolTip = new ToolTip();
            this.toolBarPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // backButton
            // 
            this.backButton.Image = AppResources.TSAR_IMG_Navigation_Back_24_n_p;
            this.backButton.Location = new Point(6, 4);
            this.backButton.Name = "backButton";
            this.backButton.Size = new Size(32, 32);
            this.backButton.FlatStyle = FlatStyle.Flat;
            this.backButton.FlatAppearance.BorderSize = 0;
            this.backButton.Click += new EventHandler(this.backButton_Click);
            // 
            // forwardButton
            // 
            this.forwardButton.Image = AppResources.TSAR_IMG_Navigation_Forward_24_n_p;
            this.forwardButton.Location = new Point(42, 4);
            this.forwardButton.Name = "forwardButton";
            this.forwardButton.Size = new Size(32, 32);
            this.forwardButton.FlatStyle = FlatStyle.Flat;
            this.forwardButton.FlatAppearance.BorderSize = 0;
            this.forwardButton.Click += new EventHandler(this.forwardButton_Click);
            // 
            // toolBarPanel
            // 
            this.toolBarPanel.BackColor = Color.FromArgb(19, 112, 171);
            this.toolBarPanel.Controls.Add(this.forwardButton);
            this.toolBarPanel.Controls.Add(this.backButton);
            this.toolBarPanel.Dock = DockStyle.Top;
            this.toolBarPanel.Name = "toolBarPanel";
            this.toolBarPanel.Size = new Size(784, 40);
            // 
            // navigationFrame
            // 
            this.navigationFrame.Dock = DockStyle.Left;
            this.navigationFrame.Name = "navigationFrame";
            this.navigationFrame.Width = 240;
            // 
            // pagePanel
            // 
            this.pagePanel.AutoScroll = true;
            this.pagePanel.BackColor = Color.White;
            this.pagePanel.Dock = DockStyle.Fill;
            this.pagePanel.Name = "pagePanel";
            // 
            // Explorer
            // 
            this.ClientSize = new Size(824, 562);
            this.Controls.Add(this.pagePanel);
            this.Controls.Add(this.navigationFrame);
            this.Controls.Add(this.toolBarPanel);
            this.Icon = AppResources.TSAR_ICO_TsAdmin;
            this.MinimumSize = new Size(640, 480);
            this.Name = "Explorer";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.toolBarPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
