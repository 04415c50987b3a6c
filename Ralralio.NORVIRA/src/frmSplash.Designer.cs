namespace Ralralio.NORVIRA
{
    partial class frmSplash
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSplash));
            this.pbRDScan = new System.Windows.Forms.ProgressBar();
            this.bgRDScan = new System.ComponentModel.BackgroundWorker();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.klblversion = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pbRDScan
            // 
            this.pbRDScan.BackColor = System.Drawing.Color.Turquoise;
            this.pbRDScan.Location = new System.Drawing.Point(58, 260);
            this.pbRDScan.Name = "pbRDScan";
            this.pbRDScan.Size = new System.Drawing.Size(734, 20);
            this.pbRDScan.Step = 60;
            this.pbRDScan.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pbRDScan.TabIndex = 0;
            // 
            // bgRDScan
            // 
            this.bgRDScan.WorkerReportsProgress = true;
            this.bgRDScan.WorkerSupportsCancellation = true;
            this.bgRDScan.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgRDScan_DoWork);
            this.bgRDScan.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgRDScan_RunWorkerCompleted);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(180, 226);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(501, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Please wait while we Discover RD Services on your PC.....";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = global::Ralralio.NORVIRA.Properties.Resources.windows_tstsabas;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(850, 78);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // klblversion
            // 
            this.klblversion.Location = new System.Drawing.Point(784, 417);
            this.klblversion.Name = "klblversion";
            this.klblversion.Size = new System.Drawing.Size(51, 24);
            this.klblversion.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.klblversion.TabIndex = 3;
            this.klblversion.Values.Text = "v1.0.2";
            // 
            // frmSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Ralralio.NORVIRA.Properties.Resources.BRIDARIX_VELROVIK_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(850, 450);
            this.Controls.Add(this.klblversion);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pbRDScan);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSplash";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ralralio VELROVIK";
            this.Load += new System.EventHandler(this.frmSplash_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ProgressBar pbRDScan;
        private System.ComponentModel.BackgroundWorker bgRDScan;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel klblversion;
    }
}
