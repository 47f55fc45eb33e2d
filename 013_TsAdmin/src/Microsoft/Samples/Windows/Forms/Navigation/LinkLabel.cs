/*
 * Turns the link a different color while the pointer is over it, then puts the old color back when
 * the pointer leaves. On mouse enter it saves the current LinkColor and switches to
 * ActiveLinkColor; on mouse leave it restores the saved value. Releases of the two extra side
 * mouse buttons are swallowed. None of the color changes happen in design mode.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace Microsoft.Samples.Windows.Forms.Navigation
{
    /// <summary>
    /// A simple extension to System.Windows.Forms.LinkLabel which implements 
    /// link color change on hover.
    /// </summary>
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(LinkLabel), "LinkLabel.bmp")]
    public class LinkLabel : System.Windows.Forms.LinkLabel
    {
        /// <summary>
        /// Holds the LinkColor captured at mouse enter, so leave relies on enter having run first;
        /// before any enter it is Color.Empty.
        /// </summary>
        private Color saveLinkColor = Color.Empty;

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (!DesignMode)
            {
                saveLinkColor = LinkColor;
                LinkColor = ActiveLinkColor;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            switch (e.Button)
            {
                // XButton1 and XButton2 releases skip base.OnMouseUp, so neither base link
                // handling nor MouseUp subscribers see them.
                case MouseButtons.XButton1:
                    break;
                case MouseButtons.XButton2:
                    break;
                default:
                    base.OnMouseUp(e);
                    break;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (!DesignMode)
            {
                LinkColor = saveLinkColor;
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }
}
