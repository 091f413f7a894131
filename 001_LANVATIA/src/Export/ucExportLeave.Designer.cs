namespace LANVATIA.Export
{
    partial class ucExportLeave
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
            this.grpExportDetails = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radSummary = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.btnBuild = new System.Windows.Forms.Button();
            this.radRecord = new System.Windows.Forms.RadioButton();
            this.btnExportFile = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cboRoundingTo = new System.Windows.Forms.ComboBox();
            this.cboRoundingFrom = new System.Windows.Forms.ComboBox();
            this.cboDataType = new System.Windows.Forms.ComboBox();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgvExport = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.gbLoading = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ppcPreview = new System.Windows.Forms.PrintPreviewControl();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnUpdateReport = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnPageNext = new System.Windows.Forms.Button();
            this.btnPagePrevious = new System.Windows.Forms.Button();
            this.lblCurrentPage = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblZoom = new System.Windows.Forms.Label();
            this.btnZoomIn = new System.Windows.Forms.Button();
            this.btnZoomOut = new System.Windows.Forms.Button();
            this.grpExportDetails.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExport)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.gbLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpExportDetails
            // 
            this.grpExportDetails.BackColor = System.Drawing.Color.White;
            this.grpExportDetails.Controls.Add(this.groupBox2);
            this.grpExportDetails.Controls.Add(this.groupBox1);
            this.grpExportDetails.Controls.Add(this.dtpEnd);
            this.grpExportDetails.Controls.Add(this.label1);
            this.grpExportDetails.Controls.Add(this.dtpStart);
            this.grpExportDetails.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpExportDetails.Location = new System.Drawing.Point(0, 0);
            this.grpExportDetails.Name = "grpExportDetails";
            this.grpExportDetails.Size = new System.Drawing.Size(862, 99);
            this.grpExportDetails.TabIndex = 0;
            this.grpExportDetails.TabStop = false;
            this.grpExportDetails.Text = "Export Details";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radSummary);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.btnBuild);
            this.groupBox2.Controls.Add(this.radRecord);
            this.groupBox2.Controls.Add(this.btnExportFile);
            this.groupBox2.Location = new System.Drawing.Point(12, 45);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(478, 47);
            this.groupBox2.TabIndex = 39;
            this.groupBox2.TabStop = false;
            // 
            // radSummary
            // 
            this.radSummary.AutoSize = true;
            this.radSummary.Location = new System.Drawing.Point(382, 19);
            this.radSummary.Name = "radSummary";
            this.radSummary.Size = new System.Drawing.Size(68, 17);
            this.radSummary.TabIndex = 37;
            this.radSummary.Text = "Summary";
            this.radSummary.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(133, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 13);
            this.label3.TabIndex = 32;
            this.label3.Text = "or";
            // 
            // btnBuild
            // 
            this.btnBuild.Location = new System.Drawing.Point(8, 13);
            this.btnBuild.Name = "btnBuild";
            this.btnBuild.Size = new System.Drawing.Size(120, 23);
            this.btnBuild.TabIndex = 35;
            this.btnBuild.Text = "Preview Export";
            this.btnBuild.UseVisualStyleBackColor = true;
            this.btnBuild.Click += new System.EventHandler(this.btnBuild_Click);
            // 
            // radRecord
            // 
            this.radRecord.AutoSize = true;
            this.radRecord.Checked = true;
            this.radRecord.Location = new System.Drawing.Point(281, 19);
            this.radRecord.Name = "radRecord";
            this.radRecord.Size = new System.Drawing.Size(95, 17);
            this.radRecord.TabIndex = 37;
            this.radRecord.TabStop = true;
            this.radRecord.Text = "Record Report";
            this.radRecord.UseVisualStyleBackColor = true;
            // 
            // btnExportFile
            // 
            this.btnExportFile.Location = new System.Drawing.Point(155, 13);
            this.btnExportFile.Name = "btnExportFile";
            this.btnExportFile.Size = new System.Drawing.Size(120, 23);
            this.btnExportFile.TabIndex = 36;
            this.btnExportFile.Text = "Export File";
            this.btnExportFile.UseVisualStyleBackColor = true;
            this.btnExportFile.Click += new System.EventHandler(this.btnExportFile_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.cboRoundingTo);
            this.groupBox1.Controls.Add(this.cboRoundingFrom);
            this.groupBox1.Controls.Add(this.cboDataType);
            this.groupBox1.Location = new System.Drawing.Point(508, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(244, 82);
            this.groupBox1.TabIndex = 38;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Data Type && Rounding";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(111, 56);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(16, 13);
            this.label12.TabIndex = 3;
            this.label12.Text = "to";
            // 
            // cboRoundingTo
            // 
            this.cboRoundingTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRoundingTo.FormattingEnabled = true;
            this.cboRoundingTo.Location = new System.Drawing.Point(133, 50);
            this.cboRoundingTo.Name = "cboRoundingTo";
            this.cboRoundingTo.Size = new System.Drawing.Size(92, 21);
            this.cboRoundingTo.TabIndex = 0;
            // 
            // cboRoundingFrom
            // 
            this.cboRoundingFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRoundingFrom.FormattingEnabled = true;
            this.cboRoundingFrom.Items.AddRange(new object[] {
            "Up",
            "Down",
            "Don't Round"});
            this.cboRoundingFrom.Location = new System.Drawing.Point(18, 50);
            this.cboRoundingFrom.Name = "cboRoundingFrom";
            this.cboRoundingFrom.Size = new System.Drawing.Size(87, 21);
            this.cboRoundingFrom.TabIndex = 0;
            // 
            // cboDataType
            // 
            this.cboDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataType.FormattingEnabled = true;
            this.cboDataType.Location = new System.Drawing.Point(18, 19);
            this.cboDataType.Name = "cboDataType";
            this.cboDataType.Size = new System.Drawing.Size(207, 21);
            this.cboDataType.TabIndex = 0;
            this.cboDataType.SelectedIndexChanged += new System.EventHandler(this.cboDataType_SelectedIndexChanged);
            // 
            // dtpEnd
            // 
            this.dtpEnd.Location = new System.Drawing.Point(290, 19);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(200, 20);
            this.dtpEnd.TabIndex = 23;
            this.dtpEnd.ValueChanged += new System.EventHandler(this.dtpEnd_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(244, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "to";
            // 
            // dtpStart
            // 
            this.dtpStart.Location = new System.Drawing.Point(12, 19);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(200, 20);
            this.dtpStart.TabIndex = 21;
            this.dtpStart.ValueChanged += new System.EventHandler(this.dtpStart_ValueChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 99);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(862, 438);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgvExport);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(854, 412);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Export";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dgvExport
            // 
            this.dgvExport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvExport.Location = new System.Drawing.Point(3, 3);
            this.dgvExport.Name = "dgvExport";
            this.dgvExport.Size = new System.Drawing.Size(848, 406);
            this.dgvExport.TabIndex = 1;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.gbLoading);
            this.tabPage2.Controls.Add(this.ppcPreview);
            this.tabPage2.Controls.Add(this.btnPrint);
            this.tabPage2.Controls.Add(this.btnUpdateReport);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(854, 412);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Print";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // gbLoading
            // 
            this.gbLoading.Controls.Add(this.label15);
            this.gbLoading.Controls.Add(this.pictureBox1);
            this.gbLoading.Location = new System.Drawing.Point(427, 2);
            this.gbLoading.Name = "gbLoading";
            this.gbLoading.Size = new System.Drawing.Size(217, 136);
            this.gbLoading.TabIndex = 17;
            this.gbLoading.TabStop = false;
            this.gbLoading.Text = "Building Report";
            this.gbLoading.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(61, 109);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(98, 13);
            this.label15.TabIndex = 1;
            this.label15.Text = "Please be patient...";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = LANVATIA.Properties.Resources.busy_book;
            this.pictureBox1.Location = new System.Drawing.Point(68, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(86, 78);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // ppcPreview
            // 
            this.ppcPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ppcPreview.Location = new System.Drawing.Point(6, 48);
            this.ppcPreview.Name = "ppcPreview";
            this.ppcPreview.Size = new System.Drawing.Size(845, 320);
            this.ppcPreview.TabIndex = 16;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(730, 16);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(112, 23);
            this.btnPrint.TabIndex = 15;
            this.btnPrint.Text = "Print Report ->";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnUpdateReport
            // 
            this.btnUpdateReport.Location = new System.Drawing.Point(608, 16);
            this.btnUpdateReport.Name = "btnUpdateReport";
            this.btnUpdateReport.Size = new System.Drawing.Size(112, 23);
            this.btnUpdateReport.TabIndex = 14;
            this.btnUpdateReport.Text = "Preview Report ->";
            this.btnUpdateReport.UseVisualStyleBackColor = true;
            this.btnUpdateReport.Click += new System.EventHandler(this.btnUpdateReport_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnPageNext);
            this.groupBox4.Controls.Add(this.btnPagePrevious);
            this.groupBox4.Controls.Add(this.lblCurrentPage);
            this.groupBox4.Location = new System.Drawing.Point(212, 2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(200, 43);
            this.groupBox4.TabIndex = 13;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Pages";
            // 
            // btnPageNext
            // 
            this.btnPageNext.Location = new System.Drawing.Point(147, 14);
            this.btnPageNext.Name = "btnPageNext";
            this.btnPageNext.Size = new System.Drawing.Size(36, 23);
            this.btnPageNext.TabIndex = 4;
            this.btnPageNext.Text = ">";
            this.btnPageNext.UseVisualStyleBackColor = true;
            this.btnPageNext.Click += new System.EventHandler(this.btnPageNext_Click_1);
            // 
            // btnPagePrevious
            // 
            this.btnPagePrevious.Location = new System.Drawing.Point(13, 14);
            this.btnPagePrevious.Name = "btnPagePrevious";
            this.btnPagePrevious.Size = new System.Drawing.Size(36, 23);
            this.btnPagePrevious.TabIndex = 3;
            this.btnPagePrevious.Text = "<";
            this.btnPagePrevious.UseVisualStyleBackColor = true;
            this.btnPagePrevious.Click += new System.EventHandler(this.btnPagePrevious_Click_1);
            // 
            // lblCurrentPage
            // 
            this.lblCurrentPage.Location = new System.Drawing.Point(55, 16);
            this.lblCurrentPage.Name = "lblCurrentPage";
            this.lblCurrentPage.Size = new System.Drawing.Size(86, 18);
            this.lblCurrentPage.TabIndex = 1;
            this.lblCurrentPage.Text = "- of -";
            this.lblCurrentPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblZoom);
            this.groupBox3.Controls.Add(this.btnZoomIn);
            this.groupBox3.Controls.Add(this.btnZoomOut);
            this.groupBox3.Location = new System.Drawing.Point(6, 2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(200, 43);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Zoom";
            // 
            // lblZoom
            // 
            this.lblZoom.Location = new System.Drawing.Point(49, 20);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(36, 18);
            this.lblZoom.TabIndex = 6;
            this.lblZoom.Text = "100%";
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.Location = new System.Drawing.Point(90, 15);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(36, 23);
            this.btnZoomIn.TabIndex = 2;
            this.btnZoomIn.Text = "+";
            this.btnZoomIn.UseVisualStyleBackColor = true;
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click_1);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.Location = new System.Drawing.Point(6, 15);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(36, 23);
            this.btnZoomOut.TabIndex = 0;
            this.btnZoomOut.Text = "-";
            this.btnZoomOut.UseVisualStyleBackColor = true;
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click_1);
            // 
            // ucExportLeave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.grpExportDetails);
            this.Name = "ucExportLeave";
            this.Size = new System.Drawing.Size(862, 537);
            this.grpExportDetails.ResumeLayout(false);
            this.grpExportDetails.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvExport)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.gbLoading.ResumeLayout(false);
            this.gbLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpExportDetails;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Button btnExportFile;
        private System.Windows.Forms.Button btnBuild;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView dgvExport;
        private System.Windows.Forms.GroupBox gbLoading;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PrintPreviewControl ppcPreview;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnUpdateReport;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnPageNext;
        private System.Windows.Forms.Button btnPagePrevious;
        private System.Windows.Forms.Label lblCurrentPage;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblZoom;
        private System.Windows.Forms.Button btnZoomIn;
        private System.Windows.Forms.Button btnZoomOut;
        private System.Windows.Forms.RadioButton radSummary;
        private System.Windows.Forms.RadioButton radRecord;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cboRoundingTo;
        private System.Windows.Forms.ComboBox cboRoundingFrom;
        private System.Windows.Forms.ComboBox cboDataType;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
