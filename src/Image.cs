using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace Image___SNES_converter
{
    /// <summary>
    /// Holds the loaded bitmap, the grid of 8x8 chars, the palettes and the combined bitplane
    /// bytes. BreakdownImageIntoChars has to run before Reconstruct, which reads chars[0].
    /// </summary>
    class Image
    {
        public String imgPath;
        public Bitmap img;
        public bool imgLoaded; //so we don't lose the image if we didn't select one
        public int rowsPal = 8;
        public int rowsToSkip = 0;
        public MasterPalette masterPalette;
        public bool condense = true;
        public List<List<SNESChar>> chars = new List<List<SNESChar>>();
        public List<SNESChar> masterChars = new List<SNESChar>();
        public static int bpp;
        public Dictionary<Color, int> colorCount = new Dictionary<Color, int>();
        public List<Color> colorCount_sorted = new List<Color>();
        public List<Palette> allPalettes = new List<Palette>();
        public List<byte> bitplane = new List<byte>();
        public void Load()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "PNG/JPG/BMP (*.png;*.jpg;*jpeg;*.jpe;*.jfif;*.bmp)|*.png;*.jpg;*jpeg;*.jpe;*.jfif;*.bmp";
            ofd.Title = "Select an image to use";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                this.imgPath = ofd.FileName;
                OpenFile(imgPath); //cosntruct Bitmap type img from file path->img path
                imgLoaded = true;
            }
            else
                imgLoaded = false; //not needed, just adding it regardless
        }

        public void OpenFile(string path)
        {
            this.imgLoaded = true;         
            Bitmap old = this.img;
            this.img = new Bitmap(path);
            old?.Dispose(); //only once the new one has loaded, as the form still shows the old one
        }

        public Bitmap Reconstruct()
        {
            // Tiles past 256x224 are clipped from the preview but still add bitplane and tilemap
            // entries.
            Bitmap bmp = new Bitmap(256, 224);
            using (Graphics graph = Graphics.FromImage(bmp))
            {
                // Every row holds the same number of chars, so the first row's count serves for
                // all. An image under 8 px tall leaves chars empty and this throws.
                int width = chars[0].Count; //16 -> 255/8(char width))
                int height = chars.Count; //15; -> 223/8 (char height)
                for (int row = 0; row < height; row++)
                {
                    for (int col = 0; col < width; col++)
                    {
                        graph.DrawImage(chars[row][col].ReconstructChar(), new Point(col * 8, row * 8));
                        chars[row][col].AddBitplanes((byte)bpp);
                        bitplane.AddRange(chars[row][col].bitplane);

                        // Only in 8 bpp mode does an all-zero tile get tilemap entry 0 instead of
                        // a palette-based entry. Its bytes are still in bitplane, so the index
                        // moves on for the tiles after it.
                        if(chars[row][col].bitplane.All(e => e == 0) && bpp == 8)
                        {
                            ROM.tilemap.Add(0);
                            ROM.tmIndex++;
                        }
                        else
                        {
                            ROM.SetUpTilemap(chars[row][col].palette);
                        }
                        
                        masterChars.Add(chars[row][col]);
                    }
                }
            }
            // Pads the tilemap to 896 entries for 4 bpp or 448 otherwise. A longer tilemap is left
            // as is.
            while(ROM.tilemap.Count < (bpp == 4 ? 896 : 448))
            {
                ROM.tilemap.Add((bpp == 4 ? 768 : 255));
            }
            // Must come after the padding, since CondenseTiles rewrites every ROM.tilemap entry
            // and the whole bitplane list.
            if(condense)
                CondenseTiles();
            return bmp;
        }

        public void BreakdownImageIntoChars() //construct the image using chars
        {
            // ROM.tilemap is static, so it is reset here or a second image would append to the
            // first.
            this.Init();
            this.masterPalette = new MasterPalette(rowsPal);
            this.CountColors(); //i make 16 graphs, counting how many times a color appears - so i can get the MOST popular ones (heuristically, good enough)
            // The most frequent colour goes first in every master row. An image with no pixels
            // throws here.
            this.masterPalette.AddColorToAll(colorCount_sorted[0]); //make the lowest row black (16 colors, 256)
            // Only whole tiles are taken. A 250 px tall image gives 31 rows covering 248 px, and
            // the last 2 px are dropped.
            for (int i = 8; i <= img.Height; i += 8) //we start at 8 instead of 1, so we don't get null references - warning: the +=8 operators still stay at start
            {
                this.chars.Add(new List<SNESChar>()); //set up the chars table
                for (int j = 8; j <= img.Width; j += 8)
                {
                    int currentCol = j / 8 - 1; //199/8=24 - hence, we need 25 off
                    int currentRow = i / 8 - 1;
                    SNESChar tempChar = new SNESChar();
                    tempChar.CharConstruct(j - 8, i - 8, img); //i made this work by just going back once implicitly, since i DIDN'T decrease start/end, just always go back by 8
                    tempChar.palette.palette = tempChar.palette.palette.OrderBy(e => e.R + e.G + e.B).ToList();
                    Palette tempPal = new Palette();
                    tempPal.AddPalette(tempChar.palette); //add for easier condensing
                    // These are the same Palette objects the chars hold, so merging in
                    // CondensePalette edits their palette lists. SetPalette matches on paletteOG,
                    // which merging leaves alone.
                    allPalettes.Add(tempChar.palette);
                    this.chars[currentRow].Add(tempChar);
                }
            }
            AssignPal(); //all of our image's chars and palettes have been recorded, now for a master array, and compressing colors down
        }

        public void Init()
        {
            ROM.tilemap = new List<int>();
            ROM.tmIndex = 0;
            this.chars = new List<List<SNESChar>>();
            this.allPalettes = new List<Palette>();
            this.colorCount = new Dictionary<Color, int>();
            this.colorCount_sorted = new List<Color>();
            this.bitplane = new List<byte>();
            this.masterPalette = new MasterPalette(8);
            this.masterChars = new List<SNESChar>();
        }

        public void SetRows(int rowsPal)
        {
            this.rowsPal = rowsPal;
        }

        public void CountColors() //the most popular ones go first, so chars will latch onto them, BUT maintain their order
        {
            for (int i = 0; i < img.Height; i++)
            {
                for (int j = 0; j < img.Width; j++)
                {
                    Color key = img.GetPixel(j, i);
                    key = SNESChar.RGB24toRGB15(key);
                    if (!colorCount.ContainsKey(key))
                        colorCount[key] = 1;
                    else
                        colorCount[key]++;
                }
            }
            foreach (KeyValuePair<Color, int> key in colorCount.OrderByDescending(key => key.Value))
            {
                colorCount_sorted.Add(key.Key);
            }
        }
        
        
        /// <summary>
        /// Picks a master row for every char. The rowsToSkip empty rows inserted at the front shift
        /// the chosen index by that many and are removed before the next char. An empty row scores
        /// the 1e10 sentinel per colour, so a filled row with any closer match wins.
        /// </summary>
        public void AssignPal()
        {
            masterPalette.CondensePalette(allPalettes);
            for (int i = 0; i < chars.Count; i++)
            {               
                for (int j = 0; j < chars[i].Count; j++)
                {
                    List<Color> ar = new List<Color>();
                    int toSkip = rowsToSkip;
                    while (toSkip-- > 0)
                    {
                        masterPalette.masterPal.Insert(0, ar);
                    }
                    masterPalette.SetPalette(chars[i][j].palette);
                    toSkip = rowsToSkip;
                    while (toSkip-- > 0)
                    {
                        masterPalette.masterPal.RemoveAt(0);
                    }
                }
            }
        }

        List<byte> CondenseBitplanes()
        {
            List<byte> condensed = new List<byte>();
            int index = 0;
            while(index < ROM.tilemap.Count)
            {
                index++;
            }
            return condensed;
        }

        /// <summary>
        /// Tiles are bpp * 8 bytes each, 32 at 4bpp. Keeps one copy of each distinct tile, mirrored
        /// ones included, and points the tilemap at the kept copies. A blank tile, if any, is kept
        /// first at index 0.
        /// </summary>
        public void CondenseTiles()
        {
            List<int> modifiedTilemap = new List<int>();
            List<byte[]> newBitplanes = new List<byte[]>();
            int tileSize = bpp * 8;
            byte[] empty = Enumerable.Repeat((byte)0, tileSize).ToArray();
            bool hasBlank = false;
            for (int j = 0; j < bitplane.Count; j+= tileSize)
            {
                byte[] toCheck = bitplane.Skip(j).Take(tileSize).ToArray();
                if (Enumerable.SequenceEqual(empty, toCheck))
                {
                    hasBlank = true;
                    break;
                }
            }
            if (hasBlank)
                newBitplanes.Add(empty);
            for (int i = 0; i < ROM.tilemap.Count; i++)
            {
                int currentAttr = ROM.tilemap[i];
                // At 4bpp, 0x0405 gives pattern 5 and byte offset 160.
                int pattern = currentAttr & 0x3FF; //clamp to 10 bits
                int offset = pattern * tileSize;
                // Keeps bits 10-13. Bits 14 and 15 are replaced by the flip bits from
                // GetAttrOfEqual.
                int attrFlags = currentAttr & 0x3C00;

                //Take one tile
                List<byte> currentToCheck = new List<byte>(bitplane.Skip(offset).Take(tileSize).ToArray());
                int newPattern = GetAttrOfEqual(currentToCheck, newBitplanes); //well this is cool

                if (newPattern != -1)
                {
                    offset = newPattern; //technically not needed, but as a precaution
                    // attrFlags 0x0400 with match 0x4003 gives 0x4403.
                    modifiedTilemap.Add(attrFlags | offset);
                }
                else
                {
                    offset = newBitplanes.Count;
                    modifiedTilemap.Add(attrFlags | offset);
                    newBitplanes.Add(currentToCheck.ToArray());
                }            
            }
            bitplane = new List<byte>();
            foreach(byte[] b in newBitplanes)
            {
                bitplane.AddRange(b);
            }
            ROM.tilemap = modifiedTilemap;
        }

        /// <summary>
        /// Returns the index of the first stored tile matching as is, or via ROM.Flip4000,
        /// ROM.Flip8000 or both, with 0x4000, 0x8000 or 0xC000 set for those. It returns -1 if
        /// none match. Earlier entries win.
        /// </summary>
        private int GetAttrOfEqual(List<byte> toCompare, List<byte[]> list)
        {
            for (int i = 0; i < list.Count; i++) //don't foreach, so we can return the index of it
            {
                byte[] current = list[i];
                // ToArray hands over copies, so list entries stay as stored whatever the flip
                // calls do to their input.
                byte[] currentH = ROM.Flip4000(current.ToArray());
                byte[] currentV = ROM.Flip8000(current.ToArray());
                byte[] currentBoth = ROM.Flip4000(currentV);

                //Sequence equal needs byte arrays to compare >:d				
                if (Enumerable.SequenceEqual(toCompare, current))
                {
                    return i;
                }
                if (Enumerable.SequenceEqual(toCompare, currentH))
                {
                    return (0x4000 | i);
                }
                if (Enumerable.SequenceEqual(toCompare, currentV))
                {
                    return (0x8000 | i);
                }
                if (Enumerable.SequenceEqual(toCompare, currentBoth))
                {
                    return (0xC000 | i);
                }
            }
            return -1;
        }
    }
}
