/*
 * Runs one chat conversation window. Delegator_Tick polls Messages_Store for new messages from the
 * keys in Partners. Marker strings in those messages drive the voice call through VoIP and the
 * voice flags on _frm, and every other message is written to rtb_conversation. Outgoing text,
 * buzzes, file offers and video offers go through _frm. An accepted file is sent in 1 MiB blocks
 * on a worker thread, and video frames are pushed by a 30 ms timer. Methods that worker threads
 * may call re-enter the UI thread through BeginInvoke with the delegates declared below. The
 * videoon flag is static, so every MWindow instance shares it.
 */
using System;
using System.Threading;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections;
using Khendys.Controls;

namespace ZenvoZo
{
    public partial class MWindow : Form
    {
        #region Declaration
        /// <summary>
        /// Each delegate matches the signature of the method that re-invokes itself through
        /// BeginInvoke when called off the UI thread.
        /// </summary>
        private delegate void startvideosession(bool byuser);
        private delegate void setthepicture(PictureBox picbox, byte[] frame);
        private delegate void addtoconversation(string c, string x);
        private delegate void notifier(string[] x);
        private delegate void Progressbar(int x, Object obj);
        /// <summary>
        /// Font and colour for message bodies in AddToConversation. The Font button changes fnt and
        /// CmboClrs changes clr, and both apply only to lines added afterwards.
        /// </summary>
        private System.Drawing.Font fnt = new System.Drawing.Font("Arial", 10);
        private RtfColor clr = RtfColor.Black;
        #endregion

        /// <summary>
        /// frm is the main form that carries every send, notification and voice flag used here.
        /// VoIP receives this window at construction.
        /// </summary>
        public MWindow(Form1 frm)
        {
            InitializeComponent();
            _frm = frm;
            voip = new VoIP(this);
            txt_mytxt.GotFocus += new EventHandler(txtFcused);
        }

        /// <summary>
        /// Moves the caret to the end whenever the box gains focus, so new typing appends. An empty
        /// box needs no selection.
        /// </summary>
        void txtFcused(object obj, EventArgs e)
        {
            if (txt_mytxt.Text.Length > 0)
            {
                txt_mytxt.Select(txt_mytxt.Text.Length, 0);
            }
        }
        #region FILES

        /// <summary>
        /// Set when the user has offered a file and no answer has come yet. SendTheChosenFile
        /// clears it. While it is set, toolStripbtn_file_Click will not offer another file.
        /// </summary>
        bool pending = false;
        #endregion
        /// <summary>
        /// Note fields kept by showNote for toolStripButton1_Click: index 1 is the request text and
        /// index 2 is the sender.
        /// </summary>
        private string[] _data = null;
        private VoIP voip;
        private Thread FileSender = null;
        /// <summary>The threads this window starts, aborted when it closes.</summary>
        private ArrayList mythreads = new ArrayList();


        #region variables
        //voice
        bool voiceConv = false;
        //voice

        public ArrayList Partners = null;
        public string contact = "";
        Form1 _frm = null;
        //video
        Video video = null;
        /// <summary>
        /// Subtracted from the message count to find how many messages are new. With received at 0
        /// and 3 stored messages, newm is 3.
        /// </summary>
        int received = 0;
        private System.Windows.Forms.PictureBox pictureBox3;
        public System.Windows.Forms.ToolStripLabel toolStripLabel1;
        public System.Windows.Forms.TextBox txt_mytxt;
        private System.Windows.Forms.Button buzzbutton;
        private System.Windows.Forms.ToolStripButton BtnUserInfotoolStrip;
        private ExRichTextBox rtb_conversation;
        private ToolStripLabel toolStripLabel2;
        private ToolStripComboBox CmboClrs;
        /// <summary>
        /// Full path of the file being offered. SendFile, h_SendFile and HandleProgress all read
        /// it.
        /// </summary>
        private string filename = "";
        #endregion

        /// <summary>
        /// Partners is replaced here with an empty list, so partners must be added after Load runs.
        /// The handler selects Black (index 1), which also fires CmboClrs_SelectedIndexChanged, and
        /// then loads the display picture into pictureBox1. A failure such as a missing picture
        /// file is swallowed, and the remaining steps are skipped.
        /// </summary>
        private void MWindow_Load(object sender, EventArgs e)
        {
            Partners = new ArrayList();

            try
            {
                CmboClrs.SelectedIndex = 1;

                txt_mytxt.Focus();

                // Reads the whole picture file into memory so it can be decoded by SetFrame.
                FileStream p = new FileStream(PacketBSIP.displayPicLoc, FileMode.Open);
                byte[] c = new byte[p.Length];

                p.Read(c, 0, c.Length);
                p.Close();
                SetFrame(pictureBox1, c);
                fnt = new Font("Arial", 10);
                clr = RtfColor.Black;
            }
            catch
            {
            }
        }
        #region Conversation
        /// <summary>
        /// Win32 call that flashes the window's title and taskbar button. It is used once for each
        /// incoming chat message shown.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool FlashWindow(System.IntPtr hwnd, bool bInvert);

        /// <summary>
        /// Fires from the designer-enabled timer. If the input box is disabled, the handler
        /// re-enables it once Partners[0] is found in ClientList. It then handles each contact
        /// flagged in Messages_Store.newContacts that belongs to this window. Any exception ends
        /// the tick silently.
        /// </summary>
        private void Delegator_Tick(object sender, EventArgs e)
        {
            ///Checking for new messages delivered during conversation
            try
            {

                if (!txt_mytxt.Enabled)
                {
                    ClientList clist = new ClientList(false);
                    Client fc = clist.SearchforClient(Partners[0].ToString(), "");
                    if (fc != null)
                    {
                        txt_mytxt.Enabled = true;

                    }

                }

                // ToArray takes a snapshot, because the loop body removes keys from newContacts
                // while iterating.
                foreach (string key in Messages_Store.newContacts.ToArray())
                {

                    if (Partners.Contains(key))
                    {

                        ArrayList messages = (ArrayList)Messages_Store.MessagesList[key];

                        // The key is removed before the messages are handled. Messages that are
                        // not handled in this pass therefore wait until the key is flagged again.
                        int newm = messages.Count - received;
                        Messages_Store.newContacts.Remove(key);
                        if (newm > 0)
                        {
                            // Only the oldest new message is checked for a voice or typing marker.
                            // If it is a marker, just that marker is handled and removed in this
                            // pass.
                            if (messages[messages.Count - newm].ToString().Equals("*&voice*&"))
                            {
                                // Incoming voice request. Yes answers with the accept marker,
                                // connects VoIP and registers this window on _frm as the active
                                // voice window. No answers with the refusal marker. In both cases
                                // the request is removed from the store.
                                DialogResult result1 = MessageBox.Show(key + " wants to start a voice conversation with you, do you want to accept?", "Voice conversation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);


                                if (result1 == DialogResult.Yes)
                                {
                                    _frm.SendMesage(key, "*&voiceok*&");


                                    messages.RemoveAt(messages.Count - newm);

                                    voiceConv = true;

                                    voip.Connect();

                                    _frm.onvoicecall = true;
                                    _frm.voicinwindow = this;
                                    AddToConversation("", "voice conv with " + key + " has started");
                                    toolStripbtn_voice.ToolTipText = "Stop voice conversation";
                                }
                                else
                                {
                                    _frm.SendMesage(key, "*&voiceno*&");
                                    messages.RemoveAt(messages.Count - newm);

                                }
                            }

                            else if (messages[messages.Count - newm].ToString().Equals("*&voiceok*&"))
                            {
                                // The partner accepted a request sent by Startvoice, so this side
                                // connects VoIP too.
                                voiceConv = true;

                                messages.RemoveAt(messages.Count - newm);
                                AddToConversation("", key + " has accepted, voice conversation started");

                                voip.Connect();
                                toolStripbtn_voice.ToolTipText = "Stop voice conversation";
                                _frm.onvoicecall = true;
                                _frm.voicinwindow = this;


                            }
                            else if (messages[messages.Count - newm].ToString().Equals("*&voiceno*&"))
                            {
                                // The partner refused, so the voice state and the _frm
                                // registration are reset without touching VoIP.
                                AddToConversation("", key + " refused, voice conversation cancelled");
                                voiceConv = false;
                                messages.RemoveAt(messages.Count - newm);

                                _frm.onvoicecall = false;
                                _frm.voicinwindow = null;

                            }
                            else if (messages[messages.Count - newm].ToString().Equals("*&voicestop*&"))
                            {
                                // The partner ended the call, so VoIP is closed and the button
                                // tooltip goes back to its start text.
                                voiceConv = false;
                                messages.RemoveAt(messages.Count - newm);
                                voip.End();
                                toolStripbtn_voice.ToolTipText = "Start voice conversation";
                                _frm.onvoicecall = false;
                                _frm.voicinwindow = null;

                                AddToConversation("", key + " has stopped the voice conversation");
                            }

                            else if (messages[messages.Count - newm].ToString().Equals("*&^writing^&*"))
                            {
                                // The typing marker shows the keyboard picture. It is hidden again
                                // as soon as a real message is displayed.
                                pictureBox3.Visible = true;
                                messages.RemoveAt(messages.Count - newm);

                            }
                            else
                            {
                                // Walks from the oldest new message to the newest. Each displayed
                                // message is removed, which shifts the rest down. For example,
                                // with 3 stored messages that are all new, every pass reads index
                                // 0: 3-3, then 2-2, then 1-1.
                                for (int xx = newm; xx >= 1; xx--)
                                {
                                    if (messages[messages.Count - xx].ToString() != "*&voicestop*&" &&
                                      messages[messages.Count - xx].ToString() != "*&voiceno*&" &&
                                      messages[messages.Count - xx].ToString() != "*&voiceok*&" &&
                                      messages[messages.Count - xx].ToString() != "*&voiceok*&" &&
                                      messages[messages.Count - xx].ToString() != "*&voice*&" &&
                        messages[messages.Count - xx].ToString() != "*&^writing^&*"
                                        )
                                    {
                                        // The display name is the key up to '['. A key without '['
                                        // makes IndexOf return -1, and Substring then throws into
                                        // the outer catch.
                                        int inx = key.IndexOf('[');

                                        string c = key.Substring(0, inx);

                                        // The time is built without zero padding, so 9:05:03
                                        // appears as 9:5:3.
                                        AddToConversation(c + " says at " +
                                            DateTime.Now.Hour.ToString() + ":" +
                                         DateTime.Now.Minute.ToString() + ":" +
                                         DateTime.Now.Second.ToString(), messages[messages.Count - xx].ToString() + "\r\n");
                             pictureBox3.Visible = false;
                                        // A message containing "<Buzz>" anywhere shakes the form
                                        // and plays buzz.wav. Any other message plays message.wav.
                                        if (messages[messages.Count - xx].ToString().Contains("<Buzz>"))
                                        {
                                            FormAnim.FormAnimations f1 = new FormAnim.FormAnimations(this);
                                            f1.ShakeIt(300);
                                            WSounds s = new WSounds();
                                            s.Play("buzz.wav", 3);
                                        }

                                        else
                                        {
                                            WSounds s = new WSounds();
                                            s.Play("message.wav", 1);
                                        }

                                        // Removal after display makes sure each message is shown
                                        // only once.
                                        messages.RemoveAt(messages.Count - xx);
                                        FlashWindow(this.Handle, true);
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void AddToConversation(string contact, string p)
        {
            if (rtb_conversation.InvokeRequired)
            {
                rtb_conversation.BeginInvoke(new addtoconversation(AddToConversation), new object[] { contact, p });
            }
            else
            {
                // Text carrying the typing marker is never printed.
                if (!p.Contains("*&^writing^&*"))
                {



                    if (contact == "")
                    {
                        rtb_conversation.InsertTextAsRtf(p + "\r\n", fnt, clr);

                    }
                    else
                        if (contact.Contains("I say"))
                        {
                            rtb_conversation.InsertTextAsRtf(contact + "\r\n" + " \r\n", fnt, RtfColor.Blue);
                            rtb_conversation.InsertTextAsRtf(p + "\r\n", fnt, clr);
                            

                        }
                        else
                        {
                            rtb_conversation.InsertTextAsRtf(contact + "\r\n" + " \r\n", fnt, RtfColor.Teal);
                            rtb_conversation.InsertTextAsRtf(p + "\r\n", fnt, clr);
                            

                        }
                    rtb_conversation.Select(rtb_conversation.Text.Length,0);
                    rtb_conversation.ScrollToCaret();
                }
            }
        }

        /// <summary>
        /// The box is cleared before sending.
        /// </summary>
        private void btn_sendMyMessage_Click(object sender, EventArgs e)
        {

            // Empty input is ignored, so nothing is sent.
            if (txt_mytxt.Text != "")
            {
                string mytxt = txt_mytxt.Text;
                txt_mytxt.Text = "";

                AddToConversation(" I say at " +
                                 DateTime.Now.Hour.ToString() + ":" +
                              DateTime.Now.Minute.ToString() + ":" +
                              DateTime.Now.Second.ToString(), mytxt + "\r\n");

                sendmessage(mytxt);


            }
        }

        /// <summary>
        /// Sends the same text to every partner, one SendMesage call each. Marker strings such as
        /// the typing notice go through here too.
        /// </summary>
        private void sendmessage(string Message)
        {
            foreach (string key in Partners)
            {

                _frm.SendMesage(key, Message);
            }
        }

        #endregion

        /// <summary>
        /// voip is assigned in the constructor and not cleared in this class, so this block runs on
        /// close. It ends any voice call and aborts every thread listed in mythreads. The window is
        /// then unregistered from _frm under Partners[0], which throws if Partners is empty.
        /// </summary>
        private void MWindow_FormClosing(object sender, FormClosingEventArgs e)
        {

            
            if (voip != null)
            {
                voip.End();
                AddToConversation("", "Voice conversation stopped");
                // This window's own threads are aborted, and abort errors are ignored.
                foreach (Thread th in mythreads)
                {
                    try
                    {
                        th.Abort();
                    }
                    catch { };
                }
            }

            _frm.RemoveWindow(Partners[0].ToString());
        }

        #region voice
        private void toolStripbtn_voice_Click(object sender, EventArgs e)
        {

            Startvoice();

        }

        /// <summary>
        /// Toggles the call. When no call is active, it sends the request marker and a readable
        /// notice to each partner. voiceConv stays false until Delegator_Tick sees the accept
        /// marker. When a call is active, it ends VoIP and sends the stop marker to each partner.
        /// </summary>
        public void Startvoice()
        {
            if (!voiceConv)
            {
                foreach (string key in Partners)
                {


                    AddToConversation("", "Waiting for " + key + " to accept...");
                    _frm.SendMesage(key, "*&voice*&");
                    _frm.SendMesage(key, PacketBSIP.contact + " trying to start a voice conversation with you");

                }


            }
            else
            {
                // This loop runs once per partner, so End and the status line repeat for each one.
                foreach (string key in Partners)
                {
                    voip.End();
                    voiceConv = false;

                    _frm.onvoicecall = false;
                    _frm.voicinwindow = null;

                    _frm.SendMesage(key, "*&voicestop*&");


                    AddToConversation("", "Voice conversation stopped");
                }

                voiceConv = false;
            }

        }


        private void VoiceFn()
        {

        }

        #endregion

        #region File transfare
        /// <summary>
        /// Offers a file only when _frm is not already sending one and no offer is pending. The 2 s
        /// sleep runs on the UI thread, so the window stops responding during it. The notification
        /// fields are separated by '*' and carry the bare file name, cut from the path after the
        /// last backslash, plus this user's contact.
        /// </summary>
        private void toolStripbtn_file_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_frm.sendingfile && !pending)
                {
                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                    
                       sendmessage(PacketBSIP.contact + " trying to send u a file");
                        Thread.Sleep(2000);
                        string[] filearray = openFileDialog1.FileName.Split('\\');

                        filename = openFileDialog1.FileName;
                        _frm.Notify(Partners[0].ToString(), "Y*Send You A File " + filearray[filearray.Length - 1] + "*" + PacketBSIP.contact);
                        AddToConversation("", "waiting for " + Partners[0].ToString() + " to accept");
                        pending = true;
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Runs on the FileSender thread. The progress maximum is the size in whole MiB. A
        /// 2,621,440-byte file gives a maximum of 2 but three blocks, at offsets 0, 1048576 and
        /// 2097152. A file under 1 MiB gives 0, which HandleProgress treats as hide. Each block
        /// waits 1 s before it is sent.
        /// </summary>
        public void SendFile()
        {
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            long filesize = fs.Length;
            fs.Close();
            HandleProgress(0, Convert.ToInt32(filesize / 1024 / 1024));
            for (int i = 0; i < filesize; i += 1048576)
            {
                Thread.Sleep(1000);

                // A block that fails ends the transfer, so the partner never gets a file with a gap.
                try
                {
                    h_SendFile(filename, i);
                    HandleProgress(1, 0);
                }
                catch
                {
                    AddToConversation("", "the file could not be sent");
                    break;
                }
            }
            // Reached whether every block went out or the loop broke, so the sending flag and the
            // progress strip are always reset.
            _frm.sendingfile = false;
            HandleProgress(0, 0);

        }


        /// <summary>
        /// Reopens the file for each block and reads at most 1 MiB starting at offset. For the
        /// 2,621,440-byte example, the block at offset 2097152 is 524,288 bytes long. Each partner
        /// receives the bare name, the total size and the block.
        /// </summary>
        private void h_SendFile(string p, int offset)
        {
            int blocksize = 1048576;
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            long filesize = fs.Length;
            string[] filearray = filename.Split('\\');
            byte[] sendfilebytes = null;
            if (fs.Length < offset + blocksize)
            {
                sendfilebytes = new byte[fs.Length - offset];

            }
            else
            {
                sendfilebytes = new byte[blocksize];
            }
            fs.Seek(offset, SeekOrigin.Begin);
            fs.Read(sendfilebytes, 0, sendfilebytes.Length);
            fs.Close();
            foreach (string key in Partners)
            {
                _frm.SendFile(key, filearray[filearray.Length - 1], filesize, sendfilebytes);
            }
        }
        #endregion

        #region video
        /// <summary>
        /// With no video session in any window, this sends a notice and then the video-call
        /// notification to Partners[0], after the same 2 s UI-thread pause. Otherwise it ends the
        /// session and restores both pictures: this user's picture from displayPicLoc, and the
        /// partner's only if ClientList reports it was received.
        /// </summary>
        private void toolStripbtn_video_Click(object sender, EventArgs e)
        {
            try
            {

                if (!videoon && !Video.used)
                {
                    sendmessage(PacketBSIP.contact + " trying to initiate a video call with u");
                    Thread.Sleep(2000);
                    _frm.Notify(Partners[0].ToString(), "Y*VideoCall*" + PacketBSIP.contact);
                }
                else
                {//end the vidoe call

                    videoon = false;
                    VieoTimer.Enabled = false;
                    AddToConversation("", "Video Session Terminated From " + PacketBSIP.contact);
                    EndVideo(true);
                    FileStream f = new FileStream(PacketBSIP.displayPicLoc, FileMode.Open);
                    byte[] buffer = new byte[f.Length];
                    f.Read(buffer, 0, buffer.Length);
                    f.Close();
                    SetFrame(pictureBox1, buffer);

                    ClientList clist = new ClientList(false);
                    Client fc = clist.SearchforClient(Partners[0].ToString(), "");
                    if (fc != null && fc.PicReceived)
                    {
                        SetFrame(pictureBox2, fc.buffer);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Fires every 30 ms while video runs and sends one frame. A failed frame is ignored, so
        /// the timer keeps going.
        /// </summary>
        private void VieoTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                video.SendVideoFrame();
            }
            catch
            {
            }
        }
        #endregion
        #region Frames

        #region get set send frames
        /// <summary>
        /// Encodes the current image in pictureBox1 as JPEG bytes, or returns null when the box has
        /// no image.
        /// </summary>
        internal byte[] getframe()
        {
            if (pictureBox1.Image != null)
            {
                MemoryStream ms = new MemoryStream();
                pictureBox1.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                return ms.ToArray();
            }
            else
                return null;
        }

        /// <summary>
        /// Marshals to the box's UI thread. Bytes that fail to decode are ignored and leave the
        /// previous image in place.
        /// </summary>
        internal void SetFrame(PictureBox picBox, byte[] arrImage)
        {
            if (picBox.InvokeRequired)
            {
                picBox.BeginInvoke(new setthepicture(SetFrame), new object[] { picBox, arrImage });
            }
            else
            {
                try
                {
                    Bitmap b = (Bitmap)Image.FromStream(new MemoryStream(arrImage));
                    picBox.Image = b;
                    picBox.Refresh();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Hands received audio to VoIP for playback.
        /// </summary>
        internal void SetVoiceFrame(byte[] voiceBuffer)
        {
            voip.Voice_In(voiceBuffer);
        }
        /// <summary>
        /// Frames go only to Partners[0]. Send errors are swallowed so a dropped frame does not
        /// break the timer.
        /// </summary>
        internal void SendFrame(byte[] arrImage)
        {
            try
            {
                _frm.SendFrame(Partners[0].ToString(), arrImage);
            }
            catch
            {
            }
        }
        internal void SendVoiceFrame(byte[] voiceBuffer)
        {
            try
            {
                _frm.SendVoiceFrame(Partners[0].ToString(), voiceBuffer);
            }
            catch
            {
            }
        }
        #endregion

        #region  video
        /// <summary>
        /// Runs on the UI thread, marshalling itself there when needed. With no session in any
        /// window, it creates Video, opens its preview, starts the frame timer and shows panel1. If
        /// a session already exists, it only restarts a stopped timer.
        /// </summary>
        internal void StartVideo(bool byuser)
        {
            if (!pictureBox1.InvokeRequired)
            {
                if (!videoon && !Video.used)
                {

                    if (byuser)
                        AddToConversation("", "Video Session Request accepted");


                    video = new Video(this);
                    video.OpenPreviewWindow();
                    VieoTimer.Enabled = true;
                    

                    videoon = true;
                    panel1.Visible = true;
                }
                else
                {
                    if (!VieoTimer.Enabled)
                    {
                        VieoTimer.Enabled = true;

                    }
                }

            }
         else
         {
             pictureBox1.BeginInvoke(new startvideosession(StartVideo), new object[] { byuser });
         }
        }



        /// <summary>
        /// byuser false adds a "video request rejected" line. With a Video object present, the
        /// timer stops first, then the preview is closed on a worker thread and the display picture
        /// is restored.
        /// </summary>
        internal void EndVideo(bool byuser)
        {
            if (!byuser)
            {
                AddToConversation("", "video request rejected");
            }
            //end the video now
            if (video != null)
            {
                VieoTimer.Enabled = false;
                // The preview is closed on a separate thread, registered in mythreads so
                // FormClosing can abort it.
                Thread th = new Thread(new ThreadStart(closecam));
                mythreads.Add(th);
                th.Name = "video";
             th.Start();
                videoon = false;
                FileStream f = new FileStream(PacketBSIP.displayPicLoc, FileMode.Open);
                byte[] bx = new byte[f.Length];
                f.Read(bx, 0, bx.Length);
                f.Close();
                panel1.Visible = false;
                SetFrame(pictureBox1, bx);

            }


        }
        /// <summary>
        /// Worker-thread body started by EndVideo. It closes the preview of the current Video
        /// object.
        /// </summary>
        private void closecam()
        {
            
            video.ClosePreviewWindow();
          
        }
        #endregion

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        private void splitContainer3_SplitterMoved(object sender, SplitterEventArgs e)
        {

        }
        #endregion



        #region file notification

        /// <summary>
        /// Receives the partner's answer to a file offer. On acceptance the transfer starts on its
        /// own thread. Either way pending is cleared so another file can be offered.
        /// </summary>
        internal void SendTheChosenFile(bool send)
        {
            if (send)
            {
                
                AddToConversation("", "a file is being sent to " + Partners[0].ToString());
                // The transfer runs on its own thread, registered in mythreads so
                // MWindow_FormClosing can abort it.
                FileSender = new Thread(new ThreadStart(SendFile));
                mythreads.Add(FileSender);
                FileSender.Name = "filesend";
                FileSender.Start();
            }
            else
            {
                AddToConversation("", Partners[0].ToString() + " rejected the file");
            }

            pending = false;

        }
        #endregion


        /// <summary>
        /// Restarts an active video session so the preview follows the new size, then sets
        /// splitContainer3 to a fixed 637×354.
        /// </summary>
        private void MWindow_Resize(object sender, EventArgs e)
        {
            if (videoon)
            {
                EndVideo(false);
                StartVideo(false);
            }


            splitContainer3.Size = new System.Drawing.Size(637, 354);
        }

        /// <summary>
        /// The same video restart as MWindow_Resize, triggered when the picture box itself changes
        /// size.
        /// </summary>
        private void pictureBox1_Resize(object sender, EventArgs e)
        {
            if (videoon)
            {
                EndVideo(false);
                StartVideo(false);
            }
        }

        /// <summary>
        /// Shows the question bar with "Yes" preselected and keeps data for toolStripButton1_Click.
        /// The text is sender, then request.
        /// </summary>
        internal void showNote(string[] data)
        {
            if (toolStrip2.InvokeRequired)
            {
                toolStrip2.BeginInvoke(new notifier(showNote), new object[] { data });
            }
            else
            {
                txt_toolStripMessage.Text = data[2] + " " + data[1] + " , Do yo accept ? ";
                toolStripComboBox1.SelectedIndex = 0;
                _data = data;
                toolStrip2.Visible = true;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Yes on a file offer opens a save dialog. The suggested name is the request text after
        /// its first 16 characters, "Send You A File ", so "Send You A File a.txt" suggests a.txt.
        /// Cancelling the dialog counts as a rejection. An accepted file is recorded in
        /// _frm.filenames, which is then sorted. The local filename hides the field that holds this
        /// side's outgoing path. Any other request is accepted or rejected directly.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            toolStrip2.Visible = false;
            toolStrip2.Refresh();
            this.Invalidate();

            if (toolStripComboBox1.SelectedIndex == 0)
            {
                if (_data[1].Contains("Send You A File"))
                {
                    SaveFileDialog save = new SaveFileDialog();
                    string filename = _data[1].Substring(16);
                    save.FileName = filename;
                    if (save.ShowDialog() == DialogResult.OK)
                    {
                        _frm.AcceptRequest(_data[2], _data[1]);
                        FileProperties fprop = new FileProperties(filename, save.FileName, _data[2]);
                        _frm.filenames.Add(fprop);
                        _frm.filenames.Sort();
                    }
                    else
                    {
                        _frm.RegectRequest(_data[2], _data[1]);
                    }
                }
                else
                {
                    _frm.AcceptRequest(_data[2], _data[1]);
                }
            }
            else
            {
                _frm.RegectRequest(_data[2], _data[1]);
            }


        }

        /// <summary>
        /// Loads the chosen image and shrinks it to 64×64. The original is disposed right after
        /// resizing, which releases the file that Image.FromFile keeps open. The result is saved as
        /// tempresize.jpg in the working directory, and both display-picture paths are pointed at
        /// it. A PacketBSIP of kind "D" is then invoked and _frm logs in again. Any failure is
        /// swallowed.
        /// </summary>
        private void changeMyPictureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                openFileDialog1.FileName = "";
                openFileDialog1.RestoreDirectory = true;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    Image imgorg = Image.FromFile(openFileDialog1.FileName);
                    Image img = ZenvoZo.FrmDesktopSharing.FixedSize(imgorg, 64, 64);
                    imgorg.Dispose();
                    if (File.Exists("tempresize.jpg"))
                    {
                        File.Delete("tempresize.jpg");
                    }

                    pictureBox1.Image = img;
                    img.Save("tempresize.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);

                    PacketBSIP.displayPicLoc =
                        _frm.displayPicLoc = "tempresize.jpg";

                    PacketBSIP campack = new PacketBSIP(_frm, "D");
                    campack.invoke();

                    _frm.Invalidate();
                    _frm.Refresh();
                    _frm.Login();

                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// x 0 sets the bar's maximum to obj, which must be a boxed int: 0 hides the strip, and any
        /// other value shows it with the file name. x 1 advances the bar by one block. Increment
        /// stops at Maximum, so the extra block in the 2.5 MiB example stays at 2.
        /// </summary>
        public void HandleProgress(int x, Object obj)
        {
            if (toolStrip_fileTransmission.InvokeRequired)
            {
                toolStrip_fileTransmission.BeginInvoke(new Progressbar(HandleProgress), new object[] { x, obj });
            }
            else
            {
                switch (x)
                {
                    case 0:
                        if ((int)obj == 0)
                        {
                            toolStrip_fileTransmission.Visible = false;
                        }
                        else
                        {
                            toolStrip_fileTransmission.Visible = true;
                        string[] filearray = filename.Split('\\');
         lbl_filename.Text = "you are sending the file ' " +   filearray[filearray.Length - 1] + " '";
                        }
                        FileProgressBar.Maximum = (int)obj;
                        FileProgressBar.Tag = obj;
                        break;
                    case 1:
                        FileProgressBar.Increment(1);
                        break;
                }
            }
        }
        /// <summary>
        /// Only lines added after the change use the new font.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                fnt = fontDialog1.Font;
            }
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rtb_conversation.Copy();
        }

        private void copyToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            txt_mytxt.Copy();
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            txt_mytxt.Paste();
        }

        /// <summary>
        /// Plain Enter sends the text exactly as the Send button does, and the header is printed in
        /// blue.
        /// </summary>
        private void txt_mytxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == (Keys.Return))
            {
                if (e.Shift)
                {
                    txt_mytxt.Text += "\r\n";
                    

                }
                else
                    if (txt_mytxt.Text != "")
                    {
                        string mytxt = txt_mytxt.Text;
                        txt_mytxt.Text = "";
                        txt_mytxt.Clear();
                        
                        AddToConversation("I say at " +
                                          DateTime.Now.Hour.ToString() + ":" +
                                       DateTime.Now.Minute.ToString() + ":" +
                                       DateTime.Now.Second.ToString(), mytxt + "\r\n");
                        sendmessage(mytxt);
                        txt_mytxt.Invalidate();
                    }
            }
        }

        /// <summary>
        /// Clears the box again when Enter is released, so nothing the keystroke left behind stays
        /// in the input.
        /// </summary>
        private void txt_mytxt_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == (Keys.Return))
            {
                if (e.Shift)
                {
                    txt_mytxt.Text += "\r\n";
                    

                }
                else
                    if (txt_mytxt.Text != "")
                    {
                        txt_mytxt.Text = "";
                        txt_mytxt.Clear();
                        txt_mytxt.Invalidate();
                    }
            }
        }

        private void saveConcersationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();
            if (save.ShowDialog() == DialogResult.OK)
            {
                File.WriteAllText(save.FileName, rtb_conversation.Text);
            }
        }

        /// <summary>
        /// The typing notice goes out only when the text length becomes exactly 1. Typing "hi"
        /// sends it once, on "h". Clearing the box and typing again sends it again.
        /// </summary>
        private void txt_mytxt_TextChanged(object sender, EventArgs e)
        {
            if (txt_mytxt.Text.Length == 1 )
            {
                
                    sendmessage("*&^writing^&*");
                
            }
        }

        private void buzzbutton_Click(object sender, EventArgs e)
        {
          AddToConversation(" I say at " +
                                 DateTime.Now.Hour.ToString() + ":" +
                              DateTime.Now.Minute.ToString() + ":" +
                              DateTime.Now.Second.ToString(), "<Buzz>\r\n");

            _frm.SendMesage(Partners[0].ToString(), "<Buzz>");
        }


        /// <summary>
        /// Looks the partner up in a fresh ClientList and opens the info window 250 px right of and
        /// 30 px below this form. If the partner is not found, nothing opens.
        /// </summary>
        private void BtnUserInfotoolStrip_Click(object sender, EventArgs e)
        {

            ClientList clist = new ClientList(false);
            Client fc = clist.SearchforClient(Partners[0].ToString(), "");
            if (fc != null)
            {
                UserInfoWin uiwin = new UserInfoWin(fc, new Point(this.Location.X + 250, this.Location.Y
                                    + 30));
                uiwin.Show();
            }
        }

        /// <summary>
        /// The indexes follow the item order of CmboClrs, Aqua through Yellow, so reordering those
        /// items means changing these cases as well.
        /// </summary>
        private void CmboClrs_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (CmboClrs.SelectedIndex)
            {
                case 0:
                    clr = RtfColor.Aqua;
                    break;
                case 1:
                    clr = RtfColor.Black;
                    break;
                case 2:
                    clr = RtfColor.Blue;
                    break;
                case 3:
                    clr = RtfColor.Fuchsia;
                    break;
                case 4:
                    clr = RtfColor.Gray;
                    break;
                case 5:
                    clr = RtfColor.Green;
                    break;
                case 6:
                    clr = RtfColor.Lime;
                    break;
                case 7:
                    clr = RtfColor.Maroon;
                    break;
                case 8:
                    clr = RtfColor.Navy;
                    break;
                case 9:
                    clr = RtfColor.Olive;
                    break;
                case 10:
                    clr = RtfColor.Purple;
                    break;
                case 11:
                    clr = RtfColor.Red;
                    break;
                case 12:
                    clr = RtfColor.Silver;
                    break;
                case 13:
                    clr = RtfColor.Teal;
                    break;
                case 14:
                    clr = RtfColor.White;
                    break;
                case 15:
                    clr = RtfColor.Yellow;
                    break;
                    
            }
        }

    }
}
