/*
 * Reduces many per-tile palettes to rowsPal shared rows and maps each tile palette onto one of
 * them. CondensePalette repeatedly merges each palette with its nearest neighbour, using
 * MergePalettes and ComparePalettes, until rowsPal palettes remain, then copies their colours into
 * the masterPal rows. SetPalette must run after that, since it picks the row that scores closest
 * to a palette's original colours and rewrites the palette to use that row. The activePalette
 * field is shared between SetPalette and SelectColor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Image___SNES_converter
{
    class MasterPalette
    {
        /// <summary>
        /// One colour list per row; the constructor creates rowsPal empty rows, so indexes 0 to
        /// rowsPal-1 are valid.
        /// </summary>
        public List<List<Color>> masterPal = new List<List<Color>>();
        public int rowsPal = 8;
        public int activePalette = 0;

        public MasterPalette(int rowsPal)
        {
            this.rowsPal = rowsPal;
            // Counts down the parameter, not the field, so a value of 8 adds exactly 8 rows.
            while(rowsPal-- > 0)
            {
                this.masterPal.Add(new List<Color>()); //comprised of 8 palettes
            }
        }
        /// <summary>
        /// Each row is drawn as 16 swatches of 20 pixels, so 320 wide fits 16 colours; slots past a
        /// row's colour count are filled black.
        /// </summary>
        public Bitmap DrawToScreen()
        {
            //just quickly draw it to screen to show everything on the master palette
            Bitmap bmp = new Bitmap(320, 160);

            using(Graphics graph = Graphics.FromImage(bmp))
            {
                for(int i = 0; i < masterPal.Count; i++)
                {
                    for(int j = 0; j < 16; j++)
                    {
                        Rectangle rect = new Rectangle(j * 20, i * 20, 20, 20);
                        if(j < masterPal[i].Count)
                            using(SolidBrush brush = new SolidBrush(masterPal[i][j]))
                                graph.FillRectangle(brush, rect);
                        else
                            graph.FillRectangle(Brushes.Black, rect);
                    }
                }
            }

            return bmp;
        }

        public void AddListToPalette(List<Color> toAdd, int index)
        {
            masterPal[index].AddRange(toAdd);
        }

        public void AddColorToPalette(Color toAdd, int index)
        {
            masterPal[index].Add(toAdd);
        }

        public void AddColorToAll(Color toAdd)
        {
            for(int i = 0; i < masterPal.Count; i++)
            {
                masterPal[i].Add(toAdd);
            }
        }

        /// <summary>
        /// Empties b.palette and changes a in place. Each colour of b is blended into its nearest
        /// colour in a, weighted by frequency. For example, (0,0,0) with frequency 3 and (80,80,80)
        /// with frequency 1 give a total of 4 and a red of 80/4 = 20, before RGB24toRGB15 is
        /// applied.
        /// </summary>
        public Palette MergePalettes(Palette a, Palette b)
        {
            while(b.palette.Count > 0)
            {
                Color curr = b.palette[0];
                // IndexOfClosestColor skips colours with alpha 0 and falls back to index 0 when
                // none is closer.
                int maxIndex = Palette.IndexOfClosestColor(a.palette, curr);
                Color equal = a.palette[maxIndex];
                float r1 = equal.R, g1 = equal.G, b1 = equal.B;
                float r2 = curr.R, g2 = curr.G, b2 = curr.B;
                float freq1 = a.frequency[equal];
                float freq2 = b.frequency[curr];
                float total = freq1 + freq2;

                //interpolation time
                //also add frequency as well
                
                float resultRed = (r1 * freq1 + r2 * freq2) / total;
                float resultGreen = (g1 * freq1 + g2 * freq2) / total;
                float resultBlue = (b1 * freq1 + b2 * freq2) / total;

                Color resultColor = Color.FromArgb((int)resultRed, (int)resultGreen, (int)resultBlue);
                resultColor = SNESChar.RGB24toRGB15(resultColor);
                a.palette[maxIndex] = resultColor;
                // The blended colour gets the combined weight under its own key; the entry for the
                // replaced colour is left in the dictionary.
                a.frequency[resultColor] = total;

                //do it again
                b.palette.RemoveAt(0);
            }
            return a;
        }

        /// <summary>
        /// Ties keep the earlier row because the test is strict. The row chosen is stored in
        /// activePalette, which SelectColor also reads.
        /// </summary>
        public void SetPalette(Palette pal)
        {
            float smallestNumber = 10000000000.0f;
            for(int i = 0; i < masterPal.Count; i++)
            {
                Palette a = new Palette();
                
                a.palette.AddRange(masterPal[i]);
                Palette b = new Palette();
                b.palette.AddRange(pal.paletteOG); //try to use OG palette instead
                float difference = ComparePalettes(b, a);
                if(difference < smallestNumber)
                {
                    smallestNumber = difference;
                    activePalette = i;
                }
            }
            pal.palette = new List<Color>();
            pal.palette.AddRange(masterPal[activePalette]);
            pal.colors = pal.Assign(masterPal[activePalette]);
            pal.paletteIndex = activePalette;
        }

        /// <summary>
        /// Not symmetric: it sums, for each colour of a, the smallest non-negative distance to any
        /// colour of b. If b is empty, each colour of a adds 1e10.
        /// </summary>
        public float ComparePalettes(Palette a, Palette b)
        {
            float score = 0.0f;
            for(int i = 0; i < a.palette.Count; i++)
            {
                float smallestScore = 10000000000.0f;
                for(int j = 0; j < b.palette.Count; j++)
                {
                    float currCompare = SNESColor.Compare2Colors(a.palette[i], b.palette[j]);
                    if (currCompare < smallestScore && currCompare >= 0.0f) 
                        smallestScore = currCompare;
                }
                score += smallestScore;
            }
            return score;
        }

        /// <summary>
        /// start is skipped by reference. If nothing scores below 1e10, index 0 is returned.
        /// </summary>
        public int IndexOfClosestPalette(List<Palette> allPalettes, Palette start)
        {
            float score = 10000000000.0f;
            int index = 0;
            for(int i = 0; i < allPalettes.Count; i++)
            {
                if (start == allPalettes[i]) //same palette, skip it (have to use == instead of Equals()
                    continue;
                float newScore = ComparePalettes(allPalettes[i], start);
                if(newScore < score)
                {
                    score = newScore;
                    index = i;
                }
            }
            return index;
        }

        /// <summary>
        /// Example: with 10 palettes and 8 rows, i=0 merges and removes its nearest (9 left), i=1
        /// does the same (8 left), and the loop breaks. If fewer palettes than rows remain, the
        /// copy throws partway and the catch leaves the later rows unchanged.
        /// </summary>
        public void CondensePalette(List<Palette> allPalettes)
        {
            //condense until theres 8 palettes left
            while(allPalettes.Count > rowsPal)
            {
                //we should compare palettes and see which ones are the blurriest
                //this is where it gets complex

                for(int i = 0; i < allPalettes.Count; i++)
                {
                    int indexOfClosest = IndexOfClosestPalette(allPalettes, allPalettes[i]);
                    allPalettes[i] = MergePalettes(allPalettes[i], allPalettes[indexOfClosest]);
                    allPalettes.RemoveAt(indexOfClosest);
                    if (allPalettes.Count == rowsPal)
                        break;
                }
            }

            try
            {
                for(int i = 0; i < rowsPal; i++)
                {
                    this.masterPal[i].AddRange(allPalettes[i].palette);
                }
            }
            catch(Exception e) { };
        }

        /// <summary>
        /// Returns the nearest colour in the active row, or a default Color if that row is empty.
        /// </summary>
        Color SelectColor(Color color)
        {
            Color result = new Color();
            float min = 100000000.0f;
            foreach(Color c in masterPal[activePalette])
            {
                float comp = SNESColor.Compare2Colors(color, c);
                if(comp < min)
                {
                    min = comp;
                    result = c;
                }
            }
            return result;
        }

        public int GetIndexInMaster(Palette a)
        {
            int result = -1;
            return result;
        }

        public Palette EvenOut(List<Palette> small)
        {
            Palette toAdd = new Palette();
            
            for(int i = 0; i < 15; i++)
            {
                // Integer division happens before the multiply: i=3 gives 51/8=6, then 48; i=14
                // gives 29, then 232.
                int t = 17 * i / 8;
                t *= 8;
                Color c = Color.FromArgb(t, t, t);
                toAdd.palette.Add(c);
                // With weight 0, the first colour merged into a grey replaces it completely,
                // because the total is just b's frequency.
                toAdd.frequency[c] = 0; //coerce lol
            }

            // Each palette in small is emptied as it is merged.
            for(int i = 0; i < small.Count; i++)
            {
                toAdd = MergePalettes(toAdd, small[i]);
            }
            return toAdd;
        }
    }
}
