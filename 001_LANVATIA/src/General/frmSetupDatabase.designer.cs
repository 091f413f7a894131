namespace LANVATIA.General {
    
    
    public partial class frmSetupDatabase : System.Windows.Forms.Form {
        
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.Panel panel1;
        
        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel4;
        
        internal System.Windows.Forms.Label Label16;
        
        internal System.Windows.Forms.TextBox txtDevPassword;
        
        internal System.Windows.Forms.Label Label20;
        
        internal System.Windows.Forms.TextBox txtDevServer;
        
        internal System.Windows.Forms.Label Label17;
        
        internal System.Windows.Forms.Label Label18;
        
        internal System.Windows.Forms.TextBox txtDevDataBase;
        
        internal System.Windows.Forms.TextBox txtDevUsername;
        
        internal System.Windows.Forms.CheckBox chkWinAuth;
        
        internal System.Windows.Forms.Label Label19;
        
        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
        
        internal System.Windows.Forms.Button OK_Button;
        
        internal System.Windows.Forms.Button Cancel_Button;

        private System.Windows.Forms.PictureBox pictureBox1;

        internal System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.PictureBox pbBusy;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbAvailableServers;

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.TableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.Label16 = new System.Windows.Forms.Label();
            this.txtDevPassword = new System.Windows.Forms.TextBox();
            this.Label20 = new System.Windows.Forms.Label();
            this.txtDevServer = new System.Windows.Forms.TextBox();
            this.Label17 = new System.Windows.Forms.Label();
            this.Label18 = new System.Windows.Forms.Label();
            this.txtDevDataBase = new System.Windows.Forms.TextBox();
            this.txtDevUsername = new System.Windows.Forms.TextBox();
            this.chkWinAuth = new System.Windows.Forms.CheckBox();
            this.Label19 = new System.Windows.Forms.Label();
            this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Cancel_Button = new System.Windows.Forms.Button();
            this.OK_Button = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cbAvailableServers = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pbBusy = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.TableLayoutPanel4.SuspendLayout();
            this.TableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBusy)).BeginInit();
            this.SuspendLayout();

            this.panel1.Controls.Add(this.TableLayoutPanel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 116);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(336, 277);
            this.panel1.TabIndex = 0;

            this.TableLayoutPanel4.AutoSize = true;
            this.TableLayoutPanel4.ColumnCount = 2;
            this.TableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanel4.Controls.Add(this.Label16, 0, 2);
            this.TableLayoutPanel4.Controls.Add(this.txtDevPassword, 1, 6);
            this.TableLayoutPanel4.Controls.Add(this.Label20, 0, 0);
            this.TableLayoutPanel4.Controls.Add(this.txtDevServer, 1, 2);
            this.TableLayoutPanel4.Controls.Add(this.Label17, 0, 6);
            this.TableLayoutPanel4.Controls.Add(this.Label18, 0, 3);
            this.TableLayoutPanel4.Controls.Add(this.txtDevDataBase, 1, 3);
            this.TableLayoutPanel4.Controls.Add(this.txtDevUsername, 1, 5);
            this.TableLayoutPanel4.Controls.Add(this.chkWinAuth, 1, 4);
            this.TableLayoutPanel4.Controls.Add(this.Label19, 0, 5);
            this.TableLayoutPanel4.Controls.Add(this.TableLayoutPanel1, 0, 7);
            this.TableLayoutPanel4.Controls.Add(this.label1, 0, 1);
            this.TableLayoutPanel4.Controls.Add(this.cbAvailableServers, 1, 1);
            this.TableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutPanel4.Name = "TableLayoutPanel4";
            this.TableLayoutPanel4.RowCount = 8;
            this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanel4.Size = new System.Drawing.Size(336, 277);
            this.TableLayoutPanel4.TabIndex = 11;

            this.Label16.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Label16.AutoSize = true;
            this.Label16.Location = new System.Drawing.Point(14, 93);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(82, 13);
            this.Label16.TabIndex = 1;
            this.Label16.Text = "Server Address:";
            this.Label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.txtDevPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtDevPassword.Location = new System.Drawing.Point(104, 207);
            this.txtDevPassword.Margin = new System.Windows.Forms.Padding(5);
            this.txtDevPassword.Name = "txtDevPassword";
            this.txtDevPassword.Size = new System.Drawing.Size(140, 20);
            this.txtDevPassword.TabIndex = 4;

            this.TableLayoutPanel4.SetColumnSpan(this.Label20, 2);
            this.Label20.Location = new System.Drawing.Point(10, 10);
            this.Label20.Margin = new System.Windows.Forms.Padding(10);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(190, 38);
            this.Label20.TabIndex = 9;
            this.Label20.Text = "Enter the details that will be used to connect to the Biostar Database.";
            this.Label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.txtDevServer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtDevServer.Location = new System.Drawing.Point(104, 90);
            this.txtDevServer.Margin = new System.Windows.Forms.Padding(5);
            this.txtDevServer.Name = "txtDevServer";
            this.txtDevServer.Size = new System.Drawing.Size(218, 20);
            this.txtDevServer.TabIndex = 0;

            this.Label17.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Label17.AutoSize = true;
            this.Label17.Location = new System.Drawing.Point(40, 210);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(56, 13);
            this.Label17.TabIndex = 1;
            this.Label17.Text = "Password:";

            this.Label18.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Label18.AutoSize = true;
            this.Label18.Location = new System.Drawing.Point(9, 123);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(87, 13);
            this.Label18.TabIndex = 1;
            this.Label18.Text = "Database Name:";

            this.txtDevDataBase.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtDevDataBase.Location = new System.Drawing.Point(104, 120);
            this.txtDevDataBase.Margin = new System.Windows.Forms.Padding(5);
            this.txtDevDataBase.Name = "txtDevDataBase";
            this.txtDevDataBase.Size = new System.Drawing.Size(140, 20);
            this.txtDevDataBase.TabIndex = 1;

            this.txtDevUsername.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtDevUsername.Location = new System.Drawing.Point(104, 177);
            this.txtDevUsername.Margin = new System.Windows.Forms.Padding(5);
            this.txtDevUsername.Name = "txtDevUsername";
            this.txtDevUsername.Size = new System.Drawing.Size(140, 20);
            this.txtDevUsername.TabIndex = 3;

            this.chkWinAuth.AutoSize = true;
            this.chkWinAuth.Location = new System.Drawing.Point(104, 150);
            this.chkWinAuth.Margin = new System.Windows.Forms.Padding(5);
            this.chkWinAuth.Name = "chkWinAuth";
            this.chkWinAuth.Size = new System.Drawing.Size(135, 17);
            this.chkWinAuth.TabIndex = 2;
            this.chkWinAuth.Text = "Windows Autentication";
            this.chkWinAuth.UseVisualStyleBackColor = true;
            this.chkWinAuth.CheckedChanged += new System.EventHandler(this.chkWinAuth_CheckedChanged);

            this.Label19.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Label19.AutoSize = true;
            this.Label19.Location = new System.Drawing.Point(38, 180);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(58, 13);
            this.Label19.TabIndex = 1;
            this.Label19.Text = "Username:";

            this.TableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.TableLayoutPanel1.ColumnCount = 3;
            this.TableLayoutPanel4.SetColumnSpan(this.TableLayoutPanel1, 2);
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TableLayoutPanel1.Controls.Add(this.Cancel_Button, 2, 0);
            this.TableLayoutPanel1.Controls.Add(this.OK_Button, 1, 0);
            this.TableLayoutPanel1.Controls.Add(this.btnTest, 0, 0);
            this.TableLayoutPanel1.Location = new System.Drawing.Point(98, 245);
            this.TableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 1;
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel1.Size = new System.Drawing.Size(235, 29);
            this.TableLayoutPanel1.TabIndex = 4;

            this.Cancel_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_Button.Location = new System.Drawing.Point(159, 3);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new System.Drawing.Size(73, 23);
            this.Cancel_Button.TabIndex = 1;
            this.Cancel_Button.Text = "Cancel";
            this.Cancel_Button.Click += new System.EventHandler(this.Cancel_Button_Click);

            this.OK_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.OK_Button.Location = new System.Drawing.Point(81, 3);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(72, 23);
            this.OK_Button.TabIndex = 0;
            this.OK_Button.Text = "OK";
            this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);

            this.btnTest.Location = new System.Drawing.Point(3, 3);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(72, 23);
            this.btnTest.TabIndex = 2;
            this.btnTest.Text = "Test";
            this.btnTest.UseVisualStyleBackColor = false;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);

            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Detected Servers:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.cbAvailableServers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAvailableServers.FormattingEnabled = true;
            this.cbAvailableServers.Location = new System.Drawing.Point(102, 61);
            this.cbAvailableServers.Name = "cbAvailableServers";
            this.cbAvailableServers.Size = new System.Drawing.Size(222, 21);
            this.cbAvailableServers.TabIndex = 11;
            this.cbAvailableServers.SelectedIndexChanged += new System.EventHandler(this.cbAvailableServers_SelectedIndexChanged);

            this.pictureBox1.BackgroundImage = LANVATIA.Properties.Resources.lanvatia_logo;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(336, 116);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;

            this.pbBusy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbBusy.Image = LANVATIA.Properties.Resources.connecting;
            this.pbBusy.Location = new System.Drawing.Point(281, 115);
            this.pbBusy.Name = "pbBusy";
            this.pbBusy.Size = new System.Drawing.Size(60, 60);
            this.pbBusy.TabIndex = 2;
            this.pbBusy.TabStop = false;
            this.pbBusy.Visible = false;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(336, 401);
            this.Controls.Add(this.pbBusy);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox1);
            this.Name = "frmSetupDatabase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Database Connection Setup";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.TableLayoutPanel4.ResumeLayout(false);
            this.TableLayoutPanel4.PerformLayout();
            this.TableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBusy)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
