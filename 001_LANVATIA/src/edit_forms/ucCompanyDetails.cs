/*
 * Edits four company text lines and a logo image that are kept as settings. The constructor fills
 * the text boxes from CSetting and shows the current logo from g_GlobalData. Picking a JPG through
 * the file dialog resizes it, shows it and gives it a new GUID-based name. Save goes ahead only
 * after a logo has been picked in this control and all four lines are filled; it writes the
 * settings, stores the image, reloads the list and then raises Saved. Close raises Closed and
 * saves nothing, so the host must subscribe to both events.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LANVATIA.Class;
using LANVATIA.Class.Global;
using Lanvatia.Licence;

namespace LANVATIA.edit_forms
{
    public class ucCompanyDetails : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox imgLogo;
        private System.Windows.Forms.TextBox txtComment1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtComment2;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.TextBox txtComment3;
        private System.Windows.Forms.Label lblComment3;
        private System.Windows.Forms.TextBox txtComment4;
        private System.Windows.Forms.Label lblComment1;
        private System.Windows.Forms.Label lblComment2;
        private System.Windows.Forms.Label lblComment4;
        private System.Windows.Forms.Button tbnCancelReportDetails;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.OpenFileDialog openFileImage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// Raised only at the end of a save that passed validation, after the confirmation box is
        /// dismissed.
        /// </summary>
        public event System.Action Saved;
        public event System.Action Closed;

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
            this.tbnCancelReportDetails = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.imgLogo = new System.Windows.Forms.PictureBox();
            this.txtComment1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtComment2 = new System.Windows.Forms.TextBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.txtComment3 = new System.Windows.Forms.TextBox();
            this.lblComment3 = new System.Windows.Forms.Label();
            this.txtComment4 = new System.Windows.Forms.TextBox();
            this.lblComment1 = new System.Windows.Forms.Label();
            this.lblComment2 = new System.Windows.Forms.Label();
            this.lblComment4 = new System.Windows.Forms.Label();
            this.openFileImage = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.tbnCancelReportDetails);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.imgLogo);
            this.groupBox1.Controls.Add(this.txtComment1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtComment2);
            this.groupBox1.Controls.Add(this.btnSelect);
            this.groupBox1.Controls.Add(this.txtComment3);
            this.groupBox1.Controls.Add(this.lblComment3);
            this.groupBox1.Controls.Add(this.txtComment4);
            this.groupBox1.Controls.Add(this.lblComment1);
            this.groupBox1.Controls.Add(this.lblComment2);
            this.groupBox1.Controls.Add(this.lblComment4);
            this.groupBox1.Location = new System.Drawing.Point(3, 29);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(721, 302);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // tbnCancelReportDetails
            // 
            this.tbnCancelReportDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tbnCancelReportDetails.ForeColor = System.Drawing.Color.Black;
            this.tbnCancelReportDetails.Location = new System.Drawing.Point(519, 274);
            this.tbnCancelReportDetails.Name = "tbnCancelReportDetails";
            this.tbnCancelReportDetails.Size = new System.Drawing.Size(72, 21);
            this.tbnCancelReportDetails.TabIndex = 65;
            this.tbnCancelReportDetails.Text = "Close";
            this.tbnCancelReportDetails.UseVisualStyleBackColor = true;
            this.tbnCancelReportDetails.Click += new System.EventHandler(this.tbnCancelReportDetails_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Location = new System.Drawing.Point(431, 274);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(72, 21);
            this.btnSave.TabIndex = 64;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // imgLogo
            // 
            this.imgLogo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.imgLogo.Location = new System.Drawing.Point(19, 32);
            this.imgLogo.Name = "imgLogo";
            this.imgLogo.Size = new System.Drawing.Size(258, 224);
            this.imgLogo.TabIndex = 63;
            this.imgLogo.TabStop = false;
            // 
            // txtComment1
            // 
            this.txtComment1.Location = new System.Drawing.Point(301, 57);
            this.txtComment1.Multiline = true;
            this.txtComment1.Name = "txtComment1";
            this.txtComment1.Size = new System.Drawing.Size(400, 25);
            this.txtComment1.TabIndex = 54;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 62;
            this.label2.Text = "Select Logo:";
            // 
            // txtComment2
            // 
            this.txtComment2.Location = new System.Drawing.Point(304, 117);
            this.txtComment2.Multiline = true;
            this.txtComment2.Name = "txtComment2";
            this.txtComment2.Size = new System.Drawing.Size(400, 25);
            this.txtComment2.TabIndex = 55;
            // 
            // btnSelect
            // 
            this.btnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnSelect.ForeColor = System.Drawing.Color.Black;
            this.btnSelect.Location = new System.Drawing.Point(189, 274);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(88, 21);
            this.btnSelect.TabIndex = 53;
            this.btnSelect.Text = "Select Logo";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // txtComment3
            // 
            this.txtComment3.Location = new System.Drawing.Point(304, 175);
            this.txtComment3.Multiline = true;
            this.txtComment3.Name = "txtComment3";
            this.txtComment3.Size = new System.Drawing.Size(400, 25);
            this.txtComment3.TabIndex = 56;
            // 
            // lblComment3
            // 
            this.lblComment3.AutoSize = true;
            this.lblComment3.Location = new System.Drawing.Point(300, 152);
            this.lblComment3.Name = "lblComment3";
            this.lblComment3.Size = new System.Drawing.Size(39, 13);
            this.lblComment3.TabIndex = 60;
            this.lblComment3.Text = "Line 3:";
            // 
            // txtComment4
            // 
            this.txtComment4.Location = new System.Drawing.Point(301, 228);
            this.txtComment4.Multiline = true;
            this.txtComment4.Name = "txtComment4";
            this.txtComment4.Size = new System.Drawing.Size(400, 25);
            this.txtComment4.TabIndex = 57;
            // 
            // lblComment1
            // 
            this.lblComment1.AutoSize = true;
            this.lblComment1.Location = new System.Drawing.Point(301, 34);
            this.lblComment1.Name = "lblComment1";
            this.lblComment1.Size = new System.Drawing.Size(39, 13);
            this.lblComment1.TabIndex = 58;
            this.lblComment1.Text = "Line 1:";
            // 
            // lblComment2
            // 
            this.lblComment2.AutoSize = true;
            this.lblComment2.Location = new System.Drawing.Point(300, 90);
            this.lblComment2.Name = "lblComment2";
            this.lblComment2.Size = new System.Drawing.Size(39, 13);
            this.lblComment2.TabIndex = 59;
            this.lblComment2.Text = "Line 2:";
            // 
            // lblComment4
            // 
            this.lblComment4.AutoSize = true;
            this.lblComment4.Location = new System.Drawing.Point(301, 205);
            this.lblComment4.Name = "lblComment4";
            this.lblComment4.Size = new System.Drawing.Size(39, 13);
            this.lblComment4.TabIndex = 61;
            this.lblComment4.Text = "Line 4:";
            // 
            // openFileImage
            // 
            this.openFileImage.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileImage_FileOk);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(726, 23);
            this.label1.TabIndex = 13;
            this.label1.Text = "Company Details";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Black;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(0, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(726, 2);
            this.label4.TabIndex = 14;
            // 
            // ucCompanyDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Name = "ucCompanyDetails";
            this.Size = new System.Drawing.Size(726, 337);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).EndInit();
            this.ResumeLayout(false);
        }

        public ucCompanyDetails()
        {
            InitializeComponent();
            // Only .jpg files can be picked, which matches the ".jpg" suffix added to the stored
            // logo name on save.
            openFileImage.Filter = "JPG files (*.jpg)|*.jpg";
            txtComment1.Text = CSetting.GetValue("CompanyLine1");
            txtComment2.Text = CSetting.GetValue("CompanyLine2");
            txtComment3.Text = CSetting.GetValue("CompanyLine3");
            txtComment4.Text = CSetting.GetValue("CompanyLine4");

            // CenterImage draws the image at its own size, centred, and crops it if it is larger
            // than the 258x224 box.
            imgLogo.SizeMode = PictureBoxSizeMode.CenterImage;
            imgLogo.Image = g_GlobalData.GetCompanyLogo();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The dialog result is ignored; the work happens in openFileImage_FileOk, which runs
            // only when the user confirms a file.
            openFileImage.ShowDialog();
        }

        /// <summary>
        /// Stays null until a file is picked, and btnSave_Click refuses to save while it is null,
        /// even if an earlier logo is shown.
        /// </summary>
        private string sSaveImageName;
        private System.Drawing.Bitmap LogoBitmap;
        private void openFileImage_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            System.Drawing.Bitmap imgMap = new System.Drawing.Bitmap(openFileImage.FileName);

            // The target size is 200x150. The displayed and saved logo is the resized copy, not
            // the file on disk.
            System.Drawing.Size newDimensions = CImageOperations.NewDimensions(new System.Drawing.Size(200, 150), new System.Drawing.Size(imgMap.Width, imgMap.Height), true);
            LogoBitmap = new System.Drawing.Bitmap(CImageOperations.ResizeImage(newDimensions, imgMap, true));
            imgLogo.Image = LogoBitmap;

            // Guid.ToString() gives 36 characters; removing the 4 dashes leaves 32 hex digits.
            // Each pick gets a fresh name.
            sSaveImageName = System.Guid.NewGuid().ToString().Replace("-", "");
            imgLogo.SizeMode = PictureBoxSizeMode.CenterImage;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // An empty line or no newly picked logo leads to the message in the else branch. Text
            // made only of spaces still passes.
            if (!string.IsNullOrEmpty(sSaveImageName) && txtComment1.Text != "" && txtComment2.Text != "" && txtComment3.Text != "" && txtComment4.Text != "")
            {
                CSettingList sModule = new CSettingList();


                CSetting sc1 = new CSetting();
                CSetting sc2 = new CSetting();
                CSetting sc3 = new CSetting();
                CSetting sc4 = new CSetting();
                CSetting sc5 = new CSetting();

                sModule.Add(sc1);
                sModule.Add(sc2);
                sModule.Add(sc3);
                sModule.Add(sc4);
                sModule.Add(sc5);

                // The setting stores the name with ".jpg", but SaveImage below is given the name
                // without it.
                CSetting.SetValue("CompanyLogo", sSaveImageName + ".jpg");
                CSetting.SetValue("CompanyLine1", txtComment1.Text);
                CSetting.SetValue("CompanyLine2", txtComment2.Text);
                CSetting.SetValue("CompanyLine3", txtComment3.Text);
                CSetting.SetValue("CompanyLine4", txtComment4.Text);

                sc1.Save();
                g_GlobalData.SaveImage(sSaveImageName, imgLogo.Image);
                sc2.Save();
                sc3.Save();
                sc4.Save();
                sc5.Save();

                sModule.Reload();

                System.Windows.Forms.MessageBox.Show("Company details saved successfully.");

                // Set after the message box returns and before Saved fires.
                CSetting.SetValue("UpdatedCompanyLogo", "1");

                if (Saved != null)
                    Saved();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Please select a logo and enter all four fields. The data is used on the reports when a department logo and details are not available.");

            }
        }

        /// <summary>
        /// Closes without saving, so any unsaved edits remain only in this control.
        /// </summary>
        private void tbnCancelReportDetails_Click(object sender, EventArgs e)
        {
            if (Closed != null)
                Closed();
        }
    }
}
