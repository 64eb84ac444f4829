/*
 * Base class for the panel tools. It holds the form they edit, and its press and release hooks do
 * nothing unless overridden.
 */
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    class Tool
    {
        /**
         * Klasa podstawowa dla narzędzi.
         */
        protected MainForm mainForm;

        public Tool(MainForm mainForm)
        {
            this.mainForm = mainForm;
        }

        public virtual void OnMouseDown(MouseEventArgs e)
        {
        }

        public virtual void OnMouseUp(MouseEventArgs e)
        {
        }
    }
}
