namespace KCollect.Controls
{
    partial class SyncControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar = new Resco.Controls.ProgressBar.ProgressBar();
            this.statusTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.BackgroundGradientColor = new Resco.Controls.ProgressBar.GradientColor(System.Drawing.Color.DimGray, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.WhiteSmoke, 50, 50, Resco.Controls.ProgressBar.FillDirection.Horizontal);
            this.progressBar.BarColor = System.Drawing.Color.SteelBlue;
            this.progressBar.BarGradientColor = new Resco.Controls.ProgressBar.GradientColor(System.Drawing.Color.SteelBlue, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.DodgerBlue, 50, 50, Resco.Controls.ProgressBar.FillDirection.Horizontal);
            this.progressBar.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
            this.progressBar.Location = new System.Drawing.Point(19, 193);
            this.progressBar.Name = "progressBar";
            this.progressBar.ShowText = true;
            this.progressBar.Size = new System.Drawing.Size(244, 40);
            this.progressBar.TabIndex = 0;
            this.progressBar.Text = "80%";
            this.progressBar.Value = 80;
            // 
            // statusTextBox
            // 
            this.statusTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.statusTextBox.Location = new System.Drawing.Point(19, 18);
            this.statusTextBox.Multiline = true;
            this.statusTextBox.Name = "statusTextBox";
            this.statusTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.statusTextBox.Size = new System.Drawing.Size(244, 169);
            this.statusTextBox.TabIndex = 1;
            // 
            // SyncControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.statusTextBox);
            this.Controls.Add(this.progressBar);
            this.Name = "SyncControl";
            this.Size = new System.Drawing.Size(281, 254);
            this.ResumeLayout(false);

        }

        #endregion

        private Resco.Controls.ProgressBar.ProgressBar progressBar;
        private System.Windows.Forms.TextBox statusTextBox;

    }
}
