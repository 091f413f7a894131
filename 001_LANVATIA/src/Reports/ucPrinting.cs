/*
 * Provides a WinForms panel where a user picks a date and hour/minute range, a scope (all
 * employees, one department or one employee), which columns to show and some advanced options,
 * then previews, prints or exports a report. Choices are restored from per-user CSetting values
 * when the control is built, and SaveSettings writes them back before every preview, print or
 * document build. The Preview and Print buttons only raise ExecutePreviewReport and ExecutePrint.
 * The tables arrive through PreviewReport or PrintCurrentDocument. Both go through BuildDocument,
 * which strips unchecked columns and configures a new ReportLibrary.ReportClass whose
 * PrintDocument feeds the preview control or a print dialog. The paging and zoom buttons then
 * drive the preview control directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using LANVATIA.Class.Global;
using LANVATIA.Class.CustomEntities;
using ReportLibrary;
using LANVATIA.Class;
using LANVATIA.Class.Reporting;

namespace LANVATIA.Reports
{    
    public class ucPrinting : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbToMinute;
        private System.Windows.Forms.ComboBox cbToHour;
        private System.Windows.Forms.ComboBox cbFromMinute;
        private System.Windows.Forms.ComboBox cbFromHour;
        private System.Windows.Forms.Label lblToMinute;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblToHour;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cbEmployee;
        private System.Windows.Forms.ComboBox cbDepartment;
        private System.Windows.Forms.RadioButton rbEmployee;
        private System.Windows.Forms.RadioButton rbDepartment;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.CheckBox cbxUserId;
        private System.Windows.Forms.CheckBox cbxName;
        private System.Windows.Forms.CheckBox cbxDepartment;
        private System.Windows.Forms.Button btnUpdateReport;
        private System.Windows.Forms.GroupBox gbColumns;
        private System.Windows.Forms.Button btnZoomOut;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Shows whatever PrintDocument PreviewReport assigns. Its StartPage and Zoom are also
        /// changed directly by the page and zoom buttons.
        /// </summary>
        private System.Windows.Forms.PrintPreviewControl ppcPreview;
        private System.Windows.Forms.Button btnPageNext;
        private System.Windows.Forms.Button btnPagePrevious;
        private System.Windows.Forms.Button btnZoomIn;
        private System.Windows.Forms.Label lblCurrentPage;
        /// <summary>
        /// Holds one CheckBox per dynamic column, created by UpdateColumns. Each box's Text must
        /// equal a DataTable column name, because BuildDocument removes columns by that text.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpColumns;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblZoom;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// Busy panel, hidden at design time and toggled through ShowBusy. It is hidden again by
        /// the PrintingCompleted handler or at the end of PrintCurrentDocument.
        /// </summary>
        private System.Windows.Forms.GroupBox gbLoading;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox gbShowAdvanced;
        private System.Windows.Forms.CheckBox cbShowOvertimeColumns;
        private System.Windows.Forms.CheckBox cbShowShfitColumns;
        private System.Windows.Forms.CheckBox cbShowGrandTotals;
        private System.Windows.Forms.CheckBox cbShowDailyTotals;
        /// <summary>
        /// Mirrored by the ShowExportBatchValues property, which reads this box's Checked state
        /// directly.
        /// </summary>
        private System.Windows.Forms.CheckBox cbExportValues;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbOrderByName;
        private System.Windows.Forms.RadioButton rbOrderByCode;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnExportCSV;

        /// <summary>
        /// Stays null until the first BuildDocument and is replaced by a fresh instance on each
        /// build. btnPageNext_Click_1 checks for null so that paging before any preview does
        /// nothing.
        /// </summary>
        private ReportLibrary.ReportClass objRepLib;

        /// <summary>
        /// Default range covers the whole day, 00:00 to 23:59. These strings are bound to the hour
        /// and minute combo boxes' SelectedItem, so they must appear in g_GlobalData.HoursList and
        /// MinutesList.
        /// </summary>
        private string m_startHour = "00";
        private string m_startMinute = "00";
        private string m_endHour = "23";
        private string m_endMinute = "59";

        private CGroupAllocationList m_GroupALlocations = new CGroupAllocationList();

        /// <summary>
        /// The order matters: SetStandard selects All Employees first, SetDefaults then restores
        /// saved choices, and the department-access check runs last so it can override a saved
        /// "print all" choice.
        /// </summary>
        public ucPrinting()
        {
            InitializeComponent();
            SetStandard();
            SetDefaults();

            // Loads the department links of the logged-in user only; the filter is applied before
            // Reload fetches.
            CLanvatiaUserLanvatiaDepartmentList objTmpUserLanvatiaDepartmentList = new CLanvatiaUserLanvatiaDepartmentList(false);
            objTmpUserLanvatiaDepartmentList.AddFilter(CLanvatiaUserLanvatiaDepartment.Fields.LanvatiaUserID, FieldComparer.Equal, g_Login.CurrentUser.LanvatiaUserID);
            objTmpUserLanvatiaDepartmentList.Reload();

            // A user with no department links cannot preview or print, but the rest of the panel
            // stays usable.
            if (objTmpUserLanvatiaDepartmentList.Count == 0)
            {
                btnUpdateReport.Enabled = false;
                btnPrint.Enabled = false;
                MessageBox.Show("You do not have access to any departments. Please contact your administrator.");
            }
            else
            {
                // When HasAccessToDepartment returns false for ID 0 with this list, All Employees
                // is disabled and department mode is forced. Checking rbDepartment fires
                // SelectionChanged, which enables cbDepartment.
                if (!g_GlobalData.HasAccessToDepartment(0, objTmpUserLanvatiaDepartmentList))
                {
                    rbAll.Enabled = false;
                    rbDepartment.Checked = true;
                }
            }
        }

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
        /// Designer layout. rbAll starts checked, cbDepartment and cbEmployee start disabled,
        /// btnExportCSV stays disabled until the first preview or print, and gbLoading starts
        /// hidden. Every button and radio event used by this control is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbToMinute = new System.Windows.Forms.ComboBox();
            this.cbToHour = new System.Windows.Forms.ComboBox();
            this.cbFromMinute = new System.Windows.Forms.ComboBox();
            this.cbFromHour = new System.Windows.Forms.ComboBox();
            this.lblToMinute = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblToHour = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbOrderByCode = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.rbOrderByName = new System.Windows.Forms.RadioButton();
            this.cbEmployee = new System.Windows.Forms.ComboBox();
            this.cbDepartment = new System.Windows.Forms.ComboBox();
            this.rbEmployee = new System.Windows.Forms.RadioButton();
            this.rbDepartment = new System.Windows.Forms.RadioButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.cbxUserId = new System.Windows.Forms.CheckBox();
            this.cbxName = new System.Windows.Forms.CheckBox();
            this.cbxDepartment = new System.Windows.Forms.CheckBox();
            this.btnUpdateReport = new System.Windows.Forms.Button();
            this.gbColumns = new System.Windows.Forms.GroupBox();
            this.flpColumns = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnPageNext = new System.Windows.Forms.Button();
            this.btnPagePrevious = new System.Windows.Forms.Button();
            this.btnZoomIn = new System.Windows.Forms.Button();
            this.lblCurrentPage = new System.Windows.Forms.Label();
            this.btnZoomOut = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ppcPreview = new System.Windows.Forms.PrintPreviewControl();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblZoom = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.gbLoading = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.gbShowAdvanced = new System.Windows.Forms.GroupBox();
            this.cbExportValues = new System.Windows.Forms.CheckBox();
            this.cbShowGrandTotals = new System.Windows.Forms.CheckBox();
            this.cbShowDailyTotals = new System.Windows.Forms.CheckBox();
            this.cbShowOvertimeColumns = new System.Windows.Forms.CheckBox();
            this.cbShowShfitColumns = new System.Windows.Forms.CheckBox();
            this.btnExportCSV = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbColumns.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.gbLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gbShowAdvanced.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbToMinute);
            this.groupBox1.Controls.Add(this.cbToHour);
            this.groupBox1.Controls.Add(this.cbFromMinute);
            this.groupBox1.Controls.Add(this.cbFromHour);
            this.groupBox1.Controls.Add(this.lblToMinute);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.lblToHour);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.dtpEnd);
            this.groupBox1.Controls.Add(this.lblTo);
            this.groupBox1.Controls.Add(this.dtpStart);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(971, 42);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Date/Time Settings:";
            // 
            // cbToMinute
            // 
            this.cbToMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbToMinute.FormattingEnabled = true;
            this.cbToMinute.Location = new System.Drawing.Point(814, 15);
            this.cbToMinute.Name = "cbToMinute";
            this.cbToMinute.Size = new System.Drawing.Size(52, 21);
            this.cbToMinute.TabIndex = 13;
            // 
            // cbToHour
            // 
            this.cbToHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbToHour.FormattingEnabled = true;
            this.cbToHour.Location = new System.Drawing.Point(739, 16);
            this.cbToHour.Name = "cbToHour";
            this.cbToHour.Size = new System.Drawing.Size(52, 21);
            this.cbToHour.TabIndex = 14;
            // 
            // cbFromMinute
            // 
            this.cbFromMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFromMinute.FormattingEnabled = true;
            this.cbFromMinute.Location = new System.Drawing.Point(148, 16);
            this.cbFromMinute.Name = "cbFromMinute";
            this.cbFromMinute.Size = new System.Drawing.Size(52, 21);
            this.cbFromMinute.TabIndex = 15;
            // 
            // cbFromHour
            // 
            this.cbFromHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFromHour.FormattingEnabled = true;
            this.cbFromHour.Location = new System.Drawing.Point(76, 16);
            this.cbFromHour.Name = "cbFromHour";
            this.cbFromHour.Size = new System.Drawing.Size(52, 21);
            this.cbFromHour.TabIndex = 16;
            // 
            // lblToMinute
            // 
            this.lblToMinute.BackColor = System.Drawing.Color.White;
            this.lblToMinute.Location = new System.Drawing.Point(867, 17);
            this.lblToMinute.Name = "lblToMinute";
            this.lblToMinute.Size = new System.Drawing.Size(28, 20);
            this.lblToMinute.TabIndex = 18;
            this.lblToMinute.Text = "mm";
            this.lblToMinute.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblToMinute.Visible = false;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(201, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 20);
            this.label5.TabIndex = 17;
            this.label5.Text = "mm";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.Visible = false;
            // 
            // lblToHour
            // 
            this.lblToHour.BackColor = System.Drawing.Color.White;
            this.lblToHour.Location = new System.Drawing.Point(792, 17);
            this.lblToHour.Name = "lblToHour";
            this.lblToHour.Size = new System.Drawing.Size(21, 20);
            this.lblToHour.TabIndex = 19;
            this.lblToHour.Text = "hh";
            this.lblToHour.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblToHour.Visible = false;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(129, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 20);
            this.label4.TabIndex = 20;
            this.label4.Text = "hh";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.Visible = false;
            // 
            // dtpEnd
            // 
            this.dtpEnd.Location = new System.Drawing.Point(518, 17);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(200, 20);
            this.dtpEnd.TabIndex = 12;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(472, 21);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(16, 13);
            this.lblTo.TabIndex = 11;
            this.lblTo.Text = "to";
            // 
            // dtpStart
            // 
            this.dtpStart.Location = new System.Drawing.Point(240, 17);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(200, 20);
            this.dtpStart.TabIndex = 10;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Controls.Add(this.cbEmployee);
            this.groupBox2.Controls.Add(this.cbDepartment);
            this.groupBox2.Controls.Add(this.rbEmployee);
            this.groupBox2.Controls.Add(this.rbDepartment);
            this.groupBox2.Controls.Add(this.rbAll);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 42);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(971, 57);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Print the report for:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbOrderByCode);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.rbOrderByName);
            this.panel1.Location = new System.Drawing.Point(644, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(296, 22);
            this.panel1.TabIndex = 20;
            // 
            // rbOrderByCode
            // 
            this.rbOrderByCode.AutoSize = true;
            this.rbOrderByCode.Location = new System.Drawing.Point(59, 2);
            this.rbOrderByCode.Name = "rbOrderByCode";
            this.rbOrderByCode.Size = new System.Drawing.Size(99, 17);
            this.rbOrderByCode.TabIndex = 18;
            this.rbOrderByCode.TabStop = true;
            this.rbOrderByCode.Text = "Employee Code";
            this.rbOrderByCode.UseVisualStyleBackColor = true;
            this.rbOrderByCode.CheckedChanged += new System.EventHandler(this.rbOrderByCode_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Order By:";
            // 
            // rbOrderByName
            // 
            this.rbOrderByName.AutoSize = true;
            this.rbOrderByName.Location = new System.Drawing.Point(164, 2);
            this.rbOrderByName.Name = "rbOrderByName";
            this.rbOrderByName.Size = new System.Drawing.Size(121, 17);
            this.rbOrderByName.TabIndex = 18;
            this.rbOrderByName.TabStop = true;
            this.rbOrderByName.Text = "Firstname/Lastname";
            this.rbOrderByName.UseVisualStyleBackColor = true;
            this.rbOrderByName.CheckedChanged += new System.EventHandler(this.rbOrderByName_CheckedChanged);
            // 
            // cbEmployee
            // 
            this.cbEmployee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEmployee.Enabled = false;
            this.cbEmployee.FormattingEnabled = true;
            this.cbEmployee.Location = new System.Drawing.Point(645, 12);
            this.cbEmployee.Name = "cbEmployee";
            this.cbEmployee.Size = new System.Drawing.Size(287, 21);
            this.cbEmployee.TabIndex = 17;
            // 
            // cbDepartment
            // 
            this.cbDepartment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDepartment.Enabled = false;
            this.cbDepartment.FormattingEnabled = true;
            this.cbDepartment.Location = new System.Drawing.Point(208, 12);
            this.cbDepartment.Name = "cbDepartment";
            this.cbDepartment.Size = new System.Drawing.Size(332, 21);
            this.cbDepartment.TabIndex = 17;
            // 
            // rbEmployee
            // 
            this.rbEmployee.AutoSize = true;
            this.rbEmployee.Location = new System.Drawing.Point(565, 13);
            this.rbEmployee.Name = "rbEmployee";
            this.rbEmployee.Size = new System.Drawing.Size(74, 17);
            this.rbEmployee.TabIndex = 2;
            this.rbEmployee.Text = "Employee:";
            this.rbEmployee.UseVisualStyleBackColor = true;
            this.rbEmployee.CheckedChanged += new System.EventHandler(this.rbEmployee_CheckedChanged_1);
            // 
            // rbDepartment
            // 
            this.rbDepartment.AutoSize = true;
            this.rbDepartment.Location = new System.Drawing.Point(119, 14);
            this.rbDepartment.Name = "rbDepartment";
            this.rbDepartment.Size = new System.Drawing.Size(83, 17);
            this.rbDepartment.TabIndex = 1;
            this.rbDepartment.Text = "Department:";
            this.rbDepartment.UseVisualStyleBackColor = true;
            this.rbDepartment.CheckedChanged += new System.EventHandler(this.rbDepartment_CheckedChanged_1);
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Checked = true;
            this.rbAll.Location = new System.Drawing.Point(5, 14);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(90, 17);
            this.rbAll.TabIndex = 0;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "All Employees";
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged_1);
            // 
            // cbxUserId
            // 
            this.cbxUserId.AutoSize = true;
            this.cbxUserId.Location = new System.Drawing.Point(6, 15);
            this.cbxUserId.Name = "cbxUserId";
            this.cbxUserId.Size = new System.Drawing.Size(62, 17);
            this.cbxUserId.TabIndex = 0;
            this.cbxUserId.Text = "User ID";
            this.cbxUserId.UseVisualStyleBackColor = true;
            // 
            // cbxName
            // 
            this.cbxName.AutoSize = true;
            this.cbxName.Location = new System.Drawing.Point(6, 33);
            this.cbxName.Name = "cbxName";
            this.cbxName.Size = new System.Drawing.Size(54, 17);
            this.cbxName.TabIndex = 0;
            this.cbxName.Text = "Name";
            this.cbxName.UseVisualStyleBackColor = true;
            // 
            // cbxDepartment
            // 
            this.cbxDepartment.AutoSize = true;
            this.cbxDepartment.Location = new System.Drawing.Point(6, 51);
            this.cbxDepartment.Name = "cbxDepartment";
            this.cbxDepartment.Size = new System.Drawing.Size(81, 17);
            this.cbxDepartment.TabIndex = 0;
            this.cbxDepartment.Text = "Department";
            this.cbxDepartment.UseVisualStyleBackColor = true;
            // 
            // btnUpdateReport
            // 
            this.btnUpdateReport.Location = new System.Drawing.Point(722, 237);
            this.btnUpdateReport.Name = "btnUpdateReport";
            this.btnUpdateReport.Size = new System.Drawing.Size(112, 23);
            this.btnUpdateReport.TabIndex = 2;
            this.btnUpdateReport.Text = "Preview Report ->";
            this.btnUpdateReport.UseVisualStyleBackColor = true;
            this.btnUpdateReport.Click += new System.EventHandler(this.btnUpdateReport_Click);
            // 
            // gbColumns
            // 
            this.gbColumns.Controls.Add(this.flpColumns);
            this.gbColumns.Controls.Add(this.cbxDepartment);
            this.gbColumns.Controls.Add(this.cbxName);
            this.gbColumns.Controls.Add(this.cbxUserId);
            this.gbColumns.Location = new System.Drawing.Point(3, 102);
            this.gbColumns.Name = "gbColumns";
            this.gbColumns.Size = new System.Drawing.Size(676, 118);
            this.gbColumns.TabIndex = 2;
            this.gbColumns.TabStop = false;
            this.gbColumns.Text = "Show/Hide Standard Columns:";
            // 
            // flpColumns
            // 
            this.flpColumns.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpColumns.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpColumns.Location = new System.Drawing.Point(134, 19);
            this.flpColumns.Name = "flpColumns";
            this.flpColumns.Size = new System.Drawing.Size(534, 90);
            this.flpColumns.TabIndex = 3;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(844, 237);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(112, 23);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text = "Print Report ->";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPageNext
            // 
            this.btnPageNext.Location = new System.Drawing.Point(147, 14);
            this.btnPageNext.Name = "btnPageNext";
            this.btnPageNext.Size = new System.Drawing.Size(36, 23);
            this.btnPageNext.TabIndex = 4;
            this.btnPageNext.Text = ">";
            this.btnPageNext.UseVisualStyleBackColor = true;
            this.btnPageNext.Click += new System.EventHandler(this.btnPageNext_Click_1);
            // 
            // btnPagePrevious
            // 
            this.btnPagePrevious.Location = new System.Drawing.Point(13, 14);
            this.btnPagePrevious.Name = "btnPagePrevious";
            this.btnPagePrevious.Size = new System.Drawing.Size(36, 23);
            this.btnPagePrevious.TabIndex = 3;
            this.btnPagePrevious.Text = "<";
            this.btnPagePrevious.UseVisualStyleBackColor = true;
            this.btnPagePrevious.Click += new System.EventHandler(this.btnPagePrevious_Click_1);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.Location = new System.Drawing.Point(90, 15);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(36, 23);
            this.btnZoomIn.TabIndex = 2;
            this.btnZoomIn.Text = "+";
            this.btnZoomIn.UseVisualStyleBackColor = true;
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click_1);
            // 
            // lblCurrentPage
            // 
            this.lblCurrentPage.Location = new System.Drawing.Point(55, 16);
            this.lblCurrentPage.Name = "lblCurrentPage";
            this.lblCurrentPage.Size = new System.Drawing.Size(86, 18);
            this.lblCurrentPage.TabIndex = 1;
            this.lblCurrentPage.Text = "- of -";
            this.lblCurrentPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.Location = new System.Drawing.Point(6, 15);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(36, 23);
            this.btnZoomOut.TabIndex = 0;
            this.btnZoomOut.Text = "-";
            this.btnZoomOut.UseVisualStyleBackColor = true;
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click_1);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.ppcPreview);
            this.panel2.Location = new System.Drawing.Point(5, 276);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(963, 354);
            this.panel2.TabIndex = 4;
            // 
            // ppcPreview
            // 
            this.ppcPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ppcPreview.Location = new System.Drawing.Point(0, 0);
            this.ppcPreview.Name = "ppcPreview";
            this.ppcPreview.Size = new System.Drawing.Size(963, 354);
            this.ppcPreview.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblZoom);
            this.groupBox3.Controls.Add(this.btnZoomIn);
            this.groupBox3.Controls.Add(this.btnZoomOut);
            this.groupBox3.Location = new System.Drawing.Point(3, 226);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(200, 43);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Zoom";
            // 
            // lblZoom
            // 
            this.lblZoom.Location = new System.Drawing.Point(49, 20);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(36, 18);
            this.lblZoom.TabIndex = 6;
            this.lblZoom.Text = "100%";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnPageNext);
            this.groupBox4.Controls.Add(this.btnPagePrevious);
            this.groupBox4.Controls.Add(this.lblCurrentPage);
            this.groupBox4.Location = new System.Drawing.Point(209, 226);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(200, 43);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Pages";
            // 
            // gbLoading
            // 
            this.gbLoading.Controls.Add(this.label1);
            this.gbLoading.Controls.Add(this.pictureBox1);
            this.gbLoading.Location = new System.Drawing.Point(422, 257);
            this.gbLoading.Name = "gbLoading";
            this.gbLoading.Size = new System.Drawing.Size(217, 136);
            this.gbLoading.TabIndex = 7;
            this.gbLoading.TabStop = false;
            this.gbLoading.Text = "Building Report";
            this.gbLoading.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(61, 109);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Please be patient...";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = LANVATIA.Properties.Resources.busy_book;
            this.pictureBox1.Location = new System.Drawing.Point(68, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(86, 78);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // gbShowAdvanced
            // 
            this.gbShowAdvanced.Controls.Add(this.cbExportValues);
            this.gbShowAdvanced.Controls.Add(this.cbShowGrandTotals);
            this.gbShowAdvanced.Controls.Add(this.cbShowDailyTotals);
            this.gbShowAdvanced.Controls.Add(this.cbShowOvertimeColumns);
            this.gbShowAdvanced.Controls.Add(this.cbShowShfitColumns);
            this.gbShowAdvanced.Location = new System.Drawing.Point(688, 102);
            this.gbShowAdvanced.Name = "gbShowAdvanced";
            this.gbShowAdvanced.Size = new System.Drawing.Size(279, 118);
            this.gbShowAdvanced.TabIndex = 8;
            this.gbShowAdvanced.TabStop = false;
            this.gbShowAdvanced.Text = "Show/Hide Advanced:";
            // 
            // cbExportValues
            // 
            this.cbExportValues.AutoSize = true;
            this.cbExportValues.Location = new System.Drawing.Point(6, 93);
            this.cbExportValues.Name = "cbExportValues";
            this.cbExportValues.Size = new System.Drawing.Size(152, 17);
            this.cbExportValues.TabIndex = 3;
            this.cbExportValues.Text = "Show Export Batch Values";
            this.cbExportValues.UseVisualStyleBackColor = true;
            this.cbExportValues.CheckedChanged += new System.EventHandler(this.cbExportValues_CheckedChanged);
            // 
            // cbShowGrandTotals
            // 
            this.cbShowGrandTotals.AutoSize = true;
            this.cbShowGrandTotals.Location = new System.Drawing.Point(6, 74);
            this.cbShowGrandTotals.Name = "cbShowGrandTotals";
            this.cbShowGrandTotals.Size = new System.Drawing.Size(117, 17);
            this.cbShowGrandTotals.TabIndex = 2;
            this.cbShowGrandTotals.Text = "Show Grand Totals";
            this.cbShowGrandTotals.UseVisualStyleBackColor = true;
            // 
            // cbShowDailyTotals
            // 
            this.cbShowDailyTotals.AutoSize = true;
            this.cbShowDailyTotals.Location = new System.Drawing.Point(6, 55);
            this.cbShowDailyTotals.Name = "cbShowDailyTotals";
            this.cbShowDailyTotals.Size = new System.Drawing.Size(111, 17);
            this.cbShowDailyTotals.TabIndex = 2;
            this.cbShowDailyTotals.Text = "Show Daily Totals";
            this.cbShowDailyTotals.UseVisualStyleBackColor = true;
            // 
            // cbShowOvertimeColumns
            // 
            this.cbShowOvertimeColumns.AutoSize = true;
            this.cbShowOvertimeColumns.Location = new System.Drawing.Point(6, 36);
            this.cbShowOvertimeColumns.Name = "cbShowOvertimeColumns";
            this.cbShowOvertimeColumns.Size = new System.Drawing.Size(141, 17);
            this.cbShowOvertimeColumns.TabIndex = 1;
            this.cbShowOvertimeColumns.Text = "Show Overtime Columns";
            this.cbShowOvertimeColumns.UseVisualStyleBackColor = true;
            // 
            // cbShowShfitColumns
            // 
            this.cbShowShfitColumns.AutoSize = true;
            this.cbShowShfitColumns.Location = new System.Drawing.Point(6, 17);
            this.cbShowShfitColumns.Name = "cbShowShfitColumns";
            this.cbShowShfitColumns.Size = new System.Drawing.Size(120, 17);
            this.cbShowShfitColumns.TabIndex = 1;
            this.cbShowShfitColumns.Text = "Show Shift Columns";
            this.cbShowShfitColumns.UseVisualStyleBackColor = true;
            // 
            // btnExportCSV
            // 
            this.btnExportCSV.Enabled = false;
            this.btnExportCSV.Location = new System.Drawing.Point(600, 237);
            this.btnExportCSV.Name = "btnExportCSV";
            this.btnExportCSV.Size = new System.Drawing.Size(112, 23);
            this.btnExportCSV.TabIndex = 9;
            this.btnExportCSV.Text = "Export as CSV";
            this.btnExportCSV.UseVisualStyleBackColor = true;
            this.btnExportCSV.Click += new System.EventHandler(this.btnExportCSV_Click);
            // 
            // ucPrinting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnExportCSV);
            this.Controls.Add(this.gbShowAdvanced);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.gbLoading);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btnUpdateReport);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.gbColumns);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "ucPrinting";
            this.Size = new System.Drawing.Size(971, 633);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbColumns.ResumeLayout(false);
            this.gbColumns.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.gbLoading.ResumeLayout(false);
            this.gbLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gbShowAdvanced.ResumeLayout(false);
            this.gbShowAdvanced.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Daily-register mode hides the end date and time and the employee option, forces
        /// department mode, and locks all column choices, with the Department column kept.
        /// </summary>
        public void SetForDailyRegister()
        {
            dtpEnd.Visible = false;
            lblTo.Visible = false;
            cbToHour.Visible = false;
            lblToHour.Visible = false;
            cbToMinute.Visible = false;
            lblToMinute.Visible = false;
            rbEmployee.Visible = false;
            cbEmployee.Visible = false;
            // Checking this button fires rbDepartment_CheckedChanged_1 and then SelectionChanged,
            // so cbDepartment becomes enabled while cbEmployee is disabled.
            rbDepartment.Checked = true;
            cbxUserId.Enabled = false;
            cbxName.Enabled = false;
            cbxDepartment.Checked = true;
            cbxDepartment.Enabled = false;         
            // Disabling the panel also disables every dynamic column checkbox. Their current
            // Checked states still decide which columns BuildDocument removes.
            flpColumns.Enabled = false;
        }

        /// <summary>
        /// Enables the column panel and the advanced group, but inside the group only Show Grand
        /// Totals stays usable. cbExportValues keeps whatever Enabled state it already had. Scope
        /// and date controls are left as they are.
        /// </summary>
        public void SetForBasicReports()
        {
            flpColumns.Enabled = true;            
            cbShowShfitColumns.Enabled = false;
            cbShowOvertimeColumns.Enabled = false;
            cbShowDailyTotals.Enabled = false;
            cbShowGrandTotals.Enabled = true;
            gbShowAdvanced.Enabled = true;
        }

        /// <summary>
        /// Restores the full layout: it shows the end date and time controls, re-enables scope and
        /// column controls, selects All Employees and disables the whole advanced group. The
        /// designer hides the "hh"/"mm" labels, but this method makes them visible.
        /// </summary>
        public void SetStandard()
        {
            dtpEnd.Visible = true;
            lblTo.Visible = true;
            cbToHour.Visible = true;
            lblToHour.Visible = true;
            cbToMinute.Visible = true;
            lblToMinute.Visible = true;
            rbAll.Enabled = true;
            rbEmployee.Enabled = true;
            cbEmployee.Enabled = true;
            rbAll.Checked = true;
            cbxUserId.Enabled = true;
            cbxName.Enabled = true;
            cbxDepartment.Enabled = true;
            flpColumns.Enabled = true;
            gbShowAdvanced.Enabled = false;
        }

        /// <summary>
        /// Enables only the advanced group; every other control keeps the state left by the
        /// previous mode call.
        /// </summary>
        public void SetForEmployeeReport()
        {
            gbShowAdvanced.Enabled = true;
        }

        #region Initialize Controls

        /// <summary>
        /// The bindings are set up first so that SetDefaultsFromProperties, which runs last, can
        /// push saved hour and minute strings through the bound properties. The saved dates are
        /// loaded before the other saved choices.
        /// </summary>
        private void SetDefaults()
        {
            SetDefaultHourMinutes();

            var filterDeparmentAccess = g_GlobalData.DepartmentsAccessClass;

            g_GlobalData.PopulateCombobox_DepartmentList(cbDepartment, false, true);
            PopulateEmployees();

            DateTime dateFrom, dateTo;

            // Both strings are per-user settings written by SaveSettings; an empty or missing
            // value ends in the catch branch below.
            string sFromDate = CSetting.GetValue("DateFrom", g_Login.CurrentUser.LanvatiaUserID);
            string sToDate = CSetting.GetValue("DateTo", g_Login.CurrentUser.LanvatiaUserID);

            // The provider supplies symbols such as the AM/PM designators to TryParseExact. The
            // explicit format string passed below decides the layout, not LongDatePattern.
            var format = new System.Globalization.DateTimeFormatInfo();
            format.LongDatePattern = "dd-MM-yyyy hh:mm:ss tt";

            try
            {
                // First tries the exact day-month-year 12-hour layout with an AM/PM suffix. If
                // that fails, it falls back to DateTime.Parse in the current culture, which
                // matches what Convert.ToString(DateStart) in SaveSettings writes.
                if (!DateTime.TryParseExact(sFromDate, "dd-MM-yyyy hh:mm:ss tt", format, System.Globalization.DateTimeStyles.AllowInnerWhite, out dateFrom))
                {
                    dateFrom = DateTime.Parse(sFromDate);
                }
            }
            catch (Exception ex)
            {
                // An unparseable saved value is overwritten with today's short date, so the next
                // load succeeds, and the picker shows the current date and time.
                CSetting.SetValue("DateFrom", g_Login.CurrentUser.LanvatiaUserID, DateTime.Now.ToShortDateString());
                dateFrom = DateTime.Now;
            }

            try
            {
                if (!DateTime.TryParseExact(sToDate, "dd-MM-yyyy hh:mm:ss tt", format, System.Globalization.DateTimeStyles.AllowInnerWhite, out dateTo))
                {
                    dateTo = DateTime.Parse(sToDate);
                }
            }
            catch (Exception ex)
            {
                CSetting.SetValue("DateTo", g_Login.CurrentUser.LanvatiaUserID, DateTime.Now.ToShortDateString());
                dateTo = DateTime.Now;
            }

            dtpStart.Value = dateFrom;
            dtpEnd.Value = dateTo;

            // Runs after the combo boxes are filled, so saved department and employee IDs can find
            // their items.
            SetDefaultsFromProperties();
        }

        /// <summary>
        /// Refills cbEmployee in code order or in first-name/surname order, based on rbOrderByCode.
        /// It is called again by both order-by handlers, so the list is rebuilt whenever the sort
        /// option changes.
        /// </summary>
        private void PopulateEmployees()
        {
            if (this.rbOrderByCode.Checked)
                g_GlobalData.PopulateCombobox_EmployeeList(cbEmployee, null, g_GlobalData.EmployeesOrderBy.ClockSystemCode, "", "");
            else
                g_GlobalData.PopulateCombobox_EmployeeList(cbEmployee, null, g_GlobalData.EmployeesOrderBy.FirstnameAndSurname, "", "");

            // int.Parse throws on a non-numeric saved ID. The selection only takes effect if the
            // combo's item list finds an entry equal to this new instance, because ComboBox
            // matches SelectedItem through Items.IndexOf.
            if (CSetting.GetValue("EmployeeId", g_Login.CurrentUser.LanvatiaUserID) != "")
                cbEmployee.SelectedItem = new CLanvatiaEmployee(int.Parse(CSetting.GetValue("EmployeeId", g_Login.CurrentUser.LanvatiaUserID)));            
        }


        /// <summary>
        /// Restores every saved per-user choice. An empty setting leaves the control's current
        /// value, while a non-empty radio or checkbox value must be "True" or "False" in any case,
        /// or bool.Parse throws.
        /// </summary>
        private void SetDefaultsFromProperties()
        {
            string sEmployeeId = CSetting.GetValue("EmployeeId", g_Login.CurrentUser.LanvatiaUserID);
            string sLanvatiaDepartmentId = CSetting.GetValue("LanvatiaDepartmentID", g_Login.CurrentUser.LanvatiaUserID);            

            var iId = 0;
            // TryParse leaves iId at 0 for empty or invalid text, and only positive IDs select a
            // department.
            int.TryParse(sLanvatiaDepartmentId, out iId);
            if (iId > 0)
            {
                // If the ID is not in LanvatiaDepartmentList, FirstOrDefault yields null and the
                // selection is cleared.
                cbDepartment.SelectedItem = g_GlobalData.LanvatiaDepartmentList.FirstOrDefault(X => X.LanvatiaDepartmentID == iId);                
            }
            // Reusing iId is safe because TryParse resets it to 0 on failure, so a department ID
            // never carries over as an employee ID.
            int.TryParse(sEmployeeId, out iId);
            cbEmployee.DisplayMember = "CodeFirstnameLastname";
            if (iId > 0)
            {
                cbEmployee.SelectedItem = new CLanvatiaEmployee(iId);
            }            
            
            // Each assignment that changes a radio button fires its CheckedChanged handler and
            // then SelectionChanged, so the enabled combo follows the restored scope. The
            // constructor's access check can still override it.
            if (CSetting.GetValue("Print_PrintAll", g_Login.CurrentUser.LanvatiaUserID) != "")
                this.rbAll.Checked = bool.Parse(CSetting.GetValue("Print_PrintAll", g_Login.CurrentUser.LanvatiaUserID));
            if (CSetting.GetValue("Print_PrintDepartment", g_Login.CurrentUser.LanvatiaUserID) != "")
                this.rbDepartment.Checked = bool.Parse(CSetting.GetValue("Print_PrintDepartment", g_Login.CurrentUser.LanvatiaUserID));
            if (CSetting.GetValue("Print_PrintEmployee", g_Login.CurrentUser.LanvatiaUserID) != "")
                this.rbEmployee.Checked = bool.Parse(CSetting.GetValue("Print_PrintEmployee", g_Login.CurrentUser.LanvatiaUserID));

            // The saved keys must match the ones SaveSettings writes exactly, including
            // "Print_ChckedName", or saved values stop loading.
            if (CSetting.GetValue("Print_CheckedCode", g_Login.CurrentUser.LanvatiaUserID) != "")
                this.cbxUserId.Checked = bool.Parse(CSetting.GetValue("Print_CheckedCode", g_Login.CurrentUser.LanvatiaUserID));
            if (CSetting.GetValue("Print_ChckedName", g_Login.CurrentUser.LanvatiaUserID) != "")
                this.cbxName.Checked = bool.Parse(CSetting.GetValue("Print_ChckedName", g_Login.CurrentUser.LanvatiaUserID));
            if (CSetting.GetValue("Print_CheckedDepartment", g_Login.CurrentUser.LanvatiaUserID) != "")
                this.cbxDepartment.Checked = bool.Parse(CSetting.GetValue("Print_CheckedDepartment", g_Login.CurrentUser.LanvatiaUserID));

            // Not saved yet (no Preview so far): the tab's defaults are saved, as the builds read them.
            if (CSetting.GetValue("Print_ShowDailyTotals", g_Login.CurrentUser.LanvatiaUserID) != "")
                this.cbShowDailyTotals.Checked = bool.Parse(CSetting.GetValue("Print_ShowDailyTotals", g_Login.CurrentUser.LanvatiaUserID));
            else
                CSetting.SetValue("Print_ShowDailyTotals", g_Login.CurrentUser.LanvatiaUserID, System.Convert.ToString(cbShowDailyTotals.Checked));
            // Same pattern as daily totals: load if saved, otherwise save the checkbox's current
            // default.
            if (CSetting.GetValue("Print_ShowGrandTotals", g_Login.CurrentUser.LanvatiaUserID) != "")
                this.cbShowGrandTotals.Checked = bool.Parse(CSetting.GetValue("Print_ShowGrandTotals", g_Login.CurrentUser.LanvatiaUserID));
            else
                CSetting.SetValue("Print_ShowGrandTotals", g_Login.CurrentUser.LanvatiaUserID, System.Convert.ToString(cbShowGrandTotals.Checked));
            if (CSetting.GetValue("Print_ShowShifts", g_Login.CurrentUser.LanvatiaUserID) != "")
                this.cbShowShfitColumns.Checked = bool.Parse(CSetting.GetValue("Print_ShowShifts", g_Login.CurrentUser.LanvatiaUserID));
            else
                CSetting.SetValue("Print_ShowShifts", g_Login.CurrentUser.LanvatiaUserID, System.Convert.ToString(cbShowShfitColumns.Checked));
            if (CSetting.GetValue("Print_ShowOvertimes", g_Login.CurrentUser.LanvatiaUserID) != "")
                this.cbShowOvertimeColumns.Checked = bool.Parse(CSetting.GetValue("Print_ShowOvertimes", g_Login.CurrentUser.LanvatiaUserID));
            else
                CSetting.SetValue("Print_ShowOvertimes", g_Login.CurrentUser.LanvatiaUserID, System.Convert.ToString(cbShowOvertimeColumns.Checked));

            // Sets the properties that back the combo box bindings rather than the combo boxes
            // themselves.
            if (CSetting.GetValue("Hour_From", g_Login.CurrentUser.LanvatiaUserID) != "")
                StartHour = CSetting.GetValue("Hour_From", g_Login.CurrentUser.LanvatiaUserID);
            if (CSetting.GetValue("Hour_To", g_Login.CurrentUser.LanvatiaUserID) != "")
                EndHour = CSetting.GetValue("Hour_To", g_Login.CurrentUser.LanvatiaUserID);
            if (CSetting.GetValue("Minute_From", g_Login.CurrentUser.LanvatiaUserID) != "")
                StartMinute = CSetting.GetValue("Minute_From", g_Login.CurrentUser.LanvatiaUserID);
            if (CSetting.GetValue("Minute_To", g_Login.CurrentUser.LanvatiaUserID) != "")
                EndMinute = CSetting.GetValue("Minute_To", g_Login.CurrentUser.LanvatiaUserID);

            // Changing either order radio fires its handler, which rewrites both order settings
            // and refills cbEmployee in the new order.
            if (CSetting.GetValue("Reports_OrderByCode", g_Login.CurrentUser.LanvatiaUserID) != "")
                rbOrderByCode.Checked = bool.Parse(CSetting.GetValue("Reports_OrderByCode", g_Login.CurrentUser.LanvatiaUserID));
            if (CSetting.GetValue("Reports_OrderByName", g_Login.CurrentUser.LanvatiaUserID) != "")
                rbOrderByName.Checked = bool.Parse(CSetting.GetValue("Reports_OrderByName", g_Login.CurrentUser.LanvatiaUserID));


        }

        /// <summary>
        /// Each combo's SelectedItem is two-way bound to a string property on this control. With
        /// the default OnValidation update mode, a user's pick reaches m_startHour and the other
        /// fields once the combo validates.
        /// </summary>
        private void SetDefaultHourMinutes()
        {
            cbFromHour.DataSource = g_GlobalData.HoursList;            
            cbFromHour.DataBindings.Add(new Binding("SelectedItem", this, "StartHour"));
            cbToHour.DataSource = g_GlobalData.HoursList;
            cbToHour.DataBindings.Add(new Binding("SelectedItem", this, "EndHour"));
            cbFromMinute.DataSource = g_GlobalData.MinutesList;
            cbFromMinute.DataBindings.Add(new Binding("SelectedItem", this, "StartMinute"));
            cbToMinute.DataSource = g_GlobalData.MinutesList;
            cbToMinute.DataBindings.Add(new Binding("SelectedItem", this, "EndMinute"));
        }

        /// <summary>
        /// Plain string storage for the bound hour. SaveSettings persists it under "Hour_From" and
        /// SyncReportDataAndPrintData copies it to ucReportData; the same holds for the other three
        /// time properties.
        /// </summary>
        public string StartHour
        {
            get { return m_startHour; }
            set
            {
                m_startHour = value;
            }
        }

        public string StartMinute
        {
            get { return m_startMinute; }
            set
            {
                m_startMinute = value;
            }
        }

        public string EndHour
        {
            get { return m_endHour; }
            set
            {
                m_endHour = value;
            }
        }

        public string EndMinute
        {
            get { return m_endMinute; }
            set
            {
                m_endMinute = value;
            }
        }

        /// <summary>
        /// Rebuilds the dynamic column checkboxes. Each box starts checked unless its global
        /// setting says otherwise. The key drops spaces, so "Total Hours" reads
        /// "ReportDefault_TotalHours". Unlike the Print_ keys, this one takes no user ID.
        /// </summary>
        public void UpdateColumns(List<string> lstColumns)
        {            
            flpColumns.Controls.Clear();
            CheckBox cb = null;

            foreach (var s in lstColumns)
            {
                cb = new CheckBox();
                
                // An empty setting or any casing of "true" means checked. For example, a saved
                // "FALSE" or "false" leaves the box unchecked, and SaveSettings writes
                // "TRUE"/"FALSE" back.
                if (string.IsNullOrEmpty(CSetting.GetValue("ReportDefault_" + s.Replace(" ", ""))) || CSetting.GetValue("ReportDefault_" + s.Replace(" ", "")).ToUpper() == "TRUE")
                    cb.Checked = true;

                cb.Text = s;                
                flpColumns.Controls.Add(cb);
            }
        }


        #endregion

        /// <summary>
        /// ExecutePreviewReport is raised by the Preview button and ExecutePrint by the Print
        /// button. This control builds no tables itself, so the subscriber has to supply them to
        /// PreviewReport or PrintCurrentDocument.
        /// </summary>
        public event Action ExecutePreviewReport;
        public event Action BuildReport;
        public event Action ExecutePrint;

        /// <summary>
        /// Replaced on each BuildDocument by the report class's own document, so any outside
        /// reference to an earlier value no longer matches the preview.
        /// </summary>
        public PrintDocument PrintDocument { get;  set; }

        /// <summary>
        /// Returns the picker's full value, including its time of day. The chosen hour and minute
        /// are kept separately in StartHour/StartMinute.
        /// </summary>
        public DateTime DateStart
        {
            get { return dtpStart.Value; }
        }

        public DateTime DateEnd
        {
            get { return dtpEnd.Value; }
        }

        public bool SelectedAll
        {
            get { return rbAll.Checked; }
        }

        /// <summary>
        /// Returns null unless department mode is on and a real department is selected.
        /// SetReportLogo uses that null to fall through to the employee or company branch.
        /// </summary>
        public CLanvatiaDepartment SelectedDepartment
        {
            get
            {
                if (rbDepartment.Checked)
                {
                    return cbDepartment.SelectedItem as CLanvatiaDepartment;
                }
                return null;
            }
        }

        /// <summary>
        /// Returns null unless employee mode is on and a CLanvatiaEmployee is selected.
        /// </summary>
        public CLanvatiaEmployee SelectedEmployee
        {
            get
            {
                if (rbEmployee.Checked)
                {
                    return cbEmployee.SelectedItem as CLanvatiaEmployee;
                }
                return null;
            }
        }

        public bool ShowBusy
        {
            get { return gbLoading.Visible; }
            set { gbLoading.Visible = value; }
        }

        /// <summary>
        /// Copies dates, times and scope to the report-data control. All three scope flags are
        /// cleared first, so exactly one ends true. Department mode is tested before employee mode,
        /// and All is the fallback. With employee mode on and nothing selected, SelectEmployee is
        /// true and SelectedEmployee is null. The branch that is not taken leaves the other
        /// selection property untouched.
        /// </summary>
        public void SyncReportDataAndPrintData(ucReportData ucReportData)
        {
            ucReportData.DateStart = DateStart;
            ucReportData.DateEnd = DateEnd;
            ucReportData.StartHour = StartHour;
            ucReportData.EndHour = EndHour;
            ucReportData.StartMinute = StartMinute;
            ucReportData.EndMinute = EndMinute;
            ucReportData.SelectAll = false;
            ucReportData.SelectDepartment = false;
            ucReportData.SelectEmployee = false;

            if (rbDepartment.Checked)
            {
                ucReportData.SelectDepartment = true;
                if (cbDepartment.SelectedItem is CLanvatiaDepartment)
                    ucReportData.SelectedLanvatiaDepartment = cbDepartment.SelectedItem as CLanvatiaDepartment;
                else
                    ucReportData.SelectedLanvatiaDepartment = null;
                return;
            }
            if (rbEmployee.Checked)
            {
                ucReportData.SelectEmployee = true;
                if (cbEmployee.SelectedItem is CLanvatiaEmployee)
                    ucReportData.SelectedEmployee = cbEmployee.SelectedItem as CLanvatiaEmployee;
                else
                    ucReportData.SelectedEmployee = null;
                return;
            }
            ucReportData.SelectAll = true;
        }

        /// <summary>
        /// Raises BuildReport only when a handler is attached; the null check keeps an unsubscribed
        /// event from throwing.
        /// </summary>
        private void btnBuildReport_Click(object sender, EventArgs e)
        {
            if (BuildReport != null)
                BuildReport();
        }

        /// <summary>
        /// The three scope radios all fire on both check and uncheck, and each routes to
        /// SelectionChanged, which reads the final state.
        /// </summary>
        private void rbDepartment_CheckedChanged_1(object sender, EventArgs e)
        {
            SelectionChanged();
        }

        private void rbEmployee_CheckedChanged_1(object sender, EventArgs e)
        {
            SelectionChanged();
        }

        private void rbAll_CheckedChanged_1(object sender, EventArgs e)
        {
            SelectionChanged();
        }

        private void rbEmployeeCode_CheckedChanged(object sender, EventArgs e)
        {
            SelectionChanged();
        }

        /// <summary>
        /// Enables only the combo that matches the checked scope. If no scope radio is checked, the
        /// combos keep their current state.
        /// </summary>
        private void SelectionChanged()
        {
            if (rbAll.Checked)
            {
                cbDepartment.Enabled = false;
                cbEmployee.Enabled = false;
                return;
            }
            if(rbDepartment.Checked )
            {
                cbDepartment.Enabled = true;
                cbEmployee.Enabled = false;
                return;
            }
            if(rbEmployee.Checked)
            {
                cbDepartment.Enabled = false;
                cbEmployee.Enabled = true;
                return;
            }
        }

        /// <summary>
        /// Called for the Preview button. The preview is reset before the event, so the handler's
        /// PreviewReport call lays out a fresh document.
        /// </summary>
        private void btnUpdateReport_Click(object sender, EventArgs e)
        {

            btnExportCSV.Enabled = true;
            // Settings are saved before the event is raised, so a build that reads CSetting sees
            // the current choices.
            SaveSettings();

            //This first need ot be set to null for some reason or it wont attempt to refresh itself..
            ppcPreview.Document = null;
            ppcPreview.Update();
            // Resets to the first page. The label shows "1" until PrintingCompleted rewrites it as
            // "1 of N".
            ppcPreview.StartPage = 0;
            lblCurrentPage.Text = "1";
            // The unbraced if guards the call after the blank line, so nothing is raised when no
            // handler is attached.
            if (ExecutePreviewReport != null)

                ExecutePreviewReport();
        }

        /// <summary>
        /// Launches the normal print document without setting the preview.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {

            btnExportCSV.Enabled = true;
            SaveSettings();
            // Print also resets the preview's paging, even though the preview document is not
            // replaced here.
            ppcPreview.StartPage = 0;
            lblCurrentPage.Text = "1";
            if (ExecutePrint != null)
                ExecutePrint();

        }

        /// <summary>
        /// Given a title and dictionary of data tables, populate the internal data tables in the report class
        /// </summary>
        /// <param name="sTitle"></param>
        /// <param name="dictUserDataTables"></param>
        /// <param name="dictUserDataKeyValues"></param>
        public void BuildDocument(string sTitle, Dictionary<int, DataTable> dictUserDataTables, Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues, Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues2 = null)
        {
            //Save the users current settings
            SaveSettings();


            //For each column the user has selected to remove (hide) remove that column 
            foreach (var p in dictUserDataTables)
            {
                // The tables are changed in place, so the caller's DataTables lose these columns.
                // The Contains checks matter because DataColumnCollection.Remove(string) throws
                // ArgumentException for a missing column.
                if (!cbxUserId.Checked)
                {
                    if (p.Value.Columns.Contains("Code"))
                    {
                        p.Value.Columns.Remove("Code");
                    }
                }

                if (!cbxName.Checked)
                {
                    if (p.Value.Columns.Contains("Name"))
                    {
                        p.Value.Columns.Remove("Name");
                    }
                }

                if (!cbxDepartment.Checked)
                {
                    if (p.Value.Columns.Contains("Department"))
                    {
                        p.Value.Columns.Remove("Department");
                    }
                }

                // Dynamic columns are removed by checkbox text. A box with no matching column
                // throws ArgumentException, and a non-CheckBox child gives a null reference; the
                // empty catch ignores both, and the loop continues.
                foreach (var c in flpColumns.Controls)
                {
                    try
                    {
                        if (!(c as CheckBox).Checked)
                        {
                            p.Value.Columns.Remove((c as CheckBox).Text);
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }

            // A new report object is made for every build, so the paging buttons and
            // PrintingCompleted read TotalPages from the latest report only.
            objRepLib = new ReportLibrary.ReportClass();
            PrintDocument = new System.Drawing.Printing.PrintDocument();

            //Populate the initial report class with some data..
            //Set the page layout
            PrintDocument = objRepLib.ReportPrintDocument;
            // The dictionaries are handed over as they were passed in, after column removal. The
            // second title set may be null because that parameter defaults to null.
            objRepLib.ReportSourceSet = dictUserDataTables;
            objRepLib.ReportTitleSet = dictUserDataKeyValues;
            objRepLib.ReportTitleSet2 = dictUserDataKeyValues2;
            objRepLib.ReportTitleFirstPageOnly = false;
            objRepLib.ReportHasLogo = true;
            objRepLib.TableWidth = 1050;
            objRepLib.LanvatiaLogo = LANVATIA.Properties.Resources.lanvatia_logo;            
            objRepLib.ReportHasLanvatiaLogo = true;
           
            objRepLib.HasTitle = true;      

            // The signed-in user's first and last name, joined by one space.
            objRepLib.User = g_Login.CurrentUser.Firstname + " " + g_Login.CurrentUser.Lastname;
            

            //Get the logo to print..
            SetReportLogo(objRepLib);

            //For now don't show totals.. not sure what we were going to sum on the columns
            objRepLib.ReportShowTotals = false;
            objRepLib.IsLandscape = true;
            objRepLib.HideGrid = false;
            objRepLib.ReportTitle = sTitle;

            // The handler is attached to this build's new object only. When it fires, it shows the
            // 1-based page over the total, for example StartPage 0 with TotalPages 4 gives "1 of
            // 4", refreshes the zoom label and hides the busy panel.
            objRepLib.PrintingCompleted += (() =>
            {
                lblZoom.Text = (ppcPreview.Zoom * 100).ToString() + "%";
                lblCurrentPage.Text = (ppcPreview.StartPage + 1).ToString() + " of " + objRepLib.TotalPages;
                ShowBusy = false;
            });
        }

        /// <summary>
        /// Chooses the logo and four header lines in priority order. First comes the employee's
        /// department active at DateStart, but only if no department is selected and it has a logo
        /// name. Next is the selected department with a logo name, then a company logo from
        /// settings, and finally a built-in image that leaves Line1–Line4 unset. Any exception is
        /// swallowed, leaving whatever was assigned before it.
        /// </summary>
        public void SetReportLogo(ReportLibrary.ReportClass objReportLibrary)
        {
            try
            {
                // SelectedDepartment is null whenever department mode is off, so this branch
                // applies in employee mode. ActiveDepartmentAtDate is evaluated again for each
                // field below.
                if (SelectedDepartment == null && SelectedEmployee != null && SelectedEmployee.ActiveDepartmentAtDate(DateStart).LogoName != "")
                {
                    objReportLibrary.ReportLogo = SelectedEmployee.ActiveDepartmentAtDate(DateStart).GetLogo();
                    objReportLibrary.Line1 = SelectedEmployee.ActiveDepartmentAtDate(DateStart).Field1;
                    objReportLibrary.Line2 = SelectedEmployee.ActiveDepartmentAtDate(DateStart).Field2;
                    objReportLibrary.Line3 = SelectedEmployee.ActiveDepartmentAtDate(DateStart).Field3;
                    objReportLibrary.Line4 = SelectedEmployee.ActiveDepartmentAtDate(DateStart).Field4;
                }
                else if (SelectedDepartment != null && SelectedDepartment.LogoName != "")
                {
                    objReportLibrary.ReportLogo = SelectedDepartment.GetLogo();
                    objReportLibrary.Line1 = SelectedDepartment.Field1;
                    objReportLibrary.Line2 = SelectedDepartment.Field2;
                    objReportLibrary.Line3 = SelectedDepartment.Field3;
                    objReportLibrary.Line4 = SelectedDepartment.Field4;

                }
                else if (CSetting.GetValue("CompanyLogo") != "")
                {
                    objReportLibrary.ReportLogo = g_GlobalData.GetCompanyLogo();
                    objReportLibrary.Line1 = CSetting.GetValue("CompanyLine1");
                    objReportLibrary.Line2 = CSetting.GetValue("CompanyLine2");
                    objReportLibrary.Line3 = CSetting.GetValue("CompanyLine3");
                    objReportLibrary.Line4 = CSetting.GetValue("CompanyLine4");
                }
                else
                {
                    objReportLibrary.ReportLogo = LANVATIA.Properties.Resources.dalnonix_logo_small;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Given a title and dictionary of data tables, populate the internal data tables in the report class
        /// and then sets the print preview control to display the report
        /// </summary>
        /// <param name="sTitle"></param>
        /// <param name="dictUserDataTables"></param>
        /// <param name="dictUserDataKeyValues"></param>
        public void PreviewReport(string sTitle, Dictionary<int, DataTable> dictUserDataTables, Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues, Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues2 = null)
        {
            // BuildDocument saves settings, strips columns and replaces PrintDocument before the
            // preview control is pointed at it.
            BuildDocument(sTitle, dictUserDataTables, dictUserDataKeyValues, dictUserDataKeyValues2);
            ppcPreview.Document = PrintDocument;            
            // Mono's Document setter keeps the pages laid out for the last document.
            ppcPreview.InvalidatePreview();
            // Every preview resets zoom to 110%, discarding the user's earlier zoom. Setting Zoom
            // on a PrintPreviewControl also turns AutoZoom off.
            ppcPreview.Zoom = 1.1;
        }

        /// <summary>
        /// Builds the same document as a preview would, but sends it through a print dialog. It
        /// prints only when the user clicks OK, and hides the busy panel either way. The preview
        /// control is not updated.
        /// </summary>
        public void PrintCurrentDocument(string sTitle, Dictionary<int, DataTable> dictUserDataTables, Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues, Dictionary<int, Dictionary<string, string>> dictUserDataKeyValues2 = null)
        {
            BuildDocument(sTitle, dictUserDataTables, dictUserDataKeyValues, dictUserDataKeyValues2);
            PrintDialog printDialog = new PrintDialog();
            printDialog.Document = PrintDocument;
            DialogResult result = printDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                printDialog.Document.Print();
            }
            ShowBusy = false;
        }

        /// <summary>
        /// The report class does not know when it is finished printing so we save all the current user settings..
        /// </summary>
        private void SaveSettings()
        {
            // Dynamic column choices are saved globally as "TRUE"/"FALSE", in the form
            // UpdateColumns reads back. A non-CheckBox child makes the cast null, and the empty
            // catch skips it.
            foreach (var c in flpColumns.Controls)
            {
                try
                {
                    CSetting.SetValue("ReportDefault_" + (c as CheckBox).Text.Replace(" ", ""), (c as CheckBox).Checked.ToString().ToUpper());
                }
                catch (Exception ex)
                {
                }
            }

            // Each key here must match the one SetDefaultsFromProperties reads, letter for letter.
            CSetting.SetValue("Print_CheckedCode", g_Login.CurrentUser.LanvatiaUserID, System.Convert.ToString(cbxUserId.Checked));
            CSetting.SetValue("Print_ChckedName", g_Login.CurrentUser.LanvatiaUserID, System.Convert.ToString(cbxName.Checked));
            CSetting.SetValue("Print_CheckedDepartment", g_Login.CurrentUser.LanvatiaUserID, System.Convert.ToString(cbxDepartment.Checked));

            CSetting.SetValue("Print_PrintEmployee", g_Login.CurrentUser.LanvatiaUserID, System.Convert.ToString(rbEmployee.Checked));
            CSetting.SetValue("Print_PrintDepartment", g_Login.CurrentUser.LanvatiaUserID, System.Convert.ToString(rbDepartment.Checked));
            CSetting.SetValue("Print_PrintAll", g_Login.CurrentUser.LanvatiaUserID, System.Convert.ToString(rbAll.Checked));

            CSetting.SetValue("Hour_From", g_Login.CurrentUser.LanvatiaUserID, StartHour);
            CSetting.SetValue("Hour_To", g_Login.CurrentUser.LanvatiaUserID, EndHour);
            CSetting.SetValue("Minute_From", g_Login.CurrentUser.LanvatiaUserID, StartMinute);
            CSetting.SetValue("Minute_To", g_Login.CurrentUser.LanvatiaUserID, EndMinute);

            // Convert.ToString formats the dates in the current culture, which the DateTime.Parse
            // fallback in SetDefaults reads back.
            CSetting.SetValue("DateFrom", g_Login.CurrentUser.LanvatiaUserID, System.Convert.ToString(DateStart));
            CSetting.SetValue("DateTo", g_Login.CurrentUser.LanvatiaUserID, System.Convert.ToString(DateEnd));
           
            // An ID is written only when a real item is selected; otherwise the previously saved
            // ID is kept.
            if(cbDepartment.SelectedItem is CLanvatiaDepartment)
            {
                CSetting.SetValue("LanvatiaDepartmentID", g_Login.CurrentUser.LanvatiaUserID, (cbDepartment.SelectedItem as CLanvatiaDepartment).LanvatiaDepartmentID.ToString());
            }

            if (cbEmployee.SelectedItem is CLanvatiaEmployee)
            {
                CSetting.SetValue("EmployeeId", g_Login.CurrentUser.LanvatiaUserID, (cbEmployee.SelectedItem as CLanvatiaEmployee).LanvatiaEmployeeID.ToString());
            }

            CSetting.SetValue("Print_ShowDailyTotals", g_Login.CurrentUser.LanvatiaUserID, System.Convert.ToString(cbShowDailyTotals.Checked));
            CSetting.SetValue("Print_ShowGrandTotals", g_Login.CurrentUser.LanvatiaUserID, System.Convert.ToString(cbShowGrandTotals.Checked));
            CSetting.SetValue("Print_ShowShifts", g_Login.CurrentUser.LanvatiaUserID, System.Convert.ToString(cbShowShfitColumns.Checked));
            CSetting.SetValue("Print_ShowOvertimes", g_Login.CurrentUser.LanvatiaUserID, System.Convert.ToString(cbShowOvertimeColumns.Checked));
           
        }

        public void PrintDataGrid(DataGridView dgv)
        {
        }

        /// <summary>
        /// Does nothing before the first build. Otherwise it moves forward one page and shows it
        /// 1-based, for example StartPage 2 gives "3 of N".
        /// </summary>
        private void btnPageNext_Click_1(object sender, EventArgs e)
        {
            if (objRepLib == null)
                return;
            ppcPreview.StartPage += 1;
            lblCurrentPage.Text = (ppcPreview.StartPage + 1).ToString() + " of " + objRepLib.TotalPages;
        }

        /// <summary>
        /// At the first page (StartPage 0) the click does nothing, so the page index never goes
        /// negative.
        /// </summary>
        private void btnPagePrevious_Click_1(object sender, EventArgs e)
        {
            if (ppcPreview.StartPage > 0)
            {
                ppcPreview.StartPage -= 1;
                lblCurrentPage.Text = (ppcPreview.StartPage + 1).ToString() + " of " + objRepLib.TotalPages;
            }
        }

        /// <summary>
        /// Each click adds 0.1, so 1.1 becomes 1.2. The label shows Zoom × 100 with a percent sign.
        /// </summary>
        private void btnZoomIn_Click_1(object sender, EventArgs e)
        {
            ppcPreview.Zoom += .1;
            lblZoom.Text = (ppcPreview.Zoom * 100).ToString() + "%";
        }

        private void btnZoomOut_Click_1(object sender, EventArgs e)
        {
            // PrintPreviewControl.Zoom rejects values at or below zero. This guard stops a step
            // that would reach about zero, so at Zoom 0.1 further clicks do nothing.
            if (ppcPreview.Zoom - .1 <= 0.001)
                return;
            ppcPreview.Zoom -= .1;
            lblZoom.Text = (ppcPreview.Zoom * 100).ToString() + "%";
        }

        bool m_ShowExportBatchValues = false;

        /// <summary>
        /// The getter reads the checkbox itself. The setter changes Checked, and CheckedChanged
        /// calls back here with the same value; setting an unchanged Checked raises no event, so
        /// the loop ends after one round.
        /// </summary>
        public bool ShowExportBatchValues
        {
            get 
            {
                return cbExportValues.Checked;                
            }
            set
            {
                cbExportValues.Checked = value;
                m_ShowExportBatchValues = value;
            }
        }

        private void cbExportValues_CheckedChanged(object sender, EventArgs e)
        {
            ShowExportBatchValues = cbExportValues.Checked;
        }

        /// <summary>
        /// Fires on both checking and unchecking. Each time it writes its fixed True/False pair and
        /// refills the employee list, and the name handler does the same with the pair reversed.
        /// </summary>
        private void rbOrderByCode_CheckedChanged(object sender, EventArgs e)
        {
            CSetting.SetValue("Reports_OrderByCode", g_Login.CurrentUser.LanvatiaUserID, "True");
            CSetting.SetValue("Reports_OrderByName", g_Login.CurrentUser.LanvatiaUserID, "False");

            PopulateEmployees();
        }

        private void rbOrderByName_CheckedChanged(object sender, EventArgs e)
        {
            CSetting.SetValue("Reports_OrderByCode", g_Login.CurrentUser.LanvatiaUserID, "False");
            CSetting.SetValue("Reports_OrderByName", g_Login.CurrentUser.LanvatiaUserID, "True");

            PopulateEmployees();
        }

        /// <summary>
        /// Set from outside this control; while it is null the export button does nothing, even
        /// though it becomes enabled after the first preview or print.
        /// </summary>
        public DataTable DataTableForCSVExport { get; set; }

        /// <summary>
        /// Hands the current table to ExportDataTable.ExportFile; no columns are removed here,
        /// unlike in BuildDocument.
        /// </summary>
        private void btnExportCSV_Click(object sender, EventArgs e)
        {

            if (DataTableForCSVExport != null)
            {
               ExportDataTable.ExportFile(DataTableForCSVExport);
            }
        }

    }
}
