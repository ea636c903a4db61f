/*
 * Supplies the program's toolbar and menu images through one helper, so every property read builds
 * a new 16 by 16 bitmap and no image instance is ever shared between callers.
 */
using System.Drawing;

namespace HomePatrol_Sentinel.Properties
{
    /// <summary>
    /// The program's images. The art is missing, so each one is a blank placeholder of toolbar
    /// size.
    /// </summary>
    internal class Resources
    {
        private static Bitmap Blank()
        {
            // Nothing is cached, so each call allocates a separate GDI+ bitmap; the caller that
            // reads a property holds the only reference to it and is the one to dispose it.
            return new Bitmap(16, 16);
        }

        internal static Bitmap Stop { get { return Blank(); } }
        internal static Bitmap Previous { get { return Blank(); } }
        internal static Bitmap Play { get { return Blank(); } }
        internal static Bitmap Next { get { return Blank(); } }
        internal static Bitmap Setting { get { return Blank(); } }
        internal static Bitmap ReadFromHP { get { return Blank(); } }
        internal static Bitmap GreenPlus { get { return Blank(); } }
        internal static Bitmap delete { get { return Blank(); } }
        internal static Bitmap ArrowUpGreen { get { return Blank(); } }
        internal static Bitmap ArrowDownGreen { get { return Blank(); } }
        internal static Bitmap SortHS { get { return Blank(); } }
        internal static Bitmap ProgramFave { get { return Blank(); } }
    }
}
