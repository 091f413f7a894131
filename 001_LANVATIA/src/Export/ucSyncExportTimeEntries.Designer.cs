namespace LANVATIA.Export
{
    partial class ucSyncExportTimeEntries
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnGetTimeEntries = new System.Windows.Forms.Button();
            this.btnExportFile = new System.Windows.Forms.Button();
            this.dtpTO = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvTimeEntries = new System.Windows.Forms.DataGridView();
            this.gbLoading = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnImportTimeEntries = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTimeEntries)).BeginInit();
            this.gbLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.btnImportTimeEntries);
            this.groupBox1.Controls.Add(this.btnGetTimeEntries);
            this.groupBox1.Controls.Add(this.btnExportFile);
            this.groupBox1.Controls.Add(this.dtpTO);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtpFrom);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(984, 80);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Export Details";
            // 
            // btnGetTimeEntries
            // 
            this.btnGetTimeEntries.Location = new System.Drawing.Point(6, 45);
            this.btnGetTimeEntries.Name = "btnGetTimeEntries";
            this.btnGetTimeEntries.Size = new System.Drawing.Size(120, 23);
            this.btnGetTimeEntries.TabIndex = 28;
            this.btnGetTimeEntries.Text = "Get Time Entries";
            this.btnGetTimeEntries.UseVisualStyleBackColor = true;
            this.btnGetTimeEntries.Click += new System.EventHandler(this.btnGetTimeEntries_Click);
            // 
            // btnExportFile
            // 
            this.btnExportFile.Location = new System.Drawing.Point(132, 45);
            this.btnExportFile.Name = "btnExportFile";
            this.btnExportFile.Size = new System.Drawing.Size(120, 23);
            this.btnExportFile.TabIndex = 27;
            this.btnExportFile.Text = "Export Time Entries";
            this.btnExportFile.UseVisualStyleBackColor = true;
            this.btnExportFile.Click += new System.EventHandler(this.btnExportFile_Click);
            // 
            // dtpTO
            // 
            this.dtpTO.Location = new System.Drawing.Point(366, 19);
            this.dtpTO.Name = "dtpTO";
            this.dtpTO.Size = new System.Drawing.Size(200, 20);
            this.dtpTO.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(312, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "to";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Location = new System.Drawing.Point(74, 19);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(200, 20);
            this.dtpFrom.TabIndex = 1;
            this.dtpFrom.Value = new System.DateTime(2011, 3, 4, 14, 51, 55, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "From";
            // 
            // dgvTimeEntries
            // 
            this.dgvTimeEntries.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTimeEntries.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTimeEntries.Location = new System.Drawing.Point(0, 86);
            this.dgvTimeEntries.Name = "dgvTimeEntries";
            this.dgvTimeEntries.ReadOnly = true;
            this.dgvTimeEntries.Size = new System.Drawing.Size(984, 461);
            this.dgvTimeEntries.TabIndex = 1;
            // 
            // gbLoading
            // 
            this.gbLoading.BackColor = System.Drawing.Color.White;
            this.gbLoading.Controls.Add(this.label3);
            this.gbLoading.Controls.Add(this.pictureBox1);
            this.gbLoading.Location = new System.Drawing.Point(387, 207);
            this.gbLoading.Name = "gbLoading";
            this.gbLoading.Size = new System.Drawing.Size(217, 136);
            this.gbLoading.TabIndex = 9;
            this.gbLoading.TabStop = false;
            this.gbLoading.Text = "Exporting Data";
            this.gbLoading.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(61, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Please be patient...";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::LANVATIA.Properties.Resources.busy_book;
            this.pictureBox1.Location = new System.Drawing.Point(68, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(86, 78);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // btnImportTimeEntries
            // 
            this.btnImportTimeEntries.Location = new System.Drawing.Point(259, 45);
            this.btnImportTimeEntries.Name = "btnImportTimeEntries";
            this.btnImportTimeEntries.Size = new System.Drawing.Size(120, 23);
            this.btnImportTimeEntries.TabIndex = 29;
            this.btnImportTimeEntries.Text = "Import Time Entries";
            this.btnImportTimeEntries.UseVisualStyleBackColor = true;
            this.btnImportTimeEntries.Click += new System.EventHandler(this.btnImportTimeEntries_Click);
            // 
            // ucSyncExportTimeEntries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.gbLoading);
            this.Controls.Add(this.dgvTimeEntries);
            this.Controls.Add(this.groupBox1);
            this.Name = "ucSyncExportTimeEntries";
            this.Size = new System.Drawing.Size(990, 550);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTimeEntries)).EndInit();
            this.gbLoading.ResumeLayout(false);
            this.gbLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DateTimePicker dtpTO;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnExportFile;
        private System.Windows.Forms.DataGridView dgvTimeEntries;
        private System.Windows.Forms.Button btnGetTimeEntries;
        private System.Windows.Forms.GroupBox gbLoading;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnImportTimeEntries;
    }
}
