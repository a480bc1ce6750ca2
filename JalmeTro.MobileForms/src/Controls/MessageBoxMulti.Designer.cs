namespace JalmeTro.MobileForms.Controls
{
    partial class MessageBoxMulti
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.questionTextBox = new System.Windows.Forms.TextBox();
            this.answerListBox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // questionTextBox
            // 
            this.questionTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.questionTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.questionTextBox.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.questionTextBox.Location = new System.Drawing.Point(0, 0);
            this.questionTextBox.Multiline = true;
            this.questionTextBox.Name = "questionTextBox";
            this.questionTextBox.ReadOnly = true;
            this.questionTextBox.Size = new System.Drawing.Size(269, 74);
            this.questionTextBox.TabIndex = 1;
            this.questionTextBox.TabStop = false;
            // 
            // answerListBox
            // 
            this.answerListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.answerListBox.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.answerListBox.Location = new System.Drawing.Point(0, 74);
            this.answerListBox.Name = "answerListBox";
            this.answerListBox.Size = new System.Drawing.Size(269, 163);
            this.answerListBox.TabIndex = 0;
            this.answerListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.answerListBox_KeyDown);
            // 
            // MessageBoxMulti
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(269, 238);
            this.Controls.Add(this.answerListBox);
            this.Controls.Add(this.questionTextBox);
            this.Name = "MessageBoxMulti";
            this.Text = "Question";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TextBox questionTextBox;
        private System.Windows.Forms.ListBox answerListBox;
    }
}
