namespace Ralralio.NORVIRA
{
    partial class frmattendance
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmattendance));
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlpunchstatus = new System.Windows.Forms.Panel();
            this.btnok = new System.Windows.Forms.Button();
            this.pbpunchstatus = new System.Windows.Forms.PictureBox();
            this.lblpunchstatus = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.pnlprocess = new System.Windows.Forms.Panel();
            this.picprocess = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblcapturestatus = new System.Windows.Forms.Label();
            this.kryHeader = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
            this.klblloc = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonCheckBox2 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonCheckBox1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.ktxtattid = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.keyPad1 = new KeyPad();
            this.picfp = new System.Windows.Forms.PictureBox();
            this.pichome = new System.Windows.Forms.PictureBox();
            this.piceye = new System.Windows.Forms.PictureBox();
            this.lblConsent2 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.lblConsent1 = new System.Windows.Forms.Label();
            this.chkAgree = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.klblscroll = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsLblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlpunchstatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbpunchstatus)).BeginInit();
            this.pnlprocess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picprocess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picfp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pichome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.piceye)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.panel1);
            this.kryptonPanel1.Controls.Add(this.klblscroll);
            this.kryptonPanel1.Controls.Add(this.statusStrip1);
            this.kryptonPanel1.Controls.Add(this.pictureBox1);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(1105, 691);
            this.kryptonPanel1.TabIndex = 10;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkBlue;
            this.panel1.BackgroundImage = global::Ralralio.NORVIRA.Properties.Resources.BRIDARIX_VELROVIK_BG;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.pnlpunchstatus);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.pnlprocess);
            this.panel1.Controls.Add(this.kryHeader);
            this.panel1.Controls.Add(this.klblloc);
            this.panel1.Controls.Add(this.kryptonCheckBox2);
            this.panel1.Controls.Add(this.kryptonCheckBox1);
            this.panel1.Controls.Add(this.ktxtattid);
            this.panel1.Controls.Add(this.keyPad1);
            this.panel1.Controls.Add(this.picfp);
            this.panel1.Controls.Add(this.pichome);
            this.panel1.Controls.Add(this.piceye);
            this.panel1.Controls.Add(this.lblConsent2);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.lblConsent1);
            this.panel1.Controls.Add(this.chkAgree);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(0, 152);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1105, 508);
            this.panel1.TabIndex = 9;
            // 
            // pnlpunchstatus
            // 
            this.pnlpunchstatus.BackgroundImage = global::Ralralio.NORVIRA.Properties.Resources.BRIDARIX_VELROVIK_BG;
            this.pnlpunchstatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlpunchstatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlpunchstatus.Controls.Add(this.btnok);
            this.pnlpunchstatus.Controls.Add(this.pbpunchstatus);
            this.pnlpunchstatus.Controls.Add(this.lblpunchstatus);
            this.pnlpunchstatus.Location = new System.Drawing.Point(280, 152);
            this.pnlpunchstatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlpunchstatus.Name = "pnlpunchstatus";
            this.pnlpunchstatus.Size = new System.Drawing.Size(506, 272);
            this.pnlpunchstatus.TabIndex = 6;
            this.pnlpunchstatus.Visible = false;
            // 
            // btnok
            // 
            this.btnok.BackColor = System.Drawing.Color.White;
            this.btnok.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnok.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.btnok.Location = new System.Drawing.Point(385, 219);
            this.btnok.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(84, 39);
            this.btnok.TabIndex = 12;
            this.btnok.Text = "Ok";
            this.btnok.UseVisualStyleBackColor = false;
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // pbpunchstatus
            // 
            this.pbpunchstatus.BackColor = System.Drawing.Color.Transparent;
            this.pbpunchstatus.Image = global::Ralralio.NORVIRA.Properties.Resources.Rightmark;
            this.pbpunchstatus.Location = new System.Drawing.Point(199, 22);
            this.pbpunchstatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbpunchstatus.Name = "pbpunchstatus";
            this.pbpunchstatus.Size = new System.Drawing.Size(89, 88);
            this.pbpunchstatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbpunchstatus.TabIndex = 6;
            this.pbpunchstatus.TabStop = false;
            // 
            // lblpunchstatus
            // 
            this.lblpunchstatus.BackColor = System.Drawing.Color.Transparent;
            this.lblpunchstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblpunchstatus.ForeColor = System.Drawing.Color.White;
            this.lblpunchstatus.Location = new System.Drawing.Point(3, 124);
            this.lblpunchstatus.Name = "lblpunchstatus";
            this.lblpunchstatus.Size = new System.Drawing.Size(495, 89);
            this.lblpunchstatus.TabIndex = 7;
            this.lblpunchstatus.Text = "Your Attendance Marked\r\n";
            this.lblpunchstatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnClear
            // 
            this.btnClear.BackgroundImage = global::Ralralio.NORVIRA.Properties.Resources.clear;
            this.btnClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClear.Location = new System.Drawing.Point(555, 98);
            this.btnClear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(63, 51);
            this.btnClear.TabIndex = 60;
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // pnlprocess
            // 
            this.pnlprocess.BackgroundImage = global::Ralralio.NORVIRA.Properties.Resources.BRIDARIX_VELROVIK_BG;
            this.pnlprocess.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlprocess.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlprocess.Controls.Add(this.picprocess);
            this.pnlprocess.Controls.Add(this.label3);
            this.pnlprocess.Controls.Add(this.lblcapturestatus);
            this.pnlprocess.Location = new System.Drawing.Point(327, 152);
            this.pnlprocess.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlprocess.Name = "pnlprocess";
            this.pnlprocess.Size = new System.Drawing.Size(450, 249);
            this.pnlprocess.TabIndex = 6;
            this.pnlprocess.Visible = false;
            // 
            // picprocess
            // 
            this.picprocess.BackColor = System.Drawing.Color.Transparent;
            this.picprocess.Image = global::Ralralio.NORVIRA.Properties.Resources.fp;
            this.picprocess.Location = new System.Drawing.Point(181, 81);
            this.picprocess.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picprocess.Name = "picprocess";
            this.picprocess.Size = new System.Drawing.Size(89, 88);
            this.picprocess.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picprocess.TabIndex = 6;
            this.picprocess.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(147, 204);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(178, 25);
            this.label3.TabIndex = 8;
            this.label3.Text = "Processing.......";
            // 
            // lblcapturestatus
            // 
            this.lblcapturestatus.BackColor = System.Drawing.Color.Transparent;
            this.lblcapturestatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcapturestatus.ForeColor = System.Drawing.Color.White;
            this.lblcapturestatus.Location = new System.Drawing.Point(16, 22);
            this.lblcapturestatus.Name = "lblcapturestatus";
            this.lblcapturestatus.Size = new System.Drawing.Size(418, 28);
            this.lblcapturestatus.TabIndex = 7;
            this.lblcapturestatus.Text = "Please Capture your Iris";
            this.lblcapturestatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // kryHeader
            // 
            this.kryHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryHeader.Location = new System.Drawing.Point(0, 0);
            this.kryHeader.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.kryHeader.Name = "kryHeader";
            this.kryHeader.Size = new System.Drawing.Size(1105, 44);
            this.kryHeader.TabIndex = 59;
            this.kryHeader.Values.Description = "Tribal Welfare";
            this.kryHeader.Values.Heading = "Attendance";
            // 
            // klblloc
            // 
            this.klblloc.Location = new System.Drawing.Point(249, 59);
            this.klblloc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.klblloc.Name = "klblloc";
            this.klblloc.Size = new System.Drawing.Size(234, 28);
            this.klblloc.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.klblloc.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.klblloc.TabIndex = 58;
            this.klblloc.Values.Text = "Enter your Attendee ID";
            // 
            // kryptonCheckBox2
            // 
            this.kryptonCheckBox2.Checked = true;
            this.kryptonCheckBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBox2.Enabled = false;
            this.kryptonCheckBox2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBox2.Location = new System.Drawing.Point(29, 164);
            this.kryptonCheckBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.kryptonCheckBox2.Name = "kryptonCheckBox2";
            this.kryptonCheckBox2.Size = new System.Drawing.Size(19, 13);
            this.kryptonCheckBox2.TabIndex = 57;
            this.kryptonCheckBox2.Values.Text = "";
            // 
            // kryptonCheckBox1
            // 
            this.kryptonCheckBox1.Checked = true;
            this.kryptonCheckBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBox1.Enabled = false;
            this.kryptonCheckBox1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBox1.Location = new System.Drawing.Point(30, 300);
            this.kryptonCheckBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.kryptonCheckBox1.Name = "kryptonCheckBox1";
            this.kryptonCheckBox1.Size = new System.Drawing.Size(19, 13);
            this.kryptonCheckBox1.TabIndex = 57;
            this.kryptonCheckBox1.Values.Text = "";
            // 
            // ktxtattid
            // 
            this.ktxtattid.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Custom1;
            this.ktxtattid.Location = new System.Drawing.Point(146, 98);
            this.ktxtattid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ktxtattid.MaxLength = 30;
            this.ktxtattid.Name = "ktxtattid";
            this.ktxtattid.Size = new System.Drawing.Size(402, 51);
            this.ktxtattid.StateActive.Border.Color1 = System.Drawing.Color.White;
            this.ktxtattid.StateActive.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.ktxtattid.StateActive.Border.Rounding = 0;
            this.ktxtattid.StateActive.Border.Width = 0;
            this.ktxtattid.StateActive.Content.Color1 = System.Drawing.Color.Black;
            this.ktxtattid.StateActive.Content.Font = new System.Drawing.Font("Century", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ktxtattid.StateNormal.Back.Color1 = System.Drawing.Color.White;
            this.ktxtattid.TabIndex = 56;
            this.ktxtattid.Text = "1000-";
            this.ktxtattid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ktxtattid.TextChanged += new System.EventHandler(this.ktxtattid_TextChanged);
            this.ktxtattid.Enter += new System.EventHandler(this.ktxtattid_Enter);
            this.ktxtattid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ktxtattid_KeyDown);
            this.ktxtattid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ktxtattid_KeyPress);
            // 
            // keyPad1
            // 
            this.keyPad1.BackColor = System.Drawing.Color.Transparent;
            this.keyPad1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.keyPad1.Location = new System.Drawing.Point(793, 86);
            this.keyPad1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.keyPad1.Name = "keyPad1";
            this.keyPad1.Size = new System.Drawing.Size(273, 392);
            this.keyPad1.TabIndex = 55;
            // 
            // picfp
            // 
            this.picfp.BackColor = System.Drawing.Color.Transparent;
            this.picfp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picfp.Image = global::Ralralio.NORVIRA.Properties.Resources.fp;
            this.picfp.Location = new System.Drawing.Point(134, 400);
            this.picfp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picfp.Name = "picfp";
            this.picfp.Size = new System.Drawing.Size(90, 100);
            this.picfp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picfp.TabIndex = 51;
            this.picfp.TabStop = false;
            this.picfp.Click += new System.EventHandler(this.picfp_Click);
            // 
            // pichome
            // 
            this.pichome.BackColor = System.Drawing.Color.Transparent;
            this.pichome.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pichome.Image = ((System.Drawing.Image)(resources.GetObject("pichome.Image")));
            this.pichome.Location = new System.Drawing.Point(600, 400);
            this.pichome.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pichome.Name = "pichome";
            this.pichome.Size = new System.Drawing.Size(90, 100);
            this.pichome.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pichome.TabIndex = 51;
            this.pichome.TabStop = false;
            this.pichome.Click += new System.EventHandler(this.kbthome_Click);
            // 
            // piceye
            // 
            this.piceye.BackColor = System.Drawing.Color.Transparent;
            this.piceye.Cursor = System.Windows.Forms.Cursors.Hand;
            this.piceye.Image = global::Ralralio.NORVIRA.Properties.Resources.iris;
            this.piceye.Location = new System.Drawing.Point(367, 400);
            this.piceye.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.piceye.Name = "piceye";
            this.piceye.Size = new System.Drawing.Size(90, 100);
            this.piceye.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.piceye.TabIndex = 51;
            this.piceye.TabStop = false;
            this.piceye.Click += new System.EventHandler(this.piceye_Click);
            // 
            // lblConsent2
            // 
            this.lblConsent2.BackColor = System.Drawing.Color.Transparent;
            this.lblConsent2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConsent2.ForeColor = System.Drawing.Color.White;
            this.lblConsent2.Location = new System.Drawing.Point(53, 295);
            this.lblConsent2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblConsent2.Name = "lblConsent2";
            this.lblConsent2.Size = new System.Drawing.Size(718, 96);
            this.lblConsent2.TabIndex = 50;
            this.lblConsent2.Text = resources.GetString("lblConsent2.Text");
            // 
            // checkBox1
            // 
            this.checkBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBox1.AutoSize = true;
            this.checkBox1.BackColor = System.Drawing.Color.Transparent;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Enabled = false;
            this.checkBox1.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox1.ForeColor = System.Drawing.Color.Black;
            this.checkBox1.Location = new System.Drawing.Point(-266, 175);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(22, 21);
            this.checkBox1.TabIndex = 49;
            this.checkBox1.UseVisualStyleBackColor = false;
            // 
            // lblConsent1
            // 
            this.lblConsent1.BackColor = System.Drawing.Color.Transparent;
            this.lblConsent1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConsent1.ForeColor = System.Drawing.Color.White;
            this.lblConsent1.Location = new System.Drawing.Point(53, 159);
            this.lblConsent1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblConsent1.Name = "lblConsent1";
            this.lblConsent1.Size = new System.Drawing.Size(718, 128);
            this.lblConsent1.TabIndex = 48;
            this.lblConsent1.Text = resources.GetString("lblConsent1.Text");
            // 
            // chkAgree
            // 
            this.chkAgree.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkAgree.AutoSize = true;
            this.chkAgree.BackColor = System.Drawing.Color.Transparent;
            this.chkAgree.Checked = true;
            this.chkAgree.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAgree.Enabled = false;
            this.chkAgree.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAgree.ForeColor = System.Drawing.Color.Black;
            this.chkAgree.Location = new System.Drawing.Point(-266, 60);
            this.chkAgree.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkAgree.Name = "chkAgree";
            this.chkAgree.Size = new System.Drawing.Size(22, 21);
            this.chkAgree.TabIndex = 47;
            this.chkAgree.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(532, 208);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "label2";
            // 
            // klblscroll
            // 
            this.klblscroll.Location = new System.Drawing.Point(864, 122);
            this.klblscroll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.klblscroll.Name = "klblscroll";
            this.klblscroll.Size = new System.Drawing.Size(254, 28);
            this.klblscroll.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.klblscroll.TabIndex = 5;
            this.klblscroll.Values.Text = "Welcome to BRIDARIX";
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.DarkBlue;
            this.statusStrip1.BackgroundImage = global::Ralralio.NORVIRA.Properties.Resources.BRIDARIX_VELROVIK_BG;
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLblStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 659);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1105, 32);
            this.statusStrip1.TabIndex = 8;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsLblStatus
            // 
            this.tsLblStatus.BackColor = System.Drawing.Color.Transparent;
            this.tsLblStatus.ForeColor = System.Drawing.Color.White;
            this.tsLblStatus.Name = "tsLblStatus";
            this.tsLblStatus.Size = new System.Drawing.Size(164, 25);
            this.tsLblStatus.Text = "BRIDARIX ABAS - Ready";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.DarkBlue;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = global::Ralralio.NORVIRA.Properties.Resources.windows_tstsabas;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1105, 122);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmattendance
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
            this.Name = "frmattendance";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmattendance";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmattendance_FormClosing);
            this.Load += new System.EventHandler(this.frmattendance_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmattendance_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmattendance_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlpunchstatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbpunchstatus)).EndInit();
            this.pnlprocess.ResumeLayout(false);
            this.pnlprocess.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picprocess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picfp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pichome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.piceye)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsLblStatus;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblConsent2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label lblConsent1;
        private System.Windows.Forms.CheckBox chkAgree;
        private System.Windows.Forms.PictureBox picfp;
        private System.Windows.Forms.PictureBox piceye;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel klblscroll;
        private KeyPad keyPad1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox ktxtattid;
        private System.Windows.Forms.Timer timer1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBox2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel klblloc;
        private System.Windows.Forms.PictureBox pichome;
        private ComponentFactory.Krypton.Toolkit.KryptonHeader kryHeader;
        private System.Windows.Forms.Panel pnlprocess;
        private System.Windows.Forms.PictureBox picprocess;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblcapturestatus;
        private System.Windows.Forms.Panel pnlpunchstatus;
        private System.Windows.Forms.PictureBox pbpunchstatus;
        private System.Windows.Forms.Label lblpunchstatus;
        private System.Windows.Forms.Button btnok;
        private System.Windows.Forms.Button btnClear;
    }
}
