/*
 * Holds shared static skin colors, each set once by the static constructor from a light blue
 * border color.
 */
using System.Drawing;

namespace SkinControl
{
    internal class ColorTable
    {
        public static Color SkinBorderColor;
        public static Color SkinHighLightColor;
        public static Color SkinHighLightInnerColor; 

        static ColorTable()
        {
            SkinBorderColor = Color.LightBlue;
            // Both highlight colors are derived from SkinBorderColor, so it must be assigned
            // first.
            SkinHighLightColor = RenderHelper.GetColor(SkinBorderColor, 255, -63, -11, 23);
            SkinHighLightInnerColor = RenderHelper.GetColor(SkinBorderColor, 255, -100, -44, 1);
        }
    }
}
