using System;
using System.Collections.Generic;
using System.Drawing;

namespace Image___SNES_converter
{
    /// <summary>
    /// One colour of a char, with its largest distance to the other colours of the char.
    /// </summary>
    public class SNESColor
    {
        public Color color;
        public float maxRGBDiff = 0.0f;

        public SNESColor(Color color)
        {
            this.color = color;
        }

        public Color GetColor() => color;

        public void FindMaxRGB(List<SNESColor> colors)
        {
            maxRGBDiff = 0.0f;
            foreach(SNESColor c in colors)
            {
                maxRGBDiff = Math.Max(maxRGBDiff, Compare2Colors(color, c.color));
            }
        }

        /// <summary>
        /// The squared RGB distance, so it never passes 3 * 256 * 256 = 196608.
        /// </summary>
        public static float Compare2Colors(Color a, Color b)
        {
            float red = a.R - b.R, green = a.G - b.G, blue = a.B - b.B;
            return red * red + green * green + blue * blue;
        }
    }
}
