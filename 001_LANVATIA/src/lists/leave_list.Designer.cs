namespace LANVATIA.lists
{
    partial class leave_list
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
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.cbEmployee = new System.Windows.Forms.ComboBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lvLeave = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.lblLeaveType = new System.Windows.Forms.Label();
            this.cbLeaveType = new System.Windows.Forms.ComboBox();
            this.lblReasonCode = new System.Windows.Forms.Label();
            this.cbReasonCode = new System.Windows.Forms.ComboBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.lblDaysTaken = new System.Windows.Forms.Label();
            this.txtDaysTaken = new System.Windows.Forms.TextBox();
            this.lblLeaveReason = new System.Windows.Forms.Label();
            this.txtLeaveReason = new System.Windows.Forms.TextBox();
            this.lblDoctorName = new System.Windows.Forms.Label();
            this.txtDoctorName = new System.Windows.Forms.TextBox();
            this.lblDoctorPracticeNr = new System.Windows.Forms.Label();
            this.txtDoctorPracticeNr = new System.Windows.Forms.TextBox();
            this.cbNoteRecieved = new System.Windows.Forms.CheckBox();
            this.lblLeaveRefNr = new System.Windows.Forms.Label();
            this.txtLeaveRefNr = new System.Windows.Forms.TextBox();
            this.lblComments = new System.Windows.Forms.Label();
            this.txtComments = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Size = new System.Drawing.Size(781, 26);
            this.label3.Text = "Leave";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(0, 27);
            this.label2.Size = new System.Drawing.Size(781, 2);
            this.label2.Name = "label2";
            // 
            // lblEmployee
            // 
            this.lblEmployee.AutoSize = true;
            this.lblEmployee.Location = new System.Drawing.Point(3, 41);
            this.lblEmployee.Text = "Employee";
            this.lblEmployee.Name = "lblEmployee";
            // 
            // cbEmployee
            // 
            this.cbEmployee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEmployee.Location = new System.Drawing.Point(70, 38);
            this.cbEmployee.Size = new System.Drawing.Size(250, 21);
            this.cbEmployee.TabIndex = 0;
            this.cbEmployee.SelectedIndexChanged += new System.EventHandler(this.cbEmployee_SelectedIndexChanged);
            this.cbEmployee.Name = "cbEmployee";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(583, 34);
            this.btnAdd.Size = new System.Drawing.Size(75, 27);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "New";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnAdd.Name = "btnAdd";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(664, 34);
            this.btnDelete.Size = new System.Drawing.Size(75, 27);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.Name = "btnDelete";
            // 
            // lvLeave
            // 
            this.lvLeave.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader3, this.columnHeader4, this.columnHeader5 });
            this.lvLeave.FullRowSelect = true;
            this.lvLeave.GridLines = true;
            this.lvLeave.HideSelection = false;
            this.lvLeave.Location = new System.Drawing.Point(3, 67);
            this.lvLeave.MultiSelect = false;
            this.lvLeave.Size = new System.Drawing.Size(384, 440);
            this.lvLeave.UseCompatibleStateImageBehavior = false;
            this.lvLeave.View = System.Windows.Forms.View.Details;
            this.lvLeave.SelectedIndexChanged += new System.EventHandler(this.lvLeave_SelectedIndexChanged);
            this.lvLeave.TabIndex = 3;
            this.lvLeave.Name = "lvLeave";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "From";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "To";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Days";
            this.columnHeader3.Width = 50;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Type";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Reason";
            this.columnHeader5.Width = 60;
            // 
            // lblLeaveType
            // 
            this.lblLeaveType.AutoSize = true;
            this.lblLeaveType.Location = new System.Drawing.Point(395, 73);
            this.lblLeaveType.Text = "Leave Type";
            this.lblLeaveType.Name = "lblLeaveType";
            // 
            // cbLeaveType
            // 
            this.cbLeaveType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLeaveType.Location = new System.Drawing.Point(520, 70);
            this.cbLeaveType.Size = new System.Drawing.Size(250, 21);
            this.cbLeaveType.TabIndex = 4;
            this.cbLeaveType.Name = "cbLeaveType";
            // 
            // lblReasonCode
            // 
            this.lblReasonCode.AutoSize = true;
            this.lblReasonCode.Location = new System.Drawing.Point(395, 101);
            this.lblReasonCode.Text = "Reason Code";
            this.lblReasonCode.Name = "lblReasonCode";
            // 
            // cbReasonCode
            // 
            this.cbReasonCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReasonCode.Location = new System.Drawing.Point(520, 98);
            this.cbReasonCode.Size = new System.Drawing.Size(250, 21);
            this.cbReasonCode.TabIndex = 5;
            this.cbReasonCode.Name = "cbReasonCode";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(395, 129);
            this.lblFrom.Text = "From";
            this.lblFrom.Name = "lblFrom";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.Location = new System.Drawing.Point(520, 126);
            this.dtpFrom.Size = new System.Drawing.Size(110, 20);
            this.dtpFrom.TabIndex = 6;
            this.dtpFrom.Name = "dtpFrom";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(395, 157);
            this.lblTo.Text = "To";
            this.lblTo.Name = "lblTo";
            // 
            // dtpTo
            // 
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTo.Location = new System.Drawing.Point(520, 154);
            this.dtpTo.Size = new System.Drawing.Size(110, 20);
            this.dtpTo.TabIndex = 7;
            this.dtpTo.Name = "dtpTo";
            // 
            // lblDaysTaken
            // 
            this.lblDaysTaken.AutoSize = true;
            this.lblDaysTaken.Location = new System.Drawing.Point(395, 185);
            this.lblDaysTaken.Text = "Days Taken";
            this.lblDaysTaken.Name = "lblDaysTaken";
            // 
            // txtDaysTaken
            // 
            this.txtDaysTaken.Location = new System.Drawing.Point(520, 182);
            this.txtDaysTaken.Size = new System.Drawing.Size(60, 20);
            this.txtDaysTaken.TabIndex = 8;
            this.txtDaysTaken.Name = "txtDaysTaken";
            // 
            // lblLeaveReason
            // 
            this.lblLeaveReason.AutoSize = true;
            this.lblLeaveReason.Location = new System.Drawing.Point(395, 213);
            this.lblLeaveReason.Text = "Leave Reason";
            this.lblLeaveReason.Name = "lblLeaveReason";
            // 
            // txtLeaveReason
            // 
            this.txtLeaveReason.Location = new System.Drawing.Point(520, 210);
            this.txtLeaveReason.Size = new System.Drawing.Size(250, 20);
            this.txtLeaveReason.TabIndex = 9;
            this.txtLeaveReason.Name = "txtLeaveReason";
            // 
            // lblDoctorName
            // 
            this.lblDoctorName.AutoSize = true;
            this.lblDoctorName.Location = new System.Drawing.Point(395, 241);
            this.lblDoctorName.Text = "Doctor Name";
            this.lblDoctorName.Name = "lblDoctorName";
            // 
            // txtDoctorName
            // 
            this.txtDoctorName.Location = new System.Drawing.Point(520, 238);
            this.txtDoctorName.Size = new System.Drawing.Size(250, 20);
            this.txtDoctorName.TabIndex = 10;
            this.txtDoctorName.Name = "txtDoctorName";
            // 
            // lblDoctorPracticeNr
            // 
            this.lblDoctorPracticeNr.AutoSize = true;
            this.lblDoctorPracticeNr.Location = new System.Drawing.Point(395, 269);
            this.lblDoctorPracticeNr.Text = "Doctor Practice Nr";
            this.lblDoctorPracticeNr.Name = "lblDoctorPracticeNr";
            // 
            // txtDoctorPracticeNr
            // 
            this.txtDoctorPracticeNr.Location = new System.Drawing.Point(520, 266);
            this.txtDoctorPracticeNr.Size = new System.Drawing.Size(250, 20);
            this.txtDoctorPracticeNr.TabIndex = 11;
            this.txtDoctorPracticeNr.Name = "txtDoctorPracticeNr";
            // 
            // cbNoteRecieved
            // 
            this.cbNoteRecieved.AutoSize = true;
            this.cbNoteRecieved.Location = new System.Drawing.Point(520, 294);
            this.cbNoteRecieved.TabIndex = 12;
            this.cbNoteRecieved.Text = "Note Received";
            this.cbNoteRecieved.UseVisualStyleBackColor = true;
            this.cbNoteRecieved.Name = "cbNoteRecieved";
            // 
            // lblLeaveRefNr
            // 
            this.lblLeaveRefNr.AutoSize = true;
            this.lblLeaveRefNr.Location = new System.Drawing.Point(395, 325);
            this.lblLeaveRefNr.Text = "Leave Ref Nr";
            this.lblLeaveRefNr.Name = "lblLeaveRefNr";
            // 
            // txtLeaveRefNr
            // 
            this.txtLeaveRefNr.Location = new System.Drawing.Point(520, 322);
            this.txtLeaveRefNr.Size = new System.Drawing.Size(250, 20);
            this.txtLeaveRefNr.TabIndex = 13;
            this.txtLeaveRefNr.Name = "txtLeaveRefNr";
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.lblComments.Location = new System.Drawing.Point(395, 353);
            this.lblComments.Text = "Comments";
            this.lblComments.Name = "lblComments";
            // 
            // txtComments
            // 
            this.txtComments.Multiline = true;
            this.txtComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtComments.Location = new System.Drawing.Point(520, 350);
            this.txtComments.Size = new System.Drawing.Size(250, 100);
            this.txtComments.TabIndex = 14;
            this.txtComments.Name = "txtComments";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(695, 482);
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 15;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.Name = "btnSave";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(353, 515);
            this.btnClose.Size = new System.Drawing.Size(75, 35);
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.Name = "btnClose";
            // 
            // leave_list
            // 
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblEmployee);
            this.Controls.Add(this.cbEmployee);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lvLeave);
            this.Controls.Add(this.lblLeaveType);
            this.Controls.Add(this.cbLeaveType);
            this.Controls.Add(this.lblReasonCode);
            this.Controls.Add(this.cbReasonCode);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.lblDaysTaken);
            this.Controls.Add(this.txtDaysTaken);
            this.Controls.Add(this.lblLeaveReason);
            this.Controls.Add(this.txtLeaveReason);
            this.Controls.Add(this.lblDoctorName);
            this.Controls.Add(this.txtDoctorName);
            this.Controls.Add(this.lblDoctorPracticeNr);
            this.Controls.Add(this.txtDoctorPracticeNr);
            this.Controls.Add(this.cbNoteRecieved);
            this.Controls.Add(this.lblLeaveRefNr);
            this.Controls.Add(this.txtLeaveRefNr);
            this.Controls.Add(this.lblComments);
            this.Controls.Add(this.txtComments);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.BackColor = System.Drawing.Color.Transparent;
            this.Size = new System.Drawing.Size(781, 560);
            this.Name = "leave_list";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblEmployee;
        private System.Windows.Forms.ComboBox cbEmployee;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ListView lvLeave;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Label lblLeaveType;
        private System.Windows.Forms.ComboBox cbLeaveType;
        private System.Windows.Forms.Label lblReasonCode;
        private System.Windows.Forms.ComboBox cbReasonCode;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Label lblDaysTaken;
        private System.Windows.Forms.TextBox txtDaysTaken;
        private System.Windows.Forms.Label lblLeaveReason;
        private System.Windows.Forms.TextBox txtLeaveReason;
        private System.Windows.Forms.Label lblDoctorName;
        private System.Windows.Forms.TextBox txtDoctorName;
        private System.Windows.Forms.Label lblDoctorPracticeNr;
        private System.Windows.Forms.TextBox txtDoctorPracticeNr;
        private System.Windows.Forms.CheckBox cbNoteRecieved;
        private System.Windows.Forms.Label lblLeaveRefNr;
        private System.Windows.Forms.TextBox txtLeaveRefNr;
        private System.Windows.Forms.Label lblComments;
        private System.Windows.Forms.TextBox txtComments;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
