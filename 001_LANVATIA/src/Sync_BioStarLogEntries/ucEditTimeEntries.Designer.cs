namespace LANVATIA.Sync_BioStarLogEntries
{
    partial class ucEditTimeEntries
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.panFilter = new System.Windows.Forms.Panel();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.cbEmployee = new System.Windows.Forms.ComboBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpTO = new System.Windows.Forms.DateTimePicker();
            this.btnGetTimeEntries = new System.Windows.Forms.Button();
            this.dgvTimeEntries = new System.Windows.Forms.DataGridView();
            this.colLoggedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLogEntryEvent = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colReaderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsDisabled = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panButtons = new System.Windows.Forms.Panel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTimeEntries)).BeginInit();
            this.panButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(700, 23);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Edit Time Entries";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panFilter
            // 
            this.panFilter.Controls.Add(this.lblEmployee);
            this.panFilter.Controls.Add(this.cbEmployee);
            this.panFilter.Controls.Add(this.lblFrom);
            this.panFilter.Controls.Add(this.dtpFrom);
            this.panFilter.Controls.Add(this.lblTo);
            this.panFilter.Controls.Add(this.dtpTO);
            this.panFilter.Controls.Add(this.btnGetTimeEntries);
            this.panFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panFilter.Location = new System.Drawing.Point(0, 23);
            this.panFilter.Name = "panFilter";
            this.panFilter.Size = new System.Drawing.Size(700, 30);
            this.panFilter.TabIndex = 1;
            // 
            // lblEmployee
            // 
            this.lblEmployee.AutoSize = true;
            this.lblEmployee.Location = new System.Drawing.Point(3, 8);
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Size = new System.Drawing.Size(56, 13);
            this.lblEmployee.TabIndex = 0;
            this.lblEmployee.Text = "Employee:";
            // 
            // cbEmployee
            // 
            this.cbEmployee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEmployee.Location = new System.Drawing.Point(65, 4);
            this.cbEmployee.Name = "cbEmployee";
            this.cbEmployee.Size = new System.Drawing.Size(200, 21);
            this.cbEmployee.TabIndex = 1;
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(275, 8);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(33, 13);
            this.lblFrom.TabIndex = 2;
            this.lblFrom.Text = "From:";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.Location = new System.Drawing.Point(312, 4);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(100, 20);
            this.dtpFrom.TabIndex = 3;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(420, 8);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(23, 13);
            this.lblTo.TabIndex = 4;
            this.lblTo.Text = "To:";
            // 
            // dtpTO
            // 
            this.dtpTO.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTO.Location = new System.Drawing.Point(447, 4);
            this.dtpTO.Name = "dtpTO";
            this.dtpTO.Size = new System.Drawing.Size(100, 20);
            this.dtpTO.TabIndex = 5;
            // 
            // btnGetTimeEntries
            // 
            this.btnGetTimeEntries.Location = new System.Drawing.Point(557, 3);
            this.btnGetTimeEntries.Name = "btnGetTimeEntries";
            this.btnGetTimeEntries.Size = new System.Drawing.Size(72, 23);
            this.btnGetTimeEntries.TabIndex = 6;
            this.btnGetTimeEntries.Text = "Load";
            this.btnGetTimeEntries.UseVisualStyleBackColor = true;
            this.btnGetTimeEntries.Click += new System.EventHandler(this.btnGetTimeEntries_Click);
            // 
            // dgvTimeEntries
            // 
            this.dgvTimeEntries.AllowUserToAddRows = false;
            this.dgvTimeEntries.AllowUserToDeleteRows = false;
            this.dgvTimeEntries.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTimeEntries.BackgroundColor = System.Drawing.Color.White;
            this.dgvTimeEntries.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLoggedTime,
            this.colLogEntryEvent,
            this.colReaderName,
            this.colIsDisabled});
            this.dgvTimeEntries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTimeEntries.Location = new System.Drawing.Point(0, 53);
            this.dgvTimeEntries.Name = "dgvTimeEntries";
            this.dgvTimeEntries.RowHeadersVisible = false;
            this.dgvTimeEntries.Size = new System.Drawing.Size(700, 317);
            this.dgvTimeEntries.TabIndex = 2;
            this.dgvTimeEntries.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvTimeEntries_CellFormatting);
            this.dgvTimeEntries.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvTimeEntries_DataError);
            this.dgvTimeEntries.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvTimeEntries_EditingControlShowing);
            // 
            // colLoggedTime
            // 
            this.colLoggedTime.DefaultCellStyle.Format = "yyyy/MM/dd HH:mm:ss";
            this.colLoggedTime.HeaderText = "Logged Time";
            this.colLoggedTime.Name = "colLoggedTime";
            this.colLoggedTime.ValueType = typeof(System.DateTime);
            // 
            // colLogEntryEvent
            // 
            this.colLogEntryEvent.HeaderText = "Event";
            this.colLogEntryEvent.Name = "colLogEntryEvent";
            // 
            // colReaderName
            // 
            this.colReaderName.HeaderText = "Reader";
            this.colReaderName.Name = "colReaderName";
            this.colReaderName.ReadOnly = true;
            // 
            // colIsDisabled
            // 
            this.colIsDisabled.HeaderText = "Disabled";
            this.colIsDisabled.Name = "colIsDisabled";
            // 
            // panButtons
            // 
            this.panButtons.Controls.Add(this.btnAdd);
            this.panButtons.Controls.Add(this.btnSave);
            this.panButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panButtons.Location = new System.Drawing.Point(0, 370);
            this.panButtons.Name = "panButtons";
            this.panButtons.Size = new System.Drawing.Size(700, 30);
            this.panButtons.TabIndex = 3;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(540, 4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(72, 21);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(620, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(72, 21);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ucEditTimeEntries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvTimeEntries);
            this.Controls.Add(this.panButtons);
            this.Controls.Add(this.panFilter);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucEditTimeEntries";
            this.Size = new System.Drawing.Size(700, 400);
            this.panFilter.ResumeLayout(false);
            this.panFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTimeEntries)).EndInit();
            this.panButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panFilter;
        private System.Windows.Forms.Label lblEmployee;
        private System.Windows.Forms.ComboBox cbEmployee;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpTO;
        private System.Windows.Forms.Button btnGetTimeEntries;
        private System.Windows.Forms.DataGridView dgvTimeEntries;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLoggedTime;
        private System.Windows.Forms.DataGridViewComboBoxColumn colLogEntryEvent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReaderName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsDisabled;
        private System.Windows.Forms.Panel panButtons;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnSave;
    }
}
