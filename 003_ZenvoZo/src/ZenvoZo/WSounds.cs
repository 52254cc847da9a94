using System.Media;
using System.Threading;

namespace ZenvoZo
{
    internal class WSounds
    {
        /// <summary>
        /// Plays a .wav from the working folder that many times, on a thread of its own; a machine
        /// with no sound device stays silent.
        /// </summary>
        public void Play(string file, int times)
        {
            Thread th = new Thread(delegate()
            {
                try
                {
                    SoundPlayer player = new SoundPlayer(file);
                    for (int i = 0; i < times; i++)
                        player.PlaySync();
                }
                catch
                {
                }
            });
            th.IsBackground = true;
            th.Start();
        }
    }
}
