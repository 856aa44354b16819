/*
 * Checks FilterClass on tiny grey bitmaps: Greys builds them, Run filters them in place, and each
 * test reads single pixels back against hand-worked numbers.
 */
using System.Drawing;
using Xunit;

namespace Gaussian_Filter_Test
{
    public class FilterClassTests
    {
        /// <summary>
        /// Values fill rows left to right; Greys(5, ten values) gives a 5 by 2 bitmap where index 7
        /// lands at (2, 1), and the count must be a multiple of width.
        /// </summary>
        internal static Bitmap Greys(int width, params int[] greys)
        {
            Bitmap bmp = new Bitmap(width, greys.Length / width);
            for (int i = 0; i < greys.Length; i++)
            {
                bmp.SetPixel(i % width, i / width, Color.FromArgb(greys[i], greys[i], greys[i]));
            }
            return bmp;
        }

        /// <summary>
        /// Fails the test unless startFilter returns 1, then returns the same bitmap, now filtered.
        /// </summary>
        private static Bitmap Run(FilterClass filter, Bitmap bmp)
        {
            ImageClass1 image = new ImageClass1(bmp);
            filter.SetImage(bmp);
            Assert.Equal(1, filter.startFilter(image));
            filter.StopFilter(image);
            return bmp;
        }

        [Fact]
        public void BrightnessAddsBrightPercentOf255AndClipsAt255()
        {
            // bright 20: + 0.2 * 255 = 51; 100 -> 151, 230 -> 281, clipped to 255
            Bitmap bmp = Run(new FilterClass { bright = 20 }, Greys(5, 100, 100, 100, 100, 100, 230, 230, 230, 230, 230));

            // Column 4 of row 0 holds a 100 and row 1 holds 230s.
            Assert.Equal(Color.FromArgb(151, 151, 151).ToArgb(), bmp.GetPixel(4, 0).ToArgb());
            Assert.Equal(Color.FromArgb(255, 255, 255).ToArgb(), bmp.GetPixel(4, 1).ToArgb());
        }

        [Fact]
        public void ContrastSpreadsGreysAwayFromTheMiddle()
        {
            // cont 20: factor 1.2^2 = 1.44; 127.5 + 1.44 * (64 - 127.5) = 36.06, 127.5 + 1.44 * (192 - 127.5) = 220.38
            Bitmap bmp = Run(new FilterClass { cont = 20 }, Greys(3, 64, 64, 192));

            // (1, 0) is the second 64 and (2, 0) is the 192; each asserts one channel.
            Assert.Equal(36, bmp.GetPixel(1, 0).R);
            Assert.Equal(220, bmp.GetPixel(2, 0).G);
        }

        [Fact]
        public void SharpenMakesAnEdgeSteeper()
        {
            // one row, sharp 3: only the centre row of ratioMatrix (1.0, 1.0, 1.0) reaches pixels;
            // at the edge the sum of differences is -100 or +100, / (3 * 3 - 1) = 12.5, * faktor 2 = 25
            Bitmap bmp = Run(new FilterClass { sharp = 3, faktor = 2 }, Greys(5, 100, 100, 100, 200, 200));

            // Pixel 1 lies between two 100s, so its differences cancel and it keeps 100; pixel 2
            // loses 25 and pixel 3 gains 25.
            Assert.Equal(100, bmp.GetPixel(1, 0).B);
            Assert.Equal(75, bmp.GetPixel(2, 0).B);
            Assert.Equal(225, bmp.GetPixel(3, 0).B);
        }

        [Fact]
        public void AutomatedGammaMovesGreysIntoTheGaussianRange()
        {
            // mean 128, sigma 20: the Gaussian histogram 500 * exp(-(i - 128)^2 / 800) is at least 1 only for |i - 128| <= 70,
            // so 250 goes to 198; the histogram counts pixels, so 20 holds 3 / 5 = 60 %
            // and goes to the Gaussian's 60 % point, 128 + 0.25 * 20 = 133
            Bitmap bmp = Run(new FilterClass { usegauss = true, mean = 128, sigma = 20 }, Greys(5, 20, 20, 20, 250, 250));

            // (0, 0) is one of the three 20s and (4, 0) one of the two 250s.
            Assert.Equal(133, bmp.GetPixel(0, 0).R);
            Assert.Equal(198, bmp.GetPixel(4, 0).R);
        }

        [Fact]
        public void StartFilterReturns0WithoutAPicture()
        {
            // The image wraps no bitmap and SetImage is never called.
            Assert.Equal(0, new FilterClass { bright = 20 }.startFilter(new ImageClass1(null)));
        }

        [Fact]
        public void HsvConversionGivesTheColourBack()
        {
            // Includes a pure hue, a grey where saturation is zero, and mixed colours, all of
            // which must round-trip to the exact ARGB.
            foreach (Color color in new[] { Color.FromArgb(255, 0, 0), Color.FromArgb(0, 128, 128), Color.FromArgb(200, 100, 50), Color.FromArgb(90, 90, 90) })
            {
                FilterClass.ColorToHSV(color, out double hue, out double saturation, out double value);
                Assert.Equal(color.ToArgb(), FilterClass.ColorFromHSV(hue, saturation, value).ToArgb());
            }
        }
    }
}
