// Stand-in for the sound card: the waveIn/waveOut wrapper that VoIP uses, which no registry
// serves. The recorder reads raw PCM from the file named by WAVE_IN_FILE (silence when unset or
// past its end); the player appends what it plays to the file named by WAVE_OUT_FILE, when set.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace Voice
{
    public delegate void BufferFillEventHandler(IntPtr data, int size);
    public delegate void BufferDoneEventHandler(IntPtr data, int size);

    public class WaveFormat
    {
        public int nSamplesPerSec, wBitsPerSample, nChannels;

        public WaveFormat(int rate, int bits, int channels)
        {
            nSamplesPerSec = rate;
            wBitsPerSample = bits;
            nChannels = channels;
        }

        public int nAvgBytesPerSec
        {
            get { return nSamplesPerSec * wBitsPerSample / 8 * nChannels; }
        }
    }

    /// <summary>
    /// A thread that, every buffer's playing time, hands one buffer to Buffer.
    /// </summary>
    public abstract class WaveDevice : IDisposable
    {
        private Thread thread;
        private volatile bool running = true;
        private int size, period;

        protected WaveDevice(WaveFormat format, int bufferSize)
        {
            size = bufferSize;
            period = (int)(1000L * bufferSize / format.nAvgBytesPerSec);
        }

        protected void Start()
        {
            thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
        }

        protected abstract void Buffer(IntPtr data, byte[] bytes);

        private void Run()
        {
            IntPtr data = Marshal.AllocHGlobal(size);
            byte[] bytes = new byte[size];
            try
            {
                while (running)
                {
                    Thread.Sleep(period);
                    if (running)
                        Buffer(data, bytes);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(data);
            }
        }

        public virtual void Dispose()
        {
            running = false;
            if (thread != Thread.CurrentThread)
                thread.Join(2000);
        }
    }

    public class WaveOutPlayer : WaveDevice
    {
        private BufferFillEventHandler filler;
        private string file = Environment.GetEnvironmentVariable("WAVE_OUT_FILE");

        public WaveOutPlayer(int device, WaveFormat format, int bufferSize, int bufferCount, BufferFillEventHandler filler)
            : base(format, bufferSize)
        {
            this.filler = filler;
            Start();
        }

        protected override void Buffer(IntPtr data, byte[] bytes)
        {
            filler(data, bytes.Length);
            if (!string.IsNullOrEmpty(file))
            {
                Marshal.Copy(data, bytes, 0, bytes.Length);
                using (FileStream fs = new FileStream(file, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                    fs.Write(bytes, 0, bytes.Length);
            }
        }
    }

    public class WaveInRecorder : WaveDevice
    {
        private BufferDoneEventHandler done;
        private Stream input;

        public WaveInRecorder(int device, WaveFormat format, int bufferSize, int bufferCount, BufferDoneEventHandler done)
            : base(format, bufferSize)
        {
            this.done = done;
            string file = Environment.GetEnvironmentVariable("WAVE_IN_FILE");
            if (!string.IsNullOrEmpty(file))
                input = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            Start();
        }

        protected override void Buffer(IntPtr data, byte[] bytes)
        {
            Array.Clear(bytes, 0, bytes.Length);
            Stream s = input;
            if (s != null)
                s.Read(bytes, 0, bytes.Length);
            Marshal.Copy(bytes, 0, data, bytes.Length);
            done(data, bytes.Length);
        }

        public override void Dispose()
        {
            base.Dispose();
            if (input != null)
                input.Close();
        }
    }

    /// <summary>A byte FIFO that one thread writes and another reads.</summary>
    public class FifoStream
    {
        private Queue<byte[]> blocks = new Queue<byte[]>();
        private int offset, length;

        public long Length
        {
            get { lock (blocks) return length; }
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            byte[] block = new byte[count];
            Array.Copy(buffer, offset, block, 0, count);
            lock (blocks)
            {
                blocks.Enqueue(block);
                length += count;
            }
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            lock (blocks)
            {
                int read = 0;
                while (read < count && blocks.Count > 0)
                {
                    byte[] block = blocks.Peek();
                    int n = Math.Min(count - read, block.Length - this.offset);
                    Array.Copy(block, this.offset, buffer, offset + read, n);
                    read += n;
                    this.offset += n;
                    if (this.offset == block.Length)
                    {
                        blocks.Dequeue();
                        this.offset = 0;
                    }
                }
                length -= read;
                return read;
            }
        }

        public void Flush()
        {
            lock (blocks)
            {
                blocks.Clear();
                offset = length = 0;
            }
        }
    }
}
