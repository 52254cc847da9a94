using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RemotableObjects;

namespace ZenvoZo
{
    /// <summary>
    /// The main window: sign-in, the contact list kept by presence broadcasts on UDP 1500, and the
    /// remoting host through which every call from a partner arrives (IObserver). Every outgoing
    /// call goes to the partner's MyRemotableObject with PacketBSIP.contact as the sender.
    /// </summary>
    public partial class Form1 : Form, IObserver
    {
        #region Declaration
        /// <summary>The TCP port and URI of every instance's MyRemotableObject.</summary>
        public const int RemotingPort = 9050;
        public const string RemotingUri = "MyRemotableObject";

        public ArrayList filenames = new ArrayList();
        public bool sendingfile = false;
        public bool onvoicecall = false;
        public MWindow voicinwindow = null;
        public string displayPicLoc;

        /// <summary>Open chat windows and desktop viewers, by contact key.</summary>
        private Hashtable windows = new Hashtable();
        private Hashtable viewers = new Hashtable();
        /// <summary>The conference VoIP of the sharing window, shown or not.</summary>
        private VoIP confVoip = null;
        private Thread listener = null;
        private string pictureFile = "";
        private delegate void presence(string code, Client client);
        private delegate void remotecall(MyRemotableObject partner);
        #endregion

        public Form1()
        {
            InitializeComponent();
            ChannelServices.RegisterChannel(new TcpChannel(RemotingPort), false);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(MyRemotableObject), RemotingUri, WellKnownObjectMode.Singleton);
            Cache.Attach(this);
        }

        #region Sign-in and presence
        private void btn_picture_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                pictureFile = openFileDialog1.FileName;
                pictureBox_me.ImageLocation = pictureFile;
            }
        }

        /// <summary>
        /// The contact key is the name and, in brackets, the address that PacketBSIP puts in its
        /// header. The picture, or a blank one, is saved 64x64 as tempresize.jpg.
        /// </summary>
        private void btn_signin_Click(object sender, EventArgs e)
        {
            IPHostEntry iphostentry = Dns.GetHostByName(Dns.GetHostName());
            PacketBSIP.contact = txt_name.Text + "[" + iphostentry.AddressList[PacketBSIP.ipN] + "]";
            PacketBSIP.pm = txt_pm.Text;
            PacketBSIP.dept = txt_dept.Text;
            PacketBSIP.email = txt_email.Text;
            PacketBSIP.phoneno = txt_phone.Text;

            Image img = new Bitmap(64, 64);
            if (pictureFile != "")
                using (Image picked = Image.FromFile(pictureFile))
                    img = FrmDesktopSharing.FixedSize(picked, 64, 64);
            if (File.Exists("tempresize.jpg"))
            {
                File.Delete("tempresize.jpg");
            }
            img.Save("tempresize.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
            PacketBSIP.displayPicLoc = displayPicLoc = "tempresize.jpg";

            new ClientList(true);
            listener = new Thread(new ThreadStart(Listen));
            listener.IsBackground = true;
            listener.Start();
            panel_signin.Visible = false;
            panel_contacts.Visible = true;
            Text = txt_name.Text + " - ZenvoZo";
            Login();
        }

        /// <summary>
        /// Announces this user, with its picture, to everyone on the LAN.
        /// </summary>
        public void Login()
        {
            new PacketBSIP(this, "B").invoke();
        }

        /// <summary>
        /// Reads each header and the picture datagrams that follow it. Packets of this user are
        /// read and dropped; a "B" is answered with an "R" on a thread of its own.
        /// </summary>
        private void Listen()
        {
            UdpClient udpc = new UdpClient(1500);
            IPEndPoint from = null;
            while (true)
            {
                try
                {
                    string[] header = Encoding.Unicode.GetString(udpc.Receive(ref from)).Split('*');
                    int bufferlen = int.Parse(header[7]), bl = int.Parse(header[8]);
                    byte[] buffer = new byte[int.Parse(header[9])];
                    for (int i = 0; i < bufferlen; i++)
                    {
                        Array.Copy(udpc.Receive(ref from), 0, buffer, i * 1000, i == bufferlen - 1 ? bl : 1000);
                    }
                    if (header[2] == PacketBSIP.contact)
                        continue;

                    Client client = new Client();
                    client.IP = header[1];
                    client.Get_User = header[2];
                    client.pm = header[3];
                    client.dept = header[4];
                    client.email = header[5];
                    client.phoneno = header[6];
                    client.buffer = buffer;
                    client.PicReceived = bufferlen > 0;
                    BeginInvoke(new presence(UpdateClient), new object[] { header[0], client });
                    if (header[0] == "B")
                    {
                        new Thread(new ThreadStart(new PacketBSIP(this, "R").invoke)).Start();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// "B" and "R" add or replace the client; "D" removes it and greys the chat box of its
        /// window, until MWindow.Delegator_Tick sees it back.
        /// </summary>
        private void UpdateClient(string code, Client client)
        {
            Client old = new ClientList(false).SearchforClient(client.Get_User, "");
            if (old != null)
            {
                ClientList.ListofClients.Remove(old);
            }
            if (code == "D")
            {
                MWindow window = (MWindow)windows[client.Get_User];
                if (window != null)
                {
                    window.txt_mytxt.Enabled = false;
                }
            }
            else
            {
                ClientList.ListofClients.Add(client);
            }
            ShowContacts();
        }

        private void ShowContacts()
        {
            lst_contacts.Items.Clear();
            imageList_contacts.Images.Clear();
            foreach (Client c in ClientList.ListofClients)
            {
                if (c.PicReceived)
                {
                    imageList_contacts.Images.Add(c.Get_User, Image.FromStream(new MemoryStream(c.buffer)));
                }
                lst_contacts.Items.Add(c.Get_User, c.Get_User.Substring(0, c.Get_User.IndexOf('[')) + "\r\n" + c.pm, c.Get_User);
            }
        }

        private void lst_contacts_DoubleClick(object sender, EventArgs e)
        {
            if (lst_contacts.SelectedItems.Count > 0)
            {
                OpenWindow(lst_contacts.SelectedItems[0].Name).Activate();
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (listener != null)
            {
                new PacketBSIP(this, "D").invoke();
            }
        }
        #endregion

        #region Windows
        /// <summary>
        /// The chat window with that contact, opened when there is none.
        /// </summary>
        private MWindow OpenWindow(string key)
        {
            MWindow window = (MWindow)windows[key];
            if (window == null)
            {
                window = new MWindow(this);
                window.Show();
                window.Partners.Add(key);
                window.contact = key;
                window.Text = key.Substring(0, key.IndexOf('['));
                windows[key] = window;
            }
            return window;
        }

        public void RemoveWindow(string key)
        {
            windows.Remove(key);
        }

        /// <summary>
        /// Opens the desktop sharing window with its conference VoIP, which ends when it closes.
        /// </summary>
        private void btn_desktopSharing_Click(object sender, EventArgs e)
        {
            FrmDesktopSharing sharing = new FrmDesktopSharing(this);
            VoIP voip = new VoIP(sharing);
            sharing.FormClosed += delegate
            {
                voip.End();
                if (confVoip == voip)
                    confVoip = null;
            };
            if (confVoip != null)
                confVoip.End();
            confVoip = voip;
            sharing.Show();
            voip.Connect();
        }
        #endregion

        #region Outgoing calls
        /// <summary>
        /// Calls the MyRemotableObject of that contact; an unknown or unreachable one is skipped,
        /// and false tells that the call did not get through.
        /// </summary>
        private bool CallPartner(string key, remotecall call)
        {
            try
            {
                Client c = new ClientList(false).SearchforClient(key, "");
                if (c != null)
                {
                    call((MyRemotableObject)Activator.GetObject(typeof(MyRemotableObject),
                        "tcp://" + c.IP + ":" + RemotingPort + "/" + RemotingUri));
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        public void SendMesage(string key, string text)
        {
            CallPartner(key, delegate(MyRemotableObject p) { p.DeliverMessage(PacketBSIP.contact, text); });
        }

        public void Notify(string key, string text)
        {
            CallPartner(key, delegate(MyRemotableObject p) { p.SetMessage(text); });
        }

        /// <summary>
        /// Answers a request; an accepted video call also starts this side's own video.
        /// </summary>
        public void AcceptRequest(string key, string what)
        {
            Notify(key, "A*" + what + "*" + PacketBSIP.contact);
            if (what == "VideoCall")
            {
                OpenWindow(key).StartVideo(false);
            }
        }

        public void RegectRequest(string key, string what)
        {
            Notify(key, "N*" + what + "*" + PacketBSIP.contact);
        }

        public void SendFrame(string key, byte[] frame)
        {
            CallPartner(key, delegate(MyRemotableObject p) { p.SendVideoBuffer(PacketBSIP.contact, frame); });
        }

        public void SendVoiceFrame(string key, byte[] frame)
        {
            CallPartner(key, delegate(MyRemotableObject p) { p.SendVoiceBuffer(PacketBSIP.contact, frame); });
        }

        /// <summary>
        /// Throws when the block did not get through, which ends the transfer.
        /// </summary>
        public void SendFile(string key, string name, long size, byte[] block)
        {
            if (!CallPartner(key, delegate(MyRemotableObject p) { p.SendFile(PacketBSIP.contact, name, size, block); }))
                throw new IOException("a block did not reach " + key);
        }

        public void SendConferenceVideoFrame(string key, byte[] frame)
        {
            CallPartner(key, delegate(MyRemotableObject p) { p.ConfVideo(PacketBSIP.contact, frame); });
        }

        public void SendCVoiceFrame(string key, byte[] frame)
        {
            CallPartner(key, delegate(MyRemotableObject p) { p.ConfVoice(PacketBSIP.contact, frame); });
        }
        #endregion

        #region IObserver: calls from partners, handled on the UI thread
        public void DeliverMessage(string ContactName, string Message)
        {
            BeginInvoke((MethodInvoker)delegate
            {
                ArrayList list = (ArrayList)Messages_Store.MessagesList[ContactName];
                if (list == null)
                {
                    Messages_Store.MessagesList[ContactName] = list = new ArrayList();
                }
                list.Add(Message);
                Messages_Store.newContacts.Add(ContactName);
                OpenWindow(ContactName);
            });
        }

        /// <summary>
        /// text is code*what*sender: "Y" asks, "A" accepts and "N" refuses a file offer or a video
        /// call.
        /// </summary>
        public void Notify(string text)
        {
            BeginInvoke((MethodInvoker)delegate
            {
                string[] data = text.Split('*');
                MWindow window = OpenWindow(data[2]);
                bool file = data[1].Contains("Send You A File");
                if (data[0] == "Y")
                {
                    window.showNote(data);
                }
                else if (data[0] == "A" && file)
                {
                    sendingfile = true;
                    window.SendTheChosenFile(true);
                }
                else if (data[0] == "A")
                {
                    window.StartVideo(true);
                }
                else if (data[0] == "N" && file)
                {
                    window.SendTheChosenFile(false);
                }
                else if (data[0] == "N")
                {
                    window.EndVideo(false);
                }
            });
        }

        public void SendVideoBuffer(string Client, byte[] Frame)
        {
            BeginInvoke((MethodInvoker)delegate
            {
                MWindow window = OpenWindow(Client);
                window.SetFrame(window.pictureBox2, Frame);
            });
        }

        public void SendVoiceBuffer(string Client, byte[] Frame)
        {
            MWindow window = voicinwindow;
            if (onvoicecall && window != null)
            {
                window.SetVoiceFrame(Frame);
            }
        }

        /// <summary>
        /// Writes a block of an accepted file to its save path, the first block creating it, and
        /// shows the progress in the sender's window until all filesize bytes are in.
        /// </summary>
        void IObserver.SendFile(string Client, string filename, long filesize, byte[] Frame)
        {
            BeginInvoke((MethodInvoker)delegate
            {
                foreach (FileProperties fprop in filenames)
                {
                    if (fprop.filename == filename && fprop.sender == Client)
                    {
                        using (FileStream fs = new FileStream(fprop.savePath, fprop.received == 0 ? FileMode.Create : FileMode.Append))
                        {
                            fs.Write(Frame, 0, Frame.Length);
                        }
                        fprop.received += Frame.Length;
                        MWindow window = OpenWindow(Client);
                        if (fprop.received < filesize)
                        {
                            window.toolStripLabel1.Text = "receiving " + filename + ": " + fprop.received * 100 / filesize + "%";
                        }
                        else
                        {
                            window.toolStripLabel1.Text = filename + " received";
                            filenames.Remove(fprop);
                        }
                        // Under Mono a tool strip does not grow by itself when a label's text does.
                        window.toolStripLabel1.Owner.Size = window.toolStripLabel1.Owner.PreferredSize;
                        return;
                    }
                }
            });
        }

        /// <summary>
        /// Shows a shared desktop frame in that contact's viewer, opened on the first frame.
        /// </summary>
        public void ConfVideo(string Client, byte[] Frame)
        {
            BeginInvoke((MethodInvoker)delegate
            {
                Form viewer = (Form)viewers[Client];
                if (viewer == null || viewer.IsDisposed)
                {
                    viewer = new Form();
                    viewer.Text = Client.Substring(0, Client.IndexOf('[')) + "'s desktop";
                    viewer.ClientSize = new Size(640, 480);
                    PictureBox picture = new PictureBox();
                    picture.Dock = DockStyle.Fill;
                    picture.SizeMode = PictureBoxSizeMode.Zoom;
                    viewer.Controls.Add(picture);
                    viewers[Client] = viewer;
                    viewer.Show();
                }
                PictureBox box = (PictureBox)viewer.Controls[0];
                Image old = box.Image;
                box.Image = Image.FromStream(new MemoryStream(Frame));
                if (old != null)
                    old.Dispose();
            });
        }

        /// <summary>
        /// Plays shared voice through this side's conference VoIP, made for a sharing window that
        /// is not shown when there is none.
        /// </summary>
        public void ConfVoice(string Client, byte[] Frame)
        {
            BeginInvoke((MethodInvoker)delegate
            {
                if (confVoip == null)
                {
                    confVoip = new VoIP(new FrmDesktopSharing(this));
                    confVoip.Connect();
                }
                confVoip.Voice_In(Frame);
            });
        }
        #endregion
    }
}
