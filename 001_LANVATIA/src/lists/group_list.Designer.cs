namespace LANVATIA.lists
{
    partial class group_list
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
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEnableDisable = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lvGroups = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblDays = new System.Windows.Forms.Label();
            this.clbDays = new System.Windows.Forms.CheckedListBox();
            this.lblWorkDays = new System.Windows.Forms.Label();
            this.clbWorkDays = new System.Windows.Forms.CheckedListBox();
            this.lblShifts = new System.Windows.Forms.Label();
            this.clbShifts = new System.Windows.Forms.CheckedListBox();
            this.lblSpecial = new System.Windows.Forms.Label();
            this.txtSpecial = new System.Windows.Forms.TextBox();
            this.lblException = new System.Windows.Forms.Label();
            this.txtException = new System.Windows.Forms.TextBox();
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
            this.label3.Text = "Groups";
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
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(502, 34);
            this.btnAdd.Size = new System.Drawing.Size(75, 27);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "New";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnAdd.Name = "btnAdd";
            // 
            // btnEnableDisable
            // 
            this.btnEnableDisable.Location = new System.Drawing.Point(583, 34);
            this.btnEnableDisable.Size = new System.Drawing.Size(95, 27);
            this.btnEnableDisable.TabIndex = 1;
            this.btnEnableDisable.Text = "Enable/Disable";
            this.btnEnableDisable.UseVisualStyleBackColor = true;
            this.btnEnableDisable.Click += new System.EventHandler(this.btnEnableDisable_Click);
            this.btnEnableDisable.Name = "btnEnableDisable";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(684, 34);
            this.btnDelete.Size = new System.Drawing.Size(75, 27);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.Name = "btnDelete";
            // 
            // lvGroups
            // 
            this.lvGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader3 });
            this.lvGroups.FullRowSelect = true;
            this.lvGroups.GridLines = true;
            this.lvGroups.HideSelection = false;
            this.lvGroups.Location = new System.Drawing.Point(3, 67);
            this.lvGroups.MultiSelect = false;
            this.lvGroups.Size = new System.Drawing.Size(364, 440);
            this.lvGroups.UseCompatibleStateImageBehavior = false;
            this.lvGroups.View = System.Windows.Forms.View.Details;
            this.lvGroups.SelectedIndexChanged += new System.EventHandler(this.lvGroups_SelectedIndexChanged);
            this.lvGroups.TabIndex = 3;
            this.lvGroups.Name = "lvGroups";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 120;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Description";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Enabled";
            this.columnHeader3.Width = 70;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(375, 70);
            this.lblName.Text = "Name";
            this.lblName.Name = "lblName";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(470, 67);
            this.txtName.Size = new System.Drawing.Size(300, 20);
            this.txtName.TabIndex = 4;
            this.txtName.Name = "txtName";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(375, 96);
            this.lblDescription.Text = "Description";
            this.lblDescription.Name = "lblDescription";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(470, 93);
            this.txtDescription.Size = new System.Drawing.Size(300, 20);
            this.txtDescription.TabIndex = 5;
            this.txtDescription.Name = "txtDescription";
            // 
            // lblDays
            // 
            this.lblDays.AutoSize = true;
            this.lblDays.Location = new System.Drawing.Point(375, 122);
            this.lblDays.Text = "Days";
            this.lblDays.Name = "lblDays";
            // 
            // clbDays
            // 
            this.clbDays.Items.AddRange(new object[] { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" });
            this.clbDays.CheckOnClick = true;
            this.clbDays.Location = new System.Drawing.Point(375, 140);
            this.clbDays.Size = new System.Drawing.Size(120, 109);
            this.clbDays.TabIndex = 6;
            this.clbDays.Name = "clbDays";
            // 
            // lblWorkDays
            // 
            this.lblWorkDays.AutoSize = true;
            this.lblWorkDays.Location = new System.Drawing.Point(505, 122);
            this.lblWorkDays.Text = "Work Days";
            this.lblWorkDays.Name = "lblWorkDays";
            // 
            // clbWorkDays
            // 
            this.clbWorkDays.Items.AddRange(new object[] { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" });
            this.clbWorkDays.CheckOnClick = true;
            this.clbWorkDays.Location = new System.Drawing.Point(505, 140);
            this.clbWorkDays.Size = new System.Drawing.Size(120, 109);
            this.clbWorkDays.TabIndex = 7;
            this.clbWorkDays.Name = "clbWorkDays";
            // 
            // lblShifts
            // 
            this.lblShifts.AutoSize = true;
            this.lblShifts.Location = new System.Drawing.Point(635, 122);
            this.lblShifts.Text = "Shifts";
            this.lblShifts.Name = "lblShifts";
            // 
            // clbShifts
            // 
            this.clbShifts.CheckOnClick = true;
            this.clbShifts.Location = new System.Drawing.Point(635, 140);
            this.clbShifts.Size = new System.Drawing.Size(135, 109);
            this.clbShifts.TabIndex = 8;
            this.clbShifts.Name = "clbShifts";
            // 
            // lblSpecial
            // 
            this.lblSpecial.AutoSize = true;
            this.lblSpecial.Location = new System.Drawing.Point(375, 256);
            this.lblSpecial.Text = "Special Days";
            this.lblSpecial.Name = "lblSpecial";
            // 
            // txtSpecial
            // 
            this.txtSpecial.Multiline = true;
            this.txtSpecial.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSpecial.Location = new System.Drawing.Point(375, 274);
            this.txtSpecial.Size = new System.Drawing.Size(190, 200);
            this.txtSpecial.TabIndex = 9;
            this.txtSpecial.Name = "txtSpecial";
            // 
            // lblException
            // 
            this.lblException.AutoSize = true;
            this.lblException.Location = new System.Drawing.Point(580, 256);
            this.lblException.Text = "Exception Days";
            this.lblException.Name = "lblException";
            // 
            // txtException
            // 
            this.txtException.Multiline = true;
            this.txtException.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtException.Location = new System.Drawing.Point(580, 274);
            this.txtException.Size = new System.Drawing.Size(190, 200);
            this.txtException.TabIndex = 10;
            this.txtException.Name = "txtException";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(695, 482);
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.Name = "btnSave";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(353, 515);
            this.btnClose.Size = new System.Drawing.Size(75, 35);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.Name = "btnClose";
            // 
            // group_list
            // 
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnEnableDisable);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lvGroups);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDays);
            this.Controls.Add(this.clbDays);
            this.Controls.Add(this.lblWorkDays);
            this.Controls.Add(this.clbWorkDays);
            this.Controls.Add(this.lblShifts);
            this.Controls.Add(this.clbShifts);
            this.Controls.Add(this.lblSpecial);
            this.Controls.Add(this.txtSpecial);
            this.Controls.Add(this.lblException);
            this.Controls.Add(this.txtException);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.BackColor = System.Drawing.Color.Transparent;
            this.Size = new System.Drawing.Size(781, 560);
            this.Name = "group_list";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEnableDisable;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ListView lvGroups;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblDays;
        private System.Windows.Forms.CheckedListBox clbDays;
        private System.Windows.Forms.Label lblWorkDays;
        private System.Windows.Forms.CheckedListBox clbWorkDays;
        private System.Windows.Forms.Label lblShifts;
        private System.Windows.Forms.CheckedListBox clbShifts;
        private System.Windows.Forms.Label lblSpecial;
        private System.Windows.Forms.TextBox txtSpecial;
        private System.Windows.Forms.Label lblException;
        private System.Windows.Forms.TextBox txtException;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
