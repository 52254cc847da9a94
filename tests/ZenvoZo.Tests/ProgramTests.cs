using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RemotableObjects;
using Xunit;
using ZenvoZo;

namespace ZenvoZo.Tests
{
    [Collection("App")]
    public class ProgramTests
    {
        private AppFixture app;

        public ProgramTests(AppFixture app)
        {
            this.app = app;
        }

        private static bool IsRed(Color c)
        {
            return c.R > 200 && c.G < 40 && c.B < 40;
        }

        private static int Count(string text, string part)
        {
            return (text.Length - text.Replace(part, "").Length) / part.Length;
        }

        [Fact]
        public void SignInSavesThePictureAndIgnoresItsOwnAnnouncements()
        {
            Assert.Equal("tester[" + app.Ip + "]", app.Me);
            using (Image img = Image.FromFile(app.Form.displayPicLoc))
                Assert.Equal(new Size(64, 64), img.Size);
            app.Ui(() => app.Form.Login());
            Thread.Sleep(500);
            Assert.Null(app.Ui(() => new ClientList(false).SearchforClient(app.Me, "")));
            Assert.Equal("testing", PacketBSIP.pm);
        }

        [Fact]
        public void PresenceAddsReplacesAndRemovesContacts()
        {
            string other = "other[" + app.Ip + "]";
            ListView list = AppFixture.Field<ListView>(app.Form, "lst_contacts");
            app.Announce("B", other, "first");
            AppFixture.Until(() => app.Ui(() => list.Items.ContainsKey(other)));
            app.Announce("R", other, "second");
            AppFixture.Until(() => app.Ui(() => list.Items[other].Text == "other\r\nsecond"));
            Client c = app.Ui(() => new ClientList(false).SearchforClient("", app.Ip));
            Assert.NotNull(c);
            Assert.Equal(1, app.Ui(() => ClientList.ListofClients.Cast<Client>().Count(x => x.Get_User == other)));
            Assert.True(app.Ui(() => new ClientList(false).SearchforClient(other, "").PicReceived));

            MWindow w = app.Window(other);
            app.Announce("D", other, "");
            AppFixture.Until(() => app.Ui(() => !list.Items.ContainsKey(other) && !w.txt_mytxt.Enabled));
            app.Announce("B", other, "back");
            AppFixture.Until(() => app.Ui(() => w.txt_mytxt.Enabled));
            app.Ui(() => w.Close());
        }

        [Fact]
        public void ChatTextGoesOutWithSendAndEnterButNotWhenEmpty()
        {
            MWindow w = app.Window(app.Peer);
            app.Ui(() =>
            {
                w.txt_mytxt.Text = "hello by send";
                AppFixture.Call(w, "btn_sendMyMessage_Click", null, EventArgs.Empty);
                w.txt_mytxt.Text = "";
                AppFixture.Call(w, "btn_sendMyMessage_Click", null, EventArgs.Empty);
                w.txt_mytxt.Text = "hello by enter";
                AppFixture.Call(w, "txt_mytxt_KeyDown", null, new KeyEventArgs(Keys.Return));
            });
            Assert.Contains("I say at ", app.Conversation(w));
            Assert.Contains("hello by enter", app.Conversation(w));
            MWindow me = app.Window(app.Me);
            AppFixture.Until(() => app.Conversation(me).Contains("hello by enter"));
            Assert.Contains("tester says at ", app.Conversation(me));
            Assert.Contains("hello by send", app.Conversation(me));
            Assert.Equal("", app.Ui(() => w.txt_mytxt.Text));
        }

        [Fact]
        public void MessagesArrivingTogetherAreShownOnceEach()
        {
            MWindow w = app.Window(app.Peer);
            app.Form.DeliverMessage(app.Peer, "together one");
            app.Form.DeliverMessage(app.Peer, "together two");
            AppFixture.Until(() => app.Conversation(w).Contains("together two"));
            Thread.Sleep(600);
            Assert.Equal(1, Count(app.Conversation(w), "together one"));
            Assert.Equal(1, Count(app.Conversation(w), "together two"));
        }

        [Fact]
        public void TypingShowsTheKeyboardSignAndBuzzLeavesTheWindowInPlace()
        {
            MWindow w = app.Window(app.Peer);
            MWindow me = app.Window(app.Me);
            PictureBox keyboard = AppFixture.Field<PictureBox>(me, "pictureBox3");
            app.Ui(() => { w.txt_mytxt.Text = ""; w.txt_mytxt.Text = "h"; });
            AppFixture.Until(() => app.Ui(() => keyboard.Visible));
            Point place = app.Ui(() => me.Location);
            bool moved = false;
            app.Ui(() => me.Move += delegate { moved |= me.Location != place; });
            app.Ui(() => AppFixture.Call(w, "buzzbutton_Click", null, EventArgs.Empty));
            AppFixture.Until(() => app.Conversation(me).Contains("<Buzz>"));
            AppFixture.Until(() => moved && app.Ui(() => me.Location) == place);
            app.Ui(() => w.txt_mytxt.Text = "");
        }

        [Fact]
        public void FontAndColourChosenAreUsedForTheShownText()
        {
            MWindow w = app.Window(app.Peer);
            RichTextBox rtb = AppFixture.Field<RichTextBox>(w, "rtb_conversation");
            app.Ui(() =>
            {
                AppFixture.Field<ToolStripComboBox>(w, "CmboClrs").SelectedIndex = 11;
                w.GetType().GetField("fnt", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(w, new Font("Arial", 14));
                w.txt_mytxt.Text = "in red";
                AppFixture.Call(w, "btn_sendMyMessage_Click", null, EventArgs.Empty);
                rtb.Select(rtb.Text.LastIndexOf("in red"), 3);
            });
            Assert.Equal(Color.Red.ToArgb(), app.Ui(() => rtb.SelectionColor.ToArgb()));
            Assert.Equal(14, app.Ui(() => rtb.SelectionFont.Size));
        }

        [Fact]
        public void UserInfoShowsThePartnersDetails()
        {
            MWindow w = app.Window(app.Peer);
            app.Ui(() => AppFixture.Call(w, "BtnUserInfotoolStrip_Click", null, EventArgs.Empty));
            Form info = app.Ui(() => Application.OpenForms.Cast<Form>().Last(f => f is UserInfoWin));
            string details = app.Ui(() => info.Controls["details"].Text);
            Assert.Contains("Name: peer", details);
            Assert.Contains("peer's message", details);
            Assert.Contains("555", details);
            app.Ui(() => info.Close());
        }

        [Fact]
        public void RequestsAndRefusalsReachTheAskingWindow()
        {
            MWindow w = app.Window(app.Peer);
            app.Form.Notify(app.Peer, "Y*VideoCall*" + app.Peer);
            AppFixture.Until(() => app.Ui(() => AppFixture.Field<ToolStrip>(w, "toolStrip2").Visible));
            Assert.Contains("VideoCall", app.Ui(() => AppFixture.Field<ToolStripLabel>(w, "txt_toolStripMessage").Text));
            app.Ui(() => AppFixture.Field<ToolStrip>(w, "toolStrip2").Visible = false);

            app.Form.Notify(app.Peer, "N*Send You A File x.txt*" + app.Peer);
            app.Form.Notify(app.Peer, "N*VideoCall*" + app.Peer);
            AppFixture.Until(() => app.Conversation(w).Contains("video request rejected"));
            Assert.Contains(app.Peer + " rejected the file", app.Conversation(w));
        }

        [Fact]
        public void AnAcceptedFileArrivesWhole()
        {
            string source = Path.GetFullPath("send.bin"), target = Path.GetFullPath("received.bin");
            byte[] data = new byte[2621440 + 123];
            new Random(3).NextBytes(data);
            File.WriteAllBytes(source, data);
            File.Delete(target);
            MWindow w = app.Window(app.Peer);
            app.Ui(() =>
            {
                w.GetType().GetField("filename", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(w, source);
                app.Form.filenames.Add(new FileProperties(source, target, app.Me));
            });
            app.Form.Notify(app.Peer, "A*Send You A File " + source + "*" + app.Peer);
            MWindow me = app.Window(app.Me), third = app.Window("third[" + app.Ip + "]");
            AppFixture.Until(() => app.Form.sendingfile);
            app.Ui(() => third.Close());
            AppFixture.Until(() => app.Ui(() => me.toolStripLabel1.Text == source + " received"), 30000);
            Assert.Equal(data, File.ReadAllBytes(target));
            AppFixture.Until(() => !app.Form.sendingfile);
            Assert.Empty(app.Form.filenames);

            // A file that another program holds open for reading is sent all the same.
            File.Delete(target);
            app.Ui(() => app.Form.filenames.Add(new FileProperties(source, target, app.Me)));
            using (new FileStream(source, FileMode.Open, FileAccess.Read, FileShare.Read))
                w.SendFile();
            AppFixture.Until(() => app.Ui(() => app.Form.filenames.Count == 0));
            Assert.Equal(data, File.ReadAllBytes(target));

            // A block that cannot reach the partner, gone from the LAN, ends the transfer.
            File.Delete(target);
            app.Ui(() => app.Form.filenames.Add(new FileProperties(source, target, app.Me)));
            app.Announce("D", app.Peer, "");
            AppFixture.Until(() => app.Ui(() => new ClientList(false).SearchforClient(app.Peer, "") == null));
            w.SendFile();
            AppFixture.Until(() => app.Conversation(w).Contains("the file could not be sent"));
            Assert.False(File.Exists(target));
            app.Ui(() => app.Form.filenames.Clear());
            app.Announce("B", app.Peer, "peer's message");
            AppFixture.Until(() => app.Ui(() => w.txt_mytxt.Enabled));
        }

        [Fact]
        public void FileManagerClosesTheFileWhenSerializingFails()
        {
            string path = Path.GetFullPath("saved.bin");
            MethodInfo serialize = typeof(Form1).Assembly.GetType("surveillanceC.FileManager").GetMethod("Serialize", BindingFlags.Static | BindingFlags.NonPublic);
            Assert.Throws<TargetInvocationException>(() => serialize.Invoke(null, new object[] { this, path }));
            File.ReadAllBytes(path);
        }

        [Fact]
        public void VoiceCallCarriesTheRecordedAudioAfterAConference()
        {
            string output = Path.GetFullPath("voice-out.raw");
            File.Delete(output);
            Environment.SetEnvironmentVariable("WAVE_OUT_FILE", output);
            VoIP conference = app.Ui(() => new VoIP(new FrmDesktopSharing(app.Form)));
            conference.Connect();
            MWindow w = app.Window(app.Peer);
            app.Form.DeliverMessage(app.Peer, "*&voiceok*&");
            AppFixture.Until(() => app.Form.onvoicecall && app.Form.voicinwindow == w);
            byte[] first = File.ReadAllBytes(app.WaveIn).Take(16384).ToArray();
            AppFixture.Until(() => Contains(output, first));
            app.Form.DeliverMessage(app.Peer, "*&voicestop*&");
            AppFixture.Until(() => !app.Form.onvoicecall);
            conference.End();
            Assert.Contains("voice conversation started", app.Conversation(w));
        }

        /// <summary>Whether the player's output file holds part, at a buffer's start.</summary>
        private static bool Contains(string output, byte[] part)
        {
            if (!File.Exists(output))
                return false;
            byte[] data;
            using (FileStream fs = new FileStream(output, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                data = new byte[fs.Length];
                fs.Read(data, 0, data.Length);
            }
            for (int i = 0; i + part.Length <= data.Length; i += 16384)
            {
                if (data.Skip(i).Take(part.Length).SequenceEqual(part))
                    return true;
            }
            return false;
        }

        [Fact]
        public void VideoCallShowsEachCameraAndEndingRestoresThePicture()
        {
            MWindow w = app.Window(app.Peer);
            MWindow me = app.Window(app.Me);
            app.Form.Notify(app.Peer, "A*VideoCall*" + app.Peer);
            AppFixture.Until(() => app.Ui(() => w.pictureBox1.Image != null && w.pictureBox1.Image.Width == 320));
            AppFixture.Until(() => app.Ui(() => me.pictureBox2.Image != null && me.pictureBox2.Image.Width == 320));
            Assert.True(IsRed(app.Ui(() => ((Bitmap)me.pictureBox2.Image).GetPixel(160, 120))));
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "camera.dat")));
            app.Ui(() => AppFixture.Call(w, "toolStripbtn_video_Click", null, EventArgs.Empty));
            AppFixture.Until(() => app.Ui(() => w.pictureBox1.Image.Width == 64));
            AppFixture.Until(() => !Video.used);
        }

        [Fact]
        public void DesktopSharingShowsTheScreenToTheCheckedContact()
        {
            Form red = app.Ui(() =>
            {
                Form f = new Form();
                f.BackColor = Color.Red;
                f.StartPosition = FormStartPosition.Manual;
                f.Bounds = new Rectangle(850, 600, 150, 150);
                f.Show();
                return f;
            });
            string output = Path.GetFullPath("conference-out.raw");
            File.Delete(output);
            Environment.SetEnvironmentVariable("WAVE_OUT_FILE", output);
            app.Ui(() => AppFixture.Call(app.Form, "btn_desktopSharing_Click", null, EventArgs.Empty));
            FrmDesktopSharing sharing = app.Ui(() => Application.OpenForms.OfType<FrmDesktopSharing>().Last());
            CheckedListBox partners = AppFixture.Field<CheckedListBox>(sharing, "checkedListBox_partners");
            app.Ui(() =>
            {
                AppFixture.Call(sharing, "btn_refresh_Click", null, EventArgs.Empty);
                partners.SelectedIndex = partners.Items.IndexOf(app.Peer);
                partners.SetItemChecked(partners.SelectedIndex, true);
                AppFixture.Call(sharing, "btn_start_Click", null, EventArgs.Empty);
            });
            Hashtable viewers = AppFixture.Field<Hashtable>(app.Form, "viewers");
            Func<Image> shown = () => app.Ui(() => viewers[app.Me] == null ? null : ((PictureBox)((Form)viewers[app.Me]).Controls[0]).Image);
            AppFixture.Until(() => shown() != null);
            Assert.Equal(Screen.PrimaryScreen.Bounds.Size, app.Ui(() => shown().Size));
            AppFixture.Until(() => app.Ui(() => IsRed(((Bitmap)shown()).GetPixel(925, 675))));
            Assert.NotEmpty(Process.GetProcessesByName("DesktopS"));
            byte[] first = File.ReadAllBytes(app.WaveIn).Take(16384).ToArray();
            AppFixture.Until(() => Contains(output, first));
            app.Ui(() =>
            {
                AppFixture.Field<TrackBar>(sharing, "trackBar1").Value = 400;
                AppFixture.Call(sharing, "trackBar1_Scroll", null, EventArgs.Empty);
                AppFixture.Field<TrackBar>(sharing, "trackBar_framerate").Value = 10;
                AppFixture.Call(sharing, "trackBar_framerate_Scroll", null, EventArgs.Empty);
            });
            AppFixture.Until(() => app.Ui(() => shown().Size == new Size(400, 400)));

            // Voice switched off and on again starts a fresh DesktopS.
            CheckBox voice = AppFixture.Field<CheckBox>(sharing, "checkBox_voiceEnabled");
            app.Ui(() => voice.Checked = false);
            AppFixture.Until(() => Process.GetProcessesByName("DesktopS").Length == 0);
            app.Ui(() => voice.Checked = true);
            AppFixture.Until(() => Process.GetProcessesByName("DesktopS").Length == 1);

            // Refresh shows everyone unchecked, and then no one gets frames.
            app.Ui(() => AppFixture.Call(sharing, "btn_refresh_Click", null, EventArgs.Empty));
            Thread.Sleep(500);
            Image last = shown();
            Thread.Sleep(500);
            Assert.Same(last, shown());

            app.Ui(() => AppFixture.Call(sharing, "btn_start_Click", null, EventArgs.Empty));
            AppFixture.Until(() => Process.GetProcessesByName("DesktopS").Length == 0);
            app.Ui(() => { sharing.Close(); red.Close(); ((Form)viewers[app.Me]).Close(); });
        }
    }
}
