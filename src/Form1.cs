/*
 * Converts a loaded picture into SNES tile, tilemap and palette data, then writes it into a loaded
 * ROM or exports it to files. Load Image fills img, and Convert copies the palette row settings
 * into img and calls BreakdownImageIntoChars. It then previews the result through Reconstruct and
 * draws the master palette. Transfer writes img.bitplane, the static ROM.tilemap list and the
 * master palette into rom at the offsets in the three hex boxes, and Export All writes the same
 * data to three .bin files. A timer re-enables the export buttons, runs the Transfer label
 * countdown and pushes the chosen bit depth into the static Image.bpp.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;


namespace Image___SNES_converter
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Ticks left during which the Transfer button reads "Transferred to ROM". It is set to 200
        /// on transfer and lowered once per 50 ms tick, so the label lasts about ten seconds.
        /// </summary>
        int clickedTimer = 0;

        bool imgLoaded = false;

        /// <summary>
        /// Holds the loaded picture and every conversion result (bitplane bytes, master palette)
        /// that the buttons read.
        /// </summary>
        Image img = new Image();

        /// <summary>
        /// Holds the ROM bytes that Transfer writes into and that AreNextXClear inspects.
        /// </summary>
        ROM rom = new ROM();
        /// <summary>
        /// Settings store: the startup ROM path is read from it, and it is handed to SaveAsROM.
        /// </summary>
        StoredData sd = new StoredData();

        /// <summary>
        /// Last ROM path, reused by Reload ROM; it comes from the stored settings at startup or
        /// from rom.path after Load ROM.
        /// </summary>
        string path = "";


        int[][] tilesetPointersDKC1 = new int[][]
        {
            new int[]{0xC9FB,0xC9FE,0xCA01},
            new int[]{0xF38B,0xF38E,0xF391},
            new int[]{0xEAEC,0xEAEF,0xEAF2},
            new int[]{0xF00F,0xF012,0xF015},
            new int[]{0xF458,0xF45B,0xF45E},
            new int[]{0xE178,0xE176,0x90E87C},
            new int[]{0xE178+4,0xE176+4,0x90E87C},
            new int[]{0xE178+8,0xE176+8,0x90E87C},
            new int[]{0xE178+12,0xE176+12,0x90E87C},
            new int[]{0xE178+16,0xE176+16,0x90E87C},
            new int[]{0xE18C+24,0xE18A+24,0x90E87C},
            new int[]{0xE18C+28,0xE18A+28,0x90E87C},
            new int[]{0xE18C,0xE18A,0x90E87C},
            new int[]{0xE18C+4,0xE18A+4,0x90E87C},
            new int[]{0xE18C+8,0xE18A+8,0x90E87C},
            new int[]{0xE18C+12,0xE18A+12,0x90E87C},
            new int[]{0xE18C+16,0xE18A+16,0x90E87C},
            new int[]{0xE18C+20,0xE18A+20,0x90E87C},
        };
        int[][] tilemapPointersDKC1 = new int[][]
        {
            new int[]{0xCA52,0xCA55,0xCA58},
            new int[]{0xF39E,0xF3A1,0xF3A4},
            new int[]{0xEB12,0xEB15,0xEB18},
            new int[]{0xF022,0xF025,0xF028},
            new int[]{0xF46B,0xF46E,0xF471},
            new int[]{0xE1AC,0xE1AA,0x90E87C},
            new int[]{0xE1AC+4,0xE1AA+4,0x90E87C},
            new int[]{0xE1AC+8,0xE1AA+8,0x90E87C},
            new int[]{0xE1AC+12,0xE1AA+12,0x90E87C},
            new int[]{0xE1AC+16,0xE1AA+16,0x90E87C},
            new int[]{0xE1AC+44,0xE1AA+44,0x90E87C},
            new int[]{0xE1AC+48,0xE1AA+48,0x90E87C},
            new int[]{0xE1AC+20,0xE1AA+20,0x90E87C},
            new int[]{0xE1AC+24,0xE1AA+24,0x90E87C},
            new int[]{0xE1AC+28,0xE1AA+28,0x90E87C},
            new int[]{0xE1AC+32,0xE1AA+32,0x90E87C},
            new int[]{0xE1AC+36,0xE1AA+36,0x90E87C},
            new int[]{0xE1AC+40,0xE1AA+40,0x90E87C},
        };
        int[] paletteDKC1 = new int[]
        {
            0xB9E145,
            0xB9B4A3,
            0xB9BCA3,
            0xB9BAC3,
            0xB9B983,
            0xB9BE03,
            0xB9C103,
            0xB9C003,
            0xB9C523,
            0xB9C423,
            0xB9CF43,
            0xB9D043,
            0xB9C323,
            0xB9C223,
            0xB9CC83,
            0xB9E245,
            0xB9D143,
            0xB9D243,
        };

        public Form1()
        {
            InitializeComponent();

            // Export and convert stay off until an image is loaded; Load ROM or Load Image turns
            // Convert back on.
            button_exportPalette.Enabled = false;
            button_convert.Enabled = false;
            button_exportAll.Enabled = false;
            Version.OnLoad();

            try
            {
                // The title is cleared before loading, so a failed load leaves it blank rather
                // than showing a stale title.
                Text = "";
                path = sd.Read("ROM", "Path");
                rom.LoadROM(path);
                Text = rom.GetTitle();
            }
            catch (Exception)
            {
                // Any exception, whether from reading the stored path or from loading that file,
                // lands here.
                MessageBox.Show("No default rom found");
            }
            

        }

        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            img.Load();

            if (img.imgLoaded)
            {
                // Earlier results no longer match the new picture, so Transfer and export are
                // switched off until Convert runs again.
                button_exportAll.Enabled = false;
                button_exportPalette.Enabled = false;
                button_transfer.Enabled = false;
                button_convert.Enabled = true;
                pictureBox_original.Image = img.img;
                pictureBox_preview.Image = null; //else the timer turns export back on for the old results
            }

        }

        private void button_convert_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Lowering Maximum below the current Value makes NumericUpDown clamp Value down, so
            // the rows read next never exceed the mode's limit.
            if (radioButton_4bpp.Checked)
            {
                numericUpDown_rowsPal.Maximum = 8;
            }
            else if (radioButton_8bpp.Checked)
            {
                numericUpDown_rowsPal.Maximum = 16;
            }
            // These settings must reach img before BreakdownImageIntoChars runs, since the
            // breakdown reads them.
            img.rowsPal = (int)numericUpDown_rowsPal.Value;
            img.rowsToSkip = (int)numericUpDown_rowsSkipPal.Value;
            img.condense = checkBox_condense.Checked;
            img.BreakdownImageIntoChars();
            
            pictureBox_preview.Size = new Size(256, 224);
            pictureBox_preview.Image = img.Reconstruct();

            pictureBox_palette.Image = img.masterPalette.DrawToScreen();
            Cursor.Current = Cursors.Default;

            // Writing into a ROM needs both a converted image and a loaded ROM.
            if (img.imgLoaded && rom.loadROMSuccess)
            {
                button_exportAll.Enabled = true;
                button_transfer.Enabled = true;
                button_exportPalette.Enabled = true;
            }

            // Shows the bitplane size in bytes as hex, e.g. 2048 bytes gives "800".
            labeltileSize.Text = $"{img.bitplane.Count:X}";

        }

        private void loadROMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rom.Load();

            if (!rom.loadROMSuccess)
            {
                button_transfer.Enabled = false;
            }
            else
            {
                button_convert.Enabled = true;
                Text = rom.GetTitle();
                path = rom.path;
            }

        }

        private void button_transfer_Click(object sender, EventArgs e)
        {

            // Both regions, masked as the writes below are, must be all zero bytes before writing:
            // every bitplane byte, and two bytes for each tilemap entry.
            if (!AreNextXClear((int)numericUpDown_offsetTilemap.Value & 0x3FFFFF, ROM.tilemap.Count * 2) || !AreNextXClear((int)numericUpDown_offsetTile.Value & 0x3FFFFF, img.bitplane.Count))
            {
                MessageBox.Show("Conflicting data detected");
                if (MessageBox.Show("Continue?", "WARNING!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                    return;
            }
            
            // Starts the label countdown that timer_buttons_Tick runs.
            clickedTimer = 200;
            // Masking keeps the low 22 bits, so an address typed as 0xC08000 becomes file offset
            // 0x008000.
            int tileOffset = (int)numericUpDown_offsetTile.Value & 0x3FFFFF;
            int tilemapOffset = (int)numericUpDown_offsetTilemap.Value & 0x3FFFFF;
            int paletteOffset = (int)numericUpDown_offsetPalette.Value & 0x3FFFFF;
            foreach (byte b in img.bitplane)
            {
                // Write8 advances tileOffset by reference, so the bytes land one after another.
                rom.Write8(ref tileOffset, b);
            }

            foreach (int i in ROM.tilemap)
            {
                // Each tilemap entry takes two bytes, matching the Count * 2 length checked above.
                rom.Write16(ref tilemapOffset, i);
            }
            rom.WritePaletteToROM(img.masterPalette.masterPal, paletteOffset);
        }

        private void button_exportPalette_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog save1 = new System.Windows.Forms.SaveFileDialog();
            save1.Filter = "Image Files (*.bmp)|*.bmp;";
            if (save1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var bitmap = (Bitmap)pictureBox_palette.Image;
                // Drops the last four characters (the extension the .bmp filter supplies) and
                // appends the tile offset, e.g. "pal.bmp" with offset 0x1A000 saves "pal -
                // 0x1A000.bmp".
                bitmap.Save($"{save1.FileName.Substring(0, save1.FileName.Length - 4)} - 0x{(int)numericUpDown_offsetTile.Value:X}.bmp", System.Drawing.Imaging.ImageFormat.Bmp);
                MessageBox.Show("Exported!");
            }
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rom.SaveAsROM(sd);
            DateTime currentDate = DateTime.Now;
            // Adds the save time to the title, unpadded, e.g. "Title 14:5:9.37", so repeated saves
            // can be told apart.
            Text = rom.GetTitle() + $" {currentDate.Hour}:{currentDate.Minute}:{currentDate.Second}.{currentDate.Millisecond}";
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e) => Application.Exit();

        private void timer_buttons_Tick(object sender, EventArgs e)
        {
            // Export comes back on whenever the preview holds an image, which is why Load Image
            // clears the preview.
            if (img != null && pictureBox_preview.Image != null)
            {
                button_exportAll.Enabled = true;
                button_exportPalette.Enabled = true;
            }
            if (clickedTimer > 0)
            {
                button_transfer.Text = "Transferred to\nROM";
                clickedTimer--;
            }
            else
            {
                button_transfer.Text = "Transfer";
            }

            // Stays 2 only when neither radio button is checked.
            int newBpp = 2;
            if (radioButton_4bpp.Checked)
            {
                newBpp = 4;
                numericUpDown_rowsPal.Maximum = 8;
            }
            else if (radioButton_8bpp.Checked)
            {
                newBpp = 8;
                numericUpDown_rowsPal.Maximum = 16;
                // In 8bpp mode Value is forced to 16 on every tick, so fewer palette rows cannot
                // be kept there.
                numericUpDown_rowsPal.Value = 16;
            }
            if (img != null)
            {
                // Image.bpp is static, so the depth is shared by every Image instance, not just
                // img.
                Image.bpp = newBpp;
            }
        }

        /// <summary>
        /// Parses src as hex and keeps the low 16 bits, returning true only at 0x0000 or 0x8000
        /// inside a bank; e.g. "C08000" yields 0x8000, so true. Non-hex text throws from
        /// Convert.ToInt32.
        /// </summary>
        public bool ProperAddressing(string src)
        {
            int value = Convert.ToInt32(src, 16);
            value &= 0x00FFFF;
            return value == 0 || value == 0x8000;
        }

        /// <summary>
        /// Skip and Take stop at the end of the ROM, so only the bytes that exist are checked, and
        /// an empty range counts as clear because All on no elements is true.
        /// </summary>
        public bool AreNextXClear(int src, int x)
        {
            byte[] bytes = rom.rom.Skip(src).Take(x).ToArray();

            return bytes.All(e => e == 0x00);
        }

        private void updateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Version.ManualCheck();
        }

        private void button_exportAll_Click(object sender, EventArgs e)
        {
            List<byte> bytes = new List<byte>();
            // The palette is built into bytes starting at offset 0, independent of the palette
            // offset box.
            bytes = rom.WritePaletteFile(img.masterPalette.masterPal, 0, bytes); //write palette file
            List<byte> tilemapBytes = ExportTilemap(); //write tilemap file
            SaveFileDialog ofd = new SaveFileDialog();
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // All three files share the chosen name plus a suffix, e.g. "out - Palette.bin",
                // "out - Tiles.bin" and "out - Tilemap.bin".
                File.WriteAllBytes($"{ofd.FileName} - Palette.bin", bytes.ToArray());
                if (Image.bpp==8)
                {
                    List<byte> actuallyUsedBytes = new List<byte>();
                    // In 8bpp mode the bitplane is copied tile by tile in 64-byte steps.
                    for (int i = 0; i < img.bitplane.Count; i += 64)
                    {
                        byte[] selectedTile = img.bitplane.Skip(i).Take((Image.bpp==4? 32: 64)).ToArray();
                        actuallyUsedBytes.AddRange(selectedTile);
                    }
                    File.WriteAllBytes($"{ofd.FileName} - Tiles.bin", actuallyUsedBytes.ToArray());
                }
                else
                {
                    File.WriteAllBytes($"{ofd.FileName} - Tiles.bin", img.bitplane.ToArray());
                }
                File.WriteAllBytes($"{ofd.FileName} - Tilemap.bin", tilemapBytes.ToArray());
                MessageBox.Show("Exported!");
            }
        }

        /// <summary>
        /// Serialises ROM.tilemap little-endian, two bytes per entry; e.g. 0x2C05 becomes 05 2C,
        /// and any bits above 16 are dropped.
        /// </summary>
        public List<byte> ExportTilemap()
        {
            List<byte> bytes = new List<byte>();
            foreach (int i in ROM.tilemap)
            {
                bytes.Add((byte)i);
                bytes.Add((byte)(i >> 8));
            }
            return bytes;
        }

        private void button_confirm_Click(object sender, EventArgs e)
        {
            string str = textBox_custom.Text;
            // Input is expected to be tab separated, with the tile, tilemap and palette offsets as
            // hex in fields 1, 3 and 5; fewer fields, non-hex text or a value over FFFFFF stop at
            // that field with a message.
            string[] strOffsets = str.Split('\t');
            try
            {
                // Each field is assigned separately, so fields set before a failing one keep their
                // new values.
                numericUpDown_offsetTile.Value = Convert.ToInt32(strOffsets[1], 16);
                numericUpDown_offsetTilemap.Value = Convert.ToInt32(strOffsets[3], 16);
                numericUpDown_offsetPalette.Value = Convert.ToInt32(strOffsets[5], 16);
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid custom format");
            }
        }

        private void reloadROMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A fresh ROM replaces the current one, dropping unsaved in-memory writes. If
                // loading throws, the error is swallowed, the title stays blank and rom remains
                // the new instance.
                rom = new ROM();
                Text = "";
                rom.LoadROM(path);
                Text = rom.GetTitle();
            }
            catch (Exception) { }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Prompts only when IsROMChanged reports unsaved edits, and answering No cancels the
            // close. Application.Exit from the Exit menu also raises this event, so the same
            // prompt appears there.
            if (rom.IsROMChanged())
            {
                if (MessageBox.Show("Changes detected\nDo you want to quit?", "WARNING", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
