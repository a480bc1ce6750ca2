/*
 * A borderless modal form that lists the RFID tags it is given and returns the ones chosen. The
 * caller sets Items, then calls ShowDialog with a scan status, and then calls CloseDialog.
 * CloseDialog returns all items when there is a single value or single-value mode is set.
 * Otherwise the user must pick one. Picking a row with a double-click or Enter adds it to Results
 * and ends the dialog with OK.
 */
namespace JalmeTro.MobileForms.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using JalmeTro.MobileLibrary;
    using JalmeTro.MobileLibrary.Localization;
    using JalmeTro.MobileLibrary.RFID;
    using JalmeTro.MobileLibrary.SystemManagement;
    using Resco.Controls.AdvancedList;
    using JalmeTro.MobileForms.Interfaces;

    public class RfidScanDialog : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel TitlePanel;
        private System.Windows.Forms.Label TitleLabel;
        private AdvancedList tagsAdvancedList;
        /// <summary>
        /// The two templates show the same Identifier and Data columns. The second one, orange, is
        /// the template used for the selected row, as set by SelectedTemplateIndex 1.
        /// </summary>
        private RowTemplate RowTemplate1;
        private TextCell textCell1;
        private TextCell TextCell2;
        private RowTemplate RowTemplate2;
        private TextCell textCell3;
        private TextCell textCell4;
        /// <summary>
        /// Set by ShowDialog(RfidScanStatus) and read by CloseDialog to decide whether a choice is
        /// needed.
        /// </summary>
        private RfidScanStatus status;
        private List<RFIDTag> items;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.TitlePanel = new System.Windows.Forms.Panel();
            this.TitleLabel = new System.Windows.Forms.Label();
            this.tagsAdvancedList = new Resco.Controls.AdvancedList.AdvancedList();
            this.RowTemplate1 = new Resco.Controls.AdvancedList.RowTemplate();
            this.textCell1 = new Resco.Controls.AdvancedList.TextCell();
            this.TextCell2 = new Resco.Controls.AdvancedList.TextCell();
            this.RowTemplate2 = new Resco.Controls.AdvancedList.RowTemplate();
            this.textCell3 = new Resco.Controls.AdvancedList.TextCell();
            this.textCell4 = new Resco.Controls.AdvancedList.TextCell();
            this.TitlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TitlePanel
            // 
            this.TitlePanel.BackColor = System.Drawing.Color.Black;
            this.TitlePanel.Controls.Add(this.TitleLabel);
            this.TitlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TitlePanel.Location = new System.Drawing.Point(0, 0);
            this.TitlePanel.Name = "TitlePanel";
            this.TitlePanel.Size = new System.Drawing.Size(638, 24);
            // 
            // TitleLabel
            // 
            this.TitleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TitleLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.TitleLabel.ForeColor = System.Drawing.Color.White;
            this.TitleLabel.Location = new System.Drawing.Point(0, 0);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size(638, 24);
            this.TitleLabel.Text = "RFID";
            // 
            // tagsAdvancedList
            // 
            this.tagsAdvancedList.DataRows.Clear();
            this.tagsAdvancedList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tagsAdvancedList.KeyNavigation = true;
            this.tagsAdvancedList.Location = new System.Drawing.Point(0, 24);
            this.tagsAdvancedList.Name = "tagsAdvancedList";
            this.tagsAdvancedList.SelectedTemplateIndex = 1;
            this.tagsAdvancedList.Size = new System.Drawing.Size(638, 431);
            this.tagsAdvancedList.TabIndex = 2;
            this.tagsAdvancedList.Templates.Add(this.RowTemplate1);
            this.tagsAdvancedList.Templates.Add(this.RowTemplate2);
            this.tagsAdvancedList.DoubleClick += new System.EventHandler(this.tagsAdvancedList_DoubleClick);
            // 
            // RowTemplate1
            // 
            this.RowTemplate1.CellTemplates.Add(this.textCell1);
            this.RowTemplate1.CellTemplates.Add(this.TextCell2);
            this.RowTemplate1.Height = 35;
            this.RowTemplate1.Name = "RowTemplate1";
            // 
            // textCell1
            // 
            this.textCell1.CellSource.ColumnName = "Identifier";
            this.textCell1.DesignName = "textCell1";
            this.textCell1.Location = new System.Drawing.Point(0, 0);
            this.textCell1.Size = new System.Drawing.Size(-1, 20);
            this.textCell1.TextFont = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            // 
            // TextCell2
            // 
            this.TextCell2.CellSource.ColumnName = "Data";
            this.TextCell2.DesignName = "TextCell2";
            this.TextCell2.Location = new System.Drawing.Point(0, 19);
            this.TextCell2.Size = new System.Drawing.Size(-1, 16);
            this.TextCell2.TextFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
            // 
            // RowTemplate2
            // 
            this.RowTemplate2.BackColor = Color.Orange;
            this.RowTemplate2.CellTemplates.Add(this.textCell3);
            this.RowTemplate2.CellTemplates.Add(this.textCell4);
            this.RowTemplate2.Height = 35;
            this.RowTemplate2.Name = "RowTemplate2";
            // 
            // textCell3
            // 
            this.textCell3.CellSource.ColumnName = "Identifier";
            this.textCell3.DesignName = "textCell3";
            this.textCell3.Location = new System.Drawing.Point(0, 0);
            this.textCell3.Size = new System.Drawing.Size(-1, 20);
            this.textCell3.TextFont = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            // 
            // textCell4
            // 
            this.textCell4.CellSource.ColumnName = "Data";
            this.textCell4.DesignName = "textCell4";
            this.textCell4.Location = new System.Drawing.Point(0, 19);
            this.textCell4.Size = new System.Drawing.Size(-1, 16);
            this.textCell4.TextFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
            // 
            // RfidScanDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.tagsAdvancedList);
            this.Controls.Add(this.TitlePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "RfidScanDialog";
            this.Text = "RfidScanDialog";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RfidScanDialog_KeyPress);
            this.TitlePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public RfidScanDialog()
        {
            InitializeComponent();

            Items = new List<RFIDTag>();
            Results = new List<RFIDTag>();
        }

        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>The items.</value>
        public List<RFIDTag> Items
        {
            get
            {
                return items;
            }
            // Setting the items also rebinds the list, so the rows shown always match this
            // collection.
            set
            {
                items = value;
                tagsAdvancedList.DataSource = items;
            }
        }

        /// <summary>
        /// Gets the results.
        /// </summary>
        /// <value>The results.</value>
        public List<RFIDTag> Results { get; private set; }


        /// <summary>
        /// Close dialog
        /// </summary>
        /// <returns>Return true if selection process is complet (close popup).</returns>
        public bool CloseDialog()
        {
            // The dialog closes with OK when single-value mode is on or there are at most one tag.
            // In that case Results becomes the items list itself. Otherwise the title changes to
            // ask for a choice, and the method returns false.
            if (status == RfidScanStatus.enabledSingleValue || items.Count <= 1)
            {
                Results = items;
                DialogResult = DialogResult.OK;
                return true;
            }
            else
            {
                TitleLabel.Text = "Zvolte kód";
                return false;
            }
        }

        public void ShowDialog(RfidScanStatus status)
        {
            // The status must be stored before ShowDialog blocks, because CloseDialog may run
            // while the dialog is open.
            this.status = status;
            ShowDialog();
        }

        private void tagsAdvancedList_DoubleClick(object sender, EventArgs e)
        {
            SelectionClose();
        }

        private void SelectionClose()
        {
            // Adds the selected tag to Results. Setting DialogResult ends the modal dialog; with no
            // row selected the dialog stays open.
            if (tagsAdvancedList.SelectedRow == null)
                return;
            // The row's bound RFIDTag is added to Results rather than replacing it.
            Results.Add(((BoundRow)tagsAdvancedList.SelectedRow).Data as RFIDTag);
            DialogResult = DialogResult.OK;
        }

        private void RfidScanDialog_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is on, so the form sees Enter before the list does, and Enter acts like a
            // double-click on the selected row.
            if (e.KeyChar == '\r')
            {
                SelectionClose();
            }
        }
    }
}
