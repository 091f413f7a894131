/*
 * Lets the user edit one CVIPPayrolCompany's username, password and connection fields, then save
 * them, test them or cancel. The constructor fills the text boxes from the shared Company object
 * through SetDetails. Save and Test Connection both copy the boxes back into Company through
 * SetCompanyDetails before acting. Test Connection builds an ODBC connection string from Company
 * and tries to open it, while Save calls Company.Save and then raises the Save event to the host.
 */
namespace LANVATIA.Sync
{
    using LANVATIA.Class.Global;
    using Lanvatia.Licence;
    using System;
    using System.ComponentModel;
    using System.Data.Odbc;
    using System.Windows.Forms;

    public class ucVIPCompanyLoginDetails : UserControl
    {
        private IContainer components = null;
        private GroupBox gbLogin;
        private Button btnCancel;
        private Button btnSaveAndNext;
        private Label label2;
        private Label label1;
        private TextBox txtUsername;
        private TextBox txtPassword;
        private Button btnTest;
        private TextBox txtRO;
        private TextBox txtDS;
        private TextBox txtPC;
        private TextBox txtRDB;
        private TextBox txtLLU;
        private TextBox txtNTL;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        /// <summary>
        /// One instance does both directions: EncrypText when storing the password and DecreyptText
        /// when loading it, so both use the same key.
        /// </summary>
        private CEncrypt enc = new CEncrypt("VIP_KEY_PLACEHOLDER");

        public event Action Cancel;

        public event Action Save;

        /// <summary>
        /// InitializeComponent must run first because SetDetails writes into the text boxes it
        /// creates, and Company must be set before SetDetails reads it.
        /// </summary>
        public ucVIPCompanyLoginDetails(CVIPPayrolCompany company)
        {
            this.InitializeComponent();
            this.Company = company;
            this.gbLogin.Text = "Login Details: " + company.Name;
            this.SetDetails();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Reloads the boxes from Company, but edits already copied in by Test Connection stay
            // in Company.
            this.SetDetails();
            if (this.Cancel != null)
            {
                this.Cancel();
            }
        }

        private void btnSaveAndNext_Click(object sender, EventArgs e)
        {
            // Copies the boxes into Company before saving, so the saved object holds what was
            // typed.
            this.SetCompanyDetails();
            this.Company.Save();
            if (this.Save != null)
            {
                this.Save();
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                // The connection string is built from Company, so the typed values must be copied
                // in first; this changes Company without saving it.
                this.SetCompanyDetails();
                OdbcConnection connection = new OdbcConnection(LANVATIA.Class.Global.g_GlobalData.VIPCompanyConnectionString(this.Company));
                connection.Open();
                MessageBox.Show("Successfully connected.");
            }
            catch (Exception)
            {
                // Any exception in this block gives the same message, including one thrown while
                // copying fields or building the connection string.
                MessageBox.Show("Invalid company code, username and password.");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gbLogin = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.txtUsername = new TextBox();
            this.txtPassword = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.groupBox1 = new GroupBox();
            this.label3 = new Label();
            this.txtRO = new TextBox();
            this.label4 = new Label();
            this.txtDS = new TextBox();
            this.label5 = new Label();
            this.txtPC = new TextBox();
            this.label6 = new Label();
            this.txtRDB = new TextBox();
            this.label7 = new Label();
            this.txtLLU = new TextBox();
            this.label8 = new Label();
            this.txtNTL = new TextBox();
            this.btnTest = new Button();
            this.btnCancel = new Button();
            this.btnSaveAndNext = new Button();
            this.gbLogin.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.gbLogin.Controls.Add(this.groupBox2);
            this.gbLogin.Controls.Add(this.groupBox1);
            this.gbLogin.Controls.Add(this.btnTest);
            this.gbLogin.Controls.Add(this.btnCancel);
            this.gbLogin.Controls.Add(this.btnSaveAndNext);
            this.gbLogin.Location = new System.Drawing.Point(3, 3);
            this.gbLogin.Name = "gbLogin";
            this.gbLogin.Size = new System.Drawing.Size(450, 0x132);
            this.gbLogin.TabIndex = 0;
            this.gbLogin.TabStop = false;
            this.gbLogin.Text = "Login Details";
            this.groupBox2.Controls.Add(this.txtUsername);
            this.groupBox2.Controls.Add(this.txtPassword);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(0x45, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(0x121, 0x4b);
            this.groupBox2.TabIndex = 0x12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Login Details:";
            this.txtUsername.Location = new System.Drawing.Point(0x4d, 0x13);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(0x8f, 20);
            this.txtUsername.TabIndex = 10;
            this.txtPassword.Location = new System.Drawing.Point(0x4d, 0x2d);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(0x8f, 20);
            this.txtPassword.TabIndex = 11;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 0x16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x3a, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Username:";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 0x30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x38, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Password:";
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtRO);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtDS);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtPC);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtRDB);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtLLU);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtNTL);
            this.groupBox1.Location = new System.Drawing.Point(0x45, 0x5d);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(0x121, 0xb3);
            this.groupBox1.TabIndex = 0x11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Connection Details:";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0x31, 0x16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x1f, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "NTL:";
            this.txtRO.Location = new System.Drawing.Point(90, 0x95);
            this.txtRO.Name = "txtRO";
            this.txtRO.Size = new System.Drawing.Size(0x8f, 20);
            this.txtRO.TabIndex = 0x11;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(50, 0x30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "LLU:";
            this.txtDS.Location = new System.Drawing.Point(90, 0x7b);
            this.txtDS.Name = "txtDS";
            this.txtDS.Size = new System.Drawing.Size(0x8f, 20);
            this.txtDS.TabIndex = 0x10;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(0x2f, 0x4a);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0x21, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "RDB:";
            this.txtPC.Location = new System.Drawing.Point(90, 0x61);
            this.txtPC.Name = "txtPC";
            this.txtPC.Size = new System.Drawing.Size(0x8f, 20);
            this.txtPC.TabIndex = 15;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(0x38, 100);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0x18, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "PC:";
            this.txtRDB.Location = new System.Drawing.Point(90, 0x47);
            this.txtRDB.Name = "txtRDB";
            this.txtRDB.Size = new System.Drawing.Size(0x8f, 20);
            this.txtRDB.TabIndex = 14;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(0x37, 0x7e);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0x19, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "DS:";
            this.txtLLU.Location = new System.Drawing.Point(90, 0x2d);
            this.txtLLU.Name = "txtLLU";
            this.txtLLU.Size = new System.Drawing.Size(0x8f, 20);
            this.txtLLU.TabIndex = 13;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(0x36, 0x98);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(0x1a, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "RO:";
            this.txtNTL.Location = new System.Drawing.Point(90, 0x13);
            this.txtNTL.Name = "txtNTL";
            this.txtNTL.Size = new System.Drawing.Size(0x8f, 20);
            this.txtNTL.TabIndex = 12;
            this.btnTest.Location = new System.Drawing.Point(0x171, 0x62);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(0x4b, 60);
            this.btnTest.TabIndex = 0x12;
            this.btnTest.Text = "Test Connection";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new EventHandler(this.btnTest_Click);
            this.btnCancel.Location = new System.Drawing.Point(0xd9, 0x115);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(0x5b, 0x17);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnSaveAndNext.Location = new System.Drawing.Point(0x74, 0x115);
            this.btnSaveAndNext.Name = "btnSaveAndNext";
            this.btnSaveAndNext.Size = new System.Drawing.Size(0x5f, 0x17);
            this.btnSaveAndNext.TabIndex = 0x13;
            this.btnSaveAndNext.Text = "Save";
            this.btnSaveAndNext.UseVisualStyleBackColor = true;
            this.btnSaveAndNext.Click += new EventHandler(this.btnSaveAndNext_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            base.Controls.Add(this.gbLogin);
            base.Name = "ucVIPCompanyLoginDetails";
            base.Size = new System.Drawing.Size(0x1c8, 0x138);
            this.gbLogin.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }

        private void SetCompanyDetails()
        {
            this.Company.Username = this.txtUsername.Text;
            this.Company.PasswordHashed = this.enc.EncrypText(this.txtPassword.Text);
            this.Company.LLU = this.txtLLU.Text;
            this.Company.NTL = this.txtNTL.Text;
            this.Company.RO = this.txtRO.Text;
            this.Company.DS = this.txtDS.Text;
            this.Company.PC = this.txtPC.Text;
            this.Company.RDB = this.txtRDB.Text;
        }

        private void SetDetails()
        {
            this.txtUsername.Text = this.Company.Username;
            this.txtLLU.Text = this.Company.LLU;
            this.txtNTL.Text = this.Company.NTL;
            this.txtRO.Text = this.Company.RO;
            this.txtDS.Text = this.Company.DS;
            this.txtPC.Text = this.Company.PC;
            this.txtRDB.Text = this.Company.RDB;
            // With no stored password the decrypt call is skipped and the password box keeps its
            // current text, empty on first load.
            if (!string.IsNullOrEmpty(this.Company.PasswordHashed))
            {
                this.txtPassword.Text = this.enc.DecreyptText(this.Company.PasswordHashed);
            }
        }

        private CVIPPayrolCompany Company { get; set; }
    }
}
