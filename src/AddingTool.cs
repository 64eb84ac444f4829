/*
 * Tool that adds an animal at each mouse press on the panel, then redraws it.
 */
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    class AddingTool : Tool
    {

        public AddingTool(MainForm mainForm) : base(mainForm) { }

        public override void OnMouseDown(MouseEventArgs e)
        {
            mainForm.AddAnimal(e.Location);
            mainForm.RefreshPanel();
        }
    }
}
