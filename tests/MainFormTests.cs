/*
 * Each test gets its own MainForm, shown on construction and disposed afterwards, because xUnit
 * creates a new instance of the class per test. Tests pick a mode with a button, send drags that
 * the mode interprets, then read the private icon list and selection. Windows on other threads are
 * polled for and closed through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    /// <summary>
    /// Drives MainForm as a user does: its buttons are pressed, and the mouse reaches its panel
    /// through the panel's own OnMouseDown and OnMouseUp. The form's state is read by reflection.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        private readonly MainForm form = new MainForm();

        public MainFormTests()
        {
            // Showing puts the form in Application.OpenForms, which OpenWindow then skips by
            // reference.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        [Fact]
        public void StartOpensThePlayerWindowWithDodawanieSelected()
        {
            // Main runs its own message loop until its window closes, so it gets a background
            // thread while the test keeps going.
            Thread program = new Thread(() => typeof(MainForm).Assembly.EntryPoint.Invoke(null, null));
            program.IsBackground = true;
            program.Start();

            Form window = OpenWindow("Player");
            Assert.Equal(Color.Red, window.Controls["AddingBtn"].BackColor);
            Close(window);
            Assert.True(program.Join(5000));
        }

        [Fact]
        public void DodawanieStoresTheClickPoint()
        {
            // No mode button is pressed, so this relies on AddingBtn being the starting mode.
            Mouse("OnMouseDown", 100, 80);

            Assert.Equal(new[] { new Point(100, 80) }, Animals);
        }

        [Fact]
        public void ZaznaczanieSelectsInsideTheDragAndReplacesTheSelection()
        {
            Add(new Point(50, 50), new Point(150, 50), new Point(250, 50));
            Press("SelectingBtn");

            // The corners are given backwards: the box spans x 20 to 200 and y 20 to 100, holding
            // icons 0 and 1 but not the one at x 250.
            Drag(200, 100, 20, 20);
            Assert.Equal(new[] { 0, 1 }, Selected);

            // Only icon 2 lies in x 200 to 300, and {2} alone shows the old selection was
            // replaced.
            Drag(200, 20, 300, 100);
            Assert.Equal(new[] { 2 }, Selected);
        }

        [Fact]
        public void PrzesuwanieMovesOnlyTheSelectedIcons()
        {
            Add(new Point(50, 50), new Point(150, 50));
            Press("SelectingBtn");
            Drag(20, 20, 100, 100);
            Press("MovingBtn");

            // The drag offset (+20, -5) moves icon 0 from (50, 50) to (70, 45), though the press
            // is not on any icon.
            Drag(10, 10, 30, 5);

            Assert.Equal(new[] { new Point(70, 45), new Point(150, 50) }, Animals);
        }

        [Fact]
        public void UsuwanieDeletesTheSelectedIconsAndKeepsTheOrder()
        {
            Add(new Point(50, 50), new Point(150, 50), new Point(250, 50));
            Press("SelectingBtn");
            Drag(100, 20, 200, 100);

            Press("DeletingBtn");

            Assert.Equal(new[] { new Point(50, 50), new Point(250, 50) }, Animals);
            // Nothing stays selected, so no stale index points at the shifted (250, 50).
            Assert.Empty(Selected);
        }

        [Fact]
        public void PlaySweepsTheLineAcrossThePanelWhileIconsAreAdded()
        {
            Press("PlayButton");
            Thread.Sleep(200);
            Assert.True(Field<bool>("lineMoving"));
            Assert.True(Field<int>("linePos") > 0);

            // The animation thread looks through the icons at each step, so icons added meanwhile
            // must not end the sweep. Many are added, as AddingTool adds them, for some to land
            // while it looks.
            Thread sweep = Field<Thread>("animationThread");
            // The million cap ends the loop if the sweep never stops; Animals reads the live list,
            // so Count grows each pass.
            while (sweep.IsAlive && Animals.Count < 1000000)
            {
                form.AddAnimal(new Point(5000, 50));
            }
            Assert.True(sweep.Join(15000));
            Assert.False(Field<bool>("lineMoving"));
            Assert.Equal(0, Field<int>("linePos"));
        }

        [Fact]
        public void PlayShowsAMessageWhenTheClipCannotBeLoaded()
        {
            Add(new Point(5, 50));
            string folder = Environment.CurrentDirectory;
            // Moving the working directory to the temp folder keeps a clip path resolved against
            // it from being found; it is process-wide, hence the finally.
            Environment.CurrentDirectory = Path.GetTempPath();
            try
            {
                Press("PlayButton");

                Close(OpenWindow("Błąd"));
                Assert.True(Field<Thread>("animationThread").Join(15000));
            }
            finally
            {
                Environment.CurrentDirectory = folder;
            }
        }

        private void Press(string button)
        {
            ((Button)form.Controls[button]).PerformClick();
        }

        private void Mouse(string handler, int x, int y)
        {
            // OnMouseDown and OnMouseUp are protected on Control, hence the NonPublic lookup;
            // calling them raises the panel's MouseDown and MouseUp events.
            MethodInfo method = typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
            method.Invoke(form.Controls["PanelImage"], new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        private void Drag(int x1, int y1, int x2, int y2)
        {
            Mouse("OnMouseDown", x1, y1);
            Mouse("OnMouseUp", x2, y2);
        }

        /// <summary>
        /// Each point becomes a zero-length drag, and the tests expect it to add exactly one icon.
        /// </summary>
        private void Add(params Point[] points)
        {
            Press("AddingBtn");
            foreach (Point point in points)
            {
                Drag(point.X, point.Y, point.X, point.Y);
            }
        }

        private T Field<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private List<Point> Animals
        {
            get { return Field<List<Point>>("animalList"); }
        }

        private int[] Selected
        {
            // SortedDictionary keys come out ascending, so the array compares directly with
            // expected lists such as {0, 1}.
            get { return Field<SortedDictionary<int, bool>>("selectedAnimals").Keys.ToArray(); }
        }

        /// <summary>
        /// Waits for an open window with the given title, other than this test's own form.
        /// </summary>
        private Form OpenWindow(string title)
        {
            // Up to 100 checks 100 ms apart, about ten seconds before giving up.
            for (int i = 0; i < 100; i++)
            {
                Form window = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Text == title);
                if (window != null)
                {
                    return window;
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("No window: " + title);
        }

        private static void Close(Form window)
        {
            // A form must be closed on the thread that created it, so Close is marshalled there
            // through Invoke.
            window.Invoke((MethodInvoker)window.Close);
        }
    }
}
