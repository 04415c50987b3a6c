namespace Ralralio.NORVIRA
{
    partial class frmMain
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.klblscroll = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsLblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslblMacid = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblversion = new System.Windows.Forms.Label();
            this.kheader = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.picap = new System.Windows.Forms.PictureBox();
            this.picaa = new System.Windows.Forms.PictureBox();
            this.picdm = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.kryptonManager1 = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picaa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picdm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // klblscroll
            // 
            this.klblscroll.Location = new System.Drawing.Point(595, 125);
            this.klblscroll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.klblscroll.Name = "klblscroll";
            this.klblscroll.Size = new System.Drawing.Size(567, 28);
            this.klblscroll.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.klblscroll.TabIndex = 4;
            this.klblscroll.Values.Text = "Welcome to BRIDARIX Aadhaar Based Authentication System";
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.statusStrip1);
            this.kryptonPanel1.Controls.Add(this.panel1);
            this.kryptonPanel1.Controls.Add(this.klblscroll);
            this.kryptonPanel1.Controls.Add(this.pictureBox1);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(1105, 691);
            this.kryptonPanel1.TabIndex = 5;
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackgroundImage = global::Ralralio.NORVIRA.Properties.Resources.BRIDARIX_VELROVIK_BG;
            this.statusStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLblStatus,
            this.tslblMacid});
            this.statusStrip1.Location = new System.Drawing.Point(0, 659);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusStrip1.Size = new System.Drawing.Size(1105, 32);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsLblStatus
            // 
            this.tsLblStatus.ForeColor = System.Drawing.Color.White;
            this.tsLblStatus.Name = "tsLblStatus";
            this.tsLblStatus.Size = new System.Drawing.Size(334, 25);
            this.tsLblStatus.Text = "BRIDARIX ABAS - Ready                                  ";
            this.tsLblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsLblStatus.Click += new System.EventHandler(this.tsLblStatus_Click);
            // 
            // tslblMacid
            // 
            this.tslblMacid.ForeColor = System.Drawing.Color.White;
            this.tslblMacid.Name = "tslblMacid";
            this.tslblMacid.Size = new System.Drawing.Size(152, 25);
            this.tslblMacid.Text = "00:00:00:00:00:00";
            this.tslblMacid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::Ralralio.NORVIRA.Properties.Resources.BRIDARIX_VELROVIK_BG;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.lblversion);
            this.panel1.Controls.Add(this.kheader);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.picap);
            this.panel1.Controls.Add(this.picaa);
            this.panel1.Controls.Add(this.picdm);
            this.panel1.Location = new System.Drawing.Point(0, 154);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1105, 538);
            this.panel1.TabIndex = 3;
            // 
            // lblversion
            // 
            this.lblversion.AutoSize = true;
            this.lblversion.BackColor = System.Drawing.Color.Transparent;
            this.lblversion.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblversion.ForeColor = System.Drawing.Color.White;
            this.lblversion.Location = new System.Drawing.Point(759, 479);
            this.lblversion.Name = "lblversion";
            this.lblversion.Size = new System.Drawing.Size(303, 20);
            this.lblversion.TabIndex = 15;
            this.lblversion.Text = "Ralralio Technologies Pvt Ltd v1.0.2";
            this.lblversion.Click += new System.EventHandler(this.lblversion_Click);
            // 
            // kheader
            // 
            this.kheader.Dock = System.Windows.Forms.DockStyle.Top;
            this.kheader.Location = new System.Drawing.Point(0, 0);
            this.kheader.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.kheader.Name = "kheader";
            this.kheader.Size = new System.Drawing.Size(1105, 44);
            this.kheader.TabIndex = 14;
            this.kheader.Values.Description = "";
            this.kheader.Values.Heading = "Device Onboarding";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Image = global::Ralralio.NORVIRA.Properties.Resources.exit;
            this.pictureBox2.Location = new System.Drawing.Point(496, 316);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(112, 125);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // picap
            // 
            this.picap.BackColor = System.Drawing.Color.Transparent;
            this.picap.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picap.Image = global::Ralralio.NORVIRA.Properties.Resources.ap;
            this.picap.Location = new System.Drawing.Point(816, 74);
            this.picap.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picap.Name = "picap";
            this.picap.Size = new System.Drawing.Size(169, 188);
            this.picap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picap.TabIndex = 4;
            this.picap.TabStop = false;
            this.picap.Click += new System.EventHandler(this.picap_Click);
            // 
            // picaa
            // 
            this.picaa.BackColor = System.Drawing.Color.Transparent;
            this.picaa.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picaa.Image = global::Ralralio.NORVIRA.Properties.Resources.aa;
            this.picaa.Location = new System.Drawing.Point(466, 76);
            this.picaa.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picaa.Name = "picaa";
            this.picaa.Size = new System.Drawing.Size(169, 188);
            this.picaa.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picaa.TabIndex = 4;
            this.picaa.TabStop = false;
            this.picaa.Visible = false;
            this.picaa.Click += new System.EventHandler(this.picaa_Click);
            // 
            // picdm
            // 
            this.picdm.BackColor = System.Drawing.Color.Transparent;
            this.picdm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picdm.Image = global::Ralralio.NORVIRA.Properties.Resources.dm;
            this.picdm.Location = new System.Drawing.Point(116, 76);
            this.picdm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picdm.Name = "picdm";
            this.picdm.Size = new System.Drawing.Size(169, 188);
            this.picdm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picdm.TabIndex = 4;
            this.picdm.TabStop = false;
            this.picdm.Click += new System.EventHandler(this.picdm_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.DarkGray;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = global::Ralralio.NORVIRA.Properties.Resources.windows_tstsabas;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1105, 122);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1105, 691);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmMain";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picaa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picdm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripStatusLabel tsLblStatus;
        private System.Windows.Forms.PictureBox picap;
        private System.Windows.Forms.PictureBox picaa;
        private System.Windows.Forms.PictureBox picdm;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel klblscroll;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private System.Windows.Forms.Timer timer1;
        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ToolStripStatusLabel tslblMacid;
        private ComponentFactory.Krypton.Toolkit.KryptonHeader kheader;
        private System.Windows.Forms.Label lblversion;
    }
}
