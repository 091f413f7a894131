namespace LANVATIA.Export
{
    partial class ucExportBatches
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbExportBatches = new System.Windows.Forms.ListBox();
            this.btnNewExportBatch = new System.Windows.Forms.Button();
            this.gbExportBatchDetails = new System.Windows.Forms.GroupBox();
            this.tcExportBatch = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnDeleteBatch = new System.Windows.Forms.Button();
            this.label31 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cbExportBatchType = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtBatchName = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtMinCompanyLength = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtMultiplyNumbersBy = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbExportTypeDelimeted = new System.Windows.Forms.RadioButton();
            this.rbExportTypeFixed = new System.Windows.Forms.RadioButton();
            this.txtExprotTypeDelimeted = new System.Windows.Forms.TextBox();
            this.cbCompanyNo = new System.Windows.Forms.ComboBox();
            this.txtBatchNo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.btnCancelDepartments = new System.Windows.Forms.Button();
            this.btnSaveDepartments = new System.Windows.Forms.Button();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.cblDepartments = new System.Windows.Forms.CheckedListBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.gbBatchColumn = new System.Windows.Forms.GroupBox();
            this.btnSelectColumnByRates = new System.Windows.Forms.Button();
            this.cbRates = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.btnDeleteBatchColumn = new System.Windows.Forms.Button();
            this.btnSaveBatchColumn = new System.Windows.Forms.Button();
            this.btnCancelBatchColumn = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.panBonusTime = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtBonusMinutes = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtBonusHours = new System.Windows.Forms.TextBox();
            this.cbFromHour = new System.Windows.Forms.ComboBox();
            this.llClearList = new System.Windows.Forms.LinkLabel();
            this.cbFromMinute = new System.Windows.Forms.ComboBox();
            this.btnBrowseSpecial = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.llViweSpecials = new System.Windows.Forms.LinkLabel();
            this.label24 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.cbWednesday = new System.Windows.Forms.CheckBox();
            this.cbToHour = new System.Windows.Forms.ComboBox();
            this.cbTuesday = new System.Windows.Forms.CheckBox();
            this.cbToMinute = new System.Windows.Forms.ComboBox();
            this.cbSunday = new System.Windows.Forms.CheckBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cbSaturday = new System.Windows.Forms.CheckBox();
            this.label33 = new System.Windows.Forms.Label();
            this.cbFriday = new System.Windows.Forms.CheckBox();
            this.label34 = new System.Windows.Forms.Label();
            this.cbThursday = new System.Windows.Forms.CheckBox();
            this.label35 = new System.Windows.Forms.Label();
            this.cbMonday = new System.Windows.Forms.CheckBox();
            this.label36 = new System.Windows.Forms.Label();
            this.cbEnableBonusTime = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtExceptionTimeGreaterThanSecondlyBy = new System.Windows.Forms.TextBox();
            this.txtExceptionTimeGreaterThanFirstBy = new System.Windows.Forms.TextBox();
            this.txtExceptionTimeGreaterThanFirst = new System.Windows.Forms.TextBox();
            this.txtExceptionTimeSmallerThanValue = new System.Windows.Forms.TextBox();
            this.txtExceptionTimeGreaterThan = new System.Windows.Forms.TextBox();
            this.txtExceptionTimeSmallerThan = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cbExportDataTypeRoundingValue = new System.Windows.Forms.ComboBox();
            this.cbExportDataTypeRounding = new System.Windows.Forms.ComboBox();
            this.cbExportDataType = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtColumnHeading = new System.Windows.Forms.TextBox();
            this.txtColumnName = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblColumnHeading = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panShiftSelection = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnNewBatchColumn = new System.Windows.Forms.Button();
            this.lbExportBatchColumn = new System.Windows.Forms.ListBox();
            this.ofdBrowseFile = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1.SuspendLayout();
            this.gbExportBatchDetails.SuspendLayout();
            this.tcExportBatch.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.gbBatchColumn.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.panBonusTime.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbExportBatches);
            this.groupBox1.Controls.Add(this.btnNewExportBatch);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(118, 676);
            this.groupBox1.TabIndex = 98;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Export Batches";
            // 
            // lbExportBatches
            // 
            this.lbExportBatches.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbExportBatches.FormattingEnabled = true;
            this.lbExportBatches.Location = new System.Drawing.Point(3, 39);
            this.lbExportBatches.Name = "lbExportBatches";
            this.lbExportBatches.Size = new System.Drawing.Size(112, 634);
            this.lbExportBatches.TabIndex = 100;
            this.lbExportBatches.SelectedIndexChanged += new System.EventHandler(this.lbExportBatches_SelectedIndexChanged);
            // 
            // btnNewExportBatch
            // 
            this.btnNewExportBatch.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnNewExportBatch.Location = new System.Drawing.Point(3, 16);
            this.btnNewExportBatch.Name = "btnNewExportBatch";
            this.btnNewExportBatch.Size = new System.Drawing.Size(112, 23);
            this.btnNewExportBatch.TabIndex = 99;
            this.btnNewExportBatch.Text = "New Export Batch";
            this.btnNewExportBatch.UseVisualStyleBackColor = true;
            this.btnNewExportBatch.Click += new System.EventHandler(this.btnNewExportBatch_Click);
            // 
            // gbExportBatchDetails
            // 
            this.gbExportBatchDetails.Controls.Add(this.tcExportBatch);
            this.gbExportBatchDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbExportBatchDetails.Location = new System.Drawing.Point(118, 0);
            this.gbExportBatchDetails.Name = "gbExportBatchDetails";
            this.gbExportBatchDetails.Size = new System.Drawing.Size(885, 676);
            this.gbExportBatchDetails.TabIndex = 1;
            this.gbExportBatchDetails.TabStop = false;
            this.gbExportBatchDetails.Text = "Export Batch Details";
            this.gbExportBatchDetails.Visible = false;
            // 
            // tcExportBatch
            // 
            this.tcExportBatch.Controls.Add(this.tabPage1);
            this.tcExportBatch.Controls.Add(this.tabPage3);
            this.tcExportBatch.Controls.Add(this.tabPage2);
            this.tcExportBatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcExportBatch.Location = new System.Drawing.Point(3, 16);
            this.tcExportBatch.Name = "tcExportBatch";
            this.tcExportBatch.SelectedIndex = 0;
            this.tcExportBatch.Size = new System.Drawing.Size(879, 657);
            this.tcExportBatch.TabIndex = 49;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnDeleteBatch);
            this.tabPage1.Controls.Add(this.label31);
            this.tabPage1.Controls.Add(this.btnCancel);
            this.tabPage1.Controls.Add(this.cbExportBatchType);
            this.tabPage1.Controls.Add(this.btnSave);
            this.tabPage1.Controls.Add(this.txtBatchName);
            this.tabPage1.Controls.Add(this.label30);
            this.tabPage1.Controls.Add(this.txtMinCompanyLength);
            this.tabPage1.Controls.Add(this.label28);
            this.tabPage1.Controls.Add(this.txtMultiplyNumbersBy);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.cbCompanyNo);
            this.tabPage1.Controls.Add(this.txtBatchNo);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(871, 631);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Export Batch Details";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnDeleteBatch
            // 
            this.btnDeleteBatch.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.btnDeleteBatch.ForeColor = System.Drawing.Color.White;
            this.btnDeleteBatch.Location = new System.Drawing.Point(10, 564);
            this.btnDeleteBatch.Name = "btnDeleteBatch";
            this.btnDeleteBatch.Size = new System.Drawing.Size(132, 23);
            this.btnDeleteBatch.TabIndex = 52;
            this.btnDeleteBatch.Text = "Delete Batch";
            this.btnDeleteBatch.UseVisualStyleBackColor = false;
            this.btnDeleteBatch.Click += new System.EventHandler(this.btnDeleteBatch_Click);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(63, 115);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(67, 13);
            this.label31.TabIndex = 11;
            this.label31.Text = "Export Type:";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(384, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(147, 23);
            this.btnCancel.TabIndex = 50;
            this.btnCancel.Text = "Cancel Export Batch";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cbExportBatchType
            // 
            this.cbExportBatchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExportBatchType.FormattingEnabled = true;
            this.cbExportBatchType.Location = new System.Drawing.Point(138, 112);
            this.cbExportBatchType.Name = "cbExportBatchType";
            this.cbExportBatchType.Size = new System.Drawing.Size(129, 21);
            this.cbExportBatchType.TabIndex = 10;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(232, 200);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(146, 23);
            this.btnSave.TabIndex = 51;
            this.btnSave.Text = "Save && Next ->";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtBatchName
            // 
            this.txtBatchName.Location = new System.Drawing.Point(140, 36);
            this.txtBatchName.Name = "txtBatchName";
            this.txtBatchName.Size = new System.Drawing.Size(129, 20);
            this.txtBatchName.TabIndex = 9;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(65, 39);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(69, 13);
            this.label30.TabIndex = 8;
            this.label30.Text = "Batch Name:";
            // 
            // txtMinCompanyLength
            // 
            this.txtMinCompanyLength.Location = new System.Drawing.Point(139, 87);
            this.txtMinCompanyLength.Name = "txtMinCompanyLength";
            this.txtMinCompanyLength.Size = new System.Drawing.Size(53, 20);
            this.txtMinCompanyLength.TabIndex = 7;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(7, 90);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(127, 13);
            this.label28.TabIndex = 6;
            this.label28.Text = "Min Company No Length:";
            // 
            // txtMultiplyNumbersBy
            // 
            this.txtMultiplyNumbersBy.Location = new System.Drawing.Point(139, 137);
            this.txtMultiplyNumbersBy.Name = "txtMultiplyNumbersBy";
            this.txtMultiplyNumbersBy.Size = new System.Drawing.Size(52, 20);
            this.txtMultiplyNumbersBy.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 140);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Multiply All Numbers By:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbExportTypeDelimeted);
            this.groupBox3.Controls.Add(this.rbExportTypeFixed);
            this.groupBox3.Controls.Add(this.txtExprotTypeDelimeted);
            this.groupBox3.Location = new System.Drawing.Point(138, 156);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(340, 38);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            // 
            // rbExportTypeDelimeted
            // 
            this.rbExportTypeDelimeted.AutoSize = true;
            this.rbExportTypeDelimeted.Location = new System.Drawing.Point(93, 13);
            this.rbExportTypeDelimeted.Name = "rbExportTypeDelimeted";
            this.rbExportTypeDelimeted.Size = new System.Drawing.Size(100, 17);
            this.rbExportTypeDelimeted.TabIndex = 7;
            this.rbExportTypeDelimeted.Text = "Delimeted, with:";
            this.rbExportTypeDelimeted.UseVisualStyleBackColor = true;
            this.rbExportTypeDelimeted.CheckedChanged += new System.EventHandler(this.rbExportTypeDelimeted_CheckedChanged);
            // 
            // rbExportTypeFixed
            // 
            this.rbExportTypeFixed.AutoSize = true;
            this.rbExportTypeFixed.Checked = true;
            this.rbExportTypeFixed.Location = new System.Drawing.Point(6, 13);
            this.rbExportTypeFixed.Name = "rbExportTypeFixed";
            this.rbExportTypeFixed.Size = new System.Drawing.Size(81, 17);
            this.rbExportTypeFixed.TabIndex = 6;
            this.rbExportTypeFixed.TabStop = true;
            this.rbExportTypeFixed.Text = "Fixed Width";
            this.rbExportTypeFixed.UseVisualStyleBackColor = true;
            this.rbExportTypeFixed.CheckedChanged += new System.EventHandler(this.rbExportTypeFixed_CheckedChanged);
            // 
            // txtExprotTypeDelimeted
            // 
            this.txtExprotTypeDelimeted.Enabled = false;
            this.txtExprotTypeDelimeted.Location = new System.Drawing.Point(199, 12);
            this.txtExprotTypeDelimeted.Name = "txtExprotTypeDelimeted";
            this.txtExprotTypeDelimeted.Size = new System.Drawing.Size(52, 20);
            this.txtExprotTypeDelimeted.TabIndex = 8;
            // 
            // cbCompanyNo
            // 
            this.cbCompanyNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCompanyNo.FormattingEnabled = true;
            this.cbCompanyNo.Location = new System.Drawing.Point(140, 61);
            this.cbCompanyNo.Name = "cbCompanyNo";
            this.cbCompanyNo.Size = new System.Drawing.Size(129, 21);
            this.cbCompanyNo.TabIndex = 2;
            // 
            // txtBatchNo
            // 
            this.txtBatchNo.Location = new System.Drawing.Point(140, 11);
            this.txtBatchNo.Name = "txtBatchNo";
            this.txtBatchNo.Size = new System.Drawing.Size(52, 20);
            this.txtBatchNo.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(66, 171);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Export Type:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(63, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Company No:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(198, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "(a-z, A-Z, 0-9)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(79, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Batch No:";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.btnCancelDepartments);
            this.tabPage3.Controls.Add(this.btnSaveDepartments);
            this.tabPage3.Controls.Add(this.btnClearAll);
            this.tabPage3.Controls.Add(this.btnSelectAll);
            this.tabPage3.Controls.Add(this.cblDepartments);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(871, 631);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Departments";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // btnCancelDepartments
            // 
            this.btnCancelDepartments.Location = new System.Drawing.Point(718, 583);
            this.btnCancelDepartments.Name = "btnCancelDepartments";
            this.btnCancelDepartments.Size = new System.Drawing.Size(140, 23);
            this.btnCancelDepartments.TabIndex = 3;
            this.btnCancelDepartments.Text = "Cancel";
            this.btnCancelDepartments.UseVisualStyleBackColor = true;
            this.btnCancelDepartments.Click += new System.EventHandler(this.btnCancelDepartments_Click);
            // 
            // btnSaveDepartments
            // 
            this.btnSaveDepartments.Location = new System.Drawing.Point(573, 583);
            this.btnSaveDepartments.Name = "btnSaveDepartments";
            this.btnSaveDepartments.Size = new System.Drawing.Size(140, 23);
            this.btnSaveDepartments.TabIndex = 2;
            this.btnSaveDepartments.Text = "Save && Next ->";
            this.btnSaveDepartments.UseVisualStyleBackColor = true;
            this.btnSaveDepartments.Click += new System.EventHandler(this.btnSaveDepartments_Click);
            // 
            // btnClearAll
            // 
            this.btnClearAll.Location = new System.Drawing.Point(134, 3);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(125, 23);
            this.btnClearAll.TabIndex = 1;
            this.btnClearAll.Text = "Clear";
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(3, 3);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(125, 23);
            this.btnSelectAll.TabIndex = 1;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // cblDepartments
            // 
            this.cblDepartments.CheckOnClick = true;
            this.cblDepartments.FormattingEnabled = true;
            this.cblDepartments.Location = new System.Drawing.Point(3, 33);
            this.cblDepartments.Name = "cblDepartments";
            this.cblDepartments.Size = new System.Drawing.Size(855, 544);
            this.cblDepartments.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.gbBatchColumn);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(871, 631);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Batch Columns";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // gbBatchColumn
            // 
            this.gbBatchColumn.Controls.Add(this.btnSelectColumnByRates);
            this.gbBatchColumn.Controls.Add(this.cbRates);
            this.gbBatchColumn.Controls.Add(this.label32);
            this.gbBatchColumn.Controls.Add(this.btnDeleteBatchColumn);
            this.gbBatchColumn.Controls.Add(this.btnSaveBatchColumn);
            this.gbBatchColumn.Controls.Add(this.btnCancelBatchColumn);
            this.gbBatchColumn.Controls.Add(this.groupBox8);
            this.gbBatchColumn.Controls.Add(this.groupBox7);
            this.gbBatchColumn.Controls.Add(this.groupBox6);
            this.gbBatchColumn.Controls.Add(this.txtColumnHeading);
            this.gbBatchColumn.Controls.Add(this.txtColumnName);
            this.gbBatchColumn.Controls.Add(this.label29);
            this.gbBatchColumn.Controls.Add(this.label9);
            this.gbBatchColumn.Controls.Add(this.label8);
            this.gbBatchColumn.Controls.Add(this.lblColumnHeading);
            this.gbBatchColumn.Controls.Add(this.label7);
            this.gbBatchColumn.Controls.Add(this.panShiftSelection);
            this.gbBatchColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbBatchColumn.Location = new System.Drawing.Point(179, 3);
            this.gbBatchColumn.Name = "gbBatchColumn";
            this.gbBatchColumn.Size = new System.Drawing.Size(689, 625);
            this.gbBatchColumn.TabIndex = 3;
            this.gbBatchColumn.TabStop = false;
            this.gbBatchColumn.Visible = false;
            // 
            // btnSelectColumnByRates
            // 
            this.btnSelectColumnByRates.Location = new System.Drawing.Point(204, 108);
            this.btnSelectColumnByRates.Name = "btnSelectColumnByRates";
            this.btnSelectColumnByRates.Size = new System.Drawing.Size(75, 23);
            this.btnSelectColumnByRates.TabIndex = 31;
            this.btnSelectColumnByRates.Text = "Select";
            this.btnSelectColumnByRates.UseVisualStyleBackColor = true;
            this.btnSelectColumnByRates.Visible = false;
            this.btnSelectColumnByRates.Click += new System.EventHandler(this.btnSelectColumnByRates_Click);
            // 
            // cbRates
            // 
            this.cbRates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRates.FormattingEnabled = true;
            this.cbRates.Items.AddRange(new object[] {
            "1.0",
            "1.5",
            "2.0"});
            this.cbRates.Location = new System.Drawing.Point(143, 110);
            this.cbRates.Name = "cbRates";
            this.cbRates.Size = new System.Drawing.Size(55, 21);
            this.cbRates.TabIndex = 30;
            this.cbRates.Visible = false;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(8, 113);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(129, 13);
            this.label32.TabIndex = 29;
            this.label32.Text = "Select All With A Rate Of:";
            this.label32.Visible = false;
            // 
            // btnDeleteBatchColumn
            // 
            this.btnDeleteBatchColumn.Location = new System.Drawing.Point(6, 564);
            this.btnDeleteBatchColumn.Name = "btnDeleteBatchColumn";
            this.btnDeleteBatchColumn.Size = new System.Drawing.Size(126, 23);
            this.btnDeleteBatchColumn.TabIndex = 9;
            this.btnDeleteBatchColumn.Text = "Delete Batch Column";
            this.btnDeleteBatchColumn.UseVisualStyleBackColor = true;
            this.btnDeleteBatchColumn.Click += new System.EventHandler(this.btnDeleteBatchColumn_Click);
            // 
            // btnSaveBatchColumn
            // 
            this.btnSaveBatchColumn.Location = new System.Drawing.Point(387, 564);
            this.btnSaveBatchColumn.Name = "btnSaveBatchColumn";
            this.btnSaveBatchColumn.Size = new System.Drawing.Size(147, 23);
            this.btnSaveBatchColumn.TabIndex = 27;
            this.btnSaveBatchColumn.Text = "Save Batch Column";
            this.btnSaveBatchColumn.UseVisualStyleBackColor = true;
            this.btnSaveBatchColumn.Click += new System.EventHandler(this.btnSaveBatchColumn_Click);
            // 
            // btnCancelBatchColumn
            // 
            this.btnCancelBatchColumn.Location = new System.Drawing.Point(539, 564);
            this.btnCancelBatchColumn.Name = "btnCancelBatchColumn";
            this.btnCancelBatchColumn.Size = new System.Drawing.Size(147, 23);
            this.btnCancelBatchColumn.TabIndex = 28;
            this.btnCancelBatchColumn.Text = "Cancel Batch Column";
            this.btnCancelBatchColumn.UseVisualStyleBackColor = true;
            this.btnCancelBatchColumn.Click += new System.EventHandler(this.btnCancelBatchColumn_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.panBonusTime);
            this.groupBox8.Controls.Add(this.cbEnableBonusTime);
            this.groupBox8.Location = new System.Drawing.Point(352, 232);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(334, 325);
            this.groupBox8.TabIndex = 14;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Bonus Time";
            // 
            // panBonusTime
            // 
            this.panBonusTime.Controls.Add(this.label20);
            this.panBonusTime.Controls.Add(this.label23);
            this.panBonusTime.Controls.Add(this.txtBonusMinutes);
            this.panBonusTime.Controls.Add(this.label22);
            this.panBonusTime.Controls.Add(this.txtBonusHours);
            this.panBonusTime.Controls.Add(this.cbFromHour);
            this.panBonusTime.Controls.Add(this.llClearList);
            this.panBonusTime.Controls.Add(this.cbFromMinute);
            this.panBonusTime.Controls.Add(this.btnBrowseSpecial);
            this.panBonusTime.Controls.Add(this.label25);
            this.panBonusTime.Controls.Add(this.llViweSpecials);
            this.panBonusTime.Controls.Add(this.label24);
            this.panBonusTime.Controls.Add(this.label27);
            this.panBonusTime.Controls.Add(this.label21);
            this.panBonusTime.Controls.Add(this.cbWednesday);
            this.panBonusTime.Controls.Add(this.cbToHour);
            this.panBonusTime.Controls.Add(this.cbTuesday);
            this.panBonusTime.Controls.Add(this.cbToMinute);
            this.panBonusTime.Controls.Add(this.cbSunday);
            this.panBonusTime.Controls.Add(this.label26);
            this.panBonusTime.Controls.Add(this.cbSaturday);
            this.panBonusTime.Controls.Add(this.label33);
            this.panBonusTime.Controls.Add(this.cbFriday);
            this.panBonusTime.Controls.Add(this.label34);
            this.panBonusTime.Controls.Add(this.cbThursday);
            this.panBonusTime.Controls.Add(this.label35);
            this.panBonusTime.Controls.Add(this.cbMonday);
            this.panBonusTime.Controls.Add(this.label36);
            this.panBonusTime.Location = new System.Drawing.Point(6, 42);
            this.panBonusTime.Name = "panBonusTime";
            this.panBonusTime.Size = new System.Drawing.Size(325, 277);
            this.panBonusTime.TabIndex = 30;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(4, 4);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(30, 13);
            this.label20.TabIndex = 2;
            this.label20.Text = "From";
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.White;
            this.label23.Location = new System.Drawing.Point(58, 22);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(21, 20);
            this.label23.TabIndex = 12;
            this.label23.Text = "hh";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label23.Visible = false;
            // 
            // txtBonusMinutes
            // 
            this.txtBonusMinutes.Location = new System.Drawing.Point(127, 48);
            this.txtBonusMinutes.Name = "txtBonusMinutes";
            this.txtBonusMinutes.Size = new System.Drawing.Size(41, 20);
            this.txtBonusMinutes.TabIndex = 28;
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.White;
            this.label22.Location = new System.Drawing.Point(130, 21);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(28, 20);
            this.label22.TabIndex = 13;
            this.label22.Text = "mm";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label22.Visible = false;
            // 
            // txtBonusHours
            // 
            this.txtBonusHours.Location = new System.Drawing.Point(31, 48);
            this.txtBonusHours.Name = "txtBonusHours";
            this.txtBonusHours.Size = new System.Drawing.Size(41, 20);
            this.txtBonusHours.TabIndex = 28;
            // 
            // cbFromHour
            // 
            this.cbFromHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFromHour.FormattingEnabled = true;
            this.cbFromHour.Location = new System.Drawing.Point(5, 20);
            this.cbFromHour.Name = "cbFromHour";
            this.cbFromHour.Size = new System.Drawing.Size(52, 21);
            this.cbFromHour.TabIndex = 14;
            // 
            // llClearList
            // 
            this.llClearList.AutoSize = true;
            this.llClearList.Location = new System.Drawing.Point(116, 256);
            this.llClearList.Name = "llClearList";
            this.llClearList.Size = new System.Drawing.Size(50, 13);
            this.llClearList.TabIndex = 27;
            this.llClearList.TabStop = true;
            this.llClearList.Text = "Clear List";
            this.llClearList.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llClearList_LinkClicked);
            // 
            // cbFromMinute
            // 
            this.cbFromMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFromMinute.FormattingEnabled = true;
            this.cbFromMinute.Location = new System.Drawing.Point(77, 20);
            this.cbFromMinute.Name = "cbFromMinute";
            this.cbFromMinute.Size = new System.Drawing.Size(52, 21);
            this.cbFromMinute.TabIndex = 15;
            // 
            // btnBrowseSpecial
            // 
            this.btnBrowseSpecial.Location = new System.Drawing.Point(180, 235);
            this.btnBrowseSpecial.Name = "btnBrowseSpecial";
            this.btnBrowseSpecial.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseSpecial.TabIndex = 26;
            this.btnBrowseSpecial.Text = "Browse";
            this.btnBrowseSpecial.UseVisualStyleBackColor = true;
            this.btnBrowseSpecial.Click += new System.EventHandler(this.btnBrowseSpecial_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(168, 4);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(20, 13);
            this.label25.TabIndex = 14;
            this.label25.Text = "To";
            // 
            // llViweSpecials
            // 
            this.llViweSpecials.AutoSize = true;
            this.llViweSpecials.Location = new System.Drawing.Point(116, 235);
            this.llViweSpecials.Name = "llViweSpecials";
            this.llViweSpecials.Size = new System.Drawing.Size(49, 13);
            this.llViweSpecials.TabIndex = 25;
            this.llViweSpecials.TabStop = true;
            this.llViweSpecials.Text = "View List";
            this.llViweSpecials.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llViweSpecials_LinkClicked);
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.White;
            this.label24.Location = new System.Drawing.Point(222, 22);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(21, 20);
            this.label24.TabIndex = 17;
            this.label24.Text = "hh";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label24.Visible = false;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(7, 235);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(103, 13);
            this.label27.TabIndex = 21;
            this.label27.Text = "Special (include) list:";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.White;
            this.label21.Location = new System.Drawing.Point(294, 21);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(28, 20);
            this.label21.TabIndex = 18;
            this.label21.Text = "mm";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label21.Visible = false;
            // 
            // cbWednesday
            // 
            this.cbWednesday.AutoSize = true;
            this.cbWednesday.Location = new System.Drawing.Point(76, 135);
            this.cbWednesday.Name = "cbWednesday";
            this.cbWednesday.Size = new System.Drawing.Size(83, 17);
            this.cbWednesday.TabIndex = 20;
            this.cbWednesday.Text = "Wednesday";
            this.cbWednesday.UseVisualStyleBackColor = true;
            // 
            // cbToHour
            // 
            this.cbToHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbToHour.FormattingEnabled = true;
            this.cbToHour.Location = new System.Drawing.Point(169, 20);
            this.cbToHour.Name = "cbToHour";
            this.cbToHour.Size = new System.Drawing.Size(52, 21);
            this.cbToHour.TabIndex = 16;
            // 
            // cbTuesday
            // 
            this.cbTuesday.AutoSize = true;
            this.cbTuesday.Location = new System.Drawing.Point(76, 117);
            this.cbTuesday.Name = "cbTuesday";
            this.cbTuesday.Size = new System.Drawing.Size(67, 17);
            this.cbTuesday.TabIndex = 19;
            this.cbTuesday.Text = "Tuesday";
            this.cbTuesday.UseVisualStyleBackColor = true;
            // 
            // cbToMinute
            // 
            this.cbToMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbToMinute.FormattingEnabled = true;
            this.cbToMinute.Location = new System.Drawing.Point(241, 20);
            this.cbToMinute.Name = "cbToMinute";
            this.cbToMinute.Size = new System.Drawing.Size(52, 21);
            this.cbToMinute.TabIndex = 17;
            // 
            // cbSunday
            // 
            this.cbSunday.AutoSize = true;
            this.cbSunday.Location = new System.Drawing.Point(76, 203);
            this.cbSunday.Name = "cbSunday";
            this.cbSunday.Size = new System.Drawing.Size(62, 17);
            this.cbSunday.TabIndex = 24;
            this.cbSunday.Text = "Sunday";
            this.cbSunday.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(5, 100);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(67, 13);
            this.label26.TabIndex = 19;
            this.label26.Text = "On the days:";
            // 
            // cbSaturday
            // 
            this.cbSaturday.AutoSize = true;
            this.cbSaturday.Location = new System.Drawing.Point(76, 186);
            this.cbSaturday.Name = "cbSaturday";
            this.cbSaturday.Size = new System.Drawing.Size(68, 17);
            this.cbSaturday.TabIndex = 23;
            this.cbSaturday.Text = "Saturday";
            this.cbSaturday.UseVisualStyleBackColor = true;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(6, 51);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(26, 13);
            this.label33.TabIndex = 19;
            this.label33.Text = "Add";
            // 
            // cbFriday
            // 
            this.cbFriday.AutoSize = true;
            this.cbFriday.Location = new System.Drawing.Point(76, 169);
            this.cbFriday.Name = "cbFriday";
            this.cbFriday.Size = new System.Drawing.Size(54, 17);
            this.cbFriday.TabIndex = 22;
            this.cbFriday.Text = "Friday";
            this.cbFriday.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(74, 51);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(57, 13);
            this.label34.TabIndex = 19;
            this.label34.Text = "hours and ";
            // 
            // cbThursday
            // 
            this.cbThursday.AutoSize = true;
            this.cbThursday.Location = new System.Drawing.Point(76, 152);
            this.cbThursday.Name = "cbThursday";
            this.cbThursday.Size = new System.Drawing.Size(70, 17);
            this.cbThursday.TabIndex = 21;
            this.cbThursday.Text = "Thursday";
            this.cbThursday.UseVisualStyleBackColor = true;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(169, 51);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(112, 13);
            this.label35.TabIndex = 19;
            this.label35.Text = "minutes of bonus time.";
            // 
            // cbMonday
            // 
            this.cbMonday.AutoSize = true;
            this.cbMonday.Location = new System.Drawing.Point(76, 100);
            this.cbMonday.Name = "cbMonday";
            this.cbMonday.Size = new System.Drawing.Size(69, 17);
            this.cbMonday.TabIndex = 18;
            this.cbMonday.Text = "Mondays";
            this.cbMonday.UseVisualStyleBackColor = true;
            // 
            // label36
            // 
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label36.Location = new System.Drawing.Point(12, 69);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(307, 28);
            this.label36.TabIndex = 19;
            this.label36.Text = "Leave both on 0 if the actual time clocked must be duplicated as bonus time.";
            // 
            // cbEnableBonusTime
            // 
            this.cbEnableBonusTime.AutoSize = true;
            this.cbEnableBonusTime.Location = new System.Drawing.Point(8, 19);
            this.cbEnableBonusTime.Name = "cbEnableBonusTime";
            this.cbEnableBonusTime.Size = new System.Drawing.Size(124, 17);
            this.cbEnableBonusTime.TabIndex = 29;
            this.cbEnableBonusTime.Text = "Bonus Time Enabled";
            this.cbEnableBonusTime.UseVisualStyleBackColor = true;
            this.cbEnableBonusTime.CheckedChanged += new System.EventHandler(this.cbEnableBonusTime_CheckedChanged);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label18);
            this.groupBox7.Controls.Add(this.txtExceptionTimeGreaterThanSecondlyBy);
            this.groupBox7.Controls.Add(this.txtExceptionTimeGreaterThanFirstBy);
            this.groupBox7.Controls.Add(this.txtExceptionTimeGreaterThanFirst);
            this.groupBox7.Controls.Add(this.txtExceptionTimeSmallerThanValue);
            this.groupBox7.Controls.Add(this.txtExceptionTimeGreaterThan);
            this.groupBox7.Controls.Add(this.txtExceptionTimeSmallerThan);
            this.groupBox7.Controls.Add(this.label17);
            this.groupBox7.Controls.Add(this.label16);
            this.groupBox7.Controls.Add(this.label14);
            this.groupBox7.Controls.Add(this.label15);
            this.groupBox7.Controls.Add(this.label19);
            this.groupBox7.Controls.Add(this.label13);
            this.groupBox7.Location = new System.Drawing.Point(352, 114);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(334, 116);
            this.groupBox7.TabIndex = 8;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Exception Time Settings";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(172, 93);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(71, 13);
            this.label18.TabIndex = 4;
            this.label18.Text = "and the rest x";
            // 
            // txtExceptionTimeGreaterThanSecondlyBy
            // 
            this.txtExceptionTimeGreaterThanSecondlyBy.Location = new System.Drawing.Point(244, 90);
            this.txtExceptionTimeGreaterThanSecondlyBy.Name = "txtExceptionTimeGreaterThanSecondlyBy";
            this.txtExceptionTimeGreaterThanSecondlyBy.Size = new System.Drawing.Size(47, 20);
            this.txtExceptionTimeGreaterThanSecondlyBy.TabIndex = 13;
            // 
            // txtExceptionTimeGreaterThanFirstBy
            // 
            this.txtExceptionTimeGreaterThanFirstBy.Location = new System.Drawing.Point(244, 65);
            this.txtExceptionTimeGreaterThanFirstBy.Name = "txtExceptionTimeGreaterThanFirstBy";
            this.txtExceptionTimeGreaterThanFirstBy.Size = new System.Drawing.Size(47, 20);
            this.txtExceptionTimeGreaterThanFirstBy.TabIndex = 12;
            // 
            // txtExceptionTimeGreaterThanFirst
            // 
            this.txtExceptionTimeGreaterThanFirst.Location = new System.Drawing.Point(183, 65);
            this.txtExceptionTimeGreaterThanFirst.Name = "txtExceptionTimeGreaterThanFirst";
            this.txtExceptionTimeGreaterThanFirst.Size = new System.Drawing.Size(47, 20);
            this.txtExceptionTimeGreaterThanFirst.TabIndex = 11;
            // 
            // txtExceptionTimeSmallerThanValue
            // 
            this.txtExceptionTimeSmallerThanValue.Location = new System.Drawing.Point(250, 39);
            this.txtExceptionTimeSmallerThanValue.Name = "txtExceptionTimeSmallerThanValue";
            this.txtExceptionTimeSmallerThanValue.Size = new System.Drawing.Size(47, 20);
            this.txtExceptionTimeSmallerThanValue.TabIndex = 9;
            // 
            // txtExceptionTimeGreaterThan
            // 
            this.txtExceptionTimeGreaterThan.Location = new System.Drawing.Point(92, 65);
            this.txtExceptionTimeGreaterThan.Name = "txtExceptionTimeGreaterThan";
            this.txtExceptionTimeGreaterThan.Size = new System.Drawing.Size(47, 20);
            this.txtExceptionTimeGreaterThan.TabIndex = 10;
            // 
            // txtExceptionTimeSmallerThan
            // 
            this.txtExceptionTimeSmallerThan.Location = new System.Drawing.Point(92, 39);
            this.txtExceptionTimeSmallerThan.Name = "txtExceptionTimeSmallerThan";
            this.txtExceptionTimeSmallerThan.Size = new System.Drawing.Size(47, 20);
            this.txtExceptionTimeSmallerThan.TabIndex = 8;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(231, 68);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(12, 13);
            this.label17.TabIndex = 2;
            this.label17.Text = "x";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(141, 68);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(41, 13);
            this.label16.TabIndex = 2;
            this.label16.Text = "multiply";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(141, 42);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(109, 13);
            this.label14.TabIndex = 2;
            this.label14.Text = "then set equal total to";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 68);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(84, 13);
            this.label15.TabIndex = 2;
            this.label15.Text = "Total shift time >";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(7, 20);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(16, 13);
            this.label19.TabIndex = 2;
            this.label19.Text = "If:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 42);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(84, 13);
            this.label13.TabIndex = 2;
            this.label13.Text = "Total shift time <";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.cbExportDataTypeRoundingValue);
            this.groupBox6.Controls.Add(this.cbExportDataTypeRounding);
            this.groupBox6.Controls.Add(this.cbExportDataType);
            this.groupBox6.Controls.Add(this.label12);
            this.groupBox6.Controls.Add(this.label11);
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Location = new System.Drawing.Point(352, 34);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(334, 78);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Data Type && Rounding";
            // 
            // cbExportDataTypeRoundingValue
            // 
            this.cbExportDataTypeRoundingValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExportDataTypeRoundingValue.FormattingEnabled = true;
            this.cbExportDataTypeRoundingValue.Location = new System.Drawing.Point(228, 47);
            this.cbExportDataTypeRoundingValue.Name = "cbExportDataTypeRoundingValue";
            this.cbExportDataTypeRoundingValue.Size = new System.Drawing.Size(100, 21);
            this.cbExportDataTypeRoundingValue.TabIndex = 7;
            // 
            // cbExportDataTypeRounding
            // 
            this.cbExportDataTypeRounding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExportDataTypeRounding.FormattingEnabled = true;
            this.cbExportDataTypeRounding.Location = new System.Drawing.Point(108, 47);
            this.cbExportDataTypeRounding.Name = "cbExportDataTypeRounding";
            this.cbExportDataTypeRounding.Size = new System.Drawing.Size(94, 21);
            this.cbExportDataTypeRounding.TabIndex = 6;
            this.cbExportDataTypeRounding.SelectedIndexChanged += new System.EventHandler(this.cbExportDataTypeRounding_SelectedIndexChanged);
            // 
            // cbExportDataType
            // 
            this.cbExportDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExportDataType.FormattingEnabled = true;
            this.cbExportDataType.Location = new System.Drawing.Point(108, 20);
            this.cbExportDataType.Name = "cbExportDataType";
            this.cbExportDataType.Size = new System.Drawing.Size(220, 21);
            this.cbExportDataType.TabIndex = 5;
            this.cbExportDataType.SelectedIndexChanged += new System.EventHandler(this.cbExportDataType_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(208, 50);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(16, 13);
            this.label12.TabIndex = 2;
            this.label12.Text = "to";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(46, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "Rounding:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(9, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(93, 13);
            this.label10.TabIndex = 2;
            this.label10.Text = "Export Data Type:";
            // 
            // txtColumnHeading
            // 
            this.txtColumnHeading.Location = new System.Drawing.Point(122, 68);
            this.txtColumnHeading.Name = "txtColumnHeading";
            this.txtColumnHeading.Size = new System.Drawing.Size(224, 20);
            this.txtColumnHeading.TabIndex = 4;
            // 
            // txtColumnName
            // 
            this.txtColumnName.Location = new System.Drawing.Point(122, 42);
            this.txtColumnName.Name = "txtColumnName";
            this.txtColumnName.Size = new System.Drawing.Size(224, 20);
            this.txtColumnName.TabIndex = 3;
            this.txtColumnName.TextChanged += new System.EventHandler(this.txtColumnName_TextChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(73, 92);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(42, 13);
            this.label29.TabIndex = 2;
            this.label29.Text = "Values:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(28, 71);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(88, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Column Heading:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(40, 45);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Column Name:";
            // 
            // lblColumnHeading
            // 
            this.lblColumnHeading.AutoSize = true;
            this.lblColumnHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColumnHeading.Location = new System.Drawing.Point(114, 15);
            this.lblColumnHeading.Name = "lblColumnHeading";
            this.lblColumnHeading.Size = new System.Drawing.Size(74, 15);
            this.lblColumnHeading.TabIndex = 1;
            this.lblColumnHeading.Text = "[COLUMN]";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(8, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 15);
            this.label7.TabIndex = 1;
            this.label7.Text = "Batch Column:";
            // 
            // panShiftSelection
            // 
            this.panShiftSelection.AutoScroll = true;
            this.panShiftSelection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panShiftSelection.Location = new System.Drawing.Point(6, 108);
            this.panShiftSelection.Name = "panShiftSelection";
            this.panShiftSelection.Size = new System.Drawing.Size(340, 450);
            this.panShiftSelection.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnMoveUp);
            this.groupBox4.Controls.Add(this.btnMoveDown);
            this.groupBox4.Controls.Add(this.btnNewBatchColumn);
            this.groupBox4.Controls.Add(this.lbExportBatchColumn);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox4.Location = new System.Drawing.Point(3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(176, 625);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Location = new System.Drawing.Point(8, 559);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(75, 23);
            this.btnMoveUp.TabIndex = 2;
            this.btnMoveUp.Text = "Move Up";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Location = new System.Drawing.Point(89, 559);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(75, 23);
            this.btnMoveDown.TabIndex = 2;
            this.btnMoveDown.Text = "Move Down";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnNewBatchColumn
            // 
            this.btnNewBatchColumn.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnNewBatchColumn.Location = new System.Drawing.Point(3, 16);
            this.btnNewBatchColumn.Name = "btnNewBatchColumn";
            this.btnNewBatchColumn.Size = new System.Drawing.Size(170, 23);
            this.btnNewBatchColumn.TabIndex = 0;
            this.btnNewBatchColumn.Text = "New Batch Column";
            this.btnNewBatchColumn.UseVisualStyleBackColor = true;
            this.btnNewBatchColumn.Click += new System.EventHandler(this.btnNewBatchColumn_Click);
            // 
            // lbExportBatchColumn
            // 
            this.lbExportBatchColumn.FormattingEnabled = true;
            this.lbExportBatchColumn.Location = new System.Drawing.Point(3, 42);
            this.lbExportBatchColumn.Name = "lbExportBatchColumn";
            this.lbExportBatchColumn.Size = new System.Drawing.Size(170, 511);
            this.lbExportBatchColumn.TabIndex = 1;
            this.lbExportBatchColumn.SelectedIndexChanged += new System.EventHandler(this.lbExportBatchColumn_SelectedIndexChanged_1);
            // 
            // ofdBrowseFile
            // 
            this.ofdBrowseFile.Filter = "txt files|*.txt";
            this.ofdBrowseFile.Title = "Select File";
            // 
            // ucExportBatches
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.gbExportBatchDetails);
            this.Controls.Add(this.groupBox1);
            this.Name = "ucExportBatches";
            this.Size = new System.Drawing.Size(1003, 676);
            this.Load += new System.EventHandler(this.ucExportBatches_Load);
            this.groupBox1.ResumeLayout(false);
            this.gbExportBatchDetails.ResumeLayout(false);
            this.tcExportBatch.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.gbBatchColumn.ResumeLayout(false);
            this.gbBatchColumn.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.panBonusTime.ResumeLayout(false);
            this.panBonusTime.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox lbExportBatches;
        private System.Windows.Forms.Button btnNewExportBatch;
        private System.Windows.Forms.GroupBox gbExportBatchDetails;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TabControl tcExportBatch;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox txtMultiplyNumbersBy;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbExportTypeDelimeted;
        private System.Windows.Forms.RadioButton rbExportTypeFixed;
        private System.Windows.Forms.TextBox txtExprotTypeDelimeted;
        private System.Windows.Forms.ComboBox cbCompanyNo;
        private System.Windows.Forms.TextBox txtBatchNo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbBatchColumn;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox txtExceptionTimeSmallerThanValue;
        private System.Windows.Forms.TextBox txtExceptionTimeGreaterThan;
        private System.Windows.Forms.TextBox txtExceptionTimeSmallerThan;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ComboBox cbExportDataTypeRoundingValue;
        private System.Windows.Forms.ComboBox cbExportDataTypeRounding;
        private System.Windows.Forms.ComboBox cbExportDataType;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtColumnHeading;
        private System.Windows.Forms.TextBox txtColumnName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblColumnHeading;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panShiftSelection;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnNewBatchColumn;
        private System.Windows.Forms.ListBox lbExportBatchColumn;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtExceptionTimeGreaterThanSecondlyBy;
        private System.Windows.Forms.TextBox txtExceptionTimeGreaterThanFirstBy;
        private System.Windows.Forms.TextBox txtExceptionTimeGreaterThanFirst;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox cbWednesday;
        private System.Windows.Forms.CheckBox cbTuesday;
        private System.Windows.Forms.CheckBox cbSunday;
        private System.Windows.Forms.CheckBox cbSaturday;
        private System.Windows.Forms.CheckBox cbFriday;
        private System.Windows.Forms.CheckBox cbThursday;
        private System.Windows.Forms.CheckBox cbMonday;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cbToMinute;
        private System.Windows.Forms.ComboBox cbToHour;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox cbFromMinute;
        private System.Windows.Forms.ComboBox cbFromHour;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.LinkLabel llClearList;
        private System.Windows.Forms.Button btnBrowseSpecial;
        private System.Windows.Forms.LinkLabel llViweSpecials;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button btnSaveBatchColumn;
        private System.Windows.Forms.Button btnCancelBatchColumn;
        private System.Windows.Forms.OpenFileDialog ofdBrowseFile;
        private System.Windows.Forms.Button btnDeleteBatchColumn;
        private System.Windows.Forms.Button btnDeleteBatch;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.TextBox txtMinCompanyLength;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox cbExportBatchType;
        private System.Windows.Forms.TextBox txtBatchName;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Button btnSelectColumnByRates;
        private System.Windows.Forms.ComboBox cbRates;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtBonusMinutes;
        private System.Windows.Forms.TextBox txtBonusHours;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Panel panBonusTime;
        private System.Windows.Forms.CheckBox cbEnableBonusTime;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.CheckedListBox cblDepartments;
        private System.Windows.Forms.Button btnClearAll;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnSaveDepartments;
        private System.Windows.Forms.Button btnCancelDepartments;
    }
}
