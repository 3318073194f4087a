// Stand-in for the ABCObjects runtime unit, on Windows Forms: pictures shown above what the
// GraphABC window draws, until they are destroyed.
using System.Drawing;

namespace ABCObjects
{
    public static class ABCObjects
    {
        public static void __InitModule__()
        {
        }
    }

    public class PictureABC
    {
        internal Image Image;
        internal Rectangle Bounds;

        public PictureABC(int x, int y, string fname)
        {
            Image = GraphABC.GraphABC.Picture(fname);
            Bounds = new Rectangle(new Point(x, y), Image.Size);
            GraphABC.GraphABC.Do(() => GraphABC.GraphABC.Pictures.Add(this));
        }

        public bool PtInside(int x, int y)
        {
            return Bounds.Contains(x, y);
        }

        public void Destroy()
        {
            GraphABC.GraphABC.Do(() => GraphABC.GraphABC.Pictures.Remove(this));
        }
    }
}
