namespace ZenvoZo
{
    partial class MWindow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MWindow));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripbtn_voice = new System.Windows.Forms.ToolStripButton();
            this.toolStripbtn_video = new System.Windows.Forms.ToolStripButton();
            this.toolStripbtn_file = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.CmboClrs = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabelFileReceiveprogress = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.BtnUserInfotoolStrip = new System.Windows.Forms.ToolStripButton();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolStrip_fileTransmission = new System.Windows.Forms.ToolStrip();
            this.lbl_filename = new System.Windows.Forms.ToolStripLabel();
            this.FileProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.rtb_conversation = new Khendys.Controls.ExRichTextBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.txt_mytxt = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buzzbutton = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.btn_sendMyMessage = new System.Windows.Forms.Button();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip_displayimage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.changeMyPictureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_conversation = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveConcersationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_mytxt = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.txt_toolStripMessage = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.Delegator = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.VieoTimer = new System.Windows.Forms.Timer(this.components);
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.toolStrip1.SuspendLayout();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStrip_fileTransmission.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip_displayimage.SuspendLayout();
            this.contextMenuStrip_conversation.SuspendLayout();
            this.contextMenuStrip_mytxt.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripbtn_voice,
            this.toolStripbtn_video,
            this.toolStripbtn_file,
            this.toolStripButton2,
            this.toolStripLabel2,
            this.CmboClrs,
            this.toolStripLabelFileReceiveprogress,
            this.toolStripSeparator,
            this.toolStripLabel1,
            this.BtnUserInfotoolStrip});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(311, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripbtn_voice
            // 
            this.toolStripbtn_voice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripbtn_voice.Image = ((System.Drawing.Image)(resources.GetObject("toolStripbtn_voice.Image")));
            this.toolStripbtn_voice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripbtn_voice.Name = "toolStripbtn_voice";
            this.toolStripbtn_voice.Size = new System.Drawing.Size(23, 22);
            this.toolStripbtn_voice.Text = "Send a File To That Person";
            this.toolStripbtn_voice.ToolTipText = "Start a voice conversation";
            this.toolStripbtn_voice.Click += new System.EventHandler(this.toolStripbtn_voice_Click);
            // 
            // toolStripbtn_video
            // 
            this.toolStripbtn_video.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripbtn_video.Image = ((System.Drawing.Image)(resources.GetObject("toolStripbtn_video.Image")));
            this.toolStripbtn_video.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripbtn_video.Name = "toolStripbtn_video";
            this.toolStripbtn_video.Size = new System.Drawing.Size(23, 22);
            this.toolStripbtn_video.Text = "toolStripButton2";
            this.toolStripbtn_video.ToolTipText = "Start video conference";
            this.toolStripbtn_video.Click += new System.EventHandler(this.toolStripbtn_video_Click);
            // 
            // toolStripbtn_file
            // 
            this.toolStripbtn_file.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripbtn_file.Image = ((System.Drawing.Image)(resources.GetObject("toolStripbtn_file.Image")));
            this.toolStripbtn_file.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripbtn_file.Name = "toolStripbtn_file";
            this.toolStripbtn_file.Size = new System.Drawing.Size(23, 22);
            this.toolStripbtn_file.Text = "toolStripButton1";
            this.toolStripbtn_file.ToolTipText = "Send a file to this contact";
            this.toolStripbtn_file.Click += new System.EventHandler(this.toolStripbtn_file_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "Font";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(57, 22);
            this.toolStripLabel2.Text = "Font Color";
            this.toolStripLabel2.ToolTipText = "Font Color";
            // 
            // CmboClrs
            // 
            this.CmboClrs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmboClrs.Items.AddRange(new object[] {
            "Aqua",
            "Black",
            "Blue",
            "Fuchsia",
            "Gray",
            "Green",
            "Lime",
            "Maroon",
            "Navy",
            "Olive",
            "Purple",
            "Red",
            "Silver",
            "Teal",
            "White",
            "Yellow"});
            this.CmboClrs.Name = "CmboClrs";
            this.CmboClrs.Size = new System.Drawing.Size(121, 25);
            this.CmboClrs.SelectedIndexChanged += new System.EventHandler(this.CmboClrs_SelectedIndexChanged);
            // 
            // toolStripLabelFileReceiveprogress
            // 
            this.toolStripLabelFileReceiveprogress.Name = "toolStripLabelFileReceiveprogress";
            this.toolStripLabelFileReceiveprogress.Size = new System.Drawing.Size(0, 22);
            this.toolStripLabelFileReceiveprogress.ToolTipText = "Receiving File Progress";
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(0, 22);
            // 
            // BtnUserInfotoolStrip
            // 
            this.BtnUserInfotoolStrip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnUserInfotoolStrip.Image = ((System.Drawing.Image)(resources.GetObject("BtnUserInfotoolStrip.Image")));
            this.BtnUserInfotoolStrip.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnUserInfotoolStrip.Name = "BtnUserInfotoolStrip";
            this.BtnUserInfotoolStrip.Size = new System.Drawing.Size(23, 22);
            this.BtnUserInfotoolStrip.Text = "toolStripButton4";
            this.BtnUserInfotoolStrip.Click += new System.EventHandler(this.BtnUserInfotoolStrip_Click);
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.toolStrip_fileTransmission);
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.splitContainer3);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(637, 329);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(637, 379);
            this.toolStripContainer1.TabIndex = 1;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip2);
            // 
            // toolStrip_fileTransmission
            // 
            this.toolStrip_fileTransmission.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip_fileTransmission.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbl_filename,
            this.FileProgressBar});
            this.toolStrip_fileTransmission.Location = new System.Drawing.Point(3, 0);
            this.toolStrip_fileTransmission.Name = "toolStrip_fileTransmission";
            this.toolStrip_fileTransmission.Size = new System.Drawing.Size(390, 25);
            this.toolStrip_fileTransmission.TabIndex = 0;
            this.toolStrip_fileTransmission.Visible = false;
            // 
            // lbl_filename
            // 
            this.lbl_filename.Name = "lbl_filename";
            this.lbl_filename.Size = new System.Drawing.Size(78, 22);
            this.lbl_filename.Text = "toolStripLabel2";
            // 
            // FileProgressBar
            // 
            this.FileProgressBar.Maximum = 50;
            this.FileProgressBar.Name = "FileProgressBar";
            this.FileProgressBar.Size = new System.Drawing.Size(300, 22);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer1);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer3.Size = new System.Drawing.Size(637, 329);
            this.splitContainer3.SplitterDistance = 481;
            this.splitContainer3.TabIndex = 6;
            this.splitContainer3.TabStop = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.rtb_conversation);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(481, 329);
            this.splitContainer1.SplitterDistance = 240;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 4;
            this.splitContainer1.TabStop = false;
            // 
            // rtb_conversation
            // 
            this.rtb_conversation.BackColor = System.Drawing.Color.White;
            this.rtb_conversation.ContextMenuStrip = this.contextMenuStrip_conversation;
            this.rtb_conversation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_conversation.HiglightColor = Khendys.Controls.RtfColor.White;
            this.rtb_conversation.Location = new System.Drawing.Point(0, 0);
            this.rtb_conversation.Name = "rtb_conversation";
            this.rtb_conversation.ReadOnly = true;
            this.rtb_conversation.Size = new System.Drawing.Size(481, 240);
            this.rtb_conversation.TabIndex = 4;
            this.rtb_conversation.TabStop = false;
            this.rtb_conversation.Text = "";
            this.rtb_conversation.TextColor = Khendys.Controls.RtfColor.Black;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.txt_mytxt);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.BackColor = System.Drawing.Color.CornflowerBlue;
            this.splitContainer2.Panel2.Controls.Add(this.panel2);
            this.splitContainer2.Size = new System.Drawing.Size(481, 88);
            this.splitContainer2.SplitterDistance = 335;
            this.splitContainer2.TabIndex = 5;
            this.splitContainer2.TabStop = false;
            // 
            // txt_mytxt
            // 
            this.txt_mytxt.ContextMenuStrip = this.contextMenuStrip_mytxt;
            this.txt_mytxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_mytxt.Location = new System.Drawing.Point(0, 0);
            this.txt_mytxt.Multiline = true;
            this.txt_mytxt.Name = "txt_mytxt";
            this.txt_mytxt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_mytxt.Size = new System.Drawing.Size(335, 88);
            this.txt_mytxt.TabIndex = 0;
            this.txt_mytxt.TextChanged += new System.EventHandler(this.txt_mytxt_TextChanged);
            this.txt_mytxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_mytxt_KeyDown);
            this.txt_mytxt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_mytxt_KeyUp);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.buzzbutton);
            this.panel2.Controls.Add(this.pictureBox3);
            this.panel2.Controls.Add(this.btn_sendMyMessage);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(142, 90);
            this.panel2.TabIndex = 2;
            // 
            // buzzbutton
            // 
            this.buzzbutton.BackColor = System.Drawing.Color.Transparent;
            this.buzzbutton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buzzbutton.BackgroundImage")));
            this.buzzbutton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buzzbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buzzbutton.Location = new System.Drawing.Point(3, 7);
            this.buzzbutton.Name = "buzzbutton";
            this.buzzbutton.Size = new System.Drawing.Size(28, 23);
            this.buzzbutton.TabIndex = 3;
            this.buzzbutton.UseVisualStyleBackColor = false;
            this.buzzbutton.Click += new System.EventHandler(this.buzzbutton_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::ZenvoZo.Properties.Resources.keyboard;
            this.pictureBox3.Location = new System.Drawing.Point(3, 36);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(136, 54);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox3.TabIndex = 2;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Visible = false;
            // 
            // btn_sendMyMessage
            // 
            this.btn_sendMyMessage.BackColor = System.Drawing.Color.White;
            this.btn_sendMyMessage.BackgroundImage = global::ZenvoZo.Properties.Resources.btn;
            this.btn_sendMyMessage.ForeColor = System.Drawing.Color.White;
            this.btn_sendMyMessage.Location = new System.Drawing.Point(37, 7);
            this.btn_sendMyMessage.Name = "btn_sendMyMessage";
            this.btn_sendMyMessage.Size = new System.Drawing.Size(75, 23);
            this.btn_sendMyMessage.TabIndex = 1;
            this.btn_sendMyMessage.Text = "Send";
            this.btn_sendMyMessage.UseVisualStyleBackColor = false;
            this.btn_sendMyMessage.Click += new System.EventHandler(this.btn_sendMyMessage_Click);
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.pictureBox2);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.panel1);
            this.splitContainer4.Panel2.Controls.Add(this.pictureBox1);
            this.splitContainer4.Size = new System.Drawing.Size(152, 329);
            this.splitContainer4.SplitterDistance = 154;
            this.splitContainer4.TabIndex = 7;
            this.splitContainer4.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(150, 152);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::ZenvoZo.Properties.Resources.images;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(150, 169);
            this.panel1.TabIndex = 1;
            this.panel1.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.ContextMenuStrip = this.contextMenuStrip_displayimage;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(150, 169);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.Resize += new System.EventHandler(this.pictureBox1_Resize);
            // 
            // contextMenuStrip_displayimage
            // 
            this.contextMenuStrip_displayimage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeMyPictureToolStripMenuItem});
            this.contextMenuStrip_displayimage.Name = "contextMenuStrip_displayimage";
            this.contextMenuStrip_displayimage.Size = new System.Drawing.Size(165, 26);
            // 
            // changeMyPictureToolStripMenuItem
            // 
            this.changeMyPictureToolStripMenuItem.Name = "changeMyPictureToolStripMenuItem";
            this.changeMyPictureToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.changeMyPictureToolStripMenuItem.Text = "Change My Picture";
            this.changeMyPictureToolStripMenuItem.Click += new System.EventHandler(this.changeMyPictureToolStripMenuItem_Click);
            // 
            // contextMenuStrip_conversation
            // 
            this.contextMenuStrip_conversation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.saveConcersationToolStripMenuItem});
            this.contextMenuStrip_conversation.Name = "contextMenuStrip_conversation";
            this.contextMenuStrip_conversation.Size = new System.Drawing.Size(176, 48);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // saveConcersationToolStripMenuItem
            // 
            this.saveConcersationToolStripMenuItem.Name = "saveConcersationToolStripMenuItem";
            this.saveConcersationToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.saveConcersationToolStripMenuItem.Text = "Save Conversation";
            this.saveConcersationToolStripMenuItem.Click += new System.EventHandler(this.saveConcersationToolStripMenuItem_Click);
            // 
            // contextMenuStrip_mytxt
            // 
            this.contextMenuStrip_mytxt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem1,
            this.pasteToolStripMenuItem});
            this.contextMenuStrip_mytxt.Name = "contextMenuStrip_mytxt";
            this.contextMenuStrip_mytxt.Size = new System.Drawing.Size(103, 48);
            // 
            // copyToolStripMenuItem1
            // 
            this.copyToolStripMenuItem1.Name = "copyToolStripMenuItem1";
            this.copyToolStripMenuItem1.Size = new System.Drawing.Size(102, 22);
            this.copyToolStripMenuItem1.Text = "Copy";
            this.copyToolStripMenuItem1.Click += new System.EventHandler(this.copyToolStripMenuItem1_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.txt_toolStripMessage,
            this.toolStripComboBox1,
            this.toolStripButton1});
            this.toolStrip2.Location = new System.Drawing.Point(3, 25);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(321, 25);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Visible = false;
            // 
            // txt_toolStripMessage
            // 
            this.txt_toolStripMessage.Name = "txt_toolStripMessage";
            this.txt_toolStripMessage.Size = new System.Drawing.Size(78, 22);
            this.txt_toolStripMessage.Text = "toolStripLabel1";
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBox1.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(121, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.AutoSize = false;
            this.toolStripButton1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton1.BackgroundImage = global::ZenvoZo.Properties.Resources.btn;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.ForeColor = System.Drawing.Color.White;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(79, 22);
            this.toolStripButton1.Text = "Confirm";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // Delegator
            // 
            this.Delegator.Enabled = true;
            this.Delegator.Tick += new System.EventHandler(this.Delegator_Tick);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // VieoTimer
            // 
            this.VieoTimer.Interval = 30;
            this.VieoTimer.Tick += new System.EventHandler(this.VieoTimer_Tick);
            // 
            // MWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 379);
            this.Controls.Add(this.toolStripContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MWindow";
            this.ShowIcon = false;
            this.Text = "MWindow";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.Load += new System.EventHandler(this.MWindow_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MWindow_FormClosing);
            this.Resize += new System.EventHandler(this.MWindow_Resize);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStrip_fileTransmission.ResumeLayout(false);
            this.toolStrip_fileTransmission.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip_displayimage.ResumeLayout(false);
            this.contextMenuStrip_conversation.ResumeLayout(false);
            this.contextMenuStrip_mytxt.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);

        }

        private static bool videoon = false;
        private System.Windows.Forms.ToolStripButton toolStripbtn_voice;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripbtn_video;
        private System.Windows.Forms.ToolStripButton toolStripbtn_file;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btn_sendMyMessage;
        private System.Windows.Forms.Timer Delegator;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer4;

        private System.Windows.Forms.Timer VieoTimer;
        public System.Windows.Forms.PictureBox pictureBox2;
        
        public System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripLabel txt_toolStripMessage;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_displayimage;
        private System.Windows.Forms.ToolStripMenuItem changeMyPictureToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_conversation;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveConcersationToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_mytxt;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip_fileTransmission;
        public System.Windows.Forms.ToolStripLabel lbl_filename;
        public System.Windows.Forms.ToolStripProgressBar FileProgressBar;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripLabel toolStripLabelFileReceiveprogress;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        #endregion
    }
}
