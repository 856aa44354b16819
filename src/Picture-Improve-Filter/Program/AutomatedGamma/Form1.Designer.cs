namespace Gaussian_Filter_Test
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.labelBrightness = new System.Windows.Forms.Label();
            this.numericBrightness = new System.Windows.Forms.NumericUpDown();
            this.labelContrast = new System.Windows.Forms.Label();
            this.numericContrast = new System.Windows.Forms.NumericUpDown();
            this.labelSharpen = new System.Windows.Forms.Label();
            this.numericSharpen = new System.Windows.Forms.NumericUpDown();
            this.labelFaktor = new System.Windows.Forms.Label();
            this.numericFaktor = new System.Windows.Forms.NumericUpDown();
            this.checkGauss = new System.Windows.Forms.CheckBox();
            this.labelMean = new System.Windows.Forms.Label();
            this.numericMean = new System.Windows.Forms.NumericUpDown();
            this.labelSigma = new System.Windows.Forms.Label();
            this.numericSigma = new System.Windows.Forms.NumericUpDown();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(500, 420);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // buttonOpen
            // 
            this.buttonOpen.Location = new System.Drawing.Point(530, 12);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(210, 28);
            this.buttonOpen.Text = "Open...";
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // labelBrightness
            // 
            this.labelBrightness.AutoSize = true;
            this.labelBrightness.Location = new System.Drawing.Point(530, 52);
            this.labelBrightness.Name = "labelBrightness";
            this.labelBrightness.Text = "Brightness";
            // 
            // numericBrightness
            // 
            this.numericBrightness.Location = new System.Drawing.Point(640, 50);
            this.numericBrightness.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericBrightness.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numericBrightness.Name = "numericBrightness";
            this.numericBrightness.Size = new System.Drawing.Size(100, 22);
            // 
            // labelContrast
            // 
            this.labelContrast.AutoSize = true;
            this.labelContrast.Location = new System.Drawing.Point(530, 82);
            this.labelContrast.Name = "labelContrast";
            this.labelContrast.Text = "Contrast";
            // 
            // numericContrast
            // 
            this.numericContrast.Location = new System.Drawing.Point(640, 80);
            this.numericContrast.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericContrast.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numericContrast.Name = "numericContrast";
            this.numericContrast.Size = new System.Drawing.Size(100, 22);
            // 
            // labelSharpen
            // 
            this.labelSharpen.AutoSize = true;
            this.labelSharpen.Location = new System.Drawing.Point(530, 112);
            this.labelSharpen.Name = "labelSharpen";
            this.labelSharpen.Text = "Sharpen size";
            // 
            // numericSharpen
            // 
            this.numericSharpen.Location = new System.Drawing.Point(640, 110);
            this.numericSharpen.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericSharpen.Name = "numericSharpen";
            this.numericSharpen.Size = new System.Drawing.Size(100, 22);
            // 
            // labelFaktor
            // 
            this.labelFaktor.AutoSize = true;
            this.labelFaktor.Location = new System.Drawing.Point(530, 142);
            this.labelFaktor.Name = "labelFaktor";
            this.labelFaktor.Text = "Sharpen factor";
            // 
            // numericFaktor
            // 
            this.numericFaktor.DecimalPlaces = 1;
            this.numericFaktor.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericFaktor.Location = new System.Drawing.Point(640, 140);
            this.numericFaktor.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericFaktor.Name = "numericFaktor";
            this.numericFaktor.Size = new System.Drawing.Size(100, 22);
            this.numericFaktor.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkGauss
            // 
            this.checkGauss.AutoSize = true;
            this.checkGauss.Location = new System.Drawing.Point(530, 170);
            this.checkGauss.Name = "checkGauss";
            this.checkGauss.Text = "Automated gamma";
            // 
            // labelMean
            // 
            this.labelMean.AutoSize = true;
            this.labelMean.Location = new System.Drawing.Point(530, 202);
            this.labelMean.Name = "labelMean";
            this.labelMean.Text = "Mean";
            // 
            // numericMean
            // 
            this.numericMean.Location = new System.Drawing.Point(640, 200);
            this.numericMean.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericMean.Name = "numericMean";
            this.numericMean.Size = new System.Drawing.Size(100, 22);
            this.numericMean.Value = new decimal(new int[] { 128, 0, 0, 0 });
            // 
            // labelSigma
            // 
            this.labelSigma.AutoSize = true;
            this.labelSigma.Location = new System.Drawing.Point(530, 232);
            this.labelSigma.Name = "labelSigma";
            this.labelSigma.Text = "Sigma";
            // 
            // numericSigma
            // 
            this.numericSigma.Location = new System.Drawing.Point(640, 230);
            this.numericSigma.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericSigma.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericSigma.Name = "numericSigma";
            this.numericSigma.Size = new System.Drawing.Size(100, 22);
            this.numericSigma.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(530, 270);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(210, 28);
            this.buttonApply.Text = "Apply";
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Enabled = false;
            this.buttonSave.Location = new System.Drawing.Point(530, 310);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(210, 28);
            this.buttonSave.Text = "Save...";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Pictures|*.png;*.jpg;*.bmp;*.gif";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "PNG|*.png|JPEG|*.jpg|Bitmap|*.bmp";
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(760, 444);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonOpen);
            this.Controls.Add(this.labelBrightness);
            this.Controls.Add(this.numericBrightness);
            this.Controls.Add(this.labelContrast);
            this.Controls.Add(this.numericContrast);
            this.Controls.Add(this.labelSharpen);
            this.Controls.Add(this.numericSharpen);
            this.Controls.Add(this.labelFaktor);
            this.Controls.Add(this.numericFaktor);
            this.Controls.Add(this.checkGauss);
            this.Controls.Add(this.labelMean);
            this.Controls.Add(this.numericMean);
            this.Controls.Add(this.labelSigma);
            this.Controls.Add(this.numericSigma);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonSave);
            this.Name = "Form1";
            this.Text = "AutomatedGamma";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.Label labelBrightness;
        private System.Windows.Forms.NumericUpDown numericBrightness;
        private System.Windows.Forms.Label labelContrast;
        private System.Windows.Forms.NumericUpDown numericContrast;
        private System.Windows.Forms.Label labelSharpen;
        private System.Windows.Forms.NumericUpDown numericSharpen;
        private System.Windows.Forms.Label labelFaktor;
        private System.Windows.Forms.NumericUpDown numericFaktor;
        private System.Windows.Forms.CheckBox checkGauss;
        private System.Windows.Forms.Label labelMean;
        private System.Windows.Forms.NumericUpDown numericMean;
        private System.Windows.Forms.Label labelSigma;
        private System.Windows.Forms.NumericUpDown numericSigma;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
