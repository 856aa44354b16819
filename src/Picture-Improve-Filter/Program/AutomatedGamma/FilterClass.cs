/*
 * Applies up to four image adjustments to a pixel buffer taken from an ImageClass1 object:
 * weighted sharpening, Gaussian histogram matching, brightness and contrast. startFilter locks the
 * object, copies its byte buffer into rgbValues, unlocks it, then runs each enabled step in place
 * on that copy in a fixed order. StopFilter must follow to lock the object again and write
 * rgbValues back. Pixels are read as blue, green, red at offsets 0, 1, 2, stepping Depth/8 bytes
 * per pixel over the whole buffer as if rows had no padding. The HSV helpers are static and use no
 * instance state.
 */
using System;
using System.Linq;

using System.Windows.Forms;
using System.Drawing;

namespace Gaussian_Filter_Test
{
    internal class FilterClass
    {
        /// <summary>
        /// Brightness shift as a percentage of full scale: makeBrightness adds bright/100*255 to
        /// each channel, so 10 adds 25.5 and -100 makes every channel 0.
        /// </summary>
        public double bright { get; set; }
        /// <summary>
        /// Contrast in percent; makeContrast squares (100 + cont) / 100 into its stretch factor, so
        /// 0 leaves the image as is and -100 flattens every channel to 127.
        /// </summary>
        public double cont { get; set; }
        public double gaus { get; set; }
        /// <summary>
        /// Side length of the square neighbourhood customSharpen compares against; any value above
        /// zero enables sharpening, and the 7 by 7 weight table only covers the offsets for values
        /// up to 7.
        /// </summary>
        public int sharp { get; set; }
        /// <summary>
        /// Centre and spread of the Gaussian luminance histogram that makeGaussianFilter matches
        /// the image to, both on the 0 to 255 luminance scale.
        /// </summary>
        public int mean { get; set; }
        public int sigma { get; set; }
        public bool usegauss { get; set; }
        /// <summary>
        /// Bits per pixel, copied from the image in startFilter; every loop steps Depth/8 bytes, so
        /// 24 gives 3 and 32 gives 4.
        /// </summary>
        public int Depth { get; set; }
        /// <summary>
        /// Multiplier on the averaged weighted brightness difference in customSharpen; 0 leaves
        /// brightness unchanged and larger values sharpen more.
        /// </summary>
        public double faktor { get; set; }

        /// <summary>
        /// Set only through SetImage; makeGaussianFilter sizes its luminance array from this
        /// bitmap's width and height, so SetImage must be called with an image of matching size
        /// before the histogram step runs.
        /// </summary>
        private Bitmap bmp = null;
        /// <summary>
        /// Working copy that every step edits in place; origPixel holds the array passed to
        /// setBitmapData itself, not a copy.
        /// </summary>
        private byte[] rgbValues;
        private byte[] origPixel;

        /// <summary>
        /// Returns 1 after running the enabled steps, or 0 without touching any state when LockBits
        /// does not report 1. The buffer is copied before UnlockBits, so the steps work on a
        /// private copy while the image is unlocked.
        /// </summary>
        public int startFilter(ImageClass1 obj)
        {

            if (obj.LockBits() == 1)
            {
                setBitmapData(obj.GetRGBData());

                obj.UnlockBits();

                // Must be set before any step runs, since each one divides it by 8 to get its
                // pixel stride.
                Depth = obj.Depth;
                // Order matters: histogram matching sees the sharpened pixels, and contrast is
                // applied last to the brightened result.
                if (sharp > 0)
                {
                    customSharpen(obj);
                }
                if (usegauss)
                {
                    makeGaussianFilter();
                }
                if (bright != 0)
                {
                    makeBrightness();
                }
                if (cont != 0)
                {
                    makeContrast();
                }

                return 1;
            }
            else
            {
                return 0;
            }

        }

        /// <summary>
        /// Without this call the results of startFilter stay in rgbValues only.
        /// </summary>
        public void StopFilter(ImageClass1 obj)
        {
            obj.LockBits();
            obj.setRGBData(getBitmapData());
            obj.UnlockBits();
        }

        public void SetImage(Bitmap bmp)
        {
            this.bmp = bmp;
        }

        public void setBitmapData(byte[] rgbArray)
        {
            // rgbValues gets its own copy so the steps never change the caller's array.
            rgbValues = new byte[rgbArray.Length];
            Array.Copy(rgbArray, rgbValues, rgbArray.Length);
            origPixel = rgbArray;
        }

        public byte[] getBitmapData()
        {

            return rgbValues;

        }

        private void makeContrast()
        {
            double blue, green, red;

            double factor = 0;

            int depthMulti;

            depthMulti = Depth / 8;



            // Example: cont = 20 gives 1.2, squared to 1.44; a channel of 200 becomes 200/255 -
            // 0.5 = 0.284, times 1.44 plus 0.5 is 0.909, times 255 is about 231.9, stored as 231
            // since the cast truncates.
            factor = (100 + cont) / 100;

            factor *= factor;

            // Each channel is mapped to 0..1 and centred on 0.5 so the factor pushes values away
            // from mid grey; results are clamped to 0..255 before the byte cast.
            for (int i = 0; i < rgbValues.Length; i += depthMulti)
            {
                blue = (rgbValues[i]) / 255.0;

                blue -= .5;
                blue *= factor;
                blue += .5;

                blue *= 255;

                if (blue > 255)
                {
                    blue = 255;
                }
                else if (blue < 0)
                {
                    blue = 0;
                }


                green = (rgbValues[i + 1]) / 255.0;

                green -= .5;
                green *= factor;
                green += .5;

                green *= 255;

                if (green > 255)
                {
                    green = 255;
                }
                else if (green < 0)
                {
                    green = 0;
                }



                red = (rgbValues[i + 2]) / 255.0;

                red -= .5;
                red *= factor;
                red += .5;

                red *= 255;

                if (red > 255)
                {
                    red = 255;
                }
                else if (red < 0)
                {
                    red = 0;
                }

                rgbValues[i] = (byte)blue;
                rgbValues[i + 1] = (byte)green;
                rgbValues[i + 2] = (byte)red;


            }
        }

        private void makeBrightness()
        {
            double brightness = 0;
            double blue, green, red;

            int depthMulti;

            depthMulti = Depth / 8;

            // Percentage turned into a channel offset: bright = 10 gives 25.5, so a channel of 100
            // becomes 125 after truncation and 240 is clamped to 255.
            brightness = ((bright / 100) * 255);

            for (int i = 0; i < rgbValues.Length; i += depthMulti)
            {
                blue = rgbValues[i];

                blue = blue + brightness;


                if (blue > 255)
                {
                    blue = 255;
                }
                else if (blue < 0)
                {
                    blue = 0;
                }

                green = rgbValues[i + 1];

                green = green + brightness;


                if (green > 255)
                {
                    green = 255;
                }
                else if (green < 0)
                {
                    green = 0;
                }

                red = rgbValues[i + 2];

                red = red + brightness;


                if (red > 255)
                {
                    red = 255;
                }
                else if (red < 0)
                {
                    red = 0;
                }

                rgbValues[i] = (byte)blue;
                rgbValues[i + 1] = (byte)green;
                rgbValues[i + 2] = (byte)red;


            }



        }

        private void makeGaussianFilter()
        {

            int[] luminance = null;

            // luminance holds one entry per pixel, indexed by byte offset divided by depthMulti.
            if (bmp != null)
            {
                luminance = new int[bmp.Width * bmp.Height];
            }


            int depthMulti = (Depth / 8);

            //compute the luminance of every pixel
            for (int i = 0; i < rgbValues.Length; i += depthMulti)
            {
                // Rec. 601 weights on red (i+2), green (i+1) and blue (i); the weights sum to 1,
                // so results stay in 0..255 and can index the 256-bin histogram.
                luminance[i / depthMulti] = (int)(0.299 * rgbValues[i + 2] + 0.587 * rgbValues[i + 1] + 0.114 * rgbValues[i]);
            }

            // Counts luminance values, builds target Gaussian counts, then derives a table mapping
            // each old luminance to the level with the same cumulative share in the target.
            int[] histogram = createHistogram(luminance);
            int[] gaussHis = createGaussHistogram(mean, sigma);
            int[] luminanceMap = matchHistogram(histogram, gaussHis);


            for (int i = 0; i < rgbValues.Length; i += depthMulti)
            {
                // Each channel is scaled by new/old luminance so the channel ratios are kept; only
                // the upper bound is clamped because d is never negative.
                int pixel = luminanceMap[luminance[i / depthMulti]];

                int pixel_old = luminance[i / depthMulti];
                double d = pixel / (double)pixel_old;

                int maxC = (int)(rgbValues[i] * d);

                if (maxC > 255)
                {
                    maxC = 255;
                }

                rgbValues[i] = (byte)maxC;


                maxC = (int)(rgbValues[i + 1] * d);
                if (maxC > 255)
                {
                    maxC = 255;
                }



                rgbValues[i + 1] = (byte)maxC;


                maxC = (int)(rgbValues[i + 2] * d);
                if (maxC > 255)

                {
                    maxC = 255;
                }
                rgbValues[i + 2] = (byte)maxC;
            }


        }



        /// <summary>
        /// Counts for each level 0..255 from exp(-(mean - i)² / (2·sigma²)) / sigma, scaled by
        /// 10000 and truncated. Example: mean 128, sigma 40 gives 250 at i = 128 and 151 at i =
        /// 168, where the exponent is -0.5. Only the shape matters, since the result is used
        /// through CDF.
        /// </summary>
        private int[] createGaussHistogram(int mean, int sigma)
        {
            double p_x;
            double norm_dis;

            double gauss;
            int i;
            int[] gaussHis = new int[256];
            gauss = 2 * sigma * sigma;

            for (i = 0; i < 256; i++)
            {
                p_x = mean - i;
                norm_dis = Math.Exp(-p_x * p_x / gauss) / sigma;

                double f = norm_dis * 10000;
                gaussHis[i] = (int)f;
            }

            return gaussHis;
        }

        /// <summary>
        /// Counts how many entries hold each value; every value must lie in 0..255 or the index is
        /// out of range.
        /// </summary>
        private int[] createHistogram(int[] value)
        {
            int[] hist = new int[256];

            for (int x = 0; x < value.Length; x++)
            {
                //create histogram Brightness
                hist[value[x]]++;
            }
            return hist;
        }

        /// <summary>
        /// Returns the running sum of counts divided by the total, so the last entry is 1 when any
        /// count is non-zero. Example: counts 2, 0, 2 give 0.5, 0.5, 1.0.
        /// </summary>
        private double[] CDF(int[] aArray)
        {

            double[] nCDF = new double[aArray.Length];
            int nLength = aArray.Length;
            int nPixel = 0;
            int nCounter = 0;

            for (int i = 0; i < nLength; i++)
            {
                nPixel += aArray[i];
            }

            // The first entry is set separately because the loop below starts at 1; with an
            // all-zero input it stays 0.
            nCounter = aArray[0];


            if (nPixel != 0)
            {
                nCDF[0] = nCounter / (double)nPixel;

            }

            for (int i = 1; i < nLength; i++)
            {
                nCounter += aArray[i];
                nCDF[i] = nCounter / (double)nPixel;
            }

            return nCDF;
        }

        /// <summary>
        /// For each image level i, the inner loop walks n down from 255 while the target cumulative
        /// share still covers the image's share, leaving HM[i] at the lowest such n. Both CDFs
        /// never decrease, so that is the first target level reaching the image's share. Example:
        /// image share 0.5 with target shares 0.49 at 127 and 0.51 at 128 gives HM[i] = 128. A
        /// level whose share exceeds the last target entry keeps 0.
        /// </summary>
        private int[] matchHistogram(int[] hA, int[] hR)
        {
            // Get the c.d.f of hA and hR
            double[] imageCDF = CDF(hA);
            double[] gaussCDF = CDF(hR);

            int hALength = hA.Length;
            int[] HM = new int[hA.Length];

            int n = 0;

            //Go through Each percentage in the c.d.f of the image
            for (int i = 0; i < hALength; i++)
            {

                //Get the maximum value of the representation area
                n = hALength - 1;

                while ((n >= 0) && (imageCDF[i] <= gaussCDF[n]))
                {
                    HM[i] = n;
                    n--;
                }
            }



            return HM;
        }

        /// <summary>
        /// Raises every channel by 25, clamped to 255, stepping one pixel at a time like the other
        /// steps.
        /// </summary>
        private void TestFilter()
        {

            int depthMulti = (Depth / 8);

            int maxC;

            for (int i = 0; i < rgbValues.Length; i += depthMulti)
            {
                maxC = rgbValues[i];
                maxC += 25;

                if (maxC > 255)
                {
                    maxC = 255;
                }

                rgbValues[i] = (byte)maxC;



                maxC = rgbValues[i + 1];
                maxC += 25;

                if (maxC > 255)
                {
                    maxC = 255;
                }

                rgbValues[i + 1] = (byte)maxC;


                maxC = rgbValues[i + 2];
                maxC += 25;
                if (maxC > 255)
                {
                    maxC = 255;
                }
                rgbValues[i + 2] = (byte)maxC;

            }





        }
        /// <summary>
        /// Hue comes from Color.GetHue in degrees; saturation is 1 - min/max (0 for black) and
        /// value is max/255. Example: (255, 128, 0) gives saturation 1 and value 1.
        /// </summary>
        public static void ColorToHSV(Color color, out double hue, out double saturation, out double value)
        {

            int max = Math.Max(color.R, Math.Max(color.G, color.B));
            int min = Math.Min(color.R, Math.Min(color.G, color.B));

            hue = color.GetHue();
            saturation = (max == 0) ? 0 : 1d - (1d * min / max);
            value = max / 255d;
        }

        /// <summary>
        /// hi picks one of six 60 degree hue sectors and f is the position inside it; v, p, q and t
        /// are the candidate channel levels, and each sector assigns them to red, green and blue.
        /// Example: hue 30, saturation 1, value 1 gives hi 0, f 0.5 and t = 127.5, which
        /// Convert.ToInt32 rounds to 128, so the result is (255, 128, 0).
        /// </summary>
        public static Color ColorFromHSV(double hue, double saturation, double value)
        {



            int hi = Convert.ToInt32(Math.Floor(hue / 60)) % 6;
            double f = hue / 60 - Math.Floor(hue / 60);

            value = value * 255;
            int v = Convert.ToInt32(value);
            int p = Convert.ToInt32(value * (1 - saturation));
            int q = Convert.ToInt32(value * (1 - f * saturation));
            int t = Convert.ToInt32(value * (1 - (1 - f) * saturation));

            if (hi == 0)
                return Color.FromArgb(255, v, t, p);
            else if (hi == 1)
                return Color.FromArgb(255, q, v, p);
            else if (hi == 2)
                return Color.FromArgb(255, p, v, t);
            else if (hi == 3)
                return Color.FromArgb(255, p, q, v);
            else if (hi == 4)
                return Color.FromArgb(255, t, p, v);
            else
                return Color.FromArgb(255, v, p, q);



        }



        /// <summary>
        /// For each pixel, sums weighted luminance differences to a sharp by sharp neighbourhood,
        /// averages them, and scales the pixel's channels by the ratio of boosted to original
        /// luminance. Results go to newPixel, a clone, so every neighbour read sees unsharpened
        /// values.
        /// </summary>
        private void customSharpen(ImageClass1 obj)
        {

            int height;
            int width;

            double blue, green, red;

            height = obj.Height;
            width = obj.Width;

            int depthMulti = Depth / 8;

            int rowLength = width * depthMulti;

            int pos = 0;
            int currentX = 0;
            int currentY = 0;
            int maxPos;


            int brightness;
            double neighbourBrightness;

            int count = sharp * sharp;

            int x, y;


            byte[] newPixel = (byte[])rgbValues.Clone();


            // Indexed as centre 24 plus 7 per row offset plus the column offset; nearer neighbours
            // weigh more and the centre is 1.0.
            double[] ratioMatrix = {
                                   0.2,0.3,0.4,0.6,0.4,0.3,0.2,
                                   0.3,0.4,0.6,0.8,0.6,0.4,0.3,
                                   0.4,0.6,0.8,1.0,0.8,0.6,0.4,
                                   0.6,0.8,1.0,1.0,1.0,0.8,0.6,
                                   0.4,0.6,0.8,1.0,0.8,0.6,0.4,
                                   0.3,0.4,0.6,0.8,0.6,0.4,0.3,
                                   0.2,0.3,0.4,0.6,0.4,0.3,0.2 };



            int centerPos = 3 * 7 + 3;
            int ratioPos = 0;



            int pixelCount = height * width;

            for (int pixelIndex = 0; pixelIndex < pixelCount; pixelIndex++)
            {
                currentX = pixelIndex % width;
                currentY = pixelIndex / width;


                pos = pixelIndex * depthMulti;


                blue = rgbValues[pos];
                green = rgbValues[pos + 1];
                red = rgbValues[pos + 2];
                brightness = (int)((0.299 * rgbValues[pos + 2]) + (0.587 * rgbValues[pos + 1]) + (0.114 * rgbValues[pos]));


                double brightnessDiff = 0.0;

                // Offsets run from -sharp/2 to sharp - 1 - sharp/2, so sharp = 3 covers -1..1 in
                // both directions.
                for (int i = 0; i < count; i++)
                {
                    x = i % sharp - sharp / 2;
                    y = i / sharp - sharp / 2;

                    pos = ((y + currentY) * rowLength) + ((x + currentX) * depthMulti);

                    maxPos = (height * rowLength) - depthMulti;


                    // Skips neighbours that fall before the buffer, left of their row's start, or
                    // past the start of the last pixel.
                    if (pos >= 0 && pos >= (y + currentY) * rowLength && pos <= maxPos)
                    {

                        neighbourBrightness = (0.299 * rgbValues[pos + 2]) + (0.587 * rgbValues[pos + 1]) + (0.114 * rgbValues[pos]);

                        ratioPos = centerPos + (y * 7) + x;

                        brightnessDiff += (brightness - neighbourBrightness) * ratioMatrix[ratioPos];

                    }
                }

                // Divides by the neighbour count excluding the centre. Example: sharp 3, centre
                // luminance 100 and all eight neighbours 80, with weights 0.8 on corners and 1.0
                // on edges, give 20 × 7.2 = 144, divided by 8 is 18; with faktor 1 the luminance
                // becomes 118 and each channel is scaled by 1.18.
                brightnessDiff /= (count - 1);


                double newBrightness = brightness + brightnessDiff * faktor;



                // Recomputed because the neighbour loop overwrote pos; this is the current pixel's
                // offset again.
                pos = currentY * rowLength + (currentX * depthMulti);


                double ratio = 0;

                // A black pixel or a non-positive ratio leaves the channels as read; otherwise
                // each is scaled and truncated, then clamped to 0..255.
                if (brightness != 0)
                {
                    ratio = newBrightness / brightness;
                }


                

                if (ratio > 0)
                {
                    blue = ((int)(blue * ratio));
                    green = ((int)(green * ratio));
                    red = ((int)(red * ratio));
                }
               


                if (blue > 255)
                {
                    blue = 255;
                }
                else if (blue < 0)
                {
                    blue = 0;
                }

                if (green > 255)
                {
                    green = 255;
                }
                else if (green < 0)
                {
                    green = 0;
                }

                if (red > 255)
                {
                    red = 255;
                }
                else if (red < 0)
                {
                    red = 0;
                }

             


                newPixel[pos] = (byte)blue;
                newPixel[pos + 1] = (byte)green;
                newPixel[pos + 2] = (byte)red;
            }


            // Copies the sharpened result over the working buffer only after every pixel has been
            // processed.
            Array.Copy(newPixel, rgbValues, newPixel.Length);




        }


    }

}
