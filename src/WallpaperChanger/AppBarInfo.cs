/*
 * Finds which edge of the primary screen the taskbar occupies by comparing the screen's full
 * bounds with its working area, and keeps the answer for Edge.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WallpaperChanger
{
    /// <summary>
    /// Where the taskbar stands: the edge of the primary screen that its working area leaves out.
    /// </summary>
    public class AppBarInfo
    {
        public enum ScreenEdge
        {
            Left, Top, Right, Bottom
        }

        private ScreenEdge _edge;

        public ScreenEdge Edge
        {
            get { return _edge; }
        }

        /// <summary>
        /// Edge reports Left until this runs, because _edge starts at the enum's first value.
        /// </summary>
        public void GetSystemTaskBarPosition()
        {
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;

            // The first side whose working-area edge is pulled inward wins. When all four sides
            // match the bounds, Bottom is reported.
            if (workingArea.Left > bounds.Left)
                _edge = ScreenEdge.Left;
            else if (workingArea.Top > bounds.Top)
                _edge = ScreenEdge.Top;
            else if (workingArea.Right < bounds.Right)
                _edge = ScreenEdge.Right;
            else
                _edge = ScreenEdge.Bottom;
        }
    }
}
