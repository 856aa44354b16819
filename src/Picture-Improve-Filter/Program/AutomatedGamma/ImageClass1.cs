/*
 * Wraps a Bitmap for raw pixel access: LockBits must succeed before GetRGBData or setRGBData, and
 * UnlockBits must follow. A null bitmap leaves Width and Height at 0 and makes LockBits return 0.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Gaussian_Filter_Test
{
    internal class ImageClass1
    {
        public int Depth { get; } = 24;
        public int Width { get; }
        public int Height { get; }

        private Bitmap bmp = null;
        private BitmapData bmpData = null;

        public ImageClass1(Bitmap bmp)
        {
            this.bmp = bmp;
            if (bmp != null)
            {
                Width = bmp.Width;
                Height = bmp.Height;
            }
        }

        public int LockBits()
        {
            if (bmp == null)
            {
                return 0;
            }

            // Locking as Format24bppRgb gives three bytes per pixel, in blue, green, red order,
            // whatever the bitmap's own format.
            bmpData = bmp.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            return 1;
        }

        public void UnlockBits()
        {
            bmp.UnlockBits(bmpData);
        }

        public byte[] GetRGBData()
        {
            // Stride is rounded up to a multiple of 4, so rows are copied one by one to drop
            // padding: width 5 gives 15 bytes per row against a stride of 16.
            int rowLength = Width * Depth / 8;
            byte[] rgbValues = new byte[rowLength * Height];

            for (int y = 0; y < Height; y++)
            {
                Marshal.Copy(bmpData.Scan0 + y * bmpData.Stride, rgbValues, y * rowLength, rowLength);
            }
            return rgbValues;
        }

        /// <summary>
        /// Expects the packed layout GetRGBData returns, at least Width * 3 * Height bytes.
        /// </summary>
        public void setRGBData(byte[] rgbValues)
        {
            int rowLength = Width * Depth / 8;

            for (int y = 0; y < Height; y++)
            {
                Marshal.Copy(rgbValues, y * rowLength, bmpData.Scan0 + y * bmpData.Stride, rowLength);
            }
        }
    }
}
