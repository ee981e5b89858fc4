using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Image___SNES_converter
{
    /// <summary>
    /// Keeps a char's colours in parallel forms. palette can be rewritten, while paletteOG keeps
    /// them as added. colors and colorsOG hold them as SNESColor, and frequency is keyed by colour.
    /// </summary>
    public class Palette //to save money on chars taking up room with space
    {
        public List<SNESColor> colors = new List<SNESColor>(); //intermediate palette, so we don't mess up allPalettes
        public List<SNESColor> colorsOG = new List<SNESColor>(); //so we don't modify our colors accidentally
        public List<Color> palette = new List<Color>();
        public int paletteIndex = 0;
        public List<Color> paletteOG = new List<Color>();

        public Dictionary<Color, float> frequency = new Dictionary<Color, float>(); //the more popular float will stay the way it is (count is 2.5, hence can be of decimal numbers)
        public Color GetColor(int index) => colors[index].GetColor();

        public Color GetColorFromMaster(int index)
        {
            return new Color(); //masterPal not in scope
        }

        //the following two functions are only used to ensure an error-free experience and bounds checking
        public void AddTop15() //Simplify() is for avgRed, this is to ensure bounds checking
        {
            List<Color> top15 = new List<Color>();
            // Ascending order, so the 15 least frequent colours are kept. Fewer than 15 colours
            // throws.
            List<Color> sorted = palette.OrderBy(e => frequency[e]).ToList(); //prioritize least unique colors 1st
            for(int i = 0; i < 15; i++)
            {
                top15.Add(sorted[i]);
            }
            palette = top15;
        }

        //don't need to maintain palette color order - it's not needed
        public void AddColor(Color color)
        {
            // Reduced first, so colours equal after reduction share one frequency count while
            // palette still gets both entries.
            color = SNESChar.RGB24toRGB15(color);
            this.colors.Add(new SNESColor(color));
            this.colorsOG.Add(new SNESColor(color));
            this.palette.Add(color);
            this.paletteOG.Add(color);

            if (frequency.ContainsKey(color))
                this.frequency[color]++;
            else
                this.frequency[color] = 1;
        }

        public void AddRangeCustom(List<Color> toAdd)
        {
            foreach(Color c in toAdd)
            {
                this.colors.Add(new SNESColor(c));
            }
        }

        public float GetAverageRGB(List<Color> pal)
        {
            float avgValue = 0.0f;
            foreach(Color c in pal)
            {
                avgValue += c.R + c.G + c.B;
            }
            // An empty list gives 0/0, which is NaN.
            avgValue /= pal.Count;

            
            return avgValue;
        }
        public void SimplifyPalette()
        {
            bool add15 = false;
            List<Color> allColors = new List<Color>();
            // Takes up to 15 colours by descending frequency and stops early when frequency runs
            // out. An empty frequency throws.
            for(int i = 0; allColors.Count < 15 && !add15; i++)
            {
                List<KeyValuePair<Color, float>> mostPop = frequency.OrderByDescending(o => o.Value).ToList();  
                Color currColor = mostPop[i].Key;
                currColor = SNESChar.RGB24toRGB15(currColor);
                allColors.Add(currColor);
                if(i == frequency.Count - 1)
                {
                    add15 = true;
                }
            }
            while(this.palette.Count < 15)
            {
                Color t = Color.FromArgb(0, 0, 0, 0);
                this.palette.Add(t);
                this.frequency[t] = 0;
            }
            this.colors = Assign(allColors); //allColors are converted to unique SNES 15 bit colors
            this.palette = allColors;
        }

        /// <summary>
        /// One result per entry of colors, in the same order, each the nearest colour in toAssign.
        /// If none has a non-negative distance, the default all-zero Color is used.
        /// </summary>
        public List<SNESColor> Assign(List<Color> toAssign) //old ones aren't that good, so we need new ones again
        {
            List<SNESColor> allColors = new List<SNESColor>();
            foreach(SNESColor c in this.colors)
            {
                float smallestDistance = 100000000.0f;
                Color result = new Color();
                
                foreach(Color p in toAssign)
                {
                    float dist = SNESColor.Compare2Colors(c.GetColor(), p);
                    if (dist < smallestDistance && dist >= 0)
                    {
                        smallestDistance = dist;
                        result = p;
                    }
                }
                allColors.Add(new SNESColor(result));
            }
            return allColors;
        }
        public Color GetColorFrequency()
        {
            Color result = new Color();
            foreach(SNESColor c in this.colors)
            {
                c.FindMaxRGB(colors);
            }

            // colors must be non-empty. Returns the default Color when no candidate is left or
            // palette already holds 16 colours.
            List<SNESColor> allColors = colors.OrderByDescending(o => o.maxRGBDiff).ToList(); //all colors sorted (higher index contrasting)
            if(!frequency.ContainsKey(allColors[0].GetColor()))
                frequency[allColors[0].GetColor()] = 0;
            while(allColors.Count > 0 && palette.Count < 16 && palette.Contains(allColors[0].GetColor()))
            {
                allColors = allColors.Skip(1).ToList();
                if(allColors.Count > 0)
                {
                    if (!frequency.ContainsKey(allColors[0].GetColor()))
                        frequency[allColors[0].GetColor()] = 0;
                    frequency[allColors[0].GetColor()]++; //just a failsafe, not used
                }
            }
            
            if(allColors.Count > 0 && palette.Count < 16)
            {
                result = allColors[0].color;
                frequency[allColors[0].GetColor()]++;
            }

            return result;
        }

        public static float CompareAvgRgb(List<Color> a, List<Color> b)
        {
            float diff = Math.Abs(GetAvgRgb(a) - GetAvgRgb(b));
            return diff;
        }

        public static float GetAvgRgb(List<Color> pal)
        {
            float avgNum = 0.0f;
            foreach(Color c in pal) //traverse each palette
            {
                int chan = (c.R + c.G + c.B) / 3;
                avgNum += chan;
            }
            // An empty list gives NaN.
            avgNum /= pal.Count; //divide to get average
            return avgNum;
        }

        /// <summary>
        /// Needs toAdd.frequency to hold every colour of toAdd. Its colours and colors go into this
        /// palette.
        /// </summary>
        public void AddPalette(Palette toAdd) //two palettes with same colors go to master with least distance
        {
            foreach(Color c in toAdd.palette)
            {
                this.palette.Add(c);
                this.frequency[c] = toAdd.frequency[c];
            }
            this.colors.AddRange(toAdd.colors);
        }

        //needed for finding similar colors without losing entries in the array
        public static int IndexOfClosestColor(List<Color> p, Color goal)
        {
            // Fully transparent entries are skipped. Returns 0 when all are transparent or none
            // scores below the start value.
            int result = 0; //clamp to 0
            float smallestColorDiff = 196608;
            for(int i = 0; i < p.Count; i++)
            {
                if (p[i].A == 0)
                    continue;
                float currComp = SNESColor.Compare2Colors(p[i], goal);
                if(currComp < smallestColorDiff)
                {
                    result = i;
                    smallestColorDiff = currComp;
                }
            }
            return result;
        }
    }
}
