using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using ValriRix;

namespace RalmeVia
{
    /// <summary>
    /// The "?" button of the kit's windows and pages. With MenuItems it opens them as a menu;
    /// otherwise it opens the host's help at HelpContext (its default topic for 0).
    /// </summary>
    public class HelpButton : Button
    {
        public HelpButton()
        {
            Content = "?";
            ToolTip = Properties.Resources.HELP;
        }

        public HelpMenuItem[] MenuItems { get; set; }

        public uint HelpContext { get; set; }

        protected override void OnClick()
        {
            base.OnClick();
            if (MenuItems != null && MenuItems.Length > 0)
            {
                ContextMenu menu = new ContextMenu { PlacementTarget = this, Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom };
                foreach (HelpMenuItem item in MenuItems)
                {
                    if (item.Parent is ContextMenu previous) previous.Items.Remove(item);
                    menu.Items.Add(item);
                }
                menu.IsOpen = true;
                return;
            }
            HelpUtils.ShowHtmlHelp(OwnerHandle(this), HelpUtils.ObtavexHelpFile, HelpContext);
        }

        internal static IntPtr OwnerHandle(DependencyObject element)
        {
            Window window = Window.GetWindow(element);
            return window == null ? IntPtr.Zero : new WindowInteropHelper(window).Handle;
        }
    }

    /// <summary>
    /// One entry of a HelpButton's menu: a help file opened at Context, as a child of the window
    /// when OpenAsChildren, else on its own.
    /// </summary>
    public class HelpMenuItem : MenuItem
    {
        public string HelpFile { get; set; }

        public HelpContexts Context { get; set; }

        public bool OpenAsChildren { get; set; }

        protected override void OnClick()
        {
            base.OnClick();
            IntPtr owner = IntPtr.Zero;
            if (OpenAsChildren)
            {
                ContextMenu menu = Parent as ContextMenu;
                owner = HelpButton.OwnerHandle(menu != null && menu.PlacementTarget != null ? menu.PlacementTarget : this);
            }
            HelpUtils.ShowHtmlHelp(owner, HelpFile, (uint)Context);
        }
    }
}
