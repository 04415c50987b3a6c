namespace Ralralio.VELROVIK.Updater
{
    partial class AutoUpdater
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoUpdater));
            this.mnuExit = new System.Windows.Forms.MenuItem();
            this.cmuUpdates = new System.Windows.Forms.ContextMenu();
            this.mnuShow = new System.Windows.Forms.MenuItem();
            this.notifyUpdates = new System.Windows.Forms.NotifyIcon(this.components);
            this.progressBar3 = new System.Windows.Forms.ProgressBar();
            this.LblDownLoad = new System.Windows.Forms.Label();
            this.lblUpdating = new System.Windows.Forms.Label();
            this.BtnNo = new System.Windows.Forms.Button();
            this.BtnYes = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.LblUpdates = new System.Windows.Forms.Label();
            this.BtnUpdates = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LblMsg = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuExit
            // 
            this.mnuExit.Index = 1;
            this.mnuExit.Text = "Exit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // cmuUpdates
            // 
            this.cmuUpdates.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuShow,
            this.mnuExit});
            // 
            // mnuShow
            // 
            this.mnuShow.Index = 0;
            this.mnuShow.Text = "Show Update Window";
            this.mnuShow.Click += new System.EventHandler(this.mnuShow_Click);
            // 
            // notifyUpdates
            // 
            this.notifyUpdates.ContextMenu = this.cmuUpdates;
            this.notifyUpdates.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyUpdates.Icon")));
            this.notifyUpdates.Text = "Notify Updates";
            this.notifyUpdates.Click += new System.EventHandler(this.notifyUpdates_Click);
            // 
            // progressBar3
            // 
            this.progressBar3.Location = new System.Drawing.Point(25, 85);
            this.progressBar3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.progressBar3.Name = "progressBar3";
            this.progressBar3.Size = new System.Drawing.Size(465, 22);
            this.progressBar3.TabIndex = 1;
            // 
            // LblDownLoad
            // 
            this.LblDownLoad.BackColor = System.Drawing.Color.Transparent;
            this.LblDownLoad.Location = new System.Drawing.Point(21, 22);
            this.LblDownLoad.Name = "LblDownLoad";
            this.LblDownLoad.Size = new System.Drawing.Size(432, 34);
            this.LblDownLoad.TabIndex = 0;
            this.LblDownLoad.Text = "label1";
            // 
            // lblUpdating
            // 
            this.lblUpdating.BackColor = System.Drawing.Color.Transparent;
            this.lblUpdating.Location = new System.Drawing.Point(21, 128);
            this.lblUpdating.Name = "lblUpdating";
            this.lblUpdating.Size = new System.Drawing.Size(432, 32);
            this.lblUpdating.TabIndex = 0;
            this.lblUpdating.Text = "label1";
            // 
            // BtnNo
            // 
            this.BtnNo.Location = new System.Drawing.Point(421, 115);
            this.BtnNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BtnNo.Name = "BtnNo";
            this.BtnNo.Size = new System.Drawing.Size(101, 34);
            this.BtnNo.TabIndex = 3;
            this.BtnNo.Text = "No";
            // 
            // BtnYes
            // 
            this.BtnYes.Location = new System.Drawing.Point(303, 115);
            this.BtnYes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BtnYes.Name = "BtnYes";
            this.BtnYes.Size = new System.Drawing.Size(101, 34);
            this.BtnYes.TabIndex = 2;
            this.BtnYes.Text = "Yes";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.progressBar3);
            this.panel3.Controls.Add(this.LblDownLoad);
            this.panel3.Controls.Add(this.lblUpdating);
            this.panel3.ForeColor = System.Drawing.Color.White;
            this.panel3.Location = new System.Drawing.Point(57, 54);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(540, 185);
            this.panel3.TabIndex = 9;
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(21, 58);
            this.progressBar2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(443, 24);
            this.progressBar2.TabIndex = 1;
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.CornflowerBlue;
            this.BtnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.ForeColor = System.Drawing.Color.White;
            this.BtnCancel.Location = new System.Drawing.Point(458, 246);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(135, 50);
            this.BtnCancel.TabIndex = 7;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = false;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click_1);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.BtnNo);
            this.panel2.Controls.Add(this.BtnYes);
            this.panel2.Controls.Add(this.progressBar2);
            this.panel2.Controls.Add(this.LblUpdates);
            this.panel2.ForeColor = System.Drawing.Color.White;
            this.panel2.Location = new System.Drawing.Point(57, 54);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(540, 174);
            this.panel2.TabIndex = 8;
            // 
            // LblUpdates
            // 
            this.LblUpdates.Location = new System.Drawing.Point(21, 11);
            this.LblUpdates.Name = "LblUpdates";
            this.LblUpdates.Size = new System.Drawing.Size(443, 34);
            this.LblUpdates.TabIndex = 0;
            this.LblUpdates.Text = "label1";
            // 
            // BtnUpdates
            // 
            this.BtnUpdates.Location = new System.Drawing.Point(362, 104);
            this.BtnUpdates.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BtnUpdates.Name = "BtnUpdates";
            this.BtnUpdates.Size = new System.Drawing.Size(162, 34);
            this.BtnUpdates.TabIndex = 2;
            this.BtnUpdates.Text = "Check For Updates";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.BtnUpdates);
            this.panel1.Controls.Add(this.LblMsg);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.ForeColor = System.Drawing.Color.White;
            this.panel1.Location = new System.Drawing.Point(57, 54);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(540, 161);
            this.panel1.TabIndex = 6;
            // 
            // LblMsg
            // 
            this.LblMsg.Location = new System.Drawing.Point(21, 12);
            this.LblMsg.Name = "LblMsg";
            this.LblMsg.Size = new System.Drawing.Size(389, 34);
            this.LblMsg.TabIndex = 0;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(14, 58);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(507, 24);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 1;
            // 
            // AutoUpdater
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(655, 316);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "AutoUpdater";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ABAS-UPDATER";
            this.Load += new System.EventHandler(this.AutoUpdater_Load);
            this.Resize += new System.EventHandler(this.AutoUpdater_Resize);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.MenuItem mnuExit;
        private System.Windows.Forms.ContextMenu cmuUpdates;
        private System.Windows.Forms.MenuItem mnuShow;
        private System.Windows.Forms.NotifyIcon notifyUpdates;
        private System.Windows.Forms.ProgressBar progressBar3;
        private System.Windows.Forms.Label LblDownLoad;
        private System.Windows.Forms.Label lblUpdating;
        private System.Windows.Forms.Button BtnNo;
        private System.Windows.Forms.Button BtnYes;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label LblUpdates;
        private System.Windows.Forms.Button BtnUpdates;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label LblMsg;
        private System.Windows.Forms.ProgressBar progressBar1;
    }
}
