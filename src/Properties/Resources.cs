using System.Drawing;

namespace IMPServer.Properties
{
    /// <summary>
    /// The images the designer shows: the five analysis buttons (x, x1, x2, xi, xd) and the IMP picture (IMP22).
    /// The artwork is not part of the sources, so each is a blank placeholder of the size it is shown in.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap x { get { return Blank(30); } }
        internal static Bitmap x1 { get { return Blank(30); } }
        internal static Bitmap x2 { get { return Blank(30); } }
        internal static Bitmap xi { get { return Blank(30); } }
        internal static Bitmap xd { get { return Blank(30); } }
        internal static Bitmap IMP22 { get { return Blank(360); } }

        private static Bitmap Blank(int size)
        {
            Bitmap bitmap = new Bitmap(size, size);
            using (Graphics graphics = Graphics.FromImage(bitmap))
                graphics.Clear(Color.White);
            return bitmap;
        }
    }
}
