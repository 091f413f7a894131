namespace LANVATIA.edit_forms
{
    partial class edit_shift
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
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtShiftDescription = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.txtShiftName = new System.Windows.Forms.TextBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.cbBreakTime = new System.Windows.Forms.CheckBox();
            this.cbBreakTime_Hours = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.cbBreakTime_Minutes = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.txtIncludeLunchLimit = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.rbSetLunch = new System.Windows.Forms.RadioButton();
            this.label15 = new System.Windows.Forms.Label();
            this.cbLunchStart_Hour = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cbLunchStart_Minute = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.lblRoundFromAbb = new System.Windows.Forms.Label();
            this.lblRoundFromExplanation = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.cbLunchStart_Round = new System.Windows.Forms.ComboBox();
            this.txtLunchStart_RoundTo = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cbLunchEnd_Hour = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cbLunchEnd_Minute = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.lblRoundToAbb = new System.Windows.Forms.Label();
            this.lblRoundToExplanation = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.cbLunchEnd_Round = new System.Windows.Forms.ComboBox();
            this.txtLunchEnd_RoundTo = new System.Windows.Forms.TextBox();
            this.rbFixedLunch = new System.Windows.Forms.RadioButton();
            this.txtFixedLunchHours = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.txtFixedLunchMinutes = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtOvertimeMultiplier = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.cbOvertimeCarriesOver = new System.Windows.Forms.CheckBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtSalaryMultiplier = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtIncludeIfBeforeEnd = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.txtIncludeIfBeforeStart = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label51 = new System.Windows.Forms.Label();
            this.cbActiveToMinute = new System.Windows.Forms.ComboBox();
            this.label52 = new System.Windows.Forms.Label();
            this.cbActiveToHour = new System.Windows.Forms.ComboBox();
            this.label49 = new System.Windows.Forms.Label();
            this.cbActiveFromMinute = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.cbActoveToActive = new System.Windows.Forms.CheckBox();
            this.dtpActiveTo = new System.Windows.Forms.DateTimePicker();
            this.dtpActiveFrom = new System.Windows.Forms.DateTimePicker();
            this.label48 = new System.Windows.Forms.Label();
            this.cbActiveFromHour = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.txtFixedLunchLimit = new System.Windows.Forms.TextBox();
            this.lblFixedLunchHours = new System.Windows.Forms.Label();
            this.txtFixedLunch_AdditionalMinutesWorked = new System.Windows.Forms.TextBox();
            this.lblFixedAdditionalHours = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.txtFixedLunch_AdditionalHours = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtFixedLunch_AdditionalMinutes = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.panFixedLunch = new System.Windows.Forms.FlowLayoutPanel();
            this.label53 = new System.Windows.Forms.Label();
            this.panSetLunch = new System.Windows.Forms.Panel();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.label24 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.ofdBrowseFile = new System.Windows.Forms.OpenFileDialog();
            this.tcShiftDetails = new System.Windows.Forms.TabControl();
            this.tpMain = new System.Windows.Forms.TabPage();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label39 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.cbShiftEnd_Hour = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbShiftEnd_Minute = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.lblShiftRoundEndAbb = new System.Windows.Forms.Label();
            this.lblShiftRoundEndExpl = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.cbShiftEnd_Round = new System.Windows.Forms.ComboBox();
            this.txtShiftEnd_RoundTo = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.cbShiftStart_Minute = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lblShiftRoundStartAbb = new System.Windows.Forms.Label();
            this.lblShiftRoundStartExpl = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbShiftStart_Round = new System.Windows.Forms.ComboBox();
            this.txtShiftStart_RoundTo = new System.Windows.Forms.TextBox();
            this.cbShiftStart_Hour = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.txtTotalHours = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txtTotalMinutes = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.flpHolidayAddNormalHours = new System.Windows.Forms.FlowLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.txtHolidayNormalHours = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cbHolidayRateMoveTo = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbMovePPHRateToShift = new System.Windows.Forms.ComboBox();
            this.rbShiftTypeHoliday = new System.Windows.Forms.RadioButton();
            this.rbShiftTypeSunday = new System.Windows.Forms.RadioButton();
            this.rbShiftTypeSaturday = new System.Windows.Forms.RadioButton();
            this.rbShiftTypeStandard = new System.Windows.Forms.RadioButton();
            this.tpSplitting = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtSplitLunch_PercentageTwo = new System.Windows.Forms.TextBox();
            this.txtSplitLunch_PercentageOne = new System.Windows.Forms.TextBox();
            this.rbSplitLunch_DistributeAccordingToPercentages = new System.Windows.Forms.RadioButton();
            this.rbSplitLunch_InRelationshipToClockingTimes = new System.Windows.Forms.RadioButton();
            this.rbSplitLunch_StandardDistribution = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.panSplitOnHolidays = new System.Windows.Forms.Panel();
            this.label47 = new System.Windows.Forms.Label();
            this.lbClearHolidays = new System.Windows.Forms.LinkLabel();
            this.llViweSpecials = new System.Windows.Forms.LinkLabel();
            this.label46 = new System.Windows.Forms.Label();
            this.btnBrowseHolidays = new System.Windows.Forms.Button();
            this.cbSplitOnHolidays = new System.Windows.Forms.CheckBox();
            this.cbSplitOnSundays = new System.Windows.Forms.CheckBox();
            this.cbSplitNormalDays = new System.Windows.Forms.CheckBox();
            this.cbSplitOnSaturdays = new System.Windows.Forms.CheckBox();
            this.tpLunchBreak = new System.Windows.Forms.TabPage();
            this.tpPayrollRules = new System.Windows.Forms.TabPage();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panFixedLunch.SuspendLayout();
            this.panSetLunch.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.flowLayoutPanel8.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tcShiftDetails.SuspendLayout();
            this.tpMain.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.flpHolidayAddNormalHours.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.tpSplitting.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.panSplitOnHolidays.SuspendLayout();
            this.tpLunchBreak.SuspendLayout();
            this.tpPayrollRules.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 23);
            this.label2.TabIndex = 5;
            this.label2.Text = "Shift Description:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox1.Controls.Add(this.txtShiftDescription);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label43);
            this.groupBox1.Controls.Add(this.txtShiftName);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(856, 72);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Shift Details";
            // 
            // txtShiftDescription
            // 
            this.txtShiftDescription.Location = new System.Drawing.Point(113, 42);
            this.txtShiftDescription.Name = "txtShiftDescription";
            this.txtShiftDescription.Size = new System.Drawing.Size(453, 20);
            this.txtShiftDescription.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(13, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 23);
            this.label1.TabIndex = 3;
            this.label1.Text = "Shift Name:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(13, 39);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(90, 23);
            this.label43.TabIndex = 14;
            this.label43.Text = "Shift Description:";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtShiftName
            // 
            this.txtShiftName.Location = new System.Drawing.Point(113, 19);
            this.txtShiftName.Name = "txtShiftName";
            this.txtShiftName.Size = new System.Drawing.Size(206, 20);
            this.txtShiftName.TabIndex = 2;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(4, 19);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(72, 17);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "No Lunch";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // cbBreakTime
            // 
            this.cbBreakTime.AutoSize = true;
            this.cbBreakTime.Location = new System.Drawing.Point(6, 19);
            this.cbBreakTime.Name = "cbBreakTime";
            this.cbBreakTime.Size = new System.Drawing.Size(80, 17);
            this.cbBreakTime.TabIndex = 20;
            this.cbBreakTime.Text = "Break Time";
            this.cbBreakTime.UseVisualStyleBackColor = true;
            // 
            // cbBreakTime_Hours
            // 
            this.cbBreakTime_Hours.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBreakTime_Hours.FormattingEnabled = true;
            this.cbBreakTime_Hours.Location = new System.Drawing.Point(33, 42);
            this.cbBreakTime_Hours.Name = "cbBreakTime_Hours";
            this.cbBreakTime_Hours.Size = new System.Drawing.Size(74, 21);
            this.cbBreakTime_Hours.TabIndex = 21;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(113, 40);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(14, 26);
            this.label28.TabIndex = 10;
            this.label28.Text = "H";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbBreakTime_Minutes
            // 
            this.cbBreakTime_Minutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBreakTime_Minutes.FormattingEnabled = true;
            this.cbBreakTime_Minutes.Location = new System.Drawing.Point(133, 44);
            this.cbBreakTime_Minutes.Name = "cbBreakTime_Minutes";
            this.cbBreakTime_Minutes.Size = new System.Drawing.Size(74, 21);
            this.cbBreakTime_Minutes.TabIndex = 22;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(211, 40);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(23, 26);
            this.label29.TabIndex = 11;
            this.label29.Text = "M";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(217, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(153, 21);
            this.label38.TabIndex = 11;
            this.label38.Text = "minutes of the lunch end time.";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIncludeLunchLimit
            // 
            this.txtIncludeLunchLimit.Location = new System.Drawing.Point(162, 3);
            this.txtIncludeLunchLimit.Name = "txtIncludeLunchLimit";
            this.txtIncludeLunchLimit.Size = new System.Drawing.Size(49, 20);
            this.txtIncludeLunchLimit.TabIndex = 19;
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(3, 0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(153, 21);
            this.label37.TabIndex = 9;
            this.label37.Text = "Include break as lunch if within";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbSetLunch
            // 
            this.rbSetLunch.AutoSize = true;
            this.rbSetLunch.Location = new System.Drawing.Point(4, 127);
            this.rbSetLunch.Name = "rbSetLunch";
            this.rbSetLunch.Size = new System.Drawing.Size(77, 17);
            this.rbSetLunch.TabIndex = 10;
            this.rbSetLunch.TabStop = true;
            this.rbSetLunch.Text = "Set Lunch:";
            this.rbSetLunch.UseVisualStyleBackColor = true;
            this.rbSetLunch.CheckedChanged += new System.EventHandler(this.rbSetLunch_CheckedChanged);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(3, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(100, 27);
            this.label15.TabIndex = 7;
            this.label15.Text = "Lunch Start Time:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbLunchStart_Hour
            // 
            this.cbLunchStart_Hour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLunchStart_Hour.FormattingEnabled = true;
            this.cbLunchStart_Hour.Location = new System.Drawing.Point(109, 3);
            this.cbLunchStart_Hour.Name = "cbLunchStart_Hour";
            this.cbLunchStart_Hour.Size = new System.Drawing.Size(74, 21);
            this.cbLunchStart_Hour.TabIndex = 11;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(189, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(14, 27);
            this.label17.TabIndex = 10;
            this.label17.Text = "H";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbLunchStart_Minute
            // 
            this.cbLunchStart_Minute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLunchStart_Minute.FormattingEnabled = true;
            this.cbLunchStart_Minute.Location = new System.Drawing.Point(209, 3);
            this.cbLunchStart_Minute.Name = "cbLunchStart_Minute";
            this.cbLunchStart_Minute.Size = new System.Drawing.Size(74, 21);
            this.cbLunchStart_Minute.TabIndex = 12;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(289, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(23, 27);
            this.label18.TabIndex = 11;
            this.label18.Text = "M";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRoundFromAbb
            // 
            this.lblRoundFromAbb.Location = new System.Drawing.Point(488, 0);
            this.lblRoundFromAbb.Name = "lblRoundFromAbb";
            this.lblRoundFromAbb.Size = new System.Drawing.Size(18, 21);
            this.lblRoundFromAbb.TabIndex = 15;
            this.lblRoundFromAbb.Text = "to";
            this.lblRoundFromAbb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRoundFromExplanation
            // 
            this.lblRoundFromExplanation.Location = new System.Drawing.Point(572, 0);
            this.lblRoundFromExplanation.Name = "lblRoundFromExplanation";
            this.lblRoundFromExplanation.Size = new System.Drawing.Size(207, 21);
            this.lblRoundFromExplanation.TabIndex = 14;
            this.lblRoundFromExplanation.Text = "minutes.";
            this.lblRoundFromExplanation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(318, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(44, 21);
            this.label21.TabIndex = 11;
            this.label21.Text = "Round";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbLunchStart_Round
            // 
            this.cbLunchStart_Round.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLunchStart_Round.FormattingEnabled = true;
            this.cbLunchStart_Round.Location = new System.Drawing.Point(368, 3);
            this.cbLunchStart_Round.Name = "cbLunchStart_Round";
            this.cbLunchStart_Round.Size = new System.Drawing.Size(114, 21);
            this.cbLunchStart_Round.TabIndex = 13;
            // 
            // txtLunchStart_RoundTo
            // 
            this.txtLunchStart_RoundTo.Location = new System.Drawing.Point(512, 3);
            this.txtLunchStart_RoundTo.Name = "txtLunchStart_RoundTo";
            this.txtLunchStart_RoundTo.Size = new System.Drawing.Size(54, 20);
            this.txtLunchStart_RoundTo.TabIndex = 14;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(3, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(100, 26);
            this.label16.TabIndex = 8;
            this.label16.Text = "Lunch End Time:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbLunchEnd_Hour
            // 
            this.cbLunchEnd_Hour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLunchEnd_Hour.FormattingEnabled = true;
            this.cbLunchEnd_Hour.Location = new System.Drawing.Point(109, 3);
            this.cbLunchEnd_Hour.Name = "cbLunchEnd_Hour";
            this.cbLunchEnd_Hour.Size = new System.Drawing.Size(74, 21);
            this.cbLunchEnd_Hour.TabIndex = 15;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(189, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(14, 26);
            this.label22.TabIndex = 10;
            this.label22.Text = "H";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbLunchEnd_Minute
            // 
            this.cbLunchEnd_Minute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLunchEnd_Minute.FormattingEnabled = true;
            this.cbLunchEnd_Minute.Location = new System.Drawing.Point(209, 3);
            this.cbLunchEnd_Minute.Name = "cbLunchEnd_Minute";
            this.cbLunchEnd_Minute.Size = new System.Drawing.Size(74, 21);
            this.cbLunchEnd_Minute.TabIndex = 16;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(289, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(23, 24);
            this.label23.TabIndex = 11;
            this.label23.Text = "M";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRoundToAbb
            // 
            this.lblRoundToAbb.Location = new System.Drawing.Point(488, 0);
            this.lblRoundToAbb.Name = "lblRoundToAbb";
            this.lblRoundToAbb.Size = new System.Drawing.Size(18, 21);
            this.lblRoundToAbb.TabIndex = 15;
            this.lblRoundToAbb.Text = "to";
            this.lblRoundToAbb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRoundToExplanation
            // 
            this.lblRoundToExplanation.Location = new System.Drawing.Point(572, 0);
            this.lblRoundToExplanation.Name = "lblRoundToExplanation";
            this.lblRoundToExplanation.Size = new System.Drawing.Size(207, 21);
            this.lblRoundToExplanation.TabIndex = 14;
            this.lblRoundToExplanation.Text = "minutes.";
            this.lblRoundToExplanation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(318, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(44, 24);
            this.label26.TabIndex = 11;
            this.label26.Text = "Round";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbLunchEnd_Round
            // 
            this.cbLunchEnd_Round.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLunchEnd_Round.FormattingEnabled = true;
            this.cbLunchEnd_Round.Location = new System.Drawing.Point(368, 3);
            this.cbLunchEnd_Round.Name = "cbLunchEnd_Round";
            this.cbLunchEnd_Round.Size = new System.Drawing.Size(114, 21);
            this.cbLunchEnd_Round.TabIndex = 17;
            // 
            // txtLunchEnd_RoundTo
            // 
            this.txtLunchEnd_RoundTo.Location = new System.Drawing.Point(512, 3);
            this.txtLunchEnd_RoundTo.Name = "txtLunchEnd_RoundTo";
            this.txtLunchEnd_RoundTo.Size = new System.Drawing.Size(54, 20);
            this.txtLunchEnd_RoundTo.TabIndex = 18;
            // 
            // rbFixedLunch
            // 
            this.rbFixedLunch.AutoSize = true;
            this.rbFixedLunch.Location = new System.Drawing.Point(4, 48);
            this.rbFixedLunch.Name = "rbFixedLunch";
            this.rbFixedLunch.Size = new System.Drawing.Size(86, 17);
            this.rbFixedLunch.TabIndex = 2;
            this.rbFixedLunch.TabStop = true;
            this.rbFixedLunch.Text = "Fixed Lunch:";
            this.rbFixedLunch.UseVisualStyleBackColor = true;
            this.rbFixedLunch.CheckedChanged += new System.EventHandler(this.rbFixedLunch_CheckedChanged);
            // 
            // txtFixedLunchHours
            // 
            this.txtFixedLunchHours.BackColor = System.Drawing.Color.Honeydew;
            this.txtFixedLunchHours.Location = new System.Drawing.Point(3, 3);
            this.txtFixedLunchHours.Name = "txtFixedLunchHours";
            this.txtFixedLunchHours.Size = new System.Drawing.Size(54, 20);
            this.txtFixedLunchHours.TabIndex = 3;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(63, 0);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(59, 24);
            this.label44.TabIndex = 8;
            this.label44.Text = "hours and";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFixedLunchMinutes
            // 
            this.txtFixedLunchMinutes.BackColor = System.Drawing.Color.Honeydew;
            this.txtFixedLunchMinutes.Location = new System.Drawing.Point(128, 3);
            this.txtFixedLunchMinutes.Name = "txtFixedLunchMinutes";
            this.txtFixedLunchMinutes.Size = new System.Drawing.Size(54, 20);
            this.txtFixedLunchMinutes.TabIndex = 4;
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(31, 67);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(300, 24);
            this.label45.TabIndex = 9;
            this.label45.Text = "Only include lunch if total daily clocking time are more than:";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox3.Controls.Add(this.txtOvertimeMultiplier);
            this.groupBox3.Controls.Add(this.label32);
            this.groupBox3.Controls.Add(this.cbOvertimeCarriesOver);
            this.groupBox3.Controls.Add(this.label31);
            this.groupBox3.Controls.Add(this.txtSalaryMultiplier);
            this.groupBox3.Controls.Add(this.label30);
            this.groupBox3.Location = new System.Drawing.Point(199, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(426, 147);
            this.groupBox3.TabIndex = 19;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Salary Multipliers";
            // 
            // txtOvertimeMultiplier
            // 
            this.txtOvertimeMultiplier.Location = new System.Drawing.Point(262, 76);
            this.txtOvertimeMultiplier.Name = "txtOvertimeMultiplier";
            this.txtOvertimeMultiplier.Size = new System.Drawing.Size(56, 20);
            this.txtOvertimeMultiplier.TabIndex = 14;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(130, 71);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(152, 29);
            this.label32.TabIndex = 13;
            this.label32.Text = "Overtime Salary Multiplier:";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbOvertimeCarriesOver
            // 
            this.cbOvertimeCarriesOver.AutoSize = true;
            this.cbOvertimeCarriesOver.Location = new System.Drawing.Point(104, 115);
            this.cbOvertimeCarriesOver.Name = "cbOvertimeCarriesOver";
            this.cbOvertimeCarriesOver.Size = new System.Drawing.Size(204, 17);
            this.cbOvertimeCarriesOver.TabIndex = 12;
            this.cbOvertimeCarriesOver.Text = "Overtime rate carries over to next shift";
            this.cbOvertimeCarriesOver.UseVisualStyleBackColor = true;
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label31.Location = new System.Drawing.Point(68, 57);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(276, 3);
            this.label31.TabIndex = 10;
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSalaryMultiplier
            // 
            this.txtSalaryMultiplier.Location = new System.Drawing.Point(262, 23);
            this.txtSalaryMultiplier.Name = "txtSalaryMultiplier";
            this.txtSalaryMultiplier.Size = new System.Drawing.Size(56, 20);
            this.txtSalaryMultiplier.TabIndex = 9;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(157, 18);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(98, 29);
            this.label30.TabIndex = 8;
            this.label30.Text = "Salary Multiplier:";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox4.Controls.Add(this.label35);
            this.groupBox4.Controls.Add(this.txtIncludeIfBeforeEnd);
            this.groupBox4.Controls.Add(this.label36);
            this.groupBox4.Controls.Add(this.label34);
            this.groupBox4.Controls.Add(this.txtIncludeIfBeforeStart);
            this.groupBox4.Controls.Add(this.label33);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Location = new System.Drawing.Point(3, 324);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(842, 77);
            this.groupBox4.TabIndex = 20;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Include Logs";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(277, 47);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(206, 13);
            this.label35.TabIndex = 9;
            this.label35.Text = "minutes before the end of the current shift.";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIncludeIfBeforeEnd
            // 
            this.txtIncludeIfBeforeEnd.Location = new System.Drawing.Point(206, 44);
            this.txtIncludeIfBeforeEnd.Name = "txtIncludeIfBeforeEnd";
            this.txtIncludeIfBeforeEnd.Size = new System.Drawing.Size(65, 20);
            this.txtIncludeIfBeforeEnd.TabIndex = 8;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(9, 47);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(194, 13);
            this.label36.TabIndex = 7;
            this.label36.Text = "Include clock-in entries that was logged";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(277, 24);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(172, 13);
            this.label34.TabIndex = 6;
            this.label34.Text = "minutes before the start of the shift.";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIncludeIfBeforeStart
            // 
            this.txtIncludeIfBeforeStart.Location = new System.Drawing.Point(206, 21);
            this.txtIncludeIfBeforeStart.Name = "txtIncludeIfBeforeStart";
            this.txtIncludeIfBeforeStart.Size = new System.Drawing.Size(65, 20);
            this.txtIncludeIfBeforeStart.TabIndex = 5;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(9, 24);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(194, 13);
            this.label33.TabIndex = 4;
            this.label33.Text = "Include clock-in entries that was logged";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label51);
            this.groupBox5.Controls.Add(this.cbActiveToMinute);
            this.groupBox5.Controls.Add(this.label52);
            this.groupBox5.Controls.Add(this.cbActiveToHour);
            this.groupBox5.Controls.Add(this.label49);
            this.groupBox5.Controls.Add(this.cbActiveFromMinute);
            this.groupBox5.Controls.Add(this.label50);
            this.groupBox5.Controls.Add(this.cbActoveToActive);
            this.groupBox5.Controls.Add(this.dtpActiveTo);
            this.groupBox5.Controls.Add(this.dtpActiveFrom);
            this.groupBox5.Controls.Add(this.label48);
            this.groupBox5.Controls.Add(this.cbActiveFromHour);
            this.groupBox5.Controls.Add(this.label27);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Location = new System.Drawing.Point(3, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(842, 79);
            this.groupBox5.TabIndex = 21;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Shift Active";
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(340, 43);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(14, 21);
            this.label51.TabIndex = 14;
            this.label51.Text = "H";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbActiveToMinute
            // 
            this.cbActiveToMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbActiveToMinute.FormattingEnabled = true;
            this.cbActiveToMinute.Location = new System.Drawing.Point(356, 43);
            this.cbActiveToMinute.Name = "cbActiveToMinute";
            this.cbActiveToMinute.Size = new System.Drawing.Size(74, 21);
            this.cbActiveToMinute.TabIndex = 13;
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(432, 43);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(23, 21);
            this.label52.TabIndex = 15;
            this.label52.Text = "M";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbActiveToHour
            // 
            this.cbActiveToHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbActiveToHour.FormattingEnabled = true;
            this.cbActiveToHour.Location = new System.Drawing.Point(264, 43);
            this.cbActiveToHour.Name = "cbActiveToHour";
            this.cbActiveToHour.Size = new System.Drawing.Size(74, 21);
            this.cbActiveToHour.TabIndex = 12;
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(340, 21);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(14, 21);
            this.label49.TabIndex = 10;
            this.label49.Text = "H";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbActiveFromMinute
            // 
            this.cbActiveFromMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbActiveFromMinute.FormattingEnabled = true;
            this.cbActiveFromMinute.Location = new System.Drawing.Point(356, 21);
            this.cbActiveFromMinute.Name = "cbActiveFromMinute";
            this.cbActiveFromMinute.Size = new System.Drawing.Size(74, 21);
            this.cbActiveFromMinute.TabIndex = 9;
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(432, 21);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(23, 21);
            this.label50.TabIndex = 11;
            this.label50.Text = "M";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbActoveToActive
            // 
            this.cbActoveToActive.AutoSize = true;
            this.cbActoveToActive.Location = new System.Drawing.Point(81, 48);
            this.cbActoveToActive.Name = "cbActoveToActive";
            this.cbActoveToActive.Size = new System.Drawing.Size(15, 14);
            this.cbActoveToActive.TabIndex = 2;
            this.cbActoveToActive.UseVisualStyleBackColor = true;
            this.cbActoveToActive.CheckedChanged += new System.EventHandler(this.cbActoveToActive_CheckedChanged);
            // 
            // dtpActiveTo
            // 
            this.dtpActiveTo.Location = new System.Drawing.Point(100, 45);
            this.dtpActiveTo.Name = "dtpActiveTo";
            this.dtpActiveTo.Size = new System.Drawing.Size(157, 20);
            this.dtpActiveTo.TabIndex = 1;
            // 
            // dtpActiveFrom
            // 
            this.dtpActiveFrom.Location = new System.Drawing.Point(100, 21);
            this.dtpActiveFrom.Name = "dtpActiveFrom";
            this.dtpActiveFrom.Size = new System.Drawing.Size(157, 20);
            this.dtpActiveFrom.TabIndex = 1;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(9, 25);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(66, 13);
            this.label48.TabIndex = 0;
            this.label48.Text = "Active From:";
            // 
            // cbActiveFromHour
            // 
            this.cbActiveFromHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbActiveFromHour.FormattingEnabled = true;
            this.cbActiveFromHour.Location = new System.Drawing.Point(264, 21);
            this.cbActiveFromHour.Name = "cbActiveFromHour";
            this.cbActiveFromHour.Size = new System.Drawing.Size(74, 21);
            this.cbActiveFromHour.TabIndex = 8;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(9, 48);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(56, 13);
            this.label27.TabIndex = 0;
            this.label27.Text = "Active To:";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.txtFixedLunchLimit);
            this.groupBox7.Controls.Add(this.lblFixedLunchHours);
            this.groupBox7.Controls.Add(this.txtFixedLunch_AdditionalMinutesWorked);
            this.groupBox7.Controls.Add(this.lblFixedAdditionalHours);
            this.groupBox7.Controls.Add(this.flowLayoutPanel1);
            this.groupBox7.Controls.Add(this.panFixedLunch);
            this.groupBox7.Controls.Add(this.panSetLunch);
            this.groupBox7.Controls.Add(this.rbSetLunch);
            this.groupBox7.Controls.Add(this.label24);
            this.groupBox7.Controls.Add(this.label13);
            this.groupBox7.Controls.Add(this.label45);
            this.groupBox7.Controls.Add(this.rbFixedLunch);
            this.groupBox7.Controls.Add(this.radioButton1);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox7.Location = new System.Drawing.Point(3, 3);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(842, 240);
            this.groupBox7.TabIndex = 23;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Lunch";
            // 
            // txtFixedLunchLimit
            // 
            this.txtFixedLunchLimit.BackColor = System.Drawing.Color.Honeydew;
            this.txtFixedLunchLimit.Location = new System.Drawing.Point(318, 72);
            this.txtFixedLunchLimit.Name = "txtFixedLunchLimit";
            this.txtFixedLunchLimit.Size = new System.Drawing.Size(54, 20);
            this.txtFixedLunchLimit.TabIndex = 5;
            this.txtFixedLunchLimit.TextChanged += new System.EventHandler(this.txtFixedLunchLimit_TextChanged);
            // 
            // lblFixedLunchHours
            // 
            this.lblFixedLunchHours.Location = new System.Drawing.Point(375, 67);
            this.lblFixedLunchHours.Name = "lblFixedLunchHours";
            this.lblFixedLunchHours.Size = new System.Drawing.Size(171, 24);
            this.lblFixedLunchHours.TabIndex = 23;
            this.lblFixedLunchHours.Text = "minutes.";
            this.lblFixedLunchHours.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFixedLunch_AdditionalMinutesWorked
            // 
            this.txtFixedLunch_AdditionalMinutesWorked.BackColor = System.Drawing.Color.MistyRose;
            this.txtFixedLunch_AdditionalMinutesWorked.Location = new System.Drawing.Point(379, 98);
            this.txtFixedLunch_AdditionalMinutesWorked.Name = "txtFixedLunch_AdditionalMinutesWorked";
            this.txtFixedLunch_AdditionalMinutesWorked.Size = new System.Drawing.Size(35, 20);
            this.txtFixedLunch_AdditionalMinutesWorked.TabIndex = 9;
            this.txtFixedLunch_AdditionalMinutesWorked.TextChanged += new System.EventHandler(this.txtFixedLunch_AdditionalMinutesWorked_TextChanged);
            // 
            // lblFixedAdditionalHours
            // 
            this.lblFixedAdditionalHours.Location = new System.Drawing.Point(420, 95);
            this.lblFixedAdditionalHours.Name = "lblFixedAdditionalHours";
            this.lblFixedAdditionalHours.Size = new System.Drawing.Size(192, 24);
            this.lblFixedAdditionalHours.TabIndex = 21;
            this.lblFixedAdditionalHours.Text = "minutes(* hours) worked.";
            this.lblFixedAdditionalHours.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.MistyRose;
            this.flowLayoutPanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.flowLayoutPanel1.Controls.Add(this.txtFixedLunch_AdditionalHours);
            this.flowLayoutPanel1.Controls.Add(this.label19);
            this.flowLayoutPanel1.Controls.Add(this.txtFixedLunch_AdditionalMinutes);
            this.flowLayoutPanel1.Controls.Add(this.label20);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(122, 93);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(200, 28);
            this.flowLayoutPanel1.TabIndex = 31;
            // 
            // txtFixedLunch_AdditionalHours
            // 
            this.txtFixedLunch_AdditionalHours.BackColor = System.Drawing.Color.MistyRose;
            this.txtFixedLunch_AdditionalHours.Location = new System.Drawing.Point(3, 3);
            this.txtFixedLunch_AdditionalHours.Name = "txtFixedLunch_AdditionalHours";
            this.txtFixedLunch_AdditionalHours.Size = new System.Drawing.Size(35, 20);
            this.txtFixedLunch_AdditionalHours.TabIndex = 6;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(44, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(59, 24);
            this.label19.TabIndex = 8;
            this.label19.Text = "hours and";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFixedLunch_AdditionalMinutes
            // 
            this.txtFixedLunch_AdditionalMinutes.BackColor = System.Drawing.Color.MistyRose;
            this.txtFixedLunch_AdditionalMinutes.Location = new System.Drawing.Point(109, 3);
            this.txtFixedLunch_AdditionalMinutes.Name = "txtFixedLunch_AdditionalMinutes";
            this.txtFixedLunch_AdditionalMinutes.Size = new System.Drawing.Size(35, 20);
            this.txtFixedLunch_AdditionalMinutes.TabIndex = 7;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(150, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(43, 24);
            this.label20.TabIndex = 21;
            this.label20.Text = "minutes";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panFixedLunch
            // 
            this.panFixedLunch.BackColor = System.Drawing.Color.Honeydew;
            this.panFixedLunch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panFixedLunch.Controls.Add(this.txtFixedLunchHours);
            this.panFixedLunch.Controls.Add(this.label44);
            this.panFixedLunch.Controls.Add(this.txtFixedLunchMinutes);
            this.panFixedLunch.Controls.Add(this.label53);
            this.panFixedLunch.Location = new System.Drawing.Point(97, 41);
            this.panFixedLunch.Name = "panFixedLunch";
            this.panFixedLunch.Size = new System.Drawing.Size(245, 28);
            this.panFixedLunch.TabIndex = 30;
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(188, 0);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(48, 24);
            this.label53.TabIndex = 21;
            this.label53.Text = "minutes.";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panSetLunch
            // 
            this.panSetLunch.Controls.Add(this.flowLayoutPanel6);
            this.panSetLunch.Controls.Add(this.flowLayoutPanel8);
            this.panSetLunch.Controls.Add(this.flowLayoutPanel7);
            this.panSetLunch.Location = new System.Drawing.Point(23, 146);
            this.panSetLunch.Name = "panSetLunch";
            this.panSetLunch.Size = new System.Drawing.Size(786, 85);
            this.panSetLunch.TabIndex = 33;
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.Controls.Add(this.label15);
            this.flowLayoutPanel6.Controls.Add(this.cbLunchStart_Hour);
            this.flowLayoutPanel6.Controls.Add(this.label17);
            this.flowLayoutPanel6.Controls.Add(this.cbLunchStart_Minute);
            this.flowLayoutPanel6.Controls.Add(this.label18);
            this.flowLayoutPanel6.Controls.Add(this.label21);
            this.flowLayoutPanel6.Controls.Add(this.cbLunchStart_Round);
            this.flowLayoutPanel6.Controls.Add(this.lblRoundFromAbb);
            this.flowLayoutPanel6.Controls.Add(this.txtLunchStart_RoundTo);
            this.flowLayoutPanel6.Controls.Add(this.lblRoundFromExplanation);
            this.flowLayoutPanel6.Location = new System.Drawing.Point(4, 3);
            this.flowLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Size = new System.Drawing.Size(782, 27);
            this.flowLayoutPanel6.TabIndex = 16;
            // 
            // flowLayoutPanel8
            // 
            this.flowLayoutPanel8.Controls.Add(this.label37);
            this.flowLayoutPanel8.Controls.Add(this.txtIncludeLunchLimit);
            this.flowLayoutPanel8.Controls.Add(this.label38);
            this.flowLayoutPanel8.Location = new System.Drawing.Point(4, 57);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            this.flowLayoutPanel8.Size = new System.Drawing.Size(623, 24);
            this.flowLayoutPanel8.TabIndex = 18;
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.Controls.Add(this.label16);
            this.flowLayoutPanel7.Controls.Add(this.cbLunchEnd_Hour);
            this.flowLayoutPanel7.Controls.Add(this.label22);
            this.flowLayoutPanel7.Controls.Add(this.cbLunchEnd_Minute);
            this.flowLayoutPanel7.Controls.Add(this.label23);
            this.flowLayoutPanel7.Controls.Add(this.label26);
            this.flowLayoutPanel7.Controls.Add(this.cbLunchEnd_Round);
            this.flowLayoutPanel7.Controls.Add(this.lblRoundToAbb);
            this.flowLayoutPanel7.Controls.Add(this.txtLunchEnd_RoundTo);
            this.flowLayoutPanel7.Controls.Add(this.lblRoundToExplanation);
            this.flowLayoutPanel7.Location = new System.Drawing.Point(4, 29);
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            this.flowLayoutPanel7.Size = new System.Drawing.Size(782, 27);
            this.flowLayoutPanel7.TabIndex = 17;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(323, 95);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(51, 24);
            this.label24.TabIndex = 9;
            this.label24.Text = "for every";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(31, 95);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(99, 24);
            this.label13.TabIndex = 9;
            this.label13.Text = "And an additional ";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label29);
            this.groupBox8.Controls.Add(this.cbBreakTime_Minutes);
            this.groupBox8.Controls.Add(this.label28);
            this.groupBox8.Controls.Add(this.cbBreakTime_Hours);
            this.groupBox8.Controls.Add(this.cbBreakTime);
            this.groupBox8.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox8.Location = new System.Drawing.Point(3, 243);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(842, 75);
            this.groupBox8.TabIndex = 24;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Other Breaks:";
            // 
            // ofdBrowseFile
            // 
            this.ofdBrowseFile.FileName = "openFileDialog1";
            this.ofdBrowseFile.Filter = "txt files|*.txt";
            this.ofdBrowseFile.Title = "Select File";
            // 
            // tcShiftDetails
            // 
            this.tcShiftDetails.Controls.Add(this.tpMain);
            this.tcShiftDetails.Controls.Add(this.tpSplitting);
            this.tcShiftDetails.Controls.Add(this.tpLunchBreak);
            this.tcShiftDetails.Controls.Add(this.tpPayrollRules);
            this.tcShiftDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcShiftDetails.Location = new System.Drawing.Point(0, 72);
            this.tcShiftDetails.Name = "tcShiftDetails";
            this.tcShiftDetails.SelectedIndex = 0;
            this.tcShiftDetails.Size = new System.Drawing.Size(856, 530);
            this.tcShiftDetails.TabIndex = 21;
            // 
            // tpMain
            // 
            this.tpMain.Controls.Add(this.groupBox4);
            this.tpMain.Controls.Add(this.groupBox11);
            this.tpMain.Controls.Add(this.groupBox2);
            this.tpMain.Controls.Add(this.groupBox5);
            this.tpMain.Location = new System.Drawing.Point(4, 22);
            this.tpMain.Name = "tpMain";
            this.tpMain.Padding = new System.Windows.Forms.Padding(3);
            this.tpMain.Size = new System.Drawing.Size(848, 504);
            this.tpMain.TabIndex = 0;
            this.tpMain.Text = "Shift Rules";
            this.tpMain.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.tableLayoutPanel1);
            this.groupBox11.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox11.Location = new System.Drawing.Point(3, 195);
            this.groupBox11.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(842, 129);
            this.groupBox11.TabIndex = 24;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Shift Time Rules";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label39, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel4, 1, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 25);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(812, 86);
            this.tableLayoutPanel1.TabIndex = 17;
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(3, 54);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(87, 27);
            this.label39.TabIndex = 12;
            this.label39.Text = "Shift Total Time:";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 27);
            this.label3.TabIndex = 6;
            this.label3.Text = "Shift Start Time:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(3, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 27);
            this.label4.TabIndex = 7;
            this.label4.Text = "Shift End Time:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 493F));
            this.tableLayoutPanel3.Controls.Add(this.cbShiftEnd_Hour, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.label10, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.cbShiftEnd_Minute, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.label11, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 4, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(100, 27);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(703, 27);
            this.tableLayoutPanel3.TabIndex = 11;
            // 
            // cbShiftEnd_Hour
            // 
            this.cbShiftEnd_Hour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShiftEnd_Hour.FormattingEnabled = true;
            this.cbShiftEnd_Hour.Location = new System.Drawing.Point(3, 3);
            this.cbShiftEnd_Hour.Name = "cbShiftEnd_Hour";
            this.cbShiftEnd_Hour.Size = new System.Drawing.Size(74, 21);
            this.cbShiftEnd_Hour.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(83, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(14, 21);
            this.label10.TabIndex = 10;
            this.label10.Text = "H";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbShiftEnd_Minute
            // 
            this.cbShiftEnd_Minute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShiftEnd_Minute.FormattingEnabled = true;
            this.cbShiftEnd_Minute.Location = new System.Drawing.Point(103, 3);
            this.cbShiftEnd_Minute.Name = "cbShiftEnd_Minute";
            this.cbShiftEnd_Minute.Size = new System.Drawing.Size(74, 21);
            this.cbShiftEnd_Minute.TabIndex = 9;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(183, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(23, 21);
            this.label11.TabIndex = 11;
            this.label11.Text = "M";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 5;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 238F));
            this.tableLayoutPanel5.Controls.Add(this.lblShiftRoundEndAbb, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.lblShiftRoundEndExpl, 4, 0);
            this.tableLayoutPanel5.Controls.Add(this.label14, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.cbShiftEnd_Round, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.txtShiftEnd_RoundTo, 3, 0);
            this.tableLayoutPanel5.Location = new System.Drawing.Point(210, 0);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(493, 24);
            this.tableLayoutPanel5.TabIndex = 12;
            // 
            // lblShiftRoundEndAbb
            // 
            this.lblShiftRoundEndAbb.Location = new System.Drawing.Point(173, 0);
            this.lblShiftRoundEndAbb.Name = "lblShiftRoundEndAbb";
            this.lblShiftRoundEndAbb.Size = new System.Drawing.Size(18, 23);
            this.lblShiftRoundEndAbb.TabIndex = 15;
            this.lblShiftRoundEndAbb.Text = "to";
            this.lblShiftRoundEndAbb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblShiftRoundEndExpl
            // 
            this.lblShiftRoundEndExpl.Location = new System.Drawing.Point(258, 0);
            this.lblShiftRoundEndExpl.Name = "lblShiftRoundEndExpl";
            this.lblShiftRoundEndExpl.Size = new System.Drawing.Size(232, 24);
            this.lblShiftRoundEndExpl.TabIndex = 14;
            this.lblShiftRoundEndExpl.Text = "minutes.";
            this.lblShiftRoundEndExpl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(3, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(44, 15);
            this.label14.TabIndex = 11;
            this.label14.Text = "Round";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbShiftEnd_Round
            // 
            this.cbShiftEnd_Round.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShiftEnd_Round.FormattingEnabled = true;
            this.cbShiftEnd_Round.Location = new System.Drawing.Point(53, 3);
            this.cbShiftEnd_Round.Name = "cbShiftEnd_Round";
            this.cbShiftEnd_Round.Size = new System.Drawing.Size(114, 21);
            this.cbShiftEnd_Round.TabIndex = 10;
            // 
            // txtShiftEnd_RoundTo
            // 
            this.txtShiftEnd_RoundTo.Location = new System.Drawing.Point(198, 3);
            this.txtShiftEnd_RoundTo.Name = "txtShiftEnd_RoundTo";
            this.txtShiftEnd_RoundTo.Size = new System.Drawing.Size(54, 20);
            this.txtShiftEnd_RoundTo.TabIndex = 13;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 493F));
            this.tableLayoutPanel2.Controls.Add(this.label5, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbShiftStart_Minute, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label6, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel4, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbShiftStart_Hour, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(100, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(703, 27);
            this.tableLayoutPanel2.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(83, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 21);
            this.label5.TabIndex = 10;
            this.label5.Text = "H";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbShiftStart_Minute
            // 
            this.cbShiftStart_Minute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShiftStart_Minute.FormattingEnabled = true;
            this.cbShiftStart_Minute.Location = new System.Drawing.Point(103, 3);
            this.cbShiftStart_Minute.Name = "cbShiftStart_Minute";
            this.cbShiftStart_Minute.Size = new System.Drawing.Size(74, 21);
            this.cbShiftStart_Minute.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(183, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 21);
            this.label6.TabIndex = 11;
            this.label6.Text = "M";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 5;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 238F));
            this.tableLayoutPanel4.Controls.Add(this.lblShiftRoundStartAbb, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblShiftRoundStartExpl, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.label7, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.cbShiftStart_Round, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.txtShiftStart_RoundTo, 3, 0);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(210, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(493, 24);
            this.tableLayoutPanel4.TabIndex = 12;
            // 
            // lblShiftRoundStartAbb
            // 
            this.lblShiftRoundStartAbb.Location = new System.Drawing.Point(173, 0);
            this.lblShiftRoundStartAbb.Name = "lblShiftRoundStartAbb";
            this.lblShiftRoundStartAbb.Size = new System.Drawing.Size(18, 23);
            this.lblShiftRoundStartAbb.TabIndex = 15;
            this.lblShiftRoundStartAbb.Text = "to";
            this.lblShiftRoundStartAbb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblShiftRoundStartExpl
            // 
            this.lblShiftRoundStartExpl.Location = new System.Drawing.Point(258, 0);
            this.lblShiftRoundStartExpl.Name = "lblShiftRoundStartExpl";
            this.lblShiftRoundStartExpl.Size = new System.Drawing.Size(232, 24);
            this.lblShiftRoundStartExpl.TabIndex = 14;
            this.lblShiftRoundStartExpl.Text = "minutes.";
            this.lblShiftRoundStartExpl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(3, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 15);
            this.label7.TabIndex = 11;
            this.label7.Text = "Round";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbShiftStart_Round
            // 
            this.cbShiftStart_Round.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShiftStart_Round.FormattingEnabled = true;
            this.cbShiftStart_Round.Location = new System.Drawing.Point(53, 3);
            this.cbShiftStart_Round.Name = "cbShiftStart_Round";
            this.cbShiftStart_Round.Size = new System.Drawing.Size(114, 21);
            this.cbShiftStart_Round.TabIndex = 10;
            // 
            // txtShiftStart_RoundTo
            // 
            this.txtShiftStart_RoundTo.Location = new System.Drawing.Point(198, 3);
            this.txtShiftStart_RoundTo.Name = "txtShiftStart_RoundTo";
            this.txtShiftStart_RoundTo.Size = new System.Drawing.Size(54, 20);
            this.txtShiftStart_RoundTo.TabIndex = 13;
            // 
            // cbShiftStart_Hour
            // 
            this.cbShiftStart_Hour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShiftStart_Hour.FormattingEnabled = true;
            this.cbShiftStart_Hour.Location = new System.Drawing.Point(3, 3);
            this.cbShiftStart_Hour.Name = "cbShiftStart_Hour";
            this.cbShiftStart_Hour.Size = new System.Drawing.Size(74, 21);
            this.cbShiftStart_Hour.TabIndex = 8;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.flowLayoutPanel4.Controls.Add(this.txtTotalHours);
            this.flowLayoutPanel4.Controls.Add(this.label40);
            this.flowLayoutPanel4.Controls.Add(this.txtTotalMinutes);
            this.flowLayoutPanel4.Controls.Add(this.label42);
            this.flowLayoutPanel4.Controls.Add(this.label41);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(100, 58);
            this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(601, 23);
            this.flowLayoutPanel4.TabIndex = 13;
            // 
            // txtTotalHours
            // 
            this.txtTotalHours.Location = new System.Drawing.Point(3, 3);
            this.txtTotalHours.Name = "txtTotalHours";
            this.txtTotalHours.Size = new System.Drawing.Size(49, 20);
            this.txtTotalHours.TabIndex = 0;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(58, 0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(77, 24);
            this.label40.TabIndex = 17;
            this.label40.Text = "hours and";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTotalMinutes
            // 
            this.txtTotalMinutes.Location = new System.Drawing.Point(141, 3);
            this.txtTotalMinutes.Name = "txtTotalMinutes";
            this.txtTotalMinutes.Size = new System.Drawing.Size(59, 20);
            this.txtTotalMinutes.TabIndex = 18;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(206, 0);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(390, 24);
            this.label42.TabIndex = 20;
            this.label42.Text = "minutes. (Leave 0 or empty to have the system calculate the total time)";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(3, 26);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(397, 13);
            this.label41.TabIndex = 19;
            this.label41.Text = "minutes. (Leave at 0 if total time should be calculated / differs from hours selected).";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.flpHolidayAddNormalHours);
            this.groupBox2.Controls.Add(this.rbShiftTypeHoliday);
            this.groupBox2.Controls.Add(this.rbShiftTypeSunday);
            this.groupBox2.Controls.Add(this.rbShiftTypeSaturday);
            this.groupBox2.Controls.Add(this.rbShiftTypeStandard);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(3, 82);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(842, 113);
            this.groupBox2.TabIndex = 23;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Shift Type:";
            // 
            // flpHolidayAddNormalHours
            // 
            this.flpHolidayAddNormalHours.Controls.Add(this.label8);
            this.flpHolidayAddNormalHours.Controls.Add(this.txtHolidayNormalHours);
            this.flpHolidayAddNormalHours.Controls.Add(this.label9);
            this.flpHolidayAddNormalHours.Controls.Add(this.label55);
            this.flpHolidayAddNormalHours.Controls.Add(this.label12);
            this.flpHolidayAddNormalHours.Controls.Add(this.cbHolidayRateMoveTo);
            this.flpHolidayAddNormalHours.Controls.Add(this.flowLayoutPanel2);
            this.flpHolidayAddNormalHours.Enabled = false;
            this.flpHolidayAddNormalHours.Location = new System.Drawing.Point(298, 46);
            this.flpHolidayAddNormalHours.Name = "flpHolidayAddNormalHours";
            this.flpHolidayAddNormalHours.Size = new System.Drawing.Size(541, 56);
            this.flpHolidayAddNormalHours.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label8.Location = new System.Drawing.Point(3, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 28);
            this.label8.TabIndex = 20;
            this.label8.Text = "By default, add";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtHolidayNormalHours
            // 
            this.txtHolidayNormalHours.Location = new System.Drawing.Point(88, 3);
            this.txtHolidayNormalHours.Name = "txtHolidayNormalHours";
            this.txtHolidayNormalHours.Size = new System.Drawing.Size(35, 20);
            this.txtHolidayNormalHours.TabIndex = 25;
            // 
            // label9
            // 
            this.label9.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label9.Location = new System.Drawing.Point(129, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(113, 28);
            this.label9.TabIndex = 20;
            this.label9.Text = "hours to the shift";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label55
            // 
            this.label55.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label55.Location = new System.Drawing.Point(248, 0);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(26, 23);
            this.label55.TabIndex = 28;
            this.label55.Text = "rate";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label55.Visible = false;
            // 
            // label12
            // 
            this.label12.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label12.Location = new System.Drawing.Point(280, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(142, 24);
            this.label12.TabIndex = 20;
            this.label12.Text = "regardless of clocking times.";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label12.Visible = false;
            // 
            // cbHolidayRateMoveTo
            // 
            this.cbHolidayRateMoveTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHolidayRateMoveTo.FormattingEnabled = true;
            this.cbHolidayRateMoveTo.Location = new System.Drawing.Point(428, 3);
            this.cbHolidayRateMoveTo.Name = "cbHolidayRateMoveTo";
            this.cbHolidayRateMoveTo.Size = new System.Drawing.Size(53, 21);
            this.cbHolidayRateMoveTo.TabIndex = 29;
            this.cbHolidayRateMoveTo.Visible = false;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.cbMovePPHRateToShift);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 28);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(541, 25);
            this.flowLayoutPanel2.TabIndex = 27;
            // 
            // cbMovePPHRateToShift
            // 
            this.cbMovePPHRateToShift.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMovePPHRateToShift.FormattingEnabled = true;
            this.cbMovePPHRateToShift.Location = new System.Drawing.Point(3, 3);
            this.cbMovePPHRateToShift.Name = "cbMovePPHRateToShift";
            this.cbMovePPHRateToShift.Size = new System.Drawing.Size(535, 21);
            this.cbMovePPHRateToShift.TabIndex = 27;
            this.cbMovePPHRateToShift.SelectedIndexChanged += new System.EventHandler(this.cbMovePPHRateToShift_SelectedIndexChanged);
            // 
            // rbShiftTypeHoliday
            // 
            this.rbShiftTypeHoliday.AutoSize = true;
            this.rbShiftTypeHoliday.Location = new System.Drawing.Point(298, 23);
            this.rbShiftTypeHoliday.Name = "rbShiftTypeHoliday";
            this.rbShiftTypeHoliday.Size = new System.Drawing.Size(84, 17);
            this.rbShiftTypeHoliday.TabIndex = 0;
            this.rbShiftTypeHoliday.TabStop = true;
            this.rbShiftTypeHoliday.Text = "Holiday Shift";
            this.rbShiftTypeHoliday.UseVisualStyleBackColor = true;
            this.rbShiftTypeHoliday.CheckedChanged += new System.EventHandler(this.rbShiftTypeHoliday_CheckedChanged);
            // 
            // rbShiftTypeSunday
            // 
            this.rbShiftTypeSunday.AutoSize = true;
            this.rbShiftTypeSunday.Location = new System.Drawing.Point(205, 23);
            this.rbShiftTypeSunday.Name = "rbShiftTypeSunday";
            this.rbShiftTypeSunday.Size = new System.Drawing.Size(85, 17);
            this.rbShiftTypeSunday.TabIndex = 0;
            this.rbShiftTypeSunday.TabStop = true;
            this.rbShiftTypeSunday.Text = "Sunday Shift";
            this.rbShiftTypeSunday.UseVisualStyleBackColor = true;
            this.rbShiftTypeSunday.CheckedChanged += new System.EventHandler(this.rbShiftTypeSunday_CheckedChanged);
            // 
            // rbShiftTypeSaturday
            // 
            this.rbShiftTypeSaturday.AutoSize = true;
            this.rbShiftTypeSaturday.Location = new System.Drawing.Point(106, 23);
            this.rbShiftTypeSaturday.Name = "rbShiftTypeSaturday";
            this.rbShiftTypeSaturday.Size = new System.Drawing.Size(91, 17);
            this.rbShiftTypeSaturday.TabIndex = 0;
            this.rbShiftTypeSaturday.TabStop = true;
            this.rbShiftTypeSaturday.Text = "Saturday Shift";
            this.rbShiftTypeSaturday.UseVisualStyleBackColor = true;
            this.rbShiftTypeSaturday.CheckedChanged += new System.EventHandler(this.rbShiftTypeSaturday_CheckedChanged);
            // 
            // rbShiftTypeStandard
            // 
            this.rbShiftTypeStandard.AutoSize = true;
            this.rbShiftTypeStandard.Checked = true;
            this.rbShiftTypeStandard.Location = new System.Drawing.Point(6, 23);
            this.rbShiftTypeStandard.Name = "rbShiftTypeStandard";
            this.rbShiftTypeStandard.Size = new System.Drawing.Size(92, 17);
            this.rbShiftTypeStandard.TabIndex = 0;
            this.rbShiftTypeStandard.TabStop = true;
            this.rbShiftTypeStandard.Text = "Standard Shift";
            this.rbShiftTypeStandard.UseVisualStyleBackColor = true;
            this.rbShiftTypeStandard.CheckedChanged += new System.EventHandler(this.rbShiftTypeStandard_CheckedChanged);
            // 
            // tpSplitting
            // 
            this.tpSplitting.Controls.Add(this.groupBox9);
            this.tpSplitting.Controls.Add(this.groupBox6);
            this.tpSplitting.Location = new System.Drawing.Point(4, 22);
            this.tpSplitting.Name = "tpSplitting";
            this.tpSplitting.Size = new System.Drawing.Size(848, 504);
            this.tpSplitting.TabIndex = 3;
            this.tpSplitting.Text = "Split Rules";
            this.tpSplitting.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label54);
            this.groupBox9.Controls.Add(this.label25);
            this.groupBox9.Controls.Add(this.txtSplitLunch_PercentageTwo);
            this.groupBox9.Controls.Add(this.txtSplitLunch_PercentageOne);
            this.groupBox9.Controls.Add(this.rbSplitLunch_DistributeAccordingToPercentages);
            this.groupBox9.Controls.Add(this.rbSplitLunch_InRelationshipToClockingTimes);
            this.groupBox9.Controls.Add(this.rbSplitLunch_StandardDistribution);
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox9.Location = new System.Drawing.Point(0, 177);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(848, 130);
            this.groupBox9.TabIndex = 24;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Lunch Splits";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(173, 91);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(15, 13);
            this.label54.TabIndex = 2;
            this.label54.Text = "%";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(90, 91);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(26, 13);
            this.label25.TabIndex = 2;
            this.label25.Text = "% / ";
            // 
            // txtSplitLunch_PercentageTwo
            // 
            this.txtSplitLunch_PercentageTwo.Location = new System.Drawing.Point(117, 88);
            this.txtSplitLunch_PercentageTwo.Name = "txtSplitLunch_PercentageTwo";
            this.txtSplitLunch_PercentageTwo.Size = new System.Drawing.Size(50, 20);
            this.txtSplitLunch_PercentageTwo.TabIndex = 1;
            // 
            // txtSplitLunch_PercentageOne
            // 
            this.txtSplitLunch_PercentageOne.Location = new System.Drawing.Point(34, 88);
            this.txtSplitLunch_PercentageOne.Name = "txtSplitLunch_PercentageOne";
            this.txtSplitLunch_PercentageOne.Size = new System.Drawing.Size(50, 20);
            this.txtSplitLunch_PercentageOne.TabIndex = 1;
            // 
            // rbSplitLunch_DistributeAccordingToPercentages
            // 
            this.rbSplitLunch_DistributeAccordingToPercentages.AutoSize = true;
            this.rbSplitLunch_DistributeAccordingToPercentages.Location = new System.Drawing.Point(6, 65);
            this.rbSplitLunch_DistributeAccordingToPercentages.Name = "rbSplitLunch_DistributeAccordingToPercentages";
            this.rbSplitLunch_DistributeAccordingToPercentages.Size = new System.Drawing.Size(167, 17);
            this.rbSplitLunch_DistributeAccordingToPercentages.TabIndex = 0;
            this.rbSplitLunch_DistributeAccordingToPercentages.TabStop = true;
            this.rbSplitLunch_DistributeAccordingToPercentages.Text = "Custom lunch time distribution:";
            this.rbSplitLunch_DistributeAccordingToPercentages.UseVisualStyleBackColor = true;
            // 
            // rbSplitLunch_InRelationshipToClockingTimes
            // 
            this.rbSplitLunch_InRelationshipToClockingTimes.AutoSize = true;
            this.rbSplitLunch_InRelationshipToClockingTimes.Location = new System.Drawing.Point(6, 42);
            this.rbSplitLunch_InRelationshipToClockingTimes.Name = "rbSplitLunch_InRelationshipToClockingTimes";
            this.rbSplitLunch_InRelationshipToClockingTimes.Size = new System.Drawing.Size(469, 17);
            this.rbSplitLunch_InRelationshipToClockingTimes.TabIndex = 0;
            this.rbSplitLunch_InRelationshipToClockingTimes.TabStop = true;
            this.rbSplitLunch_InRelationshipToClockingTimes.Text = "Split lunch according to each clocking time as a % of the total clocked time per distributed shift";
            this.rbSplitLunch_InRelationshipToClockingTimes.UseVisualStyleBackColor = true;
            // 
            // rbSplitLunch_StandardDistribution
            // 
            this.rbSplitLunch_StandardDistribution.AutoSize = true;
            this.rbSplitLunch_StandardDistribution.Location = new System.Drawing.Point(6, 19);
            this.rbSplitLunch_StandardDistribution.Name = "rbSplitLunch_StandardDistribution";
            this.rbSplitLunch_StandardDistribution.Size = new System.Drawing.Size(172, 17);
            this.rbSplitLunch_StandardDistribution.TabIndex = 0;
            this.rbSplitLunch_StandardDistribution.TabStop = true;
            this.rbSplitLunch_StandardDistribution.Text = "Standard lunch time distribution";
            this.rbSplitLunch_StandardDistribution.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.panSplitOnHolidays);
            this.groupBox6.Controls.Add(this.cbSplitOnHolidays);
            this.groupBox6.Controls.Add(this.cbSplitOnSundays);
            this.groupBox6.Controls.Add(this.cbSplitNormalDays);
            this.groupBox6.Controls.Add(this.cbSplitOnSaturdays);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox6.Location = new System.Drawing.Point(0, 0);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(848, 177);
            this.groupBox6.TabIndex = 23;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Saturdays, Sundays && Holidays";
            // 
            // panSplitOnHolidays
            // 
            this.panSplitOnHolidays.Controls.Add(this.label47);
            this.panSplitOnHolidays.Controls.Add(this.lbClearHolidays);
            this.panSplitOnHolidays.Controls.Add(this.llViweSpecials);
            this.panSplitOnHolidays.Controls.Add(this.label46);
            this.panSplitOnHolidays.Controls.Add(this.btnBrowseHolidays);
            this.panSplitOnHolidays.Location = new System.Drawing.Point(14, 107);
            this.panSplitOnHolidays.Name = "panSplitOnHolidays";
            this.panSplitOnHolidays.Size = new System.Drawing.Size(451, 58);
            this.panSplitOnHolidays.TabIndex = 25;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(3, 4);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(95, 13);
            this.label47.TabIndex = 20;
            this.label47.Text = "Holiday List (days):";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbClearHolidays
            // 
            this.lbClearHolidays.AutoSize = true;
            this.lbClearHolidays.Location = new System.Drawing.Point(113, 26);
            this.lbClearHolidays.Name = "lbClearHolidays";
            this.lbClearHolidays.Size = new System.Drawing.Size(50, 13);
            this.lbClearHolidays.TabIndex = 24;
            this.lbClearHolidays.TabStop = true;
            this.lbClearHolidays.Text = "Clear List";
            this.lbClearHolidays.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbClearHolidays_LinkClicked_1);
            // 
            // llViweSpecials
            // 
            this.llViweSpecials.AutoSize = true;
            this.llViweSpecials.Location = new System.Drawing.Point(113, 5);
            this.llViweSpecials.Name = "llViweSpecials";
            this.llViweSpecials.Size = new System.Drawing.Size(49, 13);
            this.llViweSpecials.TabIndex = 21;
            this.llViweSpecials.TabStop = true;
            this.llViweSpecials.Text = "View List";
            this.llViweSpecials.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llViweSpecials_LinkClicked_1);
            // 
            // label46
            // 
            this.label46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label46.Location = new System.Drawing.Point(263, 4);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(185, 52);
            this.label46.TabIndex = 23;
            this.label46.Text = "Both lists must contain only one date per line. E.g. 2010/06/30";
            // 
            // btnBrowseHolidays
            // 
            this.btnBrowseHolidays.Location = new System.Drawing.Point(179, 3);
            this.btnBrowseHolidays.Name = "btnBrowseHolidays";
            this.btnBrowseHolidays.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseHolidays.TabIndex = 22;
            this.btnBrowseHolidays.Text = "Browse";
            this.btnBrowseHolidays.UseVisualStyleBackColor = true;
            this.btnBrowseHolidays.Click += new System.EventHandler(this.btnBrowseHolidays_Click_1);
            // 
            // cbSplitOnHolidays
            // 
            this.cbSplitOnHolidays.AutoSize = true;
            this.cbSplitOnHolidays.Location = new System.Drawing.Point(6, 88);
            this.cbSplitOnHolidays.Name = "cbSplitOnHolidays";
            this.cbSplitOnHolidays.Size = new System.Drawing.Size(204, 17);
            this.cbSplitOnHolidays.TabIndex = 2;
            this.cbSplitOnHolidays.Text = "Split Entries that crosses into Holidays";
            this.cbSplitOnHolidays.UseVisualStyleBackColor = true;
            // 
            // cbSplitOnSundays
            // 
            this.cbSplitOnSundays.AutoSize = true;
            this.cbSplitOnSundays.Location = new System.Drawing.Point(6, 65);
            this.cbSplitOnSundays.Name = "cbSplitOnSundays";
            this.cbSplitOnSundays.Size = new System.Drawing.Size(205, 17);
            this.cbSplitOnSundays.TabIndex = 1;
            this.cbSplitOnSundays.Text = "Split Entries that crosses into Sundays";
            this.cbSplitOnSundays.UseVisualStyleBackColor = true;
            // 
            // cbSplitNormalDays
            // 
            this.cbSplitNormalDays.AutoSize = true;
            this.cbSplitNormalDays.Location = new System.Drawing.Point(6, 19);
            this.cbSplitNormalDays.Name = "cbSplitNormalDays";
            this.cbSplitNormalDays.Size = new System.Drawing.Size(224, 17);
            this.cbSplitNormalDays.TabIndex = 0;
            this.cbSplitNormalDays.Text = "Split Entries that crosses into Normal Days";
            this.cbSplitNormalDays.UseVisualStyleBackColor = true;
            // 
            // cbSplitOnSaturdays
            // 
            this.cbSplitOnSaturdays.AutoSize = true;
            this.cbSplitOnSaturdays.Location = new System.Drawing.Point(6, 42);
            this.cbSplitOnSaturdays.Name = "cbSplitOnSaturdays";
            this.cbSplitOnSaturdays.Size = new System.Drawing.Size(211, 17);
            this.cbSplitOnSaturdays.TabIndex = 0;
            this.cbSplitOnSaturdays.Text = "Split Entries that crosses into Saturdays";
            this.cbSplitOnSaturdays.UseVisualStyleBackColor = true;
            // 
            // tpLunchBreak
            // 
            this.tpLunchBreak.Controls.Add(this.groupBox8);
            this.tpLunchBreak.Controls.Add(this.groupBox7);
            this.tpLunchBreak.Location = new System.Drawing.Point(4, 22);
            this.tpLunchBreak.Name = "tpLunchBreak";
            this.tpLunchBreak.Padding = new System.Windows.Forms.Padding(3);
            this.tpLunchBreak.Size = new System.Drawing.Size(848, 504);
            this.tpLunchBreak.TabIndex = 1;
            this.tpLunchBreak.Text = "Lunch && Break Rules";
            this.tpLunchBreak.UseVisualStyleBackColor = true;
            // 
            // tpPayrollRules
            // 
            this.tpPayrollRules.Controls.Add(this.groupBox3);
            this.tpPayrollRules.Location = new System.Drawing.Point(4, 22);
            this.tpPayrollRules.Name = "tpPayrollRules";
            this.tpPayrollRules.Size = new System.Drawing.Size(848, 504);
            this.tpPayrollRules.TabIndex = 2;
            this.tpPayrollRules.Text = "Payroll Rules";
            this.tpPayrollRules.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(415, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(334, 9);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.btnSave);
            this.groupBox10.Controls.Add(this.btnCancel);
            this.groupBox10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox10.Location = new System.Drawing.Point(0, 566);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(856, 36);
            this.groupBox10.TabIndex = 22;
            this.groupBox10.TabStop = false;
            // 
            // edit_shift
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(856, 602);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.tcShiftDetails);
            this.Controls.Add(this.groupBox1);
            this.Name = "edit_shift";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit/Add Shift";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panFixedLunch.ResumeLayout(false);
            this.panFixedLunch.PerformLayout();
            this.panSetLunch.ResumeLayout(false);
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            this.flowLayoutPanel8.ResumeLayout(false);
            this.flowLayoutPanel8.PerformLayout();
            this.flowLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.tcShiftDetails.ResumeLayout(false);
            this.tpMain.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.flpHolidayAddNormalHours.ResumeLayout(false);
            this.flpHolidayAddNormalHours.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.tpSplitting.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.panSplitOnHolidays.ResumeLayout(false);
            this.panSplitOnHolidays.PerformLayout();
            this.tpLunchBreak.ResumeLayout(false);
            this.tpPayrollRules.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbBreakTime;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cbLunchEnd_Hour;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cbLunchEnd_Minute;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblRoundToAbb;
        private System.Windows.Forms.Label lblRoundToExplanation;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cbLunchEnd_Round;
        private System.Windows.Forms.TextBox txtLunchEnd_RoundTo;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cbLunchStart_Hour;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cbLunchStart_Minute;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblRoundFromAbb;
        private System.Windows.Forms.Label lblRoundFromExplanation;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cbLunchStart_Round;
        private System.Windows.Forms.TextBox txtLunchStart_RoundTo;
        private System.Windows.Forms.ComboBox cbBreakTime_Hours;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox cbBreakTime_Minutes;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtOvertimeMultiplier;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.CheckBox cbOvertimeCarriesOver;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtSalaryMultiplier;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtIncludeIfBeforeEnd;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtIncludeIfBeforeStart;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txtIncludeLunchLimit;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox txtFixedLunchMinutes;
        private System.Windows.Forms.TextBox txtFixedLunchHours;
        private System.Windows.Forms.RadioButton rbFixedLunch;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton rbSetLunch;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.DateTimePicker dtpActiveFrom;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.CheckBox cbActoveToActive;
        private System.Windows.Forms.DateTimePicker dtpActiveTo;
        private System.Windows.Forms.Panel panSetLunch;
        private System.Windows.Forms.FlowLayoutPanel panFixedLunch;
        private System.Windows.Forms.OpenFileDialog ofdBrowseFile;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.ComboBox cbActiveToMinute;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.ComboBox cbActiveToHour;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.ComboBox cbActiveFromMinute;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.ComboBox cbActiveFromHour;
        private System.Windows.Forms.TabControl tcShiftDetails;
        private System.Windows.Forms.TabPage tpMain;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbShiftTypeHoliday;
        private System.Windows.Forms.RadioButton rbShiftTypeSunday;
        private System.Windows.Forms.RadioButton rbShiftTypeSaturday;
        private System.Windows.Forms.RadioButton rbShiftTypeStandard;
        private System.Windows.Forms.TabPage tpLunchBreak;
        private System.Windows.Forms.TextBox txtFixedLunchLimit;
        private System.Windows.Forms.Label lblFixedLunchHours;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.FlowLayoutPanel flpHolidayAddNormalHours;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtHolidayNormalHours;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtFixedLunch_AdditionalMinutesWorked;
        private System.Windows.Forms.Label lblFixedAdditionalHours;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TextBox txtFixedLunch_AdditionalHours;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtFixedLunch_AdditionalMinutes;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TabPage tpSplitting;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtSplitLunch_PercentageTwo;
        private System.Windows.Forms.TextBox txtSplitLunch_PercentageOne;
        private System.Windows.Forms.RadioButton rbSplitLunch_DistributeAccordingToPercentages;
        private System.Windows.Forms.RadioButton rbSplitLunch_InRelationshipToClockingTimes;
        private System.Windows.Forms.RadioButton rbSplitLunch_StandardDistribution;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Panel panSplitOnHolidays;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.LinkLabel lbClearHolidays;
        private System.Windows.Forms.LinkLabel llViweSpecials;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Button btnBrowseHolidays;
        private System.Windows.Forms.CheckBox cbSplitOnHolidays;
        private System.Windows.Forms.CheckBox cbSplitOnSundays;
        private System.Windows.Forms.CheckBox cbSplitNormalDays;
        private System.Windows.Forms.CheckBox cbSplitOnSaturdays;
        private System.Windows.Forms.TextBox txtShiftDescription;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox txtShiftName;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.ComboBox cbShiftEnd_Hour;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbShiftEnd_Minute;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label lblShiftRoundEndAbb;
        private System.Windows.Forms.Label lblShiftRoundEndExpl;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cbShiftEnd_Round;
        private System.Windows.Forms.TextBox txtShiftEnd_RoundTo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbShiftStart_Minute;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label lblShiftRoundStartAbb;
        private System.Windows.Forms.Label lblShiftRoundStartExpl;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbShiftStart_Round;
        private System.Windows.Forms.TextBox txtShiftStart_RoundTo;
        private System.Windows.Forms.ComboBox cbShiftStart_Hour;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.TextBox txtTotalHours;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox txtTotalMinutes;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TabPage tpPayrollRules;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.ComboBox cbMovePPHRateToShift;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.ComboBox cbHolidayRateMoveTo;
    }
}
