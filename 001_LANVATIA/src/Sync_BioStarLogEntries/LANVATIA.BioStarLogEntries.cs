/*
 * Shows a small progress panel: an image from the control's resources beside a label with a
 * heading line and a progress line. The host sets HeadingText and ProgressText, and each setter
 * redraws the label from both values.
 */
namespace LANVATIA.Sync_BioStarLogEntries
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public class ucSync_BioStarTimeProgress : UserControl
    {
        private IContainer components = null;
        private PictureBox pictureBox1;
        private Label lblProgress;
        /// <summary>
        /// Both start empty, so setting only ProgressText first shows a blank first line followed
        /// by the progress text.
        /// </summary>
        private string m_HeadingText = "";
        private string m_ProgressText = "";

        public ucSync_BioStarTimeProgress()
        {
            this.InitializeComponent();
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
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(ucSync_BioStarTimeProgress));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblProgress = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            base.SuspendLayout();
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Image = (System.Drawing.Image)manager.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(0x30, 0x1e);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.lblProgress.Location = new System.Drawing.Point(0x35, 3);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(0xa4, 0x1d);
            this.lblProgress.TabIndex = 1;
            this.lblProgress.Text = "[progress]";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            base.Controls.Add(this.lblProgress);
            base.Controls.Add(this.pictureBox1);
            base.Name = "ucSync_BioStarTimeProgress";
            base.Size = new System.Drawing.Size(220, 0x21);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            base.ResumeLayout(false);
        }

        public string HeadingText
        {
            get
            {
                return this.m_HeadingText;
            }
            set
            {
                this.m_HeadingText = value;
                // Both setters rebuild the full label, so changing one line keeps the other; for
                // example, HeadingText "Sync" and then ProgressText "3 of 10" gives "Sync\r\n3 of
                // 10".
                this.lblProgress.Text = value + "\r\n" + this.ProgressText;
            }
        }

        public string ProgressText
        {
            get
            {
                return this.m_ProgressText;
            }
            set
            {
                this.m_ProgressText = value;
                this.lblProgress.Text = this.HeadingText + "\r\n" + value;
            }
        }
    }
}
