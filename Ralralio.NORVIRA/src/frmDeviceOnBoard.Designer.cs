namespace Ralralio.NORVIRA
{
    partial class frmDeviceOnBoard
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
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kheader = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
            this.klblcode = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.ktxtactivationcode = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.btnonboard = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.btnonboard);
            this.kryptonPanel1.Controls.Add(this.ktxtactivationcode);
            this.kryptonPanel1.Controls.Add(this.klblcode);
            this.kryptonPanel1.Controls.Add(this.kheader);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Name = "kryptonPanel1";
            // 
            // kheader
            // 
            this.kheader.Dock = System.Windows.Forms.DockStyle.Top;
            this.kheader.Name = "kheader";
            this.kheader.Size = new System.Drawing.Size(600, 60);
            this.kheader.Values.Heading = "Device On Boarding";
            this.kheader.Values.Description = "Enter the device activation code given for your location";
            // 
            // klblcode
            // 
            this.klblcode.Location = new System.Drawing.Point(40, 100);
            this.klblcode.Name = "klblcode";
            this.klblcode.Values.Text = "Device Activation Code";
            // 
            // ktxtactivationcode
            // 
            this.ktxtactivationcode.Location = new System.Drawing.Point(40, 130);
            this.ktxtactivationcode.Name = "ktxtactivationcode";
            this.ktxtactivationcode.Size = new System.Drawing.Size(520, 30);
            this.ktxtactivationcode.StateActive.Content.Font = new System.Drawing.Font("Century", 14F);
            this.ktxtactivationcode.TabIndex = 0;
            // 
            // btnonboard
            // 
            this.btnonboard.Location = new System.Drawing.Point(420, 180);
            this.btnonboard.Name = "btnonboard";
            this.btnonboard.Size = new System.Drawing.Size(140, 36);
            this.btnonboard.TabIndex = 1;
            this.btnonboard.Text = "On Board";
            this.btnonboard.Click += new System.EventHandler(this.btnonboard_Click);
            // 
            // frmDeviceOnBoard
            // 
            this.AcceptButton = this.btnonboard;
            this.ClientSize = new System.Drawing.Size(600, 250);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmDeviceOnBoard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDeviceOnBoard_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeader kheader;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel klblcode;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox ktxtactivationcode;
        private System.Windows.Forms.Button btnonboard;
    }
}
