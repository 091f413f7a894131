namespace LANVATIA.General
{
    partial class frmBusy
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
            this.pbBusy = new System.Windows.Forms.PictureBox();
            this.lblProgress = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbBusy)).BeginInit();
            this.SuspendLayout();
            // 
            // pbBusy
            // 
            this.pbBusy.Image = global::LANVATIA.Properties.Resources.busy_book;
            this.pbBusy.Location = new System.Drawing.Point(12, 12);
            this.pbBusy.Name = "pbBusy";
            this.pbBusy.Size = new System.Drawing.Size(48, 48);
            this.pbBusy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbBusy.TabIndex = 0;
            this.pbBusy.TabStop = false;
            // 
            // lblProgress
            // 
            this.lblProgress.Location = new System.Drawing.Point(70, 12);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(200, 48);
            this.lblProgress.TabIndex = 1;
            this.lblProgress.Text = "Please wait...";
            this.lblProgress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmBusy
            // 
            this.ControlBox = false;
            this.ClientSize = new System.Drawing.Size(284, 72);
            this.Controls.Add(this.pbBusy);
            this.Controls.Add(this.lblProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmBusy";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Busy";
            ((System.ComponentModel.ISupportInitialize)(this.pbBusy)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox pbBusy;
        private System.Windows.Forms.Label lblProgress;
    }
}
