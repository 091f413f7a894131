namespace LANVATIA.edit_forms
{
    partial class displaydaylist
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.txtDayList = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtDayList
            // 
            this.txtDayList.Location = new System.Drawing.Point(12, 12);
            this.txtDayList.Multiline = true;
            this.txtDayList.Name = "txtDayList";
            this.txtDayList.ReadOnly = true;
            this.txtDayList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDayList.Size = new System.Drawing.Size(260, 300);
            this.txtDayList.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(197, 322);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // displaydaylist
            // 
            this.ClientSize = new System.Drawing.Size(284, 357);
            this.Controls.Add(this.txtDayList);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "displaydaylist";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtDayList;
        private System.Windows.Forms.Button btnClose;
    }
}
