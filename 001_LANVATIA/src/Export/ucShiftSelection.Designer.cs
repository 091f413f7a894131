namespace LANVATIA.Export
{
    partial class ucShiftSelection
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.cbShift = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(0, 4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(55, 17);
            this.lblTitle.TabIndex = 0;
            // 
            // cbShift
            // 
            this.cbShift.DisplayMember = "DisplayName";
            this.cbShift.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShift.Location = new System.Drawing.Point(58, 1);
            this.cbShift.Name = "cbShift";
            this.cbShift.Size = new System.Drawing.Size(275, 21);
            this.cbShift.TabIndex = 1;
            this.cbShift.SelectedIndexChanged += new System.EventHandler(this.cbShift_SelectedIndexChanged);
            // 
            // ucShiftSelection
            // 
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.cbShift);
            this.Name = "ucShiftSelection";
            this.Size = new System.Drawing.Size(335, 25);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ComboBox cbShift;
    }
}
