namespace LANVATIA.Sync
{
    partial class ucVIPSyncFieldAllocation
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panFields = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.panFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // panFields
            // 
            this.panFields.AutoScroll = true;
            this.panFields.Controls.Add(this.btnSave);
            this.panFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panFields.Location = new System.Drawing.Point(0, 0);
            this.panFields.Name = "panFields";
            this.panFields.Size = new System.Drawing.Size(500, 540);
            this.panFields.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ucVIPSyncFieldAllocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panFields);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Name = "ucVIPSyncFieldAllocation";
            this.Size = new System.Drawing.Size(500, 540);
            this.panFields.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panFields;
        private System.Windows.Forms.Button btnSave;
    }
}
