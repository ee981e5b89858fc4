using System.Collections.Generic;
using System.Drawing;

namespace Image___SNES_converter
{
    /// <summary>
    /// One 8x8 char of the image: its pixel colours in palette.colors, pixel i at x = i % 8 and
    /// y = i / 8, and its tile data in the SNES planar format in bitplane.
    /// </summary>
    class SNESChar
    {
        public Palette palette = new Palette();
        public List<byte> bitplane = new List<byte>();

        // The SNES keeps 5 bits a channel, so the low 3 bits of each 8-bit channel are dropped.
        public static Color RGB24toRGB15(Color color) => Color.FromArgb(color.R & 0xF8, color.G & 0xF8, color.B & 0xF8);

        public void CharConstruct(int x, int y, Bitmap img)
        {
            for(int j = y; j < y + 8; j++)
            {
                for(int i = x; i < x + 8; i++)
                {
                    palette.AddColor(img.GetPixel(i, j));
                }
            }
            palette.SimplifyPalette(); //at most 15 colours, the master palette adds the 16th
        }

        public Bitmap ReconstructChar()
        {
            Bitmap bmp = new Bitmap(8, 8);
            for(int i = 0; i < 64; i++)
            {
                bmp.SetPixel(i % 8, i / 8, palette.GetColor(i));
            }
            return bmp;
        }

        /// <summary>
        /// A pixel's value is the index of its colour in palette.palette. Planes come in pairs, each
        /// pair as 8 rows of two bytes, the lower plane's byte first and the leftmost pixel in bit 7:
        /// 16 bytes for 2bpp, 32 for 4bpp, 64 for 8bpp.
        /// </summary>
        public void AddBitplanes(byte bpp)
        {
            bitplane = new List<byte>();
            for(int pair = 0; pair < bpp; pair += 2)
            {
                for(int row = 0; row < 8; row++)
                {
                    for(int plane = pair; plane < pair + 2; plane++)
                    {
                        byte b = 0;
                        for(int col = 0; col < 8; col++)
                        {
                            int value = palette.palette.IndexOf(palette.GetColor(row * 8 + col));
                            b |= (byte)(((value >> plane) & 1) << (7 - col));
                        }
                        bitplane.Add(b);
                    }
                }
            }
        }
    }
}
