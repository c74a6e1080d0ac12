using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PatternMatrixBuilder.Tests
{
    // Drives the real Form1 as a user would; needs a display (Xvfb under CI).
    public class Form1Tests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly Form1 form = new Form1();

        public Form1Tests()
        {
            Directory.CreateDirectory(folder);
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(folder, true);
        }

        private T Find<T>(string name) where T : Control
        {
            return (T)form.Controls[name];
        }

        // Answers the next file dialog with the given file name, as a user typing it and pressing the accept button.
        private static void AnswerDialog(string fileName)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null)
                {
                    return;
                }
                timer.Dispose();
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                ((Button)dialog.AcceptButton).PerformClick();
            };
            timer.Start();
        }

        // Loads a 4x2 image whose left half is white and right half black through "Load image".
        private PictureBox LoadHalfWhiteImage()
        {
            string path = Path.Combine(folder, "half.png");
            using (Bitmap bitmap = new Bitmap(4, 2))
            {
                for (int x = 0; x < 4; x++)
                {
                    for (int y = 0; y < 2; y++)
                    {
                        bitmap.SetPixel(x, y, x < 2 ? Color.White : Color.Black);
                    }
                }
                bitmap.Save(path, ImageFormat.Png);
            }
            AnswerDialog(path);
            Find<Button>("LoadImageButton").PerformClick();
            return Find<PictureBox>("LoadedImage");
        }

        // Places the cursor over the picture box at the given fraction of its size and lets the form see the move.
        private Point PointAt(PictureBox image, float fractionX, float fractionY)
        {
            Point client = new Point((int)(image.Width * fractionX), (int)(image.Height * fractionY));
            Pump();
            Cursor.Position = image.PointToScreen(client);
            Pump();
            return client;
        }

        private static void Pump()
        {
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Fact]
        public void LoadImageShowsTheChosenFileAndClearsThePattern()
        {
            Find<RichTextBox>("PatternEditor").Text = "old";

            PictureBox image = LoadHalfWhiteImage();

            Assert.Equal(new Size(4, 2), image.Image.Size);
            Assert.Equal("", Find<RichTextBox>("PatternEditor").Text);
        }

        [Fact]
        public void MouseOverImageShowsImageCoordinatesAndMarksTheSpot()
        {
            PictureBox image = LoadHalfWhiteImage();

            Point client = PointAt(image, 0.6f, 0.3f);

            Assert.Equal(client.X * 4.0 / image.Width, double.Parse(Find<TextBox>("CoordinateXBox").Text), 4);
            Assert.Equal(client.Y * 2.0 / image.Height, double.Parse(Find<TextBox>("CoordinateYBox").Text), 4);
            using (Bitmap screen = new Bitmap(1, 1))
            {
                using (Graphics graphics = Graphics.FromImage(screen))
                {
                    graphics.CopyFromScreen(image.PointToScreen(client), Point.Empty, new Size(1, 1));
                }
                Assert.Equal(Color.Orange.ToArgb(), screen.GetPixel(0, 0).ToArgb());
            }
        }

        [Fact]
        public void ClickOnImageAndConvertButtonAppendOneForWhiteAndZeroOtherwise()
        {
            PictureBox image = LoadHalfWhiteImage();

            PointAt(image, 0.25f, 0.5f);
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(image, new object[] { EventArgs.Empty });
            PointAt(image, 0.75f, 0.5f);
            Find<Button>("ConvertToPattern").PerformClick();

            Assert.Equal("10", Find<RichTextBox>("PatternEditor").Text);
        }

        [Fact]
        public void SaveConvertedConvertsAsOftenAsTheNumberBoxSays()
        {
            PictureBox image = LoadHalfWhiteImage();
            Find<NumericUpDown>("NumberOfPatternsBox").Value = 3;

            PointAt(image, 0.25f, 0.5f);
            Find<Button>("SaveConvertedPattern").PerformClick();

            Assert.Equal("111", Find<RichTextBox>("PatternEditor").Text);
        }

        [Fact]
        public void AddNewPatternAppendsBlankLinesAndNextPatternStartsAnew()
        {
            RichTextBox editor = Find<RichTextBox>("PatternEditor");
            editor.Text = "10";

            Find<Button>("NewLineButton").PerformClick();
            Assert.Equal("10\n\n", editor.Text);

            Find<Button>("NextPatternButton").PerformClick();
            Assert.Equal("Pattern \n", editor.Text);
        }

        [Fact]
        public void SavePatternWritesThePatternText()
        {
            string path = Path.Combine(folder, "pattern.txt");
            Find<RichTextBox>("PatternEditor").Text = "Pattern \n10";

            AnswerDialog(path);
            Find<Button>("SavePatternButton").PerformClick();

            Assert.Equal("Pattern \n10", File.ReadAllText(path));
        }
    }
}
