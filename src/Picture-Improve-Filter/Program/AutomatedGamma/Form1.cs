/*
 * Keeps the loaded picture as an unfiltered copy in original, and each Apply filters a fresh copy
 * of it, so settings never pile up across clicks. Apply reads every NumericUpDown and the checkbox
 * into a FilterClass, wraps the copy in ImageClass1 and calls SetImage, startFilter and StopFilter
 * in that order. Save writes whatever the picture box shows: the last filtered copy, or the
 * original if Apply has not succeeded.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Gaussian_Filter_Test
{
    public partial class Form1 : Form
    {
        private Bitmap original = null;

        public Form1()
        {
            InitializeComponent();
        }

        public void LoadPicture(string path)
        {
            // GDI+ keeps a file-backed Bitmap's file locked, so it is copied and disposed at once,
            // leaving the file free.
            using (Bitmap file = new Bitmap(path))
            {
                original = new Bitmap(file);
            }
            pictureBox1.Image = original;
            // Save stays disabled until a picture exists, which keeps pictureBox1.Image non-null
            // for the Save button.
            buttonSave.Enabled = true;
        }

        public void SavePicture(string path)
        {
            ImageFormat format = ImageFormat.Png;
            // The extension is lower-cased, so "A.JPG" saves as JPEG, while ".png", ".jpeg" or no
            // extension fall through to PNG.
            string extension = Path.GetExtension(path).ToLower();

            if (extension == ".jpg")
            {
                format = ImageFormat.Jpeg;
            }
            else if (extension == ".bmp")
            {
                format = ImageFormat.Bmp;
            }
            pictureBox1.Image.Save(path, format);
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                LoadPicture(openFileDialog1.FileName);
            }
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            // Copying keeps original untouched; with nothing loaded, copy is null and startFilter
            // is expected not to return 1.
            Bitmap copy = original == null ? null : new Bitmap(original);
            FilterClass filter = new FilterClass
            {
                bright = (double)numericBrightness.Value,
                cont = (double)numericContrast.Value,
                sharp = (int)numericSharpen.Value,
                faktor = (double)numericFaktor.Value,
                usegauss = checkGauss.Checked,
                mean = (int)numericMean.Value,
                sigma = (int)numericSigma.Value
            };
            ImageClass1 image = new ImageClass1(copy);

            filter.SetImage(copy);
            if (filter.startFilter(image) == 1)
            {
                // StopFilter runs before the copy is shown, mirroring the test helper's sequence.
                filter.StopFilter(image);
                pictureBox1.Image = copy;
            }
            else
            {
                MessageBox.Show("Open a picture first.", Text);
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                SavePicture(saveFileDialog1.FileName);
            }
        }
    }
}
