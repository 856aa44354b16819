/*
 * Drives Form1 end to end on a temporary file: load, set brightness and contrast, click Apply,
 * save, then read the saved PNG back.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Gaussian_Filter_Test
{
    public class Form1Tests
    {
        /// <summary>
        /// Searches nested controls by Name and takes the first match; an unknown name throws on
        /// the empty result.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void OpenApplySaveWritesTheFilteredPicture()
        {
            // GetTempFileName creates an empty file, and appending ".png" gives a separate path
            // that SavePicture's extension check treats as PNG.
            string opened = Path.GetTempFileName() + ".png";
            string saved = Path.GetTempFileName() + ".png";
            FilterClassTests.Greys(5, 100, 100, 100, 100, 100).Save(opened, ImageFormat.Png);

            using (Form1 form = new Form1())
            {
                Assert.False(Find<Button>(form, "buttonSave").Enabled);
                form.LoadPicture(opened);
                Assert.True(Find<Button>(form, "buttonSave").Enabled);
                Find<NumericUpDown>(form, "numericBrightness").Value = 20;
                Find<NumericUpDown>(form, "numericContrast").Value = 20;
                // PerformClick raises Click only when the button can be selected, which needs the
                // form shown.
                form.Show();
                Find<Button>(form, "buttonApply").PerformClick();
                form.SavePicture(saved);
            }

            // brightness 100 + 51 = 151, then contrast 127.5 + 1.44 * (151 - 127.5) = 161.34
            using (Bitmap bmp = new Bitmap(saved))
            {
                // 161.34 is expected to come back as 161.
                Assert.Equal(Color.FromArgb(161, 161, 161).ToArgb(), bmp.GetPixel(4, 0).ToArgb());
            }
        }
    }
}
