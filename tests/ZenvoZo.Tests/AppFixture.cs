using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Remoting.Channels;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZenvoZo;

namespace ZenvoZo.Tests
{
    /// <summary>
    /// One signed-in Form1 on a UI thread of its own, as the program runs it. This host is alone in
    /// its network namespace, so every call to the contact Peer (this host's address) comes back to
    /// this Form1 from Me.
    /// </summary>
    public class AppFixture : IDisposable
    {
        public Form1 Form;
        public string Me, Peer, Ip;
        public string WaveIn = Path.GetFullPath("wave-in.raw"), Camera = Path.GetFullPath("camera.png");

        public AppFixture()
        {
            byte[] audio = new byte[200000];
            new Random(7).NextBytes(audio);
            File.WriteAllBytes(WaveIn, audio);
            Environment.SetEnvironmentVariable("WAVE_IN_FILE", WaveIn);
            using (Bitmap red = new Bitmap(320, 240))
            {
                using (Graphics g = Graphics.FromImage(red))
                    g.Clear(Color.Red);
                red.Save(Camera);
            }
            Environment.SetEnvironmentVariable("WEBCAM_IMAGE", Camera);

            bool shown = false;
            Thread ui = new Thread(() => { Form = new Form1(); Form.Shown += delegate { shown = true; }; Application.Run(Form); });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Until(() => shown);
            Ui(() =>
            {
                Field<TextBox>(Form, "txt_name").Text = "tester";
                Field<TextBox>(Form, "txt_pm").Text = "testing";
                Field<Button>(Form, "btn_signin").PerformClick();
            });
            Me = PacketBSIP.contact;
            Ip = Me.Substring(Me.IndexOf('[') + 1).TrimEnd(']');
            Peer = "peer[" + Ip + "]";
            Announce("B", Peer, "peer's message");
            Until(() => Ui(() => new ClientList(false).SearchforClient(Peer, "") != null));
        }

        public void Dispose()
        {
            Ui(() => Application.ExitThread());
            foreach (IChannel channel in ChannelServices.RegisteredChannels)
                ChannelServices.UnregisterChannel(channel);
        }

        public void Ui(Action action)
        {
            Form.Invoke(action);
        }

        public T Ui<T>(Func<T> f)
        {
            return (T)Form.Invoke(f);
        }

        public static void Until(Func<bool> condition, int ms = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(50);
            }
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
        }

        /// <summary>The chat window with key, opened as a double-click in the contact list does.</summary>
        public MWindow Window(string key)
        {
            return Ui(() => (MWindow)Call(Form, "OpenWindow", key));
        }

        public string Conversation(MWindow w)
        {
            return Ui(() => Field<RichTextBox>(w, "rtb_conversation").Text);
        }

        /// <summary>A presence packet of another host, sent to this one's UDP 1500 as PacketBSIP lays it out.</summary>
        public void Announce(string code, string contact, string pm)
        {
            byte[] picture = File.ReadAllBytes(Camera);
            int bufferlen = code == "D" ? 0 : picture.Length / 1000 + 1, bl = code == "D" ? 0 : picture.Length % 1000;
            using (UdpClient udp = new UdpClient())
            {
                byte[] header = Encoding.Unicode.GetBytes(code + "*" + Ip + "*" + contact + "*" + pm + "*dept*mail*555*" + bufferlen + "*" + bl + "*" + (bufferlen == 0 ? 0 : picture.Length) + "*");
                udp.Send(header, header.Length, Ip, 1500);
                for (int i = 0; i < bufferlen; i++)
                {
                    byte[] chunk = new byte[1000];
                    Array.Copy(picture, i * 1000, chunk, 0, i == bufferlen - 1 ? bl : 1000);
                    udp.Send(chunk, 1000, Ip, 1500);
                    Thread.Sleep(1);
                }
            }
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}
