// Plain stand-in for the 3D tool viewer: the tool renderer is the host's native one, which is not
// in the tree. This control keeps the tool and mounting it is asked to show, and raises the mouse
// events of its view area as OpenGLControlUtil does for the fixture and stock viewers.
using System.Windows.Controls;
using System.Windows.Media;
using RalmeVia.Graphics;

namespace RalmeVia
{
    public class ucToolViewer : UserControl
    {
        public event OpenGLControlUtil.OnGLViewMouseEvent GLViewMouseEnter;

        public event OpenGLControlUtil.OnGLViewMouseEvent GLViewMouseLeave;

        public ucToolViewer()
        {
            Background = Brushes.White;
            MinHeight = 150;
            MinWidth = 150;
            MouseEnter += (s, e) => { if (GLViewMouseEnter != null) GLViewMouseEnter(); };
            MouseLeave += (s, e) => { if (GLViewMouseLeave != null) GLViewMouseLeave(); };
        }

        public int ToolID { get; private set; }

        public int MountingID { get; private set; }

        /// <summary>Shows the tool with the given tool-store ID on the given mounting.</summary>
        public void SetToolFromDb(int ToolID, int MountingID)
        {
            this.ToolID = ToolID;
            this.MountingID = MountingID;
        }
    }
}
