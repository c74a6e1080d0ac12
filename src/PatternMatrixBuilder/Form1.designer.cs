namespace PatternMatrixBuilder
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.LoadImageButton = new System.Windows.Forms.Button();
            this.LoadedImage = new System.Windows.Forms.PictureBox();
            this.LoadImageDialog = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.PatternEditor = new System.Windows.Forms.RichTextBox();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SavePatternButton = new System.Windows.Forms.Button();
            this.NewLineButton = new System.Windows.Forms.Button();
            this.NextPatternButton = new System.Windows.Forms.Button();
            this.ConvertToPattern = new System.Windows.Forms.Button();
            this.CoordinateXBox = new System.Windows.Forms.TextBox();
            this.CoordinateYBox = new System.Windows.Forms.TextBox();
            this.NumberOfPatternsBox = new System.Windows.Forms.NumericUpDown();
            this.SaveConvertedPattern = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.LoadedImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberOfPatternsBox)).BeginInit();
            this.SuspendLayout();
            // 
            // LoadImageButton
            // 
            this.LoadImageButton.Location = new System.Drawing.Point(305, 373);
            this.LoadImageButton.Margin = new System.Windows.Forms.Padding(2);
            this.LoadImageButton.Name = "LoadImageButton";
            this.LoadImageButton.Size = new System.Drawing.Size(91, 27);
            this.LoadImageButton.TabIndex = 0;
            this.LoadImageButton.Text = "Load image";
            this.LoadImageButton.UseVisualStyleBackColor = true;
            this.LoadImageButton.Click += new System.EventHandler(this.LoadImageButton_Click);
            // 
            // LoadedImage
            // 
            this.LoadedImage.ErrorImage = global::PatternMatrixBuilder.Properties.Resources.error;
            this.LoadedImage.Image = ((System.Drawing.Image)(resources.GetObject("LoadedImage.Image")));
            this.LoadedImage.Location = new System.Drawing.Point(10, 7);
            this.LoadedImage.Margin = new System.Windows.Forms.Padding(2);
            this.LoadedImage.Name = "LoadedImage";
            this.LoadedImage.Size = new System.Drawing.Size(287, 329);
            this.LoadedImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LoadedImage.TabIndex = 1;
            this.LoadedImage.TabStop = false;
            this.LoadedImage.Click += new System.EventHandler(this.LoadedImage_Click);
            this.LoadedImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LoadedImage_MouseMove);
            // 
            // LoadImageDialog
            // 
            this.LoadImageDialog.Filter = resources.GetString("LoadImageDialog.Filter");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(307, 7);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Pattern:";
            // 
            // PatternEditor
            // 
            this.PatternEditor.Location = new System.Drawing.Point(305, 22);
            this.PatternEditor.Margin = new System.Windows.Forms.Padding(2);
            this.PatternEditor.Name = "PatternEditor";
            this.PatternEditor.Size = new System.Drawing.Size(201, 292);
            this.PatternEditor.TabIndex = 3;
            this.PatternEditor.Text = "";
            // 
            // SaveFileDialog
            // 
            this.SaveFileDialog.Filter = resources.GetString("SaveFileDialog.Filter");
            // 
            // SavePatternButton
            // 
            this.SavePatternButton.Location = new System.Drawing.Point(400, 373);
            this.SavePatternButton.Margin = new System.Windows.Forms.Padding(2);
            this.SavePatternButton.Name = "SavePatternButton";
            this.SavePatternButton.Size = new System.Drawing.Size(91, 27);
            this.SavePatternButton.TabIndex = 4;
            this.SavePatternButton.Text = "Save pattern";
            this.SavePatternButton.UseVisualStyleBackColor = true;
            this.SavePatternButton.Click += new System.EventHandler(this.SavePatternButton_Click);
            // 
            // NewLineButton
            // 
            this.NewLineButton.Location = new System.Drawing.Point(400, 318);
            this.NewLineButton.Margin = new System.Windows.Forms.Padding(2);
            this.NewLineButton.Name = "NewLineButton";
            this.NewLineButton.Size = new System.Drawing.Size(91, 25);
            this.NewLineButton.TabIndex = 5;
            this.NewLineButton.Text = "Add new pattern";
            this.NewLineButton.UseVisualStyleBackColor = true;
            this.NewLineButton.Click += new System.EventHandler(this.NewLineButton_Click);
            // 
            // NextPatternButton
            // 
            this.NextPatternButton.Location = new System.Drawing.Point(306, 318);
            this.NextPatternButton.Margin = new System.Windows.Forms.Padding(2);
            this.NextPatternButton.Name = "NextPatternButton";
            this.NextPatternButton.Size = new System.Drawing.Size(91, 25);
            this.NextPatternButton.TabIndex = 6;
            this.NextPatternButton.Text = "Next pattern";
            this.NextPatternButton.UseVisualStyleBackColor = true;
            this.NextPatternButton.Click += new System.EventHandler(this.NextPatternButton_Click);
            // 
            // ConvertToPattern
            // 
            this.ConvertToPattern.Location = new System.Drawing.Point(306, 349);
            this.ConvertToPattern.Margin = new System.Windows.Forms.Padding(2);
            this.ConvertToPattern.Name = "ConvertToPattern";
            this.ConvertToPattern.Size = new System.Drawing.Size(91, 25);
            this.ConvertToPattern.TabIndex = 7;
            this.ConvertToPattern.Text = "Convert to Pattern";
            this.ConvertToPattern.UseVisualStyleBackColor = true;
            this.ConvertToPattern.Click += new System.EventHandler(this.ConvertToPattern_Click);
            // 
            // CoordinateXBox
            // 
            this.CoordinateXBox.Location = new System.Drawing.Point(9, 347);
            this.CoordinateXBox.Margin = new System.Windows.Forms.Padding(2);
            this.CoordinateXBox.Name = "CoordinateXBox";
            this.CoordinateXBox.Size = new System.Drawing.Size(76, 20);
            this.CoordinateXBox.TabIndex = 8;
            // 
            // CoordinateYBox
            // 
            this.CoordinateYBox.Location = new System.Drawing.Point(9, 372);
            this.CoordinateYBox.Margin = new System.Windows.Forms.Padding(2);
            this.CoordinateYBox.Name = "CoordinateYBox";
            this.CoordinateYBox.Size = new System.Drawing.Size(76, 20);
            this.CoordinateYBox.TabIndex = 9;
            // 
            // NumberOfPatternsBox
            // 
            this.NumberOfPatternsBox.Location = new System.Drawing.Point(230, 347);
            this.NumberOfPatternsBox.Margin = new System.Windows.Forms.Padding(2);
            this.NumberOfPatternsBox.Name = "NumberOfPatternsBox";
            this.NumberOfPatternsBox.Size = new System.Drawing.Size(66, 20);
            this.NumberOfPatternsBox.TabIndex = 10;
            // 
            // SaveConvertedPattern
            // 
            this.SaveConvertedPattern.Location = new System.Drawing.Point(400, 349);
            this.SaveConvertedPattern.Margin = new System.Windows.Forms.Padding(2);
            this.SaveConvertedPattern.Name = "SaveConvertedPattern";
            this.SaveConvertedPattern.Size = new System.Drawing.Size(91, 25);
            this.SaveConvertedPattern.TabIndex = 11;
            this.SaveConvertedPattern.Text = "Save Converted";
            this.SaveConvertedPattern.UseVisualStyleBackColor = true;
            this.SaveConvertedPattern.Click += new System.EventHandler(this.SaveConvertedPattern_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 410);
            this.Controls.Add(this.SaveConvertedPattern);
            this.Controls.Add(this.NumberOfPatternsBox);
            this.Controls.Add(this.CoordinateYBox);
            this.Controls.Add(this.CoordinateXBox);
            this.Controls.Add(this.ConvertToPattern);
            this.Controls.Add(this.NextPatternButton);
            this.Controls.Add(this.NewLineButton);
            this.Controls.Add(this.SavePatternButton);
            this.Controls.Add(this.PatternEditor);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LoadedImage);
            this.Controls.Add(this.LoadImageButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "Form1";
            this.Text = "Pattern builder";
            ((System.ComponentModel.ISupportInitialize)(this.LoadedImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberOfPatternsBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button LoadImageButton;
        private System.Windows.Forms.PictureBox LoadedImage;
        private System.Windows.Forms.OpenFileDialog LoadImageDialog;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RichTextBox PatternEditor;
        private System.Windows.Forms.SaveFileDialog SaveFileDialog;
        private System.Windows.Forms.Button SavePatternButton;
        private System.Windows.Forms.Button NewLineButton;
        private System.Windows.Forms.Button NextPatternButton;
        private System.Windows.Forms.Button ConvertToPattern;
        private System.Windows.Forms.TextBox CoordinateXBox;
        private System.Windows.Forms.TextBox CoordinateYBox;
        private System.Windows.Forms.NumericUpDown NumberOfPatternsBox;
        private System.Windows.Forms.Button SaveConvertedPattern;
    }
}
