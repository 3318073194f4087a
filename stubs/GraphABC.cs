// Stand-in for the GraphABC runtime unit, on Windows Forms: a graphics window on a thread of
// its own, which draws into a picture of its drawing area and calls the program's handlers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace GraphABC
{
    public class GraphABCWindow : Form
    {
        public new void Load(string fname)
        {
            using (var picture = GraphABC.Picture(fname))
            {
                GraphABC.Draw(graphics => graphics.DrawImage(picture, 0, 0));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawImage(GraphABC.Buffer, 0, 0);
            foreach (var picture in GraphABC.Pictures)
            {
                e.Graphics.DrawImage(picture.Image, picture.Bounds);
            }
        }
    }

    public static class GraphABC
    {
        public static Action<int, int, int> OnMouseDown;
        public static Action<int> OnKeyDown;
        internal static Bitmap Buffer;
        internal static List<ABCObjects.PictureABC> Pictures = new List<ABCObjects.PictureABC>();
        static GraphABCWindow window;

        public static void __InitModule__()
        {
            var shown = new ManualResetEvent(false);
            new Thread(() =>
            {
                window = new GraphABCWindow();
                Buffer = new Bitmap(window.ClientSize.Width, window.ClientSize.Height);
                window.Shown += (s, e) => shown.Set();
                window.MouseDown += (s, e) => OnMouseDown?.Invoke(e.X, e.Y,
                    e.Button == MouseButtons.Left ? 1 : e.Button == MouseButtons.Right ? 2 : 0);
                window.KeyDown += (s, e) => OnKeyDown?.Invoke((int)e.KeyCode);
                Application.Run(window);
                Environment.Exit(0);
            }).Start();
            shown.WaitOne();
            ClearWindow();
        }

        internal static void Do(Action action)
        {
            window.Invoke((Action)(() =>
            {
                action();
                window.Invalidate();
            }));
        }

        internal static Image Picture(string fname)
        {
            return Image.FromFile(fname.Replace('\\', Path.DirectorySeparatorChar));
        }

        internal static void Draw(Action<Graphics> draw)
        {
            Do(() =>
            {
                using (var graphics = Graphics.FromImage(Buffer))
                {
                    draw(graphics);
                }
            });
        }

        public static GraphABCWindow Window()
        {
            return window;
        }

        public static void SetWindowSize(int w, int h)
        {
            Do(() =>
            {
                window.ClientSize = new Size(w, h);
                Buffer = new Bitmap(w, h);
            });
            ClearWindow();
        }

        public static void CenterWindow()
        {
            Do(() => window.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - window.Width) / 2,
                (Screen.PrimaryScreen.WorkingArea.Height - window.Height) / 2));
        }

        public static void ClearWindow()
        {
            Draw(graphics => graphics.Clear(Color.White));
        }
    }
}
