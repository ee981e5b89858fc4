using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Image___SNES_converter
{
    /// <summary>
    /// A HiROM image without a copier header, and the tilemap of the converted image. The tilemap
    /// is static, so Image builds it and Form1 writes it out.
    /// </summary>
    class ROM
    {
        public static List<int> tilemap = new List<int>();
        public static int tmIndex = 0;

        public byte[] rom = new byte[0];
        public string path = "";
        public bool loadROMSuccess = false;
        byte[] savedROM; //the bytes as last loaded or saved, null while no ROM is loaded

        public void Load()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "SNES ROM images (*.sfc;*.smc)|*.sfc;*.smc";
            ofd.Title = "Select a ROM to use";
            if (ofd.ShowDialog() == DialogResult.OK)
                LoadROM(ofd.FileName);
            else
                loadROMSuccess = false;
        }

        public void LoadROM(string path)
        {
            // A missing file throws here, before anything is changed.
            rom = File.ReadAllBytes(path);
            savedROM = rom.ToArray();
            this.path = path;
            loadROMSuccess = true;
        }

        // The internal name is 21 bytes at 0xFFC0, padded with spaces.
        public string GetTitle() => Encoding.ASCII.GetString(rom, 0xFFC0, 21).Trim(' ', '\0');

        public bool IsROMChanged() => savedROM != null && !rom.SequenceEqual(savedROM);

        public void Write8(ref int offset, byte value)
        {
            rom[offset++] = value;
        }

        public void Write16(ref int offset, int value)
        {
            Write8(ref offset, (byte)value);
            Write8(ref offset, (byte)(value >> 8));
        }

        /// <summary>
        /// Each row gives 16 words of 0bbbbbgggggrrrrr, low byte first. Missing colours are 0, as
        /// DrawToScreen shows them black.
        /// </summary>
        public List<byte> WritePaletteFile(List<List<Color>> masterPal, int offset, List<byte> bytes)
        {
            foreach(List<Color> row in masterPal)
            {
                for(int i = 0; i < 16; i++)
                {
                    int word = 0;
                    if (i < row.Count)
                        word = ((row[i].B >> 3) << 10) | ((row[i].G >> 3) << 5) | (row[i].R >> 3);
                    foreach(byte b in new byte[] { (byte)word, (byte)(word >> 8) })
                    {
                        if (offset < bytes.Count)
                            bytes[offset] = b;
                        else
                            bytes.Add(b);
                        offset++;
                    }
                }
            }
            return bytes;
        }

        public void WritePaletteToROM(List<List<Color>> masterPal, int offset)
        {
            foreach(byte b in WritePaletteFile(masterPal, 0, new List<byte>()))
            {
                Write8(ref offset, b);
            }
        }

        public void SaveAsROM(StoredData sd)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "SNES ROM images (*.sfc;*.smc)|*.sfc;*.smc";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                File.WriteAllBytes(sfd.FileName, rom);
                path = sfd.FileName;
                savedROM = rom.ToArray();
                // Stored so the next start opens this image as the default ROM.
                sd.Write("ROM", "Path", path);
            }
        }

        public static void SetUpTilemap(Palette palette)
        {
            tilemap.Add(tmIndex++ | (palette.paletteIndex << 10));
        }

        /// <summary>
        /// Mirrors a tile left to right: the bits of every byte are reversed. Returns a new array.
        /// </summary>
        public static byte[] Flip4000(byte[] tile)
        {
            byte[] result = new byte[tile.Length];
            for(int i = 0; i < tile.Length; i++)
            {
                for(int bit = 0; bit < 8; bit++)
                {
                    if ((tile[i] & (1 << bit)) != 0)
                        result[i] |= (byte)(0x80 >> bit);
                }
            }
            return result;
        }

        /// <summary>
        /// Mirrors a tile top to bottom: rows 0-7 of two bytes each are reversed within each
        /// 16-byte plane pair, so 2bpp and 8bpp tiles flip too. Returns a new array.
        /// </summary>
        public static byte[] Flip8000(byte[] tile)
        {
            byte[] result = new byte[tile.Length];
            for(int i = 0; i < tile.Length; i++)
            {
                int half = i / 16 * 16, row = i % 16 / 2;
                result[i] = tile[half + (7 - row) * 2 + i % 2];
            }
            return result;
        }
    }
}
