namespace JalmeTro.MobileForms.Controls
{
    partial class AboutControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.phoneLabel = new System.Windows.Forms.Label();
            this.webLabel = new System.Windows.Forms.Label();
            this.addressLabel = new System.Windows.Forms.Label();
            this.companyLabel = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.productLabel = new System.Windows.Forms.Label();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.BackColor = System.Drawing.Color.White;
            this.logoPictureBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.logoPictureBox.Location = new System.Drawing.Point(0, 205);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new System.Drawing.Size(315, 110);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.LightBlue;
            this.mainPanel.Controls.Add(this.phoneLabel);
            this.mainPanel.Controls.Add(this.webLabel);
            this.mainPanel.Controls.Add(this.addressLabel);
            this.mainPanel.Controls.Add(this.companyLabel);
            this.mainPanel.Controls.Add(this.versionLabel);
            this.mainPanel.Controls.Add(this.productLabel);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(315, 315);
            // 
            // phoneLabel
            // 
            this.phoneLabel.BackColor = System.Drawing.Color.LightBlue;
            this.phoneLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.phoneLabel.Location = new System.Drawing.Point(0, 104);
            this.phoneLabel.Name = "phoneLabel";
            this.phoneLabel.Size = new System.Drawing.Size(315, 17);
            this.phoneLabel.Text = "tel. +420 000 000 000";
            this.phoneLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // webLabel
            // 
            this.webLabel.BackColor = System.Drawing.Color.LightBlue;
            this.webLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.webLabel.Location = new System.Drawing.Point(0, 84);
            this.webLabel.Name = "webLabel";
            this.webLabel.Size = new System.Drawing.Size(315, 20);
            this.webLabel.Text = "www.vendor.example";
            this.webLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // addressLabel
            // 
            this.addressLabel.BackColor = System.Drawing.Color.LightBlue;
            this.addressLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.addressLabel.Location = new System.Drawing.Point(0, 64);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(315, 20);
            this.addressLabel.Text = "Sample Street 1, Sample City, 000 00";
            this.addressLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // companyLabel
            // 
            this.companyLabel.BackColor = System.Drawing.Color.LightBlue;
            this.companyLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.companyLabel.Location = new System.Drawing.Point(0, 44);
            this.companyLabel.Name = "companyLabel";
            this.companyLabel.Size = new System.Drawing.Size(315, 20);
            this.companyLabel.Text = "Vendor, spol. s.r.o.";
            this.companyLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // versionLabel
            // 
            this.versionLabel.BackColor = System.Drawing.Color.LightBlue;
            this.versionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.versionLabel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.versionLabel.Location = new System.Drawing.Point(0, 25);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(315, 19);
            this.versionLabel.Text = "verze 1.0";
            this.versionLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // productLabel
            // 
            this.productLabel.BackColor = System.Drawing.Color.LightBlue;
            this.productLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.productLabel.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.productLabel.Location = new System.Drawing.Point(0, 0);
            this.productLabel.Name = "productLabel";
            this.productLabel.Size = new System.Drawing.Size(315, 25);
            this.productLabel.Text = "K.System";
            this.productLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // AboutControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.Controls.Add(this.logoPictureBox);
            this.Controls.Add(this.mainPanel);
            this.Name = "AboutControl";
            this.Size = new System.Drawing.Size(315, 315);
            this.Resize += new System.EventHandler(this.AboutControl_Resize);
            this.mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Label phoneLabel;
        private System.Windows.Forms.Label webLabel;
        private System.Windows.Forms.Label addressLabel;
        private System.Windows.Forms.Label companyLabel;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.Label productLabel;
    }
}
