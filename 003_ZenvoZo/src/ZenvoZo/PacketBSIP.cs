/*
 * Announces this host's contact details and display picture to the local network by UDP broadcast
 * on port 1500. First comes a header of '*'-separated Unicode text holding the packet kind, local
 * IP, the static contact fields, the chunk count, the last-chunk length and the picture length.
 * The JPEG picture then follows in 1000-byte datagrams.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Net;
using System.Threading;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
namespace ZenvoZo
{
	internal class PacketBSIP : Packet
	{
        public static string contact = "", pm = "", dept = "", email = "", phoneno = "";
		public static string displayPicLoc;
		public static int ipN = 0;
        public static string MyIP = "";

		
        public PacketBSIP(Form1 frm,string str)
            : base(frm, str)
		{
		}
		#region Invoking
		public override void invoke()
		{
			IPHostEntry iphostentry=Dns.GetHostByName ( Dns.GetHostName () );
			// ipN picks which of the host's addresses is advertised.
			MyIP=iphostentry.AddressList[ipN].ToString();
			UdpClient udpc=new UdpClient();
			
			// A "D" packet sends only the header, with zero sizes and no picture. An "R" packet
			// first waits a random even delay of 0 to 1998 ms.
			if( Packet_String!="D")
			{
				if ( Packet_String=="R" )
				{
					Random rn=  new Random();
					Thread.Sleep(rn.Next(1000)*2);
				}
				
				byte[] buffer;
				using (FileStream fs = new FileStream(displayPicLoc, FileMode.Open,FileAccess.Read))
				using (Image img = Image.FromStream(fs))
				{
					MemoryStream ms = new MemoryStream();
					img.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
					buffer= ms.ToArray();
				}
				// For example, a 2500-byte JPEG gives bufferlen 3 and bl 500. The loop sends two
				// full chunks, and the last chunk carries 500 bytes padded with zeros to 1000. An
				// exact multiple such as 2000 still ends with a chunk of zero data bytes.
				int bufferlen=buffer.Length/1000+1,bl=buffer.Length%1000,j=0;
                byte[] header = Encoding.Unicode.GetBytes(Packet_String + "*" + MyIP + "*" + contact + "*" + pm + "*" + dept + "*" + email + "*" + phoneno+ "*" + bufferlen + "*" + bl + "*" + buffer.Length + "*");
				udpc.Send(header,header.Length,new IPEndPoint(IPAddress.Parse ("255.255.255.255" ),1500));
				while(bufferlen>1)
				{
					Byte[] chunk=new Byte[1000];
					Array.Copy(buffer,j,chunk,0,1000);
					j+=1000;
					bufferlen--;
					udpc.Send(chunk,chunk.Length,new IPEndPoint(IPAddress.Parse("255.255.255.255"),1500));
				}
				Byte[] lastChunk=new Byte[1000];
				Array.Copy(buffer,j,lastChunk,0,bl);
				udpc.Send(lastChunk,lastChunk.Length,new IPEndPoint(IPAddress.Parse("255.255.255.255"),1500));
			}
			else
			{
				
				byte[] header = Encoding.Unicode.GetBytes(Packet_String + "*" + MyIP + "*" + contact + "*" + pm + "*" + dept + "*" + email + "*" + phoneno+"*0*0*0*");
				udpc.Send(header,header.Length,new IPEndPoint(IPAddress.Parse("255.255.255.255"),1500));
			}
			udpc.Close();
		}
		#endregion
	}
}
