namespace LANVATIA.edit_forms
{
    partial class edit_leavetypes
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
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblLeaveType = new System.Windows.Forms.Label();
            this.txtLeaveType = new System.Windows.Forms.TextBox();
            this.lblEarning = new System.Windows.Forms.Label();
            this.txtEarning = new System.Windows.Forms.TextBox();
            this.lblMethodNr = new System.Windows.Forms.Label();
            this.txtMethodNr = new System.Windows.Forms.TextBox();
            this.cbUnpaidLeave = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(130, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 20);
            this.txtName.TabIndex = 0;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(12, 43);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(130, 40);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(200, 20);
            this.txtDescription.TabIndex = 1;
            // 
            // lblLeaveType
            // 
            this.lblLeaveType.AutoSize = true;
            this.lblLeaveType.Location = new System.Drawing.Point(12, 71);
            this.lblLeaveType.Name = "lblLeaveType";
            this.lblLeaveType.Text = "Payroll Leave Type";
            // 
            // txtLeaveType
            // 
            this.txtLeaveType.Location = new System.Drawing.Point(130, 68);
            this.txtLeaveType.Name = "txtLeaveType";
            this.txtLeaveType.Size = new System.Drawing.Size(200, 20);
            this.txtLeaveType.TabIndex = 2;
            // 
            // lblEarning
            // 
            this.lblEarning.AutoSize = true;
            this.lblEarning.Location = new System.Drawing.Point(12, 99);
            this.lblEarning.Name = "lblEarning";
            this.lblEarning.Text = "Earning Code";
            // 
            // txtEarning
            // 
            this.txtEarning.Location = new System.Drawing.Point(130, 96);
            this.txtEarning.Name = "txtEarning";
            this.txtEarning.Size = new System.Drawing.Size(200, 20);
            this.txtEarning.TabIndex = 3;
            // 
            // lblMethodNr
            // 
            this.lblMethodNr.AutoSize = true;
            this.lblMethodNr.Location = new System.Drawing.Point(12, 127);
            this.lblMethodNr.Name = "lblMethodNr";
            this.lblMethodNr.Text = "Earning Method";
            // 
            // txtMethodNr
            // 
            this.txtMethodNr.Location = new System.Drawing.Point(130, 124);
            this.txtMethodNr.Name = "txtMethodNr";
            this.txtMethodNr.Size = new System.Drawing.Size(200, 20);
            this.txtMethodNr.TabIndex = 4;

            // 
            // cbUnpaidLeave
            // 
            this.cbUnpaidLeave.AutoSize = true;
            this.cbUnpaidLeave.Location = new System.Drawing.Point(130, 152);
            this.cbUnpaidLeave.Name = "cbUnpaidLeave";
            this.cbUnpaidLeave.TabIndex = 5;
            this.cbUnpaidLeave.Text = "Unpaid Leave";
            this.cbUnpaidLeave.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(174, 184);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(255, 184);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // edit_leavetypes
            // 
            this.ClientSize = new System.Drawing.Size(344, 219);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblLeaveType);
            this.Controls.Add(this.txtLeaveType);
            this.Controls.Add(this.lblEarning);
            this.Controls.Add(this.txtEarning);
            this.Controls.Add(this.lblMethodNr);
            this.Controls.Add(this.txtMethodNr);

            this.Controls.Add(this.cbUnpaidLeave);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "edit_leavetypes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Leave Type";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblLeaveType;
        private System.Windows.Forms.TextBox txtLeaveType;
        private System.Windows.Forms.Label lblEarning;
        private System.Windows.Forms.TextBox txtEarning;
        private System.Windows.Forms.Label lblMethodNr;
        private System.Windows.Forms.TextBox txtMethodNr;
        private System.Windows.Forms.CheckBox cbUnpaidLeave;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
