using System;
using System.Drawing;

namespace SkinControl
{
    internal static class RenderHelper
    {
        /// <summary>
        /// Adds each offset to the base colour's A, R, G and B, holding every result to 0..255.
        /// </summary>
        public static Color GetColor(Color baseColor, int a, int r, int g, int b)
        {
            return Color.FromArgb(Clamp(baseColor.A + a), Clamp(baseColor.R + r),
                Clamp(baseColor.G + g), Clamp(baseColor.B + b));
        }

        private static int Clamp(int value)
        {
            return Math.Max(0, Math.Min(255, value));
        }

        /// <summary>
        /// Reads the image embedded in this assembly under exactly the given resource name.
        /// </summary>
        public static Image GetImageFromResourceStream(string name)
        {
            // Image.FromStream needs the stream open for the image's lifetime, so it is not closed.
            return Image.FromStream(typeof(RenderHelper).Assembly.GetManifestResourceStream(name));
        }
    }
}
