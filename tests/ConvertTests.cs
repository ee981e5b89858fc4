/*
 * Converts small generated bitmaps through Image and checks the results against ROM's static
 * tilemap. The checks cover preview pixels, planar tile bytes decoded by hand, palette rows chosen
 * by tilemap entries, and mirrored tiles found under condense. Each test goes through the Convert
 * helper, which sets the static bit depth before building the Image.
 */
using System.Drawing;
using Image___SNES_converter;
using Xunit;

namespace SNESConverter.Tests
{
    public class ConvertTests
    {
        // Runs the conversion as Form1's Convert button does, with the bpp its timer sets.
        static Image___SNES_converter.Image Convert(Bitmap bmp, bool condense, out Bitmap preview, int bpp = 4)
        {
            // Image.bpp is static, so it is set before the instance is built and holds for every
            // later conversion until set again.
            Image___SNES_converter.Image.bpp = bpp;
            var img = new Image___SNES_converter.Image { img = bmp, imgLoaded = true, condense = condense };
            // The char breakdown must run before Reconstruct can draw the preview from the chars
            // it fills.
            img.BreakdownImageIntoChars();
            preview = img.Reconstruct();
            return img;
        }

        [Fact]
        public void ConvertKeepsPixelsAndEncodesThemAsPlanarTilesWithPaletteRows()
        {
            // 8 chars of 32x16, a few colours each, so no palettes are merged.
            Bitmap bmp = new Bitmap(32, 16);
            // Red takes four levels, green steps once per char column and blue per char row plus
            // three levels, so each 8x8 char has at most 12 colours, under the 15 a char palette
            // keeps.
            for (int y = 0; y < 16; y++)
                for (int x = 0; x < 32; x++)
                    bmp.SetPixel(x, y, Color.FromArgb((x * 37 + y) % 4 * 60 + 7, x / 8 * 50 + 3, y / 8 * 200 + (x + y) % 3 * 20));
            var img = Convert(bmp, false, out Bitmap preview);

            Assert.Equal(8 * 32, img.bitplane.Count);
            Assert.Equal(896, ROM.tilemap.Count);
            for (int y = 0; y < 16; y++)
            {
                for (int x = 0; x < 32; x++)
                {
                    // The preview keeps each channel with its low 3 bits cleared, so 255 becomes
                    // 248.
                    Color expected = SNESChar.RGB24toRGB15(bmp.GetPixel(x, y));
                    Assert.Equal(expected.ToArgb(), preview.GetPixel(x, y).ToArgb());
                    // Decode the pixel from the planar tile and its tilemap entry's palette row.
                    int tile = y / 8 * 4 + x / 8, value = 0;
                    for (int plane = 0; plane < 4; plane++)
                    {
                        // At 4bpp a tile is 32 bytes: planes 0-1 fill the first 16 and planes 2-3
                        // the next, each row as two bytes, lower plane first. For example, x=9,
                        // y=3, plane 2 reads byte 32+16+6 = 54, bit 6.
                        byte b = img.bitplane[tile * 32 + plane / 2 * 16 + y % 8 * 2 + plane % 2];
                        value |= (b >> (7 - x % 8) & 1) << plane;
                    }
                    // The low 10 bits of an entry are the tile number, and the bits from 10 up
                    // pick the master palette row, whose colour at the decoded value must be the
                    // pixel's.
                    Assert.Equal(tile, ROM.tilemap[tile] & 0x3FF);
                    Assert.Equal(expected, img.masterPalette.masterPal[ROM.tilemap[tile] >> 10][value]);
                }
            }
        }

        [Fact]
        public void CondenseFindsMirroredTiles()
        {
            // One tile, then its left-right, top-bottom and both-ways mirrors.
            Color[] colors = { Color.FromArgb(248, 0, 0), Color.FromArgb(0, 248, 0), Color.FromArgb(0, 0, 248), Color.FromArgb(248, 248, 0) };
            Bitmap bmp = new Bitmap(32, 8);
            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 8; x++)
                {
                    // Each pixel is also set at mirrored spots: tile 1 left-right, tile 2
                    // top-bottom, tile 3 both ways. All channel values are already multiples of 8.
                    Color c = colors[(x * x + 3 * y) % 4];
                    bmp.SetPixel(x, y, c);
                    bmp.SetPixel(15 - x, y, c);
                    bmp.SetPixel(16 + x, 7 - y, c);
                    bmp.SetPixel(31 - x, 7 - y, c);
                }
            }
            var img = Convert(bmp, true, out _);

            // Only the first tile's 32 bytes are kept. The other entries point at tile 0 with bit
            // 14 for a left-right flip, bit 15 for top-bottom, or both.
            Assert.Equal(32, img.bitplane.Count);
            Assert.Equal(new[] { 0x0000, 0x4000, 0x8000, 0xC000 }, ROM.tilemap.GetRange(0, 4));

            // A 2bpp tile is 16 bytes.
            img = Convert(bmp, true, out _, 2);
            Assert.Equal(16, img.bitplane.Count);
            Assert.Equal(new[] { 0x0000, 0x4000, 0x8000, 0xC000 }, ROM.tilemap.GetRange(0, 4));
        }

        [Fact]
        public void EightBppBlankTileLeavesLaterTilesPointingAtTheirOwnBytes()
        {
            // A patterned tile, a one-colour tile (all zero bytes), then another patterned tile.
            Bitmap bmp = new Bitmap(24, 8);
            for (int y = 0; y < 8; y++)
                for (int x = 0; x < 24; x++)
                    bmp.SetPixel(x, y, x / 8 == 1 ? Color.Blue : Color.FromArgb((x + y) % 2 * 200, x / 8 * 100, y * 30));
            var img = Convert(bmp, false, out _, 8);

            // The one-colour tile's entry is 0, yet all three tiles' 64 bytes stay in bitplane, so
            // the third entry still indexes its own tile 2.
            Assert.Equal(0, ROM.tilemap[1]);
            Assert.Equal(2, ROM.tilemap[2] & 0x3FF);
            Assert.Equal(64 * 3, img.bitplane.Count);
        }
    }
}
