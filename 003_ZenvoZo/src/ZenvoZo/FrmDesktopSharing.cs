/*
 * Streams the local desktop to the users checked in a list, and can run a separate voice-sending
 * program alongside. The Refresh button fills the list from ClientList, and the item-check handler
 * keeps Partners in step with the checks. Start enables a timer; each tick captures the screen,
 * shrinks it when asked, GIF-encodes it and hands the bytes to the owning Form1 once per partner.
 * Stopping, closing the form or toggling voice kills the helper processes by name.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace ZenvoZo
{
    public class FrmDesktopSharing : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Timer timer_DeskCApture;
        private System.Windows.Forms.CheckedListBox checkedListBox_partners;
        private Button btn_refresh;
        private Button btn_start;
        private CheckBox checkBox_voiceEnabled;
        private CheckBox Checkbox_Compress;
        private TrackBar trackBar_framerate;
        private Label label1;
        private Label label2;
        private TrackBar trackBar1;
        /// <summary>
        /// Target size for compressed frames. The resolution slider sets both to the same value, so
        /// frames come out square. While they are 0, before the slider is first moved, frames are
        /// sent at full size even with Compress checked.
        /// </summary>
        int w = 0, h = 0;
        /// <summary>
        /// Owning main form, which does the actual sending of video and voice frames.
        /// </summary>
        Form1 _frm = null;
        /// <summary>
        /// User names of the checked partners, kept as strings. Every frame goes to each of them,
        /// but voice goes only to the first.
        /// </summary>
        ArrayList Partners = null;
        private System.ComponentModel.IContainer components = null;
        
        public FrmDesktopSharing(Form1 frm)
        {
            InitializeComponent();
            Partners = new ArrayList();
            _frm = frm;
        }
        
        private void FrmDesktopSharing_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Does nothing while no partner is checked, so the timer can stay enabled with an empty
        /// list.
        /// </summary>
        private void timer_DeskCApture_Tick(object sender, System.EventArgs e)
        {
            // capture the desktop 
            if (Partners != null && Partners.Count > 0)
            {
                Image img = CaptureScreen.CaptureDesktopWithCursor();
                if (Checkbox_Compress.Checked)
                {
                    if (w > 0)
                    {
                        // The using block disposes the full-size capture once the resized copy has
                        // replaced it in img.
                        using (Image full = img)
                            img = FixedSize(full, w, h);
                    }
                }
                MemoryStream ms = new MemoryStream();
                img.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
                img.Dispose();

                for (int j = 0; j < Partners.Count; j++)
                {
                    _frm.SendConferenceVideoFrame(Partners[j].ToString(),ms.ToArray() );
                }
                ms.Dispose();
            }
        }


        /// <summary>
        /// Stretches the whole source into a new Width×Height 24-bit bitmap on white, without
        /// keeping the aspect ratio. For example, a 1920×1080 capture with the slider at 200
        /// becomes 200×200. The caller owns the result.
        /// </summary>
        public static Image FixedSize(Image imgPhoto, int Width, int Height)
        {
            int sourceWidth = imgPhoto.Width;
            int sourceHeight = imgPhoto.Height;
            Bitmap bmPhoto = new System.Drawing.Bitmap(Width, Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
           
            bmPhoto.SetResolution(imgPhoto.HorizontalResolution, imgPhoto.VerticalResolution);
            Graphics gfx = Graphics.FromImage(bmPhoto);
            gfx.Clear(Color.White);
            gfx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            gfx.DrawImage(imgPhoto, new Rectangle(0,0, Width, Height),
                new Rectangle(0, 0, sourceWidth, sourceHeight), GraphicsUnit.Pixel);
            gfx.Dispose();
            return bmPhoto;
        }

        private void checkedListBox_partners_ItemCheck(object sender, 
            System.Windows.Forms.ItemCheckEventArgs e)
        {
            // CurrentValue is the state before the click, so an item that is not yet Checked is
            // being checked and joins Partners. The Contains tests keep duplicates out.
            if(e.CurrentValue!=System.Windows.Forms.CheckState.Checked)
            {
              string strItem=checkedListBox_partners.Items[checkedListBox_partners.SelectedIndex].ToString();
				  if(!Partners.Contains(strItem))
					  Partners.Add(strItem);
			}
            else
			{
				string strItem=checkedListBox_partners.Items[checkedListBox_partners.SelectedIndex].ToString();
                if (Partners.Contains(strItem))
                    Partners.Remove(strItem);
			}
        }

        private void btn_refresh_Click(object sender, System.EventArgs e)
        {
            // Rebuilds the list with one entry per client's Get_User, all unchecked, so no one
            // stays a partner.
            checkedListBox_partners.Items.Clear();
            Partners.Clear();
            foreach (Client c in ClientList.ListofClients)
            {
                checkedListBox_partners.Items.Add(c.Get_User);
            }
        }

        private void btn_start_Click(object sender, System.EventArgs e)
        {
            if (btn_start.Text == "Start")
            {
                timer_DeskCApture.Enabled = true;
                if (checkBox_voiceEnabled.Checked)
                {
                    System.Diagnostics.Process.Start("DesktopS/DesktopS.exe");
                }
                btn_start.Text = "Stop";
            }
            else
            {
                btn_start.Text = "Start";
                timer_DeskCApture.Enabled = false;
                // Kills every running process named DesktopR or DesktopS, not only the one started
                // here.
                Process[] processlist = Process.GetProcesses();
				  for(int i=0;i<processlist.Length;i++)
				  {
					  Process theprocess = processlist[i];
                      if (theprocess.ProcessName == "DesktopR" || theprocess.ProcessName == "DesktopS")
                      {
                          theprocess.Kill();
                      }
				  }
            }
        }

        /// <summary>
        /// Voice goes only to Partners[0]. Any exception, such as the one from an empty partner
        /// list, is swallowed and the buffer is dropped.
        /// </summary>
        internal void SendVoiceFrame(byte[] m_RecBuffer)
        {
            try
            {
                _frm.SendCVoiceFrame(Partners[0].ToString(), m_RecBuffer);
            }
            catch { }   
        }

        private void btn_listen_Click(object sender, EventArgs e)
        {
        }

        private void FrmDesktopSharing_FormClosing(object sender, FormClosingEventArgs e)
        {
            Process[] processlist = Process.GetProcesses();
            for (int i = 0; i < processlist.Length; i++)
            {
                Process theprocess = processlist[i];
                if (theprocess.ProcessName == "DesktopR" || theprocess.ProcessName == "DesktopS")
                {
                    theprocess.Kill();
                }
            }
        }

        private void checkBox_enablingDesktop_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void trackBar_framerate_Scroll(object sender, EventArgs e)
        {
            // Maps the slider's 1–30 frames per second to a tick interval in ms. For example, 30
            // gives 1000/30 = 33 ms. Until the slider is first moved, the designer's 50 ms stays.
            timer_DeskCApture.Interval = 1000 / trackBar_framerate.Value;
        }

        /// <summary>
        /// Any running DesktopS is killed first, and a new one starts only if the box is now
        /// checked, so unchecking just stops it.
        /// </summary>
        private void checkBox_voiceEnabled_CheckedChanged(object sender, EventArgs e)
        {
            Process[] processlist = Process.GetProcesses();
            for (int i = 0; i < processlist.Length; i++)
            {
                Process theprocess = processlist[i];
                if (theprocess.ProcessName == "DesktopS")
                {
                    theprocess.Kill();
                }
            }
            if (checkBox_voiceEnabled.Checked)
            {
                System.Diagnostics.Process.Start("DesktopS/DesktopS.exe");
            }
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            w = h = trackBar1.Value;
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer_DeskCApture = new System.Windows.Forms.Timer(this.components);
            this.checkedListBox_partners = new System.Windows.Forms.CheckedListBox();
            this.btn_refresh = new System.Windows.Forms.Button();
            this.btn_start = new System.Windows.Forms.Button();
            this.checkBox_voiceEnabled = new System.Windows.Forms.CheckBox();
            this.Checkbox_Compress = new System.Windows.Forms.CheckBox();
            this.trackBar_framerate = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_framerate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // timer_DeskCApture
            // 
            this.timer_DeskCApture.Interval = 50;
            this.timer_DeskCApture.Tick += new System.EventHandler(this.timer_DeskCApture_Tick);
            // 
            // checkedListBox_partners
            // 
            this.checkedListBox_partners.CheckOnClick = true;
            this.checkedListBox_partners.FormattingEnabled = true;
            this.checkedListBox_partners.HorizontalScrollbar = true;
            this.checkedListBox_partners.Location = new System.Drawing.Point(12, 53);
            this.checkedListBox_partners.Name = "checkedListBox_partners";
            this.checkedListBox_partners.Size = new System.Drawing.Size(145, 394);
            this.checkedListBox_partners.TabIndex = 0;
            this.checkedListBox_partners.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox_partners_ItemCheck);
            // 
            // btn_refresh
            // 
            this.btn_refresh.Location = new System.Drawing.Point(17, 455);
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.Size = new System.Drawing.Size(75, 23);
            this.btn_refresh.TabIndex = 1;
            this.btn_refresh.Text = "Refresh";
            this.btn_refresh.UseVisualStyleBackColor = true;
            this.btn_refresh.Click += new System.EventHandler(this.btn_refresh_Click);
            // 
            // btn_start
            // 
            this.btn_start.Location = new System.Drawing.Point(98, 455);
            this.btn_start.Name = "btn_start";
            this.btn_start.Size = new System.Drawing.Size(75, 23);
            this.btn_start.TabIndex = 3;
            this.btn_start.Text = "Start";
            this.btn_start.UseVisualStyleBackColor = true;
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            // 
            // checkBox_voiceEnabled
            // 
            this.checkBox_voiceEnabled.AutoSize = true;
            this.checkBox_voiceEnabled.Checked = true;
            this.checkBox_voiceEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_voiceEnabled.Location = new System.Drawing.Point(12, 12);
            this.checkBox_voiceEnabled.Name = "checkBox_voiceEnabled";
            this.checkBox_voiceEnabled.Size = new System.Drawing.Size(127, 17);
            this.checkBox_voiceEnabled.TabIndex = 4;
            this.checkBox_voiceEnabled.Text = "Enable Sending Voice";
            this.checkBox_voiceEnabled.UseVisualStyleBackColor = true;
            this.checkBox_voiceEnabled.CheckedChanged += new System.EventHandler(this.checkBox_voiceEnabled_CheckedChanged);
            // 
            // Checkbox_Compress
            // 
            this.Checkbox_Compress.AutoSize = true;
            this.Checkbox_Compress.Checked = true;
            this.Checkbox_Compress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Checkbox_Compress.Location = new System.Drawing.Point(12, 30);
            this.Checkbox_Compress.Name = "Checkbox_Compress";
            this.Checkbox_Compress.Size = new System.Drawing.Size(73, 17);
            this.Checkbox_Compress.TabIndex = 5;
            this.Checkbox_Compress.Text = "Compress";
            this.Checkbox_Compress.UseVisualStyleBackColor = true;
            // 
            // trackBar_framerate
            // 
            this.trackBar_framerate.Location = new System.Drawing.Point(12, 502);
            this.trackBar_framerate.Maximum = 30;
            this.trackBar_framerate.Minimum = 1;
            this.trackBar_framerate.Name = "trackBar_framerate";
            this.trackBar_framerate.Size = new System.Drawing.Size(154, 42);
            this.trackBar_framerate.TabIndex = 6;
            this.trackBar_framerate.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_framerate.Value = 30;
            this.trackBar_framerate.Scroll += new System.EventHandler(this.trackBar_framerate_Scroll);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 486);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Frame Rate";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 531);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Resolution";
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(12, 547);
            this.trackBar1.Maximum = 1024;
            this.trackBar1.Minimum = 200;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(154, 42);
            this.trackBar1.TabIndex = 8;
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar1.Value = 200;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // FrmDesktopSharing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(178, 593);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.trackBar_framerate);
            this.Controls.Add(this.Checkbox_Compress);
            this.Controls.Add(this.checkBox_voiceEnabled);
            this.Controls.Add(this.btn_start);
            this.Controls.Add(this.btn_refresh);
            this.Controls.Add(this.checkedListBox_partners);
            this.Name = "FrmDesktopSharing";
            this.Text = "Desktop Sharing";
            this.Load += new System.EventHandler(this.FrmDesktopSharing_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDesktopSharing_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_framerate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
