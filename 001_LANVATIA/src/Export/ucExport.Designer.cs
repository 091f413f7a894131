namespace LANVATIA.Export {
    partial class ucExport {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.gbDetails = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lblBatchName = new System.Windows.Forms.Label();
            this.lblExportType = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblRequiredDays = new System.Windows.Forms.Label();
            this.lblWorkingDays = new System.Windows.Forms.Label();
            this.lblHoursRequired = new System.Windows.Forms.Label();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.lblCalendarDays = new System.Windows.Forms.Label();
            this.lblBatchNo = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblTitle1 = new System.Windows.Forms.Label();
            this.btnExportFile = new System.Windows.Forms.Button();
            this.btnBuild = new System.Windows.Forms.Button();
            this.cbBatches = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbToMinute = new System.Windows.Forms.ComboBox();
            this.cbToHour = new System.Windows.Forms.ComboBox();
            this.cbFromMinute = new System.Windows.Forms.ComboBox();
            this.cbFromHour = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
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
            this.gbDetails.SuspendLayout();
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
            // gbDetails
            // 
            this.gbDetails.Controls.Add(this.groupBox1);
            this.gbDetails.Controls.Add(this.btnExportFile);
            this.gbDetails.Controls.Add(this.btnBuild);
            this.gbDetails.Controls.Add(this.cbBatches);
            this.gbDetails.Controls.Add(this.label2);
            this.gbDetails.Controls.Add(this.cbToMinute);
            this.gbDetails.Controls.Add(this.cbToHour);
            this.gbDetails.Controls.Add(this.cbFromMinute);
            this.gbDetails.Controls.Add(this.cbFromHour);
            this.gbDetails.Controls.Add(this.label7);
            this.gbDetails.Controls.Add(this.label5);
            this.gbDetails.Controls.Add(this.label6);
            this.gbDetails.Controls.Add(this.label4);
            this.gbDetails.Controls.Add(this.dtpEnd);
            this.gbDetails.Controls.Add(this.label3);
            this.gbDetails.Controls.Add(this.label1);
            this.gbDetails.Controls.Add(this.dtpStart);
            this.gbDetails.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbDetails.Location = new System.Drawing.Point(0, 0);
            this.gbDetails.Name = "gbDetails";
            this.gbDetails.Size = new System.Drawing.Size(856, 117);
            this.gbDetails.TabIndex = 0;
            this.gbDetails.TabStop = false;
            this.gbDetails.Text = "Export Details";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.lblBatchName);
            this.groupBox1.Controls.Add(this.lblExportType);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.lblRequiredDays);
            this.groupBox1.Controls.Add(this.lblWorkingDays);
            this.groupBox1.Controls.Add(this.lblHoursRequired);
            this.groupBox1.Controls.Add(this.lblDepartment);
            this.groupBox1.Controls.Add(this.lblCalendarDays);
            this.groupBox1.Controls.Add(this.lblBatchNo);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.lblTitle1);
            this.groupBox1.Location = new System.Drawing.Point(295, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(558, 72);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Exporting:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(375, 47);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(84, 13);
            this.label11.TabIndex = 23;
            this.label11.Text = "Required Hours:";
            // 
            // lblBatchName
            // 
            this.lblBatchName.AutoSize = true;
            this.lblBatchName.Location = new System.Drawing.Point(81, 30);
            this.lblBatchName.Name = "lblBatchName";
            this.lblBatchName.Size = new System.Drawing.Size(10, 13);
            this.lblBatchName.TabIndex = 22;
            this.lblBatchName.Text = "-";
            // 
            // lblExportType
            // 
            this.lblExportType.AutoSize = true;
            this.lblExportType.Location = new System.Drawing.Point(81, 47);
            this.lblExportType.Name = "lblExportType";
            this.lblExportType.Size = new System.Drawing.Size(10, 13);
            this.lblExportType.TabIndex = 22;
            this.lblExportType.Text = "-";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 30);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(69, 13);
            this.label10.TabIndex = 22;
            this.label10.Text = "Batch Name:";
            // 
            // lblRequiredDays
            // 
            this.lblRequiredDays.AutoSize = true;
            this.lblRequiredDays.Location = new System.Drawing.Point(468, 47);
            this.lblRequiredDays.Name = "lblRequiredDays";
            this.lblRequiredDays.Size = new System.Drawing.Size(10, 13);
            this.lblRequiredDays.TabIndex = 22;
            this.lblRequiredDays.Text = "-";
            // 
            // lblWorkingDays
            // 
            this.lblWorkingDays.AutoSize = true;
            this.lblWorkingDays.Location = new System.Drawing.Point(468, 30);
            this.lblWorkingDays.Name = "lblWorkingDays";
            this.lblWorkingDays.Size = new System.Drawing.Size(10, 13);
            this.lblWorkingDays.TabIndex = 22;
            this.lblWorkingDays.Text = "-";
            // 
            // lblHoursRequired
            // 
            this.lblHoursRequired.AutoSize = true;
            this.lblHoursRequired.Location = new System.Drawing.Point(468, 12);
            this.lblHoursRequired.Name = "lblHoursRequired";
            this.lblHoursRequired.Size = new System.Drawing.Size(10, 13);
            this.lblHoursRequired.TabIndex = 22;
            this.lblHoursRequired.Text = "-";
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.Location = new System.Drawing.Point(260, 12);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(10, 13);
            this.lblDepartment.TabIndex = 22;
            this.lblDepartment.Text = "-";
            // 
            // lblCalendarDays
            // 
            this.lblCalendarDays.AutoSize = true;
            this.lblCalendarDays.Location = new System.Drawing.Point(260, 30);
            this.lblCalendarDays.Name = "lblCalendarDays";
            this.lblCalendarDays.Size = new System.Drawing.Size(10, 13);
            this.lblCalendarDays.TabIndex = 22;
            this.lblCalendarDays.Text = "-";
            // 
            // lblBatchNo
            // 
            this.lblBatchNo.AutoSize = true;
            this.lblBatchNo.Location = new System.Drawing.Point(81, 12);
            this.lblBatchNo.Name = "lblBatchNo";
            this.lblBatchNo.Size = new System.Drawing.Size(10, 13);
            this.lblBatchNo.TabIndex = 22;
            this.lblBatchNo.Text = "-";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 13);
            this.label9.TabIndex = 22;
            this.label9.Text = "Export Type:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(381, 30);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 13);
            this.label12.TabIndex = 22;
            this.label12.Text = "Working Days:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(374, 12);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(84, 13);
            this.label13.TabIndex = 22;
            this.label13.Text = "Hours Required:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(185, 12);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 13);
            this.label14.TabIndex = 22;
            this.label14.Text = "Department:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(171, 30);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 13);
            this.label8.TabIndex = 22;
            this.label8.Text = "Calendar Days:";
            // 
            // lblTitle1
            // 
            this.lblTitle1.AutoSize = true;
            this.lblTitle1.Location = new System.Drawing.Point(6, 12);
            this.lblTitle1.Name = "lblTitle1";
            this.lblTitle1.Size = new System.Drawing.Size(55, 13);
            this.lblTitle1.TabIndex = 22;
            this.lblTitle1.Text = "Batch No:";
            // 
            // btnExportFile
            // 
            this.btnExportFile.Location = new System.Drawing.Point(169, 78);
            this.btnExportFile.Name = "btnExportFile";
            this.btnExportFile.Size = new System.Drawing.Size(120, 23);
            this.btnExportFile.TabIndex = 24;
            this.btnExportFile.Text = "Export File";
            this.btnExportFile.UseVisualStyleBackColor = true;
            this.btnExportFile.Click += new System.EventHandler(this.btnExportFile_Click);
            // 
            // btnBuild
            // 
            this.btnBuild.Location = new System.Drawing.Point(22, 78);
            this.btnBuild.Name = "btnBuild";
            this.btnBuild.Size = new System.Drawing.Size(120, 23);
            this.btnBuild.TabIndex = 23;
            this.btnBuild.Text = "Preview Export";
            this.btnBuild.UseVisualStyleBackColor = true;
            this.btnBuild.Click += new System.EventHandler(this.btnBuild_Click);
            // 
            // cbBatches
            // 
            this.cbBatches.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBatches.FormattingEnabled = true;
            this.cbBatches.Location = new System.Drawing.Point(96, 51);
            this.cbBatches.Name = "cbBatches";
            this.cbBatches.Size = new System.Drawing.Size(193, 21);
            this.cbBatches.TabIndex = 22;
            this.cbBatches.SelectedIndexChanged += new System.EventHandler(this.cbBatches_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "Select Batch:";
            // 
            // cbToMinute
            // 
            this.cbToMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbToMinute.FormattingEnabled = true;
            this.cbToMinute.Location = new System.Drawing.Point(760, 18);
            this.cbToMinute.Name = "cbToMinute";
            this.cbToMinute.Size = new System.Drawing.Size(52, 21);
            this.cbToMinute.TabIndex = 13;
            // 
            // cbToHour
            // 
            this.cbToHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbToHour.FormattingEnabled = true;
            this.cbToHour.Location = new System.Drawing.Point(685, 19);
            this.cbToHour.Name = "cbToHour";
            this.cbToHour.Size = new System.Drawing.Size(52, 21);
            this.cbToHour.TabIndex = 14;
            // 
            // cbFromMinute
            // 
            this.cbFromMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFromMinute.FormattingEnabled = true;
            this.cbFromMinute.Location = new System.Drawing.Point(94, 19);
            this.cbFromMinute.Name = "cbFromMinute";
            this.cbFromMinute.Size = new System.Drawing.Size(52, 21);
            this.cbFromMinute.TabIndex = 15;
            // 
            // cbFromHour
            // 
            this.cbFromHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFromHour.FormattingEnabled = true;
            this.cbFromHour.Location = new System.Drawing.Point(22, 19);
            this.cbFromHour.Name = "cbFromHour";
            this.cbFromHour.Size = new System.Drawing.Size(52, 21);
            this.cbFromHour.TabIndex = 16;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(813, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 20);
            this.label7.TabIndex = 18;
            this.label7.Text = "mm";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label7.Visible = false;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(147, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 20);
            this.label5.TabIndex = 17;
            this.label5.Text = "mm";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.Visible = false;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(738, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(21, 20);
            this.label6.TabIndex = 19;
            this.label6.Text = "hh";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label6.Visible = false;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(75, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 20);
            this.label4.TabIndex = 20;
            this.label4.Text = "hh";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.Visible = false;
            // 
            // dtpEnd
            // 
            this.dtpEnd.Location = new System.Drawing.Point(464, 20);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(200, 20);
            this.dtpEnd.TabIndex = 12;
            this.dtpEnd.ValueChanged += new System.EventHandler(this.dtpEnd_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(147, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "or";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(418, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "to";
            // 
            // dtpStart
            // 
            this.dtpStart.Location = new System.Drawing.Point(186, 20);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(200, 20);
            this.dtpStart.TabIndex = 10;
            this.dtpStart.ValueChanged += new System.EventHandler(this.dtpStart_ValueChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 117);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(856, 443);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgvExport);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(848, 417);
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
            this.dgvExport.Size = new System.Drawing.Size(842, 411);
            this.dgvExport.TabIndex = 0;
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
            this.tabPage2.Size = new System.Drawing.Size(848, 417);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Print";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // gbLoading
            // 
            this.gbLoading.Controls.Add(this.label15);
            this.gbLoading.Controls.Add(this.pictureBox1);
            this.gbLoading.Location = new System.Drawing.Point(418, 6);
            this.gbLoading.Name = "gbLoading";
            this.gbLoading.Size = new System.Drawing.Size(217, 136);
            this.gbLoading.TabIndex = 11;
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
            this.pictureBox1.Image = global::LANVATIA.Properties.Resources.busy_book;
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
            this.ppcPreview.Location = new System.Drawing.Point(3, 55);
            this.ppcPreview.Name = "ppcPreview";
            this.ppcPreview.Size = new System.Drawing.Size(842, 359);
            this.ppcPreview.TabIndex = 10;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(730, 20);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(112, 23);
            this.btnPrint.TabIndex = 9;
            this.btnPrint.Text = "Print Report ->";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnUpdateReport
            // 
            this.btnUpdateReport.Location = new System.Drawing.Point(608, 20);
            this.btnUpdateReport.Name = "btnUpdateReport";
            this.btnUpdateReport.Size = new System.Drawing.Size(112, 23);
            this.btnUpdateReport.TabIndex = 8;
            this.btnUpdateReport.Text = "Preview Report ->";
            this.btnUpdateReport.UseVisualStyleBackColor = true;
            this.btnUpdateReport.Click += new System.EventHandler(this.btnUpdateReport_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnPageNext);
            this.groupBox4.Controls.Add(this.btnPagePrevious);
            this.groupBox4.Controls.Add(this.lblCurrentPage);
            this.groupBox4.Location = new System.Drawing.Point(212, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(200, 43);
            this.groupBox4.TabIndex = 7;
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
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(200, 43);
            this.groupBox3.TabIndex = 6;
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
            // ucExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.gbDetails);
            this.Name = "ucExport";
            this.Size = new System.Drawing.Size(856, 560);
            this.gbDetails.ResumeLayout(false);
            this.gbDetails.PerformLayout();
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

        private System.Windows.Forms.GroupBox gbDetails;
        private System.Windows.Forms.ComboBox cbBatches;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbToMinute;
        private System.Windows.Forms.ComboBox cbToHour;
        private System.Windows.Forms.ComboBox cbFromMinute;
        private System.Windows.Forms.ComboBox cbFromHour;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dgvExport;
        private System.Windows.Forms.Button btnBuild;
        private System.Windows.Forms.Button btnExportFile;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblBatchName;
        private System.Windows.Forms.Label lblExportType;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblBatchNo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblTitle1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblRequiredDays;
        private System.Windows.Forms.Label lblWorkingDays;
        private System.Windows.Forms.Label lblCalendarDays;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblHoursRequired;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblDepartment;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblZoom;
        private System.Windows.Forms.Button btnZoomIn;
        private System.Windows.Forms.Button btnZoomOut;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnPageNext;
        private System.Windows.Forms.Button btnPagePrevious;
        private System.Windows.Forms.Label lblCurrentPage;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnUpdateReport;
        private System.Windows.Forms.PrintPreviewControl ppcPreview;
        private System.Windows.Forms.GroupBox gbLoading;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
