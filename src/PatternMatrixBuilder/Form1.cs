using System;
using System.Drawing;
using System.Windows.Forms;

namespace PatternMatrixBuilder
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void LoadImageButton_Click(object sender, EventArgs e)
        {
            if (LoadImageDialog.ShowDialog() == DialogResult.OK)
            {
                LoadedImage.Load(LoadImageDialog.FileName);
                PatternEditor.Text = "";
            }
        }

        private void SavePatternButton_Click(object sender, EventArgs e)
        {
            if (SaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                System.IO.File.WriteAllText(SaveFileDialog.FileName, PatternEditor.Text);
            }
        }



        #region 
        private void LoadedImage_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                Cursor = Cursors.Hand;
                Point mpos = System.Windows.Forms.Cursor.Position;
                Point cpos = LoadedImage.PointToClient(mpos);
                Bitmap bitmap = (Bitmap)LoadedImage.Image;

                float x = (float)cpos.X / LoadedImage.Width * bitmap.Width;
                float y = (float)cpos.Y / LoadedImage.Height * bitmap.Height;
                CoordinateXBox.Text = x.ToString();
                CoordinateYBox.Text = y.ToString();
                ColorMouse(cpos);
            }
            catch
            {

            }
        }

        public void ColorMouse(Point cpos)
        {
            try
            {
                Bitmap bitmap = (Bitmap)LoadedImage.Image;
                using (Graphics graphics = LoadedImage.CreateGraphics())
                {
                    lock (bitmap)
                    {
                        graphics.FillRectangle(Brushes.Orange, cpos.X, cpos.Y, 5, 5);
                    }
                }
            }
            catch
            {
                Console.WriteLine("Invalid pattern");
            }
        }

        private void LoadedImage_Click(object sender, EventArgs e)
        {
            ConvertToPattern_Click(null, null);
        }
        #endregion

        private void NewLineButton_Click(object sender, EventArgs e)
        {
            PatternEditor.Text += "\n\n";
        }

        private void NextPatternButton_Click(object sender, EventArgs e)
        {
            PatternEditor.Text = "Pattern \n";
        }

        private void ConvertToPattern_Click(object sender, EventArgs e)
        {
            Point mpos = System.Windows.Forms.Cursor.Position;
            Point cpos = LoadedImage.PointToClient(mpos);
            Bitmap bitmap = (Bitmap)LoadedImage.Image;

            int x = (int)((float)cpos.X / LoadedImage.Width * bitmap.Width);
            int y = (int)((float)cpos.Y / LoadedImage.Height * bitmap.Height);
            var pixelColour = bitmap.GetPixel(x, y);

            if (pixelColour == Color.FromArgb(255, 255, 255, 255))
            {
                PatternEditor.Text += "1";
            }
            else
            {
                PatternEditor.Text += "0";
            }
        }

        private void SaveConvertedPattern_Click(object sender, EventArgs e)
        {
            int amount = (int)NumberOfPatternsBox.Value;
            while (amount > 0)
            {
                ConvertToPattern_Click(null, null);
                amount--;
            }
            Console.WriteLine(amount);
        }
    }
}
