namespace LANVATIA.Export
{
    partial class ucExportSetup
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
            this.lblEmployeeIdField = new System.Windows.Forms.Label();
            this.cbEmployeeIdField = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblEmployeeIdField);
            this.groupBox1.Controls.Add(this.cbEmployeeIdField);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(420, 100);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Export Setup";
            // 
            // lblEmployeeIdField
            // 
            this.lblEmployeeIdField.Location = new System.Drawing.Point(10, 25);
            this.lblEmployeeIdField.Name = "lblEmployeeIdField";
            this.lblEmployeeIdField.Size = new System.Drawing.Size(230, 17);
            this.lblEmployeeIdField.TabIndex = 0;
            this.lblEmployeeIdField.Text = "BioStar field holding the employee ID:";
            // 
            // cbEmployeeIdField
            // 
            this.cbEmployeeIdField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEmployeeIdField.Location = new System.Drawing.Point(245, 22);
            this.cbEmployeeIdField.Name = "cbEmployeeIdField";
            this.cbEmployeeIdField.Size = new System.Drawing.Size(160, 21);
            this.cbEmployeeIdField.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(249, 62);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(330, 62);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ucExportSetup
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "ucExportSetup";
            this.Size = new System.Drawing.Size(450, 130);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblEmployeeIdField;
        private System.Windows.Forms.ComboBox cbEmployeeIdField;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
