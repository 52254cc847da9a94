using System;
using System.Windows.Forms;
using System.Runtime.InteropServices; 
using Voice;


namespace ZenvoZo
{
	/// <summary>
	/// Records and plays 16-bit stereo audio at 44100 Hz; captured frames go to the messaging or
	/// the sharing window, chosen by conf.
	/// </summary>
	public class VoIP
	{
		WaveOutPlayer m_Player;
		WaveInRecorder m_Recorder;

		byte[] m_PlayBuffer;
		byte[] m_RecBuffer;
		FifoStream m_Fifo = new FifoStream();

		FrmDesktopSharing sharingWindow=null;
		MWindow messagingWindow=null;
		bool connected=false;
		public VoIP(MWindow m)
		{
			messagingWindow=m;
		}

		public VoIP(FrmDesktopSharing d)
		{
			sharingWindow=d;
			conf=true;
		}

		/// <summary>
		/// True only for a sharing window's VoIP, whose Start records through Voice_OutConf.
		/// </summary>
		bool conf=false;

		[STAThread]
		private static void Main()
		{
			Application.Run(new Form1());
		}
			

		//called from MWindow when an audioFrame is availble
		public void Voice_In(byte[] br)
		{
			m_Fifo.Write(br,0,br.Length);
		}

		/// <summary>
		/// This is the method callback that is called by wave audio to let us know we can write voice data
		/// </summary>
		/// <param name="data"></param>
		/// <param name="size"></param>
		private void Voice_Out(IntPtr data, int size)
		{
			if ( m_RecBuffer == null || m_RecBuffer.Length < size )
				m_RecBuffer = new byte[size];

			// Grab the bytes from the sound capture buffer
			Marshal.Copy(data, m_RecBuffer, 0, size);

			messagingWindow.SendVoiceFrame(m_RecBuffer);
		}
		private void Voice_OutConf(IntPtr data, int size)
		{
			if ( m_RecBuffer == null || m_RecBuffer.Length < size )
				m_RecBuffer = new byte[size];

			// Grab the bytes from the sound capture buffer
			Marshal.Copy(data, m_RecBuffer, 0, size);
			sharingWindow.SendVoiceFrame(m_RecBuffer);
		}

		public void Connect()
		{
			// Only End clears connected, so after a bare Stop, Connect does nothing.
			if(!connected)
			{
				connected=true;
				Start();
			}
			
		}
 
		private void button4_Click(object sender, System.EventArgs e)
		{
			Stop();
		}

		/// <summary>
		/// This will start the recording voice
		/// </summary>
		private void Start()
		{
			// Closing first keeps a repeated Start from opening a second player or recorder.
			Stop();
			// 44100 Hz × 2 bytes × 2 channels is 176400 bytes a second, so each 16384-byte buffer
			// holds about 93 ms.
			try
			{
				// Standard audio format for compatibility - maximum quality of 44100
				WaveFormat fmt =  new WaveFormat (44100, 16, 2);
			
				// Create audio player where buffers immediately get filled on the datastream
				m_Player  = new WaveOutPlayer( -1, fmt, 16384, 6, new BufferFillEventHandler(Filler) );
				if(conf)
					m_Recorder = new WaveInRecorder(-1, fmt, 16384, 6, new BufferDoneEventHandler(Voice_OutConf)); 
				else
					// Create the voice recorder
					m_Recorder = new WaveInRecorder(-1, fmt, 16384, 6, new BufferDoneEventHandler(Voice_Out));
			
			}
			catch
			{
				Stop();
				throw;
			}			
		}
		
		// Stop the recording and the playback
		// Call this method when we no longer wish to record voice any further
		public void Stop()
		{
			if(m_Player != null)
			{
				try{ m_Player.Dispose(); }
				finally{ m_Player = null; }
			}
			if(m_Recorder != null)
			{
				try{ m_Recorder.Dispose(); }
				finally{ m_Recorder = null; }
			}

			m_Fifo.Flush();
		}

		public void End()
		{
			Stop();
			connected=false;
		}

		// Fill with the streaming audio received through Voice_In
		private void Filler(IntPtr data, int size)
		{
			if ( m_PlayBuffer == null || m_PlayBuffer.Length < size )
				m_PlayBuffer = new byte[size];

			// With fewer than size bytes queued, silence plays and the queued bytes wait for a
			// later call.
			if ( m_Fifo.Length >= size )
				m_Fifo.Read(m_PlayBuffer, 0, size);

			// Silence buffer
			else
			{
				for ( int i = 0; i < m_PlayBuffer.Length; i++ )
					m_PlayBuffer[i] = 0;
			}
			Marshal.Copy(m_PlayBuffer, 0, data, size);
		}

	}
	
}
