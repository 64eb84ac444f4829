using System.Windows.Forms;
using System.Drawing;

namespace WindowsFormsApplication1
{
    class AddingTool : Tool
    {

        public AddingTool(MainForm mainForm) : base(mainForm) { }

        public override void OnMouseDown(MouseEventArgs e)
        {
            Image animalImage = Image.FromFile("icon.gif");
            // The stored point is already shifted up-left by half the icon size, and Paint shifts
            // it again. As a result, the icon appears one full icon size up-left of the click.
            Point newAnimalPos = new Point(e.X - animalImage.Width / 2, e.Y - animalImage.Height / 2);
            mainForm.AddAnimal(newAnimalPos);
            mainForm.RefreshPanel();
        }
    }
}
