/*
 * Tool that turns a press-and-release drag into a rectangle and selects the animals whose points
 * lie inside it.
 */
using System.Windows.Forms;
using System.Drawing;

namespace WindowsFormsApplication1
{
    class SelectingTool : Tool
    {
        Point pStart;

        public SelectingTool(MainForm mainForm) : base(mainForm) { }
        public override void OnMouseDown(MouseEventArgs e)
        {
            this.pStart = e.Location;
        }

        public override void OnMouseUp(MouseEventArgs e)
        {
            int x1 = e.Location.X, x2 = pStart.X, y1 = e.Location.Y, y2 = pStart.Y, tmp;
            
            // The corners are ordered so that width and height are never negative. A press at
            // (50,80) and release at (10,20) give Rectangle(10,20,40,60). A click without a drag
            // makes an empty rectangle and clears the selection.
            if (x1 > x2)
            {
                tmp = x1;
                x1 = x2;
                x2 = tmp;
            }

            if (y1 > y2)
            {
                tmp = y1;
                y1 = y2;
                y2 = tmp;
            }

            mainForm.SelectAnimals(new Rectangle(x1, y1, x2 - x1, y2 - y1));
            mainForm.RefreshPanel();
        }
    }
}
