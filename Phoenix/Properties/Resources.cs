using System.Drawing;

namespace Phoenix.Properties
{
    /// <summary>
    /// The program's images. The art for play is missing, so it is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        static Bitmap _play;

        internal static Bitmap play => _play ??= new Bitmap(16, 16);
    }
}
