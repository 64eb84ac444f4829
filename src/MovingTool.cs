/*
 * Drag tool that moves every selected animal by the offset from mouse press to mouse release.
 */
using System.Windows.Forms;
using System.Drawing;

namespace WindowsFormsApplication1
{
    class MovingTool : Tool
    {
        private Point pStart;

        public MovingTool(MainForm mainForm) : base(mainForm) { }

        public override void OnMouseDown(MouseEventArgs e)
        {
            this.pStart = e.Location;
        }

        /// <summary>
        /// Example: a press at (100,100) and release at (130,90) gives dx=30, dy=-10.
        /// </summary>
        public override void OnMouseUp(MouseEventArgs e)
        {
            int dx = e.Location.X - pStart.X, dy = e.Location.Y - pStart.Y;
            mainForm.TranslateSelectedAnimals(dx, dy);
            mainForm.RefreshPanel();
        }
    }
}
