using System;
using System.Drawing.Imaging;
using System.Xml.Serialization;

namespace ZenvoZo
{
	/// <summary>
	/// BinaryFormatter stores all fields, login and password included, as they are.
	/// </summary>
	[Serializable]
	internal class Camira
	{
		string _cam_url;
		string _caom_id;
		string login;
		string password;
		public bool IPCAM=false;

		public string CamID
		{
			get { return _caom_id; }
			set { _caom_id = value; }
		}

		/// <summary>
		/// Only CamID starts as an empty string; URL, username and Password stay null.
		/// </summary>
		public Camira()
		{
			_caom_id="";
		}

		public string username
		{
			get { return login; }
			set { login = value; }
		}

		public string URL
		{
			get { return _cam_url; }
			set { _cam_url = value; }
		}

		public string Password
		{
			get{ return password;}
			set{ password=value;}
		}

		public Camira(string cam_url, string cam_id, string p_login,string p_password,bool isIPCAM)
		{
			_cam_url = cam_url;
			_caom_id = cam_id;
			login=p_login;
			password=p_password;
			IPCAM=isIPCAM;
		}

		/// <summary>
		/// Used to capture a single frame from the camera
		/// </summary>
		public byte[] CaptureFrame()
		{
			return CaptureFrameUSB(); //we no longer support ipcams so always captureUSB
			
		}

		private byte[] CaptureFrameUSB()
		{
			return Webcam.UsbCamera.GrabFrame(CamID);
		}
		
	}
}
