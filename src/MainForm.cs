/*
 * Editor for animal positions on a panel, with a play sweep that sounds each animal as a vertical
 * line passes it. Mouse events on the panel go to the current tool, which calls AddAnimal,
 * SelectAnimals or TranslateSelectedAnimals and then RefreshPanel to redraw. The selection is kept
 * as indices into the position list, so anything that reorders or removes entries must clear it. A
 * worker thread moves linePos across the panel and reads the list under its lock, while the UI
 * thread changes it under the same lock.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Media;

namespace WindowsFormsApplication1
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Keys are indices into animalList. Only the presence of a key is tested, and the value
        /// stored is always true.
        /// </summary>
        private SortedDictionary<int, bool> selectedAnimals = new SortedDictionary<int, bool>();
        private List<Point> animalList;//lista zwierząt
        /// <summary>
        /// Loaded from the working directory when the form is built.
        /// </summary>
        private Image animalImage = Image.FromFile("icon.gif");
        //W tej sorted dictionary będziemy przechowywać indeksy zaznaczonych zwierzaków
        private int panelWidth, panelHeight;
        /// <summary>
        /// Taken once from the panel's window handle, and used for all drawing instead of the
        /// Graphics passed to Paint.
        /// </summary>
        private Graphics panelGraphics;
        /// <summary>
        /// Created but not started here, so the first Play click sees IsAlive false and starts a
        /// fresh thread.
        /// </summary>
        private Thread animationThread;
        private bool lineMoving = false;
        private int linePos = 0;
        private Tool currentTool;
        public MainForm()
        {
            InitializeComponent();

            animalList = new List<Point>();
            this.linePos = 0;
            this.panelWidth = PanelImage.Width;
            this.panelHeight = PanelImage.Height;
            this.panelGraphics = Graphics.FromHwnd(PanelImage.Handle);
            animationThread = new Thread(this.moveLine);
            this.lineMoving = false;

            ChangeTool(new AddingTool(this), AddingBtn);

        }

        /// <summary>
        /// Runs on the worker thread, moving the line one pixel about every 5 ms from linePos up to
        /// panelWidth inclusive. With a width of 600 that is up to 601 steps, or roughly three
        /// seconds of sleep.
        /// </summary>
        private void moveLine()
        {
            this.lineMoving = true;

            while (this.linePos <= this.panelWidth)
            {
                // Several animals in the same column still cause only one playSound call for that
                // step.
                if (this.isAnimalAtPos())
                    this.playSound();

                // Queues a repaint, and Paint draws the line at the new linePos.
                this.PanelImage.Invalidate();
                this.linePos++;
                Thread.Sleep(5);
            }

            this.linePos = 0;
            this.lineMoving = false;
        }

        private bool isAnimalAtPos()
        {
            // The list is changed on the UI thread, so it is read here under its lock.
            lock (animalList)
            {
                foreach(Point point in animalList)
                {
                    if (point.X == this.linePos)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds a new player each call, loads the file synchronously and then plays it. Because
        /// it is called from the worker thread, an error box blocks the sweep until it is
        /// dismissed.
        /// </summary>
        public void playSound()
        {
            try
            {
            	SoundPlayer player = new SoundPlayer("sample.wav");
            	player.Load();
         		player.Play();
            }
            catch(UriFormatException)
            {
            	MessageBox.Show("Niepoprawny format scieżki!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch(System.IO.FileNotFoundException)
            {
            	MessageBox.Show("Brak pliku!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch(TimeoutException)
            {
            	MessageBox.Show("Błąd podczas ładowania pliku!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch(InvalidOperationException)
            {
            	MessageBox.Show("Plik jest uszkodzony!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //W skażdej innej sytuacji przyciśnięcia guzika play, animacja zostanie uruchomiona od nowa
        private void PlayButton_Click(object sender, EventArgs e)
        {
            // If a sweep is running, resetting the shared position sends the line back to the left
            // edge.
            this.linePos = 0;

            if(animationThread.IsAlive == false)
            {
                // A finished Thread object cannot be started again, so a new one is made for each
                // sweep.
                animationThread = new Thread(this.moveLine);
                animationThread.Start();
            }
        }

        /**
         * Obsługa zdarzenia kliknięcia na jednym z panelów. Przekazuje ona zdarzenie dalej do aktualnie wciśniętego narzędzia.
         */
        private void PanelImage_MouseDown(object sender, MouseEventArgs e)
        {

            if (currentTool != null)
            {
                currentTool.OnMouseDown(e);
            }
        }
        
        private void PanelImage_MouseUp(object sender, MouseEventArgs e)
        {
            if (currentTool != null)
            {
                currentTool.OnMouseUp(e);
            }
        }

        /***
         * Funkcja odpowiedzialna za wyświetlenie wszystkich zwierząt na panelu oraz wszelkiej ewentualnej grafiki na nim.
         */
        private void PanelImage_Paint(object sender, PaintEventArgs e)
        {

            // Half the image size, so the image is centred on the stored point. A 32x32 image is
            // drawn from (X-16, Y-16).
            int cX = animalImage.Width/2, cY = animalImage.Height/2; //współrzedne środka grafiki zwierzaka

            using (Pen pen = new Pen(Color.YellowGreen, 3.0f))
            {
                for(int i = 0; i < animalList.Count; i++)
                {
                    Point animalPos = animalList[i];//współrzędne aktualnie rysowanego zwierzaka
                    //w pierwszej kolejności rysujemy zwierzaka
                    panelGraphics.DrawImage(animalImage, animalPos.X - cX, animalPos.Y - cY);

                    if (selectedAnimals.ContainsKey(i))//Jeśli i jest w kolekcji zaznaczonych zwierzaków, to rysujemy kółko wokół niego.
                    {
                        // An 8x8 ring centred on the animal's point.
                        panelGraphics.DrawEllipse(pen, new Rectangle(animalPos.X - 4, animalPos.Y - 4, 8, 8));
                    }
                }
            }
            
            if(lineMoving)//rysuj tylko gdy animacja jest włączona
                panelGraphics.DrawLine(Pens.Red, this.linePos, 0, this.linePos, this.panelHeight);
        }

        /// <summary>
        /// Only the three tool buttons are reset. The delete button is an action, not a tool.
        /// </summary>
        private void UnsellectButtons()
        {
            AddingBtn.BackColor = this.BackColor;
            MovingBtn.BackColor = this.BackColor;
            SelectingBtn.BackColor= this.BackColor;
        }

        /**
         * Funkcja ustawia aktualne narzędzie na należycie i zaznacza jego przycisk na odpowiedni kolor.
         */
        private void ChangeTool(Tool t, Button buttonToSelect)
        {
            // All tool buttons are cleared first so that only the new tool's button stays red.
            UnsellectButtons();
            currentTool = t;
            buttonToSelect.BackColor = Color.Red;
        }

        private void AddingBtn_Click(object sender, EventArgs e)
        {
            ChangeTool(new AddingTool(this), AddingBtn);
        }

        private void SelectingBtn_Click(object sender, EventArgs e)
        {
            ChangeTool(new SelectingTool(this), SelectingBtn);
        }

        private void MovingBtn_Click(object sender, EventArgs e)
        {
            ChangeTool(new MovingTool(this), MovingBtn);
        }


        /**
         * Funkcja wyznacza zaznaczone zwierzaki.
         * Na podstawie argumentu rectangle wyznaczamy wpisy do zaznaczonych zwierzaków, na miejsca o współrzednych zawartych w tym prostokącie.
         */
        internal void SelectAnimals(Rectangle rectangle)
        {
            // The selection is replaced, not extended. A drag that encloses nothing leaves nothing
            // selected.
            selectedAnimals.Clear();
            for(int i = 0; i < animalList.Count; i++)
            {
                Point animalPos = animalList[i];
                if(rectangle.Contains(animalPos.X, animalPos.Y))
                {
                    selectedAnimals[i] = true;
                }
            }
        }

        /// <summary>
        /// Adds the same offset to each selected point and keeps list order, so the selected
        /// indices stay valid.
        /// </summary>
        internal void TranslateSelectedAnimals(int dx, int dy)
        {
            lock (animalList)
            {
                for (int i = 0; i < animalList.Count; i++)
                {
                    if (selectedAnimals.ContainsKey(i))
                    {
                        Point animalPos = animalList[i];
                        animalList[i] = new Point(animalPos.X + dx, animalPos.Y + dy);
                    }
                }
            }
        }

        private void DeletingBtn_Click(object sender, EventArgs e)
        {
            lock (animalList)
            {
                // Compacts the list in place: each kept point moves left by the number of deleted
                // points before it, and the leftover tail is then cut off. Example: [A,B,C,D] with
                // {1,3} selected becomes [A,C,C,D], and RemoveRange(2,2) leaves [A,C]. This relies
                // on every selected key being a current index.
                int deletedCount = 0;
                for(int i = 0; i < animalList.Count; i++)
                {
                    if (selectedAnimals.ContainsKey(i))
                        deletedCount++;
                    else
                        animalList[i - deletedCount] = animalList[i];
                }

                animalList.RemoveRange(animalList.Count - selectedAnimals.Count, selectedAnimals.Count);
            }
            // The remaining points have new indices, so the old selection no longer refers to
            // them.
            selectedAnimals.Clear();

            RefreshPanel();
        }

        public void AddAnimal(Point location)
        {
            lock (animalList)
            {
                // The new animal goes last, so existing indices and the selection are unchanged.
                animalList.Add(location);
            }
        }

        public void RefreshPanel()
        {
            // Repaints at once rather than queuing the repaint as Invalidate does.
            PanelImage.Refresh();
        }
    }
}
