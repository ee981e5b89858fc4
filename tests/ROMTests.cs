/*
 * Loads a 64 KiB image from a temp file, then writes a tile byte pair, a tilemap word and a
 * two-row palette through ROM. It checks the written bytes, the title and the change flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using Image___SNES_converter;
using Xunit;

namespace SNESConverter.Tests
{
    public class ROMTests
    {
        [Fact]
        public void TransferWritesAtOffsetsAndMarksTheImageChanged()
        {
            byte[] image = new byte[0x10000];
            Encoding.ASCII.GetBytes("TEST IMAGE           ").CopyTo(image, 0xFFC0);
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, image);
            ROM rom = new ROM();
            // A missing file throws inside LoadROM before loadROMSuccess is set, so the flag stays
            // false.
            Assert.ThrowsAny<Exception>(() => rom.LoadROM(path + ".missing"));
            Assert.False(rom.loadROMSuccess);
            rom.LoadROM(path);
            Assert.Equal("TEST IMAGE", rom.GetTitle());
            Assert.False(rom.IsROMChanged());

            // As button_transfer_Click writes tiles, tilemap and palette.
            int tileOffset = 0x100, tilemapOffset = 0x200;
            rom.Write8(ref tileOffset, 0xAB);
            rom.Write8(ref tileOffset, 0xCD);
            // Write16 stores the low byte first, so 0x4403 lands as 03 44.
            rom.Write16(ref tilemapOffset, 0x4403);
            var masterPal = new List<List<Color>>
            {
                new List<Color> { Color.FromArgb(255, 128, 8), Color.FromArgb(0, 0, 248) },
                new List<Color> { Color.FromArgb(8, 248, 0) },
            };
            rom.WritePaletteToROM(masterPal, 0x300);

            Assert.Equal(new byte[] { 0, 0xAB, 0xCD, 0 }, Slice(rom.rom, 0xFF, 4));
            Assert.Equal(new byte[] { 0x03, 0x44, 0 }, Slice(rom.rom, 0x200, 3));
            // 0bbbbbgggggrrrrr low byte first, 16 words a row, missing colours 0.
            byte[] words = new byte[64];
            // For example, (255,128,8) keeps 31, 16 and 1 after the shift, giving 1<<10 | 16<<5 |
            // 31 = 0x061F, stored as 1F 06. The second row starts at byte 32.
            new byte[] { 0x1F, 0x06, 0x00, 0x7C }.CopyTo(words, 0);
            new byte[] { 0xE1, 0x03 }.CopyTo(words, 32);
            Assert.Equal(words, Slice(rom.rom, 0x300, 64));
            Assert.Equal(words, rom.WritePaletteFile(masterPal, 0, new List<byte>()).ToArray());
            // Two rows of 16 words fill exactly 64 bytes, so the byte at 0x340 stays untouched.
            Assert.Equal(0, rom.rom[0x340]);
            Assert.True(rom.IsROMChanged());
            File.Delete(path);
        }

        static byte[] Slice(byte[] bytes, int start, int count)
        {
            byte[] result = new byte[count];
            Array.Copy(bytes, start, result, 0, count);
            return result;
        }
    }
}
